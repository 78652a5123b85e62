// Stand-in for the Android platform: Android.Views (views, view groups, windows, menus, input events).
using Android.Content;
using Android.Graphics;
using Android.OS;
using AndroidStandIn;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    [Flags]
    public enum GravityFlags
    {
        Center = 0x11,
        Start = 0x00800003,
    }

    [Flags]
    public enum SoftInput
    {
        StateHidden = 2,
        AdjustResize = 0x10,
        AdjustPan = 0x20,
    }

    [Flags]
    public enum WindowManagerFlags
    {
        NotFocusable = 0x00000008,
        Fullscreen = 0x00000400,
        AltFocusableIm = 0x00020000,
        DrawsSystemBarBackgrounds = unchecked((int)0x80000000),
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
    }

    public enum KeyEventActions
    {
        Down = 0,
    }

    public enum Keycode
    {
        Back = 4,
        Enter = 66,
    }

    public class MotionEvent : Java.Lang.Object
    {
        internal MotionEvent(MotionEventActions action) { Action = action; }
        public MotionEventActions Action { get; }
    }

    public class KeyEvent : Java.Lang.Object
    {
        internal KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }

    public interface IViewParent
    {
    }

    public class View : Java.Lang.Object
    {
        string idName;

        public View(Context context) { Context = context; }

        public Context Context { get; }
        public int Id { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public bool Clickable { get; set; } = true;
        public bool Focusable { get; set; }
        public bool IsFocused => Host.Focused == this;
        public IViewParent Parent { get; internal set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        /// <summary>
        /// Read from the layout parameters, not measured: a fixed height gives itself, while
        /// match_parent (-1), wrap_content (-2) or no parameters give 0, where Android returns the
        /// height the view was laid out at, in pixels.
        /// </summary>
        public int Height => LayoutParameters?.Height > 0 ? LayoutParameters.Height : 0;
        /// <summary>
        /// Always null here, where Android returns the window's token once the view is attached to
        /// a window.
        /// </summary>
        public IBinder WindowToken { get; } = null;

        /// <summary>The id's name: as the layout wrote it (also when the app has no constant for it), else its constant's.</summary>
        internal string IdName
        {
            get => idName ?? (Id != 0 ? ResourceTable.NameOf("Id", Id) : null);
            set => idName = value;
        }

        public ViewStates Visibility { get; set; }

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        public event EventHandler<KeyEventArgs> KeyPress;

        /// <summary>The click listener the platform sets (a dialog's buttons): the app's Click handler replaces it, as SetOnClickListener does.</summary>
        internal Action PlatformClick { get; set; }

        internal void PerformClick()
        {
            OnClickDefault();
            if (Click != null) Click.Invoke(this, EventArgs.Empty);
            else PlatformClick?.Invoke();
        }

        /// <summary>What the view itself does on a click before its listeners run (toggles, selection).</summary>
        internal virtual void OnClickDefault() { }

        /// <summary>A finger down and up as Android delivers it; true when a touch listener kept the events.</summary>
        internal bool DispatchTouch()
        {
            if (Touch == null) return false;
            var handled = false;
            foreach (var action in new[] { MotionEventActions.Down, MotionEventActions.Up })
            {
                var args = new TouchEventArgs(true, new MotionEvent(action));
                Touch?.Invoke(this, args);
                handled |= args.Handled;
            }
            return handled;
        }

        internal void PerformLongClick() => LongClick?.Invoke(this, new LongClickEventArgs(true));

        internal void RaiseFocusChange(bool hasFocus) => FocusChange?.Invoke(this, new FocusChangeEventArgs(hasFocus));

        /// <summary>
        /// Always moves focus and returns true, even when Focusable is false, where Android returns
        /// false and leaves focus alone for a view that can't take it.
        /// </summary>
        public bool RequestFocus()
        {
            var previous = Host.Focused;
            if (previous == this) return true;
            Host.Focused = this;
            previous?.RaiseFocusChange(false);
            RaiseFocusChange(true);
            return true;
        }

        public void ClearFocus()
        {
            if (Host.Focused != this) return;
            Host.Focused = null;
            RaiseFocusChange(false);
        }

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public View FindViewById(int id) => id == 0 ? null : Widget.ViewTree.All(this).FirstOrDefault(v => v.Id == id);

        internal virtual IEnumerable<View> Children => Enumerable.Empty<View>();

        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator();

        /// <summary>Inflates a layout into the given root (View.inflate).</summary>
        public static View Inflate(Context context, int resource, ViewGroup root) => LayoutInflater.From(context).Inflate(resource, root);

        /// <summary>
        /// These four do nothing here, so the view's background and minimum size stay as they were,
        /// where Android repaints or remeasures the view.
        /// </summary>
        public void SetBackgroundColor(Color color) { }
        public void SetBackgroundResource(int resid) { }
        public void SetMinimumHeight(int minHeight) { }
        public void SetMinimumWidth(int minWidth) { }

        /// <summary>The text a person reads on the view, if any.</summary>
        internal virtual string ShownText => null;

        /// <summary>State words for the device's screen listing (checked, disabled, selection...).</summary>
        internal virtual IEnumerable<string> ShownState()
        {
            if (!Enabled) yield return "disabled";
            if (IsFocused) yield return "focused";
        }

        public interface IOnClickListener
        {
            void OnClick(View v);
        }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; }
            public bool HasFocus { get; }
        }

        /// <summary>The device types text whole, with no key events: KeyPress is never raised.</summary>
        public class KeyEventArgs : EventArgs
        {
        }
    }

    public class ViewGroup : View, IViewParent
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public int ChildCount => children.Count;

        internal override IEnumerable<View> Children => children;

        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        public virtual void AddView(View child) => AddView(child, -1);

        internal void AddView(View child, int index)
        {
            if (child.Parent != null)
            {
                throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            }
            child.Parent = this;
            if (index < 0 || index > children.Count) children.Add(child);
            else children.Insert(index, child);
        }

        public virtual void RemoveView(View view)
        {
            if (children.Remove(view)) view.Parent = null;
        }

        public virtual void RemoveAllViews()
        {
            foreach (var child in children) child.Parent = null;
            children.Clear();
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            internal int Width { get; set; }
            public int Height { get; set; }
        }
    }

    /// <summary>The window of an activity or dialog: a decor view holding the content frame (android:id/content).</summary>
    public class Window : Java.Lang.Object
    {
        readonly Widget.FrameLayout decor;
        readonly Widget.FrameLayout content;

        internal Window(Context context)
        {
            Context = context;
            decor = new Widget.FrameLayout(context);
            content = new Widget.FrameLayout(context) { Id = Android.Resource.Id.Content };
            decor.AddView(content);
        }

        public Context Context { get; }
        public View DecorView => decor;
        public View CurrentFocus => Host.Focused != null && Contains(Host.Focused) ? Host.Focused : null;

        /// <summary>
        /// Flags, soft input mode and size are ignored, where Android applies them to the window.
        /// </summary>
        public void AddFlags(WindowManagerFlags flags) { }
        public void ClearFlags(WindowManagerFlags flags) { }
        public void SetSoftInputMode(SoftInput mode) { }
        public void SetLayout(int width, int height) { }

        internal void SetContentView(View view)
        {
            content.RemoveAllViews();
            if (view.Parent is ViewGroup parent) parent.RemoveView(view);
            content.AddView(view);
        }

        internal T FindViewById<T>(int id) where T : View => decor.FindViewById<T>(id);

        internal View FindViewById(int id) => decor.FindViewById(id);

        internal bool Contains(View view)
        {
            for (var v = view; v != null; v = v.Parent as View)
            {
                if (v == decor) return true;
            }
            return false;
        }
    }

    public class ViewPropertyAnimator : Java.Lang.Object
    {
        Animation.Animator.IAnimatorListener listener;

        /// <summary>Animations end at once: the listener hears start and end.</summary>
        public ViewPropertyAnimator TranslationY(float value)
        {
            Ended();
            return this;
        }

        public ViewPropertyAnimator RotationBy(float value)
        {
            Ended();
            return this;
        }

        public ViewPropertyAnimator SetListener(Animation.Animator.IAnimatorListener listener)
        {
            this.listener = listener;
            return this;
        }

        void Ended()
        {
            var l = listener;
            if (l == null) return;
            var animator = new Animation.Animator();
            Host.Loop.Post(() =>
            {
                l.OnAnimationStart(animator);
                l.OnAnimationEnd(animator);
            });
        }
    }

    public interface IMenu
    {
        IMenuItem FindItem(int id);
    }

    public interface IMenuItem
    {
        int ItemId { get; }
        IMenuItem SetChecked(bool @checked);
        IMenuItem SetEnabled(bool enabled);
        IMenuItem SetVisible(bool visible);
    }

    internal sealed class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();

        public IMenuItem FindItem(int id) => Find(item => item.ItemId == id);

        internal MenuItem FindByName(string name) => Find(item => string.Equals(item.IdName, name, StringComparison.OrdinalIgnoreCase));

        /// <summary>The first item that matches, sub-menus included.</summary>
        MenuItem Find(Func<MenuItem, bool> match)
        {
            foreach (var item in Items)
            {
                if (match(item)) return item;
                var inner = item.SubMenuImpl?.Find(match);
                if (inner != null) return inner;
            }
            return null;
        }
    }

    internal sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        internal string IdName { get; set; }
        internal string Title { get; set; }
        internal Menu SubMenuImpl { get; set; }

        public int ItemId { get; set; }
        internal bool IsChecked { get; set; }
        internal bool IsEnabled { get; set; } = true;
        internal bool IsVisible { get; set; } = true;

        public IMenuItem SetChecked(bool @checked) { IsChecked = @checked; return this; }
        public IMenuItem SetEnabled(bool enabled) { IsEnabled = enabled; return this; }
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }

        public override string ToString() => Title ?? IdName;
    }

    public class MenuInflater : Java.Lang.Object
    {
        readonly Context context;

        internal MenuInflater(Context context) { this.context = context; }

        /// <summary>Adds the items of a menu XML resource (items, groups, nested menus) to the menu.</summary>
        public void Inflate(int menuRes, IMenu menu) => Inflater.InflateMenu(ResourceTable.Xml("Menu", menuRes).Root, (Menu)menu);
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;

        LayoutInflater(Context context) { this.context = context; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot) => Inflater.Inflate(context, resource, root, attachToRoot);
    }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum HideSoftInputFlags
    {
        None = 0,
    }

    public enum ImeAction
    {
        Search = 3,
    }

    public class InputMethodManager : Java.Lang.Object
    {
        /// <summary>
        /// Hides nothing and always returns true, where Android hides the soft keyboard shown for
        /// that window.
        /// </summary>
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) => true;
    }
}
