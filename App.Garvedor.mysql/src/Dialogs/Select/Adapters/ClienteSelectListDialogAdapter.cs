/*
 * Renders each Rubrica row in the client selection dialog's list. GetView reuses or inflates the
 * shared entity-select row layout and hides its card button. It then fills three text fields from
 * Rag_Soc, Indirizzo and a line joining Cap, Comune and Provincia, and sets the status markers
 * from the Modificato and Sincronizzato flags. A null items list or an out-of-range position
 * returns the bare, possibly recycled, view.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Adapters;

namespace App.Garvedor.mysql.Dialogs.Select.Adapters
{
	public class ClienteSelectListDialogAdapter : AlertDialogListAdapter<ClienteSelectListDialog, Rubrica>
	{
		public ClienteSelectListDialogAdapter(ClienteSelectListDialog dialog, IReadOnlyList<Rubrica> items) : base(dialog, items)
		{
		}

		protected override int ViewLayoutResourceId => Resource.Layout.modal_entityselect_list_item;

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var layoutInflater = (LayoutInflater) this.Dialog.Context.GetSystemService("layout_inflater");
			// A recycled convertView keeps whatever the previous row wrote into it, so every field
			// below is rewritten on each call.
			var view = convertView ?? layoutInflater.Inflate(this.ViewLayoutResourceId, parent, false);
			
			// Null when items is null or the position is outside the list; such rows skip all
			// field updates below.
			var item = this.items?.ElementAtOrDefault(position);

			if (item == null)
			{
				return view;
			}
			
			var cardButton = view.FindViewById<AppCompatButton>(Resource.Id.modal_entityselect_list_item_card_button);
			// The card button of the shared layout is hidden for every client row.
			cardButton.Visibility = ViewStates.Gone;

			var fieldNome = view.FindViewById<TextView>(Resource.Id.modal_entityselect_list_item_field_0);
			var fieldIndirizzo = view.FindViewById<TextView>(Resource.Id.modal_entityselect_list_item_field_1);
			var fieldLocalita = view.FindViewById<TextView>(Resource.Id.modal_entityselect_list_item_field_2);
			
			var fieldUnsynchedIcon = view.FindViewById<TextView>(Resource.Id.modal_entityselect_list_item_field_unsynched_icon);
			var labelMerged = view.FindViewById<TextView>(Resource.Id.modal_entityselect_list_item_label_merged);
			var fieldMergedIcon = view.FindViewById<TextView>(Resource.Id.modal_entityselect_list_item_field_merged_icon);

			fieldNome.Text = item.Rag_Soc;
			fieldIndirizzo.Text = item.Indirizzo;
			// Example: Cap 20100, Comune Milano, Provincia MI gives "20100 Milano MI"; null parts
			// leave only their separating spaces.
			fieldLocalita.Text = $"{item.Cap} {item.Comune} {item.Provincia}";

			// Markers react only to the exact string "1": not modified hides all three; modified
			// and synchronised shows the unsynched icon and the merged label; modified and not
			// synchronised shows the unsynched icon and the merged icon.
			fieldUnsynchedIcon.Visibility = item.Modificato == "1" ? ViewStates.Visible : ViewStates.Gone;
			labelMerged.Visibility =  item.Modificato == "1" && item.Sincronizzato == "1" ? ViewStates.Visible : ViewStates.Gone;
			fieldMergedIcon.Visibility = item.Modificato == "1" && item.Sincronizzato != "1" ? ViewStates.Visible : ViewStates.Gone;

			return view;
		}
	}
}
