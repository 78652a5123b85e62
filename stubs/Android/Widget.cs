// Stand-in for the Android platform: Android.Widget (text, buttons, layouts, lists, spinners, adapters, toasts).
using System.Collections;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Views;
using AndroidStandIn;

namespace Android.Widget
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    public class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context) { }

        /// <summary>A change of text tells the watchers as Android tells them (also when the app sets it).</summary>
        public string Text
        {
            get => text;
            set
            {
                text = value ?? "";
                TextChanged?.Invoke(this, new TextChangedEventArgs());
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs());
                OnTextSet(text);
            }
        }

        public GravityFlags Gravity { get; set; }
        public InputTypes InputType { get; set; } = InputTypes.ClassText;

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;

        /// <summary>Sets the text as inflation does, before any watcher is attached.</summary>
        internal void SetTextSilently(string value) => text = value ?? "";

        internal virtual void OnTextSet(string value) { }

        public void SetText(Java.Lang.ICharSequence value, BufferType type) => Text = value?.ToString();

        /// <summary>
        /// Colour is ignored in this stub; Android's SetTextColor changes the colour the text is
        /// drawn in.
        /// </summary>
        public void SetTextColor(Color color) { }

        /// <summary>
        /// Typeface and style are ignored in this stub; Android draws the text in the typeface and
        /// style given.
        /// </summary>
        public void SetTypeface(Typeface tf, TypefaceStyle style) { }

        /// <summary>
        /// This stub replaces the layout parameters with the given width, keeping the old height or
        /// WrapContent. Android's SetWidth leaves the layout parameters alone and sets the view's
        /// minimum and maximum width instead.
        /// </summary>
        public void SetWidth(int pixels) => LayoutParameters = new ViewGroup.LayoutParams(pixels, LayoutParameters?.Height ?? ViewGroup.LayoutParams.WrapContent);

        /// <summary>
        /// The drawables are ignored in this stub; Android draws them beside the text.
        /// </summary>
        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) { }

        internal override string ShownText => text.Length > 0 ? text : null;

        /// <summary>
        /// Only Spannable is defined in this stub; Android also has Normal and Editable. The buffer
        /// type given to SetText is ignored here.
        /// </summary>
        public enum BufferType
        {
            Spannable = 1,
        }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, Views.InputMethods.ImeAction actionId, KeyEvent e)
            {
                Handled = handled;
                ActionId = actionId;
                Event = e;
            }

            public bool Handled { get; set; }
            public Views.InputMethods.ImeAction ActionId { get; }
            public KeyEvent Event { get; }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { Focusable = true; }

        public int SelectionStart { get; private set; }

        /// <summary>
        /// An index outside the text is clamped into 0 to Text.Length in this stub, so a call of 99
        /// on "abc" gives 3. Android throws IndexOutOfBoundsException for an index past the text's
        /// end.
        /// </summary>
        public void SetSelection(int index) => SelectionStart = Math.Clamp(index, 0, Text.Length);

        internal override void OnTextSet(string value) => SelectionStart = value.Length;
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public abstract class CompoundButton : Button
    {
        bool isChecked;

        protected CompoundButton(Context context) : base(context) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
                OnCheckedSet(value);
            }
        }

        internal void SetCheckedSilently(bool value) => isChecked = value;

        internal virtual void OnCheckedSet(bool value) { }

        internal virtual void Toggle() => Checked = !Checked;

        internal override void OnClickDefault() => Toggle();

        internal override IEnumerable<string> ShownState()
        {
            yield return Checked ? "checked" : "unchecked";
            foreach (var s in base.ShownState()) yield return s;
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
    }

    public class ToggleButton : CompoundButton
    {
        public ToggleButton(Context context) : base(context) { }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }

        /// <summary>A click checks a radio button; it never unchecks it.</summary>
        internal override void Toggle()
        {
            if (!Checked) Checked = true;
        }

        internal override void OnCheckedSet(bool value)
        {
            if (value && Parent is RadioGroup group) group.ChildChecked(this);
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        internal int ImageResource { get; private set; }
        internal Bitmap Bitmap { get; private set; }

        public void SetImageResource(int resId)
        {
            ImageResource = resId;
            Bitmap = null;
        }

        public void SetImageBitmap(Bitmap bm)
        {
            Bitmap = bm;
            ImageResource = 0;
        }

        public void SetImageDrawable(Graphics.Drawables.Drawable drawable)
        {
            Bitmap = null;
            ImageResource = drawable?.ResourceId ?? 0;
        }

        internal override IEnumerable<string> ShownState()
        {
            if (Bitmap != null) yield return $"image {Bitmap.Width}x{Bitmap.Height}";
            else if (ImageResource != 0) yield return "image " + (ResourceTable.NameOf("Drawable", ImageResource) ?? ImageResource.ToString());
            foreach (var s in base.ShownState()) yield return s;
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }

        /// <summary>
        /// Any value is stored in this stub; Android clamps progress into the range from 0 to the
        /// bar's maximum.
        /// </summary>
        public int Progress { get; set; }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context) { }

        public Orientation Orientation { get; set; }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }

        public bool FillViewport { get; set; }
    }

    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : base(context) { }

        public DateTime DateTime { get; set; } = DateTime.Today;

        internal override string ShownText => DateTime.ToString("yyyy-MM-dd");
    }

    public class TimePicker : FrameLayout
    {
        public TimePicker(Context context) : base(context) { }

        internal int Hour { get; set; }
        internal int Minute { get; set; }

        internal override string ShownText => $"{Hour:00}:{Minute:00}";
    }

    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text) { this.text = text; }

        /// <summary>
        /// Context and duration are ignored in this stub; only the text is kept.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        /// <summary>
        /// Nothing is shown on screen in this stub; the text is recorded with the Host under
        /// "toast". Android displays the toast for the chosen length.
        /// </summary>
        public void Show() => Host.Record("toast", text);
    }

    // ---- adapters ----

    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
        bool HasStableIds { get; }
    }

    public interface IListAdapter : IAdapter
    {
        bool AreAllItemsEnabled();
        bool IsEnabled(int position);
    }

    public interface ISpinnerAdapter : IAdapter
    {
        View GetDropDownView(int position, View convertView, ViewGroup parent);
    }

    public abstract class Filter : Java.Lang.Object
    {
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        protected BaseAdapter() { }

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);
        public virtual bool HasStableIds => false;
        public virtual bool AreAllItemsEnabled() => true;
        public virtual bool IsEnabled(int position) => true;

        internal event Action Changed;

        public void NotifyDataSetChanged() => Changed?.Invoke();
        /// <summary>
        /// This stub raises the same Changed event as NotifyDataSetChanged. Android tells observers
        /// of an invalidated set apart from a changed one, calling OnInvalidated rather than
        /// OnChanged.
        /// </summary>
        public void NotifyDataSetInvalidated() => Changed?.Invoke();
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position) => Java.Lang.Object.Box(this[position]);
    }

    /// <summary>Rows of text made from a list of objects (their ToString), filtered by prefix for auto-complete.</summary>
    public class ArrayAdapter : BaseAdapter
    {
        readonly Context context;
        readonly int resource;
        readonly List<object> all;
        List<object> shown;

        public ArrayAdapter(Context context, int textViewResourceId, IList objects)
        {
            this.context = context;
            resource = textViewResourceId;
            all = objects.Cast<object>().ToList();
            shown = all;
        }

        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId) =>
            new ArrayAdapter(context, textViewResId, context.Resources.GetStringArray(textArrayResId));

        public override int Count => shown.Count;

        public override Java.Lang.Object GetItem(int position) => Java.Lang.Object.Box(shown[position]);

        public override long GetItemId(int position) => position;

        /// <summary>The device shows no drop-down list (a spinner shows its selected row), so the drop-down layout is not kept.</summary>
        public void SetDropDownViewResource(int resource) { }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? LayoutInflater.From(context).Inflate(resource, parent, false);
            // A row layout whose root is not a TextView falls back to its child with id Text1
            // here. Android's ArrayAdapter, built from a layout id only, throws
            // IllegalStateException when the root is not a TextView.
            var text = view as TextView ?? view.FindViewById<TextView>(Android.Resource.Id.Text1);
            text.Text = shown[position]?.ToString() ?? "";
            return view;
        }

        /// <summary>Keeps the items with a word starting with the text typed, as Android's ArrayAdapter does.</summary>
        internal void ApplyFilter(string prefix)
        {
            var p = prefix.ToLowerInvariant();
            shown = all.Where(o =>
            {
                var text = o?.ToString()?.ToLowerInvariant() ?? "";
                return text.StartsWith(p) || text.Split(' ').Any(w => w.StartsWith(p));
            }).ToList();
            NotifyDataSetChanged();
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, (IList)objects.ToList()) { }
    }

    // ---- adapter views ----

    public abstract class AdapterView : ViewGroup
    {
        public const int InvalidPosition = -1;

        IAdapter adapter;

        protected AdapterView(Context context) : base(context) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public IAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter is BaseAdapter oldBase) oldBase.Changed -= OnDataChanged;
                adapter = value;
                if (adapter is BaseAdapter newBase) newBase.Changed += OnDataChanged;
                OnDataChanged();
            }
        }

        public int SelectedItemPosition { get; internal set; } = InvalidPosition;

        internal int Count => adapter?.Count ?? 0;

        public Java.Lang.Object GetItemAtPosition(int position) => adapter == null || position < 0 || position >= adapter.Count ? null : adapter.GetItem(position);

        internal virtual void OnDataChanged() { }

        /// <summary>The row view of a position, as the adapter renders it.</summary>
        internal View RenderRow(int position) => adapter.GetView(position, null, this);

        internal void PerformItemClick(int position)
        {
            if (position < 0 || position >= Count) throw new ArgumentOutOfRangeException(nameof(position), $"row {position} of {Count}");
            var row = RenderRow(position);
            OnItemClickDefault(position);
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, row, position, adapter.GetItemId(position)));
        }

        internal virtual void OnItemClickDefault(int position) { }

        internal void RaiseItemSelected(int position)
        {
            if (position >= 0) ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, position < Count ? RenderRow(position) : null, position, adapter.GetItemId(position)));
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        protected AdapterView(Context context) : base(context) { }

        public new T Adapter
        {
            get => (T)base.Adapter;
            set => base.Adapter = value;
        }
    }

    public class ListView : AdapterView<IListAdapter>
    {
        public ListView(Context context) : base(context) { }
    }

    public abstract class AbsSpinner : AdapterView<ISpinnerAdapter>
    {
        int notified = InvalidPosition;
        bool layoutPending;

        protected AbsSpinner(Context context) : base(context) { }

        public void SetSelection(int position)
        {
            SelectedItemPosition = Count == 0 ? InvalidPosition : Math.Clamp(position, 0, Count - 1);
            layoutPending = true;
        }

        internal override void OnDataChanged()
        {
            if (Count == 0) SelectedItemPosition = InvalidPosition;
            else if (SelectedItemPosition < 0 || SelectedItemPosition >= Count) SelectedItemPosition = 0;
            layoutPending = true;
        }

        internal override void OnItemClickDefault(int position) => SetSelection(position);

        /// <summary>The layout pass: a spinner tells its listener of a selection that changed since it last told.</summary>
        internal bool Layout()
        {
            if (!layoutPending) return false;
            layoutPending = false;
            if (SelectedItemPosition == notified) return false;
            notified = SelectedItemPosition;
            RaiseItemSelected(SelectedItemPosition);
            return true;
        }

        internal override string ShownText => SelectedItemPosition >= 0 && SelectedItemPosition < Count ? ViewTree.TextOf(RenderRow(SelectedItemPosition)) : null;

        internal override IEnumerable<string> ShownState()
        {
            yield return $"selected {SelectedItemPosition} of {Count}";
            foreach (var s in base.ShownState()) yield return s;
        }
    }

    public class Spinner : AbsSpinner
    {
        public Spinner(Context context) : base(context) { }
    }

    public class AutoCompleteTextView : EditText
    {
        /// <summary>Android's default: the drop-down opens from the second letter typed.</summary>
        const int Threshold = 2;

        bool choosing;

        public AutoCompleteTextView(Context context) : base(context) { }

        public bool IsPopupShowing { get; private set; }

        public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;

        public IListAdapter Adapter { get; set; }

        public void ShowDropDown() => IsPopupShowing = Adapter != null;

        public void DismissDropDown() => IsPopupShowing = false;

        /// <summary>Typing filters the adapter and opens the drop-down once the threshold is reached.</summary>
        internal override void OnTextSet(string value)
        {
            base.OnTextSet(value);
            if (!IsFocused || Adapter == null || choosing) return;
            if (value.Length >= Threshold)
            {
                (Adapter as ArrayAdapter)?.ApplyFilter(value);
                IsPopupShowing = Adapter.Count > 0;
            }
            else
            {
                IsPopupShowing = false;
            }
        }

        /// <summary>Picks a row of the drop-down: its text goes into the field, then ItemClick is raised.</summary>
        internal void PerformCompletion(int position)
        {
            if (Adapter == null || position < 0 || position >= Adapter.Count) throw new ArgumentOutOfRangeException(nameof(position), $"row {position} of {Adapter?.Count ?? 0}");
            var row = Adapter.GetView(position, null, null);
            choosing = true;
            try { Text = Adapter.GetItem(position)?.ToString() ?? ViewTree.TextOf(row); }
            finally { choosing = false; }
            IsPopupShowing = false;
            ItemClick?.Invoke(this, new AdapterView.ItemClickEventArgs(null, row, position, Adapter.GetItemId(position)));
        }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { }

        public int CheckedRadioButtonId => Children.OfType<RadioButton>().FirstOrDefault(r => r.Checked)?.Id ?? -1;

        public void Check(int id)
        {
            if (id == -1)
            {
                ClearCheck();
                return;
            }
            FindViewById<RadioButton>(id)?.Toggle();
        }

        public void ClearCheck()
        {
            foreach (var radio in Children.OfType<RadioButton>().Where(r => r.Checked))
            {
                radio.Checked = false;
            }
        }

        internal void ChildChecked(RadioButton radio)
        {
            foreach (var other in Children.OfType<RadioButton>().Where(r => r != radio && r.Checked))
            {
                other.Checked = false;
            }
        }
    }

    /// <summary>Walks a tree of views (the device finds views and reads rows with it).</summary>
    internal static class ViewTree
    {
        /// <summary>The view and all below it.</summary>
        internal static IEnumerable<View> All(View root) => root.Children.SelectMany(All).Prepend(root);

        /// <summary>The view and all below it that are shown (a view not shown hides what it holds).</summary>
        internal static IEnumerable<View> Shown(View root) =>
            root.Visibility != ViewStates.Visible ? Enumerable.Empty<View>() : root.Children.SelectMany(Shown).Prepend(root);

        /// <summary>The texts a row view shows, on one line.</summary>
        internal static string TextOf(View view) => view == null ? ""
            : string.Join(" | ", Shown(view).OfType<TextView>().Where(t => t.Text.Length > 0).Select(t => t.Text.Replace("\n", " ")));
    }
}
