// Stand-in for the Android platform: the AndroidX libraries (AppCompat, Core, DrawerLayout, Lifecycle, Preference).
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidStandIn;

namespace AndroidX.Core.App
{
    public static class ActivityCompat
    {
        public static void RequestPermissions(global::Android.App.Activity activity, string[] permissions, int requestCode) => activity.RequestPermissions(permissions, requestCode);
    }
}

namespace AndroidX.Fragment.App
{
    public class Fragment : Java.Lang.Object
    {
    }
}

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : Activity
    {
        public ActionBar SupportActionBar { get; private set; }

        /// <summary>The toolbar becomes the action bar: it shows the title and the options menu.</summary>
        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar)
        {
            SupportActionBar = toolbar == null ? null : new ActionBar(toolbar);
            if (toolbar != null && string.IsNullOrEmpty(toolbar.Title)) toolbar.Title = Title;
        }
    }

    public class ActionBar : Java.Lang.Object
    {
        readonly AndroidX.AppCompat.Widget.Toolbar toolbar;

        internal ActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) { this.toolbar = toolbar; }

        internal bool HomeAsUp { get; private set; }

        internal string Title => toolbar.Title;

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => HomeAsUp = showHomeAsUp;
        /// <summary>
        /// Both calls do nothing in this stub; in AppCompat they change the action bar's display
        /// options and whether the home button responds.
        /// </summary>
        public void SetDisplayShowHomeEnabled(bool showHome) { }
        public void SetHomeButtonEnabled(bool enabled) { }
    }

    public class ActionBarDrawerToggle : Java.Lang.Object, DrawerLayout.Widget.DrawerLayout.IDrawerListener
    {
        /// <summary>
        /// This toggle ignores its arguments and every method of it is empty here; the AndroidX
        /// toggle shows the navigation icon on the toolbar, opens or closes the drawer when that
        /// icon is tapped, and moves the icon as the drawer slides.
        /// </summary>
        public ActionBarDrawerToggle(global::Android.App.Activity activity, DrawerLayout.Widget.DrawerLayout drawerLayout, AndroidX.AppCompat.Widget.Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
        }

        public void SyncState() { }

        public void OnDrawerClosed(global::Android.Views.View drawerView) { }
        public void OnDrawerOpened(global::Android.Views.View drawerView) { }
        public void OnDrawerSlide(global::Android.Views.View drawerView, float slideOffset) { }
        public void OnDrawerStateChanged(int newState) { }
    }

    /// <summary>AppCompat's alert dialog shows as the framework's does (Android.App.AlertDialog); its builder is AppCompat's.</summary>
    public class AlertDialog : global::Android.App.AlertDialog
    {
        protected AlertDialog(Context context) : base(context) { }

        public Button GetButton(int whichButton) => FindViewById<Button>(AlertParams.ButtonId(whichButton));
        public void InvalidateOptionsMenu() { }

        public new class Builder : Java.Lang.Object
        {
            readonly Context context;
            readonly AlertParams p = new AlertParams();

            public Builder(Context context) { this.context = context; }

            public Builder SetTitle(string title) { p.Title = title; return this; }
            public Builder SetTitle(int titleId) { p.Title = context.GetString(titleId); return this; }
            public Builder SetMessage(string message) { p.Message = message; return this; }
            public Builder SetMessage(int messageId) { p.Message = context.GetString(messageId); return this; }
            /// <summary>
            /// The icon is dropped in this stub; AppCompat's dialog shows it beside the title.
            /// </summary>
            public Builder SetIcon(int iconId) => this;
            public Builder SetIcon(Android.Graphics.Drawables.Drawable icon) => this;
            public Builder SetView(global::Android.Views.View view) { p.View = view; return this; }
            public Builder SetCancelable(bool cancelable) { p.Cancelable = cancelable; return this; }
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) { p.SetButton(Dialog.ButtonPositive, context.GetString(textId), handler); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { p.SetButton(Dialog.ButtonNegative, text, handler); return this; }
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton(context.GetString(textId), handler);
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { p.SetButton(Dialog.ButtonNeutral, text, handler); return this; }
            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) { p.Items = items; p.ItemsHandler = handler; return this; }

            public Builder SetMultiChoiceItems(string[] items, bool[] checkedItems, EventHandler<DialogMultiChoiceClickEventArgs> handler)
            {
                p.Items = items;
                p.CheckedItems = checkedItems ?? new bool[items.Length];
                p.MultiChoiceHandler = handler;
                return this;
            }

            public AlertDialog Create() => p.Create(new AlertDialog(context));

            public AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }
}

namespace AndroidX.AppCompat.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }

        public string Title { get; set; }

        /// <summary>
        /// No icon is kept or shown here, unlike AppCompat's Toolbar.
        /// </summary>
        public void SetNavigationIcon(int resId) { }

        internal override string ShownText => Title;
    }

    public class AppCompatButton : Button
    {
        public AppCompatButton(Context context) : base(context) { }
    }

    /// <summary>A pop-up menu over a view; the device picks its items with the menu command while it is shown.</summary>
    public class PopupMenu : Java.Lang.Object
    {
        internal readonly Menu MenuImpl;
        readonly Context context;

        public PopupMenu(Context context, global::Android.Views.View anchor)
        {
            this.context = context;
            MenuImpl = new Menu();
        }

        public IMenu Menu => MenuImpl;

        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

        public void Inflate(int menuRes) => new MenuInflater(context).Inflate(menuRes, MenuImpl);

        public void Show() => Host.PopupMenu = this;

        public void Dismiss()
        {
            if (Host.PopupMenu != this) return;
            Host.PopupMenu = null;
        }

        internal void PerformItemClick(IMenuItem item)
        {
            Dismiss();
            MenuItemClick?.Invoke(this, new MenuItemClickEventArgs(true, item));
        }

        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(bool handled, IMenuItem item)
            {
                Handled = handled;
                Item = item;
            }

            public bool Handled { get; set; }
            public IMenuItem Item { get; }
        }
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        public static Android.Content.PM.Permission CheckSelfPermission(Context context, string permission) => context.CheckSelfPermission(permission);

        public static int GetColor(Context context, int id) => context.Resources.GetColor(id).ToArgb();
    }

    /// <summary>Shares a file of the app as a content: uri that keeps the file's path.</summary>
    public class FileProvider : Java.Lang.Object
    {
        /// <summary>
        /// The uri keeps the file's absolute path after the authority; the AndroidX FileProvider
        /// maps the file through the paths declared for the provider and throws
        /// IllegalArgumentException for a file outside them.
        /// </summary>
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file) =>
            Android.Net.Uri.Parse("content://" + authority + file.AbsolutePath);
    }
}

namespace AndroidX.Core.Content.Resources
{
    public static class ResourcesCompat
    {
        public static Android.Graphics.Drawables.Drawable GetDrawable(Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme theme) => res.GetDrawable(id, theme);
    }
}

namespace AndroidX.Core.Widget
{
    public class NestedScrollView : FrameLayout
    {
        public NestedScrollView(Context context) : base(context) { }

        /// <summary>
        /// No scrolling happens in this stub; the AndroidX view animates to the given position.
        /// </summary>
        public void SmoothScrollTo(int x, int y) { }
    }
}

namespace AndroidX.DrawerLayout.Widget
{
    public class DrawerLayout : ViewGroup
    {
        readonly List<IDrawerListener> listeners = new List<IDrawerListener>();

        public DrawerLayout(Context context) : base(context) { }

        internal bool Open { get; private set; }

        public void AddDrawerListener(IDrawerListener listener) => listeners.Add(listener);

        /// <summary>
        /// One open flag stands for every drawer here, so the gravity is ignored; AndroidX checks
        /// the drawer at that gravity.
        /// </summary>
        public bool IsDrawerOpen(int drawerGravity) => Open;

        public void CloseDrawer(int gravity) => SetOpen(false);

        public void CloseDrawers() => SetOpen(false);

        internal void SetOpen(bool open)
        {
            if (Open == open) return;
            Open = open;
            foreach (var listener in listeners.ToList())
            {
                if (open) listener.OnDrawerOpened(this);
                else listener.OnDrawerClosed(this);
            }
        }

        internal override IEnumerable<string> ShownState()
        {
            yield return Open ? "drawer open" : "drawer closed";
            foreach (var s in base.ShownState()) yield return s;
        }

        public interface IDrawerListener
        {
            void OnDrawerClosed(View drawerView);
            void OnDrawerOpened(View drawerView);
            void OnDrawerSlide(View drawerView, float slideOffset);
            void OnDrawerStateChanged(int newState);
        }
    }
}

namespace AndroidX.Lifecycle
{
    public class AndroidViewModel : Java.Lang.Object
    {
        public AndroidViewModel(Android.App.Application application) { }
    }
}

namespace AndroidX.Preference
{
    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context) => Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(context);
    }

    public abstract class PreferenceFragmentCompat : Fragment.App.Fragment
    {
    }
}
