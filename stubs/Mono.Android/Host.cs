// Part of the plain stand-in of the Android host (Mono.Android), used in place of Android on this
// machine: AndroidHost is the stand-in's own framework side (not an Android API). It launches the
// activity, presses Back, delivers camera/gallery results and records what the screen shows.

using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Provider;
using Android.Views;

namespace Android.App
{
    public static class AndroidHost
    {
        static string assetsFolder;
        static string dataFolder;
        static Activity pendingActivity;
        static Intent pendingIntent;
        static int pendingRequestCode;

        /// <summary>
        /// The folder file:///android_asset/ maps to. Default: LandaLiaDroid/Assets, found by
        /// walking up from the application's folder, then from the current directory.
        /// </summary>
        public static string AssetsFolder
        {
            get => assetsFolder ??= FindAssetsFolder();
            set => assetsFolder = value;
        }

        /// <summary>Holds shared_prefs.json and the external storage (sdcard). Default: TEMP/android-data.</summary>
        public static string DataFolder
        {
            get => dataFolder ??= Path.Combine(Path.GetTempPath(), "android-data");
            set => dataFolder = value;
        }

        public static Activity Current { get; private set; }

        /// <summary>Every LoadUrl("javascript:...") URL, in order.</summary>
        public static List<string> JavascriptCalls { get; } = new List<string>();

        /// <summary>The text of every toast shown, in order.</summary>
        public static List<string> Toasts { get; } = new List<string>();

        /// <summary>StartActivity, StartActivityForResult and SendBroadcast intents, in order.</summary>
        public static List<Intent> StartedIntents { get; } = new List<Intent>();

        /// <summary>The last dialog shown that no button has closed yet, else null.</summary>
        public static AlertDialog OpenDialog { get; internal set; }

        /// <summary>Starts the activity as Android does: it becomes the application context, then OnCreate(null) runs.</summary>
        public static T Launch<T>() where T : Activity, new()
        {
            var activity = new T();
            Application.Context = activity;
            Current = activity;
            ClearRecords();
            OpenDialog = null;
            pendingActivity = null;
            activity.Create(null);
            return activity;
        }

        /// <summary>
        /// Presses the Back key: an open dialog takes it (a cancelable one closes), else the current
        /// activity; returns whether it was handled.
        /// </summary>
        public static bool PressBack()
        {
            if (Current == null)
                throw new InvalidOperationException("No activity has been launched.");
            if (OpenDialog != null)
            {
                OpenDialog.Cancel();
                return true;
            }
            return Current.OnKeyDown(Keycode.Back, new KeyEvent(KeyEventActions.Down, Keycode.Back));
        }

        /// <summary>
        /// Completes the pending StartActivityForResult with a picture: a camera capture gets
        /// imageFile copied to its ExtraOutput file, a gallery pick gets imageFile as its result Data.
        /// </summary>
        public static void ReturnPicture(string imageFile)
        {
            if (pendingActivity == null)
                throw new InvalidOperationException("No activity is waiting for a result.");
            var activity = pendingActivity;
            var intent = pendingIntent;
            var requestCode = pendingRequestCode;
            pendingActivity = null;
            if (intent.Action == MediaStore.ActionImageCapture)
            {
                var output = ((Android.Net.Uri)intent.Extras[MediaStore.ExtraOutput]).FilePath;
                Directory.CreateDirectory(Path.GetDirectoryName(output));
                File.Copy(imageFile, output, true);
                activity.DeliverResult(requestCode, Result.Ok, null);
            }
            else if (intent.Action == Intent.ActionPick)
            {
                var data = new Intent((string)null).SetData(Android.Net.Uri.FromFile(new Java.IO.File(imageFile)));
                activity.DeliverResult(requestCode, Result.Ok, data);
            }
            else
            {
                throw new InvalidOperationException("The pending activity is not a camera or a gallery: " + intent);
            }
        }

        /// <summary>Clears the recorded toasts, javascript calls and intents (not the dialog).</summary>
        public static void ClearRecords()
        {
            JavascriptCalls.Clear();
            Toasts.Clear();
            StartedIntents.Clear();
        }

        internal static void SetPendingResult(Activity activity, Intent intent, int requestCode)
        {
            pendingActivity = activity;
            pendingIntent = intent;
            pendingRequestCode = requestCode;
        }

        static string FindAssetsFolder()
        {
            foreach (var start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
            {
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    var assets = Path.Combine(dir.FullName, "LandaLiaDroid", "Assets");
                    if (Directory.Exists(assets))
                        return assets;
                }
            }
            throw new DirectoryNotFoundException("LandaLiaDroid/Assets not found above the application or the current directory; set AndroidHost.AssetsFolder.");
        }
    }
}
