/*
 * Spinner adapter over a list of key/value pairs that shows each pair's Value and inherits the
 * placeholder row at position 0 from NothingSelectedSpinnerAdapter. The list is held by reference
 * and replaced through UpdateItems, which notifies the spinner. The positions passed to the
 * overrides here are already data indexes.
 */
using System.Collections.Generic;
using System.Linq;

using Android.Widget;

namespace App.Garvedor.mysql.Adapters
{
    public class KeyValuePairSpinnerAdapter<TKey, TValue> : NothingSelectedSpinnerAdapter<KeyValuePair<TKey, TValue>>
    {
        Spinner spinner;
        public Spinner Spinner
        {
            get
            {
                return this.spinner;
            }
        }

        public Android.Content.Context Context
        {
            get
            {
                // Reads through the spinner, so the spinner passed to the constructor must be
                // non-null.
                return this.spinner.Context;
            }
        }

        List<KeyValuePair<TKey, TValue>> items = new List<KeyValuePair<TKey, TValue>>();

        public KeyValuePairSpinnerAdapter(Spinner spinner)
            : base(spinner)
        {
            this.spinner = spinner;

            this.UpdateItems(this.items);
        }

        public KeyValuePairSpinnerAdapter(Spinner spinner, List<KeyValuePair<TKey, TValue>> items) : base(spinner)
        {
            this.spinner = spinner;

            this.NotifyDataSetInvalidated();
            // The caller's list is kept, not copied. A null list would make GetDataItemCount throw
            // when it reads Count.
            this.UpdateItems(items);
        }

        public virtual void UpdateItems(List<KeyValuePair<TKey, TValue>> items)
        {
            this.items = items;
            this.NotifyDataSetChanged();
        }

        protected override string GetNothingSelectedText(KeyValuePair<TKey, TValue> nothingSelectedDataItem)
        {
            // The placeholder pair stored with SetNothingSelectedDataItem is shown by its Value.
            return nothingSelectedDataItem.Value.ToString();
        }

        protected override string GetNothingSelectedText()
        {
            return this.Context.GetString(Resource.String.simple_spinner_prompt);
        }

        protected override string GetDataItemText(int position)
        {
            KeyValuePair<TKey, TValue> item = this.GetDataItem(position);
            // A null Value shows as an empty row instead of failing.
            return item.Value?.ToString() ?? "";
        }

        protected override int GetDataItemCount()
        {
            return this.items.Count;
        }

        protected override KeyValuePair<TKey, TValue> GetDataItem(int position)
        {
            // Out of range, this returns default(KeyValuePair), whose key and value are their
            // types' defaults.
            return this.items.ElementAtOrDefault(position);
        }

    }
}
