// Part of the plain stand-in of the Android host (Mono.Android), used in place of Android on this
// machine: Android.Content (Context, Intent, shared preferences, assets, package manager).

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        /// <summary>
        /// A fixed package name, unlike Android, where it comes from the app's manifest.
        /// </summary>
        public string PackageName => "com.landalia.droid";

        public AssetManager Assets { get; } = new AssetManager();

        public ContentResolver ContentResolver { get; } = new ContentResolver();

        public PackageManager PackageManager { get; } = new PackageManager();

        /// <summary>
        /// The intent is only recorded in AndroidHost.StartedIntents and nothing is launched,
        /// unlike Android, which starts a matching activity and throws when none resolves.
        /// </summary>
        public void StartActivity(Intent intent)
        {
            AndroidHost.StartedIntents.Add(intent);
        }

        /// <summary>
        /// Only recorded, as StartActivity is; no receiver gets the broadcast, unlike on Android.
        /// </summary>
        public void SendBroadcast(Intent intent)
        {
            AndroidHost.StartedIntents.Add(intent);
        }
    }

    public class ContentResolver
    {
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        /// <summary>-1 positive, -2 negative, -3 neutral button.</summary>
        public int Which { get; }
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 0x1,
        NewDocument = 0x80000,
        NewTask = 0x10000000,
        NoHistory = 0x40000000,
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionPick = "android.intent.action.PICK";
        public const string ExtraEmail = "android.intent.extra.EMAIL";

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public string Action { get; }
        public Android.Net.Uri Data { get; private set; }
        public string Type { get; private set; }
        public ActivityFlags Flags { get; private set; }
        public IDictionary<string, object> Extras { get; } = new Dictionary<string, object>();

        public Intent SetType(string type)
        {
            Type = type;
            Data = null;
            return this;
        }

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            Type = null;
            return this;
        }

        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent PutExtra(string name, string[] value)
        {
            Extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, Android.OS.IParcelable value)
        {
            Extras[name] = value;
            return this;
        }

        /// <summary>As Android prints it: Intent { act=... dat=... typ=... flg=0x... (has extras) }.</summary>
        public override string ToString()
        {
            var text = new StringBuilder("Intent {");
            if (Action != null)
                text.Append(" act=").Append(Action);
            if (Data != null)
                text.Append(" dat=").Append(Data);
            if (Type != null)
                text.Append(" typ=").Append(Type);
            if (Flags != 0)
                text.Append(" flg=0x").Append(((int)Flags).ToString("x"));
            if (Extras.Count > 0)
                text.Append(" (has extras)");
            return text.Append(" }").ToString();
        }
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Clear();
        void Apply();
    }

    /// <summary>Preferences kept as a JSON object of strings in AndroidHost.DataFolder/shared_prefs.json.</summary>
    sealed class SharedPreferences : ISharedPreferences
    {
        static string FilePath => Path.Combine(AndroidHost.DataFolder, "shared_prefs.json");

        Dictionary<string, string> values = Load();

        public string GetString(string key, string defValue) => values.TryGetValue(key, out var value) ? value : defValue;

        public ISharedPreferencesEditor Edit() => new Editor(this);

        static Dictionary<string, string> Load()
        {
            return File.Exists(FilePath)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
                : new Dictionary<string, string>();
        }

        sealed class Editor : ISharedPreferencesEditor
        {
            readonly SharedPreferences owner;
            readonly Dictionary<string, string> changes = new Dictionary<string, string>();
            bool clear;

            public Editor(SharedPreferences owner)
            {
                this.owner = owner;
            }

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                changes[key] = value;
                return this;
            }

            public ISharedPreferencesEditor Clear()
            {
                clear = true;
                return this;
            }

            /// <summary>As on Android, Clear is done first, then the puts (a null value removes the key).</summary>
            public void Apply()
            {
                var values = clear ? new Dictionary<string, string>() : Load();
                foreach (var change in changes)
                {
                    if (change.Value == null)
                        values.Remove(change.Key);
                    else
                        values[change.Key] = change.Value;
                }
                Directory.CreateDirectory(AndroidHost.DataFolder);
                // The file is written at once, unlike Android's Apply, which writes to disk in the
                // background.
                File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
                owner.values = values;
            }
        }
    }
}

namespace Android.Content.Res
{
    public class AssetManager
    {
        /// <summary>Opens AndroidHost.AssetsFolder/fileName.</summary>
        public Stream Open(string fileName)
        {
            var path = Path.Combine(AndroidHost.AssetsFolder, fileName);
            if (!File.Exists(path))
                throw new Java.IO.IOException(fileName);
            return File.OpenRead(path);
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400,
    }

    [Flags]
    public enum PackageInfoFlags
    {
        MatchDefaultOnly = 0x10000,
    }

    public class ResolveInfo
    {
    }

    public class PackageManager
    {
        /// <summary>One activity answers any intent (e.g. a camera app exists).</summary>
        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags)
        {
            // Android returns an empty list when no activity matches the intent.
            return new List<ResolveInfo> { new ResolveInfo() };
        }
    }
}

namespace Android.Preferences
{
    public class PreferenceManager
    {
        /// <summary>Reads the preferences file afresh on each call.</summary>
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            // Android returns one cached instance per preferences name, not a new object each
            // call.
            return new SharedPreferences();
        }
    }
}
