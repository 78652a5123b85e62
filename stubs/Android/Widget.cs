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

    public interface ICheckable
    {
        bool Checked { get; set; }
        void Toggle();
    }

    public class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context) { }

        public string Text
        {
            get => text;
            set => ChangeText(value ?? "");
        }

        public Java.Lang.ICharSequence TextFormatted
        {
            get => new Java.Lang.String(text);
            set => Text = value?.ToString();
        }

        public string Hint { get; set; }
        public string Error { get; set; }
        public GravityFlags Gravity { get; set; }
        public InputTypes InputType { get; set; } = InputTypes.ClassText;
        public Views.InputMethods.ImeAction ImeOptions { get; set; }
        public Color CurrentTextColor { get; private set; } = Color.Black;
        public TypefaceStyle TypefaceStyle { get; private set; }
        public float TextSize { get; set; } = 14;
        internal IParcelableSpans Spans { get; private set; }

        public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;

        /// <summary>Sets the text as inflation does, before any watcher is attached.</summary>
        internal void SetTextSilently(string value) => text = value ?? "";

        /// <summary>A change of text, with the watchers told as Android tells them (also when the app sets it).</summary>
        internal virtual void ChangeText(string value)
        {
            var old = text;
            BeforeTextChanged?.Invoke(this, new TextChangedEventArgs(old, 0, old.Length, value.Length));
            text = value;
            TextChanged?.Invoke(this, new TextChangedEventArgs(value, 0, old.Length, value.Length));
            AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(new Editable(value)));
            OnTextSet(old, value);
        }

        internal virtual void OnTextSet(string old, string value) { }

        /// <summary>The IME's action key (Enter, Search...) on this field.</summary>
        internal bool PerformEditorAction(Views.InputMethods.ImeAction action)
        {
            if (EditorAction == null) return false;
            var args = new EditorActionEventArgs(true, action, new KeyEvent(KeyEventActions.Down, Keycode.Enter));
            EditorAction(this, args);
            return args.Handled;
        }

        public void SetText(string value, BufferType type) => Text = value;

        public void SetText(Java.Lang.ICharSequence value, BufferType type)
        {
            Spans = value as IParcelableSpans;
            Text = value?.ToString();
        }

        public void SetText(int resid) => Text = Context.GetString(resid);

        public void SetTextColor(Color color) => CurrentTextColor = color;

        public void SetTextColor(int color) => CurrentTextColor = new Color(color);

        public void SetTypeface(Typeface tf, TypefaceStyle style) => TypefaceStyle = style;

        public void SetWidth(int pixels) => LayoutParameters = new ViewGroup.LayoutParams(pixels, LayoutParameters?.Height ?? ViewGroup.LayoutParams.WrapContent);

        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;

        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) { }

        public void SetCompoundDrawablesWithIntrinsicBounds(Graphics.Drawables.Drawable left, Graphics.Drawables.Drawable top, Graphics.Drawables.Drawable right, Graphics.Drawables.Drawable bottom) { }

        public int Length() => text.Length;

        internal override string ShownText => text.Length > 0 ? text : null;

        internal override IEnumerable<string> ShownState()
        {
            foreach (var s in base.ShownState()) yield return s;
            if (text.Length == 0 && !string.IsNullOrEmpty(Hint)) yield return "hint: " + Hint;
            if (!string.IsNullOrEmpty(Error)) yield return "error: " + Error;
        }

        public enum BufferType
        {
            Normal = 0,
            Spannable = 1,
            Editable = 2,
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

    internal interface IParcelableSpans
    {
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { Focusable = true; }
        public EditText(Context context, IAttributeSet attrs) : base(context) { Focusable = true; }
        public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context) { Focusable = true; }

        public int SelectionStart { get; private set; }
        public int SelectionEnd { get; private set; }

        public void SetSelection(int index) => SelectionStart = SelectionEnd = Math.Clamp(index, 0, Text.Length);

        public void SetSelection(int start, int stop)
        {
            SelectionStart = Math.Clamp(start, 0, Text.Length);
            SelectionEnd = Math.Clamp(stop, 0, Text.Length);
        }

        internal override void OnTextSet(string old, string value) => SelectionStart = SelectionEnd = value.Length;
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context) { }
        public Button(Context context, IAttributeSet attrs, int defStyleAttr) : base(context) { }
    }

    public abstract class CompoundButton : Button, ICheckable
    {
        bool isChecked;

        protected CompoundButton(Context context) : base(context) { }
        protected CompoundButton(Context context, IAttributeSet attrs) : base(context) { }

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

        public virtual void Toggle() => Checked = !Checked;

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
        public CheckBox(Context context, IAttributeSet attrs) : base(context) { }
    }

    public class ToggleButton : CompoundButton
    {
        public ToggleButton(Context context) : base(context) { }
        public ToggleButton(Context context, IAttributeSet attrs) : base(context) { }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
        public Switch(Context context, IAttributeSet attrs) : base(context) { }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
        public RadioButton(Context context, IAttributeSet attrs) : base(context) { }

        /// <summary>A click checks a radio button; it never unchecks it.</summary>
        public override void Toggle()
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
        public ImageView(Context context, IAttributeSet attrs) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context) { }

        internal int ImageResource { get; private set; }
        internal Bitmap Bitmap { get; private set; }
        public ScaleType ScaleType { get; set; }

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
            Bitmap = (drawable as Graphics.Drawables.BitmapDrawable)?.Bitmap;
            ImageResource = drawable?.ResourceId ?? 0;
        }

        public void SetColorFilter(Color color) { }

        internal override IEnumerable<string> ShownState()
        {
            if (Bitmap != null) yield return $"image {Bitmap.Width}x{Bitmap.Height}";
            else if (ImageResource != 0) yield return "image " + (ResourceTable.NameOf("Drawable", ImageResource) ?? ImageResource.ToString());
            foreach (var s in base.ShownState()) yield return s;
        }
    }

    public enum ScaleType
    {
        Center = 5,
        CenterCrop = 6,
        CenterInside = 7,
        FitCenter = 3,
        FitXy = 1,
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context) { }

        public int Progress { get; set; }
        public int Max { get; set; } = 100;
        public bool Indeterminate { get; set; }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context) { }

        public Orientation Orientation { get; set; }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }

            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context) { }
    }

    public class AbsoluteLayout : ViewGroup
    {
        public AbsoluteLayout(Context context) : base(context) { }
        public AbsoluteLayout(Context context, IAttributeSet attrs) : base(context) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context) { }

        public bool FillViewport { get; set; }

        public void ScrollTo(int x, int y) { }
        public void SmoothScrollTo(int x, int y) { }
        public bool FullScroll(FocusSearchDirection direction) => true;
    }

    public enum FocusSearchDirection
    {
        Up = 33,
        Down = 130,
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context) { }
    }

    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : base(context) { }
        public DatePicker(Context context, IAttributeSet attrs) : base(context) { }

        public DateTime DateTime { get; set; } = DateTime.Today;
        public int Year => DateTime.Year;
        public int Month => DateTime.Month - 1;
        public int DayOfMonth => DateTime.Day;

        public void UpdateDate(int year, int month, int dayOfMonth) => DateTime = new DateTime(year, month + 1, dayOfMonth);

        internal override string ShownText => DateTime.ToString("yyyy-MM-dd");
    }

    public class TimePicker : FrameLayout
    {
        public TimePicker(Context context) : base(context) { }
        public TimePicker(Context context, IAttributeSet attrs) : base(context) { }

        public int Hour { get; set; }
        public int Minute { get; set; }

        internal override string ShownText => $"{Hour:00}:{Minute:00}";
    }

    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text) { this.text = text; }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context.GetString(resId));

        public static Toast MakeText(Context context, Java.Lang.ICharSequence text, ToastLength duration) => new Toast(text?.ToString());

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
        bool IsEmpty { get; }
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

    public interface IFilterable
    {
        Filter Filter { get; }
    }

    public abstract class Filter : Java.Lang.Object
    {
        public abstract void DoFilter(string constraint);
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
        public virtual bool IsEmpty => Count == 0;
        public virtual bool AreAllItemsEnabled() => true;
        public virtual bool IsEnabled(int position) => true;

        internal event Action Changed;

        public void NotifyDataSetChanged() => Changed?.Invoke();
        public void NotifyDataSetInvalidated() => Changed?.Invoke();
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position)
        {
            var item = this[position];
            return item as Java.Lang.Object ?? (item == null ? null : new Java.Lang.Object { boxed = item });
        }
    }

    /// <summary>Rows of text made from a list of objects (their ToString), filtered by prefix for auto-complete.</summary>
    public class ArrayAdapter : BaseAdapter, IFilterable
    {
        readonly Context context;
        readonly int resource;
        int dropDownResource;
        internal List<object> all;
        internal List<object> shown;

        public ArrayAdapter(Context context, int textViewResourceId) : this(context, textViewResourceId, new List<object>()) { }

        public ArrayAdapter(Context context, int textViewResourceId, IList objects)
        {
            this.context = context;
            resource = textViewResourceId;
            dropDownResource = textViewResourceId;
            all = objects.Cast<object>().ToList();
            shown = all;
        }

        public ArrayAdapter(Context context, int textViewResourceId, Java.Lang.Object[] objects) : this(context, textViewResourceId, (IList)objects) { }

        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId) =>
            new ArrayAdapter(context, textViewResId, context.Resources.GetStringArray(textArrayResId));

        public Context Context => context;

        public override int Count => shown.Count;

        public override Java.Lang.Object GetItem(int position)
        {
            var item = shown[position];
            return item as Java.Lang.Object ?? new Java.Lang.Object { boxed = item };
        }

        public override long GetItemId(int position) => position;

        public void SetDropDownViewResource(int resource) => dropDownResource = resource;

        public override View GetView(int position, View convertView, ViewGroup parent) => Row(resource, position, convertView, parent);

        public override View GetDropDownView(int position, View convertView, ViewGroup parent) => Row(dropDownResource, position, convertView, parent);

        View Row(int layout, int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? LayoutInflater.From(context).Inflate(layout, parent, false);
            var text = view as TextView ?? view.FindViewById<TextView>(Android.Resource.Id.Text1);
            text.Text = shown[position]?.ToString() ?? "";
            return view;
        }

        public void Add(Java.Lang.Object item) { all.Add(item); NotifyDataSetChanged(); }

        public void Clear() { all.Clear(); shown = all; NotifyDataSetChanged(); }

        public Filter Filter => new PrefixFilter(this);

        /// <summary>Keeps the items with a word starting with the text typed, as Android's ArrayAdapter does.</summary>
        internal void ApplyFilter(string prefix)
        {
            if (string.IsNullOrEmpty(prefix))
            {
                shown = all;
            }
            else
            {
                shown = all.Where(o =>
                {
                    var text = o?.ToString()?.ToLowerInvariant() ?? "";
                    var p = prefix.ToLowerInvariant();
                    return text.StartsWith(p) || text.Split(' ').Any(w => w.StartsWith(p));
                }).ToList();
            }
            NotifyDataSetChanged();
        }

        sealed class PrefixFilter : Filter
        {
            readonly ArrayAdapter adapter;
            internal PrefixFilter(ArrayAdapter adapter) { this.adapter = adapter; }
            public override void DoFilter(string constraint) => adapter.ApplyFilter(constraint);
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId) : base(context, textViewResourceId) { }
        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : base(context, textViewResourceId, (IList)objects) { }
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, (IList)objects.ToList()) { }

        public new T GetItem(int position) => (T)shown[position];

        public void Add(T item) { all.Add(item); NotifyDataSetChanged(); }
    }

    // ---- adapter views ----

    public abstract class AdapterView : ViewGroup
    {
        public const int InvalidPosition = -1;

        IAdapter adapter;

        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public event EventHandler<NothingSelectedEventArgs> NothingSelected;

        public IAdapter Adapter
        {
            get => adapter;
            set => SetAdapterInternal(value);
        }

        public int SelectedItemPosition { get; internal set; } = InvalidPosition;

        public Java.Lang.Object SelectedItem => SelectedItemPosition >= 0 && adapter != null && SelectedItemPosition < adapter.Count ? adapter.GetItem(SelectedItemPosition) : null;

        public long SelectedItemId => SelectedItemPosition >= 0 && adapter != null && SelectedItemPosition < adapter.Count ? adapter.GetItemId(SelectedItemPosition) : long.MinValue;

        public int Count => adapter?.Count ?? 0;

        public Java.Lang.Object GetItemAtPosition(int position) => adapter == null || position < 0 || position >= adapter.Count ? null : adapter.GetItem(position);

        public long GetItemIdAtPosition(int position) => adapter == null || position < 0 || position >= adapter.Count ? long.MinValue : adapter.GetItemId(position);

        internal virtual void SetAdapterInternal(IAdapter value)
        {
            if (adapter is BaseAdapter oldBase) oldBase.Changed -= OnDataChanged;
            adapter = value;
            if (adapter is BaseAdapter newBase) newBase.Changed += OnDataChanged;
            OnDataChanged();
        }

        internal virtual void OnDataChanged() { }

        /// <summary>The row view of a position, as the adapter renders it.</summary>
        internal View RenderRow(int position) => adapter.GetView(position, null, this);

        internal bool PerformItemClick(int position)
        {
            if (adapter == null || position < 0 || position >= adapter.Count) throw new ArgumentOutOfRangeException(nameof(position), $"row {position} of {Count}");
            var row = RenderRow(position);
            OnItemClickDefault(position);
            if (ItemClick == null) return false;
            ItemClick(this, new ItemClickEventArgs(this, row, position, adapter.GetItemId(position)));
            return true;
        }

        internal virtual void OnItemClickDefault(int position) { }

        internal bool PerformItemLongClick(int position)
        {
            if (ItemLongClick == null) return false;
            var args = new ItemLongClickEventArgs(true, this, RenderRow(position), position, adapter.GetItemId(position));
            ItemLongClick(this, args);
            return args.Handled;
        }

        internal void RaiseItemSelected(int position)
        {
            if (position >= 0) ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, position < Count ? RenderRow(position) : null, position, adapter.GetItemId(position)));
            else NothingSelected?.Invoke(this, new NothingSelectedEventArgs(this));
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

        public class ItemLongClickEventArgs : EventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id)
            {
                Handled = handled;
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public bool Handled { get; set; }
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

        public class NothingSelectedEventArgs : EventArgs
        {
            public NothingSelectedEventArgs(AdapterView parent) { Parent = parent; }
            public AdapterView Parent { get; }
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context) { }

        public new T Adapter
        {
            get => (T)base.Adapter;
            set => base.Adapter = value;
        }
    }

    public abstract class AbsListView : AdapterView<IListAdapter>
    {
        protected AbsListView(Context context) : base(context) { }
        protected AbsListView(Context context, IAttributeSet attrs) : base(context) { }

        public ChoiceMode ChoiceMode { get; set; }
        public bool FastScrollEnabled { get; set; }
        public bool TextFilterEnabled { get; set; }

        public void SmoothScrollToPosition(int position) { }
    }

    public enum ChoiceMode
    {
        None = 0,
        Single = 1,
        Multiple = 2,
    }

    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context) { }

        public void SetSelection(int position) => SelectedItemPosition = position;
    }

    public class GridView : AbsListView
    {
        public GridView(Context context) : base(context) { }
        public GridView(Context context, IAttributeSet attrs) : base(context) { }
    }

    public abstract class AbsSpinner : AdapterView<ISpinnerAdapter>
    {
        int notified = InvalidPosition;
        bool layoutPending;

        protected AbsSpinner(Context context) : base(context) { }
        protected AbsSpinner(Context context, IAttributeSet attrs) : base(context) { }

        public void SetSelection(int position)
        {
            SelectedItemPosition = Count == 0 ? InvalidPosition : Math.Clamp(position, 0, Count - 1);
            layoutPending = true;
        }

        public void SetSelection(int position, bool animate) => SetSelection(position);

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

        internal override string ShownText => SelectedItemPosition >= 0 && SelectedItemPosition < Count ? Rows.TextOf(RenderRow(SelectedItemPosition)) : null;

        internal override IEnumerable<string> ShownState()
        {
            yield return $"selected {SelectedItemPosition} of {Count}";
            foreach (var s in base.ShownState()) yield return s;
        }
    }

    public class Spinner : AbsSpinner
    {
        public Spinner(Context context) : base(context) { }
        public Spinner(Context context, IAttributeSet attrs) : base(context) { }

        public string Prompt { get; set; }
    }

    public class AutoCompleteTextView : EditText
    {
        IListAdapter adapter;

        public AutoCompleteTextView(Context context) : base(context) { }
        public AutoCompleteTextView(Context context, IAttributeSet attrs) : base(context) { }

        public int Threshold { get; set; } = 2;
        public bool IsPopupShowing { get; private set; }

        public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;
        public event EventHandler<AdapterView.ItemSelectedEventArgs> ItemSelected;

        public IListAdapter Adapter
        {
            get => adapter;
            set => adapter = value;
        }

        public void SetAdapter(IListAdapter value) => adapter = value;

        public void ShowDropDown() => IsPopupShowing = adapter != null;

        public void DismissDropDown() => IsPopupShowing = false;

        /// <summary>Typing filters the adapter and opens the drop-down once the threshold is reached.</summary>
        internal override void OnTextSet(string old, string value)
        {
            base.OnTextSet(old, value);
            if (!IsFocused || adapter == null || choosing) return;
            if (value.Length >= Threshold)
            {
                (adapter as IFilterable)?.Filter.DoFilter(value);
                IsPopupShowing = adapter.Count > 0;
            }
            else
            {
                IsPopupShowing = false;
            }
        }

        bool choosing;

        /// <summary>Picks a row of the drop-down: its text goes into the field, then ItemClick is raised.</summary>
        internal void PerformCompletion(int position)
        {
            if (adapter == null || position < 0 || position >= adapter.Count) throw new ArgumentOutOfRangeException(nameof(position), $"row {position} of {adapter?.Count ?? 0}");
            var row = adapter.GetView(position, null, null);
            choosing = true;
            try { Text = adapter.GetItem(position)?.ToString() ?? Rows.TextOf(row); }
            finally { choosing = false; }
            IsPopupShowing = false;
            ItemClick?.Invoke(this, new AdapterView.ItemClickEventArgs(null, row, position, adapter.GetItemId(position)));
        }
    }

    public class MultiAutoCompleteTextView : AutoCompleteTextView
    {
        public MultiAutoCompleteTextView(Context context) : base(context) { }
        public MultiAutoCompleteTextView(Context context, IAttributeSet attrs) : base(context) { }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { }
        public RadioGroup(Context context, IAttributeSet attrs) : base(context) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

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
            var any = false;
            foreach (var radio in Children.OfType<RadioButton>().Where(r => r.Checked))
            {
                radio.Checked = false;
                any = true;
            }
            if (any) CheckedChange?.Invoke(this, new CheckedChangeEventArgs(-1));
        }

        internal void ChildChecked(RadioButton radio)
        {
            foreach (var other in Children.OfType<RadioButton>().Where(r => r != radio && r.Checked))
            {
                other.Checked = false;
            }
            CheckedChange?.Invoke(this, new CheckedChangeEventArgs(radio.Id));
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(int checkedId) { CheckedId = checkedId; }
            public int CheckedId { get; }
        }
    }

    /// <summary>Reads the texts a row view shows.</summary>
    internal static class Rows
    {
        internal static string TextOf(View view)
        {
            if (view == null) return "";
            var texts = new List<string>();
            Collect(view, texts);
            return string.Join(" | ", texts);
        }

        static void Collect(View view, List<string> texts)
        {
            if (view.Visibility != ViewStates.Visible) return;
            if (view is TextView t && !string.IsNullOrEmpty(t.Text)) texts.Add(t.Text.Replace("\n", " "));
            foreach (var child in view.Children) Collect(child, texts);
        }
    }
}
