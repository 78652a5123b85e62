/*
 * Wraps a data list so a spinner shows a placeholder row at position 0 and the data at positions 1
 * and up. Each public entry point shifts between spinner positions and data indexes by one:
 * SetSelection adds one, while the selected-item getters and the view methods subtract one.
 * Subclasses supply the count, text and items. The placeholder text comes from
 * GetNothingSelectedText, optionally based on an item stored with SetNothingSelectedDataItem, and
 * in the drop-down the placeholder is an empty, unselectable View.
 */
using Android.Views;
using Android.Widget;

namespace App.Garvedor.mysql.Adapters
{
    public abstract class NothingSelectedSpinnerAdapter<T> : BaseAdapter
    {
        /// <summary>
        /// Tag put on the empty drop-down view. GetCustomView uses it to spot that view and inflate
        /// a fresh row instead of casting it to TextView.
        /// </summary>
        private static readonly int DummyDropDownViewTypeTag = 1;

        private readonly Spinner spinner;
        private T nothingSelectedDataItem;
        private int dropDownItemResourceId = Android.Resource.Layout.SimpleSpinnerDropDownItem;

        public NothingSelectedSpinnerAdapter(Spinner spinner)
        {
            this.spinner = spinner;
        }

        protected abstract string GetDataItemText(int position);
        protected abstract int GetDataItemCount();
        protected abstract T GetDataItem(int position);

        public override int Count
        {
            get
            {
                // With three data items Count is 4. With none it is 0, so an empty list shows no
                // placeholder either.
                int actualCount = this.GetDataItemCount();
                // spinner selected item place holder
                return actualCount == 0 ? 0 : actualCount + 1;
            }
        }

        public override bool HasStableIds
        {
            get
            {
                return false;
            }
        }

        public virtual void SetSelection(int position)
        {
            // Takes a data index: SetSelection(0) selects spinner position 1, the first data item,
            // and SetSelection(-1) selects the placeholder.
            this.spinner?.SetSelection(position + 1);
        }

        public virtual void SetNothingSelectedDataItem(T nothingSelectedDataItem)
        {
            this.nothingSelectedDataItem = nothingSelectedDataItem;
        }

        public virtual T GetNothingSelectedDataItem()
        {
            return this.nothingSelectedDataItem;
        }

        public virtual int GetSelectedDataItemPosition()
        {
            int position = this.spinner.SelectedItemPosition;
            // Spinner position 3 gives data index 2. The placeholder and "no selection" both give
            // InvalidPosition.
            return position == 0 || position == AdapterView.InvalidPosition ? AdapterView.InvalidPosition : position - 1;
        }

        public virtual T GetSelectedDataItem()
        {
            int position = this.spinner.SelectedItemPosition;
            return position == 0 || position == AdapterView.InvalidPosition ? default(T) : this.GetDataItem(position - 1);
        }

        public sealed override View GetView(int position, View convertView, ViewGroup parent)
        {
            // The placeholder maps to -1, which GetCustomView reads as AdapterView.InvalidPosition
            // because that constant is -1.
            return GetItemView(position == 0 ? -1 : position - 1, convertView, parent);
        }

        public sealed override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            if (position == 0)
            {
                // hide first, dummy entry
                convertView = new View(this.spinner.Context);
                convertView.Tag = DummyDropDownViewTypeTag;
                return convertView;
            }

            return GetItemDropDownView(position - 1, convertView, parent);
        }

        private View GetItemView(int position, View convertView, ViewGroup parent)
        {
            return this.GetCustomView(Android.Resource.Layout.SimpleSpinnerItem, position, convertView, parent);
        }

        private View GetItemDropDownView(int position, View convertView, ViewGroup parent)
        {
            return this.GetCustomView(this.dropDownItemResourceId, position, convertView, parent);
        }

        private View GetCustomView(int resId, int position, View convertView, ViewGroup parent)
        {
            if (convertView == null ||
                convertView.Tag != null && (int)convertView.Tag == DummyDropDownViewTypeTag)
            {
                convertView = LayoutInflater.From(parent.Context).Inflate(resId, parent, false);
            }

            // Both row layouts must have a TextView as their root, since the row is cast directly.
            TextView textView = (TextView)convertView;

            // When GetPlaceholderText returns null, as both base overloads do, the placeholder
            // falls back to the first data item's text.
            string text = position == AdapterView.InvalidPosition
                ? this.GetPlaceholderText(this.nothingSelectedDataItem) ?? this.GetDataItemText(0)
                : this.GetDataItemText(position);

            textView.Text = text;
            return textView;
        }
        private string GetPlaceholderText(T nothingSelectedDataItem)
        {
            // A value-type T is never null, so for such a T the item overload is always the one
            // called.
            if (nothingSelectedDataItem != null)
            {
                return this.GetNothingSelectedText(nothingSelectedDataItem);
            }
            return GetNothingSelectedText();
        }
        protected virtual string GetNothingSelectedText(T nothingSelectedDataItem)
        {
            return null;
        }
        protected virtual string GetNothingSelectedText()
        {
            return null;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // Returns null for every position; data is read through GetDataItem or
            // GetSelectedDataItem instead.
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override bool AreAllItemsEnabled()
        {
            return false;
        }

        public override bool IsEnabled(int position)
        {
            // Together with AreAllItemsEnabled returning false, this keeps the placeholder from
            // being picked in the drop-down.
            return (position == 0) ? false : true;
        }

        public virtual void SetDropDownViewResource(int resourceId)
        {
            // Only rows inflated after this call use the new layout, because recycled rows are
            // reused as they are.
            this.dropDownItemResourceId = resourceId;
        }
    }
}
