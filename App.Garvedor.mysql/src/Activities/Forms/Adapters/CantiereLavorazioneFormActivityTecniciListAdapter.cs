/*
 * Shows one technician row per job item, with a menu button that opens a popup menu. GetView
 * reuses or inflates the row, attaches a single click subscription to the button and stores the
 * row position in the button's Tag. It then copies the cost description, technician, start and end
 * times and paid hours into the labels. An empty cost description hides its label.
 * ButtonMenuOnClick reads the position back from the Tag, makes sure an item is still there, and
 * inflates and shows the contextual menu next to the button.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Adapters;
using AlveRen.Parsing;
using System.Collections.Generic;
using System.Linq;

namespace App.Garvedor.mysql.Activities.Forms.Adapters
{
	/// <summary>
	/// This is the same row layout as the day technicians adapter, but for the technicians on a
	/// single job.
	/// </summary>
	public class CantiereLavorazioneFormActivityTecniciListAdapter : ActivityListAdapter<CantiereLavorazioneFormActivity, InterventiDipendenti>
	{
		#region View UI Properties

		protected override int ViewLayoutResourceId { get => Resource.Layout.list_item_cantiere_lavorazione_tecnico; }
		protected override int ContextMenuResourceId { get => Resource.Menu.generic_list_item_contextual_menu; }
		/// <summary>
		/// GetView looks up the button by this id and subscribes to it without a null check, so the
		/// id must exist in the row layout.
		/// </summary>
		protected override int MenuButtonResourceId { get => Resource.Id.fieldButtonMenu; }

		#endregion

		#region Constructors

		public CantiereLavorazioneFormActivityTecniciListAdapter(
			CantiereLavorazioneFormActivity activity,
			IList<InterventiDipendenti> items
		)
			: base(activity, items) { }

        #endregion

        #region Overrides

        public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var layout = convertView ?? this.Activity.LayoutInflater.Inflate(this.ViewLayoutResourceId, parent, false);
			var item = this.items?.ElementAtOrDefault(position);
			
			// The item is null when the list is null or the position is outside it; the row is
			// then returned with whatever it showed before.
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
			// Unsubscribing first keeps recycled rows from piling up duplicate handlers. Otherwise
			// one tap would open several menus.
			btnMenu.Click += this.ButtonMenuOnClick;
			// A recycled row may now represent another position, so the Tag is stamped again on
			// every bind.
			btnMenu.Tag = position.ToString();
			
			// Set data and events
			lblDescrizioneCosto.Text = item.DescrizioneCosto ?? "";
			// Null and "" are treated alike, and either one hides the description label entirely.
			lblDescrizioneCosto.Visibility = !string.IsNullOrEmpty(item.DescrizioneCosto) ? ViewStates.Visible : ViewStates.Gone;
			
			lblTecnico.Text = item.Tecnico ?? "";
			lblOraStart.Text = item.daOra ?? "";
			lblOraEnd.Text = item.aOra ?? "";
			lblOrePagamento.Text = item.oreLavorative ?? "";
			
			return layout;
		}
		
		protected void ButtonMenuOnClick(object sender, System.EventArgs eventArgs)
		{
			// If the Tag is missing or not a number, parsing falls back to -1 and the handler
			// returns.
			var position = Parser.ParseInt32((sender as View)?.Tag?.ToString() ?? "", -1);

			if (position < 0)
			{
				return;
			}

			// The position may no longer hold an item if the list has changed since the row was
			// drawn, so the item is looked up again.
			var item = this.items?.ElementAtOrDefault(position);

			if (item == null)
			{
				return;
			}

			// Because the popup is anchored on the sender, the sender must be a View.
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
