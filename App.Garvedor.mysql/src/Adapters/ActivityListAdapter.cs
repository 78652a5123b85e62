/*
 * Base for list adapters tied to an Activity. It stores the activity and the source list and
 * answers Count, GetItem and GetItemId, leaving the row views to subclasses. The Activity and
 * Context properties both return the same stored activity.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

using App.Garvedor.mysql.Helper;

namespace App.Garvedor.mysql.Adapters
{
    public abstract class ActivityListAdapter<TActivity, TSource> : BaseAdapter
        where TActivity : Activity
        where TSource : class
    {
        protected TActivity activity;
        protected IList<TSource> items;

        /// <summary>
        /// Subclasses supply the row layout. The two menu resource ids are 0 until a subclass
        /// overrides them.
        /// </summary>
        protected abstract int ViewLayoutResourceId { get; }
        protected virtual int MenuButtonResourceId { get { return 0; } }
        protected virtual int ContextMenuResourceId { get { return 0; } }

        public TActivity Activity
        {
            get
            {
                return this.activity;
            }
        }
        public Android.Content.Context Context
        {
            get
            {
                return this.activity;
            }
        }

        public override int Count
        {
            get
            {
                return this.items?.Count ?? 0;
            }
        }

        public ActivityListAdapter(TActivity activity, IList<TSource> items)
        {
            // A null activity fails at once. A null list is replaced with an empty one, so Count
            // starts at 0.
            this.activity = activity ?? throw new ArgumentNullException("activity");
            this.items = items ?? new List<TSource>();
        }

        public override Java.Lang.Object GetItem(int position)
        {
            // Positions past the end give null, and that null is still wrapped rather than
            // returned bare.
            TSource item = this.items?.ElementAtOrDefault(position);

            return new JavaObjectHolder<TSource>(item);
        }

        public override long GetItemId(int position)
        {
            // The id is the row position, so it changes when items are inserted or removed.
            return position;
        }
    }
}
