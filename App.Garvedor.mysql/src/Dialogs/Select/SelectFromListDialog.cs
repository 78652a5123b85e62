/*
 * Base for list dialogs that return one picked item. Once the base view setup has run, it listens
 * for row clicks and turns the clicked position into an item through GetItemByPosition. It then
 * raises Selected with that item and closes the dialog.
 */
using Android.Content;
using Android.Widget;
using App.Garvedor.mysql.Dialogs.Lists;
using System;
using System.Collections.Generic;

namespace App.Garvedor.mysql.Dialogs.Select
{
    public abstract class SelectFromListDialog<T> : ListDialog<T>
    {
        public virtual event EventHandler<T> Selected;
        public SelectFromListDialog(Android.App.Activity activity, IEnumerable<T> items, int titleId = Resource.String.SelectFromListDialog_Title) : base(activity, items, titleId)
        {
        }

        protected override void InitializeView()
        {
            base.InitializeView();
            // Wired after the base initialization; each call of InitializeView adds one more
            // handler.
            this.listView.ItemClick += this.ListViewOnItemClick;
        }

        protected virtual void ListViewOnItemClick(object sender, AdapterView.ItemClickEventArgs eventArgs)
        {
            // Whatever GetItemByPosition returns for the position, including null, is passed on as
            // is.
            Selected?.Invoke(this, GetItemByPosition(eventArgs.Position));
            Dismiss();
        }
    }
}
