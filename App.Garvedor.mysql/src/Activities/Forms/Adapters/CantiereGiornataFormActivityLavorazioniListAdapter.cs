/*
 * Binds each row of a list of work items to its description and a three-way radio group, and
 * writes the user's choice back into the item. GetView reuses or inflates the row and checks the
 * radio that StatoValueToRadioIdMap gives for CheckLavorazione, falling back to "0". The handlers
 * are detached while the radio is set and reattached afterwards, so binding never writes into an
 * item. Each button's Tag holds the row position, which FieldStato_CheckedChange parses to find
 * the item to update.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Adapters;
using App.Garvedor.mysql.Helpers;
using AlveRen.Parsing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace App.Garvedor.mysql.Activities.Forms.Adapters
{
	public class CantiereGiornataFormActivityLavorazioniListAdapter : ActivityListAdapter<CantiereGiornataFormActivity, GiornateCantiereLavorazione>
	{
		#region Constants

		/// <summary>
		/// Used in both directions: from state code to radio id when binding, and from the checked
		/// radio id back to the code in the handler.
		/// </summary>
		protected static readonly Dictionary<string, int> StatoValueToRadioIdMap = new Dictionary<string, int>{
			{ "0", Resource.Id.fieldLavorazioneRadioNonEseguite },
			{ "1", Resource.Id.fieldLavorazioneRadioInParte },
			{ "2", Resource.Id.fieldLavorazioneRadioTotali }
		};

		#endregion

		#region View UI Properties

		protected override int ViewLayoutResourceId { get => Resource.Layout.list_item_giornata_cantiere_lavorazione; }

		#endregion

		#region Constructors

		public CantiereGiornataFormActivityLavorazioniListAdapter(
			CantiereGiornataFormActivity activity,
			IList<GiornateCantiereLavorazione> items
		)
			: base(activity, items) { }

		#endregion
		
		#region Overrides

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var layout = convertView ?? this.Activity.LayoutInflater.Inflate(this.ViewLayoutResourceId, parent, false);
			var item = this.items?.ElementAtOrDefault(position);
			
			if (item == null) {
				return layout;
			}
			
			// Views Lookup
			var lblDescrizione = layout.FindViewById<TextView>(Resource.Id.fieldLavorazioneDescrizione);
			
			var fieldStato = layout.FindViewById<RadioGroup>(Resource.Id.fieldLavorazioneStato);
			var fieldStatoNonEseguite = layout.FindViewById<RadioButton>(Resource.Id.fieldLavorazioneRadioNonEseguite);
			var fieldStatoInParte = layout.FindViewById<RadioButton>(Resource.Id.fieldLavorazioneRadioInParte);
			var fieldStatoTotali = layout.FindViewById<RadioButton>(Resource.Id.fieldLavorazioneRadioTotali);
			
			// Set data and events
			lblDescrizione.Text = item.Descrizione ?? "";
			
			// Detaching first matters for two reasons: recycled rows would otherwise gain an extra
			// subscription on every bind, and checking the radio below would fire the handler with
			// the old Tag, writing into the wrong item.
			fieldStatoNonEseguite.CheckedChange -= this.FieldStato_CheckedChange;
			fieldStatoInParte.CheckedChange -= this.FieldStato_CheckedChange;
			fieldStatoTotali.CheckedChange -= this.FieldStato_CheckedChange;

			RadioGroupHelper.SetCheckedRadioButton(fieldStato, item.CheckLavorazione, StatoValueToRadioIdMap, "0");
			
			fieldStatoNonEseguite.CheckedChange += this.FieldStato_CheckedChange;
			// The Tag is rewritten on every bind because a recycled row may now show a different
			// position.
			fieldStatoNonEseguite.Tag = position.ToString();
			
			fieldStatoInParte.CheckedChange += this.FieldStato_CheckedChange;
			fieldStatoInParte.Tag = position.ToString();
			
			fieldStatoTotali.CheckedChange += this.FieldStato_CheckedChange;
			fieldStatoTotali.Tag = position.ToString();
			
			return layout;
		}

		private void FieldStato_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
		{
			var radioButton = (RadioButton) sender;
			// A missing or non-numeric tag parses to -1, so the handler does nothing.
			var index = Parser.ParseInt32(radioButton?.Tag?.ToString() ?? "", -1);
			
			if (index < 0)
			{
				return;
			}

			// Checking one button also raises CheckedChange on the button being unchecked, with
			// IsChecked false, and that call is ignored. For example, picking
			// fieldLavorazioneRadioInParte stores "1" in the item at the tagged position.
			if (e.IsChecked && StatoValueToRadioIdMap.Values.Contains(radioButton.Id))
			{
				this.items[index].CheckLavorazione = StatoValueToRadioIdMap.FirstOrDefault(x => x.Value == radioButton.Id).Key;
			}
		}

		#endregion
	}
}
