/*
 * Lists InterventiDipendenti entries for InterventoFormActivity, one row per cost line with
 * Tecnico, Giorno, daOra, aOra and oreLavorative, plus an options button. Binding and clicks
 * follow the same pattern as the other form adapters. The row position is stored in the button's
 * Tag and read back on click. The Id of the item at that position is then handed to the activity
 * for edit or delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using AlveRen;
using AlveRen.Parsing;
using AlveRen.GarveDor.Domain.Helpers;

using App.Garvedor.Domain;

using App.Garvedor.mysql.Adapters;


namespace App.Garvedor.mysql.Activities.Forms.Adapters
{
	public class InterventoFormActivityTecniciListAdapter : ActivityListAdapter<InterventoFormActivity, InterventiDipendenti>
	{

		override protected int ViewLayoutResourceId => Resource.Layout.ListViewItemIntervDipendenti_Simple;

		override protected int ContextMenuResourceId => Resource.Menu.ListViewItemIntervDipendenti_Context;

		override protected int MenuButtonResourceId => Resource.Id.buttonOptions;


		public InterventoFormActivityTecniciListAdapter(
			InterventoFormActivity activity,
			IList<InterventiDipendenti> items
		) : base(activity, items)
		{
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var result = convertView ?? Activity.LayoutInflater.Inflate(ViewLayoutResourceId, parent, false);

			var item = items?.ElementAtOrDefault(position);
			if (item == null)
			{
				return result;
			}

			var buttonMenu = result.FindViewById<AndroidX.AppCompat.Widget.AppCompatButton>(MenuButtonResourceId);
			if (buttonMenu != null)
			{
				// Detaching and then attaching leaves exactly one handler on a recycled button.
				buttonMenu.Click -= MenuButtonOnClick;
				buttonMenu.Click += MenuButtonOnClick;
				buttonMenu.Tag = position.ToString();
			}

			// Despite its name, this variable binds textViewDescrizione and receives
			// DescrizioneCosto.
			var textViewCodice = result.FindViewById<TextView>(Resource.Id.textViewDescrizione);
			var textViewTecnico = result.FindViewById<TextView>(Resource.Id.textViewTecnico);
			var textViewGiorno = result.FindViewById<TextView>(Resource.Id.textViewGiorno);
			var textViewDaOra = result.FindViewById<TextView>(Resource.Id.textViewDaOra);
			var textViewAOra = result.FindViewById<TextView>(Resource.Id.textViewAOra);
			var textViewOreLavorative = result.FindViewById<TextView>(Resource.Id.textViewOreLavorative);

			textViewCodice.Text = item.DescrizioneCosto ?? "";

			// The cost description is shown only when both texts are non-empty and differ ignoring
			// case, so "ABC" against "abc" hides it rather than repeating the Tecnico line.
			textViewCodice.Visibility = (
				!string.IsNullOrEmpty(item.DescrizioneCosto) &&
				!string.IsNullOrEmpty(item.Tecnico) &&
				string.Compare(item.Tecnico, item.DescrizioneCosto, StringComparison.OrdinalIgnoreCase) != 0
			)
				? ViewStates.Visible
				: ViewStates.Gone;

			textViewTecnico.Text = item.Tecnico ?? "";
			textViewGiorno.Text = item.Giorno ?? "";
			textViewDaOra.Text = item.daOra ?? "";
			textViewAOra.Text = item.aOra ?? "";
			textViewOreLavorative.Text = item.oreLavorative ?? "";

			return result;
		}


		protected void MenuButtonOnClick(object sender, EventArgs eventArgs)
		{
			// A tag that still parses but points beyond the current list gets past this check; the
			// lookup below then returns null and the click does nothing.
			int position = Parser.ParseInt32(((Button)sender).Tag?.ToString() ?? "", -1);
			if (position < 0) {
				return;
			}

			var item = items?.ElementAtOrDefault(position);
			if (item == null)
			{
				return;
			}

			var popup = new AndroidX.AppCompat.Widget.PopupMenu(Context, (View)sender);

			popup.Inflate(ContextMenuResourceId);

			popup.MenuItemClick += (a, e) => {
				switch (e.Item.ItemId) {

					case Resource.Id.action_delete:
						Activity.ActionDeleteCostoDipendente(item.Id);
						break;

					case Resource.Id.action_edit:
						Activity.ActionEditCostoDipendente(item.Id);
						break;
				}

			};

			popup.Show();
		}

	}

}
