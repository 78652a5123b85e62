/*
 * Full-screen picker over RapportoControllo items, using its own layout and
 * MacchinaSelectDialogAdapter; click handling and the Selected event come from
 * SelectFromListDialog.
 */
using Android.App;
using Android.Content;
using Android.Widget;
using AndroidX.AppCompat.App;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Dialogs.Lists;
using App.Garvedor.mysql.Dialogs.Select.Adapters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace App.Garvedor.mysql.Dialogs.Select
{
	public class MacchinaSelectDialog : SelectFromListDialog<RapportoControllo>
    {
	
		protected override int DialogContentResourceId => Resource.Layout.dialog_mc_target_list_box;
		protected override bool FullScreen => true;

        public MacchinaSelectDialog(
			Activity activity, 
			IEnumerable<RapportoControllo> items, 
			int titleId) : base(activity, items, titleId )
        {
			// Stores a materialized list so that click positions index a fixed copy of the passed
			// sequence.
			Items = items.ToList();
		}

		protected override RapportoControllo GetItemByPosition(int position)
		{
			// Returns null for an empty list or for a position outside 0..Count-1; with three
			// items, position 3 yields null.
			if (this.Items.Count <= 0 || position < 0 || position >= this.Items.Count) return null;
            return this.Items[position];
		}

		protected override IListAdapter GetListViewAdapter(IEnumerable<RapportoControllo> items)
		{
			// The adapter gets a read-only wrapper over a fresh list.
			return new MacchinaSelectDialogAdapter(this, items.ToList().AsReadOnly());
		}
	}
}
