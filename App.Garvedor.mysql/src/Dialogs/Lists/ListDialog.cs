/*
 * Base for dialogs that show a fixed list of items. The constructor snapshots the items and the
 * title. InitializeView finds the ListView and asks the subclass for an adapter over those items,
 * and GetItemByPosition maps a list position back to an item.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace App.Garvedor.mysql.Dialogs.Lists
{
    public abstract class ListDialog<T> : BaseDialog
    {
        #region Fields

        protected ListView listView;

        #endregion


        #region Metodi

        protected abstract IListAdapter GetListViewAdapter(IEnumerable<T> items);

        #endregion


        #region Properties

        protected override int DialogContentResourceId => Resource.Layout.base_list;

        protected virtual int ListViewResourceId => Resource.Id.listView;

        protected virtual IReadOnlyList<T> Items { get; set; }

        #endregion


        #region Costruttori

        /// <summary>
        /// ToList copies the sequence, so later changes to the source do not reach the list; a null
        /// items throws.
        /// </summary>
        public ListDialog(Context context, IEnumerable<T> items, int titleId = 0) : base(context)
        {
            this.Items = items.ToList();
            TitleResourceId = titleId;
        }

        #endregion


        #region Altri metodi

        /// <summary>
        /// Returns default for an empty list or an out-of-range position. For example, with 3
        /// items, position 3 gives default (null for reference types).
        /// </summary>
        protected virtual T GetItemByPosition(int position)
        {
            if((Items?.Count ?? 0) > 0 && position >= 0 && position < Items.Count)
            {
                return Items[position];
            }
            return default;
        }


        protected override void InitializeView()
        {
            base.InitializeView();

            listView = FindViewById<ListView>(ListViewResourceId);
            // The adapter is created once, from the items snapshot.
            listView.Adapter = GetListViewAdapter(Items);
        }

        #endregion
    }
}
