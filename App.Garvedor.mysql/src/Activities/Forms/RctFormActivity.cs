/*
 * Provides the shared state and actions of an abstract Android form activity for a
 * RapportoControllo report. Concrete subclasses complete it by supplying the print-template
 * options, the validator and the per-tab initialize, bind and read methods. Static maps turn
 * stored option values into radio button ids, with matching default constants, and protected view
 * fields cover the header, appliance, system, controls and signature sections. Lookup data access
 * objects and cached lists are created per instance and feed the actions. ActionAggiornaScadenze
 * copies the view into data, stops for a transient report, derives cadences from maintenance type,
 * fuel and power, and opens a dialog whose save writes the due dates back; the signature deletes
 * confirm, clear the image and rebind the signatures tab.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Lifecycle;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Adapters;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Models;
using App.Garvedor.mysql.ViewModels.Forms.Models;
using FluentValidation;
using FluentValidation.Results;
using LanguageExt;
using Newtonsoft.Json;
using Plugin.Settings;
using AlveRen.Domain.SeedWork;
using AlveRen.GarveDor.Services.Validators;
using AlveRen.Parsing;
using System;
using System.Collections.Generic;
using System.Linq;
using App.Garvedor.mysql.Dialogs.Forms;
using Google.Android.Material.FloatingActionButton;
using Google.Android.Material.Snackbar;
using Google.Android.Material.TextField;

namespace App.Garvedor.mysql.Activities.Forms {
    public abstract partial class RctFormActivity : EntityFormActivity<RapportoControllo>, Android.Animation.Animator.IAnimatorListener {
        /// <summary>
        /// Static but not const, so every instance shares one value that code can reassign at
        /// runtime.
        /// </summary>
        protected static int PostActionReloadDelay = 3500;
        /// <summary>
        /// Index 0 selects the first tab panel.
        /// </summary>
        protected const int ActiveTabIndexDefault = 0;

        /// <summary>
        /// Each map below translates a stored model value into the radio button id to check, so
        /// binding is a single lookup keyed by the value. A value with no key has no button.
        /// </summary>
        protected static readonly Dictionary<bool, int> IdoneitaFunzionamentoImpiantoValueToRadioIdMap = new Dictionary<bool, int> {
            { true, Resource.Id.textinputCondizioanalitaESicurezzaRadioIdoneitaFunzImpiantoSi },
            { false, Resource.Id.textinputCondizioanalitaESicurezzaRadioIdoneitaFunzImpiantoNo }
        };

        /// <summary>
        /// Keyed by bool, so exactly two entries cover every possible stored value.
        /// </summary>
        protected static readonly Dictionary<bool, int> RapportoDiDisattivazioneValueToRadioIdMap = new Dictionary<bool, int> {
            { true, Resource.Id.rapportoControlloFormField_RapportoDiDisattivazioneSi },
            { false, Resource.Id.rapportoControlloFormField_RapportoDiDisattivazioneNo },
        };

        /// <summary>
        /// Here 0 selects the empty choice, 1 horizontal and 2 vertical, matching
        /// TermoregTipoDistribuzioneValueDefault of 0.
        /// </summary>
        protected static readonly Dictionary<int, int> TermoregDistribuzioneValueToRadioIdMap = new Dictionary<int, int> {
            {0, Resource.Id.radioTermoregTipoDistribuzioneVuoto},
            {1, Resource.Id.radioTermoregTipoDistribuzioneOrizzontale},
            {2, Resource.Id.radioTermoregTipoDistribuzioneVerticale}
        };

        /// <summary>
        /// Four stored values: 0 empty, 1 not applicable, 2 yes, 3 no.
        /// </summary>
        protected static readonly Dictionary<int, int> TermoregUnitaImmobiliariContabilizzateValueToRadioIdMap = new Dictionary<int, int> {
            {0, Resource.Id.radioTermoregUnitaImmobiliariContabilizzateVuoto},
            {1, Resource.Id.radioTermoregUnitaImmobiliariContabilizzateNa},
            {2, Resource.Id.radioTermoregUnitaImmobiliariContabilizzateSi},
            {3, Resource.Id.radioTermoregUnitaImmobiliariContabilizzateNo}
        };

        /// <summary>
        /// 0 empty, 1 not applicable, 2 direct, 3 indirect.
        /// </summary>
        protected static readonly Dictionary<int, int> TermoregolazioneTipoContabilizzazioneValueToRadioIdMap = new Dictionary<int, int> {
            {0, Resource.Id.radioTermoregTipoContabilizzazioneVuoto},
            {1, Resource.Id.radioTermoregTipoContabilizzazioneNa},
            {2, Resource.Id.radioTermoregTipoContabilizzazioneDiretta},
            {3, Resource.Id.radioTermoregTipoContabilizzazioneIndiretta}
        };

        /// <summary>
        /// Same layout as the other four-state termoregolazione maps: 0 empty, 1 not applicable, 2
        /// yes, 3 no.
        /// </summary>
        protected static readonly Dictionary<int, int> TermoregValvoleTermostatichePresentiValueToRadioIdMap = new Dictionary<int, int> {
            {0, Resource.Id.radioTermoregValvTermostPresentiVuoto},
            {1, Resource.Id.radioTermoregValvTermostPresentiNa},
            {2, Resource.Id.radioTermoregValvTermostPresentiSi},
            {3, Resource.Id.radioTermoregValvTermostPresentiNo}
        };

        /// <summary>
        /// Five keys: 0 and 1 both resolve to the Si button, 2 to not applicable, 3 to no and 4 to
        /// empty. With the default of 0, the Si button is the one looked up.
        /// </summary>
        protected static readonly Dictionary<int, int> TermoregCorrettoFunzionamentoSistemiValueToRadioIdMap = new Dictionary<int, int> {
            {0, Resource.Id.radioTermoregCorrettoFunzionamentoSistemiSi},
            {1, Resource.Id.radioTermoregCorrettoFunzionamentoSistemiSi},
            {2, Resource.Id.radioTermoregCorrettoFunzionamentoSistemiNa},
            {3, Resource.Id.radioTermoregCorrettoFunzionamentoSistemiNo},
            {4, Resource.Id.radioTermoregCorrettoFunzionamentoSistemiVuoto}
        };

        /// <summary>
        /// The keys are 0 to 3, and every id in this map comes from the riscaldamento radio set.
        /// </summary>
        protected static readonly Dictionary<int, int> TrattamentoAcquaRaffrescamentoValueToRadioIdMap = new Dictionary<int, int> {
            {0, Resource.Id.fieldTrattamentoAcquaRiscaldamentoVuoto},
            {1, Resource.Id.textinputRadioAcqRisc_Presente},
            {2, Resource.Id.textinputRadioAcqRisc_NonRich},
            {3, Resource.Id.textinputRadioAcqRisc_Assente}
        };

        /// <summary>
        /// 0 empty, 1 present, 2 not required, 3 absent, as the Presente, NonRich and Assente ids
        /// show.
        /// </summary>
        protected static readonly Dictionary<int, int> TrattamentoAcquaRiscaldamentoValueToRadioIdMap = new Dictionary<int, int> {
            {0, Resource.Id.fieldTrattamentoAcquaRiscaldamentoVuoto},
            {1, Resource.Id.textinputRadioAcqRisc_Presente},
            {2, Resource.Id.textinputRadioAcqRisc_NonRich},
            {3, Resource.Id.textinputRadioAcqRisc_Assente}
        };

        /// <summary>
        /// Same 0 to 3 scheme as the riscaldamento map, using the ACS radio ids.
        /// </summary>
        protected static readonly Dictionary<int, int> TrattamentoAcquaAcsValueToRadioIdMap = new Dictionary<int, int> {
            {0, Resource.Id.fieldTrattamentoAcquaAcsVuoto},
            {1, Resource.Id.textinputRadioAcqAcs_Presente},
            {2, Resource.Id.textinputRadioAcqAcs_NonRich},
            {3, Resource.Id.textinputRadioAcqAcs_Assente}
        };

        /// <summary>
        /// 0 is maintenance and 1 combustion analysis, as the report tab binds and reads them. Any
        /// other value has no entry, so the lookup fails for it.
        /// </summary>
        protected static readonly Dictionary<int, int> TipoControlloValueToRadioIdMap = new Dictionary<int, int> {
            {0, Resource.Id.rapportoControlloFormField_TipoControllo_Manutenzione},
            {1, Resource.Id.rapportoControlloFormField_TipoControllo_AnalisiCombustione}
        };

        /// <summary>
        /// True resolves through IdoneitaFunzionamentoImpiantoValueToRadioIdMap to the Si button.
        /// </summary>
        protected const bool IdoneitaFunzionamentoImpiantoValueDefault = true;

        /// <summary>
        /// False resolves to the No button of the disattivazione group.
        /// </summary>
        protected const bool RapportoDiDisattivazioneValueDefault = false;

        /// <summary>
        /// Each 0 default below is the key that its map sends to an empty or first entry. For the
        /// trattamento acqua maps that is the Vuoto button.
        /// </summary>
        protected const int TrattamentoAcquaRaffrescamentoValueDefault = 0;

        protected const int TrattamentoAcquaRiscaldamentoValueDefault = 0;

        protected const int TrattamentoAcquaAcsValueDefault = 0;

        /// <summary>
        /// Key 0 maps to the empty distribution button.
        /// </summary>
        protected const int TermoregTipoDistribuzioneValueDefault = 0;

        protected const int TermoregUnitaImmobiliariContabilizzateValueDefault = 0;

        protected const int TermoregTipoContabilizzazioneValueDefault = 0;

        protected const int TermoregValvoleTermostatichePresentiValueDefault = 0;

        /// <summary>
        /// Key 0 in TermoregCorrettoFunzionamentoSistemiValueToRadioIdMap resolves to the Si
        /// button, not the empty one.
        /// </summary>
        protected const int TermoregCorrettoFunzionamentoSistemiValueDefault = 0;

        /// <summary>
        /// The default 1 selects the combustion-analysis button.
        /// </summary>
        protected const int TipoControlloValueDefault = 1;

        /// <summary>
        /// Supplied by each subclass: the template key used when none is chosen, and the
        /// key-to-label options offered in the template spinner.
        /// </summary>
        protected abstract string ModelloStampaDefault { get; }
        protected abstract Dictionary<string, string> ModelloStampaOptions { get; }

        // FAB menu

        protected bool isFabMenuOpen = false;
        /// <summary>
        /// Layouts and buttons of the floating action menu. FabMenuHide closes it at the start of
        /// every action below.
        /// </summary>
        protected LinearLayout saveFabLayout;
        protected LinearLayout syncFabLayout;
        protected LinearLayout aggiornaScadenzeFabLayout;
        protected FloatingActionButton syncFab;
        protected FloatingActionButton saveFab;
        protected FloatingActionButton aggiornaScadenzeFab;

        /// <summary>
        /// Starts false and records whether the template spinner was changed by the user rather
        /// than by code.
        /// </summary>
        protected bool fieldModelloStampaUserSelected = false;

        protected FloatingActionButton submitFab;
        protected LinearLayout fabSalvaSincronizzaLayout;
        protected FloatingActionButton fabSincronizza;

        // ** header fields
        protected Button buttonImpostaModelloStampa;
        /// <summary>
        /// Header section controls: template, protocol, dates, times, status, technician, company,
        /// stamp, charge type and check type.
        /// </summary>
        protected Spinner fieldModelloStampa;
        protected EditText fieldNumeroProtocollo;
        protected TextView labelInfoNumeroProtocollo;
        protected TextView fieldDataControllo;
        protected TextView fieldDataProssimoControllo;
        protected TextView fieldOraInizio;
        protected TextView fieldOraFine;
        protected Spinner fieldStato;
        protected Spinner fieldTecnico;
        protected Spinner fieldDittaManutentrice;
        protected EditText fieldBollino;
        protected Button buttonApplicaBollino;
        protected Spinner fieldTipoOnere;
        protected LinearLayout inputGroupTipoControllo;
        /// <summary>
        /// Its buttons are resolved through TipoControlloValueToRadioIdMap, where 1 means
        /// combustion analysis.
        /// </summary>
        protected RadioGroup fieldTipoControllo;
        protected RadioButton fieldTipoControlloManutenzione;
        protected RadioButton fieldTipoControlloAnalisiCombustione;

        /// <summary>
        /// Two-state group driven by RapportoDiDisattivazioneValueToRadioIdMap.
        /// </summary>
        protected RadioGroup fieldRapportoDiDisattivazione;
        protected RadioButton fieldRapportoDiDisattivazioneSi;
        protected RadioButton fieldRapportoDiDisattivazioneNo;

        // - apparecchio fields
        protected Button buttonApparecchioExpandAllFieldsets;
        /// <summary>
        /// Empty by default. A subclass overrides it with label-id to content-id pairs for its
        /// appliance fieldsets.
        /// </summary>
        protected virtual Dictionary<int, int> ApparecchioFieldsetLablToContentMap { get; } = new Dictionary<int, int>();

        protected Button buttonApparecchioCollapseAllFieldsets;
        /// <summary>
        /// Pairs each of the 12 impianto fieldset label view ids with the content view id it goes
        /// with, so expand-all and collapse-all work over one table.
        /// </summary>
        protected static readonly Dictionary<int, int> ImpiantoFieldsetLablToContentMap =
          new Dictionary<int, int> {
              { Resource.Id.impiantoFieldsetLablTipologia,                 Resource.Id.impiantoFieldsetCntTipologia },
              { Resource.Id.impiantoFieldsetLablDatiCatastali,             Resource.Id.impiantoFieldsetCntDatiCatastali },
              { Resource.Id.impiantoFieldsetLablIndirizzo,                 Resource.Id.impiantoFieldsetCntIndirizzo},
              { Resource.Id.impiantoFieldsetLablResponsabilesLibretto,     Resource.Id.impiantoFieldsetCntResponsabilesLibretto},
              { Resource.Id.impiantoFieldsetLablTrattamentoAcqua,          Resource.Id.impiantoFieldsetCntTrattamentoAcqua},
              { Resource.Id.impiantoFieldsetLablConsumoAcqua,              Resource.Id.impiantoFieldsetCntConsumoAcqua},
              { Resource.Id.impiantoFieldsetLablConsumoProdottoTrattamentoAcqua,   Resource.Id.impiantoFieldsetCntConsumoProdottoTrattamentoAcqua},
              { Resource.Id.impiantoFieldsetLablConsumoCombustibile,       Resource.Id.impiantoFieldsetCntConsumoCombustibile},
              { Resource.Id.impiantoFieldsetLablConsumoElettricita,        Resource.Id.impiantoFieldsetCntConsumoElettricita},
              { Resource.Id.impiantoFieldsetLablTermoregolazione,          Resource.Id.impiantoFieldsetCntTermoregolazione},
              { Resource.Id.impiantoFieldsetLablUsoGeneratore,             Resource.Id.impiantoFieldsetCntUsoGeneratore},
              { Resource.Id.impiantoFieldsetLablDammiTuttiILink,   Resource.Id.impiantoFieldsetLinkList}
          };

        /// <summary>
        /// Counterparts of the appliance expand and collapse buttons for the impianto fieldsets.
        /// </summary>
        protected Button buttonImpiantoExpandAllFieldsets;
        protected Button buttonImpiantoCollapseAllFieldsets;

        /// <summary>
        /// Appliance section. The Marca and Installatore names come with separate Id text views, so
        /// a display name and its key are kept side by side.
        /// </summary>
        protected TextView fieldApparecchioMarca;
        protected TextView fieldApparecchioMarcaId;
        protected EditText fieldApparecchioModello;
        protected EditText fieldApparecchioMatricola;
        protected TextView fieldApparecchioNumeroApparecchio;
        protected TextView fieldApparecchioDataInstallazione;
        protected TextView fieldApparecchioInstallatore;
        protected TextView fieldApparecchioInstallatoreId;
        protected Spinner fieldApparecchioLocaleInstallazione;
        /// <summary>
        /// Clear button for the installation date and a button that opens more installer options.
        /// </summary>
        protected ImageButton apparecchioDataInstallazioneClearButton;
        protected ImageButton apparecchioInstallatoreMoreButton;
        /// <summary>
        /// Generator use flags. The Altro checkbox pairs with a description field and its layout.
        /// </summary>
        protected CheckBox fieldUsoGeneratoreRaffrescamento;
        protected CheckBox fieldUsoGeneratoreRiscaldamento;
        protected CheckBox fieldUsoGeneratoreProduzioneAcs;
        protected CheckBox fieldUsoGeneratoreAltro;
        protected EditText fieldUsoGeneratoreAltroDescrizione;
        protected LinearLayout usoGeneratoreAltroDescrizioneLayout;
        /// <summary>
        /// Appliance due dates: analysis, maintenance, stamp and contract. These correspond to the
        /// dates ActionAggiornaScadenze sends to its dialog.
        /// </summary>
        protected TextView fieldApparecchioDataScadenzaAnalisi;
        protected TextView fieldApparecchioDataScadenzaManutenzione;
        protected TextView fieldApparecchioDataScadenzaBollino;
        protected TextView fieldApparecchioDataScadenzaContratto;

        // -- impianto fields
        protected EditText fieldImpiantoCodiceCatasto;
        protected EditText fieldImpiantoTarga;
        protected EditText fieldImpiantoPotenzaTermicaMassima;
        protected TextView fieldImpiantoComuneId;
        protected TextView fieldImpiantoComune;
        protected EditText fieldImpiantoIndirizzo;
        protected EditText fieldImpiantoNumeroCivico;
        protected EditText fieldImpiantoPalazzo;
        protected EditText fieldImpiantoScala;
        protected EditText fieldImpiantoPiano;
        protected EditText fieldImpiantoInterno;
        protected EditText fieldImpiantoLatitudine;
        protected EditText fieldImpiantoLongitudine;
        protected Button rilevaPosizioneButton;
        /// <summary>
        /// Cadastral references and the POD and PDR supply codes.
        /// </summary>
        protected EditText fieldImpiantoDatiCatastaliFoglio;
        protected EditText fieldImpiantoDatiCatastaliParticella;
        protected EditText fieldImpiantoDatiCatastaliSubalterno;
        protected EditText fieldImpiantoDatiCatastaliSezione;
        protected EditText fieldImpiantoPod;
        protected EditText fieldImpiantoPdr;
        /// <summary>
        /// Responsible party block. Comune again has a paired Id text view.
        /// </summary>
        protected Spinner fieldResponsabileTitoloResponsabilita;
        protected EditText fieldResponsabileCognome;
        protected EditText fieldResponsabileNome;
        protected EditText fieldResponsabileRagioneSociale;
        protected TextView fieldResponsabileComune;
        protected TextView fieldResponsabileComuneId;
        protected EditText fieldResponsabileCap;
        protected EditText fieldResponsabileProvincia;
        protected EditText fieldResponsabileIndirizzo;
        protected EditText fieldResponsabileNumeroCivico;
        protected EditText fieldResponsabileCodiceFiscale;
        protected EditText fieldResponsabilePartitaIva;
        protected EditText fieldResponsabileTelefono;

        /// <summary>
        /// Water hardness and the trattamento acqua groups. Each radio group matches the value map
        /// of the same name above.
        /// </summary>
        protected EditText fieldDurezzaAcqua;

        protected RadioGroup fieldTrattamentoAcquaAcs;
        protected RadioButton fieldTrattamentoAcquaAcsPresente;
        protected RadioButton fieldTrattamentoAcquaAcsNonRichiesto;
        protected RadioButton fieldTrattamentoAcquaAcsAssente;
        protected RadioGroup fieldTrattamentoAcquaRiscaldamento;
        protected RadioButton fieldTrattamentoAcquaRiscaldamentoPresente;
        protected RadioButton fieldTrattamentoAcquaRiscaldamentoNonRichiesto;
        protected RadioButton fieldTrattamentoAcquaRiscaldamentoAssente;
        protected CheckBox fieldTrattamentoAcquaRiscaldamentoFiltrazione;
        protected CheckBox fieldTrattamentoAcquaRiscaldamentoAddolcimento;
        protected CheckBox fieldTrattamentoAcquaRiscaldamentoCondizChimico;
        protected CheckBox fieldTrattamentoAcquaAcsFiltrazione;
        protected CheckBox fieldTrattamentoAcquaAcsAddolcimento;
        protected CheckBox fieldTrattamentoAcquaAcsCondizChimico;

        /// <summary>
        /// Water make-up consumption over two bienni, each with start and end year, start and end
        /// readings and the consumption.
        /// </summary>
        protected EditText fieldConsumoAcquaReintegroBiennio1AnnoInizio;
        protected EditText fieldConsumoAcquaReintegroBiennio1AnnoFine;
        protected EditText fieldConsumoAcquaReintegroBiennio1LetturaIniziale;
        protected EditText fieldConsumoAcquaReintegroBiennio1LetturaFinale;
        protected EditText fieldConsumoAcquaReintegroBiennio1Consumo;
        protected EditText fieldConsumoAcquaReintegroBiennio2AnnoInizio;
        protected EditText fieldConsumoAcquaReintegroBiennio2AnnoFine;
        protected EditText fieldConsumoAcquaReintegroBiennio2LetturaIniziale;
        protected EditText fieldConsumoAcquaReintegroBiennio2LetturaFinale;
        protected EditText fieldConsumoAcquaReintegroBiennio2Consumo;

        /// <summary>
        /// Treatment-product consumption for two bienni. The unit fields have image buttons that
        /// show a drop-down of units.
        /// </summary>
        protected EditText fieldConsumoProdottoTrattamentoAcquaBiennio1AnnoInizio;
        protected EditText fieldConsumoProdottoTrattamentoAcquaBiennio1AnnoFine;
        protected EditText fieldConsumoProdottoTrattamentoAcquaBiennio1;
        protected EditText fieldConsumoProdottoTrattamentoAcquaBiennio1UnitaDiMisura;
        protected ImageButton buttonShowDropDownProdottoTrattamentoAcquaBiennio1UnitaDiMisura;
        protected EditText fieldConsumoProdottoTrattamentoAcquaBiennio1Consumo;
        protected EditText fieldConsumoProdottoTrattamentoAcquaBiennio2AnnoInizio;
        protected EditText fieldConsumoProdottoTrattamentoAcquaBiennio2AnnoFine;
        protected EditText fieldConsumoProdottoTrattamentoAcquaBiennio2;
        protected EditText fieldConsumoProdottoTrattamentoAcquaBiennio2UnitaDiMisura;
        protected ImageButton buttonShowDropDownProdottoTrattamentoAcquaBiennio2UnitaDiMisura;
        protected EditText fieldConsumoProdottoTrattamentoAcquaBiennio2Consumo;
        protected CheckBox fieldConsumoProdottoTrattamentoAcquaBiennio1CircuitoImpiantoTermico;
        protected CheckBox fieldConsumoProdottoTrattamentoAcquaBiennio1CircuitoAcs;
        protected CheckBox fieldConsumoProdottoTrattamentoAcquaBiennio1AltriAusili;
        protected CheckBox fieldConsumoProdottoTrattamentoAcquaBiennio2CircuitoImpiantoTermico;
        protected CheckBox fieldConsumoProdottoTrattamentoAcquaBiennio2CircuitoAcs;
        protected CheckBox fieldConsumoProdottoTrattamentoAcquaBiennio2AltriAusili;

        /// <summary>
        /// Fuel consumption for two bienni, with fuel and unit chosen by spinners plus purchases
        /// and readings.
        /// </summary>
        protected EditText fieldConsumoCombustibileBiennio1AnnoInizio;
        protected EditText fieldConsumoCombustibileBiennio1AnnoFine;
        protected Spinner fieldConsumoCombustibileBiennio1Combustibile;
        protected Spinner fieldConsumoCombustibileBiennio1UnitaDiMisura;
        protected EditText fieldConsumoCombustibileBiennio1Acquisti;
        protected EditText fieldConsumoCombustibileBiennio1LetturaIniziale;
        protected EditText fieldConsumoCombustibileBiennio1LetturaFinale;
        protected EditText fieldConsumoCombustibileBiennio1Consumo;
        protected EditText fieldConsumoCombustibileBiennio2AnnoInizio;
        protected EditText fieldConsumoCombustibileBiennio2AnnoFine;
        protected Spinner fieldConsumoCombustibileBiennio2Combustibile;
        protected Spinner fieldConsumoCombustibileBiennio2UnitaDiMisura;
        protected EditText fieldConsumoCombustibileBiennio2Acquisti;
        protected EditText fieldConsumoCombustibileBiennio2LetturaIniziale;
        protected EditText fieldConsumoCombustibileBiennio2LetturaFinale;
        protected EditText fieldConsumoCombustibileBiennio2Consumo;

        /// <summary>
        /// Electricity consumption, laid out like the water make-up block.
        /// </summary>
        protected EditText fieldConsumoElettricitaBiennio1AnnoInizio;
        protected EditText fieldConsumoElettricitaBiennio1AnnoFine;
        protected EditText fieldConsumoElettricitaBiennio1LetturaIniziale;
        protected EditText fieldConsumoElettricitaBiennio1LetturaFinale;
        protected EditText fieldConsumoElettricitaBiennio1Consumo;
        protected EditText fieldConsumoElettricitaBiennio2AnnoInizio;
        protected EditText fieldConsumoElettricitaBiennio2AnnoFine;
        protected EditText fieldConsumoElettricitaBiennio2LetturaIniziale;
        protected EditText fieldConsumoElettricitaBiennio2LetturaFinale;
        protected EditText fieldConsumoElettricitaBiennio2Consumo;

        /// <summary>
        /// Termoregolazione radio groups. Each one is bound through the value-to-radio map of the
        /// same name.
        /// </summary>
        protected RadioGroup fieldTermoregTipoDistribuzione;
        protected RadioButton fieldTermoregTipoDistribuzioneOrizzontale;
        protected RadioButton fieldTermoregTipoDistribuzioneVerticale;
        protected RadioButton fieldTermoregTipoDistribuzioneVuoto;
        protected RadioGroup fieldTermoregUnitaImmobiliariContabilizzate;
        protected RadioButton fieldTermoregUnitaImmobiliariContabilizzateSi;
        protected RadioButton fieldTermoregUnitaImmobiliariContabilizzateNo;
        protected RadioButton fieldTermoregUnitaImmobiliariContabilizzateNa;
        protected RadioButton fieldTermoregUnitaImmobiliariContabilizzateVuoto;
        protected RadioGroup fieldTermoregTipoContabilizzazione;
        protected RadioButton fieldTermoregTipoContabilizzazioneDiretta;
        protected RadioButton fieldTermoregTipoContabilizzazioneIndiretta;
        protected RadioButton fieldTermoregTipoContabilizzazioneNa;
        protected RadioButton fieldTermoregTipoContabilizzazioneVuoto;
        protected RadioGroup fieldTermoregValvoleTermostatichePresenti;
        protected RadioButton fieldTermoregValvoleTermostatichePresentiSi;
        protected RadioButton fieldTermoregValvoleTermostatichePresentiNo;
        protected RadioButton fieldTermoregValvoleTermostatichePresentiNa;
        protected RadioButton fieldTermoregValvoleTermostatichePresentiVuoto;
        protected RadioGroup fieldTermoregCorrettoFunzionamentoSistemi;
        protected RadioButton fieldTermoregCorrettoFunzionamentoSistemiSi;
        protected RadioButton fieldTermoregCorrettoFunzionamentoSistemiNo;
        protected RadioButton fieldTermoregCorrettoFunzionamentoSistemiNa;
        protected RadioButton fieldTermoregCorrettoFunzionamentoSistemiVuoto;
        protected EditText fieldTermoregAltriSistemiTermoregolazione;

        // -- controlli fields
        protected CheckBox fieldPossibiliInterventi1;
        protected CheckBox fieldPossibiliInterventi2;
        protected CheckBox fieldPossibiliInterventi3;
        protected CheckBox fieldPossibiliInterventi4;
        protected EditText fieldOsservazioni;
        protected EditText fieldRaccomandazioni;
        protected EditText fieldPrescrizioni;
        /// <summary>
        /// Bound through IdoneitaFunzionamentoImpiantoValueToRadioIdMap, defaulting to Si.
        /// </summary>
        protected RadioGroup fieldIdoneitaFunzionamentoImpianto;
        protected RadioButton fieldIdoneitaFunzionamentoImpiantoSi;
        protected RadioButton fieldIdoneitaFunzionamentoImpiantoNo;

        // -- firme fields
        protected Button buttonFirmaCliente;
        protected Button buttonFirmaTecnico;
        protected Button buttonDeleteFirmaCliente;
        protected Button buttonDeleteFirmaTecnico;
        protected ImageView fieldFirmaCliente;
        protected ImageView fieldFirmaTecnico;

        // ** DAO's
        protected LeggiImpianto dao = new LeggiImpianto();
        protected LeggiFirme firmeDao = new LeggiFirme();
        protected LeggiTblTipoScadenza tipoScadenzaDao = new LeggiTblTipoScadenza();
        protected LeggiCollabor tecnicoDao = new LeggiCollabor();
        protected LeggiCombusti combustibileDao = new LeggiCombusti();
        protected LeggiComuni comuneDao = new LeggiComuni();
        protected LeggiInstallatori installatoreDao = new LeggiInstallatori();
        protected LeggiMarche marcaDao = new LeggiMarche();
        protected LeggiDitte dittaDao = new LeggiDitte();

        // ** Form data
        protected RapportoControllo dataOriginal;
        protected RapportoControllo data;
        /// <summary>
        /// Cached lookup lists. The cadence logic searches combustibili for the entry whose Codice
        /// equals data.COD_COMB.
        /// </summary>
        protected List<Collabor> tecnici;
        protected List<Combusti> combustibili;
        protected List<Installatori> installatori;
        protected List<Marche> marche;
        protected List<Dati_Ditta> ditte;
        protected List<Comuni> comuni;
        /// <summary>
        /// Holds the report's signatures loaded through firmeDao.
        /// </summary>
        protected Firme firme;
        /// <summary>
        /// Cadence settings. ActionAggiornaScadenze dereferences it directly, so it must be loaded
        /// before that action runs.
        /// </summary>
        protected

        TblTipoScadenza tipoScadenza;

        // ** Tabs

        protected virtual int TabTitlesArrayResourceId => 0;
        protected virtual int TabLayoutResourceId => Resource.Id.rctTabContainerTabLayout;
        protected virtual int[] TabPanelResourceIds => new int[0];
        /// <summary>
        /// The tab layout, its panels and the scroll view, each found through the resource ids
        /// above.
        /// </summary>
        protected virtual Google.Android.Material.Tabs.TabLayout TabLayout { get; set; }
        protected virtual List<LinearLayout> TabPanels { get; set; }
        protected virtual int TabContainerScrollViewResourceId => Resource.Id.rctTabContainerScrollview;
        protected virtual AndroidX.Core.Widget.NestedScrollView TabContainerScrollView { get; set; }
        /// <summary>
        /// Fieldset label views collected for the expand and collapse buttons. They start as empty
        /// lists.
        /// </summary>
        protected virtual List<TextView> ApparecchioFieldsetLabels { get; set; } = new List<TextView>();
        protected virtual List<TextView> ImpiantoFieldsetLabels { get; set; } = new List<TextView>();

        protected override int MenuResourceId => Resource.Menu.rct_form_menu;

        /// <summary>
        /// String resources for the subject and body of the emailed report.
        /// </summary>
        protected int ReportEmailSubjectResourceId => Resource.String.email_report_rct_subject;

        protected int ReportEmailBodyResourceId => Resource.String.email_report_rct_body;


        /// <summary>
        /// 0 means no single save button id is handed to the base form.
        /// </summary>
        protected override int FabSaveResourceId => 0;

        /// <summary>
        /// Back and update-due-dates are listed as unavailable for a new record.
        /// ActionAggiornaScadenze refuses a transient report on its own as well.
        /// </summary>
        protected override IEnumerable<int> NewItemDisabledMenuItemIds => new int[] {
            Resource.Id.action_back,
            Resource.Id.action_aggiornaScadenzeFab
        };

        /// <summary>
        /// Public read, protected write, so only the activity or a subclass installs the validator.
        /// </summary>
        public virtual IValidator<RapportoControllo> Validator { get; protected set; }

        /// <summary>
        /// Hooks each subclass fills in. For each tab, Initialize sets it up, BindDataToView pushes
        /// data into it and GetViewData writes its fields into a report passed by ref, so the tab
        /// readers can fill one shared object in turn.
        /// </summary>
        protected abstract void AggiornaFormModelloStampa(string modelloStampa);
        protected abstract void BindDataToViewTabDocumentazione();
        protected abstract void BindDataToViewTabMisurazioni();
        protected abstract void BindDataToViewTabControlli();
        protected abstract void GetViewDataTabDocumentazione(ref RapportoControllo viewData);
        protected abstract void GetViewDataTabControlli(ref RapportoControllo viewData);
        protected abstract void GetViewDataTabMisurazioni(ref RapportoControllo viewData);
        protected abstract void ImpostaControlli(bool includiControlli);
        protected abstract void InitializeTabMisurazioni();
        protected abstract void InitializeTabControlli();
        protected abstract void InitializeTabDocumentazione();

        /// <summary>
        /// Collects the report's state, picks analysis, stamp, maintenance and contract cadences in
        /// years, and opens the due-date dialog with them and the current dates. A successful save
        /// in the dialog writes the new dates back into the form.
        /// </summary>
        public virtual void ActionAggiornaScadenze() {
            FabMenuHide();
            KeyboardHelper.HideKeyboard(this.Window);
            // Copies the view into data before anything is read, so unsaved edits such as fuel or
            // power affect the cadences.
            BindViewToData();

            // A transient report has nothing stored to update, so a popup asks to save first and
            // no dialog opens.
            if (IsTransient()) {
                AlertDialogHelper.PopupMessage(this, Resource.String.title_salva_rct_prima_di_procedere, Resource.String.default_dialog_title, Resource.Drawable.alert);
                return;
            }

            // Every parse falls back to 0. An unreadable maintenance type therefore takes the else
            // branch, and an unreadable power counts as 35 or below.
            var tipoManutenzione = Parser.ParseInt32(data.TipoManutenzione, 0);
            var potenzaTermica = AlveRen.GarveDor.Domain.Helpers.ParseHelper.ParseDoubleOrDefault(data.PotTermCentraleUtile, 0);
            // The null-conditional guards a null fuel list. With no matching fuel, the fluid type
            // is parsed from a null value with default 0.
            var combustibile = combustibili?.FirstOrDefault(x => x.Codice == data.COD_COMB);
            var fluido = Parser.ParseInt32(combustibile?.TipoFluidoCaldaia, 0);

            var cadenzaAnalisi = 0;
            var cadenzaBollino = 0;

            // For type 1: a fluid other than 2 uses the oil cadences. Fluid 2 compares power
            // against 35 and takes the oil analysis and larger-gas stamp cadences above 35, or the
            // gas ones otherwise.
            if (tipoManutenzione == 1) {
                if (fluido != 2) {
                    cadenzaAnalisi = Parser.ParseInt32(tipoScadenza.CadenzaAnnualeAnalisiOlio, 0);
                    cadenzaBollino = Parser.ParseInt32(tipoScadenza.CadenzaAnniBollinoOlio, 0);
                }
                else {
                    // Exactly 35 is not greater than 35, so it gets the gas analysis cadence and
                    // the under-35 stamp cadence. 36 gets the oil analysis cadence and the over-35
                    // stamp cadence.
                    cadenzaAnalisi = potenzaTermica > 35 ? Parser.ParseInt32(tipoScadenza.CadenzaAnnualeAnalisiOlio, 0) : Parser.ParseInt32(tipoScadenza.CadenzaAnnualeAnalisiGas, 0);
                    cadenzaBollino = potenzaTermica > 35 ? Parser.ParseInt32(tipoScadenza.CadenzaAnniBollinoMagg35KwattGas, 0) : Parser.ParseInt32(tipoScadenza.CadenzaAnniBollinoMeno35KwattGas, 0);
                }
            }
            else {
                // Any other maintenance type uses a fixed one-year analysis and the over-35 gas
                // stamp cadence, whatever the power.
                cadenzaAnalisi = 1;
                cadenzaBollino = Parser.ParseInt32(tipoScadenza.CadenzaAnniBollinoMagg35KwattGas, 0);
            }

            var cadenzaManutenzione = Parser.ParseInt32(tipoScadenza.CadenzaManutenzioneAnni, 0);
            // The contract cadence is always one year.
            var cadenzaContratto = 1;

            // A zero cadence, whether parsed as 0 or falling back to 0, becomes 2 years for
            // analysis and stamp and 1 year for maintenance. For example, type 1 with gas fluid at
            // 24 and an empty CadenzaAnnualeAnalisiGas opens the dialog with 2.
            if (cadenzaAnalisi == 0) {
                cadenzaAnalisi = 2;
            }

            if (cadenzaBollino == 0) {
                cadenzaBollino = 2;
            }

            if (cadenzaManutenzione == 0) {
                cadenzaManutenzione = 1;
            }


            // Each date goes in as null when its stored text does not parse, leaving that date for
            // the user to set in the dialog.
            var dialog = new MacchinaAggiornamentoScadenzeFormDialog(
                this,
                new MacchinaAggiornamentoScadenzeFormViewData { 
                    IdMacchina=Parser.ParseInt32(data.IdMacchine, 0),
                    AnniCadenzaAnalisi=cadenzaAnalisi,
                    AnniCadenzaBollino=cadenzaBollino,
                    AnniCadenzaContratto=cadenzaContratto,
                    AnniCadenzaManutenzione=cadenzaManutenzione,
                    DataManutenzione= AlveRen.GarveDor.Domain.Helpers.ParseHelper.ParseNullableDateOrDefault(data.DataInterv, null),
                    DataScadenzaAnalisi= AlveRen.GarveDor.Domain.Helpers.ParseHelper.ParseNullableDateOrDefault(data.ScadenzaAnalisi, null),
                    DataScadenzaBollino= AlveRen.GarveDor.Domain.Helpers.ParseHelper.ParseNullableDateOrDefault(data.ScadenzaBollino, null),
                    DataScadenzaContratto= AlveRen.GarveDor.Domain.Helpers.ParseHelper.ParseNullableDateOrDefault(data.ScadenzaContratto, null),
                    DataScadenzaManutenzione= AlveRen.GarveDor.Domain.Helpers.ParseHelper.ParseNullableDateOrDefault(data.ScadenzaManutenzione, null),
                }
            );

            // Runs only on a successful dialog save. It stores and shows the four new due dates,
            // then flags the report as changed and not yet synced.
            dialog.SaveSuccess += (s, a) => {
                SetAndBindScadenze(a.DataScadenzaAnalisi, a.DataScadenzaManutenzione, a.DataScadenzaBollino, a.DataScadenzaContratto);
                SetModificatoNonSincronizzato();
            };

            dialog.Show();
        }

        /// <summary>
        /// Only closes the FAB menu and keyboard. Being virtual, subclasses add the actual
        /// behaviour.
        /// </summary>
        public virtual void ActionApplicaBollino() {
            FabMenuHide();
            KeyboardHelper.HideKeyboard(this.Window);
        }

        /// <summary>
        /// Same minimal base behaviour as ActionApplicaBollino, meant for subclasses to extend.
        /// </summary>
        public virtual void ActionArchiviaCreaNuovoRct() {
            FabMenuHide();
            KeyboardHelper.HideKeyboard(this.Window);
        }

        /// <summary>
        /// Asks for confirmation, then clears the customer signature through SetFirmaCliente with
        /// null. The No button does nothing.
        /// </summary>
        public virtual void ActionDeleteFirmaCliente(Action<bool> onCompleted = null) {
            FabMenuHide();
            KeyboardHelper.HideKeyboard(this.Window);

            AlertDialogHelper.ConfirmAction(
                this,
                Resource.String.default_dialog_title,
                Resource.String.conferma_elimina_firma_cliente,
                Resource.Drawable.alert,
                (s, a) => {
                    // The callback gets whether clearing succeeded. Only success marks the report
                    // as modified and not synced, so a failed delete leaves the sync state
                    // unchanged.
                    SetFirmaCliente(null, (result) => {

                        if (result) {
                            SnackbarHelper.ShowSuccess(RootView, GetString(Resource.String.msg_save_report_rapportocontrollo_success), Snackbar.LengthLong);
                            SetModificatoNonSincronizzato();
                        }
                        else {
                            SnackbarHelper.ShowError(RootView, GetString(Resource.String.msg_save_report_rapportocontrollo_error), Snackbar.LengthLong);
                        }

                        // Runs in both outcomes, so the signature image always shows the stored
                        // state after the attempt.
                        BindDataToViewTabFirme();
                    });
                },
                (s, a) => { },
                Resource.String.default_dialog_yes,
                Resource.String.default_dialog_no
            );
        }

        /// <summary>
        /// Same flow as ActionDeleteFirmaCliente, applied to the technician signature through
        /// SetFirmaTecnico.
        /// </summary>
        public virtual void ActionDeleteFirmaTecnico(Action<bool> onCompleted = null) {
            FabMenuHide();
            KeyboardHelper.HideKeyboard(this.Window);

            AlertDialogHelper.ConfirmAction(
                this,
                Resource.String.default_dialog_title,
                Resource.String.conferma_elimina_firma_tecnico,
                Resource.Drawable.alert,
                (s, a) => {
                    // Passing null clears the technician signature. The result decides between the
                    // success and error snackbars.
                    SetFirmaTecnico(null, (result) => {

                        if (result) {
                            SnackbarHelper.ShowSuccess(RootView, GetString(Resource.String.msg_save_report_rapportocontrollo_success), Snackbar.LengthLong);
                            SetModificatoNonSincronizzato();
                        }
                        else {
                            SnackbarHelper.ShowError(RootView, GetString(Resource.String.msg_save_report_rapportocontrollo_error), Snackbar.LengthLong);
                        }

                        // Rebinds after success or failure alike, so the image matches what
                        // remains stored.
                        BindDataToViewTabFirme();
                    });
                },
                (s, a) => { },
                Resource.String.default_dialog_yes,
                Resource.String.default_dialog_no
            );
        }

    }
}
