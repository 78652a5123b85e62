/*
 * Specializes RctFormActivity for the Rct3 form. It supplies the layout, title, tab-title and
 * tab-panel resource ids and the print model settings, and it moves values between the
 * RapportoControllo record held in data and the widgets of the Documentazione, Controlli and
 * Misurazioni tabs. Radio groups are read and written through the value-to-button maps declared in
 * the .ui partial, and their codes are kept on the record as strings. Decimal boxes pass through
 * EditTextHelper on the way in, and through ParseHelper and FormatHelper on the way out.
 * ImpostaControlli writes to data rather than to the widgets, so the Bind methods are what carry
 * its codes into the view.
 */
using Android.App;
using System.Linq;
using System.Collections.Generic;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;

using AndroidX.AppCompat.App;
using Android.Views;
using Google.Android.Material.Tabs;
using Android.Widget;
using Android.Text;
using AlveRen.GarveDor.Services.Validators;
using AlveRen.Parsing;
using App.Garvedor.mysql.Helpers;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.Domain.SeedWork.ValueOptions;
using RapportoControllo = App.Garvedor.Domain.RapportoControllo;

namespace App.Garvedor.mysql.Activities.Forms
{
	[Activity(Label = "@string/activity_label_form_rct_3", Theme = "@style/AppTheme.NoActionBar", WindowSoftInputMode = SoftInput.AdjustResize, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.KeyboardHidden)]
	public partial class Rct3FormActivity : RctFormActivity
	{
		/// <summary>
		/// Lists the eleven panel ids in tab order. The order is not numeric: 09 and lo come before
		/// 08. AggiornaFormModelloStampa finds the lo and 08 panels through this array, so
		/// reordering it changes which tabs that method reaches. A new array is built on every
		/// read.
		/// </summary>
		protected override int[] TabPanelResourceIds { get { return new int[]{ Resource.Id.rct_form_tab_01, Resource.Id.rct_form_tab_02, Resource.Id.rct_form_tab_03, Resource.Id.rct_form_tab_04, Resource.Id.rct_form_tab_sc, Resource.Id.rct_form_tab_05, Resource.Id.rct_form_tab_06, Resource.Id.rct_form_tab_07, Resource.Id.rct_form_tab_09, Resource.Id.rct_form_tab_lo, Resource.Id.rct_form_tab_08 }; } }
		protected override int ContentViewResourceId { get { return Resource.Layout.form_activity_rct_3; } }

		protected override int EditTitleResourceId { get { return Resource.String.activity_label_form_rct_3_edit; } }
		protected override int CreateTitleResourceId { get { return Resource.String.activity_label_form_rct_3; } }
		protected override int TabTitlesArrayResourceId { get { return Resource.Array.form_rct_3_tab_titles; } }

		/// <summary>
		/// The default print model is the Rct3Italia value. ModelloStampaOptions hands the base
		/// class the static option table from the .ui partial, whose keys are upper-cased.
		/// </summary>
		protected override string ModelloStampaDefault { get { return Rct3ModelloStampaValues.Rct3Italia.Value; } }
		protected override Dictionary<string, string> ModelloStampaOptions { get { return modelloStampaOptions; } }


		#region "GenerateView (Tab Apparecchi)"

		/// <summary>
		/// Adds nothing to the base binding. The extra Apparecchio views of this form are looked up
		/// in InitializeTabApparecchio, after the base lookups.
		/// </summary>
		protected override void BindDataToViewTabApparecchio()
		{
			base.BindDataToViewTabApparecchio();
		}

		/// <summary>
		/// Shows the Lombardia panel only when modelloStampa equals Rct3Lombardia.Value exactly,
		/// using an ordinal string comparison, so letter case matters. The 08 panel is set to Gone
		/// whatever the model. For example, passing the Rct3Italia value hides both panels.
		/// </summary>
		protected override void AggiornaFormModelloStampa(string modelloStampa)
		{
			var tabContenutoLombardia = TabLayout?.GetTabAt(TabLayoutHelper.GetTabIndexById(TabPanelResourceIds, Resource.Id.rct_form_tab_lo))?.View;
			var tabContenutoDataEDatiCampagnaCombustione = TabLayout?.GetTabAt(TabLayoutHelper.GetTabIndexById(TabPanelResourceIds, Resource.Id.rct_form_tab_08))?.View;

			tabContenutoLombardia.Visibility = modelloStampa == Rct3ModelloStampaValues.Rct3Lombardia.Value ? ViewStates.Visible : ViewStates.Gone;
			tabContenutoDataEDatiCampagnaCombustione.Visibility = ViewStates.Gone;
		}

		#endregion

		#region "Bind Data to View"

		/// <summary>
		/// Each line parses the stored string code to an int and hands it to SetCheckedRadioButton
		/// together with the group's map and its ValueDefault of 0, the empty button. For example,
		/// data.B2_1 = "3" maps to the scoppio_nc button and "2" to scoppio_no.
		/// </summary>
		protected override void BindDataToViewTabControlli()
		{
			// B2_1 Funzionamento bruciatore 
			fieldB2_1.SetCheckedRadioButton(Parser.ParseInt32(data.B2_1), B2_1ValueToRadioIdMap, B2_1ValueDefault);

			// B2_4 tiraggio sufficiente cappa 
			fieldB2_4.SetCheckedRadioButton(Parser.ParseInt32(data.B2_4), B2_4ValueToRadioIdMap, B2_4ValueDefault);

			// B3_2 Le condotte di evacuazione fumi e aspirazione aria comburente presentano tracce di corrosione 
			fieldB3_2.SetCheckedRadioButton(Parser.ParseInt32(data.B3_2), B3_2ValueToRadioIdMap, B3_2ValueDefault);

			// B5_4 Esistenza regolazione climatica e sonde di regolazione
			fieldB5_4.SetCheckedRadioButton(Parser.ParseInt32(data.B5_4), B5_4ValueToRadioIdMap, B5_4ValueDefault);

			// B5_5 Funzionamento regolazione climatica
			fieldB5_5.SetCheckedRadioButton(Parser.ParseInt32(data.B5_5), B5_5ValueToRadioIdMap, B5_5ValueDefault);

			// B5_7 Esistenza temporizzatore o termostato per attivazione
			fieldB5_7.SetCheckedRadioButton(Parser.ParseInt32(data.B5_7), B5_7ValueToRadioIdMap, B5_7ValueDefault);

			// B5_9 Esistenza termostato ambiente
			fieldB5_9.SetCheckedRadioButton(Parser.ParseInt32(data.B5_9), B5_9ValueToRadioIdMap, B5_9ValueDefault);
		}

		/// <summary>
		/// Uses the same pattern for the four B1 groups. Their maps stop at 2, so these groups have
		/// no button for a stored "3".
		/// </summary>
		protected override void BindDataToViewTabDocumentazione()
		{
			// B1_1 è stata rilasciata dichiarazione di conformità
			fieldB1_1.SetCheckedRadioButton(Parser.ParseInt32(data.B1_1), B1_1ValueToRadioIdMap, B1_1ValueDefault);

			// B1_2 è stato rilasciato manuale di uso e manutenzione
			fieldB1_2.SetCheckedRadioButton(Parser.ParseInt32(data.B1_2), B1_2ValueToRadioIdMap, B1_2ValueDefault);

			// B1_3 è stata prodotta copia rapporto controllo efficienza precedente
			fieldB1_3.SetCheckedRadioButton(Parser.ParseInt32(data.B1_3), B1_3ValueToRadioIdMap, B1_3ValueDefault);

			// B1_4 il Generatore è dotato di scambiatore di calore a condensazione
			fieldB1_4.SetCheckedRadioButton(Parser.ParseInt32(data.B1_4), B1_4ValueToRadioIdMap, B1_4ValueDefault);
		}

		/// <summary>
		/// Binds nothing on the TermoregContab tab. The matching Get and Initialize overrides are
		/// empty too.
		/// </summary>
		protected override void BindDataToViewTabTermoregContab()
		{
		}

		/// <summary>
		/// Copies seven record strings into the decimal boxes. The pairing of box to property here
		/// (fieldTemperaturaEsterna with temp_fumi, fieldPotenzaTermica with
		/// RendimentoMinimodiLegge, and so on) must stay identical to the one in
		/// GetViewDataTabMisurazioni. Otherwise, saving writes each value into a different property
		/// from the one it was read from.
		/// </summary>
		protected override void BindDataToViewTabMisurazioni()
		{
			EditTextHelper.NumberDecimalEditTextSetText(fieldTemperaturaEsterna, data.temp_fumi);
			EditTextHelper.NumberDecimalEditTextSetText(fieldTemperaturaMandataPrimario, data.Temp_Amb);
			EditTextHelper.NumberDecimalEditTextSetText(fieldTemperaturaRitornoPrimario, data.O2);
			EditTextHelper.NumberDecimalEditTextSetText(fieldTemperaturaMandataSecondario, data.CO);
			EditTextHelper.NumberDecimalEditTextSetText(fieldTemperaturaRitornoSecondario, data.RenConPotNom);
			EditTextHelper.NumberDecimalEditTextSetText(fieldPortataFluidoPrimario, data.Co2);
			EditTextHelper.NumberDecimalEditTextSetText(fieldPotenzaTermica, data.RendimentoMinimodiLegge);
		}

		#endregion


		#region "Get Data from View"

		/// <summary>
		/// Passes viewData by ref to the base, so any replacement the base assigns reaches the
		/// caller.
		/// </summary>
		protected override void GetViewDataTabApparecchio(ref RapportoControllo viewData)
		{
			base.GetViewDataTabApparecchio(ref viewData);
		}

		/// <summary>
		/// Reverses BindDataToViewTabControlli. The checked button id is mapped back to its int
		/// code and stored as a string, so checking scoppio_nc writes "3" into B2_1. The same map
		/// and default 0 are handed over as when binding.
		/// </summary>
		protected override void GetViewDataTabControlli(ref RapportoControllo viewData)
		{
			// B2_1 Funzionamento bruciatore 
			viewData.B2_1 = fieldB2_1.GetCheckedRadioButtonValue<int>(B2_1ValueToRadioIdMap, B2_1ValueDefault).ToString();

			// B2_4 tiraggio sufficiente cappa 
			viewData.B2_4 = fieldB2_4.GetCheckedRadioButtonValue<int>(B2_4ValueToRadioIdMap, B2_4ValueDefault).ToString();

			// B3_2 Le condotte di evacuazione fumi e aspirazione aria comburente presentano tracce di corrosione 
			viewData.B3_2 = fieldB3_2.GetCheckedRadioButtonValue<int>(B3_2ValueToRadioIdMap, B3_2ValueDefault).ToString();

			// B5_4 Esistenza regolazione climatica e sonde di regolazione
			viewData.B5_4 = fieldB5_4.GetCheckedRadioButtonValue<int>(B5_4ValueToRadioIdMap, B5_4ValueDefault).ToString();

			// B5_5 Funzionamento regolazione climatica
			viewData.B5_5 = fieldB5_5.GetCheckedRadioButtonValue<int>(B5_5ValueToRadioIdMap, B5_5ValueDefault).ToString();

			// B5_7 Esistenza temporizzatore o termostato per attivazione
			viewData.B5_7 = fieldB5_7.GetCheckedRadioButtonValue<int>(B5_7ValueToRadioIdMap, B5_7ValueDefault).ToString();

			// B5_9 Esistenza termostato ambiente
			viewData.B5_9 = fieldB5_9.GetCheckedRadioButtonValue<int>(B5_9ValueToRadioIdMap, B5_9ValueDefault).ToString();
		}

		/// <summary>
		/// Gives the B1 groups only the codes 0, 1 or 2, because their maps have no nc entry.
		/// </summary>
		protected override void GetViewDataTabDocumentazione(ref RapportoControllo viewData)
		{
			// B1_1 è stata rilasciata dichiarazione di conformità
			viewData.B1_1 = fieldB1_1.GetCheckedRadioButtonValue<int>(B1_1ValueToRadioIdMap, B1_1ValueDefault).ToString();

			// B1_2 è stato rilasciato manuale di uso e manutenzione
			viewData.B1_2 = fieldB1_2.GetCheckedRadioButtonValue<int>(B1_2ValueToRadioIdMap, B1_2ValueDefault).ToString();

			// B1_3 è stata prodotta copia rapporto controllo efficienza precedente
			viewData.B1_3 = fieldB1_3.GetCheckedRadioButtonValue<int>(B1_3ValueToRadioIdMap, B1_3ValueDefault).ToString();

			// B1_4 il Generatore è dotato di scambiatore di calore a condensazione
			viewData.B1_4 = fieldB1_4.GetCheckedRadioButtonValue<int>(B1_4ValueToRadioIdMap, B1_4ValueDefault).ToString();
		}

		protected override void GetViewDataTabTermoregContab(ref RapportoControllo viewData)
		{
		}

		/// <summary>
		/// Parses each box to a nullable double, with null handed over as the default, then formats
		/// it back to a string for the record. The stored text is therefore the formatter's
		/// rendering, not the raw input. For example, a typed "21,50" is not kept as typed.
		/// </summary>
		protected override void GetViewDataTabMisurazioni(ref RapportoControllo viewData)
		{
			viewData.temp_fumi = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldTemperaturaEsterna.Text, null));
			viewData.Temp_Amb = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldTemperaturaMandataPrimario.Text, null));
			viewData.O2 = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldTemperaturaRitornoPrimario.Text, null));
			viewData.CO = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldTemperaturaMandataSecondario.Text, null));
			viewData.RenConPotNom = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldTemperaturaRitornoSecondario.Text, null));
			viewData.Co2 = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldPortataFluidoPrimario.Text, null));
			viewData.RendimentoMinimodiLegge = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldPotenzaTermica.Text, null));
		}

		#endregion
		#region "Impostazione componenti"

		/// <summary>
		/// Sets all eleven radio codes on data at once. When includi is true it writes "1", which
		/// the maps bind to the si buttons. When it is false it writes "0", the empty vuoto
		/// buttons. B5_9 being set before B5_7 has no effect, because each assignment is
		/// independent.
		/// </summary>
		protected override void ImpostaControlli(bool includi)
		{
			data.B1_1 = (includi ? 1 : 0).ToString();
			data.B1_2 = (includi ? 1 : 0).ToString();
			data.B1_3 = (includi ? 1 : 0).ToString();
			data.B1_4 = (includi ? 1 : 0).ToString();
			data.B2_1 = (includi ? 1 : 0).ToString();
			data.B2_4 = (includi ? 1 : 0).ToString();
			data.B3_2 = (includi ? 1 : 0).ToString();
			data.B5_4 = (includi ? 1 : 0).ToString();
			data.B5_5 = (includi ? 1 : 0).ToString();
			data.B5_9 = (includi ? 1 : 0).ToString();
			data.B5_7 = (includi ? 1 : 0).ToString();
		}



		#endregion
	}
}
