/*
 * Shows the locally stored interventions in a list and offers actions on each one: reopening it in
 * the form, building a report and then saving, opening, emailing or sharing it, and syncing one or
 * all modified records. Every action finds its record by Id in the items list. LoadViewData
 * refills that list from the local database on create, after each sync and whenever the form
 * activity returns. Report work is a chain of callbacks: a parameters dialog feeds
 * GenerateAndSaveReport, which runs GenerateReport on a worker thread, saves the bytes, and then
 * calls the caller's onCompleted with the result and the file path.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Google.Android.Material.Snackbar;
using System;
using System.Collections.Generic;
using System.Linq;
using App.Garvedor.mysql.Dialogs.Select;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Resources;
using App.Garvedor.mysql.Resources.DataHelper;
using Resource = App.Garvedor.mysql.Resource;
using System.IO;
using App.Garvedor.Domain;
using AlveRen.Parsing;
using App.Garvedor.Domain.Reports;

namespace App.Garvedor.mysql
{
    /// <summary>
    /// Orientation and screen-size changes are handled without recreating the activity, so the
    /// loaded list is kept across a rotation.
    /// </summary>
    [Activity(Label = "Lista Interventi", Theme = "@style/AppTheme.NoActionBar", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, WindowSoftInputMode = Android.Views.SoftInput.AdjustResize)]
    public class InterventoListActivity : MainDrawerActivity
    {
        UtilitySincronizza us = new UtilitySincronizza();
        UtilityArchivi ua = new UtilityArchivi();

        LeggiIntervento dao = new LeggiIntervento();
        LeggiInterventoDettagli dettaglioDao = new LeggiInterventoDettagli();
        LeggiInterventoDipendenti costoDipendeteDao = new LeggiInterventoDipendenti();

        private Android.Widget.ListView listView;

        /// <summary>
        /// Replaced from database user row 1 on every load and before a list sync; its Agenda flag
        /// decides whether SincronizzaLista syncs anything.
        /// </summary>
        Utente utente = new Utente();
        /// <summary>
        /// The lookup source for every action's id; LoadViewData replaces the whole list, so
        /// callbacks that run later read the list as it is at that moment.
        /// </summary>
        List<Interventi> items = new List<Interventi>();
        /// <summary>
        /// A new instance is created in LoadViewData; report building and SincronizzaLista use
        /// whichever instance was set last.
        /// </summary>
        Database db = new App.Garvedor.mysql.Resources.DataHelper.Database();
        LeggiFirme firmeDao = new LeggiFirme();

        // prendi manager per richiamare la pagina di form dettaglio
        #region form_intevento_main

        protected override int ContentViewResourceId => Resource.Layout.xml_generic_list_res;
        protected override int DisabledNavItemId => Resource.Id.nav_interventi;
        protected override int MenuResourceId => Resource.Menu.pag_interventi_list_m;

        protected int ReportEmailSubjectResourceId => Resource.String.email_intervento_subject;
        protected int ReportEmailBodyResourceId => Resource.String.email_intervento_body;

        /// <summary>
        /// Opens the form for the record with this id. An id not found in items does nothing. A
        /// record already marked synced ("1") asks for confirmation first, and No leaves it closed.
        /// </summary>
        private void ActionEdit(int id)
        {
            var item = this.items?.FirstOrDefault(x => x.Id == id);
            if (item == null)
            {
                return;
            }
            if (item?.Sincronizzato == "1")
            {
                AlertDialogHelper.ConfirmAction(this,
                    "Attenzione",
                    "Attenzione l'elemento risulta sincronizzato! Sei sicuro di volerlo riaprire?",
                    GetDrawable(Resource.Drawable.ic_support),
                    (s, a) => StartFormActivity(item.Id),
                    (s, a) => { }, Resource.String.messagebox_yes, Resource.String.messagebox_no);
            }
            else
            {
                StartFormActivity(item.Id);
            }
        }

        #endregion form_intervento_main

        /// <summary>
        /// Esegue lo script per generare un report
        /// </summary>
        /// <param name="id">Id del record</param>
        public virtual void ActionSaveReport(int id, Action<bool, string> onCompleted = null)
        {
            // Id 0 counts as no record, as in GetEmail and GenerateAndSaveReport; without
            // permission to write external storage nothing happens and onCompleted is never
            // called.
            var item = id == 0 ? null : this.items?.FirstOrDefault(x => x.Id == id);
            if (item == null)
            {
                return;
            }
            if (!ActivityHelper.CanWriteExternalStorage(this))
            {
                return;
            }

            // Runs once the user confirms the dialog; format and page size go on to
            // GenerateAndSaveReport, and the snackbar shows the outcome before the caller's
            // onCompleted receives it.
            Action<string, string, string> onReportOptionsSelected = (modello, format, pageSize) => {
                Action<bool, string> saveReportCompleted = (result, filePath) =>
                {
                    if (result)
                    {
                        SnackbarHelper.ShowSuccess(this.RootView, string.Format(GetString(Resource.String.report_creato_con_successo), filePath));
                    }
                    else
                    {
                        SnackbarHelper.ShowError(this.RootView, Resource.String.salvataggio_report_errore);
                    }
                    onCompleted?.Invoke(result, filePath);
                };

                GenerateAndSaveReport(id, format, pageSize, saveReportCompleted);
            };
            // Nothing is generated until this dialog raises Selected.
            var dialog = new ReportParamsSelectDialog(this);
            dialog.Selected += (s, a) => onReportOptionsSelected?.Invoke(a.ModelloStampa.Key, a.Format, a.PageSize);
            dialog.Show();
        }

        public void ActionSaveReportAndOpen(int id)
        {
            Action<bool, string> onSaveReportCompleted = (saveResult, filePath) =>
            {
                if (saveResult)
                {
                    // Runs only after a successful save, so a failed save or an empty report opens
                    // nothing.
                    ActivityHelper.OpenFileWithDefaultApplication(filePath);
                }
            };
            this.ActionSaveReport(id, onSaveReportCompleted);
        }

        public void ActionSaveReportAndSendByEmail(int id)
        {
            Action<bool, string> onSaveReportCompleted = (saveResult, filePath) =>
            {
                if (saveResult)
                {
                    // prendo l'anagrafica del record specifico
                    var email = this.GetEmail(id);
                    // A missing or invalid address gives an empty recipient list, so the email is
                    // still prepared with the subject, body and report attached rather than
                    // skipped.
                    var emailAddresses = ValidationHelper.IsEmailAddress(email) ? new[] { email } : new string[0];

                    ActivityHelper.ActionSendEmail(this, emailAddresses, this.GetString(ReportEmailSubjectResourceId), this.GetString(ReportEmailBodyResourceId), new[] { filePath });
                }
            };
            this.ActionSaveReport(id, onSaveReportCompleted);
        }

        public void ActionSaveReportAndShare(int id)
        {
            Action<bool, string> onSaveReportCompleted = (saveResult, filePath) =>
            {
                if (saveResult)
                {
                    ApplicationHelper.ShareFile(filePath, GetString(Resource.String.share_file_title));
                }
            };
            this.ActionSaveReport(id, onSaveReportCompleted);
        }

        public void ActionSincronizza(int id)
        {
            // Runs the single-record sync with the UI locked and a progress message; the bool
            // result picks the snackbar, and the list is reloaded in both cases so the sync flags
            // are redrawn.
            ActivityHelper.LockUiAndRunTask<int, bool>(this, new CodLAVDAL().SincronizzaIntervento, id
                , Resource.String.message_progress_header
                , Resource.String.progress_snc_message
                , (result) =>
                {
                    if (result)
                    {
                        SnackbarHelper.ShowSuccess(this.RootView, Resource.String.record_syncronized_ok);
                    }
                    else
                    {
                        SnackbarHelper.ShowError(this.RootView, Resource.String.record_syncronized_error);
                    }
                    LoadAndBindViewData();
                });
        }

        /// <summary>
        /// Gestisce la sincronizzazione esplicita dell'intera lista
        /// Sincronizza solo i record modificati e non ancora sincronizzati
        /// </summary>
        public void ActionSincronizzaLista()
        {
            // Uses the same filter as SincronizzaLista, modified ("1") and not yet synced; when
            // nothing matches, the task is not started.
            var toSync = this.items.Where(x => x.Modificato == "1" && x.Sincronizzato != "1").Count();
            if (toSync == 0)
            {
                Snackbar
                    .Make(this.RootView, "Nessun elemento da sincronizzare!", Snackbar.LengthLong)
                    .Show();
            }
            else
            {
                ActivityHelper.LockUiAndRunTask(this, () => this.SincronizzaLista()
                    , Resource.String.message_progress_header
                    , Resource.String.progress_snc_message
                    , (results) =>
                    {
                        // True when no record failed. An empty result, as when SincronizzaLista
                        // skips all work, also counts as success; results {5:true, 8:false} show
                        // the error snackbar.
                        var allOk = !results.Values.Any(r => r == false);
                        if (allOk)
                        {
                            SnackbarHelper.ShowSuccess(this.RootView, Resource.String.record_syncronized_ok);
                        }
                        else
                        {
                            SnackbarHelper.ShowError(this.RootView, Resource.String.record_syncronized_error);
                        }
                        LoadAndBindViewData();
                    });
            }
        }

        private Dictionary<int, bool> SincronizzaLista()
        {
            // Reloads the user so the current Agenda flag is read; when no user is stored, a
            // default Utente is used.
            this.utente = db.SelectUtente(1)?.FirstOrDefault() ?? new Utente();
            var results = new Dictionary<int, bool>();

            // Records are synced only when Agenda converts to the text "False"; otherwise the
            // empty dictionary is returned.
            if (this.utente.Agenda.ToString() == "False")
            {
                var dal = new CodLAVDAL();
                foreach (var item in items)
                {
                    // Skips records that are unmodified or already synced. Each remaining Id gets
                    // one entry holding its sync result, so a duplicate Id in items would make Add
                    // throw.
                    if (item.Modificato != "1" || item.Sincronizzato == "1")
                    {
                        continue;
                    }
                    results.Add(item.Id, dal.SincronizzaIntervento(item.Id));
                }
            }

            return results;
        }

        /// <summary>
        /// Recupera l'indirizzo email associato al record
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected string GetEmail(int id)
        {
            // Returns an empty string when there is no address: for id 0, an id not in items, an
            // IDcliente that yields 0, or no customer found.
            var item = id == 0 ? null : this.items?.FirstOrDefault(x => x.Id == id);
            if (item == null)
            {
                return "";
            }

            // recupero l'anagrafica ed estraggo l'email
            var clienteId = Parser.ParseInt32(item.IDcliente, 0);
            if (clienteId == 0)
            {
                return "";
            }

            var cliente = new LeggiCliente().GetById(clienteId);
            return cliente != null ? cliente.Email : "";
        }

        /// <summary>
        /// Genera e salva un report
        /// </summary>
        /// <param name="format"></param>
        /// <param name="pageSize"></param>
        protected void GenerateAndSaveReport(int id, string format = "PDF", string pageSize = "A4", Action<bool, string> onCompleted = null)
        {
            var item = id == 0 ? null : this.items?.FirstOrDefault(x => x.Id == id);
            if (item == null)
            {
                return;
            }

            // calcolo il path del report
            var filePath = ReportNameHelper.GetFilePathIntervento(
                item.NrRicevuta ?? "",
                item.AnagraficaCliente ?? "",
                pageSize, format);

            Action<byte[]> onReportGeneratecompleted = (fileContent) =>
            {
                // Null or zero-length content shows an error and never calls onCompleted, so the
                // open, email and share follow-ups do not run.
                if (fileContent != null && fileContent.Length > 0)
                {
                    // An existing file asks before being overwritten. Yes saves over it. No skips
                    // the save but still reports success with the same path, so follow-up actions
                    // use the file already on disk.
                    if (File.Exists(filePath))
                    {
                        // richiedo conferma della sovrascrittura
                        AlertDialogHelper.ConfirmAction(this,
                            Resource.String.messagebox_attention,
                            Resource.String.salvataggio_report_confirm_overwrite,
                            Resource.Drawable.ic_support,
                            (s, a) => ActivityHelper.LockUiAndSaveFile(this, filePath, fileContent, onCompleted),
                            (s, a) => onCompleted?.Invoke(true, filePath),
                            Resource.String.messagebox_yes, Resource.String.messagebox_no);
                    }
                    else
                    {
                        ActivityHelper.LockUiAndSaveFile(this, filePath, fileContent, onCompleted);
                    }
                }
                else
                {
                    SnackbarHelper.ShowError(this.RootView, Resource.String.report_no_data_error);
                }
            };

            // GenerateReport returns at once; the lambda above runs later on the UI thread with
            // the bytes.
            GenerateReport(id, format, pageSize, onReportGeneratecompleted);
        }

        /// <summary>
        /// Gathers everything the report needs for one intervention from the offline stores; each
        /// part starts as an empty object, so the data set is filled in even when a lookup fails.
        /// </summary>
        protected InterventoReportDataSet GetReportDataSet(int id)
        {
            InterventoReportDataSet item;

            Interventi intervento = new Interventi();
            Rubrica cliente = new Rubrica();
            Firme firme = new Firme();
            DittaReportDataSet ditta = new DittaReportDataSet();
            RapportoControllo impianto = new RapportoControllo();
            ICollection<InterventiDettagli> righi = Array.Empty<InterventiDettagli>();
            ICollection<InterventiDipendenti> costiDipendenti = Array.Empty<InterventiDipendenti>();

            // An exception in any lookup stops the ones after it; parts already loaded are kept
            // and the rest stay at their empty defaults.
            try
            {
                intervento = this.dao.GetByIdOffline(id) ?? new Interventi();
                cliente = this.db.Selectcliente(Parser.ParseInt32(intervento.IDcliente, 0)).FirstOrDefault() ?? new Rubrica();
                // IdDitta is parsed with 1, not 0, as the fallback company id.
                ditta = new LeggiDitte().GetReportDataSet(Parser.ParseInt32(intervento.IdDitta, 1)) ?? new DittaReportDataSet();
                firme = this.firmeDao.GetByIdInterventoOffline(id) ?? new Firme();
                righi = this.dettaglioDao.GetListByIdLavoroOffline(id) ?? new List<InterventiDettagli>();
                costiDipendenti = this.costoDipendeteDao.GetListByIdLavoroOffline(id) ?? new List<InterventiDipendenti>();
                impianto = new LeggiImpianto().GetByIdMacchina(Parser.ParseInt32(intervento.IDMACCHINA, 0));
            }
            catch { }

            item = new InterventoReportDataSet()
            {
                Intervento = intervento,
                Ditta = ditta,
                Cliente = cliente,
                Firme = firme,
                Righi = righi,
                CostiDipendenti = costiDipendenti,
                Macchina = impianto
            };

            return item;
        }

        /// <summary>
        /// Genera un report
        /// </summary>
        /// <param name="format"></param>
        /// <param name="pageSize"></param>
        protected void GenerateReport(int id, string format = "PDF", string pageSize = "A4", Action<byte[]> onCompleted = null)
        {
            // Builds the report off the UI thread: it posts the progress dialog, reads the data
            // and renders the bytes on the worker, then posts the dismiss and the callback.
            var thread = new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                AndroidX.AppCompat.App.AlertDialog dialog = null;
                // Posted before the dismiss below, and posts run in order on the UI thread, so
                // dialog is already set when it is dismissed.
                this.RunOnUiThread(() =>
                {
                    // mostro il progress
                    dialog = ProgressDialogHelper.Create(this, Resource.String.salvataggio_report_header,
                        Resource.String.salvataggio_report_message,
                        (s, a) => ProgressDialogHelper.Dismiss(dialog));
                    dialog?.Show();
                });

                var data = this.GetReportDataSet(id);
                // Database reads and rendering both happen on the worker thread, with the format
                // and page size chosen in the dialog.
                var fileContent = data != null ? ReportHelper.GetReportIntervento(data, format, pageSize) : new byte[0];

                this.RunOnUiThread(() =>
                {
                    ProgressDialogHelper.Dismiss(dialog);
                    // The callback runs on the UI thread, so it can show dialogs and snackbars
                    // directly.
                    onCompleted?.Invoke(fileContent);
                });
            }
            ));
            thread.Start();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            listView = FindViewById<ListView>(Resource.Id.xml_list_res);
            listView.ItemClick += ListView_ItemClick;

            LoadAndBindViewData();
        }

        public void ListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The adapter's row id is used as the intervention Id, which ActionEdit then looks up
            // in items.
            var clickedId = (int)e.Id;

            // prendi manager per richiamare la pagina di form dettaglio
            this.ActionEdit(clickedId);
        }


        #region form_intevento_child
        private void StartFormActivity(int interventoId)
        {
            var formIntent = new Intent(this, typeof(InterventoFormActivity));
            formIntent.PutExtra("id", Convert.ToString(interventoId.ToString()));

            // Request code 2 is not checked; OnActivityResult reloads the list for any result.
            this.StartActivityForResult(formIntent, 2);
        }

        #endregion form_intervento_child

        /// <summary>
        /// Loads the view data.
        /// </summary>
        private void LoadAndBindViewData()
        {
            // Loading must come before binding, because the adapter is built from the items just
            // read.
            LoadViewData();
            BindDataToView();
        }

        /// <summary>
        /// Carica i dati da mostrare nella view
        /// </summary>
        private void LoadViewData()
        {
            // select all
            db = new Database();
            // CreateTables runs before the selects on every load.
            db.CreateTables();
            this.utente = db.SelectUtente(1)?.FirstOrDefault() ?? new Utente();
            items = db.SelectTableInterventi() ?? new List<Interventi>();

            if (items.Count() > 0)
            {
                for (int x = 0; x < items.Count(); x++)
                {
                    // The three time fields of each record are rewritten through
                    // CorreggiFormatoOra before the adapter sees them.
                    items[x].oreI1 = AlveRen.GarveDor.Domain.Helpers.ParseHelper.CorreggiFormatoOra(items[x].oreI1);
                    items[x].oreI2 = AlveRen.GarveDor.Domain.Helpers.ParseHelper.CorreggiFormatoOra(items[x].oreI2);
                    items[x].OraData = AlveRen.GarveDor.Domain.Helpers.ParseHelper.CorreggiFormatoOra(items[x].OraData);
                }
            }
        }

        /// <summary>
        /// Binds the view data.
        /// </summary>
        private void BindDataToView()
        {
            // A new adapter is set each time, so the list shows the freshly read items.
            this.listView.Adapter = new InterventoListAdapter(this, items);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {
                    // Both back actions behave like the system back button.
                    case Resource.Id.action_back:
                        this.OnBackPressed();
                        break;

                    case Resource.Id.action_back_original:
                        this.OnBackPressed();
                        break;

                    // Syncs every modified record that is not yet synced, then reloads the list.
                    case Resource.Id.action_syncronize_all:
                        this.ActionSincronizzaLista();
                        break;
                }
            }
            // The base handler still runs for every item, including those handled here.
            return base.OnOptionsItemSelected(item);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            // Reloads first so the list reflects whatever the form saved, whatever the request
            // code or result.
            LoadAndBindViewData();
            base.OnActivityResult(requestCode, resultCode, data);
        }
    }
}
