/*
 * Android form screen that edits one RapportoControllo record through a set of tabs. The
 * Initialize methods look up the views for each tab. The BindDataToView methods copy the string
 * properties of the inherited `data` model into those views. The GetViewData methods read the
 * views back into a model passed by ref. Yes/no/not-applicable answers are stored as integer codes
 * and converted to radio button ids through the static maps at the top of the class. The chosen
 * print model decides which optional tabs are shown, and ImpostaControlli fills every checklist
 * answer in the model in one step.
 */
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Helpers;
using FluentValidation;
using Google.Android.Material.Tabs;
using AlveRen.Domain.SeedWork;
using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.GarveDor.Domain;
using AlveRen.GarveDor.Domain.Aggregates.Macchine;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.Parsing;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace App.Garvedor.mysql.Activities.Forms
{
    /// <summary>
    /// The ConfigChanges flags stop Android from recreating the activity on keyboard, orientation
    /// and screen size changes, so values typed into the form survive rotation. AdjustResize
    /// shrinks the window when the soft keyboard opens so lower fields can still be scrolled into
    /// view.
    /// </summary>
    [Activity(Label = "@string/activity_label_form_rct_2", Theme = "@style/AppTheme.NoActionBar", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class Rct2FormActivity : RctFormActivity
    {
        #region Costanti - Mappature - Valori di default

        /// <summary>
        /// Each map turns a stored integer code into the id of the radio button that shows it: 0 is
        /// the empty choice, 1 is Si and 2 is No. The B1 questions have no Nc button, so their maps
        /// stop at 2. The same map is used in both directions, by SetCheckedRadioButton when
        /// binding and GetCheckedRadioButtonValue when reading back, so a key change here changes
        /// the stored codes.
        /// </summary>
        protected static readonly Dictionary<int, int> B1_1ValueToRadioIdMap = new Dictionary<int, int> { { 0, Resource.Id.fieldB1_1Vuoto }, { 1, Resource.Id.fieldB1_1Si }, { 2, Resource.Id.fieldB1_1No }, };
        protected static readonly Dictionary<int, int> B1_2ValueToRadioIdMap = new Dictionary<int, int> { { 0, Resource.Id.fieldB1_2Vuoto }, { 1, Resource.Id.fieldB1_2Si }, { 2, Resource.Id.fieldB1_2No }, };
        protected static readonly Dictionary<int, int> B1_3ValueToRadioIdMap = new Dictionary<int, int> { { 0, Resource.Id.fieldB1_3Vuoto }, { 1, Resource.Id.fieldB1_3Si }, { 2, Resource.Id.fieldB1_3No }, };
        protected static readonly Dictionary<int, int> B1_4ValueToRadioIdMap = new Dictionary<int, int> { { 0, Resource.Id.fieldB1_4Vuoto }, { 1, Resource.Id.fieldB1_4Si }, { 2, Resource.Id.fieldB1_4No }, };

        /// <summary>
        /// These maps add code 3 for the Nc button. ImpostaControlli writes code 3 into the B2
        /// questions for outdoor installations, so those three maps must keep the Nc entry.
        /// </summary>
        protected static readonly Dictionary<int, int> B2_1ValueToRadioIdMap = new Dictionary<int, int> { { 0, Resource.Id.fieldB2_1Vuoto }, { 1, Resource.Id.fieldB2_1Si }, { 2, Resource.Id.fieldB2_1No }, { 3, Resource.Id.fieldB2_1Nc }, };
        protected static readonly Dictionary<int, int> B2_2ValueToRadioIdMap = new Dictionary<int, int> { { 0, Resource.Id.fieldB2_2Vuoto }, { 1, Resource.Id.fieldB2_2Si }, { 2, Resource.Id.fieldB2_2No }, { 3, Resource.Id.fieldB2_2Nc }, };
        protected static readonly Dictionary<int, int> B2_3ValueToRadioIdMap = new Dictionary<int, int> { { 0, Resource.Id.fieldB2_3Vuoto }, { 1, Resource.Id.fieldB2_3Si }, { 2, Resource.Id.fieldB2_3No }, { 3, Resource.Id.fieldB2_3Nc }, };

        protected static readonly Dictionary<int, int> B3_2ValueToRadioIdMap = new Dictionary<int, int> { { 0, Resource.Id.fieldB3_2Vuoto }, { 1, Resource.Id.fieldB3_2Si }, { 2, Resource.Id.fieldB3_2No }, { 3, Resource.Id.fieldB3_2Nc }, };

        protected static readonly Dictionary<int, int> B5_3ValueToRadioIdMap = new Dictionary<int, int> { { 0, Resource.Id.fieldB5_3Vuoto }, { 1, Resource.Id.fieldB5_3Si }, { 2, Resource.Id.fieldB5_3No }, { 3, Resource.Id.fieldB5_3Nc }, };
        protected static readonly Dictionary<int, int> B5_4ValueToRadioIdMap = new Dictionary<int, int> { { 0, Resource.Id.fieldB5_4Vuoto }, { 1, Resource.Id.fieldB5_4Si }, { 2, Resource.Id.fieldB5_4No }, { 3, Resource.Id.fieldB5_4Nc }, };
        protected static readonly Dictionary<int, int> B5_5ValueToRadioIdMap = new Dictionary<int, int> { { 0, Resource.Id.fieldB5_5Vuoto }, { 1, Resource.Id.fieldB5_5Si }, { 2, Resource.Id.fieldB5_5No }, { 3, Resource.Id.fieldB5_5Nc }, };
        protected static readonly Dictionary<int, int> B5_6ValueToRadioIdMap = new Dictionary<int, int> { { 0, Resource.Id.fieldB5_6Vuoto }, { 1, Resource.Id.fieldB5_6Si }, { 2, Resource.Id.fieldB5_6No }, { 3, Resource.Id.fieldB5_6Nc }, };
        protected static readonly Dictionary<int, int> B5_9ValueToRadioIdMap = new Dictionary<int, int> { { 0, Resource.Id.fieldB5_9Vuoto }, { 1, Resource.Id.fieldB5_9Si }, { 2, Resource.Id.fieldB5_9No }, { 3, Resource.Id.fieldB5_9Nc }, };
        protected static readonly Dictionary<int, int> B6_3ValueToRadioIdMap = new Dictionary<int, int> { { 0, Resource.Id.fieldB6_3Vuoto }, { 1, Resource.Id.fieldB6_3Si }, { 2, Resource.Id.fieldB6_3No }, { 3, Resource.Id.fieldB6_3Nc }, };

        /// <summary>
        /// B7 uses its own codes: 0 is empty, 1 is Raffrescamento and 2 is Riscaldamento.
        /// ImpostaControlli does not touch B7.
        /// </summary>
        protected static readonly Dictionary<int, int> B7ValueToRadioIdMap = new Dictionary<int, int> { { 0, Resource.Id.fieldB7Vuoto }, { 1, Resource.Id.fieldB7Raffrescamento }, { 2, Resource.Id.fieldB7Riscaldamento }, };

        /// <summary>
        /// This is an expression-bodied property, so each access builds a new dictionary. It pairs
        /// the four refrigeration-group kinds with their radio buttons. The kind itself is not
        /// stored as one field: it is spread over four "True"/"False" strings by GetTipoGruppoFrigo
        /// and SetTipoGruppoFrigo.
        /// </summary>
        protected static Dictionary<GruppoFrigoTipoValues, int> TipoFrigoValueToRadioIdMap
            => new Dictionary<GruppoFrigoTipoValues, int>
            {
                { GruppoFrigoTipoValues.AdAssorbimentoPerRecuperoCalore, Resource.Id.fieldTipoFrigoAdAssorbimentoPerRecuperoCalore },
                { GruppoFrigoTipoValues.AdAssorbimentoAFiammaDiretta, Resource.Id.fieldTipoFrigoAdAssorbimentoAFiammaDiretta },
                { GruppoFrigoTipoValues.ACicloDiCompressioneConMotoreElettrico, Resource.Id.fieldTipoFrigoACicloDiCompressioneConMotoreElettrico },
                { GruppoFrigoTipoValues.ACicloDiCompressioneConMotoreEndotermico, Resource.Id.fieldTipoFrigoACicloDiCompressioneConMotoreEndotermico },
            };

        /// <summary>
        /// Every integer default is 0, which all maps above send to the empty (Vuoto) button. This
        /// value is used both when the stored text does not parse as an integer and as the fallback
        /// handed to the radio helpers.
        /// </summary>
        protected const int B1_1ValueDefault = 0;
        protected const int B1_2ValueDefault = 0;
        protected const int B1_3ValueDefault = 0;
        protected const int B1_4ValueDefault = 0;
        protected const int B2_1ValueDefault = 0;
        protected const int B2_2ValueDefault = 0;
        protected const int B2_3ValueDefault = 0;
        protected const int B3_2ValueDefault = 0;
        protected const int B5_3ValueDefault = 0;
        protected const int B5_4ValueDefault = 0;
        protected const int B5_5ValueDefault = 0;
        protected const int B5_6ValueDefault = 0;
        protected const int B5_9ValueDefault = 0;
        protected const int B6_3ValueDefault = 0;
        protected const int B7ValueDefault = 0;
        /// <summary>
        /// This fallback goes to the radio helpers for the refrigeration-group kind. It differs
        /// from the default parameter of GetTipoGruppoFrigo, which is used when none of the four
        /// stored flags is "True".
        /// </summary>
        protected const GruppoFrigoTipoValues TipoFrigoValueDefault = GruppoFrigoTipoValues.ACicloDiCompressioneConMotoreElettrico;

        #endregion

        #region Tab: Documentazione

        /// <summary>
        /// Documentazione tab widgets. They stay null until InitializeTabDocumentazione assigns
        /// them, so that method must run before the bind and read methods for this tab.
        /// </summary>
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

        #endregion

        #region Tab: Controlli

        /// <summary>
        /// Controlli tab widgets, assigned in InitializeTabControlli. Each group here has an Nc
        /// button, matching the four-entry maps.
        /// </summary>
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
        protected RadioGroup fieldB5_5;
        protected RadioButton fieldB5_5Si;
        protected RadioButton fieldB5_5No;
        protected RadioButton fieldB5_5Nc;
        protected RadioButton fieldB5_5Vuoto;
        protected RadioGroup fieldB5_6;
        protected RadioButton fieldB5_6Si;
        protected RadioButton fieldB5_6No;
        protected RadioButton fieldB5_6Nc;
        protected RadioButton fieldB5_6Vuoto;
        protected RadioGroup fieldB5_9;
        protected RadioButton fieldB5_9Si;
        protected RadioButton fieldB5_9No;
        protected RadioButton fieldB5_9Nc;
        protected RadioButton fieldB5_9Vuoto;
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

        #endregion

        #region Tab: Misurazioni

        /// <summary>
        /// Misurazioni tab widgets. Unlike most fields above they are private, so subclasses cannot
        /// reach them. They are assigned, and given a decimal text handler, in
        /// InitializeTabMisurazioni.
        /// </summary>
        EditText fieldSurriscaldamento;
        EditText fieldSottoraffrescamento;

        EditText fieldTemperaturaCondensazione;
        EditText fieldTemperaturaEvaporazione;

        EditText fieldTemperaturaSorgenteIngressoLatoEsterno;
        EditText fieldTemperaturaSorgenteUscitaLatoEsterno;
        EditText fieldTemperaturaIngressoFluidoLatoUtenze;
        EditText fieldTemperaturaUscitaFluidoLatoUtenze;

        EditText fieldTemperaturaIngressoFluidoSorgenteEsterna;
        EditText fieldTemperaturaUscitaFluidoSorgenteEsterna;
        EditText fieldTemperaturaIngressoFluidoMacchina;
        EditText fieldTemperaturaUscitaFluidoMacchina;
        EditText fieldTemperaturaUscitaFluido;

        EditText fieldTemperaturaBulboUmidoAria;

        EditText fieldPotenzaAssorbita;
        RadioGroup fieldB7;
        RadioButton fieldB7Raffrescamento;
        RadioButton fieldB7Riscaldamento;
        RadioButton fieldB7Vuoto;

        #endregion

        #region Tab: Apparecchio

        /// <summary>
        /// Apparecchio tab values, read and written as plain text. The kilogram-of-gas field is
        /// stored in the model property Desc_Dest, and the two circuit fields in ClimaNrCircuiti
        /// and NumGenCal.
        /// </summary>
        TextView fieldPotenzaFrigNomInRaffrescamento;
        TextView fieldPotenzaTermicaNomInRiscaldamento;
        TextView fieldNumeroCircuito;
        TextView fieldTotaleCircuiti;
        TextView fieldKgGas;

        /// <summary>
        /// Radio group for the refrigeration-group kind. Its checked button is turned into the four
        /// flag strings by SetTipoGruppoFrigo when the view is read back.
        /// </summary>
        protected RadioGroup fieldTipoFrigo;
        protected RadioButton fieldTipoFrigoAdAssorbimentoPerRecuperoCalore;
        protected RadioButton fieldTipoFrigoAdAssorbimentoAFiammaDiretta;
        protected RadioButton fieldTipoFrigoACicloDiCompressioneConMotoreElettrico;
        protected RadioButton fieldTipoFrigoACicloDiCompressioneConMotoreEndotermico;

        /// <summary>
        /// Free-text fuel names, copied as-is to combFiammaDiretta and combMotoreEndotermico.
        /// </summary>
        protected AutoCompleteTextView fieldCombustibileFiammaDiretta;
        protected AutoCompleteTextView fieldCombustibileMotoreEndotermico;

        #endregion

        #region Metodi Generali

        /// <summary>
        /// Layout inflated for this form. It must contain every view id looked up in the Initialize
        /// methods below.
        /// </summary>
        protected override int ContentViewResourceId => Resource.Layout.Rct2FormActivityContent;

        protected override int EditTitleResourceId => Resource.String.form_rct_2_edit_title;

        protected override int CreateTitleResourceId => Resource.String.form_rct_2_create_title;

        protected override int TabTitlesArrayResourceId => Resource.Array.rct2_form_lista_tabs;

        /// <summary>
        /// The order of this array is the order passed to TabLayoutHelper.GetTabIndexById, which
        /// AggiornaFormModelloStampa uses to find a tab from its panel id. Reordering it changes
        /// which tab those lookups reach, and it presumably has to line up with the titles in
        /// TabTitlesArrayResourceId.
        /// </summary>
        protected override int[] TabPanelResourceIds => new[] {
                Resource.Id.tabPanelGenerali,
                Resource.Id.tabPanelMacchina,
                Resource.Id.tabPanelDocumentazione,
                Resource.Id.tabPanelControlli,
                Resource.Id.tabPanelMisurazioni,
                Resource.Id.tabPanelTrattamentoAcquaRiscaldamento,
                Resource.Id.tabPanelTrattamentoAcquaAcs,
                Resource.Id.tabPanelIntervento,
                Resource.Id.tabPanelConfigurazione,
                Resource.Id.tabPanelConclusione,
                Resource.Id.tabPanelApparecchio
            };

        /// <summary>
        /// Left empty here, so no field name is linked to a validation summary view by this form.
        /// </summary>
        protected override Dictionary<string, int> FieldToValidationSummaryIdMap { get; set; } = new Dictionary<string, int>();

        /// <summary>
        /// When no print model is chosen, the Italia variant is used. With it,
        /// AggiornaFormModelloStampa hides both the ACS water-treatment tab and the Intervento tab.
        /// </summary>
        protected override string ModelloStampaDefault => Rct2ModelloStampaValues.Rct2Italia.Value;

        /// <summary>
        /// Built once when the type is first used. Keys are the enumeration keys as upper-case
        /// strings, and values are their display texts. ToDictionary throws if two keys become
        /// equal after upper-casing.
        /// </summary>
        protected readonly static Dictionary<string, string> modelloStampaOptions = new EnumerationOptionsProvider<Rct2ModelloStampaValues, string>()
            .GetValueDisplayOptions()
            .ToDictionary(
                x => x.Key.ToString().ToUpperInvariant(),
                x => x.Value
            );
        /// <summary>
        /// Every instance returns the same shared static dictionary.
        /// </summary>
        protected override Dictionary<string, string> ModelloStampaOptions => modelloStampaOptions;

        #endregion

        #region Metodi del ContentView

        /// <summary>
        /// Empty, so this form adds no label-to-content pairs for the Apparecchio fieldsets.
        /// </summary>
        protected override Dictionary<int, int> ApparecchioFieldsetLablToContentMap { get; } = new Dictionary<int, int>();

        /// <summary>
        /// Cache for the validator. It is null until Validator is first read.
        /// </summary>
        private FluentValidation.IValidator<RapportoControllo> validator;
        /// <summary>
        /// The validator is created on first access with the application context rather than the
        /// activity, then reused for the life of this instance.
        /// </summary>
        public override FluentValidation.IValidator<RapportoControllo> Validator
            => validator ?? (validator = new Validators.Rct2Validator(Android.App.Application.Context));

        /// <summary>
        /// Shows or hides tabs from the print model code compared with the Rct2ModelloStampaValues
        /// values. For example, the Lombardia value shows the ACS water-treatment tab and hides
        /// Intervento, Emilia-Romagna does the reverse, and any other value hides both.
        /// </summary>
        protected override void AggiornaFormModelloStampa(string modelloStampa)
        {
            // Both tab views are found by turning the panel id into a position in
            // TabPanelResourceIds and asking the TabLayout for the tab at that position.
            LinearLayout tabTrattamentoAcquaAcs = TabLayout?.GetTabAt(TabLayoutHelper.GetTabIndexById(TabPanelResourceIds, Resource.Id.tabPanelTrattamentoAcquaAcs))?.View;
            LinearLayout tabIntervento = TabLayout?.GetTabAt(TabLayoutHelper.GetTabIndexById(TabPanelResourceIds, Resource.Id.tabPanelIntervento))?.View;

            tabTrattamentoAcquaAcs.Visibility = modelloStampa == Rct2ModelloStampaValues.Rct2Lombardia.Value ? ViewStates.Visible : ViewStates.Gone;
            tabIntervento.Visibility = modelloStampa == Rct2ModelloStampaValues.Rct2EmiliaRomagna.Value ? ViewStates.Visible : ViewStates.Gone;
        }

        #endregion

        /// <summary> Abilitato nel layout </summary>
        protected override void BindDataToViewTabDocumentazione()
        {
            // Each line parses the stored string with 0 as the fallback and checks the matching
            // radio button. For example, "2" checks the No button, while null or "abc" parse to 0
            // and check the empty button. The default is also passed to the helper as its own
            // fallback.
            RadioGroupHelper.SetCheckedRadioButton(fieldB1_1, Parser.ParseInt32(data.B1_1, B1_1ValueDefault), B1_1ValueToRadioIdMap, B1_1ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB1_2, Parser.ParseInt32(data.B1_2, B1_2ValueDefault), B1_2ValueToRadioIdMap, B1_2ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB1_3, Parser.ParseInt32(data.B1_3, B1_3ValueDefault), B1_3ValueToRadioIdMap, B1_3ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB1_4, Parser.ParseInt32(data.B1_4, B1_4ValueDefault), B1_4ValueToRadioIdMap, B1_4ValueDefault);
        }

        /// <summary> Abilitato nel layout </summary>
        protected override void BindDataToViewTabControlli()
        {
            // Same pattern with four-way maps. For example, a stored "3" checks the Nc button.
            RadioGroupHelper.SetCheckedRadioButton(fieldB2_1, Parser.ParseInt32(data.B2_1, B2_1ValueDefault), B2_1ValueToRadioIdMap, B2_1ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB2_2, Parser.ParseInt32(data.B2_2, B2_2ValueDefault), B2_2ValueToRadioIdMap, B2_2ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB2_3, Parser.ParseInt32(data.B2_3, B2_3ValueDefault), B2_3ValueToRadioIdMap, B2_3ValueDefault);

            RadioGroupHelper.SetCheckedRadioButton(fieldB3_2, Parser.ParseInt32(data.B3_2, B3_2ValueDefault), B3_2ValueToRadioIdMap, B3_2ValueDefault);

            RadioGroupHelper.SetCheckedRadioButton(fieldB5_4, Parser.ParseInt32(data.B5_4, B5_4ValueDefault), B5_4ValueToRadioIdMap, B5_4ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB5_5, Parser.ParseInt32(data.B5_5, B5_5ValueDefault), B5_5ValueToRadioIdMap, B5_5ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB5_6, Parser.ParseInt32(data.B5_6, B5_6ValueDefault), B5_6ValueToRadioIdMap, B5_6ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB5_9, Parser.ParseInt32(data.B5_9, B5_9ValueDefault), B5_9ValueToRadioIdMap, B5_9ValueDefault);
            // B5_3 is bound after B5_9. Each line is independent, so the order carries no meaning.
            RadioGroupHelper.SetCheckedRadioButton(fieldB5_3, Parser.ParseInt32(data.B5_3, B5_3ValueDefault), B5_3ValueToRadioIdMap, B5_3ValueDefault);

            RadioGroupHelper.SetCheckedRadioButton(fieldB6_3, Parser.ParseInt32(data.B6_3, B6_3ValueDefault), B6_3ValueToRadioIdMap, B6_3ValueDefault);
        }

        /// <summary> Abilitato nel layout </summary>
        protected override void BindDataToViewTabMisurazioni()
        {
            // Decimal values are put into the EditTexts through the helper rather than assigned
            // directly, so display formatting stays in one place. The same helper's change handler
            // is attached in InitializeTabMisurazioni.
            EditTextHelper.NumberDecimalEditTextSetText(fieldSurriscaldamento, data.ClimaSurriscaldamento);
            EditTextHelper.NumberDecimalEditTextSetText(fieldSottoraffrescamento, data.ClimaSottoraffreddamento);

            EditTextHelper.NumberDecimalEditTextSetText(fieldTemperaturaCondensazione, data.ClimaTCondensa);
            EditTextHelper.NumberDecimalEditTextSetText(fieldTemperaturaEvaporazione, data.ClimaTEvaporazione);

            EditTextHelper.NumberDecimalEditTextSetText(fieldTemperaturaSorgenteIngressoLatoEsterno, data.ClimaTIngLatoEst);
            EditTextHelper.NumberDecimalEditTextSetText(fieldTemperaturaSorgenteUscitaLatoEsterno, data.ClimaTUscLatoEst);
            EditTextHelper.NumberDecimalEditTextSetText(fieldTemperaturaIngressoFluidoLatoUtenze, data.ClimaTIngLatoUtente);
            EditTextHelper.NumberDecimalEditTextSetText(fieldTemperaturaUscitaFluidoLatoUtenze, data.ClimaTUscLatoUtente);

            EditTextHelper.NumberDecimalEditTextSetText(fieldTemperaturaIngressoFluidoSorgenteEsterna, data.TILEsterno);
            EditTextHelper.NumberDecimalEditTextSetText(fieldTemperaturaUscitaFluidoSorgenteEsterna, data.TULEsterno);
            EditTextHelper.NumberDecimalEditTextSetText(fieldTemperaturaIngressoFluidoMacchina, data.TILMacchina);
            EditTextHelper.NumberDecimalEditTextSetText(fieldTemperaturaUscitaFluidoMacchina, data.TULMacchina);
            EditTextHelper.NumberDecimalEditTextSetText(fieldTemperaturaUscitaFluido, data.TUFluido);

            EditTextHelper.NumberDecimalEditTextSetText(fieldTemperaturaBulboUmidoAria, data.TBUAria);

            EditTextHelper.NumberDecimalEditTextSetText(fieldPotenzaAssorbita, data.PotenzaAssorbita);
            // B7 uses its own code map, so a stored "1" checks Raffrescamento and "2" checks
            // Riscaldamento.
            RadioGroupHelper.SetCheckedRadioButton(fieldB7, Parser.ParseInt32(data.B7, B7ValueDefault), B7ValueToRadioIdMap, B7ValueDefault);
        }

        /// <summary> Abilitato nel layout </summary>
        protected override void BindDataToViewTabApparecchio()
        {
            // The base part runs first, then this form fills its own Apparecchio fields.
            base.BindDataToViewTabApparecchio();
            // A stored "0" is shown as an empty field, and null also becomes empty. For example,
            // "0" gives "", "3" gives "3" and null gives "". GetViewDataTabApparecchio writes
            // these back through Parser.ParseInt32.
            fieldNumeroCircuito.Text = data.ClimaNrCircuiti != "0" ? data.ClimaNrCircuiti ?? "" : "";
            fieldTotaleCircuiti.Text = data.NumGenCal != "0" ? data.NumGenCal ?? "" : "";

            fieldPotenzaFrigNomInRaffrescamento.Text = data.PotTerm ?? "";
            fieldPotenzaTermicaNomInRiscaldamento.Text = data.PotTermUtile ?? "";
            // The gas quantity is reformatted only when text is present. Text that is present but
            // does not parse becomes 0.0 before formatting, and null or empty text leaves the
            // field blank.
            fieldKgGas.Text = !string.IsNullOrEmpty(data.Desc_Dest)
                ? FormatHelper.FormatDouble(ParseHelper.ParseDoubleOrDefault(data.Desc_Dest, 0.0)) : "";

            // The kind is decoded from the four stored flag strings using GetTipoGruppoFrigo's own
            // default, then checked in the radio group. TipoFrigoValueDefault is passed as the
            // helper's fallback.
            var tipoFrigo = GetTipoGruppoFrigo(data);
            RadioGroupHelper.SetCheckedRadioButton(fieldTipoFrigo, tipoFrigo, TipoFrigoValueToRadioIdMap, TipoFrigoValueDefault);

            // Null fuel names are shown as empty text so the AutoCompleteTextViews never receive
            // null.
            fieldCombustibileFiammaDiretta.Text = data.combFiammaDiretta ?? "";
            fieldCombustibileMotoreEndotermico.Text = data.combMotoreEndotermico ?? "";
        }

        /// <summary>
        /// Returns the refrigeration-group kind from four string flags, checked in a fixed
        /// priority: recupero calore, fiamma diretta, motore elettrico, motore endotermico. The
        /// first flag exactly equal to "True" wins, so if both ClimaFiammaDiretta and
        /// ClimaMotoreElettrico are "True" the result is AdAssorbimentoAFiammaDiretta. The
        /// comparison is case-sensitive, so "true" does not count. If no flag matches, defaultValue
        /// is returned.
        /// </summary>
        public static GruppoFrigoTipoValues GetTipoGruppoFrigo(RapportoControllo macchina, GruppoFrigoTipoValues defaultValue = GruppoFrigoTipoValues.AdAssorbimentoPerRecuperoCalore)
        {
            var value = defaultValue;

            // Setting value to AdAssorbimentoPerRecuperoCalore here looks the same as the default,
            // but it matters when a caller passes a different defaultValue.
            if (macchina.ClimaRecuperoCalore == "True")
            {
                value = GruppoFrigoTipoValues.AdAssorbimentoPerRecuperoCalore;
            }
            else if (macchina.ClimaFiammaDiretta == "True")
            {
                value = GruppoFrigoTipoValues.AdAssorbimentoAFiammaDiretta;
            }
            else if (macchina.ClimaMotoreElettrico == "True")
            {
                value = GruppoFrigoTipoValues.ACicloDiCompressioneConMotoreElettrico;
            }
            else if (macchina.MotoreEndotermico == "True")
            {
                value = GruppoFrigoTipoValues.ACicloDiCompressioneConMotoreEndotermico;
            }

            // With the default parameter, a record whose flags are all null or "False" decodes as
            // AdAssorbimentoPerRecuperoCalore.
            return value;
        }

        /// <summary>
        /// Inverse of GetTipoGruppoFrigo. It always writes all four flags, exactly one of them
        /// "True", so earlier flag values never survive. For the four enum members, Set followed by
        /// Get returns the same kind.
        /// </summary>
        public static void SetTipoGruppoFrigo(RapportoControllo macchina, GruppoFrigoTipoValues tipoFrigo)
        {
            switch (tipoFrigo)
            {
                case GruppoFrigoTipoValues.AdAssorbimentoAFiammaDiretta:
                    macchina.ClimaRecuperoCalore = "False";
                    macchina.ClimaFiammaDiretta = "True";
                    macchina.ClimaMotoreElettrico = "False";
                    macchina.MotoreEndotermico = "False";
                    break;
                case GruppoFrigoTipoValues.ACicloDiCompressioneConMotoreElettrico:
                    macchina.ClimaRecuperoCalore = "False";
                    macchina.ClimaFiammaDiretta = "False";
                    macchina.ClimaMotoreElettrico = "True";
                    macchina.MotoreEndotermico = "False";
                    break;
                case GruppoFrigoTipoValues.ACicloDiCompressioneConMotoreEndotermico:
                    macchina.ClimaRecuperoCalore = "False";
                    macchina.ClimaFiammaDiretta = "False";
                    macchina.ClimaMotoreElettrico = "False";
                    macchina.MotoreEndotermico = "True";
                    break;
                // AdAssorbimentoPerRecuperoCalore falls into this branch, along with any value not
                // listed above, so such values are stored as the recupero calore flag.
                default:
                    macchina.ClimaRecuperoCalore = "True";
                    macchina.ClimaFiammaDiretta = "False";
                    macchina.ClimaMotoreElettrico = "False";
                    macchina.MotoreEndotermico = "False";
                    break;
            }
        }

        /// <summary> Abilitato nel layout </summary>
        protected override void BindDataToViewTabApparecchioUsoGeneratore()
        {
            // Each checkbox is checked only when its model string is exactly "True". The pairs of
            // checkbox and model property match the ones written in
            // GetViewDataTabApparecchioUsoGeneratore; changing a pair on one side without the
            // other breaks the round trip.
            fieldUsoGeneratoreRaffrescamento.Checked = data.Destinazione == "True";
            fieldUsoGeneratoreRiscaldamento.Checked = data.PrdAcquaCalda == "True";
            fieldUsoGeneratoreProduzioneAcs.Checked = data.tiraggioNat == "True";
            fieldUsoGeneratoreAltro.Checked = data.Altro == "True";
            fieldUsoGeneratoreAltroDescrizione.Text = data.descr_altro;
        }

        /// <summary> Abilitato nel layout con Modello di Stampa = Lombardia </summary>
        protected override void BindDataToViewTabTrattamentoAcquaAcs()
        {
        }

        /// <summary> Abilitato nel layout con Modello di Stampa = Lombardia </summary>
        protected override void BindDataToViewTabTrattamentoAcquaRiscaldamento()
        {
        }

        /// <summary>
        /// Reads the Apparecchio tab into viewData after the base class has read its part. The ref
        /// parameter lets the override change the caller's model.
        /// </summary>
        protected override void GetViewDataTabApparecchio(ref RapportoControllo viewData)
        {
            base.GetViewDataTabApparecchio(ref viewData);

            // The circuit counts are normalised through integer parsing before being stored as
            // strings. A stored "0" is later shown as empty by BindDataToViewTabApparecchio.
            viewData.ClimaNrCircuiti = Parser.ParseInt32(fieldNumeroCircuito.Text).ToString();
            viewData.NumGenCal = Parser.ParseInt32(fieldTotaleCircuiti.Text).ToString();

            // The checked radio button is mapped back to a kind, with TipoFrigoValueDefault when
            // the helper finds none, and then spread over the four flag strings.
            SetTipoGruppoFrigo(viewData, RadioGroupHelper.GetCheckedRadioButtonValue(fieldTipoFrigo, TipoFrigoValueToRadioIdMap, TipoFrigoValueDefault));
            viewData.combFiammaDiretta = fieldCombustibileFiammaDiretta.Text;
            viewData.combMotoreEndotermico = fieldCombustibileMotoreEndotermico.Text;

            // Numeric texts are parsed as nullable doubles and reformatted, so values are stored
            // in one format whatever the user typed.
            viewData.PotTerm = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldPotenzaFrigNomInRaffrescamento.Text));
            viewData.PotTermUtile = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldPotenzaTermicaNomInRiscaldamento.Text));
            viewData.Desc_Dest = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldKgGas.Text));
        }

        /// <summary>
        /// Writes each checkbox as the literal strings "True" or "False", the only forms the bind
        /// side compares against.
        /// </summary>
        protected override void GetViewDataTabApparecchioUsoGeneratore(ref RapportoControllo viewData)
        {
            viewData.Destinazione = fieldUsoGeneratoreRaffrescamento.Checked ? "True" : "False";
            viewData.PrdAcquaCalda = fieldUsoGeneratoreRiscaldamento.Checked ? "True" : "False";
            viewData.tiraggioNat = fieldUsoGeneratoreProduzioneAcs.Checked ? "True" : "False";
            viewData.Altro = fieldUsoGeneratoreAltro.Checked ? "True" : "False";
            viewData.descr_altro = fieldUsoGeneratoreAltroDescrizione.Text;
        }

        /// <summary>
        /// Each answer is stored as the code of the checked button according to the same map used
        /// for binding. For example, checking Nc stores "3", and the default fallback stores "0".
        /// </summary>
        protected override void GetViewDataTabControlli(ref RapportoControllo viewData)
        {
            viewData.B2_1 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB2_1, B2_1ValueToRadioIdMap, B2_1ValueDefault).ToString();
            viewData.B2_2 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB2_2, B2_2ValueToRadioIdMap, B2_2ValueDefault).ToString();
            viewData.B2_3 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB2_3, B2_3ValueToRadioIdMap, B2_3ValueDefault).ToString();

            viewData.B3_2 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB3_2, B3_2ValueToRadioIdMap, B3_2ValueDefault).ToString();

            viewData.B5_4 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_4, B5_4ValueToRadioIdMap, B5_4ValueDefault).ToString();
            viewData.B5_5 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_5, B5_5ValueToRadioIdMap, B5_5ValueDefault).ToString();
            viewData.B5_6 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_6, B5_6ValueToRadioIdMap, B5_6ValueDefault).ToString();
            viewData.B5_9 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_9, B5_9ValueToRadioIdMap, B5_9ValueDefault).ToString();
            viewData.B5_3 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_3, B5_3ValueToRadioIdMap, B5_3ValueDefault).ToString();

            viewData.B6_3 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB6_3, B6_3ValueToRadioIdMap, B6_3ValueDefault).ToString();
        }

        /// <summary>
        /// Same conversion for the three-way B1 questions, so only the codes 0 to 2 can come from
        /// this tab.
        /// </summary>
        protected override void GetViewDataTabDocumentazione(ref RapportoControllo viewData)
        {
            viewData.B1_1 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB1_1, B1_1ValueToRadioIdMap, B1_1ValueDefault).ToString();
            viewData.B1_2 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB1_2, B1_2ValueToRadioIdMap, B1_2ValueDefault).ToString();
            viewData.B1_3 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB1_3, B1_3ValueToRadioIdMap, B1_3ValueDefault).ToString();
            viewData.B1_4 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB1_4, B1_4ValueToRadioIdMap, B1_4ValueDefault).ToString();
        }

        /// <summary>
        /// Every measurement goes through nullable-double parsing and FormatDouble, so the model
        /// gets the formatted form of the number, not the raw text.
        /// </summary>
        protected override void GetViewDataTabMisurazioni(ref RapportoControllo viewData)
        {
            viewData.ClimaSurriscaldamento = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldSurriscaldamento.Text));
            viewData.ClimaSottoraffreddamento = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldSottoraffrescamento.Text));

            viewData.ClimaTCondensa = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldTemperaturaCondensazione.Text));
            viewData.ClimaTEvaporazione = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldTemperaturaEvaporazione.Text));

            viewData.ClimaTIngLatoEst = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldTemperaturaSorgenteIngressoLatoEsterno.Text));
            viewData.ClimaTUscLatoEst = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldTemperaturaSorgenteUscitaLatoEsterno.Text));
            viewData.ClimaTIngLatoUtente = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldTemperaturaIngressoFluidoLatoUtenze.Text));
            viewData.ClimaTUscLatoUtente = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldTemperaturaUscitaFluidoLatoUtenze.Text));

            viewData.TILEsterno = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldTemperaturaIngressoFluidoSorgenteEsterna.Text));
            viewData.TULEsterno = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldTemperaturaUscitaFluidoSorgenteEsterna.Text));
            viewData.TILMacchina = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldTemperaturaIngressoFluidoMacchina.Text));
            viewData.TULMacchina = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldTemperaturaUscitaFluidoMacchina.Text));
            viewData.TUFluido = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldTemperaturaUscitaFluido.Text));

            viewData.TBUAria = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldTemperaturaBulboUmidoAria.Text));

            viewData.PotenzaAssorbita = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldPotenzaAssorbita.Text));
            viewData.PotenzaAssorbita = FormatHelper.FormatDouble(ParseHelper.ParseNullableDoubleOrDefault(fieldPotenzaAssorbita.Text));
            // B7 is read back with its own map, giving "1" for Raffrescamento and "2" for
            // Riscaldamento.
            viewData.B7 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB7, B7ValueToRadioIdMap, B7ValueDefault).ToString();
        }

        protected override void GetViewDataTabTrattamentoAcquaAcs(ref RapportoControllo viewData)
        {
            // Dati gestiti nel file Json
        }

        protected override void GetViewDataTabTrattamentoAcquaRiscaldamento(ref RapportoControllo viewData)
        {
            // Dati gestiti nel file Json
        }

        /// <summary>
        /// Looks up the Apparecchio views after the base class has set up its own ones. These
        /// fields are null until this runs, so it must come before binding or reading the tab.
        /// </summary>
        protected override void InitializeTabApparecchio()
        {
            base.InitializeTabApparecchio();

            fieldNumeroCircuito = FindViewById<TextView>(Resource.Id.fieldNumeroCircuito);
            fieldTotaleCircuiti = FindViewById<TextView>(Resource.Id.fieldTotaleCircuiti);
            fieldPotenzaFrigNomInRaffrescamento = FindViewById<TextView>(Resource.Id.fieldPotenzaFrigNomInRaffrescamento);
            fieldPotenzaTermicaNomInRiscaldamento = FindViewById<TextView>(Resource.Id.fieldPotenzaTermicaNomInRiscaldamento);
            fieldKgGas = FindViewById<TextView>(Resource.Id.fieldKgGas);

            fieldTipoFrigo = FindViewById<RadioGroup>(Resource.Id.fieldTipoFrigo);
            fieldTipoFrigoAdAssorbimentoPerRecuperoCalore = FindViewById<RadioButton>(Resource.Id.fieldTipoFrigoAdAssorbimentoPerRecuperoCalore);
            fieldTipoFrigoAdAssorbimentoAFiammaDiretta = FindViewById<RadioButton>(Resource.Id.fieldTipoFrigoAdAssorbimentoAFiammaDiretta);
            fieldTipoFrigoACicloDiCompressioneConMotoreElettrico = FindViewById<RadioButton>(Resource.Id.fieldTipoFrigoACicloDiCompressioneConMotoreElettrico);
            fieldTipoFrigoACicloDiCompressioneConMotoreEndotermico = FindViewById<RadioButton>(Resource.Id.fieldTipoFrigoACicloDiCompressioneConMotoreEndotermico);

            fieldCombustibileFiammaDiretta = FindViewById<AutoCompleteTextView>(Resource.Id.fieldCombustibileFiammaDiretta);
            fieldCombustibileMotoreEndotermico = FindViewById<AutoCompleteTextView>(Resource.Id.fieldCombustibileMotoreEndotermico);
        }


        /// <summary>
        /// After the base setup, the Altro and Raffrescamento checkboxes and the layout around the
        /// Altro description are forced visible for this form.
        /// </summary>
        protected override void InitializeTabApparecchioUsoGeneratore()
        {
            base.InitializeTabApparecchioUsoGeneratore();
            fieldUsoGeneratoreAltro.Visibility = ViewStates.Visible;
            fieldUsoGeneratoreRaffrescamento.Visibility = ViewStates.Visible;
            usoGeneratoreAltroDescrizioneLayout.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Looks up every Controlli group and its Si/No/Nc/empty buttons. A missing id in the
        /// layout leaves the field null, and the later bind or read of that group then fails.
        /// </summary>
        protected override void InitializeTabControlli()
        {
            fieldB2_1 = FindViewById<RadioGroup>(Resource.Id.fieldB2_1);
            fieldB2_1Si = FindViewById<RadioButton>(Resource.Id.fieldB2_1Si);
            fieldB2_1No = FindViewById<RadioButton>(Resource.Id.fieldB2_1No);
            fieldB2_1Nc = FindViewById<RadioButton>(Resource.Id.fieldB2_1Nc);
            fieldB2_1Vuoto = FindViewById<RadioButton>(Resource.Id.fieldB2_1Vuoto);

            fieldB2_2 = FindViewById<RadioGroup>(Resource.Id.fieldB2_2);
            fieldB2_2Si = FindViewById<RadioButton>(Resource.Id.fieldB2_2Si);
            fieldB2_2No = FindViewById<RadioButton>(Resource.Id.fieldB2_2No);
            fieldB2_2Nc = FindViewById<RadioButton>(Resource.Id.fieldB2_2Nc);
            fieldB2_2Vuoto = FindViewById<RadioButton>(Resource.Id.fieldB2_2Vuoto);

            fieldB2_3 = FindViewById<RadioGroup>(Resource.Id.fieldB2_3);
            fieldB2_3Si = FindViewById<RadioButton>(Resource.Id.fieldB2_3Si);
            fieldB2_3No = FindViewById<RadioButton>(Resource.Id.fieldB2_3No);
            fieldB2_3Nc = FindViewById<RadioButton>(Resource.Id.fieldB2_3Nc);
            fieldB2_3Vuoto = FindViewById<RadioButton>(Resource.Id.fieldB2_3Vuoto);

            fieldB3_2 = FindViewById<RadioGroup>(Resource.Id.fieldB3_2);
            fieldB3_2Si = FindViewById<RadioButton>(Resource.Id.fieldB3_2Si);
            fieldB3_2No = FindViewById<RadioButton>(Resource.Id.fieldB3_2No);
            fieldB3_2Nc = FindViewById<RadioButton>(Resource.Id.fieldB3_2Nc);
            fieldB3_2Vuoto = FindViewById<RadioButton>(Resource.Id.fieldB3_2Vuoto);

            fieldB5_4 = FindViewById<RadioGroup>(Resource.Id.fieldB5_4);
            fieldB5_4Si = FindViewById<RadioButton>(Resource.Id.fieldB5_4Si);
            fieldB5_4No = FindViewById<RadioButton>(Resource.Id.fieldB5_4No);
            fieldB5_4Nc = FindViewById<RadioButton>(Resource.Id.fieldB5_4Nc);
            fieldB5_4Vuoto = FindViewById<RadioButton>(Resource.Id.fieldB5_4Vuoto);

            fieldB5_5 = FindViewById<RadioGroup>(Resource.Id.fieldB5_5);
            fieldB5_5Si = FindViewById<RadioButton>(Resource.Id.fieldB5_5Si);
            fieldB5_5No = FindViewById<RadioButton>(Resource.Id.fieldB5_5No);
            fieldB5_5Nc = FindViewById<RadioButton>(Resource.Id.fieldB5_5Nc);
            fieldB5_5Vuoto = FindViewById<RadioButton>(Resource.Id.fieldB5_5Vuoto);

            fieldB5_6 = FindViewById<RadioGroup>(Resource.Id.fieldB5_6);
            fieldB5_6Si = FindViewById<RadioButton>(Resource.Id.fieldB5_6Si);
            fieldB5_6No = FindViewById<RadioButton>(Resource.Id.fieldB5_6No);
            fieldB5_6Nc = FindViewById<RadioButton>(Resource.Id.fieldB5_6Nc);
            fieldB5_6Vuoto = FindViewById<RadioButton>(Resource.Id.fieldB5_6Vuoto);

            fieldB5_9 = FindViewById<RadioGroup>(Resource.Id.fieldB5_9);
            fieldB5_9Si = FindViewById<RadioButton>(Resource.Id.fieldB5_9Si);
            fieldB5_9No = FindViewById<RadioButton>(Resource.Id.fieldB5_9No);
            fieldB5_9Nc = FindViewById<RadioButton>(Resource.Id.fieldB5_9Nc);
            fieldB5_9Vuoto = FindViewById<RadioButton>(Resource.Id.fieldB5_9Vuoto);

            fieldB5_3 = FindViewById<RadioGroup>(Resource.Id.fieldB5_3);
            fieldB5_3Si = FindViewById<RadioButton>(Resource.Id.fieldB5_3Si);
            fieldB5_3No = FindViewById<RadioButton>(Resource.Id.fieldB5_3No);
            fieldB5_3Nc = FindViewById<RadioButton>(Resource.Id.fieldB5_3Nc);
            fieldB5_3Vuoto = FindViewById<RadioButton>(Resource.Id.fieldB5_3Vuoto);

            fieldB6_3 = FindViewById<RadioGroup>(Resource.Id.fieldB6_3);
            fieldB6_3Si = FindViewById<RadioButton>(Resource.Id.fieldB6_3Si);
            fieldB6_3No = FindViewById<RadioButton>(Resource.Id.fieldB6_3No);
            fieldB6_3Nc = FindViewById<RadioButton>(Resource.Id.fieldB6_3Nc);
            fieldB6_3Vuoto = FindViewById<RadioButton>(Resource.Id.fieldB6_3Vuoto);
        }

        /// <summary>
        /// Looks up the Documentazione groups, which have only Si, No and empty buttons.
        /// </summary>
        protected override void InitializeTabDocumentazione()
        {
            fieldB1_1 = FindViewById<RadioGroup>(Resource.Id.fieldB1_1);
            fieldB1_1Si = FindViewById<RadioButton>(Resource.Id.fieldB1_1Si);
            fieldB1_1No = FindViewById<RadioButton>(Resource.Id.fieldB1_1No);
            fieldB1_1Vuoto = FindViewById<RadioButton>(Resource.Id.fieldB1_1Vuoto);

            fieldB1_2 = FindViewById<RadioGroup>(Resource.Id.fieldB1_2);
            fieldB1_2Si = FindViewById<RadioButton>(Resource.Id.fieldB1_2Si);
            fieldB1_2No = FindViewById<RadioButton>(Resource.Id.fieldB1_2No);
            fieldB1_2Vuoto = FindViewById<RadioButton>(Resource.Id.fieldB1_2Vuoto);

            fieldB1_3 = FindViewById<RadioGroup>(Resource.Id.fieldB1_3);
            fieldB1_3Si = FindViewById<RadioButton>(Resource.Id.fieldB1_3Si);
            fieldB1_3No = FindViewById<RadioButton>(Resource.Id.fieldB1_3No);
            fieldB1_3Vuoto = FindViewById<RadioButton>(Resource.Id.fieldB1_3Vuoto);

            fieldB1_4 = FindViewById<RadioGroup>(Resource.Id.fieldB1_4);
            fieldB1_4Si = FindViewById<RadioButton>(Resource.Id.fieldB1_4Si);
            fieldB1_4No = FindViewById<RadioButton>(Resource.Id.fieldB1_4No);
            fieldB1_4Vuoto = FindViewById<RadioButton>(Resource.Id.fieldB1_4Vuoto);
        }

        /// <summary>
        /// Looks up the measurement inputs, then hooks them to the shared decimal handler. The
        /// handlers can only be attached after the lookups, because the fields are null before
        /// then.
        /// </summary>
        protected override void InitializeTabMisurazioni()
        {
            fieldSurriscaldamento = FindViewById<EditText>(Resource.Id.fieldSurriscaldamento);
            fieldSottoraffrescamento = FindViewById<EditText>(Resource.Id.fieldSottoraffrescamento);

            fieldTemperaturaCondensazione = FindViewById<EditText>(Resource.Id.fieldTemperaturaCondensazione);
            fieldTemperaturaEvaporazione = FindViewById<EditText>(Resource.Id.fieldTemperaturaEvaporazione);

            fieldTemperaturaSorgenteIngressoLatoEsterno = FindViewById<EditText>(Resource.Id.fieldTemperaturaSorgenteIngressoLatoEsterno);
            fieldTemperaturaSorgenteUscitaLatoEsterno = FindViewById<EditText>(Resource.Id.fieldTemperaturaSorgenteUscitaLatoEsterno);
            fieldTemperaturaIngressoFluidoLatoUtenze = FindViewById<EditText>(Resource.Id.fieldTemperaturaIngressoFluidoLatoUtenze);
            fieldTemperaturaUscitaFluidoLatoUtenze = FindViewById<EditText>(Resource.Id.fieldTemperaturaUscitaFluidoLatoUtenze);

            fieldTemperaturaIngressoFluidoSorgenteEsterna = FindViewById<EditText>(Resource.Id.fieldTemperaturaIngressoFluidoSorgenteEsterna);
            fieldTemperaturaUscitaFluidoSorgenteEsterna = FindViewById<EditText>(Resource.Id.fieldTemperaturaUscitaFluidoSorgenteEsterna);
            fieldTemperaturaIngressoFluidoMacchina = FindViewById<EditText>(Resource.Id.fieldTemperaturaIngressoFluidoMacchina);
            fieldTemperaturaUscitaFluidoMacchina = FindViewById<EditText>(Resource.Id.fieldTemperaturaUscitaFluidoMacchina);
            fieldTemperaturaUscitaFluido = FindViewById<EditText>(Resource.Id.fieldTemperaturaUscitaFluido);

            fieldTemperaturaBulboUmidoAria = FindViewById<EditText>(Resource.Id.fieldTemperaturaBulboUmidoAria);

            fieldPotenzaAssorbita = FindViewById<EditText>(Resource.Id.fieldPotenzaAssorbita);

            // One static handler from EditTextHelper serves every decimal input, so it acts on
            // whichever EditText raised the event.
            fieldSurriscaldamento.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldSottoraffrescamento.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;

            fieldTemperaturaCondensazione.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldTemperaturaEvaporazione.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;

            fieldTemperaturaSorgenteIngressoLatoEsterno.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldTemperaturaSorgenteUscitaLatoEsterno.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldTemperaturaIngressoFluidoLatoUtenze.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldTemperaturaUscitaFluidoLatoUtenze.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;

            fieldTemperaturaIngressoFluidoSorgenteEsterna.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldTemperaturaUscitaFluidoSorgenteEsterna.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldTemperaturaIngressoFluidoMacchina.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldTemperaturaUscitaFluidoMacchina.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldTemperaturaUscitaFluido.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;

            fieldTemperaturaBulboUmidoAria.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;

            fieldPotenzaAssorbita.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;

            // The B7 group is assigned here with the measurements, not in the Controlli tab,
            // matching where BindDataToViewTabMisurazioni and GetViewDataTabMisurazioni use it.
            fieldB7 = FindViewById<RadioGroup>(Resource.Id.fieldB7);
            fieldB7Raffrescamento = FindViewById<RadioButton>(Resource.Id.fieldB7Raffrescamento);
            fieldB7Riscaldamento = FindViewById<RadioButton>(Resource.Id.fieldB7Riscaldamento);
            fieldB7Vuoto = FindViewById<RadioButton>(Resource.Id.fieldB7Vuoto);
        }

        protected override void InitializeTabTrattamentoAcquaAcs()
        {
            // Tutti i campi gestiti nel file Json
        }

        protected override void InitializeTabTrattamentoAcquaRiscaldamento()
        {
            // Tutti i campi gestiti nel file Json
        }

        /// <summary>
        /// Fills every checklist answer in `data` at once. includi true marks them Si (1), and
        /// false clears them to empty (0). It writes the model only, so the radio groups show the
        /// change only after the bind methods run on `data` again.
        /// </summary>
        protected override void ImpostaControlli(bool includi)
        {
            // The B1 questions have no Nc option, so 1 is the only filled value used for them.
            data.B1_1 = (includi ? 1 : 0).ToString();
            data.B1_2 = (includi ? 1 : 0).ToString();
            data.B1_3 = (includi ? 1 : 0).ToString();
            data.B1_4 = (includi ? 1 : 0).ToString();

            // For an installation marked Esterno, the three B2 questions get code 3 (Nc) instead
            // of Si. Clearing still sets them to 0. For example, includi true with an outdoor
            // installation stores "3" in B2_1, B2_2 and B2_3.
            if (data.LocaleInstallazione == LocaleInstallazioneValues.Esterno.Value)
            {
                data.B2_1 = (includi ? 3 : 0).ToString();
                data.B2_2 = (includi ? 3 : 0).ToString();
                data.B2_3 = (includi ? 3 : 0).ToString();
            }
            else
            {
                data.B2_1 = (includi ? 1 : 0).ToString();
                data.B2_2 = (includi ? 1 : 0).ToString();
                data.B2_3 = (includi ? 1 : 0).ToString();
            }

            // The remaining questions do not depend on the installation place.
            data.B3_2 = (includi ? 1 : 0).ToString();

            data.B5_4 = (includi ? 1 : 0).ToString();
            data.B5_5 = (includi ? 1 : 0).ToString();
            data.B5_6 = (includi ? 1 : 0).ToString();
            data.B5_9 = (includi ? 1 : 0).ToString();
            data.B5_3 = (includi ? 1 : 0).ToString();

            // B7 is not part of this bulk fill and keeps its current value.
            data.B6_3 = (includi ? 1 : 0).ToString();
        }
    }
}
