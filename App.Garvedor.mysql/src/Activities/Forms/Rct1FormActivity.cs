/*
 * Drives one tabbed Android edit form for a RapportoControllo record, moving values between the
 * shared data object and the on-screen widgets. Each tab has three steps: InitializeTab* finds the
 * widgets by resource id, BindDataToViewTab* fills them from data, and GetViewDataTab* writes them
 * back into a RapportoControllo passed by reference. Radio groups go through static maps from
 * stored integer codes to button ids, with code 0 mapped to an empty button. Decimal boxes pass
 * through shared parse-and-format helpers, and spinners store the key of the selected option.
 * HasPendingChanges compares data with dataOriginal after refreshing data from the view, and
 * ImpostaControlli fills or clears the check answers in data in one go.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using AndroidX.AppCompat.View.Menu;

using FluentValidation;

using App.Garvedor.Domain;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Validators; 
 
using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.GarveDor.Domain.Aggregates.Macchine;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.Parsing;
using AlveRen.GarveDor.Domain;
using AlveRen.Domain.SeedWork.Enumerations;
using Android.Text;
 

namespace App.Garvedor.mysql.Activities.Forms
{
    /// <summary>
    /// The listed configuration changes are handled by the activity itself instead of recreating
    /// it, so rotating or resizing keeps the current widgets and their contents. AdjustResize
    /// shrinks the window when the soft keyboard opens, which keeps the focused box reachable.
    /// </summary>
    [Activity(
        Label = "@string/activity_label_form_rct_1",
        Theme = "@style/AppTheme.NoActionBar",
        ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.KeyboardHidden,
        WindowSoftInputMode = SoftInput.AdjustResize
    )]
    public class Rct1FormActivity : RctFormActivity
    {
        /// <summary>
        /// Each map turns a stored integer code into the id of the button to check, and the same
        /// map is used in reverse when saving. For the B1 groups 0 is the empty button, 1 is Si and
        /// 2 is No. There is no Nc button, so a stored 3 has no entry in these maps.
        /// </summary>
        protected static readonly Dictionary<int, int> B1_1ValueToRadioIdMap = new()
        {
            { 0, Resource.Id.rctB11Vuoto },
            { 1, Resource.Id.rctB11Si },
            { 2, Resource.Id.rctB11No },
        };

        protected static readonly Dictionary<int, int> B1_2ValueToRadioIdMap = new()
        {
            { 0, Resource.Id.rctB12Vuoto },
            { 1, Resource.Id.rctB12Si },
            { 2, Resource.Id.rctB12No },
        };

        protected static readonly Dictionary<int, int> B1_3ValueToRadioIdMap = new()
        {
            { 0, Resource.Id.rctB13Vuoto },
            { 1, Resource.Id.rctB13Si },
            { 2, Resource.Id.rctB13No },
        };

        protected static readonly Dictionary<int, int> B1_4ValueToRadioIdMap = new()
        {
            { 0, Resource.Id.rctB14Vuoto },
            { 1, Resource.Id.rctB14Si },
            { 2, Resource.Id.rctB14No },
        };

        /// <summary>
        /// The B2, B3, B5 and B6 groups add a fourth button, with 3 mapped to Nc. ImpostaControlli
        /// stores 3 for B2_1, B2_2 and B2_3 when the place is Esterno, and for B2_4 otherwise, so
        /// those presets check the Nc button.
        /// </summary>
        protected static readonly Dictionary<int, int> B2_1ValueToRadioIdMap = new()
        {
            { 0, Resource.Id.rctB21Vuoto },
            { 1, Resource.Id.rctB21Si },
            { 2, Resource.Id.rctB21No },
            { 3, Resource.Id.rctB21Nc },
        };

        protected static readonly Dictionary<int, int> B2_2ValueToRadioIdMap = new()
        {
            { 0, Resource.Id.rctB22Vuoto },
            { 1, Resource.Id.rctB22Si },
            { 2, Resource.Id.rctB22No },
            { 3, Resource.Id.rctB22Nc },
        };

        protected static readonly Dictionary<int, int> B2_3ValueToRadioIdMap = new()
        {
            { 0, Resource.Id.rctB23Vuoto },
            { 1, Resource.Id.rctB23Si },
            { 2, Resource.Id.rctB23No },
            { 3, Resource.Id.rctB23Nc },
        };

        protected static readonly Dictionary<int, int> B2_4ValueToRadioIdMap = new()
        {
            { 0, Resource.Id.rctB24Vuoto },
            { 1, Resource.Id.rctB24Si },
            { 2, Resource.Id.rctB24No },
            { 3, Resource.Id.rctB24Nc },
        };

        protected static readonly Dictionary<int, int> B3_2ValueToRadioIdMap = new()
        {
            { 0, Resource.Id.rctB32Vuoto },
            { 1, Resource.Id.rctB32Si },
            { 2, Resource.Id.rctB32No },
            { 3, Resource.Id.rctB32Nc },
        };

        protected static readonly Dictionary<int, int> B5_3ValueToRadioIdMap = new()
        {
            { 0, Resource.Id.rctB53Vuoto },
            { 1, Resource.Id.rctB53Si },
            { 2, Resource.Id.rctB53No },
            { 3, Resource.Id.rctB53Nc },
        };

        protected static readonly Dictionary<int, int> B5_4ValueToRadioIdMap = new()
        {
            { 0, Resource.Id.rctB54Vuoto },
            { 1, Resource.Id.rctB54Si },
            { 2, Resource.Id.rctB54No },
            { 3, Resource.Id.rctB54Nc }
        };

        protected static readonly Dictionary<int, int> B5_5ValueToRadioIdMap = new()
        {
            { 0, Resource.Id.rctB55Vuoto },
            { 1, Resource.Id.rctB55Si },
            { 2, Resource.Id.rctB55No },
            { 3, Resource.Id.rctB55Nc },
        };

        protected static readonly Dictionary<int, int> B5_7ValueToRadioIdMap = new()
        {
            { 0, Resource.Id.rctB57Vuoto },
            { 1, Resource.Id.rctB57Si },
            { 2, Resource.Id.rctB57No },
            { 3, Resource.Id.rctB57Nc },
        };

        protected static readonly Dictionary<int, int> B5_9ValueToRadioIdMap = new()
        {
            { 0, Resource.Id.rctB59Vuoto },
            { 1, Resource.Id.rctB59Si },
            { 2, Resource.Id.rctB59No },
            { 3, Resource.Id.rctB59Nc },
        };

        /// <summary>
        /// In this map 1 is No and 2 is Si, the reverse of every other map in the class.
        /// ImpostaControlli stores 2 for B6_3 when including checks, so here that checks Si, just
        /// as 1 does for the other groups.
        /// </summary>
        protected static readonly Dictionary<int, int> B6_3ValueToRadioIdMap = new ()
        {
            { 0, Resource.Id.rctB63Vuoto },
            { 1, Resource.Id.rctB63No },
            { 2, Resource.Id.rctB63Si },
            { 3, Resource.Id.rctB63Nc },
        };

        protected static readonly Dictionary<int, int> B6_4ValueToRadioIdMap = new()
        {
            { 0, Resource.Id.rctB64Vuoto },
            { 1, Resource.Id.rctB64Si },
            { 2, Resource.Id.rctB64No },
            { 3, Resource.Id.rctB64Nc },
        };

        /// <summary>
        /// The three outcome groups on the measurements tab use only the empty, Si and No buttons,
        /// with the same codes 0, 1 and 2 as the B1 groups. They are saved into VerificaBacharach,
        /// VerificaCO and VerificaRendMinDiLegge.
        /// </summary>
        protected static readonly Dictionary<int, int> RispettaIndiceBacharachValueToRadioIdMap = new()
        {
            { 0, Resource.Id.rctRispettaIndiceBacharachVuoto },
            { 1, Resource.Id.rctRispettaIndiceBacharachSi },
            { 2, Resource.Id.rctRispettaIndiceBacharachNo },
        };

        protected static readonly Dictionary<int, int> RispettaLimiteCOFumiSecchiValueToRadioIdMap = new()
        {
            { 0, Resource.Id.rctRispettaLimiteCOFumiSecchiVuoto },
            { 1, Resource.Id.rctRispettaLimiteCOFumiSecchiSi },
            { 2, Resource.Id.rctRispettaLimiteCOFumiSecchiNo },
        };

        protected static readonly Dictionary<int, int> RispettoRendimentaMinimoDiLeggeValueToRadioIdMap = new()
        {
            { 0, Resource.Id.rctRispettaRendimentoMinimoDiLeggeVuoto },
            { 1, Resource.Id.rctRispettaRendimentoMinimoDiLeggeSi },
            { 2, Resource.Id.rctRispettaRendimentoMinimoDiLeggeNo },
        };

        /// <summary>
        /// Every default is 0, the code of the empty button in its map. In each bind and read call
        /// the same constant is passed both to Parser.ParseInt32 and to the radio helper, so one
        /// constant serves as the default for both steps of a group.
        /// </summary>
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
        protected const int B5_7ValueDefault = 0;
        protected const int B5_9ValueDefault = 0;
        protected const int B6_3ValueDefault = 0;
        protected const int B6_4ValueDefault = 0;

        /// <summary>
        /// Defaults for the three outcome groups on the measurements tab; 0 selects the empty
        /// button in each of their maps.
        /// </summary>
        protected const int RispettoIndiceBacharachValueDefault = 0;
        protected const int RispettaLimiteCOFumiSecchiValueDefault = 0;
        protected const int RispettaRendimentoMinimoDiLeggeDefault = 0;

        /// <summary>
        /// Vuoto maps to the empty button, so a group with no selection reads back as
        /// Vuoto. GetViewDataTabApparecchio then stores it as both flags "False".
        /// </summary>
        protected static Dictionary<ModalitaEvacuazioneFumiValues, int> ModalitaEvacuazioneFumiValueToRadioIdMap = new()
        {
            { ModalitaEvacuazioneFumiValues.Naturale, Resource.Id.rctTiraggioNaturale },
            { ModalitaEvacuazioneFumiValues.Forzata, Resource.Id.rctTiraggioForzato },

            { ModalitaEvacuazioneFumiValues.Vuoto, Resource.Id.rctTiraggioVuoto }
        };

        /// <summary>
        /// Passed as the default both when checking a draught button and when reading the checked
        /// one back.
        /// </summary>
        protected const ModalitaEvacuazioneFumiValues ModalitaEvacuazioneFumiValueDefault = ModalitaEvacuazioneFumiValues.Vuoto;

        /// <summary>
        /// Tab Documentazione
        /// </summary>
        #region Fields

        #region B1_1
        protected RadioGroup fieldB1_1;
        protected RadioButton fieldB1_1Si;
        protected RadioButton fieldB1_1No;
        protected RadioButton fieldB1_1Vuoto;
        #endregion

        #region B1_2
        protected RadioGroup fieldB1_2;
        protected RadioButton fieldB1_2Si;
        protected RadioButton fieldB1_2No;
        protected RadioButton fieldB1_2Vuoto;
        #endregion

        #region B1_3
        protected RadioGroup fieldB1_3;
        protected RadioButton fieldB1_3Si;
        protected RadioButton fieldB1_3No;
        protected RadioButton fieldB1_3Vuoto;
        #endregion

        #region B1_4
        protected RadioGroup fieldB1_4;
        protected RadioButton fieldB1_4Si;
        protected RadioButton fieldB1_4No;
        protected RadioButton fieldB1_4Vuoto;
        #endregion

        #region B2_1
        protected RadioGroup fieldB2_1;
        protected RadioButton fieldB2_1Si;
        protected RadioButton fieldB2_1No;
        protected RadioButton fieldB2_1Nc;
        protected RadioButton fieldB2_1Vuoto;
        #endregion

        #region B2_2
        protected RadioGroup fieldB2_2;
        protected RadioButton fieldB2_2Si;
        protected RadioButton fieldB2_2No;
        protected RadioButton fieldB2_2Nc;
        protected RadioButton fieldB2_2Vuoto;
        #endregion

        #region B2_3
        protected RadioGroup fieldB2_3;
        protected RadioButton fieldB2_3Si;
        protected RadioButton fieldB2_3No;
        protected RadioButton fieldB2_3Nc;
        protected RadioButton fieldB2_3Vuoto;
        #endregion

        #region B2_4
        protected RadioGroup fieldB2_4;
        protected RadioButton fieldB2_4Si;
        protected RadioButton fieldB2_4No;
        protected RadioButton fieldB2_4Nc;
        protected RadioButton fieldB2_4Vuoto;
        #endregion

        #region B3_2
        protected RadioGroup fieldB3_2;
        protected RadioButton fieldB3_2Si;
        protected RadioButton fieldB3_2No;
        protected RadioButton fieldB3_2Nc;
        protected RadioButton fieldB3_2Vuoto;
        #endregion

        #region B5_4
        protected RadioGroup fieldB5_4;
        protected RadioButton fieldB5_4Si;
        protected RadioButton fieldB5_4No;
        protected RadioButton fieldB5_4Nc;
        protected RadioButton fieldB5_4Vuoto;
        #endregion

        protected TextView fieldsetLabelApparecchioTiraggio;
        protected TextView fieldsetLabelApparecchioTipologiaCannaFumaria;
        protected TextView fieldsetLabelApparecchioGeneratoreDiCalore;
        protected TextView fieldsetLabelApparecchioBruciatore;
        protected LinearLayout fieldsetContentTiraggio;
        protected LinearLayout fieldsetContentTipologiaCannaFumaria;
        protected LinearLayout fieldsetLabelApparecchioUsoGeneratore;
        protected LinearLayout fieldsetContentBruciatore;


        #region B5_5
        protected RadioGroup fieldB5_5;
        protected RadioButton fieldB5_5Si;
        protected RadioButton fieldB5_5No;
        protected RadioButton fieldB5_5Nc;
        protected RadioButton fieldB5_5Vuoto;
        #endregion

        #region B5_9
        protected RadioGroup fieldB5_9;
        protected RadioButton fieldB5_9Si;
        protected RadioButton fieldB5_9No;
        protected RadioButton fieldB5_9Nc;
        protected RadioButton fieldB5_9Vuoto;
        #endregion

        #region B5_7
        protected RadioGroup fieldB5_7;
        protected RadioButton fieldB5_7Si;
        protected RadioButton fieldB5_7No;
        protected RadioButton fieldB5_7Nc;
        protected RadioButton fieldB5_7Vuoto;
        #endregion

        #region B5_3
        protected RadioGroup fieldB5_3;
        protected RadioButton fieldB5_3Si;
        protected RadioButton fieldB5_3No;
        protected RadioButton fieldB5_3Nc;
        protected RadioButton fieldB5_3Vuoto;
        #endregion

        #region B6_3
        protected RadioGroup fieldB6_3;
        protected RadioButton fieldB6_3Si;
        protected RadioButton fieldB6_3No;
        protected RadioButton fieldB6_3Nc;
        protected RadioButton fieldB6_3Vuoto;
        #endregion

        #region B6_4
        protected RadioGroup fieldB6_4;
        protected RadioButton fieldB6_4Si;
        protected RadioButton fieldB6_4No;
        protected RadioButton fieldB6_4Nc;
        protected RadioButton fieldB6_4Vuoto;
        #endregion

        #region Misurazioni

        #region fieldTemperaturaFumi
        protected EditText fieldTemperaturaFumi;
        #endregion

        #region fieldTemperaturaAmbiente
        protected EditText fieldTemperaturaAmbiente;
        #endregion

        #region fieldO2
        protected EditText fieldO2;
        #endregion

        #region fieldCO2
        protected EditText fieldCO2;
        #endregion

        #region fieldNOx
        /// <summary>
        /// This box is bound to data.Perd_cal_sens in both directions.
        /// </summary>
        protected EditText fieldNOx;
        #endregion

        #region fieldBacharach1
        protected EditText fieldBacharach1;
        #endregion

        #region fieldBacharach2
        protected EditText fieldBacharach2;
        #endregion

        #region fieldBacharach3
        protected EditText fieldBacharach3;
        #endregion

        #region fieldCOFumiSecchi
        protected EditText fieldCOFumiSecchi;
        #endregion

        #region fieldCOFumiSecchiSenzaAria
        protected EditText fieldCOFumiSecchiSenzaAria;
        #endregion

        #region fieldUnitaDiMisuraPortataCombustibile
        protected Spinner fieldUnitaDiMisuraPortataCombustibile;
        #endregion

        #region fieldPortataCombustibile
        protected EditText fieldPortataCombustibile;
        #endregion

        #region fieldRendimentoCombustibile
        protected EditText fieldRendimentoCombustibile;
        #endregion

        #region fieldRendimentoCombustioneMinimoLegge
        protected EditText fieldRendimentoCombustioneMinimoLegge;
        #endregion

        #region fieldModuloTermico
        protected EditText fieldModuloTermico;
        #endregion

        #region fieldDepressioneCanaleFumo
        /// <summary>
        /// This box is bound to data.Temp_Mandata in both directions, and its view id is
        /// rctDepressioneTemperaturaMandata.
        /// </summary>
        protected EditText fieldDepressioneCanaleFumo;
        #endregion

        #region fieldRispettaIndiceBacharach
        protected RadioGroup fieldRispettaIndiceBacharach;
        protected RadioButton fieldRispettaIndiceBacharachSi;
        protected RadioButton fieldRispettaIndiceBacharachNo;
        protected RadioButton fieldRispettaIndiceBacharachVuoto;
        #endregion

        #region fieldRispettaLimiteCOFumiSecchi
        protected RadioGroup fieldRispettaLimiteCOFumiSecchi;
        protected RadioButton fieldRispettaLimiteCOFumiSecchiSi;
        protected RadioButton fieldRispettaLimiteCOFumiSecchiNo;
        protected RadioButton fieldRispettaLimiteCOFumiSecchiVuoto;
        #endregion

        #region fieldRispettaRendimentoMinimoDiLegge
        protected RadioGroup fieldRispettaRendimentoMinimoDiLegge;
        protected RadioButton fieldRispettaRendimentoMinimoDiLeggeSi;
        protected RadioButton fieldRispettaRendimentoMinimoDiLeggeNo;
        protected RadioButton fieldRispettaRendimentoMinimoDiLeggeVuoto;
        #endregion
        #endregion

        #region Apparecchio

        #region fieldPotenzaTermicaFocolare
        protected EditText fieldPotenzaTermicaFocolare;
        #endregion

        #region fieldPotenzaTermicaUtile
        protected EditText fieldPotenzaTermicaUtile;
        #endregion

        #region fieldRendimentoTermicoMinimoDiLegge
        protected EditText fieldRendimentoTermicoMinimoDiLegge;
        #endregion

        #region fieldRendimentoTermico
        protected EditText fieldRendimentoTermico;
        #endregion

        #region fieldCombustibile
        /// <summary>
        /// This label is display-only here: it is filled from DESC_COMB on bind and is not read
        /// back by GetViewDataTabApparecchio.
        /// </summary>
        protected TextView fieldCombustibile;
        #endregion

        #region fieldTecnologiaGeneratoreGasNaturaleValueToRadioIdMap
        /// <summary>
        /// The selected key of this spinner is stored in data.condensazione.
        /// </summary>
        protected Spinner fieldTecnologiaGeneratore;
        #endregion

        #region fieldGruppoTermicoTipo
        /// <summary>
        /// The selected key of this spinner is stored in data.GruppoTermicoGT.
        /// </summary>
        protected Spinner fieldGruppoTermicoTipo;
        #endregion

        #region fieldTipoApparecchioGas
        protected RadioGroup fieldTipoApparecchioGas;
        protected RadioButton fieldTipoApparecchioGasTipoB;
        protected RadioButton fieldTipoApparecchioGasTipoC;
        protected RadioButton fieldTipoApparecchioGasVuoto;
        #endregion

        #region fieldTiraggio
        protected RadioGroup fieldTiraggio;
        protected RadioButton fieldTiraggioNaturale;
        protected RadioButton fieldTiraggioForzato;
        protected RadioButton fieldTiraggioVuoto;
        #endregion
        #endregion

        #endregion
        
        /// <summary>
        /// These overrides give the base class the menu, layout, edit and create titles, and tab
        /// title array for this form type.
        /// </summary>
        protected override int MenuResourceId => Resource.Menu.form_rct_1_menu;

        protected override int ContentViewResourceId => Resource.Layout.activity_form_rct_1;

        protected override int EditTitleResourceId => Resource.String.activity_form_rct_1_edit_title;

        protected override int CreateTitleResourceId => Resource.String.activity_form_rct_1_create_title;

        protected override int TabTitlesArrayResourceId => Resource.Array.form_tab_titles_rct_1;

        /// <summary>
        /// Order matters: AggiornaFormModelloStampa passes this array to
        /// TabLayoutHelper.GetTabIndexById and uses the result to index TabPanels. Eleven panels
        /// are listed, with the print-model panel ninth (index 8). A new array is built on every
        /// read.
        /// </summary>
        protected override int[] TabPanelResourceIds => new[]
        {
            Resource.Id.rctDocumentazionePanel,
            Resource.Id.rctMisurazioniPanel,
            Resource.Id.rctApparecchioPanel,
            Resource.Id.rctControlliPanel,
            Resource.Id.rctCondensatoriPanel,
            Resource.Id.rctRotazionePanel,
            Resource.Id.rctRodOtturatorePanel,
            Resource.Id.rctOsservazioniPanel,
            Resource.Id.rctModelloStampaPanel,
            Resource.Id.rctClientePanel,
            Resource.Id.rctInstallatorePanel
        };

        /// <summary>
        /// Both this map and the next one start empty, and this class adds no entries to either.
        /// </summary>
        protected override Dictionary<string, int> FieldToValidationSummaryIdMap { get; set; } = new Dictionary<string, int>();

        protected override Dictionary<int, int> ApparecchioFieldsetLablToContentMap { get; } = new Dictionary<int, int>();

        /// <summary>
        /// The default print-model value is taken from Rct1Italia.Value with its case unchanged,
        /// while the option keys below are upper-cased.
        /// </summary>
        protected override string ModelloStampaDefault => Rct1ModelloStampaValues.Rct1Italia.Value;

        protected override Dictionary<string, string> ModelloStampaOptions => modelloStampaOptions;

        /// <summary>
        /// Built once for the type from the print-model enumeration. Keys are upper-cased with the
        /// invariant culture. AggiornaFormModelloStampa compares ignoring case, so a difference in
        /// letter case alone does not stop a match there.
        /// </summary>
        protected static readonly Dictionary<string, string> modelloStampaOptions = new EnumerationOptionsProvider<Rct1ModelloStampaValues, string>()
            .GetValueDisplayOptions()
            .ToDictionary(x => x.Key.ToString().ToUpperInvariant(), x => x.Value);

        /// <summary>
        /// Holds the validator once created; it stays null until Validator is first read.
        /// </summary>
        IValidator<RapportoControllo> validator;

        /// <summary>
        /// Creates an Rct1Validator on first access, using the application context rather than this
        /// activity, and returns that same instance on later reads.
        /// </summary>
        public override IValidator<RapportoControllo> Validator => validator ?? (validator = new Rct1Validator(Android.App.Application.Context));


        /// <summary>
        /// Reports unsaved edits by comparing the working copy data with dataOriginal.
        /// </summary>
        protected override bool HasPendingChanges()
        {
            // Runs before the comparison, so anything it copies from the widgets into data becomes
            // part of what ModelHelper.AreDifferent compares.
            BindViewToData();
            return ModelHelper.AreDifferent(data, dataOriginal);
        }

        /// <summary>
        /// Does nothing in this class; because it is public and virtual, a subclass can give it a
        /// body.
        /// </summary>
        public virtual void ActionEditRcmApparecchioGas() { }


        /// <summary>
        /// This shows at most one regional panel, the one whose value matches modelloStampa; any
        /// other value hides both. The panels sit in the print-model tab's panel; one missing from
        /// it is skipped rather than failing.
        /// </summary>
        protected override void AggiornaFormModelloStampa(string modelloStampa)
        {
            // The search is limited to the print-model tab's panel, found through the tab-index
            // lookup. A null result passes the cast and is caught by the check below.
            var pnlLombardia = (LinearLayout)TabPanels[TabLayoutHelper.GetTabIndexById(TabPanelResourceIds, Resource.Id.rctModelloStampaPanel)]
                .FindViewById(Resource.Id.rctModelloStampaLombardiaPanel);
            if (pnlLombardia != null)
            {
                // string.Compare with ignoreCase true returns 0 for strings that differ only in
                // letter case. A null modelloStampa does not compare equal to the value, so the
                // panel is hidden.
                pnlLombardia.Visibility = string.Compare(
                    modelloStampa, Rct1ModelloStampaValues.Rct1Lombardia.Value, true) == 0
                    ? ViewStates.Visible
                    : ViewStates.Gone;
            }

            var pnlEmiliaRomagna = (LinearLayout)TabPanels[TabLayoutHelper.GetTabIndexById(TabPanelResourceIds, Resource.Id.rctModelloStampaPanel)]
                .FindViewById(Resource.Id.rctModelloStampaEmiliaRomagnaPanel);
            if (pnlEmiliaRomagna != null)
            {
                pnlEmiliaRomagna.Visibility = string.Compare(
                    modelloStampa, Rct1ModelloStampaValues.Rct1EmiliaRomagna.Value, true) == 0
                    ? ViewStates.Visible
                    : ViewStates.Gone;
            }
        }


        /// <summary>
        /// Checks one button per control group from the stored string codes. Each string is parsed
        /// to an integer and looked up in the group's map. For example, a stored "3" in B2_1 checks
        /// rctB21Nc, and a stored "1" in B6_3 checks rctB63No.
        /// </summary>
        protected override void BindDataToViewTabControlli()
        {
            RadioGroupHelper.SetCheckedRadioButton(fieldB2_1,
                Parser.ParseInt32(data.B2_1, B2_1ValueDefault),B2_1ValueToRadioIdMap, B2_1ValueDefault);

            RadioGroupHelper.SetCheckedRadioButton(fieldB2_4,
                Parser.ParseInt32(data.B2_4, B2_4ValueDefault), B2_4ValueToRadioIdMap, B2_4ValueDefault);

            RadioGroupHelper.SetCheckedRadioButton(fieldB2_2,
                Parser.ParseInt32(data.B2_2, B2_2ValueDefault), B2_2ValueToRadioIdMap, B2_2ValueDefault);

            RadioGroupHelper.SetCheckedRadioButton(fieldB2_3,
                Parser.ParseInt32(data.B2_3, B2_3ValueDefault), B2_3ValueToRadioIdMap, B2_3ValueDefault);

            RadioGroupHelper.SetCheckedRadioButton(fieldB3_2,
                Parser.ParseInt32(data.B3_2, B3_2ValueDefault), B3_2ValueToRadioIdMap, B3_2ValueDefault);

            RadioGroupHelper.SetCheckedRadioButton(fieldB5_4,
                Parser.ParseInt32(data.B5_4, B5_4ValueDefault), B5_4ValueToRadioIdMap, B5_4ValueDefault);

            RadioGroupHelper.SetCheckedRadioButton(fieldB5_5,
                Parser.ParseInt32(data.B5_5, B5_5ValueDefault), B5_5ValueToRadioIdMap, B5_5ValueDefault);

            RadioGroupHelper.SetCheckedRadioButton(fieldB5_9,
                Parser.ParseInt32(data.B5_9, B5_9ValueDefault), B5_9ValueToRadioIdMap, B5_9ValueDefault);

            RadioGroupHelper.SetCheckedRadioButton(fieldB5_7,
                Parser.ParseInt32(data.B5_7, B5_7ValueDefault), B5_7ValueToRadioIdMap, B5_7ValueDefault);

            RadioGroupHelper.SetCheckedRadioButton(fieldB5_3,
                Parser.ParseInt32(data.B5_3, B5_3ValueDefault), B5_3ValueToRadioIdMap, B5_3ValueDefault);

            RadioGroupHelper.SetCheckedRadioButton(fieldB6_3,
                Parser.ParseInt32(data.B6_3, B6_3ValueDefault), B6_3ValueToRadioIdMap, B6_3ValueDefault);

            RadioGroupHelper.SetCheckedRadioButton(fieldB6_4,
                Parser.ParseInt32(data.B6_4, B6_4ValueDefault), B6_4ValueToRadioIdMap, B6_4ValueDefault);
        }

        /// <summary>
        /// Follows the same pattern for the four documentation groups, which have no Nc button: "2"
        /// checks the No button and "0" the empty one.
        /// </summary>
        protected override void BindDataToViewTabDocumentazione()
        {
            RadioGroupHelper.SetCheckedRadioButton(fieldB1_1,
                Parser.ParseInt32(data.B1_1, B1_1ValueDefault), B1_1ValueToRadioIdMap, B1_1ValueDefault);

            RadioGroupHelper.SetCheckedRadioButton(fieldB1_2,
                Parser.ParseInt32(data.B1_2, B1_2ValueDefault), B1_2ValueToRadioIdMap, B1_2ValueDefault);

            RadioGroupHelper.SetCheckedRadioButton(fieldB1_3,
                Parser.ParseInt32(data.B1_3, B1_3ValueDefault), B1_3ValueToRadioIdMap, B1_3ValueDefault);

            RadioGroupHelper.SetCheckedRadioButton(fieldB1_4,
                Parser.ParseInt32(data.B1_4, B1_4ValueDefault), B1_4ValueToRadioIdMap, B1_4ValueDefault);
        }

        /// <summary>
        /// Fills the measurements tab. The spinner options are built fresh on each call, decimal
        /// boxes go through NumberDecimalEditTextSetText, and the Bacharach string is split into
        /// its three readings by MisurazioniBacharach.
        /// </summary>
        protected override void BindDataToViewTabMisurazioni()
        {
            // Keys are the enumeration keys turned into strings. The same key strings are what the
            // spinner saves back into TipoPortataCombustibile.
            var pdrTypeOptionsFull = new EnumerationOptionsProvider<UnitaDiMisuraPortataCombustibileValues, string>()
                .GetValueDisplayOptions()
                .ToDictionary(x => x.Key.ToString(), x => x.Value);
            // Adds an entry with the empty key and a label built from the format string and the
            // flow-rate label. TryAdd leaves an existing empty-key entry untouched instead of
            // throwing.
            pdrTypeOptionsFull.TryAdd("", string.Format(GetString(Resource.String.rct_spinner_empty_selected), GetString(Resource.String.rct_label_portata_combustibile)));


            // Shows 1 when no value is stored or when Manutenzione is exactly "0", whatever
            // ModuloTermico holds. For example, ModuloTermico "3" with Manutenzione "0" shows 1,
            // while with Manutenzione "1" it shows 3.
            fieldModuloTermico.Text = string.IsNullOrEmpty(data.ModuloTermico) || data.Manutenzione == "0"
                ? 1.ToString()
                : data.ModuloTermico;
            // NumberDecimalEditTextSetText receives the raw stored strings and decides how they
            // appear. The read side turns them back through ParseNullableDoubleOrDefault and
            // FormatDouble.
            EditTextHelper.NumberDecimalEditTextSetText(fieldTemperaturaFumi, data.temp_fumi);
            EditTextHelper.NumberDecimalEditTextSetText(fieldTemperaturaAmbiente, data.Temp_Amb);
            EditTextHelper.NumberDecimalEditTextSetText(fieldO2, data.O2);
            EditTextHelper.NumberDecimalEditTextSetText(fieldCO2, data.Co2);
            EditTextHelper.NumberDecimalEditTextSetText(fieldNOx, data.Perd_cal_sens);
            
            // Each reading is shown zero-padded to three digits, so 5 becomes "005" and 12 becomes
            // "012". A missing reading leaves its box empty.
            var bacharach = new MisurazioniBacharach(data.Bacharach);
            fieldBacharach1.Text = bacharach.Misurazione1?.ToString("D3") ?? "";
            fieldBacharach2.Text = bacharach.Misurazione2?.ToString("D3") ?? "";
            fieldBacharach3.Text = bacharach.Misurazione3?.ToString("D3") ?? "";

            EditTextHelper.NumberDecimalEditTextSetText(fieldCOFumiSecchi, data.CoFumiSecchi);
            // Shown as stored, without the decimal helper. GetViewDataTabMisurazioni saves this
            // box back as a whole number.
            fieldCOFumiSecchiSenzaAria.Text = data.CO ?? "";

            // The selected index is the key's position in pdrTypeOptionsFull.Keys, the same order
            // as the list given to the adapter. An empty stored key, or one that is not an option,
            // gives -1. For example, if the stored key is the second key, index 1 is passed.
            SpinnerKvpAdapterHelper.SetAdapter(
                fieldUnitaDiMisuraPortataCombustibile,
                pdrTypeOptionsFull.ToList(),
                new KeyValuePair<string, string>("", GetString(Resource.String.rct_spinner_default_selected)),
                string.IsNullOrEmpty(data.TipoPortataCombustibile)
                    ? -1
                    : pdrTypeOptionsFull.ContainsKey(data.TipoPortataCombustibile)
                        ? pdrTypeOptionsFull.Keys.ToList().IndexOf(data.TipoPortataCombustibile)
                        : -1);
            // Flow rate, combustion efficiency and its legal minimum use the same decimal helper,
            // filled from PortataCombustibile, RenConPotNom and RendimentoMinimodiLegge.
            EditTextHelper.NumberDecimalEditTextSetText(fieldPortataCombustibile, data.PortataCombustibile);
            EditTextHelper.NumberDecimalEditTextSetText(fieldRendimentoCombustibile, data.RenConPotNom);
            EditTextHelper.NumberDecimalEditTextSetText(fieldRendimentoCombustioneMinimoLegge, data.RendimentoMinimodiLegge);

            EditTextHelper.NumberDecimalEditTextSetText(fieldDepressioneCanaleFumo, data.Temp_Mandata);

            // The outcome groups reuse the codes 0 (empty), 1 (Si) and 2 (No). For example, a
            // stored "1" in VerificaCO checks rctRispettaLimiteCOFumiSecchiSi.
            RadioGroupHelper.SetCheckedRadioButton(fieldRispettaIndiceBacharach,
                Parser.ParseInt32(data.VerificaBacharach, RispettoIndiceBacharachValueDefault),
                RispettaIndiceBacharachValueToRadioIdMap, RispettoIndiceBacharachValueDefault);

            RadioGroupHelper.SetCheckedRadioButton(fieldRispettaLimiteCOFumiSecchi,
                Parser.ParseInt32(data.VerificaCO, RispettaLimiteCOFumiSecchiValueDefault),
                RispettaLimiteCOFumiSecchiValueToRadioIdMap, RispettaLimiteCOFumiSecchiValueDefault);

            RadioGroupHelper.SetCheckedRadioButton(fieldRispettaRendimentoMinimoDiLegge,
                Parser.ParseInt32(data.VerificaRendMinDiLegge, RispettaRendimentoMinimoDiLeggeDefault),
                RispettoRendimentaMinimoDiLeggeValueToRadioIdMap, RispettaRendimentoMinimoDiLeggeDefault);
        }

        /// <summary>
        /// The base class fills its part of the tab first. This override then adds the two
        /// spinners, the power values, the fuel label and the draught group.
        /// </summary>
        protected override void BindDataToViewTabApparecchio()
        {
            base.BindDataToViewTabApparecchio();

            // Options come from EnumOptionsProvider, while the measurements spinner uses
            // EnumerationOptionsProvider; in both cases the keys are strings from Key.ToString().
            var tecnologiaGenOptions = new EnumOptionsProvider<TermicoTecnologiaGeneratoreValues>().GetValueDisplayOptions()
                .ToDictionary(x => x.Key.ToString(), x => x.Value);
            // The placeholder key here is empty. The selection is the position of
            // data.condensazione among the option keys, or -1 when it is empty or not one of the
            // options.
            SpinnerKvpAdapterHelper.SetAdapter(
                fieldTecnologiaGeneratore,
                tecnologiaGenOptions.ToList(),
                new KeyValuePair<string, string>("", string.Format(GetString(Resource.String.rct_spinner_empty_selected), GetString(Resource.String.tecnologiaGeneratoreGT))),
                string.IsNullOrEmpty(data.condensazione)
                    ? -1
                    : tecnologiaGenOptions.ContainsKey(data.condensazione)
                        ? tecnologiaGenOptions.Keys.ToList().IndexOf(data.condensazione)
                        : -1);

            var gruppoTermicoOptions = new EnumOptionsProvider<GruppoTermicoTipoValues>().GetValueDisplayOptions()
                .ToDictionary(x => x.Key.ToString(), x => x.Value);
            // Unlike the other two spinners, this placeholder's key is "0". A stored
            // GruppoTermicoGT of "0" selects an option only if "0" is itself one of the option
            // keys; otherwise it gives -1, like any unknown key.
            SpinnerKvpAdapterHelper.SetAdapter(
                fieldGruppoTermicoTipo,
                gruppoTermicoOptions.ToList(),
                new KeyValuePair<string, string>("0", string.Format(GetString(Resource.String.rct_spinner_empty_selected), GetString(Resource.String.gruppoTermicoTipo))),
                string.IsNullOrEmpty(data.GruppoTermicoGT)
                    ? -1
                    : gruppoTermicoOptions.ContainsKey(data.GruppoTermicoGT)
                        ? gruppoTermicoOptions.Keys.ToList().IndexOf(data.GruppoTermicoGT)
                        : -1);

            fieldCombustibile.Text = data.DESC_COMB ?? "";

            // A null power value is passed to the helper as an empty string.
            EditTextHelper.NumberDecimalEditTextSetText(fieldPotenzaTermicaUtile, data.PotTermUtile ?? "");
            EditTextHelper.NumberDecimalEditTextSetText(fieldPotenzaTermicaFocolare, data.PotTerm ?? "");

            // Tiraggio
            var evacuazioneFumiDefaultValue = ModalitaEvacuazioneFumiValues.Vuoto;
            // Only the exact string "True" counts. If both flags are "True", natural draught wins.
            // Any other value, including null, leaves Vuoto.
            if (data.tiraggioNat == "True")
                evacuazioneFumiDefaultValue = ModalitaEvacuazioneFumiValues.Naturale;
            else if (data.tiraggioFor == "True")
                evacuazioneFumiDefaultValue = ModalitaEvacuazioneFumiValues.Forzata;

            // The chosen value is turned into a button through
            // ModalitaEvacuazioneFumiValueToRadioIdMap; Vuoto checks rctTiraggioVuoto.
            RadioGroupHelper.SetCheckedRadioButton(fieldTiraggio,
                evacuazioneFumiDefaultValue,
                ModalitaEvacuazioneFumiValueToRadioIdMap, ModalitaEvacuazioneFumiValueDefault);
        }

        /// <summary>
        /// The base fields are collected first, then this tab's own fields. The power values go
        /// through parse and format, so they are stored in the helpers' format rather than exactly
        /// as typed.
        /// </summary>
        protected override void GetViewDataTabApparecchio(ref RapportoControllo viewData)
        {
            base.GetViewDataTabApparecchio(ref viewData);
            viewData.PotTermUtile = fieldPotenzaTermicaUtile.Text.ParseNullableDoubleOrDefault().FormatDouble();
            viewData.PotTerm = fieldPotenzaTermicaFocolare.Text.ParseNullableDoubleOrDefault().FormatDouble();
            // The spinner's selected key is stored as it is. Which key the placeholder row yields
            // is decided by SpinnerKvpAdapterHelper.
            viewData.condensazione = SpinnerKvpAdapterHelper.GetSelectedKey(this.fieldTecnologiaGeneratore);
            viewData.GruppoTermicoGT = SpinnerKvpAdapterHelper.GetSelectedKey(this.fieldGruppoTermicoTipo);

            // Turns the three-way choice into the two string flags that
            // BindDataToViewTabApparecchio reads back. Naturale gives tiraggioNat "True" and
            // tiraggioFor "False", and Forzata gives the reverse.
            var evacuazioneFumiDefaultValue = RadioGroupHelper.GetCheckedRadioButtonValue(fieldTiraggio,
                ModalitaEvacuazioneFumiValueToRadioIdMap, ModalitaEvacuazioneFumiValueDefault);
            if (evacuazioneFumiDefaultValue == ModalitaEvacuazioneFumiValues.Naturale)
            {
                viewData.tiraggioNat = "True";
                viewData.tiraggioFor = "False";
            }
            else if (evacuazioneFumiDefaultValue == ModalitaEvacuazioneFumiValues.Forzata)
            {
                viewData.tiraggioNat = "False";
                viewData.tiraggioFor = "True";
            }
            else
            {
                viewData.tiraggioNat = "False";
                viewData.tiraggioFor = "False";
            }
        }

        /// <summary>
        /// Reads each control group's checked button back to its integer code and stores that code
        /// as a string. For example, Nc in B2_4 saves "3" and Si in B6_3 saves "2".
        /// </summary>
        protected override void GetViewDataTabControlli(ref RapportoControllo viewData)
        {
            viewData.B2_1 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB2_1, B2_1ValueToRadioIdMap, B2_1ValueDefault).ToString();
            viewData.B2_4 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB2_4, B2_4ValueToRadioIdMap, B2_4ValueDefault).ToString();
            viewData.B2_2 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB2_2, B2_2ValueToRadioIdMap, B2_2ValueDefault).ToString();
            viewData.B2_3 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB2_3, B2_3ValueToRadioIdMap, B2_3ValueDefault).ToString();
            viewData.B3_2 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB3_2, B3_2ValueToRadioIdMap, B3_2ValueDefault).ToString();
            viewData.B5_4 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_4, B5_4ValueToRadioIdMap, B5_4ValueDefault).ToString();
            viewData.B5_5 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_5, B5_5ValueToRadioIdMap, B5_5ValueDefault).ToString();
            viewData.B5_9 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_9, B5_9ValueToRadioIdMap, B5_9ValueDefault).ToString();
            viewData.B5_7 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_7, B5_7ValueToRadioIdMap, B5_7ValueDefault).ToString();
            viewData.B5_3 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_3, B5_3ValueToRadioIdMap, B5_3ValueDefault).ToString();
            viewData.B6_3 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB6_3, B6_3ValueToRadioIdMap, B6_3ValueDefault).ToString();
            viewData.B6_4 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB6_4, B6_4ValueToRadioIdMap, B6_4ValueDefault).ToString();
        }

        /// <summary>
        /// Does the same for the four documentation groups, whose maps hold only the codes 0, 1 and
        /// 2.
        /// </summary>
        protected override void GetViewDataTabDocumentazione(ref RapportoControllo viewData)
        {
            viewData.B1_1 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB1_1, B1_1ValueToRadioIdMap, B1_1ValueDefault).ToString();
            viewData.B1_2 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB1_2, B1_2ValueToRadioIdMap, B1_2ValueDefault).ToString();
            viewData.B1_3 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB1_3, B1_3ValueToRadioIdMap, B1_3ValueDefault).ToString();
            viewData.B1_4 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB1_4, B1_4ValueToRadioIdMap, B1_4ValueDefault).ToString();
        }

        /// <summary>
        /// Writes every measurement back into viewData. The decimal boxes go through
        /// ParseNullableDoubleOrDefault and FormatDouble, so the stored text is reformatted rather
        /// than copied.
        /// </summary>
        protected override void GetViewDataTabMisurazioni(ref RapportoControllo viewData)
        {
            // The result of Parser.ParseInt32, called with 0 as its default, is stored as text. On
            // the next bind a stored "0" shows as 0 unless Manutenzione is "0", in which case 1 is
            // shown.
            viewData.ModuloTermico = Parser.ParseInt32(fieldModuloTermico.Text, 0).ToString();
            viewData.temp_fumi = fieldTemperaturaFumi.Text.ParseNullableDoubleOrDefault().FormatDouble();
            viewData.Temp_Amb = fieldTemperaturaAmbiente.Text.ParseNullableDoubleOrDefault().FormatDouble();
            viewData.O2 = fieldO2.Text.ParseNullableDoubleOrDefault().FormatDouble();
            viewData.Co2 = fieldCO2.Text.ParseNullableDoubleOrDefault().FormatDouble();
            viewData.Perd_cal_sens = fieldNOx.Text.ParseNullableDoubleOrDefault().FormatDouble();
            // The three boxes are parsed as nullable bytes and combined by MisurazioniBacharach
            // into the single Bacharach string, which the bind step splits again.
            viewData.Bacharach = new MisurazioniBacharach(
                fieldBacharach1.Text.ParseNullableByte(),
                fieldBacharach2.Text.ParseNullableByte(),
                fieldBacharach3.Text.ParseNullableByte()
            ).ToString();
            viewData.CoFumiSecchi = fieldCOFumiSecchi.Text.ParseNullableDoubleOrDefault().FormatDouble();
            var coFumiSecchiSenzaAria = fieldCOFumiSecchiSenzaAria.Text.ParseNullableDoubleOrDefault();
            // The int cast drops the fraction toward zero, so 12.7 is stored as "12" and -0.5 as
            // "0". When no value is parsed, an empty string is stored.
            viewData.CO = coFumiSecchiSenzaAria.HasValue ? ((int)coFumiSecchiSenzaAria.Value).ToString() : "";

            // Stores the spinner's selected key, drawn from the keys built in
            // BindDataToViewTabMisurazioni.
            viewData.TipoPortataCombustibile = SpinnerKvpAdapterHelper.GetSelectedKey(fieldUnitaDiMisuraPortataCombustibile);
            viewData.PortataCombustibile = fieldPortataCombustibile.Text.ParseNullableDoubleOrDefault().FormatDouble();
            viewData.RenConPotNom = fieldRendimentoCombustibile.Text.ParseNullableDoubleOrDefault().FormatDouble();
            viewData.RendimentoMinimodiLegge = fieldRendimentoCombustioneMinimoLegge.Text.ParseNullableDoubleOrDefault().FormatDouble();

            viewData.Temp_Mandata = fieldDepressioneCanaleFumo.Text.ParseNullableDoubleOrDefault().FormatDouble();
            // Each outcome group is saved as the text of the code of its checked button, through
            // the same maps used when binding.
            viewData.VerificaBacharach = RadioGroupHelper.GetCheckedRadioButtonValue(
                    fieldRispettaIndiceBacharach, RispettaIndiceBacharachValueToRadioIdMap, RispettoIndiceBacharachValueDefault).ToString();
            
            viewData.VerificaCO = RadioGroupHelper.GetCheckedRadioButtonValue(
                    fieldRispettaLimiteCOFumiSecchi, RispettaLimiteCOFumiSecchiValueToRadioIdMap,  RispettaLimiteCOFumiSecchiValueDefault).ToString();
            viewData.VerificaRendMinDiLegge = RadioGroupHelper.GetCheckedRadioButtonValue(
                    fieldRispettaRendimentoMinimoDiLegge, RispettoRendimentaMinimoDiLeggeValueToRadioIdMap, RispettaRendimentoMinimoDiLeggeDefault).ToString();
        }

        /// <summary>
        /// Looks up every control-group widget by id and casts it. It must run before
        /// BindDataToViewTabControlli and GetViewDataTabControlli, which dereference fieldB2_1 and
        /// the other groups.
        /// </summary>
        protected override void InitializeTabControlli()
        {
            #region B2_1
            // Ids follow a fixed scheme: group B2_1 is rctB21, and its buttons add Si, No, Nc or
            // Vuoto, matching the ids in B2_1ValueToRadioIdMap.
            fieldB2_1 = (RadioGroup)FindViewById(Resource.Id.rctB21);
            fieldB2_1Si = (RadioButton)FindViewById(Resource.Id.rctB21Si);
            fieldB2_1No = (RadioButton)FindViewById(Resource.Id.rctB21No);
            fieldB2_1Nc = (RadioButton)FindViewById(Resource.Id.rctB21Nc);
            fieldB2_1Vuoto = (RadioButton)FindViewById(Resource.Id.rctB21Vuoto);
            #endregion

            #region B2_2
            fieldB2_2 = (RadioGroup)FindViewById(Resource.Id.rctB22);
            fieldB2_2Si = (RadioButton)FindViewById(Resource.Id.rctB22Si);
            fieldB2_2No = (RadioButton)FindViewById(Resource.Id.rctB22No);
            fieldB2_2Nc = (RadioButton)FindViewById(Resource.Id.rctB22Nc);
            fieldB2_2Vuoto = (RadioButton)FindViewById(Resource.Id.rctB22Vuoto);
            #endregion

            #region B2_3
            fieldB2_3 = (RadioGroup)FindViewById(Resource.Id.rctB23);
            fieldB2_3Si = (RadioButton)FindViewById(Resource.Id.rctB23Si);
            fieldB2_3No = (RadioButton)FindViewById(Resource.Id.rctB23No);
            fieldB2_3Nc = (RadioButton)FindViewById(Resource.Id.rctB23Nc);
            fieldB2_3Vuoto = (RadioButton)FindViewById(Resource.Id.rctB23Vuoto);
            #endregion

            #region B2_4
            fieldB2_4 = (RadioGroup)FindViewById(Resource.Id.rctB24);
            fieldB2_4Si = (RadioButton)FindViewById(Resource.Id.rctB24Si);
            fieldB2_4No = (RadioButton)FindViewById(Resource.Id.rctB24No);
            fieldB2_4Nc = (RadioButton)FindViewById(Resource.Id.rctB24Nc);
            fieldB2_4Vuoto = (RadioButton)FindViewById(Resource.Id.rctB24Vuoto);
            #endregion

            #region B3_2
            fieldB3_2 = (RadioGroup)FindViewById(Resource.Id.rctB32);
            fieldB3_2Si = (RadioButton)FindViewById(Resource.Id.rctB32Si);
            fieldB3_2No = (RadioButton)FindViewById(Resource.Id.rctB32No);
            fieldB3_2Nc = (RadioButton)FindViewById(Resource.Id.rctB32Nc);
            fieldB3_2Vuoto = (RadioButton)FindViewById(Resource.Id.rctB32Vuoto);
            #endregion

            #region B5_4
            fieldB5_4 = (RadioGroup)FindViewById(Resource.Id.rctB54);
            fieldB5_4Si = (RadioButton)FindViewById(Resource.Id.rctB54Si);
            fieldB5_4No = (RadioButton)FindViewById(Resource.Id.rctB54No);
            fieldB5_4Nc = (RadioButton)FindViewById(Resource.Id.rctB54Nc);
            fieldB5_4Vuoto = (RadioButton)FindViewById(Resource.Id.rctB54Vuoto);
            #endregion

            #region B5_5
            fieldB5_5 = (RadioGroup)FindViewById(Resource.Id.rctB55);
            fieldB5_5Si = (RadioButton)FindViewById(Resource.Id.rctB55Si);
            fieldB5_5No = (RadioButton)FindViewById(Resource.Id.rctB55No);
            fieldB5_5Nc = (RadioButton)FindViewById(Resource.Id.rctB55Nc);
            fieldB5_5Vuoto = (RadioButton)FindViewById(Resource.Id.rctB55Vuoto);
            #endregion

            #region B5_9
            fieldB5_9 = (RadioGroup)FindViewById(Resource.Id.rctB59);
            fieldB5_9Si = (RadioButton)FindViewById(Resource.Id.rctB59Si);
            fieldB5_9No = (RadioButton)FindViewById(Resource.Id.rctB59No);
            fieldB5_9Nc = (RadioButton)FindViewById(Resource.Id.rctB59Nc);
            fieldB5_9Vuoto = (RadioButton)FindViewById(Resource.Id.rctB59Vuoto);
            #endregion

            #region B5_7
            fieldB5_7 = (RadioGroup)FindViewById(Resource.Id.rctB57);
            fieldB5_7Si = (RadioButton)FindViewById(Resource.Id.rctB57Si);
            fieldB5_7No = (RadioButton)FindViewById(Resource.Id.rctB57No);
            fieldB5_7Nc = (RadioButton)FindViewById(Resource.Id.rctB57Nc);
            fieldB5_7Vuoto = (RadioButton)FindViewById(Resource.Id.rctB57Vuoto);
            #endregion

            #region B5_3
            fieldB5_3 = (RadioGroup)FindViewById(Resource.Id.rctB53);
            fieldB5_3Si = (RadioButton)FindViewById(Resource.Id.rctB53Si);
            fieldB5_3No = (RadioButton)FindViewById(Resource.Id.rctB53No);
            fieldB5_3Nc = (RadioButton)FindViewById(Resource.Id.rctB53Nc);
            fieldB5_3Vuoto = (RadioButton)FindViewById(Resource.Id.rctB53Vuoto);
            #endregion

            #region B6_3
            fieldB6_3 = (RadioGroup)FindViewById(Resource.Id.rctB63);
            fieldB6_3Si = (RadioButton)FindViewById(Resource.Id.rctB63Si);
            fieldB6_3No = (RadioButton)FindViewById(Resource.Id.rctB63No);
            fieldB6_3Nc = (RadioButton)FindViewById(Resource.Id.rctB63Nc);
            fieldB6_3Vuoto = (RadioButton)FindViewById(Resource.Id.rctB63Vuoto);
            #endregion

            #region B6_4
            fieldB6_4 = (RadioGroup)FindViewById(Resource.Id.rctB64);
            fieldB6_4Si = (RadioButton)FindViewById(Resource.Id.rctB64Si);
            fieldB6_4No = (RadioButton)FindViewById(Resource.Id.rctB64No);
            fieldB6_4Nc = (RadioButton)FindViewById(Resource.Id.rctB64Nc);
            fieldB6_4Vuoto = (RadioButton)FindViewById(Resource.Id.rctB64Vuoto);
            #endregion
        }

        /// <summary>
        /// Does the same lookups for the four documentation groups; these must run before the
        /// documentation bind and read methods use the fields.
        /// </summary>
        protected override void InitializeTabDocumentazione()
        {
            #region B1_1
            fieldB1_1 = (RadioGroup)FindViewById(Resource.Id.rctB11);
            fieldB1_1Si = (RadioButton)FindViewById(Resource.Id.rctB11Si);
            fieldB1_1No = (RadioButton)FindViewById(Resource.Id.rctB11No);
            fieldB1_1Vuoto = (RadioButton)FindViewById(Resource.Id.rctB11Vuoto);
            #endregion

            #region B1_2
            fieldB1_2 = (RadioGroup)FindViewById(Resource.Id.rctB12);
            fieldB1_2Si = (RadioButton)FindViewById(Resource.Id.rctB12Si);
            fieldB1_2No = (RadioButton)FindViewById(Resource.Id.rctB12No);
            fieldB1_2Vuoto = (RadioButton)FindViewById(Resource.Id.rctB12Vuoto);
            #endregion

            #region B1_3
            fieldB1_3 = (RadioGroup)FindViewById(Resource.Id.rctB13);
            fieldB1_3Si = (RadioButton)FindViewById(Resource.Id.rctB13Si);
            fieldB1_3No = (RadioButton)FindViewById(Resource.Id.rctB13No);
            fieldB1_3Vuoto = (RadioButton)FindViewById(Resource.Id.rctB13Vuoto);
            #endregion

            #region B1_4
            fieldB1_4 = (RadioGroup)FindViewById(Resource.Id.rctB14);
            fieldB1_4Si = (RadioButton)FindViewById(Resource.Id.rctB14Si);
            fieldB1_4No = (RadioButton)FindViewById(Resource.Id.rctB14No);
            fieldB1_4Vuoto = (RadioButton)FindViewById(Resource.Id.rctB14Vuoto);
            #endregion
        }

        /// <summary>
        /// Uses the generic FindViewById&lt;T&gt;, then attaches the shared decimal handler to the
        /// numeric boxes. fieldModuloTermico is the only EditText found here that does not get that
        /// handler.
        /// </summary>
        protected override void InitializeTabMisurazioni()
        {
            fieldTemperaturaFumi = FindViewById<EditText>(Resource.Id.rctTemperaturaFumi);
            fieldTemperaturaAmbiente = FindViewById<EditText>(Resource.Id.rctTemperaturaAmbiente);
            fieldO2 = FindViewById<EditText>(Resource.Id.rctO2);
            fieldCO2 = FindViewById<EditText>(Resource.Id.rctCO2);
            fieldNOx = FindViewById<EditText>(Resource.Id.rctNOx);
            fieldBacharach1 = FindViewById<EditText>(Resource.Id.rctBacharach1);
            fieldBacharach2 = FindViewById<EditText>(Resource.Id.rctBacharach2);
            fieldBacharach3 = FindViewById<EditText>(Resource.Id.rctBacharach3);
            fieldCOFumiSecchi = FindViewById<EditText>(Resource.Id.rctCOFumiSecchi);
            fieldCOFumiSecchiSenzaAria = FindViewById<EditText>(Resource.Id.rctCOFumiSecchiSenzaAria);
            fieldUnitaDiMisuraPortataCombustibile = FindViewById<Spinner>(Resource.Id.rctUnitaDiMisuraPortataCombustibile);
            fieldPortataCombustibile = FindViewById<EditText>(Resource.Id.rctPortataCombustibile);
            fieldRendimentoCombustibile = FindViewById<EditText>(Resource.Id.rctRendimentoCombustibile);
            fieldRendimentoCombustioneMinimoLegge = FindViewById<EditText>(Resource.Id.rctRendimentoCombustioneMinimoLegge);
            fieldModuloTermico = FindViewById<EditText>(Resource.Id.rctModuloTermico);
            fieldDepressioneCanaleFumo = FindViewById<EditText>(Resource.Id.rctDepressioneTemperaturaMandata);
            fieldRispettaIndiceBacharach = FindViewById<RadioGroup>(Resource.Id.rctRispettaIndiceBacharach);
            fieldRispettaIndiceBacharachSi = FindViewById<RadioButton>(Resource.Id.rctRispettaIndiceBacharachSi);
            fieldRispettaIndiceBacharachNo = FindViewById<RadioButton>(Resource.Id.rctRispettaIndiceBacharachNo);
            fieldRispettaIndiceBacharachVuoto = FindViewById<RadioButton>(Resource.Id.rctRispettaIndiceBacharachVuoto);
            fieldRispettaLimiteCOFumiSecchi = FindViewById<RadioGroup>(Resource.Id.rctRispettaLimiteCOFumiSecchi);
            fieldRispettaLimiteCOFumiSecchiSi = FindViewById<RadioButton>(Resource.Id.rctRispettaLimiteCOFumiSecchiSi);
            fieldRispettaLimiteCOFumiSecchiNo = FindViewById<RadioButton>(Resource.Id.rctRispettaLimiteCOFumiSecchiNo);
            fieldRispettaLimiteCOFumiSecchiVuoto = FindViewById<RadioButton>(Resource.Id.rctRispettaLimiteCOFumiSecchiVuoto);
            fieldRispettaRendimentoMinimoDiLegge = FindViewById<RadioGroup>(Resource.Id.rctRispettaRendimentoMinimoDiLegge);
            fieldRispettaRendimentoMinimoDiLeggeSi = FindViewById<RadioButton>(Resource.Id.rctRispettaRendimentoMinimoDiLeggeSi);
            fieldRispettaRendimentoMinimoDiLeggeNo = FindViewById<RadioButton>(Resource.Id.rctRispettaRendimentoMinimoDiLeggeNo);
            fieldRispettaRendimentoMinimoDiLeggeVuoto = FindViewById<RadioButton>(Resource.Id.rctRispettaRendimentoMinimoDiLeggeVuoto);

            fieldTemperaturaFumi.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldTemperaturaAmbiente.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldO2.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldCO2.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldNOx.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            // The three Bacharach boxes get the same decimal handler as the other measurements,
            // although their values are saved as bytes.
            fieldBacharach1.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldBacharach2.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldBacharach3.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldCOFumiSecchi.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldCOFumiSecchiSenzaAria.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldPortataCombustibile.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldRendimentoCombustibile.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldRendimentoCombustioneMinimoLegge.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldDepressioneCanaleFumo.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
        }

        /// <summary>
        /// The base lookups run first. Then this tab's own widgets are found and the two power
        /// boxes get the decimal handler.
        /// </summary>
        protected override void InitializeTabApparecchio()
        {
            base.InitializeTabApparecchio();

            fieldPotenzaTermicaUtile = FindViewById<EditText>(Resource.Id.rctPotenzaTermicaUtile);
            fieldPotenzaTermicaFocolare = FindViewById<EditText>(Resource.Id.rctPotenzaTermicaFocolare);
            fieldCombustibile = FindViewById<TextView>(Resource.Id.rctCombustibile);

            fieldTecnologiaGeneratore = FindViewById<Spinner>(Resource.Id.rctTecnologiaGeneratore);
            fieldGruppoTermicoTipo = FindViewById<Spinner>(Resource.Id.rctGruppoTermicoTipo);
            
            fieldPotenzaTermicaUtile.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldPotenzaTermicaFocolare.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;

            // The draught group and its buttons must be found before BindDataToViewTabApparecchio,
            // which checks one of them through the evacuation map.
            fieldTiraggio = FindViewById<RadioGroup>(Resource.Id.rctTiraggio);
            fieldTiraggioNaturale = FindViewById<RadioButton>(Resource.Id.rctTiraggioNaturale);
            fieldTiraggioForzato = FindViewById<RadioButton>(Resource.Id.rctTiraggioForzato);
            fieldTiraggioVuoto = FindViewById<RadioButton>(Resource.Id.rctTiraggioVuoto);
        }


        /// <summary>
        /// Adds nothing to the base handling and returns its result unchanged.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Presets or clears the check answers directly in data rather than in the widgets, so the
        /// groups show the new codes only when the control and documentation bind methods run. With
        /// includi false every code becomes "0", the empty button. With includi true most codes
        /// become "1" (Si), B6_3 becomes "2" (also Si in its map), and the B2 groups depend on the
        /// installation place.
        /// </summary>
        protected override void ImpostaControlli(bool includi)
        {
            /* ...controlli visivi... */
            this.data.B1_1 = (includi ? 1 : 0).ToString();
            this.data.B1_2 = (includi ? 1 : 0).ToString();
            this.data.B1_3 = (includi ? 1 : 0).ToString();
            this.data.B1_4 = (includi ? 1 : 0).ToString();

            /* ...aperture e ventilazioni... */
            if (data.LocaleInstallazione == LocaleInstallazioneValues.Esterno.Value)
            {
                // For an Esterno installation, B2_1, B2_2 and B2_3 are preset to "3" (Nc) and B2_4
                // to "1" (Si). Any other LocaleInstallazione value takes the branch below.
                this.data.B2_1 = (includi ? 3 : 0).ToString();
                this.data.B2_4 = (includi ? 1 : 0).ToString();
                this.data.B2_2 = (includi ? 3 : 0).ToString();
                this.data.B2_3 = (includi ? 3 : 0).ToString();
            }
            else
            {
                // Any place other than Esterno swaps the pattern: B2_1, B2_2 and B2_3 get "1"
                // (Si), and B2_4 gets "3" (Nc).
                this.data.B2_1 = (includi ? 1 : 0).ToString();
                this.data.B2_4 = (includi ? 3 : 0).ToString();
                this.data.B2_2 = (includi ? 1 : 0).ToString();
                this.data.B2_3 = (includi ? 1 : 0).ToString();
            }

            /* ...tenuta e tiraggio canna fumaria/camino... */
            this.data.B3_2 = (includi ? 1 : 0).ToString();

            /* ...verifica disponibilità aria comburente... */
            this.data.B5_4 = (includi ? 1 : 0).ToString();

            /* ...verifica potenza termica... */
            this.data.B5_5 = (includi ? 1 : 0).ToString();

            /* ...verifiche apparecchi a gas (di tipo AO)... */
            this.data.B5_9 = (includi ? 1 : 0).ToString();

            /* ...esecuzione analisi prodotti combustione... */
            this.data.B5_7 = (includi ? 1 : 0).ToString();

            /* ...portata aria effettiva... */
            this.data.B5_3 = (includi ? 1 : 0).ToString();

            /* ...entrata aria comburente... */
            this.data.B6_3 = (includi ? 2 : 0).ToString();

            /* ...qualità combustione... */
            this.data.B6_4 = (includi ? 1 : 0).ToString();
        }
    }
}
