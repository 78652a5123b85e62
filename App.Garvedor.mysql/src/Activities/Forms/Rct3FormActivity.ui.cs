/*
 * Holds the widget-facing half of Rct3FormActivity: the static tables linking stored radio codes
 * to radio button ids, the default code for each group, the view fields, and the Initialize
 * overrides that fill those fields with FindViewById and wire decimal handling. Each map and the
 * matching Initialize method name the same resource ids. The Bind and Get methods in the other
 * partial use the maps in both directions. A new answer therefore needs its button in the layout,
 * its entry in the map and its lookup here. The print model option table and an empty validation
 * map are also handed to the base class.
 */
using Android.App;
using AndroidX.AppCompat.App;
using Android.Views;
using Google.Android.Material.Tabs;
using Android.Widget;
using Android.Text;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.GarveDor.Services.Validators;
using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using System.Collections.Generic;
using System.Linq;
using AlveRen.Parsing;
using App.Garvedor.mysql.Helpers;

namespace App.Garvedor.mysql.Activities.Forms
{
	public partial class Rct3FormActivity
	{

		#region "Constant"

		/// <summary>
		/// Built once when the type is first used. Each Rct3ModelloStampaValues entry becomes a
		/// pair whose key is its value upper-cased with the invariant culture and whose value is
		/// its display text. ToDictionary throws on a duplicate key, so two values that differ only
		/// in letter case would make the type fail to initialize.
		/// </summary>
		protected static readonly Dictionary<string, string> modelloStampaOptions = new EnumerationOptionsProvider<Rct3ModelloStampaValues, string>()
			.GetValueDisplayOptions()
			.ToDictionary(x => x.Key.ToString().ToUpperInvariant(), x => x.Value);

		/// <summary>
		/// Documentazione groups use three codes: 0 for the empty vuoto button, 1 for si and 2 for
		/// no. The same number is what gets stored as a string on the record, so B1_1 = "2" means
		/// the no button.
		/// </summary>
		protected static readonly Dictionary<int, int> B1_1ValueToRadioIdMap = new Dictionary<int, int>
		{
			{ 0, Resource.Id.rct_form_tab_documenti_0_rbtn_dichiarazione_conformita_vuoto },
			{ 1, Resource.Id.rct_form_tab_documenti_0_rbtn_dichiarazione_conformita_si },
			{ 2, Resource.Id.rct_form_tab_documenti_0_rbtn_dichiarazione_conformita_no },
		};

		/// <summary>
		/// Uses the same three-code layout for B1_2. Keys must stay unique within a map, and each
		/// id must be the one InitializeTabDocumentazione looks up for the same group.
		/// </summary>
		protected static readonly Dictionary<int, int> B1_2ValueToRadioIdMap = new Dictionary<int, int>
		{
			{ 0, Resource.Id.rct_form_tab_documenti_0_rbtn_manuale_uso_manutenzione_vuoto },
			{ 1, Resource.Id.rct_form_tab_documenti_0_rbtn_manuale_uso_manutenzione_si },
			{ 2, Resource.Id.rct_form_tab_documenti_0_rbtn_manuale_uso_manutenzione_no },
		};

		/// <summary>
		/// Maps B1_3 in the same way. Its ids must also exist in form_activity_rct_3, or the view
		/// holds no button for that code.
		/// </summary>
		protected static readonly Dictionary<int, int> B1_3ValueToRadioIdMap = new Dictionary<int, int>
		{
			{ 0, Resource.Id.rct_form_tab_documenti_0_rbtn_copia_rapporto_efficienza_precedente_vuoto },
			{ 1, Resource.Id.rct_form_tab_documenti_0_rbtn_copia_rapporto_efficienza_precedente_si },
			{ 2, Resource.Id.rct_form_tab_documenti_0_rbtn_copia_rapporto_efficienza_precedente_no },
		};

		/// <summary>
		/// Keeps the layout's spelling of these ids, so renaming them means changing this map,
		/// InitializeTabDocumentazione and the layout together.
		/// </summary>
		protected static readonly Dictionary<int, int> B1_4ValueToRadioIdMap = new Dictionary<int, int>
		{
			{ 0, Resource.Id.rct_form_tab_documenti_0_rbtn_scambiatore_calore_condensazioine_vuoto },
			{ 1, Resource.Id.rct_form_tab_documenti_0_rbtn_scambiatore_calore_condensazioine_si },
			{ 2, Resource.Id.rct_form_tab_documenti_0_rbtn_scambiatore_calore_condensazioine_no },
		};

		/// <summary>
		/// Controlli groups add a fourth code, 3, for the nc button. For example, a record holding
		/// "3" in B2_1 checks scoppio_nc, and saving with that button checked writes "3" back.
		/// </summary>
		protected static readonly Dictionary<int, int> B2_1ValueToRadioIdMap = new Dictionary<int, int>
		{
			{ 0, Resource.Id.rct_form_tab_controlli_0_rbtn_scoppio_vuoto },
			{ 1, Resource.Id.rct_form_tab_controlli_0_rbtn_scoppio_si },
			{ 2, Resource.Id.rct_form_tab_controlli_0_rbtn_scoppio_no },
			{ 3, Resource.Id.rct_form_tab_controlli_0_rbtn_scoppio_nc },
		};

		/// <summary>
		/// Maps B2_4 with the same 0 to 3 layout. The ids share the tiraggio_sufficiente_neibile
		/// prefix used in InitializeTabControlli.
		/// </summary>
		protected static readonly Dictionary<int, int> B2_4ValueToRadioIdMap = new Dictionary<int, int>
		{
			{ 0, Resource.Id.rct_form_tab_controlli_0_rbtn_tiraggio_sufficiente_neibile_vuoto },
			{ 1, Resource.Id.rct_form_tab_controlli_0_rbtn_tiraggio_sufficiente_neibile_si },
			{ 2, Resource.Id.rct_form_tab_controlli_0_rbtn_tiraggio_sufficiente_neibile_no },
			{ 3, Resource.Id.rct_form_tab_controlli_0_rbtn_tiraggio_sufficiente_neibile_nc },
		};

		/// <summary>
		/// Maps B3_2 with the same four codes. A code outside 0 to 3 has no entry here.
		/// </summary>
		protected static readonly Dictionary<int, int> B3_2ValueToRadioIdMap = new Dictionary<int, int>
		{
			{ 0, Resource.Id.rct_form_tab_controlli_0_rbtn_condotte_tracce_corrosione_vuoto },
			{ 1, Resource.Id.rct_form_tab_controlli_0_rbtn_condotte_tracce_corrosione_si },
			{ 2, Resource.Id.rct_form_tab_controlli_0_rbtn_condotte_tracce_corrosione_no },
			{ 3, Resource.Id.rct_form_tab_controlli_0_rbtn_condotte_tracce_corrosione_nc },
		};

		/// <summary>
		/// Maps B5_4 with the same four codes, for the existence question of its group.
		/// </summary>
		protected static readonly Dictionary<int, int> B5_4ValueToRadioIdMap = new Dictionary<int, int>
		{
			{ 0, Resource.Id.rct_form_tab_controlli_0_rbtn_esistenza_regolazioni_climatiche_vuoto },
			{ 1, Resource.Id.rct_form_tab_controlli_0_rbtn_esistenza_regolazioni_climatiche_si },
			{ 2, Resource.Id.rct_form_tab_controlli_0_rbtn_esistenza_regolazioni_climatiche_no },
			{ 3, Resource.Id.rct_form_tab_controlli_0_rbtn_esistenza_regolazioni_climatiche_nc },
		};

		/// <summary>
		/// Maps B5_5 with the same four codes, keyed by the same ids looked up for fieldB5_5.
		/// </summary>
		protected static readonly Dictionary<int, int> B5_5ValueToRadioIdMap = new Dictionary<int, int>
		{
			{ 0, Resource.Id.rct_form_tab_controlli_0_rbtn_funzionamento_regolazioni_climatiche_vuoto },
			{ 1, Resource.Id.rct_form_tab_controlli_0_rbtn_funzionamento_regolazioni_climatiche_si },
			{ 2, Resource.Id.rct_form_tab_controlli_0_rbtn_funzionamento_regolazioni_climatiche_no },
			{ 3, Resource.Id.rct_form_tab_controlli_0_rbtn_funzionamento_regolazioni_climatiche_nc },
		};

		/// <summary>
		/// Maps B5_7 with the same four codes, using the temporizzatore_circolatore ids.
		/// </summary>
		protected static readonly Dictionary<int, int> B5_7ValueToRadioIdMap = new Dictionary<int, int>
		{
			{ 0, Resource.Id.rct_form_tab_controlli_0_rbtn_temporizzatore_circolatore_vuoto },
			{ 1, Resource.Id.rct_form_tab_controlli_0_rbtn_temporizzatore_circolatore_si },
			{ 2, Resource.Id.rct_form_tab_controlli_0_rbtn_temporizzatore_circolatore_no },
			{ 3, Resource.Id.rct_form_tab_controlli_0_rbtn_temporizzatore_circolatore_nc },
		};

		/// <summary>
		/// Last of the controlli maps. B5_9 follows the same 0 to 3 layout as the other six.
		/// </summary>
		protected static readonly Dictionary<int, int> B5_9ValueToRadioIdMap = new Dictionary<int, int>
		{
			{ 0, Resource.Id.rct_form_tab_controlli_0_rbtn_termostato_ambiente_vuoto },
			{ 1, Resource.Id.rct_form_tab_controlli_0_rbtn_termostato_ambiente_si },
			{ 2, Resource.Id.rct_form_tab_controlli_0_rbtn_termostato_ambiente_no },
			{ 3, Resource.Id.rct_form_tab_controlli_0_rbtn_termostato_ambiente_nc },
		};


		/// <summary>
		/// Every group defaults to 0, the empty button. This is the value passed with each map both
		/// when binding and when reading back, so changing one default changes that group's
		/// behaviour in both directions.
		/// </summary>
		protected const int B1_1ValueDefault = 0;
		protected const int B1_2ValueDefault = 0;
		protected const int B1_3ValueDefault = 0;
		protected const int B1_4ValueDefault = 0;
		protected const int B2_1ValueDefault = 0;
		protected const int B2_4ValueDefault = 0;
		protected const int B3_2ValueDefault = 0;
		protected const int B5_4ValueDefault = 0;
		protected const int B5_5ValueDefault = 0;
		protected const int B5_7ValueDefault = 0;
		protected const int B5_9ValueDefault = 0;

		#endregion


		#region "Declaration Controlli Components"

		/// <summary>
		/// Holds each controlli group as its RadioGroup plus four buttons. The Bind and Get code
		/// reads and sets the selection only through the RadioGroup fields.
		/// </summary>
		private RadioGroup fieldB2_1;
		private RadioButton fieldB2_1Si;
		private RadioButton fieldB2_1No;
		private RadioButton fieldB2_1Nc;
		private RadioButton fieldB2_1Vuoto;
		private RadioGroup fieldB2_4;
		private RadioButton fieldB2_4Si;
		private RadioButton fieldB2_4No;
		private RadioButton fieldB2_4Nc;
		private RadioButton fieldB2_4Vuoto;
		private RadioGroup fieldB3_2;
		private RadioButton fieldB3_2Si;
		private RadioButton fieldB3_2No;
		private RadioButton fieldB3_2Nc;
		private RadioButton fieldB3_2Vuoto;
		private RadioGroup fieldB5_4;
		private RadioButton fieldB5_4Si;
		private RadioButton fieldB5_4No;
		private RadioButton fieldB5_4Nc;
		private RadioButton fieldB5_4Vuoto;
		private RadioGroup fieldB5_5;
		private RadioButton fieldB5_5Si;
		private RadioButton fieldB5_5No;
		private RadioButton fieldB5_5Nc;
		private RadioButton fieldB5_5Vuoto;
		private RadioGroup fieldB5_9;
		private RadioButton fieldB5_9Si;
		private RadioButton fieldB5_9No;
		private RadioButton fieldB5_9Nc;
		private RadioButton fieldB5_9Vuoto;
		private RadioGroup fieldB5_7;
		private RadioButton fieldB5_7Si;
		private RadioButton fieldB5_7No;
		private RadioButton fieldB5_7Nc;
		private RadioButton fieldB5_7Vuoto;
		/// <summary>
		/// Documentazione groups have no Nc button, matching their three-entry maps.
		/// </summary>
		private RadioGroup fieldB1_1;
		private RadioButton fieldB1_1Si;
		private RadioButton fieldB1_1No;
		private RadioButton fieldB1_1Vuoto;
		private RadioGroup fieldB1_2;
		private RadioButton fieldB1_2Si;
		private RadioButton fieldB1_2No;
		private RadioButton fieldB1_2Vuoto;
		private RadioGroup fieldB1_3;
		private RadioButton fieldB1_3Si;
		private RadioButton fieldB1_3No;
		private RadioButton fieldB1_3Vuoto;
		private RadioGroup fieldB1_4;
		private RadioButton fieldB1_4Si;
		private RadioButton fieldB1_4No;
		private RadioButton fieldB1_4Vuoto;
		/// <summary>
		/// Decimal inputs for the Misurazioni tab. The record property each one holds is decided by
		/// the pairs in the Bind and Get methods, not by these field names.
		/// </summary>
		private EditText fieldTemperaturaEsterna;
		private EditText fieldTemperaturaMandataPrimario;
		private EditText fieldTemperaturaRitornoPrimario;
		private EditText fieldTemperaturaMandataSecondario;
		private EditText fieldTemperaturaRitornoSecondario;
		private EditText fieldPortataFluidoPrimario;
		private EditText fieldPotenzaTermica;
		/// <summary>
		/// Assigned in InitializeTabApparecchio after the base lookups.
		/// </summary>
		private TextView fieldTipoAlimentazione;
		private TextView fieldFluidoTermovettore;
		private TextView fieldUsoGeneratoreClimatizzazioneInvernale;
		private TextView fieldUsoGeneratoreProduzioneAcquaCaldaSanitaria;

		#endregion

		#region "Controlli References"

		/// <summary>
		/// Nothing to look up for TermoregContab on this form, in line with its empty Bind and Get
		/// overrides.
		/// </summary>
		protected override void InitializeTabTermoregContab()
		{
		}

		/// <summary>
		/// FindViewById searches the activity's current content view, so the layout holding these
		/// ids must already be set. An id missing from it leaves the field null, and the first use
		/// of that field then throws.
		/// </summary>
		protected override void InitializeTabControlli()
		{
			// Looks up each group id first, then the button ids that the group's map lists for
			// codes 1, 2, 3 and 0.
			fieldB2_1 = FindViewById<RadioGroup>(Resource.Id.rct_form_tab_controlli_0_rbtn_scoppio);
			fieldB2_1Si = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_scoppio_si);
			fieldB2_1No = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_scoppio_no);
			fieldB2_1Nc = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_scoppio_nc);
			fieldB2_1Vuoto = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_scoppio_vuoto);
			fieldB2_4 = FindViewById<RadioGroup>(Resource.Id.rct_form_tab_controlli_0_rbtn_tiraggio_sufficiente_neibile);
			fieldB2_4Si = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_tiraggio_sufficiente_neibile_si);
			fieldB2_4No = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_tiraggio_sufficiente_neibile_no);
			fieldB2_4Nc = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_tiraggio_sufficiente_neibile_nc);
			fieldB2_4Vuoto = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_tiraggio_sufficiente_neibile_vuoto);
			fieldB3_2 = FindViewById<RadioGroup>(Resource.Id.rct_form_tab_controlli_0_rbtn_condotte_tracce_corrosione);
			fieldB3_2Si = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_condotte_tracce_corrosione_si);
			fieldB3_2No = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_condotte_tracce_corrosione_no);
			fieldB3_2Nc = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_condotte_tracce_corrosione_nc);
			fieldB3_2Vuoto = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_condotte_tracce_corrosione_vuoto);
			fieldB5_4 = FindViewById<RadioGroup>(Resource.Id.rct_form_tab_controlli_0_rbtn_esistenza_regolazioni_climatiche);
			fieldB5_4Si = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_esistenza_regolazioni_climatiche_si);
			fieldB5_4No = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_esistenza_regolazioni_climatiche_no);
			fieldB5_4Nc = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_esistenza_regolazioni_climatiche_nc);
			fieldB5_4Vuoto = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_esistenza_regolazioni_climatiche_vuoto);
			fieldB5_5 = FindViewById<RadioGroup>(Resource.Id.rct_form_tab_controlli_0_rbtn_funzionamento_regolazioni_climatiche);
			fieldB5_5Si = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_funzionamento_regolazioni_climatiche_si);
			fieldB5_5No = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_funzionamento_regolazioni_climatiche_no);
			fieldB5_5Nc = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_funzionamento_regolazioni_climatiche_nc);
			fieldB5_5Vuoto = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_funzionamento_regolazioni_climatiche_vuoto);
			fieldB5_9 = FindViewById<RadioGroup>(Resource.Id.rct_form_tab_controlli_0_rbtn_termostato_ambiente);
			fieldB5_9Si = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_termostato_ambiente_si);
			fieldB5_9No = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_termostato_ambiente_no);
			fieldB5_9Nc = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_termostato_ambiente_nc);
			fieldB5_9Vuoto = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_termostato_ambiente_vuoto);
			fieldB5_7 = FindViewById<RadioGroup>(Resource.Id.rct_form_tab_controlli_0_rbtn_temporizzatore_circolatore);
			fieldB5_7Si = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_temporizzatore_circolatore_si);
			fieldB5_7No = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_temporizzatore_circolatore_no);
			fieldB5_7Nc = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_temporizzatore_circolatore_nc);
			fieldB5_7Vuoto = FindViewById<RadioButton>(Resource.Id.rct_form_tab_controlli_0_rbtn_temporizzatore_circolatore_vuoto);
		}

		/// <summary>
		/// Looks up the four B1 groups and their si, no and vuoto buttons, using the same ids as
		/// the B1 maps.
		/// </summary>
		protected override void InitializeTabDocumentazione()
		{
			fieldB1_1 = FindViewById<RadioGroup>(Resource.Id.rct_form_tab_documenti_0_rbtn_dichiarazione_conformita);
			fieldB1_1Si = FindViewById<RadioButton>(Resource.Id.rct_form_tab_documenti_0_rbtn_dichiarazione_conformita_si);
			fieldB1_1No = FindViewById<RadioButton>(Resource.Id.rct_form_tab_documenti_0_rbtn_dichiarazione_conformita_no);
			fieldB1_1Vuoto = FindViewById<RadioButton>(Resource.Id.rct_form_tab_documenti_0_rbtn_dichiarazione_conformita_vuoto);
			fieldB1_2 = FindViewById<RadioGroup>(Resource.Id.rct_form_tab_documenti_0_rbtn_manuale_uso_manutenzione);
			fieldB1_2Si = FindViewById<RadioButton>(Resource.Id.rct_form_tab_documenti_0_rbtn_manuale_uso_manutenzione_si);
			fieldB1_2No = FindViewById<RadioButton>(Resource.Id.rct_form_tab_documenti_0_rbtn_manuale_uso_manutenzione_no);
			fieldB1_2Vuoto = FindViewById<RadioButton>(Resource.Id.rct_form_tab_documenti_0_rbtn_manuale_uso_manutenzione_vuoto);
			fieldB1_3 = FindViewById<RadioGroup>(Resource.Id.rct_form_tab_documenti_0_rbtn_copia_rapporto_efficienza_precedente);
			fieldB1_3Si = FindViewById<RadioButton>(Resource.Id.rct_form_tab_documenti_0_rbtn_copia_rapporto_efficienza_precedente_si);
			fieldB1_3No = FindViewById<RadioButton>(Resource.Id.rct_form_tab_documenti_0_rbtn_copia_rapporto_efficienza_precedente_no);
			fieldB1_3Vuoto = FindViewById<RadioButton>(Resource.Id.rct_form_tab_documenti_0_rbtn_copia_rapporto_efficienza_precedente_vuoto);
			fieldB1_4 = FindViewById<RadioGroup>(Resource.Id.rct_form_tab_documenti_0_rbtn_scambiatore_calore_condensazioine);
			fieldB1_4Si = FindViewById<RadioButton>(Resource.Id.rct_form_tab_documenti_0_rbtn_scambiatore_calore_condensazioine_si);
			fieldB1_4No = FindViewById<RadioButton>(Resource.Id.rct_form_tab_documenti_0_rbtn_scambiatore_calore_condensazioine_no);
			fieldB1_4Vuoto = FindViewById<RadioButton>(Resource.Id.rct_form_tab_documenti_0_rbtn_scambiatore_calore_condensazioine_vuoto);
		}

		/// <summary>
		/// Calls the base first so the fields it owns are set, then looks up the four views this
		/// form adds on the Apparecchio tab.
		/// </summary>
		protected override void InitializeTabApparecchio()
		{
			base.InitializeTabApparecchio();
			fieldUsoGeneratoreClimatizzazioneInvernale = FindViewById<TextView>(Resource.Id.rct_form_tab_apparecchio_0_gruppoFluidoTermovettore);
			fieldUsoGeneratoreProduzioneAcquaCaldaSanitaria = FindViewById<TextView>(Resource.Id.rct_form_tab_apparecchio_0_gruppoUsoAcquaSanitaria);
			fieldTipoAlimentazione = FindViewById<TextView>(Resource.Id.rct_form_tab_apparecchio_0_box_alimentazione_radio_button_01);
			fieldFluidoTermovettore = FindViewById<TextView>(Resource.Id.rct_form_tab_apparecchio_0_rbtn_metano_radio_button_01);
		}

		/// <summary>
		/// Looks up the seven decimal boxes, then subscribes the shared decimal handler to each
		/// one's AfterTextChanged. Every call adds one more subscription per box, so the handler
		/// runs once for each time this method has run.
		/// </summary>
		protected override void InitializeTabMisurazioni()
		{
			fieldTemperaturaEsterna = FindViewById<EditText>(Resource.Id.rct_form_tab_misure_0_fld_misure_professionale_primo_controllo_temperatura_mandata_in);
			fieldTemperaturaMandataPrimario = FindViewById<EditText>(Resource.Id.rct_form_tab_misure_0_fld_misure_professionale_secondo_controllo_temperatura_mandata_out);
			fieldTemperaturaRitornoPrimario = FindViewById<EditText>(Resource.Id.rct_form_tab_misure_0_fld_misure_professionale_secondo_controllo_differenziale_temperatura);
			fieldTemperaturaMandataSecondario = FindViewById<EditText>(Resource.Id.rct_form_tab_misure_0_fld_misure_professionale_temperatura_mandata_out);
			fieldTemperaturaRitornoSecondario = FindViewById<EditText>(Resource.Id.rct_form_tab_misure_0_fld_misure_professionale_potenza_utile_reale);
			fieldPortataFluidoPrimario = FindViewById<EditText>(Resource.Id.rct_form_tab_misure_0_fld_misure_professionale_rendimento_minimo_di_legge);
			fieldPotenzaTermica = FindViewById<EditText>(Resource.Id.rct_form_tab_misure_0_fld_misure_professionale_rendimento_combustione);

			// All seven boxes get the same handler, so their edits are processed alike. The
			// subscription order has no effect.
			fieldTemperaturaEsterna.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
			fieldTemperaturaMandataPrimario.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
			fieldTemperaturaRitornoPrimario.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
			fieldPortataFluidoPrimario.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
			fieldTemperaturaMandataSecondario.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
			fieldTemperaturaRitornoSecondario.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
			fieldPotenzaTermica.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
		}

		#endregion

		#region "Map to Validation"

		/// <summary>
		/// Initialized empty, so no field name on this form resolves to a validation summary view
		/// id. A field that needs a summary entry is added here as a name to id pair.
		/// </summary>
		protected override Dictionary<string, int> FieldToValidationSummaryIdMap { get; set; } = new Dictionary<string, int>{};

		#endregion
	}
}
