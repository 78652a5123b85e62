using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using Google.Android.Material.Tabs;
using Google.Android.Material.TextField;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Activities;
using FluentValidation;
using AlveRen.Domain.SeedWork.ValueOptions;
using App.Garvedor.mysql.Activities.Forms;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Validators;
using AlveRen.Domain.SeedWork.Enumerations;
using AlveRen.GarveDor.Domain.Aggregates.Macchine;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.Parsing;
using AlertDialog = Android.App.AlertDialog;
using Application = Android.App.Application;
using RctBiomassaModelloStampaValues = AlveRen.GarveDor.Domain.Aggregates.RapportiControllo.RctBiomassaModelloStampaValues;

namespace App.Garvedor.mysql.Activities.Forms
{
    [Activity(Label = "@string/activity_label_form_rct_biomassa", Theme = "@style/AppTheme.NoActionBar", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.AdjustResize)]

    public class RctBiomassaFormActivity : RctFormActivity
    {
        // Impianto Controlli

        protected static readonly Dictionary<int, int> B1_1ValueToRadioIdMap = new Dictionary<int, int>() { { 0, Resource.Id.FormRctBiomassaFie25B1_1RbVuoto_}, { 1, Resource.Id.FormRctBiomassaFie25B1_1RbYes_}, {2, Resource.Id.FormRctBiomassaFie25B1_1RbNo_} };
        protected static readonly Dictionary<int, int> B1_2ValueToRadioIdMap = new Dictionary<int, int>() { { 0, Resource.Id.FormRctBiomassaFie25B1_2RbVuoto_}, { 1, Resource.Id.FormRctBiomassaFie25B1_2RbYes_}, {2, Resource.Id.FormRctBiomassaFie25B1_2RbNo_} };
        protected static readonly Dictionary<int, int> B1_3ValueToRadioIdMap = new Dictionary<int, int>() { { 0, Resource.Id.FormRctBiomassaFie25B1_3RbVuoto_}, { 1, Resource.Id.FormRctBiomassaFie25B1_3RbYes_ }, {2, Resource.Id.FormRctBiomassaFie25B1_3RbNo_} };
        protected static readonly Dictionary<int, int> B1_4ValueToRadioIdMap = new Dictionary<int, int>() { { 0, Resource.Id.FormRctBiomassaFie25B1_4RbVuoto_}, { 1, Resource.Id.FormRctBiomassaFie25B1_4RbYes_}, {2, Resource.Id.FormRctBiomassaFie25B1_4RbNo_} };
        protected static readonly Dictionary<int, int> B2_1ValueToRadioIdMap = new Dictionary<int, int>() { { 0, Resource.Id.FormRctBiomassaFie25B2_1RbVuoto_}, { 1, Resource.Id.FormRctBiomassaFie25B2_1RbYes_}, {2, Resource.Id.FormRctBiomassaFie25B2_1RbNo_}, {3, Resource.Id.FormRctBiomassaFie25B2_1RbNa_} };
        protected static readonly Dictionary<int, int> B2_2ValueToRadioIdMap = new Dictionary<int, int>() { { 0, Resource.Id.FormRctBiomassaFie25B2_2RbVuoto_}, { 1, Resource.Id.FormRctBiomassaFie25B2_2RbYes_}, {2, Resource.Id.FormRctBiomassaFie25B2_2RbNo_}, {3, Resource.Id.FormRctBiomassaFie25B2_2RbNa_} };
        private static readonly Dictionary<int, int> B2_3ValueToRadioIdMap = new Dictionary<int, int>() { { 0, Resource.Id.FormRctBiomassaFie25B2_3RbVuoto_}, { 1, Resource.Id.FormRctBiomassaFie25B2_3RbYes_}, {2, Resource.Id.FormRctBiomassaFie25B2_3RbNo_}, {3, Resource.Id.FormRctBiomassaFie25B2_3RbNa_} };
        protected static readonly Dictionary<int, int> B2_4ValueToRadioIdMap = new Dictionary<int, int>() { { 0, Resource.Id.FormRctBiomassaFie25B2_4RbVuoto_}, { 1, Resource.Id.FormRctBiomassaFie25B2_4RbYes_}, {2, Resource.Id.FormRctBiomassaFie25B2_4RbNo_}, {3, Resource.Id.FormRctBiomassaFie25B2_4RbNa_} };
        protected static readonly Dictionary<int, int> B3_2ValueToRadioIdMap = new Dictionary<int, int>() { { 0, Resource.Id.FormRctBiomassaFie25B3_2RbVuoto_}, { 1, Resource.Id.FormRctBiomassaFie25B3_2RbYes_}, {2, Resource.Id.FormRctBiomassaFie25B3_2RbNo_}, {3, Resource.Id.FormRctBiomassaFie25B3_2RbNa_} };
        protected static readonly Dictionary<int, int> B5_3ValueToRadioIdMap = new Dictionary<int, int>() { { 0, Resource.Id.FormRctBiomassaFie25B5_3RbVuoto_}, { 1, Resource.Id.FormRctBiomassaFie25B5_3RbYes_}, {2, Resource.Id.FormRctBiomassaFie25B5_3RbNo_}, {3, Resource.Id.FormRctBiomassaFie25B5_3RbNa_} };
        protected static readonly Dictionary<int, int> B5_4ValueToRadioIdMap = new Dictionary<int, int>() { { 0, Resource.Id.FormRctBiomassaFie25B5_4RbVuoto_}, { 1, Resource.Id.FormRctBiomassaFie25B5_4RbYes_}, {2, Resource.Id.FormRctBiomassaFie25B5_4RbNo_}, {3, Resource.Id.FormRctBiomassaFie25B5_4RbNa_} };
        protected static readonly Dictionary<int, int> B5_5ValueToRadioIdMap = new Dictionary<int, int>() { { 0, Resource.Id.FormRctBiomassaFie25B5_5RbVuoto_}, { 1, Resource.Id.FormRctBiomassaFie25B5_5RbYes_}, {2, Resource.Id.FormRctBiomassaFie25B5_5RbNo_}, {3, Resource.Id.FormRctBiomassaFie25B5_5RbNa_} };
        protected static readonly Dictionary<int, int> B5_6ValueToRadioIdMap = new Dictionary<int, int>() { { 0, Resource.Id.FormRctBiomassaFie25B5_6RbVuoto_}, { 1, Resource.Id.FormRctBiomassaFie25B5_6RbYes_}, {2, Resource.Id.FormRctBiomassaFie25B5_6RbNo_}, {3, Resource.Id.FormRctBiomassaFie25B5_6RbNa_} };
        protected static readonly Dictionary<int, int> B5_7ValueToRadioIdMap = new Dictionary<int, int>() { { 0, Resource.Id.FormRctBiomassaFie25B5_7RbVuoto_}, { 1, Resource.Id.FormRctBiomassaFie25B5_7RbYes_}, {2, Resource.Id.FormRctBiomassaFie25B5_7RbNo_}, {3, Resource.Id.FormRctBiomassaFie25B5_7RbNa_} };
        protected static readonly Dictionary<int, int> B5_9ValueToRadioIdMap = new Dictionary<int, int>() { { 0, Resource.Id.FormRctBiomassaFie25B5_9RbVuoto_}, { 1, Resource.Id.FormRctBiomassaFie25B5_9RbYes_}, {2, Resource.Id.FormRctBiomassaFie25B5_9RbNo_}, {3, Resource.Id.FormRctBiomassaFie25B5_9RbNa_} };              
        protected static readonly Dictionary<int, int> B6_1ValueToRadioIdMap = new Dictionary<int, int>() { { 0, Resource.Id.FormRctBiomassaFie25B6_1RbVuoto_}, { 1, Resource.Id.FormRctBiomassaFie25B6_1RbYes_}, {2, Resource.Id.FormRctBiomassaFie25B6_1RbNo_}, {3, Resource.Id.FormRctBiomassaFie25B6_1RbNa_} };
        /// <summary>
        /// Codes 1 and 2 are mapped the other way round from every other check here: 2 is Yes and 1
        /// is No. Values already saved and ImpostaControlli depend on this order, so do not make it
        /// match the others.
        /// </summary>
        protected static readonly Dictionary<int, int> B6_3ValueToRadioIdMap = new Dictionary<int, int>() { { 0, Resource.Id.FormRctBiomassaFie25B6_3RbVuoto_}, { 2, Resource.Id.FormRctBiomassaFie25B6_3RbYes_}, {1, Resource.Id.FormRctBiomassaFie25B6_3RbNo_}, {3, Resource.Id.FormRctBiomassaFie25B6_3RbNa_} };
        protected static readonly Dictionary<int, int> B6_4ValueToRadioIdMap = new Dictionary<int, int>() { { 0, Resource.Id.FormRctBiomassaFie25B6_4RbVuoto_}, { 1, Resource.Id.FormRctBiomassaFie25B6_4RbYes_}, {2, Resource.Id.FormRctBiomassaFie25B6_4RbNo_}, {3, Resource.Id.FormRctBiomassaFie25B6_4RbNa_} };

        // Impianto Controlli - Valori di default

        protected const int B1_1ValueDefault = 0;
        protected const int B1_2ValueDefault = 0;
        protected const int B1_3ValueDefault = 0;
        protected const int B1_4ValueDefault = 0;
        protected const int B2_1ValueDefault = 0;
        protected const int B2_2ValueDefault = 0;
        protected const int B2_3ValueDefault = 0;
        protected const int B2_4ValueDefault = 0;
        protected const int B3_2ValueDefault = 0;
        protected const int B5_3ValueDefault = 0;
        protected const int B5_4ValueDefault = 0;
        protected const int B5_5ValueDefault = 0;
        protected const int B5_6ValueDefault = 0;
        protected const int B5_7ValueDefault = 0;
        protected const int B5_9ValueDefault = 0;
        protected const int B6_1ValueDefault = 0;
        protected const int B6_3ValueDefault = 0;
        protected const int B6_4ValueDefault = 0;

        // Apparecchio

        protected static Dictionary<ModalitaEvacuazioneFumiValues, int> ModalitaEvacuazioneFumiValueToRadioIdMap = new Dictionary<ModalitaEvacuazioneFumiValues, int>() { { ModalitaEvacuazioneFumiValues.Naturale, Resource.Id.FormRctBiomassaFie25TiraggioRbTuboDiScarico_ },{ ModalitaEvacuazioneFumiValues.Forzata, Resource.Id.FormRctBiomassaFie25TiraggioRbAspirazioneForzata_ }, {ModalitaEvacuazioneFumiValues.Vuoto, Resource.Id.FormRctBiomassaFie25TiraggioRbVuoto_} };
        protected const ModalitaEvacuazioneFumiValues ModalitaEvacuazioneFumiValueDefault = ModalitaEvacuazioneFumiValues.Vuoto;
        protected static Dictionary<bool , int> PlaccaCaminoValueToRadioIdMap = new Dictionary<bool , int>() { { true, Resource.Id.FormRctBiomassaFie25PlaccaCaminoRbSi_ }, {false, Resource.Id.FormRctBiomassaFie25PlaccaCaminoRbNo_} };
        protected const bool PlaccaCaminoValueDefault = false;
        protected static Dictionary<bool, int> MarcaturaCeeValueToRadioIdMap = new Dictionary<bool , int>() { {true, Resource.Id.FormRctBiomassaFie25MarcaturaCeeRbSi_ }, {false, Resource.Id.FormRctBiomassaFie25MarcaturaCeeRbNo_} };
        protected const bool MarcaturaCeeValueDefault = false;
        /// <summary>
        /// Only two codes exist: 0 is air from outside and 1 is air from the installation room. On
        /// the record this is kept as the text "True" or "False" in tipo_C, not as a number.
        /// </summary>
        protected static Dictionary<int, int> AriaComburenteValueToRadioIdMap = new Dictionary<int, int>() { { 0, Resource.Id.FormRctBiomassaFie25AriaComburenteRbDaEsterno_ }, { 1, Resource.Id.FormRctBiomassaFie25AriaComburenteRbDaLocaleInstallazione_ } };
        protected const int AriaComburenteValueDefault = 0;
        /// <summary>
        /// The stored codes start at 1 (1 automatic, 2 semiautomatic, 3 manual), unlike the other
        /// groups here, which start at 0. The default of 3 therefore selects Manual.
        /// </summary>
        protected static Dictionary<int, int> ControlloAriaComburenteValueToRadioIdMap = new Dictionary<int, int>() { { 1, Resource.Id.FormRctBiomassaFie25ControlloAriaComburenteRbAutomatico_ }, { 2, Resource.Id.FormRctBiomassaFie25ControlloAriaComburenteRbSemiautomatico_ }, { 3, Resource.Id.FormRctBiomassaFie25ControlloAriaComburenteRbManuale_} };
        protected const int ControlloAriaComburenteValueDefault = 3;
        protected static Dictionary<int, int> CaricamentoCombustibileValueToRadioIdMap = new Dictionary<int, int>() { { 0, Resource.Id.FormRctBiomassaFie25CaricamentoCombustibileRbManuale_ }, { 1, Resource.Id.FormRctBiomassaFie25CaricamentoCombustibileRbAutomatico_ }, { 2, Resource.Id.FormRctBiomassaFie25CaricamentoCombustibileRbAutomaticoManuale_ } };
        protected const int CaricamentoCombustibileValueDefault = 0;

        // Impianto Documentazione - Controls

        protected RadioGroup fieldB1_1;
        protected RadioButton fieldB1_1Si;
        protected RadioButton fieldB1_1No;
        protected RadioButton fieldB1_1Vuoto;
        protected RadioGroup fieldB1_2;
        protected RadioButton fieldB1_2Si;
        protected RadioButton fieldB1_2No;
        protected RadioButton fieldB1_2Vuoto;
        protected RadioGroup fieldB1_3;
        protected RadioButton fieldB1_3Si;
        protected RadioButton fieldB1_3No;
        protected RadioButton fieldB1_3Vuoto;
        protected RadioGroup fieldB1_4;
        protected RadioButton fieldB1_4Si;
        protected RadioButton fieldB1_4No;
        protected RadioButton fieldB1_4Vuoto;

        // Impianto Controlli - Controls

        protected TextView fieldsetLabelApparecchioTiraggio;
        protected TextView fieldsetLabelApparecchioTipologiaCannaFumaria;
        protected TextView fieldsetLabelApparecchioGeneratoreDiCalore;
        protected TextView fieldsetLabelApparecchioBruciatore;
        protected LinearLayout fieldsetContentTiraggio;
        protected LinearLayout fieldsetContentTipologiaCannaFumaria;
        protected LinearLayout fieldsetContentGeneratoreDiCalore;
        protected LinearLayout fieldsetContentBruciatore;
        protected RadioGroup fieldB2_1;
        protected RadioButton fieldB2_1Si;
        protected RadioButton fieldB2_1No;
        protected RadioButton fieldB2_1Nc;
        protected RadioButton fieldB2_1Vuoto;
        protected RadioGroup fieldB2_2;
        protected RadioButton fieldB2_2Si;
        protected RadioButton fieldB2_2No;
        protected RadioButton fieldB2_2Nc;
        protected RadioButton fieldB2_2Vuoto;
        protected RadioGroup fieldB2_3;
        protected RadioButton fieldB2_3Si;
        protected RadioButton fieldB2_3No;
        protected RadioButton fieldB2_3Nc;
        protected RadioButton fieldB2_3Vuoto;
        protected RadioGroup fieldB2_4;
        protected RadioButton fieldB2_4Si;
        protected RadioButton fieldB2_4No;
        protected RadioButton fieldB2_4Nc;
        protected RadioButton fieldB2_4Vuoto;
        protected RadioGroup fieldB3_2;
        protected RadioButton fieldB3_2Si;
        protected RadioButton fieldB3_2No;
        protected RadioButton fieldB3_2Nc;
        protected RadioButton fieldB3_2Vuoto;
        protected RadioGroup fieldB5_4;
        protected RadioButton fieldB5_4Si;
        protected RadioButton fieldB5_4No;
        protected RadioButton fieldB5_4Nc;
        protected RadioButton fieldB5_4Vuoto;
        protected RadioGroup fieldB6_1;
        protected RadioButton fieldB6_1Si;
        protected RadioButton fieldB6_1No;
        protected RadioButton fieldB6_1Nc;
        protected RadioButton fieldB6_1Vuoto;
        protected RadioGroup fieldB5_6;
        protected RadioButton fieldB5_6Si;
        protected RadioButton fieldB5_6No;
        protected RadioButton fieldB5_6Nc;
        protected RadioButton fieldB5_6Vuoto;
        protected RadioGroup fieldB5_5;
        protected RadioButton fieldB5_5Si;
        protected RadioButton fieldB5_5No;
        protected RadioButton fieldB5_5Nc;
        protected RadioButton fieldB5_5Vuoto;
        protected RadioGroup fieldB5_9;
        protected RadioButton fieldB5_9Si;
        protected RadioButton fieldB5_9No;
        protected RadioButton fieldB5_9Nc;
        protected RadioButton fieldB5_9Vuoto;
        protected RadioGroup fieldB5_7;
        protected RadioButton fieldB5_7Si;
        protected RadioButton fieldB5_7No;
        protected RadioButton fieldB5_7Nc;
        protected RadioButton fieldB5_7Vuoto;

        protected RadioGroup fieldB5_3;
        protected RadioButton fieldB5_3Si;
        protected RadioButton fieldB5_3No;
        protected RadioButton fieldB5_3Nc;
        protected RadioButton fieldB5_3Vuoto;
        protected RadioGroup fieldB6_3;
        protected RadioButton fieldB6_3Si;
        protected RadioButton fieldB6_3No;
        protected RadioButton fieldB6_3Nc;
        protected RadioButton fieldB6_3Vuoto;
        protected RadioGroup fieldB6_4;
        protected RadioButton fieldB6_4Si;
        protected RadioButton fieldB6_4No;
        protected RadioButton fieldB6_4Nc;
        protected RadioButton fieldB6_4Vuoto;

        // Impianto Misurazioni - Controls

        protected EditText fieldTemperaturaFumi;
        protected EditText fieldTemperaturaAmbiente;
        protected EditText fieldO2;
        protected EditText fieldCO2;
        protected EditText fieldNOx;
        protected EditText fieldParticolatoPrimario;
        protected EditText fieldCOFumiSecchiSenzaAria;
        protected EditText fieldRendimentoCombustibile;
        protected EditText fieldRendimentoCombustioneMinimoLegge;

        // Apparecchio - Controls

        protected EditText fieldModuloTermico;
        protected TextView fieldCombustibile;
        protected Spinner fieldTecnologiaGeneratore;
        protected EditText fieldTecnologiaGeneratoreAltroDescrizione;
        protected Spinner fieldGruppoTermicoTipo;
        protected EditText fieldPotenzaTermicaNominale;
        protected EditText fieldPotenzaTermicaFocolare;
        protected EditText fieldPotenzaTermicaUtile;
        protected EditText fieldRendimentoTermicoMinimoDiLegge;
        protected EditText fieldRendimentoTermicoMinimo;
        protected EditText fieldRendimentoTermico;
        protected RadioGroup fieldTiraggio;
        protected RadioButton fieldTiraggioNaturale;
        protected RadioButton fieldTiraggioForzato;
        protected RadioButton fieldTiraggioVuoto;
        protected RadioGroup fieldPlaccaCamino;
        protected RadioButton fieldPlaccaCaminoSi;
        protected RadioButton fieldPlaccaCaminoNo;
        protected RadioGroup fieldMarcaturaCee;
        protected RadioButton fieldMarcaturaCeeSi;
        protected RadioButton fieldMarcaturaCeeNo;
        protected RadioGroup fieldControlloAriaComburente;
        protected RadioButton fieldControlloAriaComburenteManuale;
        protected RadioButton fieldControlloAriaComburenteAutomatico;
        protected RadioButton fieldControlloAriaComburenteSemiautomatico;
        protected RadioGroup fieldAriaComburente;
        protected RadioButton fieldAriaComburenteDaEsterno;
        protected RadioButton fieldAriaComburenteDaLocaleInstallazione;
        protected RadioGroup fieldCaricamentoCombustibile;
        protected RadioButton fieldCaricamentoCombustibileManuale;
        protected RadioButton fieldCaricamentoCombustibileAutomatico;
        protected RadioButton fieldCaricamentoCombustibileAutomaticoManuale;
        protected EditText fieldFornitoreCombustibile;
        protected EditText fieldConsumoCombustibile;


        // Base vars

        private IValidator<RapportoControllo> validator;

        protected override int ContentViewResourceId => Resource.Layout.FormRctBiomassa;
        protected override int EditTitleResourceId => Resource.String.value_home_actions_edit_rctb;
        protected override int CreateTitleResourceId => Resource.String.value_home_actions_create_rctb;

        protected override int TabTitlesArrayResourceId => Resource.Array.activity_form_rct_biomassa_tabs_titles;

        /// <summary>
        /// The order of these ids sets the tab order. GetTabIndexById looks a tab up by its
        /// position in this array, so reordering the array changes which tab each id resolves to.
        /// </summary>
        protected override int[] TabPanelResourceIds => new[] {
                Resource.Id.FormRctBiomassaTabLayoutTabApparecchio,
                Resource.Id.FormRctBiomassaTabLayoutTabControlliTecnici,
                Resource.Id.FormRctBiomassaTabLayoutTabControlliDocumentali,
                Resource.Id.FormRctBiomassaTabLayoutTabControlliMisurazioni,
                Resource.Id.FormRctBiomassaTabLayoutTabStampa,
                Resource.Id.FormRctBiomassaTabLayoutTabNote,
                Resource.Id.FormRctBiomassaTabLayoutTabRisultatoControlli,
                Resource.Id.FormRctBiomassaTabLayoutTabIntegrazione,
                Resource.Id.FormRctBiomassaTabLayoutTabFirma,
                Resource.Id.FormRctBiomassaTabLayoutTabFoto
            };

        protected override Dictionary<string, int> FieldToValidationSummaryIdMap {get;set;} = new Dictionary<string, int>();

        /// <summary>
        /// A new report starts with the Italy biomass print template.
        /// </summary>
        protected override string ModelloStampaDefault => RctBiomassaModelloStampaValues.RctBiomassaItalia.Value;
        protected override Dictionary<string, string> ModelloStampaOptions => modelloStampaOptions;

        protected override Dictionary<int, int> ApparecchioFieldsetLablToContentMap { get; } = new Dictionary<int, int>() { { Resource.Id.FormRctBiomassaApparecchioFieldset2TiraggioLabel_, Resource.Id.FormRctBiomassaApparecchioFieldset2Tiraggio_ }, { Resource.Id.FormRctBiomassaApparecchioFieldset3TipologiaCannaFumariaLabel_, Resource.Id.FormRctBiomassaApparecchioFieldset3TipologiaCannaFumaria_ }, { Resource.Id.FormRctBiomassaApparecchioFieldset4GeneratoreDiCaloreLabel_, Resource.Id.FormRctBiomassaApparecchioFieldset4GeneratoreDiCalore_ }, { Resource.Id.FormRctBiomassaApparecchioFieldsetBruciatoreLabel_, Resource.Id.FormRctBiomassaApparecchioFieldsetBruciatore_ } };

        /// <summary>
        /// The validator is built on first access and then reused for the life of the activity.
        /// </summary>
        public override IValidator<RapportoControllo> Validator => validator ?? (validator = new RctBiomassaValidator(Application.Context));

        /// <summary>
        /// The keys are turned to upper case with the invariant culture, so any lookup with a
        /// print-template value has to use the same casing.
        /// </summary>
        protected static readonly Dictionary<string, string> modelloStampaOptions = new EnumerationOptionsProvider<RctBiomassaModelloStampaValues, string>().GetValueDisplayOptions().ToDictionary(x => x.Key.ToString().ToUpperInvariant(), x => x.Value);

        protected override void AggiornaFormModelloStampa(string modelloStampa)
        {
            var tabControlli = TabLayout?.GetTabAt(TabLayoutHelper.GetTabIndexById(TabPanelResourceIds, Resource.Id.FormRctBiomassaTabLayoutTabControlliTecnici))?.View;

        var tabDocumentazione = TabLayout?.GetTabAt(TabLayoutHelper.GetTabIndexById(TabPanelResourceIds, Resource.Id.FormRctBiomassaTabLayoutTabControlliDocumentali))?.View;
		}

        // Tab methods

        protected override void BindDataToViewTabApparecchio()
        {
            base.BindDataToViewTabApparecchio();
            // The enum names of the option values are used as keys. This means condensazione must
            // hold that name for the spinner to preselect it.
            var tecnologiaGeneratoreOptions = new EnumOptionsProvider<BiomassaTecnologiaGeneratoreValues>().GetValueDisplayOptions().ToDictionary(x => x.Key.ToString(), x => x.Value);
        // The spinner's null entry has key "". The preselected index is the position of the stored
        // key among the options, or -1 when the key is empty or not among them. That index counts
        // the options only, not the null entry.
        SpinnerKvpAdapterHelper.SetAdapter(fieldTecnologiaGeneratore, tecnologiaGeneratoreOptions.ToList(), new KeyValuePair<string, string>("", string.Format(GetString(Resource.String.form_select_null_label), GetString(Resource.String.select_tecnology_generator_null_label))), !string.IsNullOrEmpty(data.condensazione) ? tecnologiaGeneratoreOptions.ContainsKey(data.condensazione) ? tecnologiaGeneratoreOptions.Keys.ToList().IndexOf(data.condensazione) : -1 : -1, Resource.Layout.GeneralSpinnerItemLayout);
        var gruppoTermicoTipoOptions = new EnumOptionsProvider<GruppoTermicoTipoValues>().GetValueDisplayOptions().ToDictionary(x => x.Key.ToString(), x => x.Value);
        // Here the null entry has key "0" instead of "". A stored GruppoTermicoGT of "0", or one
        // missing from the options, gives index -1.
        SpinnerKvpAdapterHelper.SetAdapter(fieldGruppoTermicoTipo, gruppoTermicoTipoOptions.ToList(), new KeyValuePair<string, string>("0", string.Format(GetString(Resource.String.form_select_null_label), GetString(Resource.String.select_tipology_boiler_null_label))), !string.IsNullOrEmpty(data.GruppoTermicoGT) ? gruppoTermicoTipoOptions.ContainsKey(data.GruppoTermicoGT) ? gruppoTermicoTipoOptions.Keys.ToList().IndexOf(data.GruppoTermicoGT) : -1 : -1, Resource.Layout.GeneralSpinnerItemLayout);
        fieldCombustibile.Text = data.DESC_COMB ?? "";
        EditTextHelper.NumberDecimalEditTextSetText(fieldPotenzaTermicaUtile, data.PotTermUtile ?? "");
        EditTextHelper.NumberDecimalEditTextSetText(fieldPotenzaTermicaFocolare, data.PotTerm ?? "");
        fieldTecnologiaGeneratoreAltroDescrizione.Text = data.Desc_Dest ?? "";
        // tiraggioNat is checked first, so if both flags are "True", the discharge pipe wins. A
        // flag counts only when it is exactly "True", so any other text, null included, falls
        // through to Vuoto.
        var modalitaEvacuazioneFumiValue = ModalitaEvacuazioneFumiValues.Vuoto;
            // The comparison is an exact, case-sensitive string equality, so "true" or "TRUE" do
            // not count as set.
            if (data.tiraggioNat == "True") modalitaEvacuazioneFumiValue = ModalitaEvacuazioneFumiValues.Naturale;
            else if (data.tiraggioFor == "True") modalitaEvacuazioneFumiValue = ModalitaEvacuazioneFumiValues.Forzata;
            RadioGroupHelper.SetCheckedRadioButton(fieldTiraggio, modalitaEvacuazioneFumiValue, ModalitaEvacuazioneFumiValueToRadioIdMap, ModalitaEvacuazioneFumiValues.Vuoto);
        // The chimney plate is stored in FunzionamentoStagno and the CE marking in tipo_B, each as
        // the text "True"/"False". Any other stored value selects No.
        RadioGroupHelper.SetCheckedRadioButton(fieldPlaccaCamino, data.FunzionamentoStagno == "True", PlaccaCaminoValueToRadioIdMap, false);
        RadioGroupHelper.SetCheckedRadioButton(fieldMarcaturaCee, data.tipo_B == "True", MarcaturaCeeValueToRadioIdMap, false);
        // tipo_C "True" becomes code 1 (from the installation room). Anything else becomes code 0
        // (from outside).
        RadioGroupHelper.SetCheckedRadioButton(fieldAriaComburente, ((data.tipo_C == "True") ? 1 : 0), AriaComburenteValueToRadioIdMap, 0);
        // Parser.ParseInt32 falls back to 0, but this map has no code 0. An empty or unparsable
        // idbruciatore therefore relies on the helper's default argument of 3 (manual).
        RadioGroupHelper.SetCheckedRadioButton(fieldControlloAriaComburente, AlveRen.Parsing.Parser.ParseInt32(data.idbruciatore, 0), ControlloAriaComburenteValueToRadioIdMap, 3);
        RadioGroupHelper.SetCheckedRadioButton(fieldCaricamentoCombustibile, AlveRen.Parsing.Parser.ParseInt32(data.CaricamentoCombustibile, 0), CaricamentoCombustibileValueToRadioIdMap, 0);
        fieldFornitoreCombustibile.Text = data.FornCombustibile ?? "";
        fieldConsumoCombustibile.Text = data.ConsumoCombustibile ?? "";
        }
        protected override void BindDataToViewTabControlli()
        {
            // Every check code goes through Parser.ParseInt32 with 0 as the fallback. An empty or
            // unparsable stored value therefore lands on the empty button, and so does a code
            // missing from the map if the helper's default is used.
            RadioGroupHelper.SetCheckedRadioButton(fieldB2_1, AlveRen.Parsing.Parser.ParseInt32(data.B2_1, 0), B2_1ValueToRadioIdMap, B2_1ValueDefault);
        RadioGroupHelper.SetCheckedRadioButton(fieldB2_4, AlveRen.Parsing.Parser.ParseInt32(data.B2_4, 0), B2_4ValueToRadioIdMap, B2_4ValueDefault);
        RadioGroupHelper.SetCheckedRadioButton(fieldB2_2, AlveRen.Parsing.Parser.ParseInt32(data.B2_2, 0), B2_2ValueToRadioIdMap, B2_2ValueDefault);
        RadioGroupHelper.SetCheckedRadioButton(fieldB2_3, AlveRen.Parsing.Parser.ParseInt32(data.B2_3, 0), B2_3ValueToRadioIdMap, B2_3ValueDefault);
        RadioGroupHelper.SetCheckedRadioButton(fieldB3_2, AlveRen.Parsing.Parser.ParseInt32(data.B3_2, 0), B3_2ValueToRadioIdMap, B3_2ValueDefault);
        RadioGroupHelper.SetCheckedRadioButton(fieldB5_4, AlveRen.Parsing.Parser.ParseInt32(data.B5_4, 0), B5_4ValueToRadioIdMap, B5_4ValueDefault);
        RadioGroupHelper.SetCheckedRadioButton(fieldB6_1, AlveRen.Parsing.Parser.ParseInt32(data.B6_1, 0), B6_1ValueToRadioIdMap, B6_1ValueDefault);
        RadioGroupHelper.SetCheckedRadioButton(fieldB5_6, AlveRen.Parsing.Parser.ParseInt32(data.B5_6, 0), B5_6ValueToRadioIdMap, B5_6ValueDefault);
        RadioGroupHelper.SetCheckedRadioButton(fieldB5_5, AlveRen.Parsing.Parser.ParseInt32(data.B5_5, 0), B5_5ValueToRadioIdMap, B5_5ValueDefault);
        RadioGroupHelper.SetCheckedRadioButton(fieldB5_9, AlveRen.Parsing.Parser.ParseInt32(data.B5_9, 0), B5_9ValueToRadioIdMap, B5_9ValueDefault);
        RadioGroupHelper.SetCheckedRadioButton(fieldB5_7, AlveRen.Parsing.Parser.ParseInt32(data.B5_7, 0), B5_7ValueToRadioIdMap, B5_7ValueDefault);
        RadioGroupHelper.SetCheckedRadioButton(fieldB5_3, AlveRen.Parsing.Parser.ParseInt32(data.B5_3, 0), B5_3ValueToRadioIdMap, B5_3ValueDefault);
        RadioGroupHelper.SetCheckedRadioButton(fieldB6_3, AlveRen.Parsing.Parser.ParseInt32(data.B6_3, 0), B6_3ValueToRadioIdMap, B6_3ValueDefault);
        RadioGroupHelper.SetCheckedRadioButton(fieldB6_4, AlveRen.Parsing.Parser.ParseInt32(data.B6_4, 0), B6_4ValueToRadioIdMap , B6_4ValueDefault);
        }
        protected override void BindDataToViewTabDocumentazione()
        {
            // The B1 maps have no code 3, so a stored 3 falls back to B1_xValueDefault, the empty
            // button.
            RadioGroupHelper.SetCheckedRadioButton(fieldB1_1, AlveRen.Parsing.Parser.ParseInt32(data.B1_1, 0), B1_1ValueToRadioIdMap, B1_1ValueDefault);
        RadioGroupHelper.SetCheckedRadioButton(fieldB1_2, AlveRen.Parsing.Parser.ParseInt32(data.B1_2, 0), B1_2ValueToRadioIdMap, B1_2ValueDefault);
        RadioGroupHelper.SetCheckedRadioButton(fieldB1_3, AlveRen.Parsing.Parser.ParseInt32(data.B1_3, 0), B1_3ValueToRadioIdMap, B1_3ValueDefault);
        RadioGroupHelper.SetCheckedRadioButton(fieldB1_4, AlveRen.Parsing.Parser.ParseInt32(data.B1_4, 0), B1_4ValueToRadioIdMap, B1_4ValueDefault);
        }
        protected override void BindDataToViewTabMisurazioni()
        {
            fieldModuloTermico.Text = data.ModuloTermico ?? "";
        // These measurement fields have no "?? """ fallback, unlike the power fields on the
        // appliance tab.
        EditTextHelper.NumberDecimalEditTextSetText(fieldTemperaturaFumi, data.temp_fumi);
        EditTextHelper.NumberDecimalEditTextSetText(fieldTemperaturaAmbiente, data.Temp_Amb);
        EditTextHelper.NumberDecimalEditTextSetText(fieldO2, data.O2);
        EditTextHelper.NumberDecimalEditTextSetText(fieldCO2, data.Co2);
        EditTextHelper.NumberDecimalEditTextSetText(fieldNOx, data.TNox);
        EditTextHelper.NumberDecimalEditTextSetText(fieldCOFumiSecchiSenzaAria, data.CO);
        EditTextHelper.NumberDecimalEditTextSetText(fieldRendimentoCombustibile, data.RenConPotNom);
        EditTextHelper.NumberDecimalEditTextSetText(fieldRendimentoCombustioneMinimoLegge, data.RendimentoMinimodiLegge);
        }

        /// <summary>
        /// The spinner keys are stored exactly as selected, so picking the null entry stores "" for
        /// condensazione and "0" for GruppoTermicoGT, the null keys set during binding.
        /// </summary>
        protected override void GetViewDataTabApparecchio(ref RapportoControllo viewData)
        {
            base.GetViewDataTabApparecchio(ref viewData);
            // Empty or unparsable power values become null before FormatDouble, so a blank field
            // is not stored as zero.
            viewData.PotTermUtile = ((AlveRen.GarveDor.Domain.Helpers.ParseHelper.ParseNullableDoubleOrDefault(fieldPotenzaTermicaUtile.Text, null)).FormatDouble());
            viewData.PotTerm = ((AlveRen.GarveDor.Domain.Helpers.ParseHelper.ParseNullableDoubleOrDefault(fieldPotenzaTermicaFocolare.Text, null)).FormatDouble());
            viewData.condensazione = SpinnerKvpAdapterHelper.GetSelectedKey(fieldTecnologiaGeneratore, new KeyValuePair<string, string>());
            viewData.Desc_Dest = fieldTecnologiaGeneratoreAltroDescrizione.Text;
            viewData.GruppoTermicoGT = SpinnerKvpAdapterHelper.GetSelectedKey(fieldGruppoTermicoTipo, new KeyValuePair<string, string>());
            // The three-way choice is written back as two flags, and both are always written. At
            // most one of them is "True", so a record saved here never has both set.
            var modalitaEvacuazioneFumiValue = RadioGroupHelper.GetCheckedRadioButtonValue(fieldTiraggio, ModalitaEvacuazioneFumiValueToRadioIdMap, ModalitaEvacuazioneFumiValues.Vuoto);
        if (modalitaEvacuazioneFumiValue == ModalitaEvacuazioneFumiValues.Naturale)
            {
                viewData.tiraggioNat = "True";
                viewData.tiraggioFor = "False";
            }
        else if (modalitaEvacuazioneFumiValue == ModalitaEvacuazioneFumiValues.Forzata)
            {
                viewData.tiraggioNat = "False";
                viewData.tiraggioFor = "True";
            }
            else
            {
                viewData.tiraggioNat = "False";
                viewData.tiraggioFor = "False";
            }
        // A group with nothing checked takes the default given, so an unchecked chimney plate or
        // CE marking is saved as "False".
        viewData.FunzionamentoStagno = RadioGroupHelper.GetCheckedRadioButtonValue(fieldPlaccaCamino, PlaccaCaminoValueToRadioIdMap, PlaccaCaminoValueDefault) ? "True" : "False";
            viewData.tipo_B = RadioGroupHelper.GetCheckedRadioButtonValue(fieldMarcaturaCee, MarcaturaCeeValueToRadioIdMap, MarcaturaCeeValueDefault) ? "True" : "False";
            viewData.idbruciatore = RadioGroupHelper.GetCheckedRadioButtonValue(fieldControlloAriaComburente, ControlloAriaComburenteValueToRadioIdMap, ControlloAriaComburenteValueDefault).ToString();
            // Only code 1 (from the installation room) becomes "True". Code 0 and the default both
            // become "False".
            viewData.tipo_C = ((RadioGroupHelper.GetCheckedRadioButtonValue(fieldAriaComburente, AriaComburenteValueToRadioIdMap, AriaComburenteValueDefault)) == 1) ? "True" : "False"; // data.tipo_C di base vuole un bool, l'enumerativo
            viewData.CaricamentoCombustibile = RadioGroupHelper.GetCheckedRadioButtonValue(fieldCaricamentoCombustibile, CaricamentoCombustibileValueToRadioIdMap, CaricamentoCombustibileValueDefault).ToString();
            viewData.FornCombustibile = fieldFornitoreCombustibile.Text;
            viewData.ConsumoCombustibile = fieldConsumoCombustibile.Text;
        }
        /// <summary>
        /// Each answer is saved as the text of its numeric code, for example Yes as "1" and empty
        /// as "0". This is the same format that the bind methods parse back.
        /// </summary>
        protected override void GetViewDataTabDocumentazione(ref RapportoControllo viewData)
        { 
            viewData.B1_1 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB1_1, B1_1ValueToRadioIdMap, B1_1ValueDefault).ToString();
        viewData.B1_2 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB1_2, B1_2ValueToRadioIdMap, B1_2ValueDefault).ToString();
        viewData.B1_3 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB1_3, B1_3ValueToRadioIdMap, B1_3ValueDefault).ToString();
        viewData.B1_4 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB1_4, B1_4ValueToRadioIdMap, B1_4ValueDefault).ToString();
        }

        /// <summary>
        /// The codes come from the same maps used for binding, so B6_3 saves Yes as "2" and No as
        /// "1".
        /// </summary>
        protected override void GetViewDataTabControlli(ref RapportoControllo viewData)
        { 
            viewData.B2_1 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB2_1, B2_1ValueToRadioIdMap, B2_1ValueDefault).ToString();
        viewData.B2_4 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB2_4, B2_4ValueToRadioIdMap, B2_4ValueDefault).ToString();
        viewData.B2_2 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB2_2, B2_2ValueToRadioIdMap, B2_2ValueDefault).ToString();
        viewData.B2_3 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB2_3, B2_3ValueToRadioIdMap, B2_3ValueDefault).ToString();
        viewData.B3_2 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB3_2, B3_2ValueToRadioIdMap, B3_2ValueDefault).ToString();
        viewData.B5_4 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_4, B5_4ValueToRadioIdMap, B5_4ValueDefault).ToString();
        viewData.B6_1 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB6_1, B6_1ValueToRadioIdMap, B6_1ValueDefault).ToString();
        viewData.B5_6 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_6, B5_6ValueToRadioIdMap, B5_6ValueDefault).ToString();
        viewData.B5_5 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_5, B5_5ValueToRadioIdMap, B5_5ValueDefault).ToString();
        viewData.B5_9 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_9, B5_9ValueToRadioIdMap, B5_9ValueDefault).ToString();
        viewData.B5_7 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_7, B5_7ValueToRadioIdMap, B5_7ValueDefault).ToString();
        viewData.B5_3 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_3, B5_3ValueToRadioIdMap, B5_3ValueDefault).ToString();
        viewData.B6_3 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB6_3, B6_3ValueToRadioIdMap, B6_3ValueDefault).ToString();
        viewData.B6_4 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB6_4, B6_4ValueToRadioIdMap, B6_4ValueDefault).ToString();
        }
        /// <summary>
        /// The module field is parsed as a whole number with a fallback of 0, so a blank or decimal
        /// entry is saved as "0" and not left empty. The measurements keep a blank as null.
        /// </summary>
        protected override void GetViewDataTabMisurazioni(ref RapportoControllo viewData)
        { 
            viewData.ModuloTermico = ((AlveRen.Parsing.Parser.ParseInt32(fieldModuloTermico.Text, 0)).ToString());
        viewData.temp_fumi = ((AlveRen.GarveDor.Domain.Helpers.ParseHelper.ParseNullableDoubleOrDefault(fieldTemperaturaFumi.Text, null)).FormatDouble());
        viewData.Temp_Amb = ((AlveRen.GarveDor.Domain.Helpers.ParseHelper.ParseNullableDoubleOrDefault(fieldTemperaturaAmbiente.Text, null)).FormatDouble());
        viewData.O2 = ((AlveRen.GarveDor.Domain.Helpers.ParseHelper.ParseNullableDoubleOrDefault(fieldO2.Text, null)).FormatDouble());
        viewData.Co2 = ((AlveRen.GarveDor.Domain.Helpers.ParseHelper.ParseNullableDoubleOrDefault(fieldCO2.Text, null)).FormatDouble());
        viewData.TNox = ((AlveRen.GarveDor.Domain.Helpers.ParseHelper.ParseNullableDoubleOrDefault(fieldNOx.Text, null)).FormatDouble());
        viewData.CO = ((AlveRen.GarveDor.Domain.Helpers.ParseHelper.ParseNullableDoubleOrDefault(fieldCOFumiSecchiSenzaAria.Text, null)).FormatDouble());
        viewData.RenConPotNom = ((AlveRen.GarveDor.Domain.Helpers.ParseHelper.ParseNullableDoubleOrDefault(fieldRendimentoCombustibile.Text, null)).FormatDouble());
        viewData.RendimentoMinimodiLegge = ((AlveRen.GarveDor.Domain.Helpers.ParseHelper.ParseNullableDoubleOrDefault(fieldRendimentoCombustioneMinimoLegge.Text, null)).FormatDouble());
        }
        /// <summary>
        /// The base class has to look up its own views first. The decimal text handlers are
        /// attached right after lookup so that they are in place before any text is bound.
        /// </summary>
        protected override void InitializeTabApparecchio()
        {
            base.InitializeTabApparecchio();
            fieldPotenzaTermicaUtile = FindViewById<EditText>(Resource.Id.FormRctBiomassaFie25PotenzaTermicaUtile_);
        fieldPotenzaTermicaFocolare = FindViewById<EditText>(Resource.Id.FormRctBiomassaFie25PotenzaTermicaFocolare_);
        fieldCombustibile = FindViewById<TextView>(Resource.Id.FormRctBiomassaFie25Combustibile_);
        fieldTecnologiaGeneratore = FindViewById<Spinner>(Resource.Id.FormRctBiomassaFie25TecnologiaGeneratore_);
        fieldTecnologiaGeneratoreAltroDescrizione = FindViewById<EditText>(Resource.Id.FormRctBiomassaFie25tecnologiaGeneratoreAltroDescrizione_);
        fieldGruppoTermicoTipo = FindViewById<Spinner>(Resource.Id.FormRctBiomassaFie25GruppoTermicoTipo_);
        
            // This handler runs on every text change of the decimal fields. The same handler is
            // attached to the measurement fields.
            fieldPotenzaTermicaUtile.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
        fieldPotenzaTermicaFocolare.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
        fieldTiraggio = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25TiraggioRg_);
        fieldTiraggioNaturale = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25TiraggioRbTuboDiScarico_);
        fieldTiraggioForzato = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25TiraggioRbAspirazioneForzata_);
        fieldTiraggioVuoto = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25TiraggioRbVuoto_);
        fieldPlaccaCamino = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25PlaccaCaminoRg_);
        fieldPlaccaCaminoSi = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25PlaccaCaminoRbSi_);
        fieldPlaccaCaminoNo = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25PlaccaCaminoRbNo_);
        fieldMarcaturaCee = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25MarcaturaCeeRg_);
        fieldMarcaturaCeeSi = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25MarcaturaCeeRbSi_);
        fieldMarcaturaCeeNo = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25MarcaturaCeeRbNo_);
        fieldControlloAriaComburente = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25ControlloAriaComburenteRg_);
        fieldControlloAriaComburenteManuale = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25ControlloAriaComburenteRbManuale_);
        fieldControlloAriaComburenteAutomatico = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25ControlloAriaComburenteRbAutomatico_);
        fieldControlloAriaComburenteSemiautomatico = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25ControlloAriaComburenteRbSemiautomatico_);
        fieldAriaComburente = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25AriaComburenteRg_);
        fieldAriaComburenteDaEsterno = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25AriaComburenteRbDaEsterno_);
        fieldAriaComburenteDaLocaleInstallazione = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25AriaComburenteRbDaLocaleInstallazione_);
        fieldCaricamentoCombustibile = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25CaricamentoCombustibileRg_);
        fieldCaricamentoCombustibileManuale = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25CaricamentoCombustibileRbManuale_);
        fieldCaricamentoCombustibileAutomatico = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25CaricamentoCombustibileRbAutomatico_);
        fieldCaricamentoCombustibileAutomaticoManuale = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25CaricamentoCombustibileRbAutomaticoManuale_);
        fieldFornitoreCombustibile = FindViewById<EditText>(Resource.Id.FormRctBiomassaFie25FornitoreCombustibile_);
        fieldConsumoCombustibile = FindViewById<EditText>(Resource.Id.FormRctBiomassaFie25ConsumoCombustibile_);
        }

        /// <summary>
        /// Each check group looks up its radio group and all four buttons, empty, Yes, No and Na.
        /// The ids have to match the values in the B*ValueToRadioIdMap entries.
        /// </summary>
        protected override void InitializeTabControlli()
        {
            fieldB2_1 = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25B2_1Rg_);
        fieldB2_1Si = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B2_1RbYes_);
        fieldB2_1No = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B2_1RbNo_);
        fieldB2_1Nc = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B2_1RbNa_);
        fieldB2_1Vuoto = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B2_1RbVuoto_);
        fieldB2_2 = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25B2_2Rg_);
        fieldB2_2Si = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B2_2RbYes_);
        fieldB2_2No = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B2_2RbNo_);
        fieldB2_2Nc = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B2_2RbNa_);
        fieldB2_2Vuoto = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B2_2RbVuoto_);
        fieldB2_3 = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25B2_3Rg_);
        fieldB2_3Si = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B2_3RbYes_);
        fieldB2_3No = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B2_3RbNo_);
        fieldB2_3Nc = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B2_3RbNa_);
        fieldB2_3Vuoto = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B2_3RbVuoto_);
        fieldB2_4 = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25B2_4Rg_);
        fieldB2_4Si = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B2_4RbYes_);
        fieldB2_4No = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B2_4RbNo_);
        fieldB2_4Nc = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B2_4RbNa_);
        fieldB2_4Vuoto = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B2_4RbVuoto_);
        fieldB3_2 = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25B3_2Rg_);
        fieldB3_2Si = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B3_2RbYes_);
        fieldB3_2No = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B3_2RbNo_);
        fieldB3_2Nc = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B3_2RbNa_);
        fieldB3_2Vuoto = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B3_2RbVuoto_);
        fieldB5_4 = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25B5_4Rg_);
        fieldB5_4Si = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_4RbYes_);
        fieldB5_4No = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_4RbNo_);
        fieldB5_4Nc = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_4RbNa_);
        fieldB5_4Vuoto = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_4RbVuoto_);
        fieldB6_1 = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25B6_1Rg_);
        fieldB6_1Si = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B6_1RbYes_);
        fieldB6_1No = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B6_1RbNo_);
        fieldB6_1Nc = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B6_1RbNa_);
        fieldB6_1Vuoto = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B6_1RbVuoto_);
        fieldB5_6 = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25B5_6Rg_);
        fieldB5_6Si = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_6RbYes_);
        fieldB5_6No = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_6RbNo_);
        fieldB5_6Nc = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_6RbNa_);
        fieldB5_6Vuoto = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_6RbVuoto_);
        fieldB5_5 = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25B5_5Rg_);
        fieldB5_5Si = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_5RbYes_);
        fieldB5_5No = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_5RbNo_);
        fieldB5_5Nc = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_5RbNa_);
        fieldB5_5Vuoto = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_5RbVuoto_);
        fieldB5_9 = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25B5_9Rg_);
        fieldB5_9Si = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_9RbYes_);
        fieldB5_9No = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_9RbNo_);
        fieldB5_9Nc = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_9RbNa_);
        fieldB5_9Vuoto = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_9RbVuoto_);
        fieldB5_7 = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25B5_7Rg_);
        fieldB5_7Si = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_7RbYes_);
        fieldB5_7No = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_7RbNo_);
        fieldB5_7Nc = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_7RbNa_);
        fieldB5_7Vuoto = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_7RbVuoto_);
        fieldB5_3 = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25B5_3Rg_);
        fieldB5_3Si = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_3RbYes_);
        fieldB5_3No = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_3RbNo_);
        fieldB5_3Nc = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_3RbNa_);
        fieldB5_3Vuoto = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B5_3RbVuoto_);
        fieldB6_3 = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25B6_3Rg_);
        fieldB6_3Si = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B6_3RbYes_);
        fieldB6_3No = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B6_3RbNo_);
        fieldB6_3Nc = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B6_3RbNa_);
        fieldB6_3Vuoto = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B6_3RbVuoto_);
        fieldB6_4 = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25B6_4Rg_);
        fieldB6_4Si = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B6_4RbYes_);
        fieldB6_4No = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B6_4RbNo_);
        fieldB6_4Nc = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B6_4RbNa_);
        fieldB6_4Vuoto = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B6_4RbVuoto_);
        }

        /// <summary>
        /// The documentation groups have only the empty, Yes and No buttons, matching the
        /// three-entry B1 maps.
        /// </summary>
        protected override void InitializeTabDocumentazione()
        {
            fieldB1_1 = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25B1_1Rg_);
        fieldB1_1Si = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B1_1RbYes_);
        fieldB1_1No = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B1_1RbNo_);
        fieldB1_1Vuoto = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B1_1RbVuoto_);
        fieldB1_2 = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25B1_2Rg_);
        fieldB1_2Si = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B1_2RbYes_);
        fieldB1_2No = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B1_2RbNo_);
        fieldB1_2Vuoto = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B1_2RbVuoto_);
        fieldB1_3 = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25B1_3Rg_);
        fieldB1_3Si = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B1_3RbYes_);
        fieldB1_3No = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B1_3RbNo_);
        fieldB1_3Vuoto = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B1_3RbVuoto_);
        fieldB1_4 = FindViewById<RadioGroup>(Resource.Id.FormRctBiomassaFie25B1_4Rg_);
        fieldB1_4Si = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B1_4RbYes_);
        fieldB1_4No = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B1_4RbNo_);
        fieldB1_4Vuoto = FindViewById<RadioButton>(Resource.Id.FormRctBiomassaFie25B1_4RbVuoto_);
        }
        /// <summary>
        /// Every measurement field gets the decimal text handler, including the primary particulate
        /// field.
        /// </summary>
        protected override void InitializeTabMisurazioni()
        {
            fieldModuloTermico = FindViewById<EditText>(Resource.Id.FormRctBiomassaFie25ModuloTermico_);
        fieldTemperaturaFumi = FindViewById<EditText>(Resource.Id.FormRctBiomassaFie25TemperaturaFumi_);
        fieldTemperaturaAmbiente = FindViewById<EditText>(Resource.Id.FormRctBiomassaFie25TemperaturaAmbiente_);
        fieldO2 = FindViewById<EditText>(Resource.Id.FormRctBiomassaFie25O2_);
        fieldCO2 = FindViewById<EditText>(Resource.Id.FormRctBiomassaFie25CO2_);
        fieldNOx = FindViewById<EditText>(Resource.Id.FormRctBiomassaFie25NOx_);
        fieldParticolatoPrimario = FindViewById<EditText>(Resource.Id.FormRctBiomassaFie25ParticolatoPrimario_);
        fieldCOFumiSecchiSenzaAria = FindViewById<EditText>(Resource.Id.FormRctBiomassaFie25COFumiSecchiSenzaAria_);
        fieldRendimentoCombustibile = FindViewById<EditText>(Resource.Id.FormRctBiomassaFie25RendimentoCombustibile_);
        fieldRendimentoCombustioneMinimoLegge = FindViewById<EditText>(Resource.Id.FormRctBiomassaFie25RendimentoCombustioneMinimoLegge_);
        fieldTemperaturaFumi.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
        fieldTemperaturaAmbiente.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
        fieldO2.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
        fieldCO2.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
        fieldNOx.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
        fieldParticolatoPrimario.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
        fieldCOFumiSecchiSenzaAria.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
        fieldRendimentoCombustibile.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
        fieldRendimentoCombustioneMinimoLegge.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
        }

        /// <summary>
        /// Fills every documentation and technical check in the report record in one step. includi
        /// true stores the code of the expected answer, and false stores 0 so that every group
        /// falls back to its empty button. Only the record is written, so the radio groups show the
        /// new codes only after the tab bind methods run again.
        /// </summary>
        protected override void ImpostaControlli(bool includi)
        {
            data.B1_1 = (includi ? 1 : 0).ToString();
        data.B1_2 = (includi ? 1 : 0).ToString();
        data.B1_3 = (includi ? 1 : 0).ToString();
        data.B1_4 = (includi ? 1 : 0).ToString();
        // An outdoor installation stores 3 (the Na button) for B2_1, B2_2 and B2_3 and 1 (Yes) for
        // B2_4. Any other installation room swaps them: 1 for B2_1, B2_2 and B2_3, and 3 for B2_4.
        // With includi false, every code is 0, the empty button.
        if (data.LocaleInstallazione == AlveRen.GarveDor.Domain.Aggregates.Macchine.LocaleInstallazioneValues.Esterno.Value)
            {
                data.B2_1 = (includi ? 3 : 0).ToString();
                data.B2_4 = (includi ? 1 : 0).ToString();
                data.B2_2 = (includi ? 3 : 0).ToString();
                data.B2_3 = (includi ? 3 : 0).ToString();
            }
            else
            {
                data.B2_1 = (includi ? 1 : 0).ToString();
                data.B2_4 = (includi ? 3 : 0).ToString();
                data.B2_2 = (includi ? 1 : 0).ToString();
                data.B2_3 = (includi ? 1 : 0).ToString();
            }
            data.B3_2 = (includi ? 1 : 0).ToString();
        data.B5_4 = (includi ? 1 : 0).ToString();
        data.B6_1 = (includi ? 1 : 0).ToString();
        data.B5_6 = (includi ? 1 : 0).ToString();
        data.B5_5 = (includi ? 1 : 0).ToString();
        data.B5_9 = (includi ? 1 : 0).ToString();
        data.B5_7 = (includi ? 1 : 0).ToString();
        data.B5_3 = (includi ? 1 : 0).ToString();
        // In the B6_3 map the codes are swapped compared with the other checks: 2 selects the Yes
        // button and 1 selects No. So the 2 written here ticks Yes, like the 1 written for every
        // other check.
        data.B6_3 = (includi ? 2 : 0).ToString();
        data.B6_4 = (includi ? 1 : 0).ToString();
        }
    }
}
