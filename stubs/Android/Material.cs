// Stand-in for the Android platform: Google Material components (navigation drawer, snackbar, tabs, chips, buttons).
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidStandIn;

namespace Google.Android.Material.Navigation
{
    public class NavigationView : FrameLayout
    {
        internal readonly Menu MenuImpl;
        IOnNavigationItemSelectedListener listener;

        public NavigationView(Context context) : base(context) { MenuImpl = new Menu(); }

        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        public void InflateMenu(int resId) => new MenuInflater(Context).Inflate(resId, MenuImpl);

        /// <summary>The header views are the drawer's children (app:headerLayout); null past the last, as on Android.</summary>
        public View GetHeaderView(int index) => GetChildAt(index);

        public void SetNavigationItemSelectedListener(IOnNavigationItemSelectedListener listener) => this.listener = listener;

        /// <summary>A tap on a drawer item: the listener and the event hear it.</summary>
        internal void PerformItemSelected(IMenuItem item)
        {
            listener?.OnNavigationItemSelected(item);
            NavigationItemSelected?.Invoke(this, new NavigationItemSelectedEventArgs(true, item));
        }

        public interface IOnNavigationItemSelectedListener
        {
            bool OnNavigationItemSelected(IMenuItem menuItem);
        }

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(bool handled, IMenuItem menuItem)
            {
                Handled = handled;
                MenuItem = menuItem;
            }

            public bool Handled { get; set; }
            public IMenuItem MenuItem { get; }
        }
    }
}

namespace Google.Android.Material.Snackbar
{
    /// <summary>A message at the bottom of the screen; shown means recorded.</summary>
    public class Snackbar : Java.Lang.Object
    {
        public const int LengthLong = 0;

        readonly TextView text;

        Snackbar(View parent, string message)
        {
            var context = parent.Context;
            var layout = new LinearLayout(context);
            text = new TextView(context) { Id = ResourceTable.Find("Id", "snackbar_text"), Text = message ?? "" };
            layout.AddView(text);
            View = layout;
        }

        public View View { get; }

        /// <summary>
        /// The duration is ignored: Show only records the text, with no timing.
        /// </summary>
        public static Snackbar Make(View view, string text, int duration)
        {
            if (view == null) throw new ArgumentException("No suitable parent found from the given view. Please provide a valid view.");
            return new Snackbar(view, text);
        }

        public static Snackbar Make(View view, int resId, int duration) => Make(view, view?.Context.GetString(resId), duration);

        public void Show() => Host.Record("snackbar", text.Text);
    }
}

namespace Google.Android.Material.Tabs
{
    public class TabLayout : FrameLayout
    {
        readonly List<Tab> tabs = new List<Tab>();
        readonly LinearLayout strip;

        public TabLayout(Context context) : base(context)
        {
            strip = new LinearLayout(context);
            AddView(strip);
        }

        public int SelectedTabPosition { get; private set; } = -1;

        public event EventHandler<TabSelectedEventArgs> TabSelected;
        public event EventHandler<TabReselectedEventArgs> TabReselected;

        public Tab NewTab() => new Tab(this);

        /// <summary>Adds the tab at the end; the first one added is selected.</summary>
        public void AddTab(Tab tab)
        {
            tab.Position = tabs.Count;
            tabs.Add(tab);
            strip.AddView(tab.View);
            if (tabs.Count == 1) SelectTab(tab);
        }

        public Tab GetTabAt(int index) => index >= 0 && index < tabs.Count ? tabs[index] : null;

        internal void SelectTab(Tab tab)
        {
            var previous = GetTabAt(SelectedTabPosition);
            if (previous == tab)
            {
                TabReselected?.Invoke(this, new TabReselectedEventArgs(tab));
                return;
            }
            SelectedTabPosition = tab.Position;
            TabSelected?.Invoke(this, new TabSelectedEventArgs(tab));
        }

        internal override IEnumerable<string> ShownState()
        {
            yield return $"tab {SelectedTabPosition} of {tabs.Count}";
            foreach (var s in base.ShownState()) yield return s;
        }

        public class Tab : Java.Lang.Object
        {
            readonly TabLayout parent;
            readonly TextView label;

            internal Tab(TabLayout parent)
            {
                this.parent = parent;
                label = new TextView(parent.Context);
                View = new TabView(parent.Context);
                View.AddView(label);
                View.Click += (s, e) => Select();
            }

            public int Position { get; internal set; } = -1;
            public TabView View { get; }

            public Tab SetText(string text)
            {
                label.Text = text;
                return this;
            }

            public void Select() => parent.SelectTab(this);
        }

        public class TabView : LinearLayout
        {
            public TabView(Context context) : base(context) { }
        }

        public class TabSelectedEventArgs : EventArgs
        {
            public TabSelectedEventArgs(Tab tab) { Tab = tab; }
            public Tab Tab { get; }
        }

        public class TabReselectedEventArgs : EventArgs
        {
            public TabReselectedEventArgs(Tab tab) { Tab = tab; }
            public Tab Tab { get; }
        }
    }
}

namespace Google.Android.Material.FloatingActionButton
{
    public class FloatingActionButton : ImageButton
    {
        public FloatingActionButton(Context context) : base(context) { }
    }
}

namespace Google.Android.Material.Chip
{
    public class Chip : CheckBox
    {
        public Chip(Context context) : base(context) { }

        public bool Checkable { get; set; } = true;
        public bool CloseIconVisible { get; set; }

        /// <summary>
        /// The listener is dropped, so a close-icon tap never reaches it, unlike on a Material
        /// Chip.
        /// </summary>
        public void SetOnCloseIconClickListener(View.IOnClickListener listener) { }

        internal override void Toggle()
        {
            if (Checkable) base.Toggle();
        }
    }

    /// <summary>
    /// A plain view group, with no single selection or checked-chip tracking as in the Material
    /// ChipGroup.
    /// </summary>
    public class ChipGroup : ViewGroup
    {
        public ChipGroup(Context context) : base(context) { }
    }
}
