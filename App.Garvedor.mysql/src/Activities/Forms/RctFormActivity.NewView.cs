/*
 * Builds the form screen. `InitializeView` runs the base setup, then the floating action button
 * menu, then every tab's view lookups, then the tab strip. Each `InitializeTab*` method fetches
 * its widgets by resource id into fields of the partial class and attaches the handlers those
 * widgets need. Those fields are shared with the binding and handler code of the class, so this
 * setup must run before anything reads them. `InitializeTabLayout` runs last: it creates one tab
 * per panel resource id, collects the panels, routes tab selection to `SetActiveTabPanel` and
 * selects the first tab.
 */
using Android.Widget;
using App.Garvedor.mysql.Helpers;
using Google.Android.Material.FloatingActionButton;
using Google.Android.Material.Tabs;
using System;
using System.Collections.Generic;
using System.Linq;
using AndroidCheckBox = Android.Widget.CheckBox;
using Android.Views;
using Android.Content;
using static Android.Provider.ContactsContract.CommonDataKinds;
using Android.Hardware;
using AndroidX.Core.Widget;
using App.Garvedor.Domain;

namespace App.Garvedor.mysql.Activities.Forms;

public abstract partial class RctFormActivity 
{
    /// <summary>
    /// Forwards straight to `ActionSave` with no checks of its own. Any validation or persistence
    /// behaviour comes from that method.
    /// </summary>
    private void FabSalva_Click(object sender, EventArgs e)
    {
        ActionSave();
    }

    /// <summary>
    /// Forwards straight to `ActionSincronizza`. It adds no logic, so changing sync behaviour means
    /// changing that method.
    /// </summary>
    private void FabSincronizza_Click(object sender, EventArgs e)
    {
        ActionSincronizza();
    }


    /// <summary>
    /// The base initialization runs first. The tab content is set up before the tab layout, so
    /// every field and handler exists by the time the layout selects its first tab.
    /// </summary>
    protected override void InitializeView()
    {
        base.InitializeView();

        InitializeFabMenu();
        InitializeTabs();
        InitializeTabLayout();
    }

    /// <summary>
    /// Keeps the buttons and their wrapping layouts in separate fields, so a layout can be shown or
    /// hidden as a whole while the button inside keeps its handler. Handlers are added with `+=`,
    /// so calling this method a second time on the same views subscribes each handler twice.
    /// </summary>
    protected virtual void InitializeFabMenu()
    {
        submitFab = FindViewById<FloatingActionButton>(Resource.Id.menu_fab_submit_button_base);
        syncFab = FindViewById<FloatingActionButton>(Resource.Id.menu_fab_sync_button_base);
        saveFab = FindViewById<FloatingActionButton>(Resource.Id.menu_fab_save_button);
        aggiornaScadenzeFab = FindViewById<FloatingActionButton>(Resource.Id.menu_fab_scadenze_button);

        saveFabLayout = FindViewById<LinearLayout>(Resource.Id.menu_fab_save_button_layout);
        syncFabLayout = FindViewById<LinearLayout>(Resource.Id.menu_fab_sync_button_layout);
        aggiornaScadenzeFabLayout = FindViewById<LinearLayout>(Resource.Id.menu_fab_scadenze_button_layout);

        // Each button gets its own handler method. The `FabSalva_Click` and `FabSincronizza_Click`
        // methods above are not attached here.
        submitFab.Click += SubmitFabOnClick;
        syncFab.Click += SyncFabOnClick;
        saveFab.Click += SaveFabOnClick;
        aggiornaScadenzeFab.Click += AggiornaScadenzeFabOnClick;
    }

    /// <summary>
    /// Calls each tab's setup once, in a fixed order. Every step is virtual, so a subclass can
    /// replace the setup of one tab without touching the others.
    /// </summary>
    protected virtual void InitializeTabs()
    {
        InitializeTabRapporto();
        InitializeTabImpianto();
        InitializeTabApparecchio();
        InitializeTabDocumentazione();
        InitializeTabTrattamentoAcqua();
        InitializeTabControlli();
        InitializeTabConsumi();
        InitializeTabTermoregContab();

        InitializeTabConclusioni();

        InitializeTabMisurazioni();

        InitializeTabFirme();
    }


    /// <summary>
    /// Creates the tabs in code from `TabPanelResourceIds`. The tab titles come from a string-array
    /// resource, and the panel views come from the same id list.
    /// </summary>
    protected void InitializeTabLayout()
    {
        TabLayout = FindViewById<TabLayout>(TabLayoutResourceId);

        // If the resource lookup returns `null`, an empty array is used, so every tab falls back
        // to its numeric title.
        var titles = Resources.GetStringArray(TabTitlesArrayResourceId) ?? Array.Empty<string>();

        // The bound uses a lifted comparison: if `TabPanelResourceIds` is `null`, `i < null` is
        // false and the loop adds no tabs.
        for (var i = 0; i < this.TabPanelResourceIds?.Length; i++)
        {
            // Titles are matched to panels by position. With three titles and five panel ids, tabs
            // 0–2 get their titles and tabs 3 and 4 are labelled "3" and "4".
            var tabTitle = titles.ElementAtOrDefault(i) ?? i.ToString();
            TabLayout.AddTab(TabLayout.NewTab().SetText(tabTitle));
        }

        // Only panels that are actually found are added. If one id does not resolve, every later
        // panel moves down by one index and no longer matches its tab position.
        TabPanels = new List<LinearLayout>();

        foreach (var resourceId in TabPanelResourceIds)
        {
            var tabPanel = FindViewById<LinearLayout>(resourceId);

            if (tabPanel is not null)
            {
                TabPanels.Add(tabPanel);
            }
        }

        // Reselection is also routed to `SetActiveTabPanel`, so tapping the current tab applies
        // its panel again. The tab's position is passed as the panel index.
        TabLayout.TabSelected += (s, a) => SetActiveTabPanel(a.Tab!.Position);
        TabLayout.TabReselected += (s, a) => SetActiveTabPanel(a.Tab!.Position);
            
        TabContainerScrollView = FindViewById<NestedScrollView>(TabContainerScrollViewResourceId);

        // Selects the first tab after the handlers above are attached. Any selection event this
        // raises therefore reaches `SetActiveTabPanel`.
        TabLayoutHelper.SelectActiveTabByPosition(TabLayout, 0);
    }

    /// <summary>
    /// Each question is a `RadioGroup` looked up together with every option button, including an
    /// empty choice. Other code can then read the group's selection or check a specific button
    /// directly.
    /// </summary>
    protected virtual void InitializeTabTermoregContab()
    {
        fieldTermoregTipoDistribuzione                              = FindViewById<RadioGroup>(Resource.Id.textinputRadioTermoregTipoDistribuzione);
        fieldTermoregTipoDistribuzioneOrizzontale                   = FindViewById<RadioButton>(Resource.Id.radioTermoregTipoDistribuzioneOrizzontale);
        fieldTermoregTipoDistribuzioneVerticale                     = FindViewById<RadioButton>(Resource.Id.radioTermoregTipoDistribuzioneVerticale);
        fieldTermoregTipoDistribuzioneVuoto                         = FindViewById<RadioButton>(Resource.Id.radioTermoregTipoDistribuzioneVuoto);
                                                                    
        fieldTermoregUnitaImmobiliariContabilizzate                 = FindViewById<RadioGroup>(Resource.Id.textinputRadioTermoregUnitaImmobiliariContabilizzate);
        fieldTermoregUnitaImmobiliariContabilizzateSi               = FindViewById<RadioButton>(Resource.Id.radioTermoregUnitaImmobiliariContabilizzateSi);
        fieldTermoregUnitaImmobiliariContabilizzateNo               = FindViewById<RadioButton>(Resource.Id.radioTermoregUnitaImmobiliariContabilizzateNo);
        fieldTermoregUnitaImmobiliariContabilizzateNa               = FindViewById<RadioButton>(Resource.Id.radioTermoregUnitaImmobiliariContabilizzateNa);
        fieldTermoregUnitaImmobiliariContabilizzateVuoto            = FindViewById<RadioButton>(Resource.Id.radioTermoregUnitaImmobiliariContabilizzateVuoto);
                                                                    
        fieldTermoregTipoContabilizzazione                          = FindViewById<RadioGroup>(Resource.Id.textinputRadioTermoregTipoContabilizzazione);
        fieldTermoregTipoContabilizzazioneDiretta                   = FindViewById<RadioButton>(Resource.Id.radioTermoregTipoContabilizzazioneDiretta);
        fieldTermoregTipoContabilizzazioneIndiretta                 = FindViewById<RadioButton>(Resource.Id.radioTermoregTipoContabilizzazioneIndiretta);
        fieldTermoregTipoContabilizzazioneNa                        = FindViewById<RadioButton>(Resource.Id.radioTermoregTipoContabilizzazioneNa);
        fieldTermoregTipoContabilizzazioneVuoto                     = FindViewById<RadioButton>(Resource.Id.radioTermoregTipoContabilizzazioneVuoto);
                                                                    
        fieldTermoregValvoleTermostatichePresenti                   = FindViewById<RadioGroup>(Resource.Id.textinputRadioTermoregValvTermostPresenti);
        fieldTermoregValvoleTermostatichePresentiSi                 = FindViewById<RadioButton>(Resource.Id.radioTermoregValvTermostPresentiSi);
        fieldTermoregValvoleTermostatichePresentiNo                 = FindViewById<RadioButton>(Resource.Id.radioTermoregValvTermostPresentiNo);
        fieldTermoregValvoleTermostatichePresentiNa                 = FindViewById<RadioButton>(Resource.Id.radioTermoregValvTermostPresentiNa);
        fieldTermoregValvoleTermostatichePresentiVuoto              = FindViewById<RadioButton>(Resource.Id.radioTermoregValvTermostPresentiVuoto);
                                                                    
        fieldTermoregCorrettoFunzionamentoSistemi                   = FindViewById<RadioGroup>(Resource.Id.textinputRadioTermoregCorrettoFunzionamentoSistemi);
        fieldTermoregCorrettoFunzionamentoSistemiSi                 = FindViewById<RadioButton>(Resource.Id.radioTermoregCorrettoFunzionamentoSistemiSi);
        fieldTermoregCorrettoFunzionamentoSistemiNo                 = FindViewById<RadioButton>(Resource.Id.radioTermoregCorrettoFunzionamentoSistemiNo);
        fieldTermoregCorrettoFunzionamentoSistemiNa                 = FindViewById<RadioButton>(Resource.Id.radioTermoregCorrettoFunzionamentoSistemiNa);
        fieldTermoregCorrettoFunzionamentoSistemiVuoto              = FindViewById<RadioButton>(Resource.Id.radioTermoregCorrettoFunzionamentoSistemiVuoto);
                                                                    
        // This is the only free-text field of the tab. It takes whatever the user types, with no
        // decimal filter attached.
        fieldTermoregAltriSistemiTermoregolazione                   = FindViewById<EditText>(Resource.Id.textinputEdittextTermoregAltriSistemiTermoreg);
    }

    /// <summary>
    /// Looks up the report header fields. Date and time text views open pickers through their touch
    /// handlers instead of being edited as plain text.
    /// </summary>
    protected virtual void InitializeTabRapporto()
    {
        fieldModelloStampa                                          = FindViewById<Spinner>(Resource.Id.rapportoControlloFormField_OnlyEdit_Stampa);
        fieldNumeroProtocollo                                       = FindViewById<EditText>(Resource.Id.textinputEditTextNumeroProtocollo);
        labelInfoNumeroProtocollo                                   = FindViewById<TextView>(Resource.Id.textinputLabelInfoProtocollo);
        fieldDataControllo                                          = FindViewById<TextView>(Resource.Id.rapportoControlloFormField_DataControllo);
        fieldDataProssimoControllo                                  = FindViewById<TextView>(Resource.Id.textinputEdittextRapportoControllo_ProssimoControlloDa);
        fieldOraInizio                                              = FindViewById<TextView>(Resource.Id.rapportoControlloFormField_DataInizioControllo);
        fieldOraFine                                                = FindViewById<TextView>(Resource.Id.rapportoControlloFormField_DataFineControllo);
        fieldStato                                                  = FindViewById<Spinner>(Resource.Id.rapportoControlloFormField_Stato);
        fieldTecnico                                                = FindViewById<Spinner>(Resource.Id.rapportoControlloFormField_TerzoResponsabile);
        fieldDittaManutentrice                                      = FindViewById<Spinner>(Resource.Id.rapportoControlloFormField_DittaManutentrice);
        fieldBollino                                                = FindViewById<EditText>(Resource.Id.rapportoControlloFormField_NBollino);
        fieldTipoOnere                                              = FindViewById<Spinner>(Resource.Id.rapportoControlloFormField_TipoOnere);
        inputGroupTipoControllo                                     = FindViewById<LinearLayout>(Resource.Id.textinputLinearControlTypes);
        fieldTipoControllo                                          = FindViewById<RadioGroup>(Resource.Id.rapportoControlloFormField_TipoControllo);
        fieldTipoControlloManutenzione                              = FindViewById<RadioButton>(Resource.Id.rapportoControlloFormField_TipoControllo_Manutenzione);
        fieldTipoControlloAnalisiCombustione                        = FindViewById<RadioButton>(Resource.Id.rapportoControlloFormField_TipoControllo_AnalisiCombustione);
        fieldRapportoDiDisattivazione                               = FindViewById<RadioGroup>(Resource.Id.rapportoControlloFormField_RapportoDiDisattivazione);
        fieldRapportoDiDisattivazioneSi                             = FindViewById<RadioButton>(Resource.Id.rapportoControlloFormField_RapportoDiDisattivazioneSi);
        fieldRapportoDiDisattivazioneNo                             = FindViewById<RadioButton>(Resource.Id.rapportoControlloFormField_RapportoDiDisattivazioneNo);
                                                                    
        // The same handler serves several date views, and these are `Touch` subscriptions. The
        // handler therefore receives every touch event of a gesture, not one click, and must work
        // out for itself which view and which event phase it is dealing with.
        fieldDataControllo.Touch                                    += DatePickerOnTouch;
        fieldDataProssimoControllo.Touch                            += DatePickerOnTouch;
        fieldOraInizio.Touch                                        += TimePickerOnTouch;
        fieldOraFine.Touch                                          += TimePickerOnTouch;
        // Fires on every change to the control date text, including changes made in code. Setting
        // this field while binding data also runs `AggiornaDataManutenzione`.
        fieldDataControllo.TextChanged                              += (s, a) => AggiornaDataManutenzione();

        buttonApplicaBollino                                        = FindViewById<Button>(Resource.Id.rapportoControlloFormField_ButtonApplicaBollino);
        buttonApplicaBollino.Click += ButtonApplicaBollinoOnClick;

        // The print-template spinner listens both to selection and to raw touches. Programmatic
        // selection reaches only the `ItemSelected` handler, while the user's finger also reaches
        // the touch handler.
        fieldModelloStampa.ItemSelected += FieldModelloStampaOnItemSelected;
        fieldModelloStampa.Touch += FieldModelloStampaOnTouch;
    }

    /// <summary>
    /// Looks up the closing-section widgets. These are four checkboxes, three free-text notes, and
    /// a yes/no radio group with both of its buttons kept, so either answer can be set directly.
    /// </summary>
    protected virtual void InitializeTabConclusioni()
    {
        fieldPossibiliInterventi1                                   = FindViewById<CheckBox>(Resource.Id.checkPossibiliInterv1);
        fieldPossibiliInterventi2                                   = FindViewById<CheckBox>(Resource.Id.checkPossibiliInterv2);
        fieldPossibiliInterventi3                                   = FindViewById<CheckBox>(Resource.Id.checkPossibiliInterv3);
        fieldPossibiliInterventi4                                   = FindViewById<CheckBox>(Resource.Id.checkPossibiliInterv4);
        fieldOsservazioni                                           = FindViewById<EditText>(Resource.Id.textinputOssERaccom_Osservazioni);
        fieldRaccomandazioni                                        = FindViewById<EditText>(Resource.Id.textinputOssERaccom_Raccomandazioni);
        fieldPrescrizioni                                           = FindViewById<EditText>(Resource.Id.textinputOssERaccom_Prescrizioni);
        fieldIdoneitaFunzionamentoImpianto                          = FindViewById<RadioGroup>(Resource.Id.textinputCondizionalitaESicurezzaRadioIdoneitaFunzImpiant);
        fieldIdoneitaFunzionamentoImpiantoSi                        = FindViewById<RadioButton>(Resource.Id.textinputCondizioanalitaESicurezzaRadioIdoneitaFunzImpiantoSi);
        fieldIdoneitaFunzionamentoImpiantoNo                        = FindViewById<RadioButton>(Resource.Id.textinputCondizioanalitaESicurezzaRadioIdoneitaFunzImpiantoNo);
    }

    /// <summary>
    /// Water hardness gets the shared decimal-number text handler after each edit. The heating and
    /// hot-water subsections are set up next; they are kept as separate overridable steps.
    /// </summary>
    protected virtual void InitializeTabTrattamentoAcqua()
    {
        this.fieldDurezzaAcqua = FindViewById<EditText>(Resource.Id.textinputEdittextTrattamentoAcqua_DurezzaAcqua);

        this.fieldDurezzaAcqua.AfterTextChanged                     += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;

        InitializeTabTrattamentoAcquaRiscaldamento();
        InitializeTabTrattamentoAcquaAcs();
    }

    /// <summary>
    /// Mirrors the heating subsection below. A `RadioGroup` for present/absent/not-required is
    /// followed by three independent checkboxes for the kinds of treatment.
    /// </summary>
    protected virtual void InitializeTabTrattamentoAcquaAcs()
    {
        fieldTrattamentoAcquaAcs                                    = FindViewById<RadioGroup>(Resource.Id.textinputRadioAcqAcs);
        fieldTrattamentoAcquaAcsPresente                            = FindViewById<RadioButton>(Resource.Id.textinputRadioAcqAcs_Presente);
        fieldTrattamentoAcquaAcsAssente                             = FindViewById<RadioButton>(Resource.Id.textinputRadioAcqAcs_Assente);
        fieldTrattamentoAcquaAcsNonRichiesto                        = FindViewById<RadioButton>(Resource.Id.textinputRadioAcqAcs_NonRich);
        fieldTrattamentoAcquaAcsFiltrazione                         = FindViewById<CheckBox>(Resource.Id.textinputCheckTrattamAcqAcs_Filtrazione);
        fieldTrattamentoAcquaAcsAddolcimento                        = FindViewById<CheckBox>(Resource.Id.textinputCheckTrattamAcqAcs_Addolcimento);
        fieldTrattamentoAcquaAcsCondizChimico                       = FindViewById<CheckBox>(Resource.Id.textinputCheckTrattamAcqAcs_CondizChimico);
    }

    /// <summary>
    /// It has the same structure as the hot-water subsection but uses its own resource ids, so the
    /// two subsections are bound and read separately.
    /// </summary>
    protected virtual void InitializeTabTrattamentoAcquaRiscaldamento()
    {
        fieldTrattamentoAcquaRiscaldamento                          = FindViewById<RadioGroup>(Resource.Id.textinputRadioAcqRisc);
        fieldTrattamentoAcquaRiscaldamentoPresente                  = FindViewById<RadioButton>(Resource.Id.textinputRadioAcqRisc_Presente);
        fieldTrattamentoAcquaRiscaldamentoAssente                   = FindViewById<RadioButton>(Resource.Id.textinputRadioAcqRisc_Assente);
        fieldTrattamentoAcquaRiscaldamentoNonRichiesto              = FindViewById<RadioButton>(Resource.Id.textinputRadioAcqRisc_NonRich);
        fieldTrattamentoAcquaRiscaldamentoFiltrazione               = FindViewById<CheckBox>(Resource.Id.textinputCheckTrattamAcqRisc_Filtrazione);
        fieldTrattamentoAcquaRiscaldamentoAddolcimento              = FindViewById<CheckBox>(Resource.Id.textinputCheckTrattamAcqRisc_Addolcimento);
        fieldTrattamentoAcquaRiscaldamentoCondizChimico             = FindViewById<CheckBox>(Resource.Id.textinputCheckTrattamAcqRisc_CondizChimico);
    }

    /// <summary>
    /// Wires the fieldset legends first, and only then collapses the appliance fieldsets. The
    /// collapse therefore runs after `ApparecchioFieldsetLabels` has been filled.
    /// </summary>
    protected virtual void InitializeTabApparecchio()
    {
        InitializeTabApparecchioFieldsets();
        this.ApparecchioFieldsetsCollapseAll();

        fieldApparecchioMarca                                       = FindViewById<TextView>(Resource.Id.textinputEdittextRapportoControllo_IdMarca);
        fieldApparecchioMarcaId                                     = FindViewById<TextView>(Resource.Id.textinputEdittextRapportoControllo_Marca);
        fieldApparecchioModello                                     = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_Modello);
        fieldApparecchioMatricola                                   = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_Matricola);
        fieldApparecchioNumeroApparecchio                           = FindViewById<TextView>(Resource.Id.textinputEdittextRapportoControllo_Identificativomatricolaapparecchiatura);

        // Only the brand name view gets a touch handler. The id view next to it is never touched
        // by the user and is set from code.
        fieldApparecchioMarca.Touch                                 += FieldApparecchioMarcaOnTouch;

        // The generator-use, installation and expiry-date groups are wired last, each in its own
        // overridable method.
        InitializeTabApparecchioUsoGeneratore();
        InitializeTabApparecchioInstallazione();
        InitializeTabApparecchioScadenze();
    }

    /// <summary>
    /// All four expiry dates share `DatePickerOnTouch`. None of them has a clear button here,
    /// unlike the installation date.
    /// </summary>
    protected virtual void InitializeTabApparecchioScadenze()
    {
        fieldApparecchioDataScadenzaAnalisi                         = FindViewById<TextView>(Resource.Id.textinputEdittextRapportoControllo_DataScadenzaAnalComb);
        fieldApparecchioDataScadenzaBollino                         = FindViewById<TextView>(Resource.Id.textinputEdittextRapportoControllo_DataScadBollino);
        fieldApparecchioDataScadenzaContratto                       = FindViewById<TextView>(Resource.Id.textinputEdittextRapportoControllo_DataScadenzaContratto);
        fieldApparecchioDataScadenzaManutenzione                    = FindViewById<TextView>(Resource.Id.textinputEdittextRapportoControllo_DataScadenzaPuliziaEManut);
                                                                    
        fieldApparecchioDataScadenzaAnalisi.Touch                   += DatePickerOnTouch;
        fieldApparecchioDataScadenzaBollino.Touch                   += DatePickerOnTouch;
        fieldApparecchioDataScadenzaContratto.Touch                 += DatePickerOnTouch;
        fieldApparecchioDataScadenzaManutenzione.Touch              += DatePickerOnTouch;
    }

    /// <summary>
    /// The "other" checkbox, the cooling checkbox and the layout holding the "other" description
    /// start hidden. Any code that shows them must set their visibility back explicitly.
    /// </summary>
    protected virtual void InitializeTabApparecchioUsoGeneratore()
    {
        fieldUsoGeneratoreRaffrescamento                            = FindViewById<CheckBox>(Resource.Id.textinputEdittextRapportoControlloUsoGeneratore_Raffrescamento);
        fieldUsoGeneratoreRiscaldamento                             = FindViewById<CheckBox>(Resource.Id.textinputEdittextRapportoControlloUsoGeneratore_Riscaldamento);
        fieldUsoGeneratoreProduzioneAcs                             = FindViewById<CheckBox>(Resource.Id.textinputEdittextRapportoControlloUsoGeneratore_ProduzioneAcs);
        fieldUsoGeneratoreAltro                                     = FindViewById<CheckBox>(Resource.Id.textinputEdittextRapportoControlloUsoGeneratore_Altro);
        fieldUsoGeneratoreAltroDescrizione                          = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControlloUsoGeneratore_AltroDescrizione);
        usoGeneratoreAltroDescrizioneLayout                         = FindViewById<LinearLayout>(Resource.Id.usoGeneratoreAltroDescrLayout);

        fieldUsoGeneratoreAltro.Visibility                          = ViewStates.Gone;
        fieldUsoGeneratoreRaffrescamento.Visibility                 = ViewStates.Gone;
        usoGeneratoreAltroDescrizioneLayout.Visibility              = ViewStates.Gone;
    }

    /// <summary>
    /// The installer is chosen by touching the name view, while its id sits in a separate view. The
    /// "more" button and the date reset button give extra actions on this subsection.
    /// </summary>
    protected virtual void InitializeTabApparecchioInstallazione()
    {
        fieldApparecchioInstallatore                                = FindViewById<TextView>(Resource.Id.textinputEdittextRapportoControllo_IdInstallatore);
        fieldApparecchioInstallatoreId                              = FindViewById<TextView>(Resource.Id.textinputEdittextRapportoControllo_Installatore);
        fieldApparecchioInstallatore.Touch                          += FieldApparecchioInstallatoreOnTouch;

        apparecchioInstallatoreMoreButton                           = FindViewById<ImageButton>(Resource.Id.rapportoControlloInstalLayout_ImageButtonInstallatoreMore);
        apparecchioInstallatoreMoreButton.Click                     += InstallatoreMoreButtonOnClick;

        fieldApparecchioDataInstallazione                           = FindViewById<TextView>(Resource.Id.textinputEdittextRapportoControllo_DataInstallazione);
        fieldApparecchioLocaleInstallazione                         = FindViewById<Spinner>(Resource.Id.rapportoControlloFormField_LocaleInstallazione);
                                                                    
        fieldApparecchioDataInstallazione.Touch                     += DatePickerOnTouch;
        apparecchioDataInstallazioneClearButton                     = FindViewById<ImageButton>(Resource.Id.rapportoControlloImpiantoLayout_ImageButtonDataInstallazioneReset);
        // The clear button's tag stores the date field's resource id as text. The shared
        // `ClearDateButtonOnClick` handler can read that tag back to tell which field this button
        // belongs to.
        apparecchioDataInstallazioneClearButton.Tag                 = Resource.Id.textinputEdittextRapportoControllo_DataInstallazione.ToString();
        apparecchioDataInstallazioneClearButton.Click              += ClearDateButtonOnClick;
    }

    /// <summary>
    /// Collapses the plant fieldsets right after registering their legends, then looks up the
    /// location, cadastral, supply and responsible-party fields.
    /// </summary>
    protected virtual void InitializeTabImpianto()
    {
        InitializeTabImpiantoFieldsets();
        this.ImpiantoFieldsetsCollapseAll();

        fieldImpiantoCodiceCatasto                                  = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_CodiceCatasto);
        fieldImpiantoTarga                                          = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_TargaCarburante);
        fieldImpiantoPotenzaTermicaMassima                          = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_PmT);

        // Maximum thermal power, latitude and longitude all share the decimal-number handler,
        // which runs after every text change of those fields.
        fieldImpiantoPotenzaTermicaMassima.AfterTextChanged         += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;

        // The municipality is stored as a pair: a hidden-style id view and a display name view.
        // Only the name view reacts to touch.
        fieldImpiantoComuneId                                       = FindViewById<TextView>(Resource.Id.textinputEdittextRapportoControllo_ComuneImp);
        fieldImpiantoComune                                         = FindViewById<TextView>(Resource.Id.textinputEdittextRapportoControllo_ComuneText);
        fieldImpiantoIndirizzo                                      = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_Indirizzo);
        fieldImpiantoNumeroCivico                                   = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_NumeroCivico);
        fieldImpiantoPalazzo                                        = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_Palazzo);
        fieldImpiantoScala                                          = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_Scala);
        fieldImpiantoPiano                                          = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_Piano);
        fieldImpiantoInterno                                        = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_Interno);
                                                                    
        fieldImpiantoComune.Touch                                   += FieldImpiantoComuneOnTouch;
                                                                    
        fieldImpiantoLatitudine                                     = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_Latitudine);
        fieldImpiantoLongitudine                                    = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_Longitudine);

        fieldImpiantoLatitudine.AfterTextChanged                    += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
        fieldImpiantoLongitudine.AfterTextChanged                   += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;

        // The position button has its own handler, which fills the latitude and longitude fields
        // looked up just above.
        rilevaPosizioneButton                                       = FindViewById<Button>(Resource.Id.rapportoControlloImpiantoLayout_ButtonRilevaPosizione);
        rilevaPosizioneButton.Click                                 += RilevaPosizioneButton;

        fieldImpiantoDatiCatastaliFoglio                            = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_ImpiantoDatiCatastaliFoglio);
        fieldImpiantoDatiCatastaliParticella                        = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_ImpiantoDatiCatastaliParticella);
        fieldImpiantoDatiCatastaliSubalterno                        = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_ImpiantoDatiCatastaliSubalterno);
        fieldImpiantoDatiCatastaliSezione                           = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_ImpiantoDatiCatastaliSezione);
        fieldImpiantoPod                                            = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_ImpiantoPod);
        fieldImpiantoPdr                                            = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_ImpiantoPdr);

        // Responsible-party data follows the same pattern as the plant: a spinner for the
        // responsibility title, plain edit texts, and a municipality name and id pair that is
        // picked by touch.
        fieldResponsabileTitoloResponsabilita                       = FindViewById<Spinner>(Resource.Id.rapportoControlloFormField_TitoloResponsabilita);
        fieldResponsabileCognome                                    = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_ResponsabileCognome);
        fieldResponsabileNome                                       = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_ResponsabileNome);
        fieldResponsabileCap                                        = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_ResponsabileCap);
        fieldResponsabileProvincia                                  = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_ResponsabileProvincia);
        fieldResponsabileRagioneSociale                             = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_ResponsabileRagioneSociale);
        fieldResponsabileComune                                     = FindViewById<TextView>(Resource.Id.textinputEdittextRapportoControllo_ResponsabileComuneNome);
        fieldResponsabileComuneId                                   = FindViewById<TextView>(Resource.Id.textinputEdittextRapportoControllo_ResponsabileComuneId);
        fieldResponsabileIndirizzo                                  = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_ResponsabileIndirizzo);
        fieldResponsabileNumeroCivico                               = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_ResponsabileNumeroCivico);
        fieldResponsabileCodiceFiscale                              = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_ResponsabileCodiceFiscale);
        fieldResponsabilePartitaIva                                 = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_ResponsabilePartitaIVA);
        fieldResponsabileTelefono                                   = FindViewById<EditText>(Resource.Id.textinputEdittextRapportoControllo_ResponsabileTelefono);

        fieldResponsabileComune.Touch                               += FieldResponsabileComuneOnTouch;
    }

    /// <summary>
    /// Registers every appliance fieldset legend from `ApparecchioFieldsetLablToContentMap`, where
    /// each key is a legend view id and its value is the content layout id. The expand and collapse
    /// buttons act on all fieldsets at once.
    /// </summary>
    protected virtual void InitializeTabApparecchioFieldsets()
    {
        buttonApparecchioExpandAllFieldsets = FindViewById<Button>(Resource.Id.rapportoControlloApparecchioLayout_ButtonExpandFieldsets);
        buttonApparecchioCollapseAllFieldsets = FindViewById<Button>(Resource.Id.rapportoControlloApparecchioLayout_ButtonCollapseFieldsets);

        buttonApparecchioExpandAllFieldsets.Click += ButtonApparecchioExpandAllFieldsetsOnClick;
        buttonApparecchioCollapseAllFieldsets.Click += ButtonApparecchioFieldsetsCollapseAllOnClick;

        foreach (var resourceIdMap in ApparecchioFieldsetLablToContentMap)
        {
            var label = FindViewById<TextView>(resourceIdMap.Key);
            // The content layout is looked up but not stored. The link to it is kept only through
            // the legend's tag.
            var content = FindViewById<LinearLayout>(resourceIdMap.Value);

            // Each legend carries its content layout's id as a string, so the single shared
            // `CollapsibleFieldsetLegendOnClick` handler can serve every legend. Each pass also
            // appends to `ApparecchioFieldsetLabels` without clearing it first.
            label.Tag = resourceIdMap.Value.ToString();
            label.Click += CollapsibleFieldsetLegendOnClick;

            this.ApparecchioFieldsetLabels.Add(label);
        }
    }

    /// <summary>
    /// Works the same way as the appliance version, but uses `ImpiantoFieldsetLablToContentMap` and
    /// fills `ImpiantoFieldsetLabels`.
    /// </summary>
    protected virtual void InitializeTabImpiantoFieldsets()
    {
        buttonImpiantoExpandAllFieldsets = FindViewById<Button>(Resource.Id.rapportoControlloImpiantoLayout_ButtonExpandFieldsets);
        buttonImpiantoCollapseAllFieldsets = FindViewById<Button>(Resource.Id.rapportoControlloImpiantoLayout_ButtonCollapseFieldsets);

        buttonImpiantoExpandAllFieldsets.Click += ButtonImpiantoExpandAllFieldsetsOnClick;
        buttonImpiantoCollapseAllFieldsets.Click += ButtonImpiantoFieldsetsCollapseAllOnClick;

        foreach (var resourceIdMap in ImpiantoFieldsetLablToContentMap)
        {
            var label = FindViewById<TextView>(resourceIdMap.Key);
            var content = FindViewById<LinearLayout>(resourceIdMap.Value);

            // The null-forgiving operator only silences the compiler. A map key with no matching
            // view still throws when its tag is set.
            label!.Tag = resourceIdMap.Value.ToString();
            label.Click += CollapsibleFieldsetLegendOnClick;

            this.ImpiantoFieldsetLabels.Add(label);
        }
    }

    /// <summary>
    /// Both signatures use the same pattern: an image view for the signature, plus a capture button
    /// and a delete button, each with its own handler. Customer and technician buttons are wired
    /// independently of each other.
    /// </summary>
    protected virtual void InitializeTabFirme()
    {
        fieldFirmaCliente                                           = FindViewById<ImageView>(Resource.Id.rapportoControlloFirmaLayout_ImageViewFirmaCliente);
        fieldFirmaTecnico                                           = FindViewById<ImageView>(Resource.Id.rapportoControlloFirmaLayout_ImageViewFirmaTecnico);

        buttonFirmaTecnico                                          = FindViewById<Button>(Resource.Id.rapportoControlloFirmaLayout_FirmaTecnico);
        buttonFirmaTecnico.Click                                    += FirmaTecnicoButtonOnClick;

        buttonDeleteFirmaCliente                                    = FindViewById<Button>(Resource.Id.rapportoControlloFirmaLayout_FirmaClienteDelete);
        buttonDeleteFirmaCliente.Click                              += FirmaClienteDeleteButtonOnClick;

        buttonFirmaCliente                                          = FindViewById<Button>(Resource.Id.rapportoControlloFirmaLayout_FirmaCliente);
        buttonFirmaCliente.Click                                    += FirmaClienteButtonOnClick;
        buttonDeleteFirmaTecnico                                    = FindViewById<Button>(Resource.Id.rapportoControlloFirmaLayout_FirmaTecnicoDelete);
        buttonDeleteFirmaTecnico.Click                              += FirmaTecnicoDeleteButtonOnClick;
    }


}
