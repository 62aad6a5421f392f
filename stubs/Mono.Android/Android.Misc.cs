// Part of the plain stand-in of the Android host (Mono.Android), used in place of Android on this
// machine: the smaller namespaces (Android, Graphics, Net, OS, Provider, Support.V4, Views, Widget).

using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string Internet = "android.permission.INTERNET";
            public const string Camera = "android.permission.CAMERA";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
        }
    }

    public static class Resource
    {
        public static class Attribute
        {
            public const int AlertDialogIcon = 16843605;
        }
    }
}

namespace Android.Graphics
{
    /// <summary>Holds the bytes of an image file as they are; nothing is decoded.</summary>
    public class Bitmap : Java.Lang.Object
    {
        readonly byte[] bytes;

        internal Bitmap(byte[] bytes)
        {
            this.bytes = bytes;
        }

        /// <summary>Writes the image's bytes unchanged to the stream.</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            // The format and quality are ignored, unlike Android, which re-encodes the image with
            // them.
            stream.Write(bytes, 0, bytes.Length);
            return true;
        }

        public sealed class CompressFormat
        {
            CompressFormat()
            {
            }

            public static CompressFormat Jpeg { get; } = new CompressFormat();
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        readonly string text;
        readonly string file;

        Uri(string text, string file)
        {
            this.text = text;
            this.file = file;
        }

        public static Uri Parse(string uriString) => new Uri(uriString, null);

        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + Escape(file.AbsolutePath), null);

        internal static Uri ForProvider(string authority, string filePath) => new Uri("content://" + authority + "/root" + Escape(filePath), filePath);

        /// <summary>The decoded path of a hierarchical URI ("scheme://authority/path"), else null.</summary>
        public string Path
        {
            get
            {
                int start = text.IndexOf("://", StringComparison.Ordinal);
                int slash = start < 0 ? -1 : text.IndexOf('/', start + 3);
                if (slash < 0)
                    return null;
                int end = text.IndexOfAny(new[] { '?', '#' }, slash);
                return System.Uri.UnescapeDataString(end < 0 ? text.Substring(slash) : text.Substring(slash, end - slash));
            }
        }

        /// <summary>Stand-in only: the local file a file URI or a FileProvider URI points to, else null.</summary>
        public string FilePath => file ?? (text.StartsWith("file://", StringComparison.Ordinal) ? Path : null);

        public override string ToString() => text;

        static string Escape(string path) => string.Join("/", path.Split('/').Select(System.Uri.EscapeDataString));
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }

    public interface IParcelable
    {
    }

    public enum BuildVersionCodes
    {
        N = 24,
        P = 28,
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// Always API 28, unlike Android, which reports the device's own level.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
        }
    }

    public sealed class StrictMode
    {
        StrictMode()
        {
        }

        /// <summary>
        /// The policy is dropped, unlike Android, which installs it for the process.
        /// </summary>
        public static void SetVmPolicy(VmPolicy policy)
        {
        }

        public sealed class VmPolicy
        {
            VmPolicy()
            {
            }

            public sealed class Builder
            {
                public VmPolicy Build() => new VmPolicy();
            }
        }
    }

    public static class Environment
    {
        public const string DirectoryDownloads = "Download";
        public const string DirectoryPictures = "Pictures";

        /// <summary>AndroidHost.DataFolder/sdcard, created with its Download and Pictures folders.</summary>
        public static Java.IO.File ExternalStorageDirectory
        {
            get
            {
                var sdcard = System.IO.Path.Combine(AndroidHost.DataFolder, "sdcard");
                Directory.CreateDirectory(System.IO.Path.Combine(sdcard, DirectoryDownloads));
                Directory.CreateDirectory(System.IO.Path.Combine(sdcard, DirectoryPictures));
                return new Java.IO.File(sdcard);
            }
        }
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";

        public static class Images
        {
            public static class Media
            {
                public static Android.Net.Uri ExternalContentUri { get; } = Android.Net.Uri.Parse("content://media/external/images/media");

                /// <summary>Reads the file the URI points to; throws Java.IO.IOException when there is none.</summary>
                public static Android.Graphics.Bitmap GetBitmap(ContentResolver cr, Android.Net.Uri url)
                {
                    // The ContentResolver argument is ignored, and only file URIs and FileProvider
                    // URIs resolve, unlike Android, which opens any content URI through the
                    // resolver.
                    var path = url?.FilePath;
                    if (path == null || !File.Exists(path))
                        throw new Java.IO.IOException("No image at " + url);
                    return new Android.Graphics.Bitmap(File.ReadAllBytes(path));
                }
            }
        }
    }
}

namespace Android.Support.V4.App
{
    public class ActivityCompat
    {
        /// <summary>
        /// Nothing is shown and no result callback follows, unlike Android, which asks the user and
        /// then reports the outcome to the activity.
        /// </summary>
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
        }
    }
}

namespace Android.Support.V4.Content
{
    public class ContextCompat
    {
        /// <summary>
        /// Granted for the permissions that the app's manifest (AssetsFolder/../Properties/AndroidManifest.xml)
        /// declares with uses-permission, Denied for any other.
        /// </summary>
        public static Permission CheckSelfPermission(Context context, string permission)
        {
            var manifest = Path.Combine(AndroidHost.AssetsFolder, "..", "Properties", "AndroidManifest.xml");
            if (!File.Exists(manifest))
                return Permission.Denied;
            XNamespace android = "http://schemas.android.com/apk/res/android";
            bool declared = XDocument.Load(manifest).Descendants("uses-permission")
                .Any(element => (string)element.Attribute(android + "name") == permission);
            return declared ? Permission.Granted : Permission.Denied;
        }
    }

    public class FileProvider
    {
        /// <summary>A content URI under the authority that still knows its file (Uri.FilePath).</summary>
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            // No provider path configuration is checked, unlike Android, which throws when the
            // file lies outside the configured paths.
            return Android.Net.Uri.ForProvider(authority, file.AbsolutePath);
        }
    }
}

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
    }

    public enum Keycode
    {
        Back = 4,
    }

    public enum KeyEventActions
    {
        Down = 0,
    }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
        }

        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }
}

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// The duration is ignored.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        /// <summary>Records the text in AndroidHost.Toasts.</summary>
        public void Show()
        {
            AndroidHost.Toasts.Add(text);
        }
    }
}
