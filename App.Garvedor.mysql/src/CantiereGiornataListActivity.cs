/*
 * Shows the site work days as a list and handles the actions on one day: reopening it in the form,
 * stamping its arrival time and position, syncing it, and building an intervention report that is
 * saved, opened, e-mailed or shared. Every action looks up its day in the items list that
 * LoadViewData filled, so it can only act on what the list last showed. Each action that changes
 * data ends with LoadAndBindViewData, which reloads from the local store and rebuilds the adapter.
 * A report goes through ActionSaveReport, the options dialog, GenerateAndSaveReport, then
 * LockUiAndGenerateReport with GetReportDataSet, and finally the save with its callback. Arrival
 * data is written locally before the online push, and the result of the push decides which sync
 * flag the local record gets.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Google.Android.Material.FloatingActionButton;
using Google.Android.Material.Snackbar;

using App.Garvedor.Domain;
using App.Garvedor.mysql.Dialogs.Select;
using App.Garvedor.mysql.Helper;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Resources;

using System;
using System.Collections.Generic;
using System.Linq;
using App.Garvedor.mysql.Resources.DataHelper;
using Java.Lang;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.Parsing;

namespace App.Garvedor.mysql
{
    [Activity(
        Label = "Lista giornate cantiere",
        Theme = "@style/AppTheme.NoActionBar",
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        WindowSoftInputMode = SoftInput.AdjustResize)]
    public class CantiereGiornataListActivity : MainDrawerActivity
    {
        // Components
        private LeggiGiornateCantieri dao = new LeggiGiornateCantieri();
        private UtilitySincronizza us = new UtilitySincronizza();
        private Android.Widget.ListView listView;
        private Utente utente = new Utente();
        /// <summary>
        /// Holds the days that LoadViewData last loaded. Every action finds its target here, by Id
        /// or by IdGiornata, so a day that is not in this list is silently ignored.
        /// </summary>
        private List<GiornateCantiere> items = new List<GiornateCantiere>();

        // => Variables - SQLite database
        private Database db = new Database();

        // => Backing Fields
        private LocationHelper locationHelper;

        // Properties
        protected override int ContentViewResourceId => Resource.Layout.activity_cantiere_giornata_list;
        protected override int DisabledNavItemId => Resource.Id.itemCantiereGiornataList;
        protected override int MenuResourceId => Resource.Menu.cantiere_giornata;

        /// <summary>
        /// Created on first use and then reused, and virtual so a subclass can supply a different
        /// helper. All location reads in this class go through this property.
        /// </summary>
        protected virtual LocationHelper LocationHelper { get { return locationHelper ?? (locationHelper = new LocationHelper(this)); } }

        // Events Actions
        private void ActionEdit(int id)
        {
            // Check if item is readonly
            var item = this.items?.FirstOrDefault(x => x.Id == id);
            // A row whose id is not among the loaded items does nothing.
            if (item == null)
            {
                return;
            }
            // => Item is locked
            if (item.Sincronizzato == "1")
            {
                // A day already marked as synced ("1") opens only after the user confirms.
                // Cancelling leaves it closed, and the arrival-time check below is never reached
                // for it.
                AlertDialogHelper.ConfirmAction(this,
                    "Attenzione",
                    "Attenzione l'elemento risulta sincronizzato! Sei sicuro di volerlo riaprire?",
                    GetDrawable(Resource.Drawable.ic_app),
                    (object s, DialogClickEventArgs a) =>
                    {
                        this.StartFormActivity(item.Id);
                    },
                    (object s, DialogClickEventArgs a) =>
                    {
                    },
                    Resource.String.dialog_ok,
                    Resource.String.dialog_cancel
                );
                return;
            }
            // => Check if first (un/ed)loading
            var location = LocationHelper?.GetCurrentLocation();
            decimal? latitude = (decimal?)location?.Latitude;
            decimal? longitude = (decimal?)location?.Longitude;
            DateTime startDate = DateTime.Now;

            // The form opens only when OraArrivo holds a two-digit 24-hour time. "08:30" passes,
            // while "8:30", an empty value or null fails and shows the warning, so a day must have
            // its arrival set before it can be edited.
            if (!DateTime.TryParseExact(item.OraArrivo, "HH:mm", null, System.Globalization.DateTimeStyles.None, out var oraArrivoTimeSpan))
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.dialog_warning, Resource.String.dialog_message_ora_arrivo_empty);
                return;
            }

            this.StartFormActivity(item.Id);
        }

        /// <summary>
        /// Does nothing for id 0, for an id not in the list, or when external storage cannot be
        /// written. Otherwise it shows the report options dialog, and only a selection goes
        /// further. onCompleted receives the save result and the path after the snackbar; this is
        /// how open, e-mail and share follow on from the save.
        /// </summary>
        public virtual void ActionSaveReport(int id, Action<bool, string> onCompleted = null)
        {
            // Get
            var item = id == 0
                ? null
                : items?.FirstOrDefault(x => x.Id == id);
            if (item == null)
            {
                return;
            }

            // Check permissions
            if (!ActivityHelper.CanWriteExternalStorage(this))
            {
                return;
            }

            // Dialog select report and options and genrate
            Action<string, string, string> onReportOptionsSelected = (modello, format, pageSize) =>
            {
                // Shows the outcome to the user first, then passes it on to the caller's
                // continuation.
                Action<bool, string> onSave = (result, filePath) =>
                {
                    if (result)
                    {
                        SnackbarHelper.ShowSuccess(RootView, string.Format(this.GetString(Resource.String.snackbar_message_report_save), filePath));
                    }
                    else
                    {
                        SnackbarHelper.ShowError(RootView, Resource.String.snackbar_message_report_save_error);
                    }

                    onCompleted?.Invoke(result, filePath);
                };

                // Only the format and the page size go on to report generation.
                this.GenerateAndSaveReport(id, format, pageSize, onSave);
            };

            var dialog = new ReportParamsSelectDialog(this, null, null);
            dialog.Selected += (s, a) =>
            {
                onReportOptionsSelected?.Invoke(a.ModelloStampa.Key, a.Format, a.PageSize);
            };
            dialog.Show();
        }
        /// <summary>
        /// Opens the file only when the save reported success, so a failed or declined save opens
        /// nothing.
        /// </summary>
        public void ActionSaveReportAndOpen(int id)
        {
            Action<bool, string> onSave = (saveResult, filePath) =>
            {
                if (saveResult)
                {
                    ActivityHelper.OpenFileWithDefaultApplication(filePath);
                }
            };
            this.ActionSaveReport(id, onSave);
        }
        /// <summary>
        /// Stops when no location can be obtained and points the user to the app permissions,
        /// rather than saving an arrival without a position.
        /// </summary>
        public void ActionSetDatiArrivo(int id)
        {
            if (LocationHelper == null)
            {
                return;
            }
            if (!LocationHelper.CanGetLocation())
            {
                AlertDialogHelper.ShowDialogAppPermissions(this, Resource.String.dialog_message_gps_permission);
                return;
            }
            SetDatiArrivo(id);
        }
        protected void SetDatiArrivo(int id)
        {
            // Matches on IdGiornata, compared with the text form of id, while the sync flags in
            // the callback are set using the item's Id.
            var item = this.items.FirstOrDefault(x => x.IdGiornata == id.ToString());
            if (item == null)
            {
                return;
            }

            // Position and time are read now, before any confirmation, so a confirmed overwrite
            // stores the values from when the action started.
            var location = LocationHelper?.GetCurrentLocation();
            decimal? latitude = (decimal?)location?.Latitude;
            decimal? longitude = (decimal?)location?.Longitude;
            DateTime oraArrivo = System.DateTime.Now;
            // Runs after both the local and the online writes. A successful push marks the arrival
            // as synced, a failed one marks the local record as changed but not synced, and in
            // both cases the list reloads.
            Action<bool> onCompleted = result =>
            {
                if (result)
                {
                    SnackbarHelper.ShowSuccess(RootView, GetString(Resource.String.snackbar_message_success_save));
                    dao.SetSincronizzatoOrarioArrivo(item.Id);
                }  
                else
                {
                    SnackbarHelper.ShowError(RootView, GetString(Resource.String.snackbar_message_save_only_local));
                    dao.SetModificatoNonSincronizzato(item.Id);
                }
                this.LoadAndBindViewData();
            };

            // An arrival time that is already present, by the same HH:mm rule as in ActionEdit,
            // must be confirmed before it is overwritten. Without a valid time the arrival is set
            // straight away.
            if (DateTime.TryParseExact(item.OraArrivo,
                "HH:mm",
                null,
                System.Globalization.DateTimeStyles.None,
                out var oraArrivoTimeSpan))
            {
                AlertDialogHelper.ConfirmAction(this,
                    Resource.String.dialog_title_attention,
                    Resource.String.dialog_message_ora_arrivo_exist,
                    Resource.Drawable.ic_app,
                    (object s, DialogClickEventArgs a) =>
                    {
                        // => Set
                        SetDatiArrivo(id, oraArrivo, latitude, longitude, onCompleted);
                    },
                    (object s, DialogClickEventArgs a) =>
                    {
                    },
                    Resource.String.dialog_ok,
                    Resource.String.dialog_cancel
                );                
            }
            else
            {
                // => Set
                SetDatiArrivo(id, oraArrivo, latitude, longitude, onCompleted);
            }
        }
        /// <summary>
        /// The local save comes first so the arrival survives a failed upload; onCompleted
        /// receives the result of the online call.
        /// </summary>
        protected void SetDatiArrivo(int id, DateTime? oraArrivo, decimal? latitude, decimal? longitude, Action<bool> onCompleted = null)
        {
            // DB Locale
            dao.SetDatiArrivo(id, oraArrivo, latitude, longitude);

            // The online result is kept here but reported only after the employees' times have
            // been filled in.
            var onlineResult = SetDatiArrivoOnline(id, oraArrivo, latitude, longitude);

            // Set ora dipendenti not locked e con orari (da_ora, a_ora) uguali a null o differenti
            SetOraArrivoDipendenti(id, oraArrivo);

            // => Action
            onCompleted?.Invoke(onlineResult);
        }
        /// <summary>
        /// Fills in the hours of each employee on the day whose range is unset or has zero length.
        /// A row with both daOra and aOra empty, or with equal values such as "08:00" to "08:00",
        /// is set from the arrival to the arrival; a row with "08:00" to "12:00" is left alone. The
        /// local dao here shadows the field. The method returns true in every path, including when
        /// the day has no employee rows.
        /// </summary>
        protected bool SetOraArrivoDipendenti(int id, DateTime? oraArrivo)
        {
            var dao = new LeggiGiornateCantiereCostiDipendenti();
            var dipendenti = dao.GetListByIdGiornata(id) ?? new List<GiornataCostiDipendenti>();
            if (dipendenti.Count() == 0)
            {
                return true;
            }

            // if daOra not filled set new value
            foreach (var d in dipendenti)
            {
                if ((string.IsNullOrEmpty(d.daOra) && string.IsNullOrEmpty(d.aOra)) || d.daOra == d.aOra)
                {
                    dao.SetOreTecnicoByIdGiornata(id, d.DescrizioneCosto, oraArrivo, oraArrivo);
                }
            }
            return true;
        }
        /// <summary>
        /// Pushes the arrival through GiornataDAL, which takes the values as properties and is then
        /// passed by ref to its own SetDatiArrivo. The boolean it returns is the online result used
        /// by the caller.
        /// </summary>
        protected bool SetDatiArrivoOnline(int id, DateTime? oraArrivo, decimal? latitude, decimal? longitude)
        {
            // Push
            var giornataDao = new GiornataDAL();
            giornataDao.IdGiornata = id;
            giornataDao.OraArrivo = oraArrivo;
            giornataDao.latStartDate = latitude;
            giornataDao.lonStartDate = longitude;
            var result = giornataDao.SetDatiArrivo(ref giornataDao);
            return result;
        }

        public void ActionSaveReportAndSendByEmail(int id)
        {
            Action<bool, string> onSave = (saveResult, filePath) =>
            {
                if (saveResult)
                {
                    // The day holds no customer e-mail, so the message opens with no recipient.
                    ActivityHelper.ActionSendEmail(this, Array.Empty<string>(), this.GetString(Resource.String.report_email_intervento_subject), this.GetString(Resource.String.report_email_intervento_body), new[] { filePath });
                }
            };
            this.ActionSaveReport(id, onSave);
        }
        /// <summary>
        /// Shares the file under the app name, and only after a successful save.
        /// </summary>
        public void ActionSaveReportAndShare(int id)
        {
            Action<bool, string> onSave = (saveResult, filePath) =>
            {
                if (saveResult)
                {
                    ApplicationHelper.ShareFile(filePath, this.GetString(Resource.String.app_name));
                }
            };
            this.ActionSaveReport(id, onSave);
        }
        /// <summary>
        /// Syncs one day on a worker task behind a locked UI, with the id passed in as the task
        /// argument. The snackbar reports the result, and the list reloads from the local store
        /// either way.
        /// </summary>
        public void ActionSincronizza(int id)
        {
            var dao = new GiornataDAL();
            ActivityHelper.LockUiAndRunTask(this,
                (p1) =>
                {
                    var result = dao.SincronizzaGiornata(p1);
                    return result;
                }, 
                id, 
                Resource.String.alert_syncing,
                Resource.String.alert_wait,
                result =>
                {
                    if (result)
                    {
                        SnackbarHelper.ShowSuccess(RootView, Resource.String.snackbar_message_syncing_ok);
                    }
                    else
                    {
                        SnackbarHelper.ShowError(RootView, Resource.String.snackbar_message_syncing_error);
                    }
                    LoadAndBindViewData();
                }
            );
        }
        /// <summary>
        /// Asks for no confirmation itself, because the refresh menu item confirms before calling
        /// it. The results come back as a map keyed by id, and the list reloads whatever the map
        /// holds.
        /// </summary>
        public void ActionSincronizzaLista()
        {
            ActivityHelper.LockUiAndRunTask(
                this,
                () =>
                {
                    var results = SincronizzaLista();
                    return results;
                 },
                Resource.String.alert_syncing,
                Resource.String.alert_wait,
                (results) =>
                {
                    var success = !results.Values.Any(r => r == false);
                    this.LoadAndBindViewData();
                }
            );
        }

        /// <summary>
        /// Sends the id as a string extra named "id" and uses request code 2. OnActivityResult
        /// reloads the list whatever code or result comes back.
        /// </summary>
        private void StartFormActivity(int id)
        {
            var activity = new Intent(this, typeof(CantiereGiornataFormActivity));
            activity.PutExtra("id", Convert.ToString(id));
            this.StartActivityForResult(activity, 2);
        }
        /// <summary>
        /// Runs on the worker task started by ActionSincronizzaLista. It first reloads the user
        /// with key 1, then calls the day store's delete and read in that order.
        /// </summary>
        private Dictionary<int, bool> SincronizzaLista()
        {
            this.utente = this.db.SelectUtente(1)?.FirstOrDefault() ?? new Utente();

            var results = new Dictionary<int, bool>();
            // => Elimino tutte le giornate
            this.dao.DeleteTuttoGiornate();

            // => Rileggo le giornate dalla nuova sincronizzazione
            this.dao.LeggiGiornate();

            return results;
        }

        // Events => Implements
        public void ActionMerce(string id)
        {
            var activity = new Intent(this, typeof(CantiereGiornataMerceListActivity));
            activity.PutExtra("id", id);
            this.StartActivity(activity);
        }

        // => Protected & Protected Virtual
        protected void GenerateAndSaveReport(int id, string format = "PDF", string pageSize = "A4", Action<bool, string> onCompleted = null)
        {
            // Get
            var item = id == 0
                ? null
                : items?.FirstOrDefault(x => x.Id == id);
            // A missing day or id 0 ends here silently, without calling onCompleted.
            if (item == null)
            {
                return;
            }
            // The path is built from page size and format alone, since the first two arguments are
            // empty. Reports of the same kind therefore share one path, and the existence check
            // below decides whether to ask the user.
            var filePath = ReportNameHelper.GetFilePathLavorazioneCantiere("", "", pageSize, format);

            // Null or empty content shows an error and does not call onCompleted, so the caller's
            // open, share or e-mail step never runs.
            Action<byte[]> onGenerateCompleted = (fileContent) =>
            {
                // => Check result
                if (fileContent != null && fileContent.Length > 0)
                {
                    // Check file already exist
                    if (System.IO.File.Exists(filePath))
                    {
                        AlertDialogHelper.ConfirmAction(this,
                            Resource.String.dialog_title_attention,
                            Resource.String.dialog_message_replace_single,
                            Resource.Drawable.ic_app,
                            (object s, DialogClickEventArgs a) =>
                            {
                                ActivityHelper.LockUiAndSaveFile(this, filePath, fileContent, onCompleted);
                            },
                            (object s, DialogClickEventArgs a) =>
                            {
                                // Declining the overwrite reports that nothing was saved, so open
                                // or share does not continue with the existing file.
                                onCompleted?.Invoke(false, filePath);
                            },
                            Resource.String.dialog_ok,
                            Resource.String.dialog_cancel
                        );
                    }
                    else
                    {
                        ActivityHelper.LockUiAndSaveFile(this, filePath, fileContent, onCompleted);
                    }
                }
                else
                {
                    SnackbarHelper.ShowError(RootView, Resource.String.snackbar_message_create_fail);
                }
            };

            // => Generate Report
            this.LockUiAndGenerateReport(id, format, pageSize, onGenerateCompleted);
        }
        /// <summary>
        /// The day prints through the intervention report, as the site lavorazioni do: its data set
        /// is read and the report built behind the progress dialog, off the UI thread.
        /// </summary>
        protected void LockUiAndGenerateReport(int id, string format = "PDF", string pageSize = "A4", Action<byte[]> onCompleted = null)
        {
            ActivityHelper.LockUiAndRunFunction(this, () => ReportHelper.GetReportIntervento(GetReportDataSet(id), format, pageSize),
                Resource.String.report_message_getting_dataset, Resource.String.reader_title_loading, onCompleted);
        }

        /// <summary>
        /// The intervention report's data set made from the day: customer and site, date, arrival
        /// and end times, the tasks done (all or in part) with the extra work, the technicians'
        /// hours, the goods used and the signatures. Sources that cannot be read stay empty.
        /// </summary>
        protected Domain.Reports.InterventoReportDataSet GetReportDataSet(int id)
        {
            // An unknown id gives a blank day, so the report is still built, with empty fields.
            var giornata = dao.GetByIdOffline(id) ?? new GiornateCantiere();
            // The text IdGiornata is parsed for the readers that take a number, while the goods
            // reader takes the text as it is.
            var idGiornata = Parser.ParseInt32(giornata.IdGiornata);
            // Only tasks checked "1" or "2" are printed, and "1" adds " (in parte)". For example,
            // Scavo checked 1 and Posa checked 2 give "Scavo (in parte)" and "Posa".
            var lavorazioni = (new LeggiGiornateCantiereLavorazione().GetListByIdGiornata(idGiornata) ?? new List<GiornateCantiereLavorazione>())
                .Where(x => x.CheckLavorazione == "1" || x.CheckLavorazione == "2")
                .Select(x => x.CheckLavorazione == "1" ? x.Descrizione + " (in parte)" : x.Descrizione);
            var materiali = new LeggiGiornateCantiereMateriali().GetListByIdGiornata(giornata.IdGiornata) ?? new List<GiornateCantiereMateriali>();
            var tecnici = new LeggiGiornateCantiereCostiDipendenti().GetListByIdGiornata(idGiornata) ?? new List<GiornataCostiDipendenti>();

            // deslav joins the task lines and the return note with newlines and drops empty
            // entries. With the two tasks above and no note it becomes "Scavo (in parte)\nPosa".
            return new Domain.Reports.InterventoReportDataSet()
            {
                Intervento = new Interventi
                {
                    NrRicevuta = giornata.IdGiornata,
                    data = giornata.StartDate.CorreggiFormatoData(),
                    oreI1 = giornata.OraArrivo,
                    oreI2 = giornata.OraFine,
                    Tecnico = giornata.Tecnico,
                    AnagraficaCliente = giornata.Nominativo,
                    AnagraficaIndirizzo = giornata.indirizzo,
                    anagraficaTelefono = giornata.telefono,
                    TipoIntervento = giornata.Cantiere,
                    deslav = string.Join("\n", lavorazioni.Append(giornata.AnnotazioneRientro).Where(x => !string.IsNullOrEmpty(x))),
                },
                Ditta = new LeggiDitte().GetReportDataSet(GarveDorApplication.Instance.ApplicationState.DittaId) ?? new DittaReportDataSet(),
                Cliente = new Rubrica { Rag_Soc = giornata.Nominativo },
                Firme = new LeggiFirme().GetByIdGiornataOffline(giornata.Id) ?? new Firme(),
                Righi = materiali.Select(x => new InterventiDettagli { ricambio = x.Articolo, DESLAV = x.descrizionearticolo, UM = x.UnitaDiMisura, quantita = x.Quantita }).ToList(),
                CostiDipendenti = tecnici.Select(x => new InterventiDipendenti { Tecnico = x.Tecnico ?? x.DescrizioneCosto, daOra = x.daOra, aOra = x.aOra }).ToList(),
            };
        }

        /// <summary>
        /// LeggiGiornate runs here before LoadAndBindViewData, so the first list is built only
        /// after it returns.
        /// </summary>
        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Components
            this.listView = FindViewById<ListView>(Resource.Id.list);
            this.listView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(ListView_ItemClick);

            // Get data from WebServices
            this.dao.LeggiGiornate();

            this.LoadAndBindViewData();
        }

        private void LoadAndBindViewData()
        {
            LoadViewData();
            BindDataToView();
        }

        public void ListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Passes the row id from the adapter as the day Id, so it relies on the adapter's
            // GetItemId returning each day's Id.
            this.ActionEdit((int)e.Id);
        }

        // => Costruct and bind view data
        private void LoadViewData()
        {
            // => Database
            this.db.CreateTables();
            // Tables are created before reading, and the user with key 1 is reloaded on every
            // load, falling back to an empty user.
            this.utente = this.db.SelectUtente(1)?.FirstOrDefault() ?? new Utente();

            // A null list becomes an empty one, so the actions and the adapter never see null.
            this.items = dao.GetList() ?? new List<GiornateCantiere>();

            // => Correzione data formato italiano
            if (this.items.Count() > 0)
            {
                for (int i=0; i< this.items.Count(); i++)
                {
                    // The date is corrected in place on the loaded objects, so the actions and the
                    // adapter see the corrected text. GetReportDataSet reads the day again and
                    // corrects the date itself.
                    this.items[i].StartDate = this.items[i].StartDate.CorreggiFormatoData();
                }
            }
        }
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Reloads before calling the base, so changes made in the form show on return,
            // whatever the result code.
            LoadAndBindViewData();
            base.OnActivityResult(requestCode, resultCode, data);
        }
        private void BindDataToView()
        {
            this.listView.Adapter = new CantiereGiornataListAdapter(this, this.items);
        }

        // => Events
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {
                    case Resource.Id.action_cancel:
                        OnBackPressed();
                        break;
                    case 2131361933:
                        OnBackPressed();
                        break;
                    case Resource.Id.action_refresh:
                        // Re-reading every day needs a confirmation first, and cancelling does
                        // nothing.
                        AlertDialogHelper.ConfirmAction(this,
                            Resource.String.dialog_title_attention,
                            Resource.String.dialog_message_sync,
                            Resource.Drawable.ic_app,
                            (object s, DialogClickEventArgs a) =>
                            {
                                // => Run
                                this.ActionSincronizzaLista();
                            },
                            (object s, DialogClickEventArgs a) =>
                            {
                            },
                            Resource.String.dialog_ok,
                            Resource.String.dialog_cancel
                        );
                        break;
                }
            }

            // The base handler still runs for every item, including the ones handled here.
            return base.OnOptionsItemSelected(item);
        }
    }
}
