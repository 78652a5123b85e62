// Stand-in for the Android platform: the device that boots the app and takes a person's (or a test's) commands.
using System.Globalization;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace AndroidStandIn
{
    /// <summary>
    /// The phone with the app installed. <see cref="Boot"/> starts it; each command method
    /// does what a person would do and returns once the app has finished its work (UI posts, async
    /// handlers and threads the UI started).
    /// </summary>
    public sealed class Device : IDisposable
    {
        const string AndroidNs = "http://schemas.android.com/apk/res/android";
        static readonly XName NameAttr = XName.Get("name", AndroidNs);

        readonly Assembly app;
        readonly string previousHome;
        readonly CultureInfo previousCulture = CultureInfo.CurrentCulture, previousDefaultCulture = CultureInfo.DefaultThreadCurrentCulture;
        Type launcher;
        int screenMark;

        /// <summary>The phone's locale.</summary>
        static readonly CultureInfo Locale = CultureInfo.GetCultureInfo("it-IT");

        /// <summary>How long a command may wait for the app's background work.</summary>
        static readonly TimeSpan SettleTimeout = TimeSpan.FromSeconds(120);

        Device(Assembly app, string previousHome)
        {
            this.app = app;
            this.previousHome = previousHome;
        }

        /// <summary>
        /// Boots the app the device has installed (App.Garvedor.mysql): HOME becomes <paramref name="home"/> (the
        /// documents folder and the device's storage live below it), the [Application] class is created and its
        /// OnCreate runs, then the launcher activity starts (unless <paramref name="launch"/> is false). The calling
        /// thread is the UI thread.
        /// </summary>
        public static Device Boot(string home, bool launch = true)
        {
            var app = Assembly.Load("App.Garvedor.mysql");
            // The app's documents folder (SpecialFolder.Personal: $HOME/Documents here) exists on a phone
            // from the install on; .NET gives "" for a missing one.
            Directory.CreateDirectory(Path.Combine(home, "Documents"));
            var device = new Device(app, System.Environment.GetEnvironmentVariable("HOME"));
            System.Environment.SetEnvironmentVariable("HOME", home);
            // The phone's locale is the technician's, Italian: the app reads and writes numbers and dates in it.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = Locale;
            using var stream = app.GetManifestResourceStream("res/AndroidManifest.xml");
            var manifest = XDocument.Load(stream);
            Host.Reset(app, home, (string)manifest.Root.Attribute("package"));
            Host.Loop.Attach();
            device.ReadActivities(manifest);
            Host.Loop.Run(() =>
            {
                Host.Application = device.CreateApplication(manifest);
                Host.Application.OnCreate();
            });
            device.Settle();
            if (launch)
            {
                var launcher = device.launcher ?? throw new InvalidOperationException("The manifest marks no activity as MAIN/LAUNCHER");
                // As the launcher does: action MAIN, category LAUNCHER.
                device.Do(() => Host.StartActivity(Host.Application, new Intent(Host.Application, launcher)
                    .SetAction(Intent.ActionMain).AddCategory(Intent.CategoryLauncher).AddFlags(ActivityFlags.NewTask), -1));
            }
            return device;
        }

        /// <summary>A class the manifest names (by its full name, as a Xamarin build writes it).</summary>
        Type FindType(XElement element) => app.GetType((string)element.Attribute(NameAttr))
            ?? throw new InvalidOperationException($"The manifest names a class that is not in the app: {(string)element.Attribute(NameAttr)}");

        void ReadActivities(XDocument manifest)
        {
            foreach (var e in manifest.Descendants("activity"))
            {
                var type = FindType(e);
                if (e.Descendants("intent-filter").Any(f =>
                    f.Elements("action").Any(a => (string)a.Attribute(NameAttr) == Intent.ActionMain)
                    && f.Elements("category").Any(c => (string)c.Attribute(NameAttr) == Intent.CategoryLauncher)))
                {
                    launcher ??= type;
                }
                Host.DeclaredActivities.Add(type);
            }
            // As the Xamarin build does, [Activity] classes join the manifest (MainLauncher = true gives the launcher).
            foreach (var type in app.GetTypes().Where(t => typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract))
            {
                if (type.GetCustomAttribute<ActivityAttribute>() is not ActivityAttribute attribute || Host.DeclaredActivities.Contains(type)) continue;
                if (attribute.MainLauncher) launcher ??= type;
                Host.DeclaredActivities.Add(type);
            }
        }

        /// <summary>The app's [Application] class, made as Xamarin makes it (with a JNI handle).</summary>
        Application CreateApplication(XDocument manifest) =>
            (Application)Activator.CreateInstance(FindType(manifest.Root.Element("application")), IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer);

        // ---- what the device shows ----

        /// <summary>The activity on top of the back stack.</summary>
        public Activity CurrentActivity => Host.CurrentActivity;

        /// <summary>The dialog shown on top of the current activity, if any.</summary>
        public Dialog CurrentDialog => Host.ShownDialogs().LastOrDefault();

        /// <summary>Everything recorded since boot: toasts, snackbars, log lines, outside intents, SMS, shares, pages.</summary>
        public IReadOnlyList<Record> Records => Host.RecordsSnapshot();

        public IEnumerable<string> Toasts => Records.Where(r => r.Kind == "toast").Select(r => r.Text);
        public IEnumerable<string> Snackbars => Records.Where(r => r.Kind == "snackbar").Select(r => r.Text);
        public IEnumerable<string> Logs => Records.Where(r => r.Kind == "log").Select(r => r.Text);
        public IEnumerable<Intent> Intents => Records.Where(r => r.Kind == "intent").Select(r => r.Intent);

        /// <summary>True once the app has called JavaSystem.Exit or its last screen has closed.</summary>
        public bool Closed => Host.Exited || Host.Activities.Count == 0;

        /// <summary>A view of the screen on top (dialog or activity) by its id name.</summary>
        public View View(string id) => FindView(id) ?? throw new DeviceException($"no view '{id}' on screen");

        public T View<T>(string id) where T : View => (T)View(id);

        /// <summary>The screen as text: what the `screen` command prints.</summary>
        public string Screen()
        {
            var records = Host.RecordsSnapshot();
            var text = ScreenWriter.Write(this, records.Skip(screenMark).ToList());
            screenMark = records.Count;
            return text;
        }

        // ---- commands ----

        public void Type(string id, string text) => Do(() =>
        {
            // A date or time picker is turned to the day (yyyy-MM-dd) or the time (HH:mm) typed.
            var view = View(id);
            switch (view)
            {
                case DatePicker date:
                    date.DateTime = DateTime.ParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    return;
                case TimePicker time:
                    var value = TimeSpan.ParseExact(text, "hh\\:mm", CultureInfo.InvariantCulture);
                    (time.Hour, time.Minute) = (value.Hours, value.Minutes);
                    return;
            }
            if (view is not TextView field) throw new DeviceException($"'{id}' takes no text");
            Touchable(field);
            field.RequestFocus();
            field.Text = text;
        });

        public void Tap(string id) => Do(() => TapView(View(id), id));

        /// <summary>Taps a view inside row N of a list, as the list's adapter renders the row.</summary>
        public void Tap(string list, int row, string id) => Do(() => TapView(RowChild(list, row, id), id));

        void TapView(View view, string id)
        {
            if (view is AdapterView) throw new DeviceException($"'{id}' is a list: use pick");
            if (!Touchable(view)) return;
            if (view.Focusable) view.RequestFocus();
            if (view.DispatchTouch()) return;
            view.PerformClick();
        }

        View RowChild(string list, int row, string id)
        {
            if (View(list) is not AdapterView adapterView || adapterView.Adapter == null) throw new DeviceException($"'{list}' is no list");
            if (row < 0 || row >= adapterView.Adapter.Count) throw new DeviceException($"'{list}' has no row {row}");
            var rowView = adapterView.RenderRow(row);
            return ViewTree.All(rowView).FirstOrDefault(v => v.IdName == id) ?? throw new DeviceException($"no view '{id}' in row {row} of '{list}'");
        }

        public void LongTap(string id) => Do(() =>
        {
            var view = View(id);
            if (Touchable(view)) view.PerformLongClick();
        });

        public void Check(string id) => Do(() =>
        {
            if (View(id) is not CompoundButton button) throw new DeviceException($"'{id}' can't be checked");
            if (Touchable(button)) button.PerformClick();
        });

        /// <summary>Picks row N (from 0) of a list, spinner, auto-complete drop-down or tab bar, or the N-th button of a radio group.</summary>
        public void Pick(string id, int n) => Do(() =>
        {
            var view = View(id);
            if (!Touchable(view)) return;
            switch (view)
            {
                case AdapterView list:
                    // The finger reaches the list's (or spinner's) touch listener first; one that keeps it stops the pick.
                    if (list.DispatchTouch()) return;
                    list.PerformItemClick(n);
                    break;
                case AutoCompleteTextView auto:
                    auto.PerformCompletion(n);
                    break;
                case Google.Android.Material.Tabs.TabLayout tabs:
                    (tabs.GetTabAt(n) ?? throw new DeviceException($"no tab {n}")).Select();
                    break;
                case RadioGroup group:
                    var radio = group.Children.OfType<RadioButton>().ElementAtOrDefault(n) ?? throw new DeviceException($"no radio button {n}");
                    radio.PerformClick();
                    break;
                default:
                    throw new DeviceException($"'{id}' has no rows to pick");
            }
        });

        /// <summary>Picks an item of the pop-up menu on screen, or of the options menu ("home" is the up button).</summary>
        public void Menu(string id) => Do(() =>
        {
            if (Host.PopupMenu is { } popup)
            {
                popup.PerformItemClick(Available(popup.MenuImpl, id, "the pop-up menu"));
                return;
            }
            var activity = CurrentActivity ?? throw new DeviceException("no screen");
            if (CurrentDialog != null) throw new DeviceException("a dialog is open");
            activity.OnOptionsItemSelected(id == "home" || id == "android:home"
                ? new Android.Views.MenuItem { ItemId = Android.Resource.Id.Home, IdName = "android:home" }
                : Available(activity.optionsMenu, id, "the options menu"));
        });

        /// <summary>An item a person can pick: in the menu (shown), visible and enabled.</summary>
        static Android.Views.MenuItem Available(Android.Views.Menu menu, string id, string where)
        {
            var item = menu?.FindByName(id) ?? throw new DeviceException($"no item '{id}' in {where}");
            if (!item.IsVisible || !item.IsEnabled) throw new DeviceException($"'{id}' is not available");
            return item;
        }

        /// <summary>Opens the drawer and picks its item.</summary>
        public void Nav(string id) => Do(() =>
        {
            var activity = CurrentActivity ?? throw new DeviceException("no screen");
            var navigation = ViewTree.All(activity.Window.DecorView).OfType<Google.Android.Material.Navigation.NavigationView>().FirstOrDefault()
                ?? throw new DeviceException("this screen has no drawer");
            var item = Available(navigation.MenuImpl, id, "the drawer");
            (navigation.Parent as AndroidX.DrawerLayout.Widget.DrawerLayout)?.SetOpen(true);
            navigation.PerformItemSelected(item);
        });

        /// <summary>Presses a dialog button: 1 positive, 2 negative, 3 neutral (android:button1..3), else the N-th button shown.</summary>
        public void Button(int n) => Do(() =>
        {
            var dialog = CurrentDialog ?? throw new DeviceException("no dialog on screen");
            var button = dialog.Window.DecorView.FindViewById(n switch { 1 => Android.Resource.Id.Button1, 2 => Android.Resource.Id.Button2, 3 => Android.Resource.Id.Button3, _ => -1 })
                ?? ViewTree.Shown(dialog.Window.DecorView).OfType<Android.Widget.Button>().ElementAtOrDefault(n - 1)
                ?? throw new DeviceException($"no button {n} in the dialog");
            if (Touchable(button)) button.PerformClick();
        });

        public void Back() => Do(() =>
        {
            if (Host.PopupMenu is { } popup)
            {
                popup.Dismiss();
                return;
            }
            var dialog = CurrentDialog;
            if (dialog != null)
            {
                if (dialog.cancelable) dialog.Cancel();
                return;
            }
            (CurrentActivity ?? throw new DeviceException("no screen")).PressBack();
        });

        /// <summary>Starts an activity of the app by class name (simple or full), as `am start` would, with string extras (KEY=VALUE; KEY:int=, KEY:long=, KEY:bool= for others).</summary>
        public void Start(string activity, params string[] extras) => Do(() =>
        {
            var type = app.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract
                && (string.Equals(t.FullName, activity, StringComparison.OrdinalIgnoreCase) || string.Equals(t.Name, activity, StringComparison.OrdinalIgnoreCase)))
                ?? throw new DeviceException($"no activity '{activity}' in the app");
            var intent = new Intent(Host.Application, type).AddFlags(ActivityFlags.NewTask);
            foreach (var extra in extras)
            {
                var eq = extra.IndexOf('=');
                if (eq <= 0) throw new DeviceException($"extra '{extra}' is not KEY=VALUE");
                var key = extra.Substring(0, eq);
                var value = extra.Substring(eq + 1);
                var colon = key.IndexOf(':');
                var kind = colon > 0 ? key.Substring(colon + 1) : "string";
                key = colon > 0 ? key.Substring(0, colon) : key;
                _ = kind switch
                {
                    "int" => intent.PutExtra(key, int.Parse(value, CultureInfo.InvariantCulture)),
                    "long" => intent.PutExtraValue(key, long.Parse(value, CultureInfo.InvariantCulture)),
                    "bool" => intent.PutExtraValue(key, bool.Parse(value)),
                    _ => intent.PutExtra(key, value),
                };
            }
            Host.StartActivity(Host.Application, intent, -1);
        });

        /// <summary>The device's position changes: listeners hear it and it becomes the last known location.</summary>
        public void Gps(double latitude, double longitude) => Do(() => Host.SetLocation(latitude, longitude));

        /// <summary>Draws on a signature pad: the given points (x,y pairs) as one stroke, or a plain scribble.</summary>
        public void Sign(string id, params (float X, float Y)[] points) => Do(() =>
        {
            if (View(id) is not Xamarin.Controls.SignaturePadView pad) throw new DeviceException($"'{id}' is no signature pad");
            var stroke = points.Length > 1 ? points : new (float X, float Y)[] { (20f, 150f), (80f, 60f), (140f, 200f), (200f, 80f), (260f, 180f), (320f, 100f) };
            pad.AddStroke(stroke);
        });

        /// <summary>Closes every screen: the app ends.</summary>
        public void Quit() => Do(Host.ExitApp);

        /// <summary>Closes the app and gives the process back the HOME and the locale it had before the boot.</summary>
        public void Dispose()
        {
            if (!Host.Exited) Host.ExitApp();
            System.Environment.SetEnvironmentVariable("HOME", previousHome);
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = previousDefaultCulture;
            CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = previousCulture;
        }

        /// <summary>Runs one command line (as the console takes them) and returns what it prints.</summary>
        public string Run(string line)
        {
            var words = Split(line);
            if (words.Count == 0 || words[0].StartsWith("#")) return "";
            string Arg(int i) => i < words.Count ? words[i] : throw new DeviceException($"{words[0]}: missing argument");
            int Number(int i) => int.TryParse(Arg(i), NumberStyles.Integer, CultureInfo.InvariantCulture, out var n) ? n : throw new DeviceException($"{words[0]}: '{Arg(i)}' is not a number");
            switch (words[0])
            {
                case "screen": return Screen();
                case "type": Type(Arg(1), string.Join(" ", words.Skip(2))); break;
                case "tap":
                    if (words.Count > 3) Tap(Arg(1), Number(2), Arg(3));
                    else Tap(Arg(1));
                    break;
                case "longtap": LongTap(Arg(1)); break;
                case "check": Check(Arg(1)); break;
                case "pick": Pick(Arg(1), Number(2)); break;
                case "menu": Menu(Arg(1)); break;
                case "nav": Nav(Arg(1)); break;
                case "button": Button(Number(1)); break;
                case "back": Back(); break;
                case "start": Start(Arg(1), words.Skip(2).ToArray()); break;
                case "gps":
                    Gps(double.Parse(Arg(1), CultureInfo.InvariantCulture), double.Parse(Arg(2), CultureInfo.InvariantCulture));
                    break;
                case "sign":
                    Sign(Arg(1), words.Skip(2).Select(p =>
                    {
                        var xy = p.Split(',');
                        return (float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
                    }).ToArray());
                    break;
                case "quit": Quit(); break;
                default: throw new DeviceException($"unknown command '{words[0]}'");
            }
            return "";
        }

        /// <summary>Words of a command line; "quoted text" stays one word.</summary>
        static List<string> Split(string line)
        {
            var words = new List<string>();
            var current = new System.Text.StringBuilder();
            var quoted = false;
            var any = false;
            foreach (var ch in line.Trim())
            {
                if (ch == '"') { quoted = !quoted; any = true; continue; }
                if (char.IsWhiteSpace(ch) && !quoted)
                {
                    if (any) words.Add(current.ToString());
                    current.Clear();
                    any = false;
                    continue;
                }
                current.Append(ch);
                any = true;
            }
            if (any) words.Add(current.ToString());
            return words;
        }

        // ---- running work ----

        /// <summary>Runs a piece of UI work, then lets the app finish what it started.</summary>
        void Do(Action action)
        {
            if (Host.Exited) throw new DeviceException("the app has exited");
            Host.Loop.Run(action);
            Settle();
        }

        void Settle()
        {
            if (!Host.Loop.Settle(SettleTimeout))
            {
                throw new DeviceException($"the app was still busy after {SettleTimeout.TotalSeconds:0} s");
            }
        }

        View TopWindow => CurrentDialog?.Window.DecorView ?? CurrentActivity?.Window.DecorView ?? throw new DeviceException("no screen");

        View FindView(string id)
        {
            var root = TopWindow;
            return ViewTree.All(root).FirstOrDefault(v => v.IdName is string name && (name == id || name == "android:" + id))
                // A view the app made without an id (a dialog's field) goes by its type: the first shown one.
                ?? ViewTree.Shown(root).FirstOrDefault(v => v.IdName == null && string.Equals(v.GetType().Name, id, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>A person can only touch what is shown; a disabled view takes the touch and does nothing.</summary>
        static bool Touchable(View view)
        {
            for (var v = view; v != null; v = v.Parent as View)
            {
                if (v.Visibility != ViewStates.Visible) throw new DeviceException($"'{view.IdName}' is not shown");
            }
            return view.Enabled;
        }
    }

    /// <summary>A command the device can't carry out (no such view, not shown, no dialog...).</summary>
    public sealed class DeviceException : Exception
    {
        public DeviceException(string message) : base(message) { }
    }
}
