/*
 * Lists RapportoControllo rows in the machine selection dialog, one line each, joining Marca,
 * Modello and Matricola. GetItem wraps the row in a JavaObjectHolder so it can travel through the
 * Java-side adapter API, and GetItemId uses the position itself as the id.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Helper;
using App.Garvedor.mysql.Adapters;
using Object = Java.Lang.Object;

namespace App.Garvedor.mysql.Dialogs.Select.Adapters
{
	public class MacchinaSelectDialogAdapter : AlertDialogListAdapter<MacchinaSelectDialog, RapportoControllo>
	{
		public MacchinaSelectDialogAdapter(MacchinaSelectDialog dialog, IReadOnlyList<RapportoControllo> items) : base(dialog, items)
		{
		}

		protected override int ViewLayoutResourceId => Resource.Layout.modal_macchina_select_list_item;

		public override Object GetItem(int position)
		{
			var row = this.items?.ElementAtOrDefault(position);

			// A position outside the list still yields a holder, built from a null row.
			return new JavaObjectHolder<RapportoControllo>(row);
		}
		
		public override long GetItemId(int position)
		{
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var layoutInflater = (LayoutInflater)this.Dialog.Context.GetSystemService("layout_inflater");
			var view = convertView ?? layoutInflater.Inflate(this.ViewLayoutResourceId, parent, false);
			// Out-of-range positions fall back to a new RapportoControllo, so the text below is
			// built from a placeholder instance and the call does not fail.
			var item = this.items?.ElementAtOrDefault(position) ?? new RapportoControllo();

			var fieldMacchina = view.FindViewById<TextView>(Resource.Id.modal_macchina_select_list_item_macchina);
			
			// Example: Marca A, Modello B, Matricola 123 gives "A - B - 123".
			fieldMacchina.Text = item.Marca + " - " + item.Modello + " - " + item.Matricola;

			return view;
		}
		
	}
}
