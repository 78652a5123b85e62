// Stand-in for the Android platform: the system side (activity stack, UI loop, records) that the device drives.
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Android.App;
using Android.Content;
using Android.Views;

[assembly: InternalsVisibleTo("Device")]

namespace AndroidStandIn
{
    /// <summary>Something the app showed or sent outside itself: a toast, snackbar, log line, intent, SMS, share.</summary>
    public sealed class Record
    {
        public Record(string kind, string text, Intent intent = null)
        {
            Kind = kind;
            Text = text;
            Intent = intent;
        }

        public string Kind { get; }
        public string Text { get; }
        public Intent Intent { get; }

        public override string ToString() => Kind + ": " + Text;
    }

    /// <summary>The system process of the stand-in: the app assembly, its screens, its UI thread and what it recorded.</summary>
    public static class Host
    {
        internal static Assembly AppAssembly;
        internal static string PackageName;
        internal static string Home;
        internal static UiLoop Loop;
        internal static Application Application;
        internal static readonly List<Activity> Activities = new List<Activity>();
        internal static readonly List<Dialog> Dialogs = new List<Dialog>();
        internal static readonly HashSet<Type> DeclaredActivities = new HashSet<Type>();
        internal static readonly List<Record> Records = new List<Record>();
        internal static readonly List<(BroadcastReceiver Receiver, IntentFilter Filter)> Receivers = new();
        internal static readonly List<Android.Locations.ILocationListener> LocationListeners = new();
        internal static Android.Locations.Location LastLocation;
        internal static View Focused;
        internal static AndroidX.AppCompat.Widget.PopupMenu PopupMenu;
        internal static bool Exited;
        static readonly object recordsGate = new object();

        internal static Activity CurrentActivity => Activities.LastOrDefault(a => !a.finishing);

        /// <summary>The dialogs shown over the current activity, the top one last.</summary>
        internal static IEnumerable<Dialog> ShownDialogs()
        {
            var activity = CurrentActivity;
            return Dialogs.Where(d => d.Owner == activity || d.Owner == null);
        }

        /// <summary>Folder of the device's own storage (external storage, app files, preferences), below HOME.</summary>
        internal static string DataDir => Path.Combine(Home, "android");

        internal static string AppDataDir => Path.Combine(DataDir, "data", PackageName);

        internal static string ExternalStorage => Path.Combine(DataDir, "sdcard");

        /// <summary>A folder of the device's storage, made when it is not there yet.</summary>
        internal static Java.IO.File Folder(params string[] path)
        {
            var folder = Path.Combine(path);
            Directory.CreateDirectory(folder);
            return new Java.IO.File(folder);
        }

        /// <summary>Clears every static piece of state so that a new boot starts clean.</summary>
        internal static void Reset(Assembly app, string home, string packageName)
        {
            AppAssembly = app;
            Home = home;
            PackageName = packageName;
            Loop = new UiLoop();
            Application = null;
            Activities.Clear();
            Dialogs.Clear();
            DeclaredActivities.Clear();
            lock (recordsGate) Records.Clear();
            Receivers.Clear();
            LocationListeners.Clear();
            LastLocation = null;
            Focused = null;
            PopupMenu = null;
            Exited = false;
            ResourceTable.Reset();
            Inflater.Reset();
            Android.Content.SharedPreferences.Reset();
        }

        internal static void Record(string kind, string text, Intent intent = null)
        {
            lock (recordsGate) Records.Add(new Record(kind, text, intent));
        }

        internal static List<Record> RecordsSnapshot()
        {
            lock (recordsGate) return Records.ToList();
        }

        internal static void ExitApp()
        {
            Exited = true;
            foreach (var activity in Activities.ToList())
            {
                activity.finishing = true;
            }
            Activities.Clear();
        }

        // ---- activities ----

        internal static void StartActivity(Context from, Intent intent, int requestCode)
        {
            if (intent.ComponentType == null)
            {
                StartOutside(from, intent, requestCode);
                return;
            }

            // As on Android, only the activities the manifest declares can be started.
            if (!DeclaredActivities.Contains(intent.ComponentType))
            {
                throw new ActivityNotFoundException($"Unable to find explicit activity class {{{intent.ComponentType.FullName}}}; have you declared this activity in your AndroidManifest.xml?");
            }
            var caller = from as Activity;
            Loop.Post(() => Launch(intent, caller, requestCode));
        }

        static void Launch(Intent intent, Activity caller, int requestCode)
        {
            if ((intent.Flags & ActivityFlags.ClearTop) != 0)
            {
                var index = Activities.FindLastIndex(a => a.GetType() == intent.ComponentType && !a.finishing);
                if (index >= 0)
                {
                    foreach (var above in Activities.Skip(index).Reverse().ToList())
                    {
                        Destroy(above);
                    }
                }
            }

            var activity = (Activity)Activator.CreateInstance(intent.ComponentType, nonPublic: true);
            activity.Attach(intent, caller, requestCode);
            Activities.Add(activity);
            activity.Create();
        }

        static void Destroy(Activity activity)
        {
            activity.finishing = true;
            Activities.Remove(activity);
            activity.Destroy();
        }

        /// <summary>Called by Activity.Finish: the screen closes after the current work and its result goes back.</summary>
        internal static void Finish(Activity activity)
        {
            if (activity.finishing)
            {
                return;
            }
            activity.finishing = true;
            Loop.Post(() =>
            {
                Destroy(activity);
                var caller = activity.caller;
                if (caller != null && activity.requestCode >= 0 && Activities.Contains(caller))
                {
                    caller.DeliverResult(activity.requestCode, activity.resultCode, activity.resultData);
                }
            });
        }

        static void StartOutside(Context from, Intent intent, int requestCode)
        {
            Record("intent", intent.Describe(), intent);
            if (requestCode < 0 || from is not Activity caller)
            {
                return;
            }

            // The camera writes its picture where the app asked for it (a file: uri, or the content: uri of the
            // app's FileProvider, which keeps the file's path) and answers OK; other outside screens (pickers)
            // come back cancelled.
            var result = Result.Canceled;
            if (intent.Action == Android.Provider.MediaStore.ActionImageCapture
                && intent.Extras?.Raw(Android.Provider.MediaStore.ExtraOutput) is Android.Net.Uri output
                && output.Scheme is "file" or "content" && output.Path is string file)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file)!);
                using (var stream = File.Create(file))
                {
                    Android.Graphics.Bitmap.CreateBitmap(640, 480, Android.Graphics.Bitmap.Config.Argb8888)
                        .Compress(Android.Graphics.Bitmap.CompressFormat.Png, 100, stream);
                }
                result = Result.Ok;
            }
            Loop.Post(() => caller.DeliverResult(requestCode, result, null));
        }

        /// <summary>The layout pass after the UI's work: spinners on screen tell their listeners of a new selection; true when one did.</summary>
        internal static bool Layout()
        {
            var any = false;
            foreach (var root in Windows())
            {
                foreach (var spinner in Android.Widget.ViewTree.All(root).OfType<Android.Widget.AbsSpinner>().ToList())
                {
                    any |= spinner.Layout();
                }
            }
            return any;
        }

        static IEnumerable<View> Windows()
        {
            if (CurrentActivity != null) yield return CurrentActivity.Window.DecorView;
            foreach (var dialog in ShownDialogs().ToList())
            {
                yield return dialog.Window.DecorView;
            }
        }

        // ---- broadcasts ----

        internal static void SendBroadcast(Context context, Intent intent)
        {
            foreach (var (receiver, filter) in Receivers.ToList())
            {
                if (filter.Actions.Contains(intent.Action))
                {
                    Loop.Post(() => receiver.OnReceive(context, intent));
                }
            }
        }

        // ---- location ----

        internal static void SetLocation(double latitude, double longitude)
        {
            LastLocation = new Android.Locations.Location
            {
                Latitude = latitude,
                Longitude = longitude,
            };
            var listeners = LocationListeners.ToList();
            LocationListeners.Clear();
            foreach (var listener in listeners)
            {
                listener.OnLocationChanged(LastLocation);
            }
        }
    }

    /// <summary>
    /// The UI thread's message queue. Work posted from other threads, continuations of awaits and
    /// Handler posts run here; <see cref="Settle"/> runs it until the app is idle.
    /// </summary>
    internal sealed class UiLoop : SynchronizationContext
    {
        readonly Queue<Action> queue = new Queue<Action>();
        readonly object gate = new object();
        int operations;
        Thread uiThread;
        string uiThreadName;

        internal bool IsUiThread => Thread.CurrentThread == uiThread;

        /// <summary>Makes the calling thread the UI thread.</summary>
        internal void Attach()
        {
            uiThread = Thread.CurrentThread;
            uiThreadName = ThreadNames.MarkCurrent();
        }

        internal void Post(Action action)
        {
            lock (gate)
            {
                queue.Enqueue(action);
                Monitor.PulseAll(gate);
            }
        }

        /// <summary>Runs the action now on the UI thread, or queues it when called from elsewhere.</summary>
        internal void RunOnUi(Action action)
        {
            if (IsUiThread)
            {
                action();
            }
            else
            {
                Post(action);
            }
        }

        public override void Post(SendOrPostCallback d, object state) => Post(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsUiThread)
            {
                d(state);
                return;
            }
            using var done = new ManualResetEventSlim();
            Post(() =>
            {
                try { d(state); }
                finally { done.Set(); }
            });
            done.Wait();
        }

        public override void OperationStarted() => Interlocked.Increment(ref operations);

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref operations);
            lock (gate) Monitor.PulseAll(gate);
        }

        public override SynchronizationContext CreateCopy() => this;

        /// <summary>Runs one piece of UI work with this loop as the synchronization context.</summary>
        internal void Run(Action action)
        {
            var previous = Current;
            SetSynchronizationContext(this);
            try { action(); }
            finally { SetSynchronizationContext(previous); }
        }

        /// <summary>
        /// Runs posted work until nothing is queued, no async handler is pending and no thread that
        /// the UI started is still alive (or the timeout has passed); returns false on a timeout.
        /// </summary>
        internal bool Settle(TimeSpan timeout)
        {
            var previous = Current;
            SetSynchronizationContext(this);
            var until = DateTime.UtcNow + timeout;
            try
            {
                while (true)
                {
                    Action next = null;
                    lock (gate)
                    {
                        if (queue.Count > 0)
                        {
                            next = queue.Dequeue();
                        }
                    }
                    if (next != null)
                    {
                        next();
                        continue;
                    }
                    if (!Busy())
                    {
                        // Idle: the layout pass may still have listeners to tell (spinner selections).
                        if (Host.Layout()) continue;
                        return true;
                    }
                    if (DateTime.UtcNow > until)
                    {
                        return false;
                    }
                    lock (gate)
                    {
                        if (queue.Count == 0)
                        {
                            Monitor.Wait(gate, 10);
                        }
                    }
                }
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }

        bool Busy()
        {
            // Threads and async work are looked at before the queue: one that posts its last work and
            // ends between the two looks has its work in the queue by then.
            var working = Volatile.Read(ref operations) > 0 || ThreadNames.Count(uiThreadName) > 1;
            lock (gate)
            {
                if (queue.Count > 0) return true;
            }
            return working;
        }
    }

    /// <summary>
    /// Tells threads that the UI started from the rest: on Linux a new thread inherits the name of the
    /// thread that created it, so the UI thread gets a name of its own and its offspring are counted.
    /// </summary>
    internal static class ThreadNames
    {
        const int PrSetName = 15;
        static int counter;

        [DllImport("libc", EntryPoint = "prctl", SetLastError = true)]
        static extern int Prctl(int option, string name, IntPtr a3, IntPtr a4, IntPtr a5);

        internal static string MarkCurrent()
        {
            if (!Directory.Exists("/proc/thread-self"))
            {
                return null;
            }
            var name = "droid-ui-" + Interlocked.Increment(ref counter);
            try
            {
                Prctl(PrSetName, name, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
                return File.ReadAllText("/proc/thread-self/comm").Trim() == name ? name : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal static int Count(string name)
        {
            if (name == null)
            {
                return 0;
            }
            var count = 0;
            foreach (var task in Directory.EnumerateDirectories("/proc/self/task"))
            {
                try
                {
                    if (File.ReadAllText(Path.Combine(task, "comm")).Trim() == name) count++;
                }
                catch (IOException)
                {
                }
            }
            return count;
        }
    }
}
