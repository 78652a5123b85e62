/*
 * Renders each VocePredefinitaScontrino in its selection dialog as two text lines, Articolo and
 * DescrizioneArticolo. It reuses a recycled row view when the list supplies one, and returns that
 * view untouched when there is no item for the position.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;
using App.Garvedor.Domain;
using AlveRen.GarveDor.Domain.Helpers;
using App.Garvedor.mysql.Adapters;

namespace App.Garvedor.mysql.Dialogs.Select.Adapters
{
	public class ScontrinoVocePredefinitaSelectListDialogAdapter : AlertDialogListAdapter<ScontrinoVocePredefinitaSelectListDialog, VocePredefinitaScontrino>
	{
		public ScontrinoVocePredefinitaSelectListDialogAdapter(ScontrinoVocePredefinitaSelectListDialog dialog, IReadOnlyList<VocePredefinitaScontrino> items) : base(dialog, items)
		{
		}

		protected override int ViewLayoutResourceId => Resource.Layout.modal_voce_predefinita_scontrino_select_list_item;

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var layoutInflater = (LayoutInflater)this.Dialog.Context.GetSystemService("layout_inflater");
			var view = convertView ?? layoutInflater.Inflate(this.ViewLayoutResourceId, parent, false);
			// Null when items is null or the position is out of range; the early return then
			// leaves a recycled view showing its previous texts.
			var item = this.items?.ElementAtOrDefault(position);

			if (item == null)
			{
				return view;
			}

			var fieldRicambio = view.FindViewById<TextView>(Resource.Id.modal_voce_predefinita_scontrino_select_list_item_field_ricambio);
			var fieldDescrizioneRicambio = view.FindViewById<TextView>(Resource.Id.modal_voce_predefinita_scontrino_select_list_item_field_descrizione_ricambio);

			// Null values become empty text so a reused view does not keep the previous row's
			// article.
			fieldRicambio.Text = item.Articolo ?? "";
			fieldDescrizioneRicambio.Text = item.DescrizioneArticolo ?? "";

			return view;
		}

	}
}
