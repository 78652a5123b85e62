/*
 * Shows one technician cost row of the day form, with a menu button that opens a popup menu.
 * GetView reuses or inflates the row, wires the button's click handler and tags the button with
 * the row position, then fills the text fields, hiding the cost description when it is empty.
 * ButtonMenuOnClick reads the position back from the Tag, checks that an item still exists there,
 * and shows the contextual menu anchored on the tapped button.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Adapters;
using AlveRen.Parsing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace App.Garvedor.mysql.Activities.Forms.Adapters
{
	public class CantiereGiornataFormActivityTecniciListAdapter : ActivityListAdapter<CantiereGiornataFormActivity, GiornataCostiDipendenti>
	{
		#region View UI Properties

		protected override int ViewLayoutResourceId { get => Resource.Layout.list_item_giornata_cantiere_tecnico; }
		protected override int ContextMenuResourceId { get => Resource.Menu.generic_list_item_contextual_menu; }
		/// <summary>
		/// This id must exist in the row layout: GetView subscribes to the found button without a
		/// null check.
		/// </summary>
		protected override int MenuButtonResourceId { get => Resource.Id.fieldButtonMenu; }

		#endregion

		#region Constructors

		public CantiereGiornataFormActivityTecniciListAdapter(
			CantiereGiornataFormActivity activity,
			IList<GiornataCostiDipendenti> items
		)
			: base(activity, items) { }

		#endregion

		#region Overrides

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var layout = convertView ?? this.Activity.LayoutInflater.Inflate(this.ViewLayoutResourceId, parent, false);
			var item = this.items?.ElementAtOrDefault(position);
			
			// The item is null when the list is null or the position is past its end; the row is
			// then returned without being bound.
			if (item == null) {
				return layout;
			}
			
			// Views Lookup
			var btnMenu = layout.FindViewById<AndroidX.AppCompat.Widget.AppCompatButton>(this.MenuButtonResourceId);
			
			var lblDescrizioneCosto = layout.FindViewById<TextView>(Resource.Id.fieldTecnicoDescrizioneCosto);
			var lblTecnico = layout.FindViewById<TextView>(Resource.Id.fieldTecnicoTecnico);
			var lblOraStart = layout.FindViewById<TextView>(Resource.Id.fieldTecnicoStartFrom);
			var lblOraEnd = layout.FindViewById<TextView>(Resource.Id.fieldTecnicoStartTo);
			var lblOrePagamento = layout.FindViewById<TextView>(Resource.Id.fieldTecnicoPaymentHours);
			
			// Events
			btnMenu.Click -= this.ButtonMenuOnClick;
			// Removing before adding leaves exactly one subscription per button, even when rows
			// are recycled.
			btnMenu.Click += this.ButtonMenuOnClick;
			btnMenu.Tag = position.ToString();
			
			// Set data and events
			lblDescrizioneCosto.Text = item.DescrizioneCosto ?? "";
			// Both null and "" collapse the label, so an empty description takes up no space.
			lblDescrizioneCosto.Visibility = !string.IsNullOrEmpty(item.DescrizioneCosto) ? ViewStates.Visible : ViewStates.Gone;
			
			lblTecnico.Text = item.Tecnico ?? "";
			lblOraStart.Text = item.daOra ?? "";
			lblOraEnd.Text = item.aOra ?? "";
			lblOrePagamento.Text = item.oreLavorative ?? "";
			
			return layout;
		}
		
		protected void ButtonMenuOnClick(object sender, EventArgs eventArgs)
		{
			// A missing or non-numeric tag becomes -1 and ends the call.
			var position = Parser.ParseInt32((sender as View)?.Tag?.ToString() ?? "", -1);

			if (position < 0)
			{
				return;
			}

			// The list is checked again because it may have changed since the row was bound.
			var item = this.items?.ElementAtOrDefault(position);

			if (item == null)
			{
				return;
			}

			// The cast assumes the sender is the button view, which also serves as the popup's
			// anchor.
			var menu = new AndroidX.AppCompat.Widget.PopupMenu(this.Context, (View) sender);
				
			menu.Inflate(this.ContextMenuResourceId);
			
			menu.MenuItemClick += delegate(object invokedSender, AndroidX.AppCompat.Widget.PopupMenu.MenuItemClickEventArgs args)
			{
				switch (args.Item.ItemId)
				{
				}
			};
			
			menu.Show();
		}

		#endregion
	}
}
