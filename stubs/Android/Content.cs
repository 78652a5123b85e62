// Stand-in for the Android platform: Android.Content (contexts, intents, broadcasts, preferences, packages, resources).
using System.Text;
using Android.Graphics.Drawables;
using Android.OS;
using AndroidStandIn;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";
        public const string LocationService = "location";

        public virtual Res.Resources Resources => Res.Resources.System;
        public virtual Context ApplicationContext => Host.Application;
        public virtual string PackageName => Host.PackageName;
        public virtual PM.PackageManager PackageManager => PM.PackageManager.Instance;
        public virtual ContentResolver ContentResolver { get; } = new ContentResolver();
        public virtual Res.Resources.Theme Theme { get; } = new Res.Resources.Theme();

        public string GetString(int resId) => Resources.GetString(resId);

        /// <summary>
        /// This stub formats with .NET composite placeholders such as {0}; Android's getString
        /// formats with Java's Formatter, whose placeholders look like %s or %1$s.
        /// </summary>
        public string GetString(int resId, params Java.Lang.Object[] formatArgs) =>
            string.Format(Resources.GetString(resId), formatArgs.Select(a => (object)a?.ToString()).ToArray());

        public virtual void StartActivity(Intent intent) => Host.StartActivity(this, intent, -1);

        public virtual Java.Lang.Object GetSystemService(string name) => name switch
        {
            LayoutInflaterService => Views.LayoutInflater.From(this),
            InputMethodService => new Views.InputMethods.InputMethodManager(),
            LocationService => new Locations.LocationManager(),
            _ => null,
        };

        public Drawable GetDrawable(int id) => new Drawable(id);

        /// <summary>
        /// Every permission reads as granted in this stub, and the Permission enum has no Denied
        /// member; on Android, a runtime permission the user has not granted gives Denied.
        /// </summary>
        public PM.Permission CheckSelfPermission(string permission) => PM.Permission.Granted;

        public virtual Java.IO.File GetExternalFilesDir(string type) => Host.Folder(Host.AppDataDir, "files", type ?? "");

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            Host.Receivers.Add((receiver, filter));
            // Always null in this stub; Android returns the current sticky broadcast that matches
            // the filter, if there is one.
            return null;
        }

        public virtual void UnregisterReceiver(BroadcastReceiver receiver) =>
            Host.Receivers.RemoveAll(r => r.Receiver == receiver);

        public virtual void SendBroadcast(Intent intent)
        {
            if (intent.Action == Intent.ActionMediaScannerScanFile)
            {
                Host.Record("broadcast", intent.Describe(), intent);
            }
            Host.SendBroadcast(this, intent);
        }
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper() { }
        public ContextWrapper(IntPtr javaReference, Runtime.JniHandleOwnership transfer) { }
    }

    public class ContentResolver : Java.Lang.Object
    {
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public enum DialogButtonType
    {
        Negative = -2,
        Positive = -1,
        Center = -3,
        Left = -2,
        Right = -1,
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 0x00000001,
        ClearTop = 0x04000000,
        NewTask = 0x10000000,
        NewDocument = 0x00080000,
    }

    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionCall = "android.intent.action.CALL";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionMediaScannerScanFile = "android.intent.action.MEDIA_SCANNER_SCAN_FILE";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionView = "android.intent.action.VIEW";
        internal const string ActionChooser = "android.intent.action.CHOOSER";
        public const string CategoryAppMessaging = "android.intent.category.APP_MESSAGING";
        internal const string CategoryLauncher = "android.intent.category.LAUNCHER";
        public const string ExtraBcc = "android.intent.extra.BCC";
        public const string ExtraCc = "android.intent.extra.CC";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        internal const string ExtraIntent = "android.intent.extra.INTENT";
        internal const string ExtraTitle = "android.intent.extra.TITLE";

        readonly List<string> categories = new List<string>();

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Net.Uri uri) { Action = action; Data = uri; }
        /// <summary>
        /// The context is not kept here; Android's constructor builds a component from the
        /// context's package and the class.
        /// </summary>
        public Intent(Context packageContext, Type type) { ComponentType = type; }

        /// <summary>The app screen this intent names, when it names one.</summary>
        internal Type ComponentType { get; set; }

        public string Action { get; set; }
        public Net.Uri Data { get; set; }
        internal string Type { get; set; }
        internal string Package { get; set; }
        internal ActivityFlags Flags { get; set; }
        public Bundle Extras { get; private set; }

        public Intent PutExtra(string name, string value) => PutExtraValue(name, value);
        public Intent PutExtra(string name, string[] value) => PutExtraValue(name, value);
        public Intent PutExtra(string name, int value) => PutExtraValue(name, value);
        public Intent PutExtra(string name, IParcelable value) => PutExtraValue(name, value);

        /// <summary>An extra of any kind (also the device's longs and booleans, a chooser's intent).</summary>
        internal Intent PutExtraValue(string name, object value)
        {
            (Extras ??= new Bundle()).Put(name, value);
            return this;
        }

        public string GetStringExtra(string name) => Extras?.GetString(name);

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Net.Uri data) { Data = data; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetDataAndType(Net.Uri data, string type) { Data = data; Type = type; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetPackage(string packageName) { Package = packageName; return this; }
        public Intent AddCategory(string category) { categories.Add(category); return this; }

        public static Intent CreateChooser(Intent target, string title) =>
            new Intent(ActionChooser).PutExtraValue(ExtraIntent, target).PutExtra(ExtraTitle, title);

        /// <summary>One line: action, data, type, package, categories and extras.</summary>
        internal string Describe()
        {
            var sb = new StringBuilder();
            if (ComponentType != null) sb.Append(ComponentType.Name).Append(' ');
            if (Action != null) sb.Append(Action).Append(' ');
            if (Data != null) sb.Append(Data).Append(' ');
            if (Type != null) sb.Append("type=").Append(Type).Append(' ');
            if (Package != null) sb.Append("package=").Append(Package).Append(' ');
            foreach (var c in categories) sb.Append("category=").Append(c).Append(' ');
            if (Extras != null)
            {
                foreach (var key in Extras.KeySet())
                {
                    var value = Extras.Raw(key);
                    var shown = value switch
                    {
                        string[] array => "[" + string.Join(", ", array) + "]",
                        Intent inner => "{" + inner.Describe() + "}",
                        _ => value?.ToString(),
                    };
                    sb.Append(key).Append('=').Append(shown).Append(' ');
                }
            }
            return sb.ToString().TrimEnd();
        }

        public override string ToString() => "Intent { " + Describe() + " }";
    }

    public class IntentFilter : Java.Lang.Object
    {
        public IntentFilter(string action) { Actions.Add(action); }

        internal List<string> Actions { get; } = new List<string>();
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
        void Apply();
    }

    /// <summary>Preferences kept in a file of the device (one key=value a line, values escaped).</summary>
    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
        readonly string path;
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        SharedPreferences(string path)
        {
            this.path = path;
            if (File.Exists(path))
            {
                foreach (var line in File.ReadAllLines(path))
                {
                    var eq = line.IndexOf('=');
                    if (eq > 0) values[Uri.UnescapeDataString(line.Substring(0, eq))] = Uri.UnescapeDataString(line.Substring(eq + 1));
                }
            }
        }

        internal static void Reset() => open.Clear();

        internal static SharedPreferences Open(string name)
        {
            var path = Path.Combine(Host.AppDataDir, "shared_prefs", name + ".txt");
            if (!open.TryGetValue(path, out var prefs))
            {
                open[path] = prefs = new SharedPreferences(path);
            }
            return prefs;
        }

        public string GetString(string key, string defValue) => values.TryGetValue(key, out var v) ? v : defValue;
        internal int GetInt(string key, int defValue) => values.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : defValue;
        public ISharedPreferencesEditor Edit() => new Editor(this);

        void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path)!);
            File.WriteAllLines(path, values.Select(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value ?? "")));
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences owner;
            readonly List<Action<Dictionary<string, string>>> changes = new List<Action<Dictionary<string, string>>>();

            internal Editor(SharedPreferences owner) { this.owner = owner; }

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                changes.Add(v => { if (value == null) v.Remove(key); else v[key] = value; });
                return this;
            }

            public ISharedPreferencesEditor Remove(string key)
            {
                changes.Add(v => v.Remove(key));
                return this;
            }

            public void Apply()
            {
                foreach (var change in changes) change(owner.values);
                changes.Clear();
                // The file is written before Apply returns in this stub; Android's apply updates
                // the in-memory values at once and writes them to disk in the background.
                owner.Save();
            }
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Granted = 0,
    }

    [Flags]
    public enum ConfigChanges
    {
        Locale = 0x0004,
        KeyboardHidden = 0x0020,
        Orientation = 0x0080,
        ScreenSize = 0x0400,
    }

    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 0x00000001,
        MatchDefaultOnly = 0x00010000,
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; internal set; }
        public long LongVersionCode { get; internal set; }
    }

    public class ResolveInfo : Java.Lang.Object
    {
    }

    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();

        public class NameNotFoundException : Exception
        {
            public NameNotFoundException(string message) : base(message) { }
        }

        /// <summary>Outside apps installed on the device besides the app (a technician's phone has WhatsApp).</summary>
        internal static readonly string[] OutsidePackages = { "com.whatsapp" };

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (OutsidePackages.Contains(packageName)) return new PackageInfo { VersionName = "1.0.0", LongVersionCode = 1 };
            if (packageName != Host.PackageName) throw new NameNotFoundException(packageName);
            var version = Host.AppAssembly?.GetName().Version ?? new Version(1, 0);
            return new PackageInfo { VersionName = version.ToString(3), LongVersionCode = version.Major };
        }

        /// <summary>The device has the usual outside apps (camera, browser, mail, dialler...): one answers each intent.</summary>
        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags) => new List<ResolveInfo> { new ResolveInfo() };

        /// <summary>
        /// Always false in this stub; Android gives true once the user has allowed the app to
        /// install packages.
        /// </summary>
        public bool CanRequestPackageInstalls() => false;
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources System = new Resources();

        public class Theme : Java.Lang.Object
        {
        }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }

        public Util.DisplayMetrics DisplayMetrics { get; } = new Util.DisplayMetrics();

        internal string GetString(int id) => ResourceTable.GetString(id);

        public string[] GetStringArray(int id) => ResourceTable.GetStringArray(id);

        internal Graphics.Color GetColor(int id) => ResourceTable.GetColor(id);

        public float GetDimension(int id) => ResourceTable.GetDimension(id);

        public Drawable GetDrawable(int id, Theme theme) => new Drawable(id);
    }
}
