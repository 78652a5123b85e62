/*
 * Has the same shape as the activity list adapter but is anchored to an AlertDialog. It keeps the
 * dialog, a read-only source list and a protected activeItemPosition for subclasses, and answers
 * Count, GetItem and GetItemId while subclasses build the row views.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Android.Content;
using Android.Views;
using Android.Widget;

using AndroidX.AppCompat.App;

using App.Garvedor.mysql.Helper;

namespace App.Garvedor.mysql.Adapters
{
    public abstract class AlertDialogListAdapter<TDialog, TSource> : BaseAdapter
        where TDialog : AlertDialog
        where TSource : class
    {
        protected TDialog dialog;
        protected int activeItemPosition;
        protected IReadOnlyList<TSource> items;

        protected abstract int ViewLayoutResourceId { get; }
        protected virtual int MenuButtonResourceId { get { return 0; } }
        protected virtual int ContextMenuResourceId { get { return 0; } }

        public TDialog Dialog
        {
            get
            {
                return this.dialog;
            }
        }

        public override int Count
        {
            get
            {
                return this.items?.Count ?? 0;
            }
        }

        public AlertDialogListAdapter(TDialog dialog, IReadOnlyList<TSource> items)
        {
            // The dialog is required. A null list becomes an empty one, so Count is 0.
            this.dialog = dialog ?? throw new ArgumentNullException("dialog");
            this.items = items ?? new List<TSource>();
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // ElementAtOrDefault yields null past the end of the list, and that null is wrapped
            // like any item.
            TSource item = this.items?.ElementAtOrDefault(position);

            return new JavaObjectHolder<TSource>(item);
        }

        public override long GetItemId(int position)
        {
            // Ids are positions, not item identities.
            return position;
        }
    }
}
