/*
 * Fills a read-only detail row for each item. It shows the article id, the spare-part description,
 * the work description, the price, the quantity and the id, and it adds a line that combines
 * quantity and price. GetView reuses the recycled view when there is one, or inflates the layout,
 * and it attaches no event handlers. Positions with no item get the layout back unbound.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Adapters;
using App.Garvedor.mysql.Helpers;
using AlveRen.Parsing;
using System.Collections.Generic;
using System.Linq;

namespace App.Garvedor.mysql.Activities.Forms.Adapters
{
	public class CantiereLavorazioneFormActivityDettagliListAdapter : ActivityListAdapter<CantiereLavorazioneFormActivity, InterventiDettagli>
	{
		#region View UI Properties

		protected override int ViewLayoutResourceId { get => Resource.Layout.list_item_cantiere_lavorazione_dettaglio; }

		#endregion

		#region Constructors

		public CantiereLavorazioneFormActivityDettagliListAdapter(
			CantiereLavorazioneFormActivity activity,
			IList<InterventiDettagli> items
		)
			: base(activity, items) { }

		#endregion

		#region Overrides

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var layout = convertView ?? this.Activity.LayoutInflater.Inflate(this.ViewLayoutResourceId, parent, false);
			var item = this.items?.ElementAtOrDefault(position);
			
			// Either a null list or a position past the end gives a null item.
			if (item == null) {
				return layout;
			}
			
			// Views Lookup
			var lblIDArticolo = layout.FindViewById<TextView>(Resource.Id.overviewFieldInterventiDettagliIDArticolo);
			var lblDescrizioneArticolo = layout.FindViewById<TextView>(Resource.Id.overviewFieldInterventiDettagliDescrizioneArticolo);
			var lblDescrizioneLavoro = layout.FindViewById<TextView>(Resource.Id.overviewFieldInterventiDettagliDescrizioneLavoro);
			var lblIdDettaglio = layout.FindViewById<TextView>(Resource.Id.overviewFieldInterventiDettagliIdDettaglio);
			var lblPrezzo = layout.FindViewById<TextView>(Resource.Id.overviewFieldInterventiDettagliPrezzo);
			var lblQuantita = layout.FindViewById<TextView>(Resource.Id.overviewFieldInterventiDettagliQuantita);
			var lblQuantitaPrezzo = layout.FindViewById<TextView>(Resource.Id.overviewFieldInterventiDettagliQuantitaPrezzo);
			
			// Set data and events
			lblIDArticolo.Text = item.IDArticolo;
			// The spare-part value ricambio is shown in the article-description field.
			lblDescrizioneArticolo.Text = item.ricambio;
			lblDescrizioneLavoro.Text = item.DESLAV;
			lblPrezzo.Text = item.Importo;
			lblQuantita.Text = item.quantita;
			lblIdDettaglio.Text = item.Id.ToString();
			// Quantity "2" and price "10.50" give "Qt.:2 Prezzo: 10.50". In C# string
			// concatenation a null adds nothing, so when both are null the result is "Qt.: Prezzo:
			// ".
			lblQuantitaPrezzo.Text = "Qt.:" + item.quantita + " Prezzo: " + item.Importo;
			
			return layout;
		}

		#endregion
	}
}
