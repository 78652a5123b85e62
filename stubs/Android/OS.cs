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

        public void PutString(string key, string value) => values[key] = value;
        public void PutInt(string key, int value) => values[key] = value;
        public void PutBoolean(string key, bool value) => values[key] = value;
        internal void Put(string key, object value) => values[key] = value;
        internal void PutAll(Bundle other) { foreach (var kv in other.values) values[kv.Key] = kv.Value; }

        public string GetString(string key) => values.TryGetValue(key, out var v) ? v as string ?? v?.ToString() : null;
        public int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public bool GetBoolean(string key) => values.TryGetValue(key, out var v) && v is bool b && b;
        public Java.Lang.Object Get(string key) => values.TryGetValue(key, out var v) ? v as Java.Lang.Object ?? ToJava(v) : null;
        public bool ContainsKey(string key) => values.ContainsKey(key);
        public ICollection<string> KeySet() => values.Keys;

        static Java.Lang.Object ToJava(object value) => value switch
        {
            string s => s,
            int i => i,
            long l => l,
            bool b => b,
            double d => d,
            _ => new Java.Lang.Object { boxed = value },
        };

        internal object Raw(string key) => values.TryGetValue(key, out var v) ? v : null;
    }

    public sealed class Looper : Java.Lang.Object
    {
        public static Looper MainLooper { get; } = new Looper();
        public static Looper MyLooper() => MainLooper;
    }

    /// <summary>Posts work to the UI loop; the device runs it (delays elapse at once) before its next command.</summary>
    public class Handler : Java.Lang.Object
    {
        public Handler() { }
        public Handler(Looper looper) { }

        public bool Post(Action action)
        {
            Host.Loop.Post(action);
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            Host.Loop.Post(action);
            return true;
        }
    }

    public enum BuildVersionCodes
    {
        M = 23,
        N = 24,
        O = 26,
        P = 28,
        Q = 29,
        R = 30,
        S = 31,
        Tiramisu = 33,
    }

    public static class Build
    {
        public static string Manufacturer => "StandIn";
        public static string Model => "Device";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
        }
    }

    public static class Environment
    {
        public static string DirectoryDocuments => "Documents";
        public static string DirectoryPictures => "Pictures";
        public static string DirectoryDownloads => "Download";

        public static bool IsExternalStorageManager => true;

        public static Java.IO.File ExternalStorageDirectory
        {
            get
            {
                Directory.CreateDirectory(Host.ExternalStorage);
                return new Java.IO.File(Host.ExternalStorage);
            }
        }

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            var path = Path.Combine(Host.ExternalStorage, type ?? "");
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }
    }

    public static class StrictMode
    {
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

        public string Path => LocalPath ?? (System.Uri.TryCreate(text, UriKind.Absolute, out var u) ? u.AbsolutePath : text);

        /// <summary>The file a file: uri points at.</summary>
        internal string LocalPath => text.StartsWith("file://") ? System.Uri.UnescapeDataString(text.Substring(7)) : null;

        public Builder BuildUpon() => new Builder(text);

        public override string ToString() => text;

        public override bool Equals(object obj) => obj is Uri other && other.text == text;

        public override int GetHashCode() => text.GetHashCode();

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
        string GetAttributeValue(string ns, string name);
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public int HeightPixels { get; set; } = 1920;
        public int WidthPixels { get; set; } = 1080;
        public float Density { get; set; } = 2.625f;
    }

    /// <summary>Log lines are recorded (and shown when the device echoes).</summary>
    public static class Log
    {
        static int Write(string level, string tag, string msg)
        {
            Host.Record("log", level + "/" + tag + ": " + msg);
            return 0;
        }

        public static int Verbose(string tag, string msg) => Write("V", tag, msg);
        public static int Debug(string tag, string msg) => Write("D", tag, msg);
        public static int Info(string tag, string msg) => Write("I", tag, msg);
        public static int Warn(string tag, string msg) => Write("W", tag, msg);
        public static int Error(string tag, string msg) => Write("E", tag, msg);
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { }
    }

    public static class Extensions
    {
        public static T JavaCast<T>(this Java.Lang.Object instance) where T : class => instance as T;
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
            for (var i = 0; i < text.Length; i += 153)
            {
                parts.Add(text.Substring(i, Math.Min(153, text.Length - i)));
            }
            return parts;
        }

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
