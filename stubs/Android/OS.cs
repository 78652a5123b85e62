// Stand-in for the Android platform: Android.OS, Android.Net, Android.Util, Android.Runtime and Android.Provider.
using AndroidStandIn;

namespace Android.OS
{
    public interface IParcelable
    {
    }

    public interface IBinder
    {
    }

    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal void Put(string key, object value) => values[key] = value;

        public string GetString(string key) => Raw(key) as string;

        internal ICollection<string> KeySet() => values.Keys;

        internal object Raw(string key) => values.GetValueOrDefault(key);
    }

    public sealed class Looper : Java.Lang.Object
    {
        public static Looper MainLooper { get; } = new Looper();
    }

    /// <summary>Posts work to the UI loop; the device runs it (delays elapse at once) before its next command.</summary>
    public class Handler : Java.Lang.Object
    {
        public Handler(Looper looper) { }

        public bool PostDelayed(Action action, long delayMillis)
        {
            Host.Loop.Post(action);
            return true;
        }
    }

    public enum BuildVersionCodes
    {
        R = 30,
        Tiramisu = 33,
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// SdkInt is fixed at API 33 in this stub, so every version check takes the
            /// Tiramisu-or-later branch; on Android it reports the running device's API level.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
        }
    }

    public static class Environment
    {
        public static string DirectoryDocuments => "Documents";
        public static string DirectoryPictures => "Pictures";

        /// <summary>
        /// This is always true here, whereas on Android it is true only when the app holds
        /// all-files access.
        /// </summary>
        public static bool IsExternalStorageManager => true;

        public static Java.IO.File GetExternalStoragePublicDirectory(string type) => Host.Folder(Host.ExternalStorage, type ?? "");
    }

    public static class StrictMode
    {
        /// <summary>
        /// This does nothing in this stub, unlike Android, which installs the policy for the
        /// process.
        /// </summary>
        public static void SetVmPolicy(VmPolicy policy) { }

        public sealed class VmPolicy : Java.Lang.Object
        {
            public sealed class Builder : Java.Lang.Object
            {
                public VmPolicy Build() => new VmPolicy();
            }
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object, OS.IParcelable
    {
        readonly string text;

        Uri(string text) { this.text = text; }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath);

        public static Uri FromParts(string scheme, string ssp, string fragment) =>
            new Uri(scheme + ":" + ssp + (fragment != null ? "#" + fragment : ""));

        public string Scheme
        {
            get
            {
                var colon = text.IndexOf(':');
                return colon > 0 ? text.Substring(0, colon) : null;
            }
        }

        public string Path => LocalPath ?? (System.Uri.TryCreate(text, UriKind.Absolute, out var u) ? System.Uri.UnescapeDataString(u.AbsolutePath) : text);

        /// <summary>The file a file: uri points at.</summary>
        internal string LocalPath => text.StartsWith("file://") ? System.Uri.UnescapeDataString(text.Substring(7)) : null;

        public Builder BuildUpon() => new Builder(text);

        public override string ToString() => text;

        public sealed class Builder : Java.Lang.Object
        {
            string text;

            internal Builder(string text) { this.text = text; }

            public Builder AppendQueryParameter(string key, string value)
            {
                text += (text.Contains('?') ? "&" : "?") + System.Uri.EscapeDataString(key) + "=" + System.Uri.EscapeDataString(value ?? "");
                return this;
            }

            public Uri Build() => new Uri(text);
        }
    }
}

namespace Android.Util
{
    public interface IAttributeSet
    {
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public int HeightPixels { get; set; } = 1920;
    }

    /// <summary>Log lines are recorded.</summary>
    public static class Log
    {
        static int Write(string level, string tag, string msg)
        {
            Host.Record("log", level + "/" + tag + ": " + msg);
            return 0;
        }

        public static int Debug(string tag, string msg) => Write("D", tag, msg);
        public static int Info(string tag, string msg) => Write("I", tag, msg);
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";

        public static class Audio
        {
            public static class Media
            {
            }
        }
    }

    public static class Settings
    {
        public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
        public const string ActionManageAppAllFilesAccessPermission = "android.settings.MANAGE_APP_ALL_FILES_ACCESS_PERMISSION";

        public static class Secure
        {
            public const string AndroidId = "android_id";

            /// <summary>The device's id: made once and kept in the device's storage.</summary>
            public static string GetString(Content.ContentResolver resolver, string name)
            {
                // Any name but android_id gives null in this stub, unlike Android, which looks the
                // setting up.
                if (name != AndroidId) return null;
                var path = System.IO.Path.Combine(Host.DataDir, "android_id");
                if (!File.Exists(path))
                {
                    Directory.CreateDirectory(Host.DataDir);
                    File.WriteAllText(path, Guid.NewGuid().ToString("N").Substring(0, 16));
                }
                return File.ReadAllText(path).Trim();
            }
        }
    }

    public static class CallLog
    {
    }

    public static class ContactsContract
    {
        public static class CommonDataKinds
        {
        }
    }
}

namespace Android.Telecom
{
    public class Call : Java.Lang.Object
    {
    }
}

namespace Android.Icu.Text
{
    public class Transliterator : Java.Lang.Object
    {
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static Content.ISharedPreferences GetDefaultSharedPreferences(Content.Context context) =>
            Content.SharedPreferences.Open(Host.PackageName + "_preferences");
    }

    public class PreferenceGroup : Java.Lang.Object
    {
    }
}

namespace Android.Telephony
{
    /// <summary>Texts are recorded as sent; the sent intents are broadcast back to the app.</summary>
    public class SmsManager : Java.Lang.Object
    {
        public static SmsManager Default { get; } = new SmsManager();

        public IList<string> DivideMessage(string text)
        {
            var parts = new List<string>();
            // The text is cut every 153 characters whatever its content, so a 160-character text
            // gives two parts (153 + 7). Android returns a single part when the message fits one
            // SMS, and it sizes parts by the encoding.
            for (var i = 0; i < text.Length; i += 153)
            {
                parts.Add(text.Substring(i, Math.Min(153, text.Length - i)));
            }
            return parts;
        }

        /// <summary>
        /// deliveryIntent is ignored here, whereas Android fires it when the network reports
        /// delivery.
        /// </summary>
        public void SendTextMessage(string destinationAddress, string scAddress, string text, App.PendingIntent sentIntent, App.PendingIntent deliveryIntent)
        {
            Host.Record("sms", destinationAddress + ": " + text);
            sentIntent?.Send();
        }

        public void SendMultipartTextMessage(string destinationAddress, string scAddress, IList<string> parts, IList<App.PendingIntent> sentIntents, IList<App.PendingIntent> deliveryIntents)
        {
            Host.Record("sms", destinationAddress + ": " + string.Concat(parts));
            foreach (var sent in sentIntents ?? new List<App.PendingIntent>())
            {
                sent?.Send();
            }
        }
    }
}
