// Stand-in for the Android platform: Android.App (activities, the application, dialogs, fragments, pending intents).
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidStandIn;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        Ok = -1,
    }

    public enum ProgressDialogStyle
    {
        Horizontal = 1,
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public bool UsesCleartextTraffic { get; set; }
    }

    public class Application : ContextWrapper
    {
        public Application(IntPtr javaReference, Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The application context.</summary>
        public static Context Context => Host.Application;

        public virtual void OnCreate() { }
        public virtual void OnLowMemory() { }
    }

    public class Activity : ContextWrapper
    {
        internal bool finishing;
        internal Activity caller;
        internal int requestCode = -1;
        internal Result resultCode = Result.Canceled;
        internal Intent resultData;
        /// <summary>The options menu shown, or null when the activity shows none.</summary>
        internal Menu optionsMenu;
        bool backTracking;
        Window window;

        public Intent Intent { get; set; }
        public Window Window => window ??= new Window(this);
        public virtual LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public virtual MenuInflater MenuInflater => new MenuInflater(this);
        public FragmentManager FragmentManager { get; } = new FragmentManager();
        public View CurrentFocus => Window.CurrentFocus;
        public bool IsDestroyed { get; private set; }
        internal string Title { get; private set; }

        internal void Attach(Intent intent, Activity from, int code)
        {
            Intent = intent;
            caller = from;
            requestCode = code;
            // A label naming a string resource shows the string, as the manifest's android:label does.
            Title = Attribute.GetCustomAttribute(GetType(), typeof(ActivityAttribute)) is ActivityAttribute a ? ResourceTable.Text(a.Label) : GetType().Name;
        }

        /// <summary>Made and shown (the app overrides no lifecycle step but OnCreate).</summary>
        internal void Create()
        {
            // The saved state is always null here; Android passes the saved Bundle when it
            // recreates an activity.
            OnCreate(null);
            if (finishing) return;
            BuildOptionsMenu();
        }

        internal void Destroy()
        {
            Host.Dialogs.RemoveAll(d => d.Owner == this);
            IsDestroyed = true;
        }

        internal void DeliverResult(int code, Result result, Intent data) => OnActivityResult(code, result, data);

        internal void BuildOptionsMenu()
        {
            var menu = new Menu();
            optionsMenu = OnCreateOptionsMenu(menu) && OnPrepareOptionsMenu(menu) ? menu : null;
        }

        /// <summary>Back key as the system delivers it: key down, then OnBackPressed when the key was tracked.</summary>
        internal void PressBack()
        {
            backTracking = false;
            var handled = OnKeyDown(Keycode.Back, new KeyEvent(KeyEventActions.Down, Keycode.Back));
            if (backTracking || !handled)
            {
                backTracking = false;
                OnBackPressed();
            }
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                backTracking = true;
                return true;
            }
            return false;
        }

        public virtual void OnBackPressed() => Finish();

        public virtual void SetContentView(int layoutResID) => Window.SetContentView(LayoutInflater.Inflate(layoutResID, null));

        public T FindViewById<T>(int id) where T : View => Window.FindViewById<T>(id);

        public View FindViewById(int id) => Window.FindViewById(id);

        public void Finish() => Host.Finish(this);

        public void SetResult(Result resultCode, Intent data)
        {
            this.resultCode = resultCode;
            resultData = data;
        }

        public void StartActivityForResult(Intent intent, int requestCode) => Host.StartActivity(this, intent, requestCode);

        /// <summary>Runs at once on the UI thread; from another thread it is queued for the UI loop.</summary>
        public void RunOnUiThread(Action action) => Host.Loop.RunOnUi(action);

        public void InvalidateOptionsMenu() => Host.Loop.RunOnUi(BuildOptionsMenu);

        /// <summary>The device grants every permission the app asks for.</summary>
        public void RequestPermissions(string[] permissions, int requestCode) { }
    }

    public class Dialog : Java.Lang.Object
    {
        public const int ButtonPositive = -1;
        public const int ButtonNegative = -2;
        internal const int ButtonNeutral = -3;

        bool created;
        Window window;
        internal bool cancelable = true;

        public Dialog(Context context) { Context = context; }

        public Context Context { get; }
        public Window Window => window ??= new Window(Context);
        internal Activity Owner { get; private set; }
        internal string Title { get; set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        /// <summary>Makes the content (OnCreate) without showing, as Android's create().</summary>
        internal void Create()
        {
            if (created) return;
            created = true;
            OnCreate(null);
        }

        public virtual void Show()
        {
            Create();
            if (Host.Dialogs.Contains(this)) return;
            Owner = Context as Activity ?? Host.CurrentActivity;
            Host.Dialogs.Add(this);
        }

        public virtual void Dismiss() => Host.Dialogs.Remove(this);

        /// <summary>The back key on a cancelable dialog.</summary>
        internal void Cancel() => Dismiss();

        public virtual void SetContentView(int layoutResID) => Window.SetContentView(LayoutInflater.From(Context).Inflate(layoutResID, null));

        internal void SetContentView(View view) => Window.SetContentView(view);

        public T FindViewById<T>(int id) where T : View => Window.FindViewById<T>(id);

        public virtual void SetTitle(string title) => Title = title;

        public void SetCancelable(bool flag) => cancelable = flag;

        /// <summary>
        /// Does nothing in this stub; on Android it sets whether a touch outside the dialog's
        /// window cancels the dialog.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel) { }
    }

    /// <summary>The framework alert dialog: title, message, items and up to three buttons.</summary>
    public class AlertDialog : Dialog
    {
        internal readonly AlertParams P = new AlertParams();

        protected AlertDialog(Context context) : base(context) { }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            P.Install(this);
        }

        public override void SetTitle(string title) { base.SetTitle(title); P.Title = title; P.Refresh(); }
        public void SetMessage(string message) { P.Message = message; P.Refresh(); }
        /// <summary>
        /// The icon is ignored here; Android's AlertDialog shows it next to the title.
        /// </summary>
        public void SetIcon(int iconId) { }

        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => P.SetButton(ButtonPositive, text, handler);
        public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler) => P.SetButton(ButtonNegative, text, handler);
        public void SetButton3(string text, EventHandler<DialogClickEventArgs> handler) => P.SetButton(ButtonNeutral, text, handler);

        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            readonly AlertParams p = new AlertParams();

            public Builder(Context context) { this.context = context; }

            public Builder SetTitle(string title) { p.Title = title; return this; }
            public Builder SetMessage(string message) { p.Message = message; return this; }
            public Builder SetView(View view) { p.View = view; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { p.SetButton(ButtonPositive, text, handler); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { p.SetButton(ButtonNegative, text, handler); return this; }

            public AlertDialog Create() => p.Create(new AlertDialog(context));

            public AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }

        public int Max { get; set; } = 100;
        public int Progress { get; set; }

        /// <summary>
        /// The style is ignored here; on Android, Horizontal shows a horizontal bar driven by Max
        /// and Progress.
        /// </summary>
        public void SetProgressStyle(ProgressDialogStyle style) { }
    }

    public class DatePickerDialog : AlertDialog
    {
        public const int ThemeTraditional = 1;

        readonly IOnDateSetListener listener;

        public DatePickerDialog(Context context) : this(context, 0, null, DateTime.Today.Year, DateTime.Today.Month - 1, DateTime.Today.Day) { }

        public DatePickerDialog(Context context, int themeResId, IOnDateSetListener listener, int year, int monthOfYear, int dayOfMonth)
            : base(context)
        {
            this.listener = listener;
            DatePicker = new DatePicker(context) { DateTime = new DateTime(year, monthOfYear + 1, dayOfMonth), IdName = "android:datePicker" };
            P.SetPicker(DatePicker, () => this.listener?.OnDateSet(DatePicker, DatePicker.DateTime.Year, DatePicker.DateTime.Month - 1, DatePicker.DateTime.Day));
        }

        public DatePicker DatePicker { get; }

        public interface IOnDateSetListener
        {
            void OnDateSet(DatePicker view, int year, int month, int dayOfMonth);
        }
    }

    public class TimePickerDialog : AlertDialog
    {
        readonly EventHandler<TimeSetEventArgs> handler;
        readonly IOnTimeSetListener listener;
        readonly TimePicker picker;

        public TimePickerDialog(Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView)
            : this(context, (IOnTimeSetListener)null, hourOfDay, minute, is24HourView)
        {
            handler = callBack;
        }

        public TimePickerDialog(Context context, IOnTimeSetListener listener, int hourOfDay, int minute, bool is24HourView)
            : base(context)
        {
            this.listener = listener;
            picker = new TimePicker(context) { Hour = hourOfDay, Minute = minute, IdName = "android:timePicker" };
            P.SetPicker(picker, () =>
            {
                this.listener?.OnTimeSet(picker, picker.Hour, picker.Minute);
                handler?.Invoke(this, new TimeSetEventArgs(picker.Hour, picker.Minute));
            });
        }

        public interface IOnTimeSetListener
        {
            void OnTimeSet(TimePicker view, int hourOfDay, int minute);
        }

        public class TimeSetEventArgs : EventArgs
        {
            public TimeSetEventArgs(int hourOfDay, int minute) { HourOfDay = hourOfDay; Minute = minute; }
            public int HourOfDay { get; }
            public int Minute { get; }
        }
    }

    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }
    }

    public class FragmentManager : Java.Lang.Object
    {
        /// <summary>The fragments of the activity's layout, by their id.</summary>
        internal readonly Dictionary<int, Fragment> Fragments = new Dictionary<int, Fragment>();

        public Fragment FindFragmentById(int id) => Fragments.GetValueOrDefault(id);
    }

    /// <summary>A fragment that shows a dialog made by OnCreateDialog.</summary>
    public class DialogFragment : Fragment
    {
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => null;

        /// <summary>
        /// The manager and tag are ignored here, and the dialog from OnCreateDialog is shown at
        /// once. Android instead adds the fragment under that tag through a transaction on the
        /// given FragmentManager, and the fragment then owns the dialog's lifecycle.
        /// </summary>
        public void Show(FragmentManager manager, string tag)
        {
            Activity = Host.CurrentActivity;
            OnCreateDialog(null)?.Show();
        }
    }

    public enum PendingIntentFlags
    {
        UpdateCurrent = 134217728,
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        readonly Context context;
        readonly Intent intent;

        PendingIntent(Context context, Intent intent)
        {
            this.context = context;
            this.intent = intent;
        }

        /// <summary>
        /// The request code and flags are ignored here, and each call makes a new PendingIntent. On
        /// Android, an equal intent with the same request code yields the existing PendingIntent,
        /// and UpdateCurrent replaces its extras.
        /// </summary>
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent);

        internal void Send() => context.SendBroadcast(intent);
    }
}
