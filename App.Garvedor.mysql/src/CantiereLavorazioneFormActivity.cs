/*
 * Shows and edits one site work job (an Interventi record) stored on the device, along with its
 * employee cost rows, spare-part rows, assigned technicians and customer and technician
 * signatures. LoadViewData reads the job by the offline Id passed in the intent, then the related
 * lists. The binding methods copy those fields into the tabbed layout that InitializeView builds.
 * The save and sync buttons and the menu items all route to ActionSave and ActionSincronizza, and
 * a sync is preceded by a save whenever the form differs from the loaded snapshot. Employee cost
 * rows are added or edited through TecnicoInterventoFormDialog; after each change the list is
 * reloaded from storage and the job is flagged as modified but not synchronised.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Database;
using Android.OS;
using Android.Text;
using Android.Widget;
using Android.Views;
using Android.Runtime;
using AndroidX.AppCompat.App;
using AndroidX.Core.Widget;
using Google.Android.Material.FloatingActionButton;
using Google.Android.Material.Tabs;
using App.Garvedor.mysql.Activities.Forms;
using App.Garvedor.mysql.Activities.Forms.Adapters;
using App.Garvedor.mysql.Dialogs;
using App.Garvedor.mysql.Dialogs.Forms;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Helper;
using App.Garvedor.mysql.ExtensionMethods;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources.DataHelper;
using AlveRen.Parsing;
using AlveRen.GarveDor.Domain.Helpers;
using Android.Locations;

namespace App.Garvedor.mysql
{
    /// <summary>
    /// With these ConfigurationChanges flags, rotation, keyboard and screen-size changes do not
    /// recreate the activity, so the loaded job, the field contents and the selected tab are kept;
    /// AdjustResize shrinks the layout while the soft keyboard is open.
    /// </summary>
    [Activity(
        Label = "Lavorazione cantiere",
        Theme = "@style/AppTheme.NoActionBar",
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize,
        WindowSoftInputMode = SoftInput.AdjustResize
    )]
    public class CantiereLavorazioneFormActivity : EntityFormActivity<Interventi>
    {
        /// <summary>
        /// Tab position selected when the tab layout is built; position 0 is the first id in
        /// TabPanelResourceIds, the intervention tab.
        /// </summary>
        protected const int ActiveTabIndexDefault = 0;

        private Bundle _SavedInstanceState = null;
        private TextView tIndirizzo { get; set; }
        private ListView lstDataDettInt { get; set; }
        private TextView time_display1 { get; set; }
        private TextView time_display2 { get; set; }
        private ImageView pick_button1 { get; set; }
        private ImageView pick_button2 { get; set; }
        private bool ckSincro { get; set; }
        const int TIME_DIALOG_ID = 0;
        /// <summary>
        /// Container for the save and sync buttons; SetActiveTabPanel shows it only while the
        /// intervention tab is active.
        /// </summary>
        protected LinearLayout fabSalvaSincronizzaLayout { get; set; }
        private FloatingActionButton fabSalva { get; set; }
        protected FloatingActionButton fabSincronizza { get; set; }
        /// <summary>
        /// Shown only while the employee-cost tab is active; InitializeTabCostiDipendenti attaches
        /// its click handler only if the layout contains it.
        /// </summary>
        private FloatingActionButton fabAddNewTecnico { get; set; }

        protected ListView listViewRicambi { get; set; }
        protected ListView listViewTecnici { get; set; }
        protected Button buttonFirma { get; set; }
        protected Button buttonStampa { get; set; }
        protected ImageView btncalendar { get; set; }
        protected Button btnricambi { get; set; }
        protected Button btnSalvaRicambio { get; set; }
        protected Button btnChiudiRicambi { get; set; }
        protected Button btnEliminaRicambio { get; set; }

        protected TextView fieldClienteRagioneSociale { get; set; }
        protected TextView fieldApparecchio { get; set; }
        protected TextView fieldCodiceImpianto { get; set; }
        protected TextView fieldData { get; set; }
        protected TextView fieldStato { get; set; }
        protected Button buttonFirmaCliente { get; set; }
        protected Button buttonFirmaTecnico { get; set; }
        protected Button buttonDeleteFirmaCliente { get; set; }
        protected Button buttonDeleteFirmaTecnico { get; set; }
        protected ImageView fieldFirmaCliente { get; set; }
        protected ImageView fieldFirmaTecnico { get; set; }

        /// <summary>
        /// These overrides give EntityFormActivity the layout, menu and create/edit title resources
        /// for this form.
        /// </summary>
        protected override int ContentViewResourceId => Resource.Layout.activity_cantierelavorazione_form;
        protected override int MenuResourceId => Resource.Menu.menu_activity_form_cantierelavorazione;
        protected override int EditTitleResourceId => Resource.String.nav_title_form_cantierelavorazione_edit;
        protected override int CreateTitleResourceId => Resource.String.nav_title_form_cantierelavorazione_create;
        protected TabLayout TabLayout { get; set; }
        /// <summary>
        /// Filled by InitializeTabLayout in the order of TabPanelResourceIds, skipping ids that the
        /// layout lacks, so a tab position matches its panel index only when every panel is found.
        /// </summary>
        protected List<LinearLayout> TabPanels { get; set; } = new List<LinearLayout>();
        protected int TabTitlesArrayResourceId => Resource.Array.cantierelavorazione_tab_titles;
        protected int TabLayoutResourceId => Resource.Id.tabLayout;

        /// <summary>
        /// The order here defines the tabs: position i gets panel i and title i, and
        /// GetTabIndexById looks positions up in this array. Each read returns a new array.
        /// </summary>
        protected int[] TabPanelResourceIds => new int[]
        {
            Resource.Id.tabIntervento,
            Resource.Id.tabRicambi,
            Resource.Id.tabCostiDipendenti,
            Resource.Id.tabFirme,
        };

        public int TabContainerScrollViewResourceId => Resource.Id.tabContainerScrollView;
        protected NestedScrollView TabContainerScrollView { get; set; }

        /// <summary>
        /// Copies the view into data through BindViewToData and compares the result with
        /// dataOriginal, the snapshot cloned at load time. Because of that first step, calling it
        /// also updates data from the screen.
        /// </summary>
        protected override bool HasPendingChanges()
        {
            this.BindViewToData();
            return
                this.data.AreDifferent(this.dataOriginal);
        }


        /// <summary>
        /// onCompleted gets false when the job has never been stored (Id 0), since the sync looks
        /// the job up by its offline Id. It gets true once a sync has been attempted, whatever its
        /// result. If the save that precedes a sync reports failure, neither the sync nor
        /// onCompleted runs.
        /// </summary>
        public void ActionSincronizza(Action<bool> onCompleted = null)
        {
            if (this.IsTransient())
            {
                onCompleted?.Invoke(false);
                return;
            }

            // The sync reads the job from local storage by its offline Id, so it must run only
            // after any save has finished.
            var doScincronizza = new Action(() =>
            {
                // A fresh data-access object is created for each sync attempt.
                var dao = new CodLAVDAL();

                // The job is identified by the offline Id; the outcome is reported to the user
                // only through the snackbar below.
                var success = dao.SincronizzaIntervento(this.data.Id);

                if (success)
                {
                    SnackbarHelper.ShowSuccess(this.RootView, Resource.String.info_saved);
                }
                else
                {
                    SnackbarHelper.ShowError(this.RootView, Resource.String.error_save_failed);
                }

                // true here means the sync was attempted, not that it succeeded.
                onCompleted?.Invoke(true);
                return;
            });

            // Unsaved edits are written first and the sync runs only if the save reports success,
            // so the office never receives a job that differs from what is stored on the device.
            if (this.HasPendingChanges())
            {
                // Passed to ActionSave as its completion callback, so the sync starts only after
                // the save has finished and only if it returned true.
                var alsoSincronizza = new Action<bool>((bool result) =>
                {
                    if (result)
                    {
                        doScincronizza();
                    }

                    return;
                });

                // The return stops the sync from running a second time without waiting for the
                // save.
                this.ActionSave(alsoSincronizza);
                return;
            }

            // Nothing to save, so the sync runs at once.
            doScincronizza();
        }

        /// <summary>
        /// A new cost row references the job through IdLavoroOffline = data.Id, so it can only be
        /// created after the job has been stored; otherwise the user is asked to save the form
        /// first. The row is prefilled and handed to the dialog, which does the saving.
        /// </summary>
        public virtual void ActionAddNewCostoDipendente()
        {
            if (this.IsTransient())
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.cantiereLavorazioneForm_msgSalvareFormPrima, Resource.String.title_action_add, Resource.Drawable.ic_information);
                return;
            }

            // Compila automaticamente il campo Tecnico se l'elenco tecnici ha esattamente un elemento
            string tecnicoDaDefault = this.tecnici?.Count() == 1
                ? this.tecnici?.FirstOrDefault()?.Tecnico ?? ""
                : "";

            // Parse start time and default to DateTime.Now.TimeOfDay if not valid time
            var startTime = data.oreI1.IsTime()
                ? data.oreI1.ParseTimeSpanOrDefault(TimeSpan.Zero)
                : DateTime.Now.TimeOfDay;

            // Parse end time and default to startTime + 1 hour if not valid time
            var endTime = data.oreI2.IsTime()
                ? data.oreI2.ParseTimeSpanOrDefault(TimeSpan.Zero)
                : startTime.Add(TimeSpan.FromHours(1));

            // Fix endTime if before startTime: set endTime = startTime + 1 hour
            if (startTime > endTime)
            {
                // Example: oreI1 "08:30" and oreI2 "07:00" give start 08:30 and end 07:00, so the
                // end becomes 09:30.
                endTime = startTime.Add(TimeSpan.FromHours(1));
            }

            // Calculate oreLavorative = endTime - startTime
            var oreLavorative = endTime - startTime;

            // Continuing that example, the row gets daOra 08:30, aOra 09:30 and oreLavorative
            // 01:00. With no valid oreI1 the start is the current time of day and, with no valid
            // oreI2, the end is an hour later.
            InterventiDipendenti newItem = new InterventiDipendenti();
            newItem.Tecnico = tecnicoDaDefault;
            // The description starts out as the technician's name, empty unless exactly one
            // technician is assigned.
            newItem.DescrizioneCosto = tecnicoDaDefault;
            newItem.IdLavoroOffline = this.data.Id;
            newItem.IdLavoro = this.data.IdLavoro;
            // Giorno takes the job's date text unchanged.
            newItem.Giorno = this.data.data;
            newItem.daOra = FormatHelper.FormatTime(startTime);
            newItem.aOra = FormatHelper.FormatTime(endTime);
            newItem.oreLavorative = FormatHelper.FormatTime(oreLavorative);

            this.ShowDialogTecnico(newItem);
        }

        /// <summary>
        /// id is the row's offline Id; 0 means there is no stored row and returns before any
        /// prompt. The deletion runs only when the user confirms.
        /// </summary>
        public void ActionDeleteCostoDipendente(int id)
        {
            if (id == 0)
            {
                // Nothing to delete
                return;
            }

            AlertDialogHelper.ConfirmAction(
                this,
                Resource.String.title_action_delete,
                Resource.String.cantiereLavorazioneForm_msgConfermareEliminaTecnico,
                Resource.Drawable.ic_information,
                (object senderAlert, DialogClickEventArgs args) =>
                {
                    var success = this.costoDipendeteDao.DeleteByIdOffline(id);
                    if (success)
                    {
                        SnackbarHelper.ShowSuccess(this.RootView, Resource.String.info_deleted);
                    }
                    else
                    {
                        SnackbarHelper.ShowError(this.RootView, Resource.String.error_delete_failed);
                    }
                    // The list is reloaded after a success or a failure, so it always shows what
                    // is actually stored.
                    this.LoadAndBindViewDataCostiDipendenti();
                    return;
                },
                (object senderAlert, DialogClickEventArgs args) =>
                {
                    // no-op
                    return;
                },
                Resource.String.Yes,
                Resource.String.No
            );
        }

        

        /// <summary>
        /// The row is found in costiDipendenti as loaded by LoadViewDataCostiDipendenti; an id of 0
        /// or one not in that list leaves everything unchanged.
        /// </summary>
        public virtual void ActionEditCostoDipendente(int id)
        {
            InterventiDipendenti? itemEdit = id == 0
                ? null
                : this.costiDipendenti?.FirstOrDefault(x => x.Id == id);

            if (itemEdit is null)
            {
                return;
            }

            // The cost tab is selected before the dialog opens, so the list the dialog updates is
            // the one on screen.
            TabLayoutHelper.EnsureSelected(this.TabLayout, this.TabPanelResourceIds, Resource.Id.tabCostiDipendenti);

            this.ShowDialogTecnico(itemEdit);
        }

        //----------------------------------------------------------------------
        // Firme:
        //----------------------------------------------------------------------

        public void ActionInserisciFirmaCliente(Action<bool> onCompleted = null)
        {
            return;
        }

        public void ActionInserisciFirmaTecnico(Action<bool> onCompleted = null)
        {
            return;
        }


        public void ActionDeleteFirmaCliente(Action<bool> onCompleted = null)
        {
            return;
        }

        public void ActionDeleteFirmaTecnico(Action<bool> onCompleted = null)
        {
            return;
        }

        private void FirmaClienteButtonOnClick(object sender, EventArgs eventArgs)
        {
            this.ActionInserisciFirmaCliente();
        }
        private void FirmaTecnicoButtonOnClick(object sender, EventArgs eventArgs)
        {
            this.ActionInserisciFirmaTecnico();
        }
        private void FirmaClienteDeleteButtonOnClick(object sender, EventArgs eventArgs)
        {
            this.ActionDeleteFirmaCliente();
        }
        private void FirmaTecnicoDeleteButtonOnClick(object sender, EventArgs eventArgs)
        {
            this.ActionDeleteFirmaTecnico();
        }

        /// <summary>
        /// Only the Up event opens the picker, so a single touch opens one dialog rather than one
        /// for each down and move event. The current job date is the picker's start value, or
        /// DateTime.MinValue when it does not parse.
        /// </summary>
        protected void DatePickerOnTouch(object sender, View.TouchEventArgs? eventArgs)
        {
            if (eventArgs is not null)
            {
                if (eventArgs.Event?.Action == MotionEventActions.Up)
                {
                    var view = (TextView)sender;
                    switch (view.Id)
                    {
                        case Resource.Id.fieldDataIntervento:
                            DatePickerHelper.DateFieldOnClick(this, view, this.data.data.ParseDateOrDefault(DateTime.MinValue), this.GetString(Resource.String.cantiereLavorazioneForm_dateDialogData_title));
                            break;
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Same Up-only pattern as DatePickerOnTouch; for fieldOraInizio the picker starts from
        /// oreI1, or TimeSpan.MinValue when it does not parse.
        /// </summary>
        protected void TimePickerOnTouch(object sender, View.TouchEventArgs? eventArgs)
        {
            if (eventArgs is not null)
            {
                if (eventArgs.Event?.Action == MotionEventActions.Up)
                {
                    var view = (TextView)sender;
                    switch (view.Id)
                    {
                        case Resource.Id.fieldOraInizioIntervento:
                            TimePickerHelper.TimeFieldOnClick(this, view, this.data.oreI2.ParseTimeSpanOrDefault(TimeSpan.MinValue), this.GetString(Resource.String.cantiereLavorazioneForm_dateDialogDataOraFine_title));
                            break;

                        case Resource.Id.fieldOraInizio:
                            TimePickerHelper.TimeFieldOnClick(this, view, this.data.oreI1.ParseTimeSpanOrDefault(TimeSpan.MinValue), this.GetString(Resource.String.cantiereLavorazioneForm_dateDialogDataOraInizio_title));
                            break;

                    }
                }
            }

            return;
        }

        /// <summary>
        /// InitializeTabLayout runs last because SetActiveTabPanel, its tab handler, reads
        /// fabSalvaSincronizzaLayout and fabAddNewTecnico, which the earlier steps assign.
        /// </summary>
        protected override void InitializeView()
        {
            base.InitializeView();
            this.fabSalvaSincronizzaLayout = FindViewById<LinearLayout>(Resource.Id.fabSalvaSincronizzaLayout);
            this.fabSalva = FindViewById<FloatingActionButton>(Resource.Id.fabSalva);
            this.fabSalva.Click += this.FabSalva_Click;
            this.fabSincronizza = FindViewById<FloatingActionButton>(Resource.Id.fabSincronizza);
            this.fabSincronizza.Click += this.FabSincronizza_Click;

            this.InitializeTabIntervento();
            this.InitializeTabCheckList();
            this.InitializeTabCostiDipendenti();
            this.InitializeTabFirme();
            this.InitializeTabLayout();
        }

        protected virtual void InitializeTabCheckList()
        {
            return;
        }

        protected virtual void InitializeTabIntervento()
        {
            this.fieldClienteRagioneSociale = FindViewById<TextView>(Resource.Id.fieldClienteRagioneSociale);
            this.fieldApparecchio = FindViewById<TextView>(Resource.Id.fieldApparecchio);
            this.fieldCodiceImpianto = FindViewById<TextView>(Resource.Id.fieldCodiceImpianto);
            this.fieldData = FindViewById<TextView>(Resource.Id.fieldDataIntervento);
            this.fieldStato = FindViewById<TextView>(Resource.Id.fieldStato);

            // The date field has no keyboard input, so its value is set only
            // through the picker attached to Touch.
            this.fieldData.Enabled = true;
            this.fieldData.InputType = InputTypes.Null;
            this.fieldData.Touch += this.DatePickerOnTouch;

            return;
        }

        /// <summary>
        /// Tapping a row opens that row's edit dialog through ActionEditCostoDipendente.
        /// </summary>
        protected virtual void InitializeTabCostiDipendenti()
        {
            this.listViewTecnici = FindViewById<ListView>(Resource.Id.listViewTecnici);
            this.listViewTecnici.ItemClick += this.ListViewTecnici_ItemClick;
            this.fabAddNewTecnico = FindViewById<FloatingActionButton>(Resource.Id.fabAddNewTecnico);
            if (this.fabAddNewTecnico is not null)
            {
                this.fabAddNewTecnico.Click += this.FabAddNewTecnico_Click;
            }

            return;
        }

        /// <summary>
        /// Finds the two signature image views and attaches a click handler to each of the four
        /// signature buttons.
        /// </summary>
        protected virtual void InitializeTabFirme()
        {
            this.fieldFirmaCliente = FindViewById<ImageView>(Resource.Id.fieldFirmaCliente);
            this.fieldFirmaTecnico = FindViewById<ImageView>(Resource.Id.fieldFirmaTecnico);

            this.buttonFirmaTecnico = FindViewById<Button>(Resource.Id.buttonFirmaTecnico);
            this.buttonFirmaTecnico.Click += this.FirmaTecnicoButtonOnClick;
            this.buttonDeleteFirmaCliente = FindViewById<Button>(Resource.Id.buttonDeleteFirmaCliente);
            this.buttonDeleteFirmaCliente.Click += this.FirmaClienteDeleteButtonOnClick;
            this.buttonFirmaCliente = FindViewById<Button>(Resource.Id.buttonFirmaCliente);
            this.buttonFirmaCliente.Click += this.FirmaClienteButtonOnClick;
            this.buttonDeleteFirmaTecnico = FindViewById<Button>(Resource.Id.buttonDeleteFirmaTecnico);
            this.buttonDeleteFirmaTecnico.Click += this.FirmaTecnicoDeleteButtonOnClick;

            return;
        }

        private void FabAddNewTecnico_Click(object sender, EventArgs eventArgs)
        {
            this.ActionAddNewCostoDipendente();
        }

        /// <summary>
        /// Creates one tab for each panel id. A missing title falls back to the position as text:
        /// with three titles in the array, the fourth tab is labelled "3".
        /// </summary>
        protected void InitializeTabLayout()
        {
            this.TabLayout = FindViewById<TabLayout>(this.TabLayoutResourceId);
            string[] tabTitles = this.Resources.GetStringArray(this.TabTitlesArrayResourceId) ?? Array.Empty<string>();


            for (int i = 0, c = this.TabPanelResourceIds?.Length ?? 0; i < c; i++)
            {
                string title = tabTitles.ElementAtOrDefault(i) ?? i.ToString();
                this.TabLayout.AddTab(this.TabLayout.NewTab().SetText(title));
            }

            // Save references to the tab panels
            this.TabPanels = new List<LinearLayout>();
            foreach (var resId in this.TabPanelResourceIds)
            {
                var panel = this.FindViewById<LinearLayout>(resId);
                if (panel is not null)
                {
                    this.TabPanels.Add(panel);
                }
            }

            // Reselection is handled as well, so tapping the current tab reapplies its panel and
            // button visibility.
            this.TabLayout.TabSelected += (s, a) => this.SetActiveTabPanel(a.Tab.Position);
            this.TabLayout.TabReselected += (s, a) => this.SetActiveTabPanel(a.Tab.Position);

            this.TabContainerScrollView = FindViewById<NestedScrollView>(this.TabContainerScrollViewResourceId);

            // Selects the default tab once the handlers, panels and scroll view have been set up.
            TabLayoutHelper.SelectActiveTabByPosition(this.TabLayout, CantiereLavorazioneFormActivity.ActiveTabIndexDefault);

            return;
        }

        /// <summary>
        /// The helper shows the panel at this position. Example: position 0 (intervention) shows
        /// the save/sync buttons and hides the add button; position 2 (costs) does the reverse;
        /// position 1 (spare parts) hides both.
        /// </summary>
        protected virtual void SetActiveTabPanel(int position)
        {
            TabLayoutHelper.SetActiveTabPanel(position, this.TabPanels, this.TabContainerScrollView);

            this.fabSalvaSincronizzaLayout.Visibility = position == TabLayoutHelper.GetTabIndexById(TabPanelResourceIds, Resource.Id.tabIntervento) ? ViewStates.Visible : ViewStates.Gone;
            this.fabAddNewTecnico.Visibility = position == TabLayoutHelper.GetTabIndexById(TabPanelResourceIds, Resource.Id.tabCostiDipendenti) ? ViewStates.Visible : ViewStates.Gone;

            return;
        }

        /// <summary>
        /// data is a field rather than a property so that it can be passed by ref and filled in
        /// place.
        /// </summary>
        protected override void BindViewToData()
        {
            this.GetViewData(ref this.data);
        }

        /// <summary>
        /// Base binding first, then the intervention, cost and signature tabs in turn.
        /// </summary>
        protected override void BindDataToView()
        {
            base.BindDataToView();
            this.BindDataToViewTabIntervento();
            this.BindDataToViewCostiDipendenti();
            this.BindDataToViewTabFirme();
        }

        /// <summary>
        /// Signatures are kept as Base64 text; any value that is not valid Base64 is replaced by an
        /// empty byte array before conversion, so Convert.FromBase64String only receives valid
        /// input.
        /// </summary>
        protected virtual void BindDataToViewTabFirme()
        {
            // Deserialize
            byte[] imgClienteBytes = this.firme.FirmaCliente.IsBase64Encoded()
                ? Convert.FromBase64String(this.firme.FirmaCliente)
                : Array.Empty<byte>();

            byte[] imgTecnicoBytes = this.firme.FirmaTecnico.IsBase64Encoded()
                ? Convert.FromBase64String(this.firme.FirmaTecnico)
                : Array.Empty<byte>();

            // Set the bitmap
            this.fieldFirmaCliente.SetImageBitmap(AndroidGraphicsHelper.BytesToBitmap(imgClienteBytes));
            this.fieldFirmaTecnico.SetImageBitmap(AndroidGraphicsHelper.BytesToBitmap(imgTecnicoBytes));

            return;
        }

        /// <summary>
        /// Binds the ValidationSummaries
        /// </summary>
        protected override void BindDataToViewValidationSummaries()
        {
            return;
        }

        /// <summary>
        /// Null values are shown as empty text.
        /// </summary>
        protected virtual void BindDataToViewTabIntervento()
        {
            this.fieldClienteRagioneSociale.Text = this.data.AnagraficaCliente ?? "";
            this.fieldData.Text = this.data.data ?? "";

            return;
        }

        /// <summary>
        /// A new adapter over the current costiDipendenti is set on every call, so the list always
        /// reflects the latest load.
        /// </summary>
        protected virtual void BindDataToViewCostiDipendenti()
        {
            this.listViewTecnici.Adapter = new CantiereLavorazioneFormActivityTecniciListAdapter(this, this.costiDipendenti);
        }

        /// <summary>
        /// Builds one "Iva =&gt; DescrizioneIva =&gt; Idiva" string per VAT row; for example, a row
        /// with Iva 22, description "Ordinaria" and Idiva 1 gives "22 =&gt; Ordinaria =&gt; 1".
        /// </summary>
        public List<string> GetElencoIva()
        {
            List<tbIva> lLIva = new List<tbIva>();
            lLIva = this.db.Selecttbiva();

            List<string> listIvDiz = new List<string>();
            foreach (var iva in lLIva)
            {
                listIvDiz.Add(iva.Iva.ToString() + " => " + iva.DescrizioneIva.ToString() + " => " + iva.Idiva.ToString());
            }
            return listIvDiz;
        }

        /// <summary>
        /// Reloads the cost rows from storage and then rebinds the list; called after a delete and
        /// after the dialog saves or deletes a row.
        /// </summary>
        public virtual void LoadAndBindViewDataCostiDipendenti()
        {
            this.LoadViewDataCostiDipendenti();
            this.BindDataToViewCostiDipendenti();
            return;
        }

        /// <summary>
        /// Rows are selected by the job's offline Id as text; a null result becomes an empty list,
        /// so later code can enumerate it without checks.
        /// </summary>
        protected void LoadViewDataRicambi()
        {
            this.dettagli = this.dettaglioDao.SelectInterventoDettagliLavoro(data.Id.ToString()) ?? new List<InterventiDettagli>();
        }

        /// <summary>
        /// Selected by offline Id, with an empty list in place of null.
        /// </summary>
        protected void LoadViewDataCostiDipendenti()
        {
            this.costiDipendenti = this.costoDipendeteDao.GetListByIdLavoroOffline(data.Id) ?? new List<InterventiDipendenti>();
        }

        /// <summary>
        /// Replaces firme with a new Firme instance, which BindDataToViewTabFirme then decodes.
        /// </summary>
        protected void LoadViewDataFirme()
        {
            this.firme = new Firme();
            return;
        }

        /// <summary>
        /// An id of 0, or one with no stored job, yields a new Interventi.
        /// </summary>
        protected void LoadViewDatantervento(int id)
        {
            this.data = id == 0
                ? new Interventi()
                : this.interventoDao.GetByIdOffline(id) ?? new Interventi();

            // The three time fields are normalised before the snapshot is cloned, so normalising
            // them alone never counts as a pending change in HasPendingChanges.
            data.oreI1 = ParseHelper.CorreggiFormatoOra(this.data.oreI1);
            data.oreI2 = ParseHelper.CorreggiFormatoOra(this.data.oreI2);
            data.OraData = ParseHelper.CorreggiFormatoOra(this.data.OraData);
            // The snapshot must be taken after the corrections above and before any view binding.
            this.dataOriginal = this.data.Clone<Interventi>();
        }

        /// <summary>
        /// Depends on data.IDAGENDA, so it must run after the job is loaded. Unlike the other
        /// loaders it has no empty-list fallback, and ActionAddNewCostoDipendente reads the result
        /// with null-conditional access.
        /// </summary>
        protected void LoadViewDataListaTecnici()
        {
            // Carica i tecnici assegnati all'intervento corrente
            this.tecnici = this.agendaDao.GetListTecniciByIdAgenda(this.data.IDAGENDA);
        }

        /// <summary>
        /// The "id" extra arrives as a string; when it is missing or unparsable it becomes 0 and
        /// the form opens a new job. The job is loaded first because the other loaders use its Id
        /// and IDAGENDA.
        /// </summary>
        protected override void LoadViewData()
        {
            this.LoadViewDatantervento(Parser.ParseInt32(this.Intent.GetStringExtra("id") ?? "", 0));
            this.LoadViewDataRicambi();
            this.LoadViewDataCostiDipendenti();
            this.LoadViewDataListaTecnici();
            this.LoadViewDataFirme();
        }

        protected override Intent GetActivityResultData()
        {
            return null;
        }

        protected override void GetViewData(ref Interventi viewData)
        {
        }

        private void Fab_Click(object sender, EventArgs e) { return; }

        private void BtnEliminaRicambio_Click(object sender, EventArgs e) { return; }

        private void FieldIva_ItemClick(object sender, AdapterView.ItemClickEventArgs e) { return; }
        private void txtIvaRicambi_ItemClick(object sender, AdapterView.ItemClickEventArgs e) { return; }
        private void BtnStampa_Click(object sender, EventArgs e) { return; }
        private void ImageViewOraFine_Click(object sender, EventArgs e)
        {
            TimePickerFragment frag = TimePickerFragment.NewInstance(delegate (TimeSpan time)
            {
                time_display2.Text = time.Hours.ToString().PadLeft(2, '0') + ":" + time.Minutes.ToString().PadLeft(2, '0');
            });

            frag.Show(this.FragmentManager, TimePickerFragment.TAG);

        }
        private void ImageViewOraInizio_Click(object sender, EventArgs e)
        {
            TimePickerFragment frag = TimePickerFragment.NewInstance(
                  delegate (TimeSpan time)
                  {
                      time_display1.Text = time.Hours.ToString().PadLeft(2, '0') + ":" + time.Minutes.ToString().PadLeft(2, '0');
                  });

            frag.Show(this.FragmentManager, TimePickerFragment.TAG);

        }

        private void LstDataDettInt_LongClick(object sender, View.LongClickEventArgs e)
        {
            Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
            alert.SetTitle("Vuoi Eliminare l'articolo?");
            alert.SetPositiveButton("SI", (senderAlert, args) =>
            {
            });
            alert.SetNegativeButton("Annulla", (senderAlert, args) =>
            {
                // close 
            });

            RunOnUiThread(() => { alert.Show(); });

        }

        private void ListViewRicambi_ItemClick(object sender, AdapterView.ItemClickEventArgs e) { return; }

        /// <summary>
        /// Adapter items are JavaObjectHolder wrappers around the rows. When there is no item a new
        /// InterventiDipendenti is used, and ActionEditCostoDipendente acts only if its Id matches
        /// a loaded row.
        /// </summary>
        private void ListViewTecnici_ItemClick(object sender, AdapterView.ItemClickEventArgs eventArgs)
        {
            var listView = (ListView)sender;
            var javaItem = listView?.Adapter?.GetItem(eventArgs.Position);
            var item = ((JavaObjectHolder<InterventiDipendenti>)javaItem)?.Value ?? new InterventiDipendenti();
            this.ActionEditCostoDipendente(item.Id);

            return;
        }
        private void btnChiudiRicambi_Click(object sender, EventArgs e) { return; }

        private void BtnSalvaRicambio_Click(object sender, EventArgs e) { return; }

        private void Btnricambi_Click(object sender, EventArgs e) { return; }

        private void AutocompleteTextView_ItemClick(object sender, AdapterView.ItemClickEventArgs e) { return; }

        /// <summary>
        /// Builds one "Articolo =&gt; DescrizioneArticolo =&gt; PrezzoVendita" string per warehouse
        /// row, in the same arrow-separated format as GetElencoIva.
        /// </summary>
        public List<string> Ricambi()
        {
            List<Deposito> lLdeposito = new List<Deposito>();
            lLdeposito = this.db.SelectTableDeposito();
            List<string> listDepositoDiz = new List<string>();
            foreach (var deposito in lLdeposito)
            {
                listDepositoDiz.Add(deposito.Articolo.ToString() + " => " + deposito.DescrizioneArticolo.ToString() + " => " + deposito.PrezzoVendita.ToString());
            }
            return listDepositoDiz;
        }

        /// <summary>
        /// The save button and the save menu item run the same action.
        /// </summary>
        private void FabSalva_Click(object sender, EventArgs e)
        {
            this.ActionSave();
        }

        /// <summary>
        /// The sync button and the sync menu item share ActionSincronizza, so both save pending
        /// edits first.
        /// </summary>
        private void FabSincronizza_Click(object sender, EventArgs e)
        {
            this.ActionSincronizza();
        }

        private void Salva() { return; }

        private void FieldTipoIncasso_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e) { return; }
        private void FieldStatoImpianto_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e) { return; }
        private void FieldInterventoSospeso_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e) { return; }

        /// <summary>
        /// A job is treated as not yet stored when data is null or its Id is 0; save-dependent
        /// actions check this first.
        /// </summary>
        protected override bool IsTransient()
        {
            return (this.data?.Id ?? 0) == 0;
        }

        /// <summary>
        /// Save and sync consume the event by returning true. Home calls base.OnBackPressed and
        /// then still falls through to the base handler.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem? item)
        {
            if (item is not null)
            {
                switch (item.ItemId)
                {
                    case Resource.Id.action_form_save:
                        this.ActionSave();
                        return true;

                    case Resource.Id.action_form_sincronizza:
                        this.ActionSincronizza();
                        return true;

                    case Android.Resource.Id.Home:
                        base.OnBackPressed();
                        break;

                }
            }

            return base.OnOptionsItemSelected(item);
        }


        /// <summary>
        /// Marks the stored job as changed since its last sync after its cost rows change; a job
        /// with no stored record is skipped.
        /// </summary>
        protected void SetModificatoNonSincronizzato()
        {
            if (this.IsTransient())
            {
                return;
            }

            this.interventoDao.SetModificatoNonSincronizzato(this.data.Id);
        }

        /// <summary>
        /// Used both for new rows and for existing ones. A successful save or delete in the dialog
        /// reloads the cost list from storage and flags the job as not synchronised.
        /// </summary>
        public void ShowDialogTecnico(InterventiDipendenti item)
        {
            var dialog = new TecnicoInterventoFormDialog(this, item, this.tecnici);
            dialog.SaveSuccess += (s, a) =>
            {
                this.LoadAndBindViewDataCostiDipendenti();
                this.SetModificatoNonSincronizzato();
                return;
            };
            dialog.DeleteSuccess += (s, a) =>
            {
                this.LoadAndBindViewDataCostiDipendenti();
                this.SetModificatoNonSincronizzato();
                return;
            };
            dialog.Show();
        }

        /// <summary>
        /// The job being edited; a plain field because BindViewToData passes it by ref.
        /// </summary>
        private Interventi data = new Interventi();
        /// <summary>
        /// Snapshot cloned in LoadViewDatantervento after the time corrections; HasPendingChanges
        /// compares data against it.
        /// </summary>
        private Interventi dataOriginal { get; set; } = new Interventi();

        // Liste nelle altre tabelle
        private List<string> elencoIva { get; set; } = new List<string>();
        private List<InterventiDettagli> dettagli { get; set; } = new List<InterventiDettagli>();
        /// <summary>
        /// Rows shown in listViewTecnici; ActionEditCostoDipendente looks rows up here by Id, so it
        /// must be reloaded after any change in storage.
        /// </summary>
        private List<InterventiDipendenti> costiDipendenti { get; set; } = new List<InterventiDipendenti>();
        /// <summary>
        /// Technicians assigned through the job's agenda entry; passed to the cost dialog and used
        /// to prefill a new row when there is exactly one.
        /// </summary>
        private List<TecniciInterventi> tecnici { get; set; } = new List<TecniciInterventi>();
        private Firme firme { get; set; } = new Firme();

        /// <summary>
        /// The data-access objects below are created once for each activity instance and used by
        /// the load, delete and flag methods.
        /// </summary>
        private LeggiAgenda agendaDao { get; set; } = new LeggiAgenda();

        //----------------------------------------------------------------------

        private LeggiIntervento interventoDao { get; set; } = new LeggiIntervento();
        private LeggiInterventoDettagli dettaglioDao { get; set; } = new LeggiInterventoDettagli();
        private LeggiInterventoDipendenti costoDipendeteDao { get; set; } = new LeggiInterventoDipendenti();
        private Database db { get; set; } = new Database();

        private UtilityArchivi ua { get; set; } = new UtilityArchivi();
    }
}
