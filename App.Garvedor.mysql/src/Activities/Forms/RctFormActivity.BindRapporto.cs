/*
 * Fills the report-control form's widgets from the entity in data, and lets the user pick the
 * responsible municipality from a selection dialog. The tab binder turns two enums and the loaded
 * technician and company lists into key/display dictionaries. It hands each one to a spinner with
 * a blank-key "unassigned" entry and preselects the stored value, then sets the text fields, the
 * radio groups and the print model. The water-treatment binder sets hardness, then calls the
 * domestic hot water, cooling and heating binders in that order. Stored flags are strings compared
 * against "True" or "-1".
 */
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Dialogs.Select;
using App.Garvedor.mysql.Helpers;
using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.Parsing;
using System;
using System.Collections.Generic;
using System.Linq;
using Resource_String = App.Garvedor.mysql.Resource.String;

namespace App.Garvedor.mysql.Activities.Forms
{
	public abstract partial class RctFormActivity : EntityFormActivity<RapportoControllo>
	{
		protected virtual void FieldResponsabileComuneOnTouch(object sender, View.TouchEventArgs eventArgs)
		{
			// Reacts only to the finger-up action, so one tap opens a single dialog rather than
			// one per down or move event.
			if (eventArgs is not null && eventArgs.Event?.Action == MotionEventActions.Up)
			{
				// Sorted by name, then province, then postal code; ToDictionary throws if two
				// municipalities share an IdComune.
				Dictionary<string, string> comuniDict = comuni
					.OrderBy(x => x.Descrizione)
					.ThenBy(x => x.Prov)
					.ThenBy(x => x.Cap)
					.Select(x => new KeyValuePair<string, string>(x.IdComune, $"{x.Descrizione} - {x.Cap} - {x.Prov}"))
					.ToDictionary(x => x.Key, x => x.Value);
				ValueDisplaySelectDialog<string> dialog = new(this, comuniDict, Resource_String.select_comune_dialog_title, true);
				dialog.Selected += (s, a) =>
				{
					// The selected key goes through ParseInt32 with argument 0 and back to text,
					// so the stored id is in integer form rather than the raw dictionary key.
					data.ResponsabileComune            = a.Key.ParseInt32(0).ToString();
					data.ResponsabileComuneDescrizione = a.Value;
					// Refreshes the municipality field so it shows the value just written to data.
					BindDataToViewResponsabileComune();
				};
				dialog.Show();
			}
		}

		protected virtual void BindDataToViewTabRapporto()
		{
			var statiDict = ValueDisplayOptionsHelper.EnumToDictionary<RapportoControlloStatoValues>().ToDictionary(x => x.Key.ToString(), x => x.Value);
			var tipoOnediDict = ValueDisplayOptionsHelper.EnumToDictionary<TipoOnereValues>().ToDictionary(x => x.Key.ToString(), x => x.Value);
			// Grouping by name and keeping the first entry lists each technician once; empty names
			// are dropped, and the name serves as both key and label.
			var collabortecDict = tecnici
				.GroupBy(x => x.Tecnico)
				.Select(x => x.First())
				.Where(x => !string.IsNullOrEmpty(x.Tecnico))
				.OrderBy(x => x.Tecnico)
				.Select(x => new KeyValuePair<string, string>(x.Tecnico, x.Tecnico))
				.ToDictionary(x => x.Key, x => x.Value);
			var ditteDict = ditte
				.OrderBy(x => x.Nome_Ditta)
				.Select(x => new KeyValuePair<string, string>(x.IdDitta, x.Nome_Ditta))
				.ToDictionary(x => x.Key, x => x.Value);

			// A stored technician absent from the loaded list is added so the spinner can still
			// show and preselect it.
			if (!string.IsNullOrEmpty(data.NomeTecnico) && !collabortecDict.Keys.Contains(data.NomeTecnico))
			{
				collabortecDict.TryAdd(data.NomeTecnico, data.NomeTecnico);
			}

			// Each preselected index is the stored key's position in the dictionary's key order,
			// or -1 when the stored value is empty or not among the keys; e.g. keys "1","2","3"
			// with stored "2" give 1.
			SpinnerKvpAdapterHelper.SetAdapter(fieldStato,              statiDict.ToList(),   new KeyValuePair<string, string>("", string.Format(this.GetString(Resource_String.FormTextOptionUnassigned), this.GetString(Resource_String.rct_onere))), !string.IsNullOrEmpty(data.AutoDichiaraz)  ? (statiDict.ContainsKey(data.AutoDichiaraz)     ? statiDict.Keys.ToList().IndexOf(data.AutoDichiaraz)   : -1) : -1);
			SpinnerKvpAdapterHelper.SetAdapter(fieldDittaManutentrice,  ditteDict.ToList(),   new KeyValuePair<string, string>("", string.Format(this.GetString(Resource_String.FormTextOptionUnassigned), this.GetString(Resource_String.rct_nomecittadino))), !string.IsNullOrEmpty(data.IDditta)           ? (ditteDict.ContainsKey(data.IDditta)              ? ditteDict.Keys.ToList().IndexOf(data.IDditta)         : -1) : -1);
			SpinnerKvpAdapterHelper.SetAdapter(fieldTecnico,            collabortecDict.ToList(), new KeyValuePair<string, string>("", string.Format(this.GetString(Resource_String.FormTextOptionUnassigned), this.GetString(Resource_String.rct_tecnico))), !string.IsNullOrEmpty(data.NomeTecnico)        ? (collabortecDict.ContainsKey(data.NomeTecnico)    ? collabortecDict.Keys.ToList().IndexOf(data.NomeTecnico): -1) : -1);
			SpinnerKvpAdapterHelper.SetAdapter(fieldTipoOnere,          tipoOnediDict.ToList(),   new KeyValuePair<string, string>("", string.Format(this.GetString(Resource_String.FormTextOptionUnassigned), this.GetString(Resource_String.rct_TipoInt))), !string.IsNullOrEmpty(data.TipoInt)            ? (tipoOnediDict.ContainsKey(data.TipoInt)          ? tipoOnediDict.Keys.ToList().IndexOf(data.TipoInt)     : -1) : -1);

			fieldNumeroProtocollo.Text = data.Prot           ?? "";
			fieldDataControllo.Text    = data.DataInterv     ?? "";
			fieldDataProssimoControllo.Text = data.ScadenzaManutenzione ?? "";
			fieldOraInizio.Text        = data.DalleOre       ?? "";
			fieldOraFine.Text          = data.AlleOre        ?? "";

			// Only the exact string "True" selects value 0; any other text, including null,
			// selects 1.
			RadioGroupHelper.SetCheckedRadioButton(fieldTipoControllo, data.Manutenzione != "True" ? 1 : 0, TipoControlloValueToRadioIdMap, 1);
			// Only the exact string "True" counts as a deactivation report; null or other text
			// gives false.
			RadioGroupHelper.SetCheckedRadioButton(fieldRapportoDiDisattivazione, data.Int_FuoriGar == "True", RapportoDiDisattivazioneValueToRadioIdMap);

			fieldBollino.Text = data.Bollino;

			// The print model is bound last, after the tab's other fields.
			BindDataToViewModelloStampa();
		}

		protected virtual void BindDataToViewTabTrattamentoAcqua()
		{
			// A null hardness is shown as an empty field.
			EditTextHelper.NumberDecimalEditTextSetText(fieldDurezzaAcqua, data.DurezzaAcqua ?? "");

			BindDataToViewTabTrattamentoAcquaAcs();
			BindDataToViewTabTrattamentoAcquaRaffrescamento();
			BindDataToViewTabTrattamentoAcquaRiscaldamento();
		}

		protected virtual void BindDataToViewTabTrattamentoAcquaAcs()
		{
			// The stored option is parsed with ParseInt32 using argument 0 before the matching
			// radio button is looked up in the map; each checkbox below is checked only for the
			// exact string "-1".
			RadioGroupHelper.SetCheckedRadioButton(fieldTrattamentoAcquaAcs, data.TrattamentodurezzaACS.ParseInt32(0), TrattamentoAcquaAcsValueToRadioIdMap, 0);

			fieldTrattamentoAcquaAcsFiltrazione.Checked     = data.TrattamentodurezzaACSFiltr    == "-1";
			fieldTrattamentoAcquaAcsAddolcimento.Checked    = data.TrattamentodurezzaACSAddolc   == "-1";
			fieldTrattamentoAcquaAcsCondizChimico.Checked   = data.TrattamentodurezzaACSCondiz   == "-1";
		}

		/// <summary>
		/// Empty here, so the cooling-water widgets keep their current state unless a derived form
		/// overrides this binder.
		/// </summary>
		protected virtual void BindDataToViewTabTrattamentoAcquaRaffrescamento()
		{
		}

		protected virtual void BindDataToViewTabTrattamentoAcquaRiscaldamento()
		{
			// Follows the same pattern as the hot water binder, using the heating circuit's values
			// and its own radio map.
			RadioGroupHelper.SetCheckedRadioButton(fieldTrattamentoAcquaRiscaldamento, data.TrattamentoDurezzainRiscaldamento.ParseInt32(0), TrattamentoAcquaRiscaldamentoValueToRadioIdMap, 0);

			fieldTrattamentoAcquaRiscaldamentoFiltrazione.Checked   = data.TrattamentoDurezzainRiscaldamentoFiltraz     == "-1";
			fieldTrattamentoAcquaRiscaldamentoAddolcimento.Checked  = data.TrattamentoDurezzainRiscaldamentoAddolc    == "-1";
			fieldTrattamentoAcquaRiscaldamentoCondizChimico.Checked = data.TrattamentoDurezzainRiscaldamentoCondiz    == "-1";
		}
	}
}
