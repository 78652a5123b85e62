/*
 * List adapter over pairs whose string is the text shown in each row. When search text is given,
 * that text is highlighted in the primary colour. GetItem wraps pairs in JavaObjectHolder because
 * the Android adapter must return Java objects, and item ids are simply positions.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using App.Garvedor.mysql.Helper;
using App.Garvedor.mysql.Helpers;

namespace App.Garvedor.mysql.Dialogs.Select.Adapters
{
    public class ValueDisplaySelectListAdapter<T> : BaseAdapter
    {
        #region Fields

        /// <summary>
        /// Read once, in the constructor, from the primary colour resource.
        /// </summary>
        private readonly Color highlightColor;
        private string searchText;
        private Context context;
        private IReadOnlyList<KeyValuePair<T, string>> items;

        #endregion


        #region Properties

        public int ViewLayoutResourceId => Resource.Layout.dialog_select_list_item;
        public Context Context => context;

        public override int Count => items?.Count ?? 0;

        #endregion


        #region Costruttori

        public ValueDisplaySelectListAdapter(Context context, IEnumerable<KeyValuePair<T, string>> items) :
            this(context, items, null)
        {

        }

        /// <summary>
        /// A null context throws, items are copied into a list, and a null searchText turns
        /// highlighting off.
        /// </summary>
        public ValueDisplaySelectListAdapter(Context context, IEnumerable<KeyValuePair<T, string>> items, string searchText)
        {
            this.context = context ?? throw new System.ArgumentNullException(nameof(context));
            this.items = items.ToList();
            this.searchText = searchText;
            highlightColor = AndroidGraphicsHelper.GetColorFromResourceId(Resource.Color.primary);
        }

        #endregion


        #region BaseAdapter: Metodi

        public override Java.Lang.Object GetItem(int position)
        {
            // An out-of-range position gives a default pair (default key, null text) rather than
            // throwing.
            return new JavaObjectHolder<KeyValuePair<T, string>>(items?.ElementAtOrDefault(position) ?? default(KeyValuePair<T, string>));
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Recycles convertView when given; a missing item or null text shows an empty string.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var layoutInflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            var view = convertView ?? layoutInflater.Inflate(ViewLayoutResourceId, parent, false);
            var entityValue = items?.ElementAtOrDefault(position) ?? default(KeyValuePair<T, string>);

            var displayTextView = view.FindViewById<TextView>(Resource.Id.displayTextView);

            displayTextView.Text = entityValue.Value ?? "";

            // Highlighting runs only for non-empty search text, so the two-argument constructor
            // never highlights.
            if (!string.IsNullOrEmpty(searchText))
            {
                displayTextView.HighlightText(searchText, highlightColor);
            }

            return view;
        }

        #endregion
    }
}
