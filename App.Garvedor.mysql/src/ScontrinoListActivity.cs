/*
 * An Android screen that lists the records returned by dao.GetDisplayList in a ListView and sends
 * menu, list-click and floating-button input to its Action methods. LoadAndBindViewData replaces
 * the items field and rebuilds the adapter, and most actions then look the id up in that cached
 * list, so an id missing from the last load is ignored. Report actions run as a chain of
 * callbacks: ActionSaveReport checks the item, opens a parameter dialog, builds a data set with
 * GetReportDataSet, makes bytes with GenerateReport, saves the file, and passes success and path
 * to an optional callback that the share, open and email variants use. Coming back from the form
 * in OnActivityResult can start AttendiStampa, a background thread that polls print state a
 * limited number of times before offering the report options.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using AndroidX.Lifecycle;
using Google.Android.Material.Snackbar;
using Google.Android.Material.FloatingActionButton;
using App.Garvedor.mysql.Dialogs.Select;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Resources;
using App.Garvedor.mysql.Resources.DataHelper;
using App.Garvedor.Domain;
using AlveRen.Parsing;
using LanguageExt.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

// Ignore Spelling: App Garvedor mysql Scontrino Scontrini delegate

namespace App.Garvedor.mysql
{
    /// <summary>
    /// Because orientation, screen size and keyboard changes are listed in ConfigurationChanges,
    /// Android keeps this instance on those changes instead of recreating it, so the items list and
    /// the open dialogs survive a rotation. AdjustResize shrinks the window when the soft keyboard
    /// shows.
    /// </summary>
    [Activity(Label = "Scontrini", Theme = "@style/AppTheme.NoActionBar", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.KeyboardHidden, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class ScontrinoListActivity : MainDrawerActivity
    {
        #region Walk Constants

        /// <summary>
        /// Wait in milliseconds, 1500 being 1.5 seconds, between a successful SetStampaAttiva and
        /// the list reload that follows it.
        /// </summary>
        protected const int PostActionReloadDelay = 1500;

        #endregion

        #region Controls

        /// <summary>
        /// Set in InitializeView. BindDataToView dereferences it, so the layout must contain
        /// all_list_view before any load runs.
        /// </summary>
        protected ListView listView;
        /// <summary>
        /// The layout may leave this out; the click handler is attached only when FindViewById
        /// finds it.
        /// </summary>
        protected FloatingActionButton addNewFab;

        #endregion

        #region Model
        /// <summary>
        /// Cache of the last GetDisplayList result. Edit and delete search it by IdOffline, while
        /// print, report, file-path and email lookups search it by Id.
        /// </summary>
        protected List<ScontrinoListItem> items = new List<ScontrinoListItem>();

        /// <summary>
        /// Shared data access used for list loads, single and bulk deletes, and the record reads
        /// inside the AttendiStampa polling loop.
        /// </summary>
        protected LeggiScontrini dao = new LeggiScontrini();
        protected LeggiScontriniDettagli rigoDao = new LeggiScontriniDettagli();

        #endregion

        #region IAndroidActivity

        /// <summary>
        /// Layout and menu resource ids that this activity supplies through the base class
        /// overrides.
        /// </summary>
        protected override int ContentViewResourceId
        {
            get { return Resource.Layout.activity_scontrini_list; }
        }

        protected override int MenuResourceId
        {
            get { return Resource.Menu.scontrini_list_menu; }
        }

        /// <summary>
        /// Subject and body string resources for the mail that ActionSaveReportAndSendByEmail
        /// composes.
        /// </summary>
        protected int ReportEmailSubjectResourceId
        {
            get { return Resource.String.scontrino_report_email_subject; }
        }

        protected int ReportEmailBodyResourceId
        {
            get { return Resource.String.scontrino_report_email_body; }
        }

        #endregion

        #region IScontrinoListView

        /// <summary>
        /// Opens the form with id 0. ActionEdit forwards only nonzero ids that it found, so 0 is
        /// the value that sets the add path apart.
        /// </summary>
        public void ActionAddNew()
        {
            StartFormActivity(0);
        }

        /// <summary>
        /// Deletion runs only when OK is pressed in the confirmation; the cancel handler is empty.
        /// </summary>
        public virtual void ActionDeleteAllOld()
        {
            AlertDialogHelper.ConfirmAction(this, Resource.String.text_caption_domanda_conferma, Resource.String.text_message_confirm_elimina_vecchi, Resource.Drawable.ic_set_status_warning_orange,
                (s, a) =>
                {
                    dao.DeleteAllOld();
                },
                (s, a) =>
                {
                },
                Resource.String.text_caption_button_ok,
                Resource.String.text_caption_button_annulla
            );
        }

        /// <summary>
        /// Hides the soft keyboard first, then reads the list again from dao and rebinds it.
        /// </summary>
        public virtual void ActionReload()
        {
            KeyboardHelper.HideKeyboard(this);
            LoadAndBindViewData();
        }

        /// <summary>
        /// Gets its id from ListView_ItemClick and matches it on IdOffline. An id of 0 or one not
        /// found returns without a message. A record marked DaStampare is blocked before the
        /// printed-state check, so it always gets that specific warning. Only records that pass
        /// both checks reach the form.
        /// </summary>
        public void ActionEdit(int id)
        {
            var item = id != 0 ? items?.FirstOrDefault(x => x.IdOffline == id) : null;

            if (item == null)
            {
                return;
            }

            if (item.DaStampare)
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.scontrino_list_action_edit_popup_da_stampare_message, Resource.String.text_message_warning, Resource.Drawable.ic_set_status_warning_orange);
                return;
            }

            if (item.Stampato == GarvedorConstants.StatoStampaStampato)
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.scontrino_list_action_edit_popup_stampato_message, Resource.String.text_message_warning, Resource.Drawable.ic_set_status_warning_orange);
                return;
            }

            StartFormActivity(item.IdOffline);
        }

        /// <summary>
        /// Unlike ActionEdit, this matches on Id. The checks run in order: no rows, then already
        /// printed. Each shows a warning and stops before the confirmation is offered.
        /// </summary>
        public virtual void ActionAttivaStampa(int id)
        {
            var item = id != 0 ? items.FirstOrDefault(x => x.Id == id) : null;

            if (item == null)
            {
                return;
            }

            if (item.RighiCount == 0)
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.scontrino_list_action_attiva_stampa_popup_senza_righi_message, Resource.String.text_message_warning, Resource.Drawable.ic_set_status_warning_orange);
                return;
            }

            if (item.Stampato == GarvedorConstants.StatoStampaStampato)
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.scontrino_list_action_edit_popup_stampato_message, Resource.String.text_message_warning, Resource.Drawable.ic_set_status_warning_orange);
                return;
            }

            AlertDialogHelper.ConfirmAction(this, Resource.String.text_caption_domanda_conferma, Resource.String.scontrino_list_action_attiva_stampa_popup_message, Resource.Drawable.ic_set_status_warning_orange,
                (s, a) =>
                {
                    // Runs inside the OK handler, so the DAL call happens only after the user
                    // confirms. The returned bool picks between the success and error snackbars.
                    var daStampare = new ScontriniDAL().SetStampaAttiva(item.Id, true);
                    if (daStampare)
                    {

                        SnackbarHelper.ShowSuccess(RootView, Resource.String.scontrino_attiva_stampa_action_successo_message);
                        // A Handler bound to the main looper makes the delayed reload run on the
                        // UI thread, PostActionReloadDelay milliseconds after the success
                        // snackbar.
                        new Handler(Looper.MainLooper).PostDelayed(() =>
                        {
                            LoadAndBindViewData();
                        }, PostActionReloadDelay);
                    }
                    else
                    {
                        SnackbarHelper.ShowError(RootView, Resource.String.scontrino_attiva_stampa_action_fallito_message);
                    }
                },
                (s, a) =>
                {
                },
                Resource.String.text_caption_button_ok,
                Resource.String.text_caption_button_annulla
            );
        }

        /// <summary>
        /// Skips the items lookup and passes the id straight to the DAL. The list is reloaded
        /// whatever the outcome, so the updated state is shown either way.
        /// </summary>
        public void ActionAggiornaStatoStampa(int id)
        {
            var success = new ScontriniDAL().AggiornaStatoStampa(id);
            if (success) { SnackbarHelper.ShowSuccess(RootView, Resource.String.scontrino_list_action_aggiorna_stato_stampa_popup_successo_message); }
            else { SnackbarHelper.ShowError(RootView, Resource.String.scontrino_list_action_aggiorna_stato_stampa_popup_fallito_message); }

            LoadAndBindViewData();
        }

        public void ActionSincronizza(int id)
        {
            // The Sincronizza method group, the id, a wait message and a cancel caption go to
            // LockUiAndRunTask. The callback gets a bool, shows the matching snackbar and then
            // reloads.
            ActivityHelper.LockUiAndRunTask(this, new ScontriniDAL().Sincronizza, id, Resource.String.text_message_sincronizza, Resource.String.text_caption_button_annulla, (result) =>
            {
                if (result) { SnackbarHelper.ShowSuccess(RootView, Resource.String.scontrino_list_action_sincronizza_popup_successo_message); }
                else        { SnackbarHelper.ShowError(RootView, Resource.String.scontrino_list_action_sincronizza_popup_fallito_message); }

                LoadAndBindViewData();
            });
        }

        /// <summary>
        /// The lookup on IdOffline only checks that the row exists. DeleteByIdOffline then gets the
        /// raw id, and the list reloads after success or failure.
        /// </summary>
        public void ActionDelete(int id)
        {
            var item = id != 0 ? items?.FirstOrDefault(x => x.IdOffline == id) : null;

            if (item == null)
            {
                return;
            }

            AlertDialogHelper.ConfirmAction(this, Resource.String.text_caption_domanda_conferma, Resource.String.scontrino_list_action_delete_popup_message, Resource.Drawable.ic_set_status_warning_orange,
                (s, a) =>
                {
                    var success = dao.DeleteByIdOffline(id);
                    if (success) 
                    { 
                        SnackbarHelper.ShowSuccess(RootView, Resource.String.scontrino_list_action_sincronizza_popup_successo_message);
                    }
                    else        
                    { 
                        SnackbarHelper.ShowError(RootView, Resource.String.scontrino_list_action_sincronizza_popup_fallito_message); 
                    }

                    LoadAndBindViewData();
                },
                (s, a) =>
                {
                },
                Resource.String.text_caption_button_elimina,
                Resource.String.text_caption_button_annulla
            );
        }

        /// <summary>
        /// Report entry point. The item is found by Id and must be in the printed state. A missing
        /// or unprinted item reports false with a null path to onCompleted. When
        /// CanWriteExternalStorage is false, the method returns before the dialog opens.
        /// </summary>
        public virtual void ActionSaveReport(int id, Action<bool, string> onCompleted = null)
        {
            var item = id != 0 ? items?.FirstOrDefault(x => x.Id == id) : null;

            if (item == null)
            {
                onCompleted?.Invoke(false, null);
                return;
            }

            if (item.Stampato != GarvedorConstants.StatoStampaStampato)
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.scontrino_list_action_save_report_popup_non_stampato_message, Resource.String.text_message_warning, Resource.Drawable.ic_set_status_warning_orange);
                onCompleted?.Invoke(false, null);
                return;
            }

            if (!ActivityHelper.CanWriteExternalStorage(this))
            {
                return;
            }

            // The dialog result supplies Format, PageSize and ModelloStampa. The data set is then
            // built from item.IdOffline, while the file path is computed from the Id passed in.
            var dialog = new ReportParamsSelectDialog(this, null, null);
            dialog.Selected += (s, a) =>
            {
                GetReportDataSet(item.IdOffline, (dataSetResult) =>
                {
                    OnGetReportDataSetCompleted(dataSetResult, GetReportFilePath(id, a.Format, a.PageSize), a.ModelloStampa.Key, a.Format, a.PageSize, onCompleted);
                });
            };
            dialog.Show();
        }
        
        /// <summary>
        /// Missing rows are replaced by empty objects. The data set is therefore always built and
        /// passed on as a success, even for an unknown id. The receipt form builds its report
        /// from it too.
        /// </summary>
        internal static void GetReportDataSet(int id, Action<Result<ScontrinoReportDataSet>> onCompleted = null)
        {
            // Each source falls back to an empty object or list, so none of the later property
            // reads meets null. The configuration is always read with id 1.
            var item = new LeggiScontrini().GetByIdOffline(id) ?? new Scontrini();
            var righi = new LeggiScontriniDettagli().GetListByIdScontrinoOffline(id) ?? new List<ScontriniDettagli>();
            var configurazioni = new LeggiScontriniConfigurazioni().GetById(1) ?? new ScontriniConfigurazioni();
            var codiciIva = new Database().Selecttbiva() ?? new List<tbIva>();

            // Each Reparto string is parsed to an int. The lookup below compares Idiva with that
            // int's ToString, so a parsed 7 matches an Idiva of "7" but not "07".
            var repartoiCodiceIvaId = Parser.ParseInt32(configurazioni.Reparto1);
            var repartoiiCodiceIvaId = Parser.ParseInt32(configurazioni.Reparto2);
            var repartoiiiCodiceIvaId = Parser.ParseInt32(configurazioni.Reparto3);
            var repartoivCodiceIvaId = Parser.ParseInt32(configurazioni.Reparto4);

            var configurazioniDataSet = new ScontrinoConfigurazioniReportDataSet()
            {
                Id = configurazioni.Id,

                MaxCaratteri = configurazioni.MaxCaratteri,
                MaxImporto = configurazioni.MaxImporto,
                RagioneSociale = configurazioni.RagioneSociale,
                Via = configurazioni.Via,
                Comune = configurazioni.Comune,
                PartitaIva = configurazioni.PartitaIva,
                Telefono = configurazioni.Telefono,
                Matricola = configurazioni.Matricola,

                Reparto1 = configurazioni.Reparto1,
                Reparto2 = configurazioni.Reparto2,
                Reparto3 = configurazioni.Reparto3,
                Reparto4 = configurazioni.Reparto4,

                Reparto1CodiceIva = codiciIva.FirstOrDefault(x => x.Idiva == repartoiCodiceIvaId.ToString()) ?? new tbIva(),
                Reparto2CodiceIva = codiciIva.FirstOrDefault(x => x.Idiva == repartoiiCodiceIvaId.ToString()) ?? new tbIva(),
                Reparto3CodiceIva = codiciIva.FirstOrDefault(x => x.Idiva == repartoiiiCodiceIvaId.ToString()) ?? new tbIva(),
                Reparto4CodiceIva = codiciIva.FirstOrDefault(x => x.Idiva == repartoivCodiceIvaId.ToString()) ?? new tbIva()
            };

            // DataOra is turned into a date by ScontrinoDataOraStampaHelper, and the payment-type
            // and print-state codes are mapped to display values by the ScontrinoSelectors
            // methods.
            var dataSet = new ScontrinoReportDataSet()
            {
                Id = item.Id,
                DataOraStampa = ScontrinoDataOraStampaHelper.Parse(item.DataOra),
                NumeroDocumento = item.Documento,
                CodiceFiscale = item.CodiceFiscale,
                CodiceLotteria = item.CodiceLotteria,
                MetodoPagamento = AlveRen.GarveDor.Domain.Aggregates.Scontrini.ScontrinoSelectors.MetodoPagamento_ValueDisplay(item.TipoPagamento),
                StatoStampa = AlveRen.GarveDor.Domain.Aggregates.Scontrini.ScontrinoSelectors.StatoStampa_ValueDisplay(item.Stampato),
                Righi = righi,

                Configurazioni = configurazioniDataSet
            };

            // The call is synchronous. The plain data set is converted implicitly to a successful
            // LanguageExt Result, so the failure branch of OnGetReportDataSetCompleted is not
            // reached from this method.
            onCompleted?.Invoke(dataSet);
        }

        /// <summary>
        /// Found by Id in the cached list; an unknown id gives an empty string. The file name comes
        /// from the parsed DataOra, Documento, CodiceFiscale and format through ReportNameHelper.
        /// </summary>
        protected string GetReportFilePath(int id, string format, string pageSize)
        {
            var item = id != 0 ? items?.FirstOrDefault(x => x.Id == id) : null;

            if (item == null)
            {
                return "";
            }

            var dataOra = Parser.ParseNullableDateTime(item.DataOra);
            var nome = item.Documento;
            var url = item.CodiceFiscale;
            return ReportNameHelper.GetFilePathScontrino(dataOra, nome, url, format);
        }

        protected void OnGetReportDataSetCompleted(Result<ScontrinoReportDataSet> dataSetResult, string filePath, string modello, string format, string pageSize, Action<bool, string> onCompleted = null)
        {
            // Match needs both branches to return a value of the same type, which is why each one
            // returns 0. On success the chain moves on to GenerateReport. On failure it shows an
            // error and reports false with the path.
            dataSetResult.Match(

                (dataSet) =>
                {
                    GenerateReport(dataSet, format, pageSize, (fileContentResult) =>
                    {
                        OnGenerateReportCompleted(fileContentResult, filePath, onCompleted);
                    });

                    return 0;
                },
                (error) =>
                {
                    SnackbarHelper.ShowError(RootView, GetString(Resource.String.scontrino_report_load_dataset_fallito_message));
                    onCompleted?.Invoke(false, filePath);
                    return 0;
                }
            );
        }

        protected void OnGenerateReportCompleted(Result<byte[]> fileContentResult, string filePath, Action<bool, string> onCompleted = null)
        {
            fileContentResult.Match(

                (fileContent) =>
                {
                    // LockUiAndSaveFile writes the generated bytes to filePath and hands its bool
                    // result and path on to OnSaveReportFileCompleted.
                    ActivityHelper.LockUiAndSaveFile(this, filePath, fileContent, (result, path) =>
                    {
                        OnSaveReportFileCompleted(result, path, onCompleted);
                    });
                    return 0;
                },
                (error) =>
                {
                    SnackbarHelper.ShowError(RootView, GetString(Resource.String.scontrino_report_generate_report_fallito_message));
                    onCompleted?.Invoke(false, filePath);
                    return 0;
                }
            );
        }

        /// <summary>
        /// The last link of the report chain. The success message has the saved path formatted into
        /// it, and onCompleted gets the same bool and path, so the share, open and email callbacks
        /// act only when the save succeeded.
        /// </summary>
        protected void OnSaveReportFileCompleted(bool fileSaveResult, string filePath, Action<bool, string> onCompleted = null)
        {
            if (fileSaveResult)
            {
                SnackbarHelper.ShowSuccess(RootView, string.Format(GetString(Resource.String.scontrino_report_salva_report_successo_message), filePath));
            }
            else
            {
                SnackbarHelper.ShowError(RootView, GetString(Resource.String.scontrino_report_salva_report_fallito_message));
            }

            onCompleted?.Invoke(fileSaveResult, filePath);
        }

        /// <summary>
        /// Defaults to PDF on A4. The ReportHelper.GetReportScontrino method group, the data set
        /// and the layout options go to LockUiAndRunFunction together with a wait message and a
        /// cancel caption, and its byte result is passed to onCompleted.
        /// </summary>
        protected void GenerateReport(ScontrinoReportDataSet dataSet, string format = "PDF", string pageSize = "A4", Action<Result<byte[]>> onCompleted = null)
        {
            ActivityHelper.LockUiAndRunFunction(this, ReportHelper.GetReportScontrino, dataSet, format, pageSize, Resource.String.text_message_attendi, Resource.String.text_caption_button_annulla, onCompleted);
        }

        /// <summary>
        /// The file is shared only when the whole save chain reports true, using the path that was
        /// actually saved.
        /// </summary>
        public void ActionSaveReportAndShare(int id)
        {
            ActionSaveReport(id, (result, filePath) =>
            {
                if (result)
                {
                    ApplicationHelper.ShareFile(filePath, GetString(Resource.String.action_condividi_report_items_chooser_title));
                }
            });
        }

        /// <summary>
        /// After a successful save, the saved file is opened with the device's default application
        /// for its type.
        /// </summary>
        public void ActionSaveReportAndOpen(int id)
        {
            ActionSaveReport(id, (result, filePath) =>
            {
                if (result)
                {
                    ActivityHelper.OpenFileWithDefaultApplication(filePath);
                }
            });
        }

        /// <summary>
        /// After a successful save, composes a mail with the subject and body resources and
        /// attaches the saved file.
        /// </summary>
        public void ActionSaveReportAndSendByEmail(int id)
        {
            ActionSaveReport(id, (result, filePath) =>
            {
                if (result)
                {
                    // The customer's address becomes the only recipient when ValidationHelper
                    // accepts it. Otherwise an empty recipient array is passed and the mail opens
                    // with only subject, body and attachment.
                    var email = GetEmail(id);
                    ActivityHelper.ActionSendEmail(
                        this,
                        ValidationHelper.IsEmailAddress(email) ? new string[] { email } : Array.Empty<string>(),
                        GetString(ReportEmailSubjectResourceId),
                        GetString(ReportEmailBodyResourceId),
                        new string[] { filePath }
                    );
                }
            });
        }

        /// <summary>
        /// Returns an empty string when the item is not cached, when ClienteId is 0 or when
        /// LeggiCliente finds no customer. Otherwise it returns the customer's Email as stored, so
        /// the caller still checks its format.
        /// </summary>
        protected string GetEmail(int id)
        {
            var item = id != 0 ? items?.FirstOrDefault(x => x.Id == id) : null;

            if (item == null)
            {
                return "";
            }

            var clienteId = item.ClienteId;
            if (clienteId == 0)
            {
                return "";
            }

            var cliente = new LeggiCliente().GetById(clienteId);
            if (cliente != null)
            {
                return cliente.Email;
            }

            return "";
        }


        #endregion

        #region BaseActivity


        /// <summary>
        /// Runs the base initialization first, then finds the controls, attaches the handlers and
        /// does the first load. The list view has to be found before that load, because binding
        /// assigns its adapter.
        /// </summary>
        public override void InitializeView()
        {
            base.InitializeView();

            listView = FindViewById<ListView>(Resource.Id.all_list_view);
            listView.ItemClick += ListView_ItemClick;

            addNewFab = FindViewById<FloatingActionButton>(Resource.Id.all_fab_add_new);
            if (addNewFab != null)
            {
                addNewFab.Click += AddNewFab_Click;
            }

            LoadAndBindViewData();
        }

        private void AddNewFab_Click(object sender, System.EventArgs eventArgs)
        {
            ActionAddNew();
        }

        /// <summary>
        /// Reloads and rebinds the whole list on each text change.
        /// </summary>
        private void EditText_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            LoadAndBindViewData();
        }

        #endregion

        #region OnOptionsItemSelected

        /// <summary>
        /// ItemId is read through a null-conditional, so a null item matches no case and goes to
        /// the base class. Delete-old and reload return true, while exit and Home call
        /// OnBackPressed and then also reach the base implementation.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item?.ItemId)
            {
                case Resource.Id.action_elimina_vecchi_scontrini:
                    {
                        ActionDeleteAllOld();
                        return true;
                    }

                case Resource.Id.action_reload_list:
                    {
                        ActionReload();
                        return true;
                    }

                case Resource.Id.action_exit:
                case Android.Resource.Id.Home:
                    {
                        OnBackPressed();
                        break;
                    }
            }

            return base.OnOptionsItemSelected(item);
        }

        #endregion

        #region Intents

        public void ListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The adapter's long row id is cast to int, and ActionEdit matches it against
            // IdOffline.
            ActionEdit((int)e.Id);
        }

        #endregion


        #region FormActivity Management

        /// <summary>
        /// The id goes as a string extra named "id", and the activity starts with request code 2.
        /// OnActivityResult does not check the request code, so any returning activity triggers its
        /// handling.
        /// </summary>
        private void StartFormActivity(int id)
        {
            var intent = new Intent(this, typeof(Activities.Forms.ScontrinoFormActivity));
            intent.PutExtra("id", Convert.ToString(id.ToString()));
            StartActivityForResult(intent, 2);
        }

        #endregion


        #region Data Management

        /// <summary>
        /// Loading must come before binding, because BindDataToView reads the items field that
        /// LoadViewDataData has just replaced.
        /// </summary>
        private void LoadAndBindViewData()
        {
            LoadViewDataData();
            BindDataToView();
        }

        private void LoadViewDataData()
        {
            items = dao.GetDisplayList();
        }

        private void BindDataToView ()
        {
            // A new adapter is created on each bind rather than the current one being updated with
            // changed data.
            listView.Adapter = new ScontrinoListAdapter(this, items);
        }

        #endregion

        #region Inherited Methods

        /// <summary>
        /// Reloads at once, then reads the "Id" and "StampaAttiva" string extras. Only a nonzero id
        /// with StampaAttiva true leads to the wait-for-print question. Yes starts AttendiStampa
        /// with 5 attempts, while No and every other case reload again. The base method runs after
        /// all of this.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent? data)
        {
            LoadAndBindViewData();

            int id = Parser.ParseInt32(data?.Extras?.GetString("Id"));
            bool StampaAttiva = Parser.ParseBool(data?.Extras?.GetString("StampaAttiva"));
            if (id != 0 && StampaAttiva != false)
            {
                AlertDialogHelper.ConfirmAction(this, Resource.String.text_caption_domanda_conferma, Resource.String.text_caption_button_attendi_stampa_scontrino, Resource.Drawable.ic_set_status_warning_orange,
                    (s, a) =>
                    {
                        // When the poll ends, the list is reloaded. A printed result then offers
                        // the report options, and any other result shows the not-printed warning.
                        AttendiStampa(id, 5, (stampato) =>
                        {
                            LoadAndBindViewData();

                            if (stampato)
                            {
                                ShowDialogOpzioniReport(id);
                            }
                            else
                            {
                                AlertDialogHelper.PopupMessage(this, Resource.String.scontrino_list_action_save_report_popup_non_stampato_message, Resource.String.text_message_warning, Resource.Drawable.ic_set_status_warning_orange);
                            }

                        });
                    },
                    (s, a) =>
                    {
                        LoadAndBindViewData();
                    },
                    Resource.String.text_caption_button_yes,
                    Resource.String.text_caption_button_no
                );
            }
            else
            {
                LoadAndBindViewData();
            }

            base.OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// Returns at once for id 0, without calling onCompleted. Otherwise a new thread does the
        /// polling, and every dialog change is sent back with RunOnUiThread.
        /// </summary>
        private void AttendiStampa(int id, int maxAttempts, Action<bool> onCompleted = null)
        {
            if (id == 0)
            {
                return;
            }

            var tentativo = 1;

            new Thread(new ThreadStart(() =>
            {
                AndroidX.AppCompat.App.AlertDialog? dialog = null;
                RunOnUiThread(() =>
                {
                    // The dialog is created and shown from the UI thread. Its cancel button only
                    // dismisses the dialog.
                    dialog = ProgressDialogHelper.Create(this, string.Format(GetString(Resource.String.scontrino_attendi_stampa_scontrino_tentativo_message), tentativo, maxAttempts), GetString(Resource.String.text_caption_button_annulla), (s, a) =>
                    {
                        ProgressDialogHelper.Dismiss(dialog);
                    });
                    dialog?.Show();
                });

                Scontrini? scontrino = null;
                // Each pass updates the attempt text, asks the DAL to refresh the print state and
                // reads the record again. The loop stops early when the record is missing or
                // printed. Each failing attempt waits 20 seconds, so with maxAttempts 5 the thread
                // can wait 5 × 20 = 100 seconds before giving up.
                while (tentativo <= maxAttempts)
                {
                    RunOnUiThread(() =>
                    {
                        dialog.SetMessage(string.Format(GetString(Resource.String.scontrino_attendi_stampa_scontrino_tentativo_message), tentativo, maxAttempts));
                    });

                    new ScontriniDAL().AggiornaStatoStampa(id);
                    scontrino = dao.GetById(id);

                    if (scontrino == null)
                    {
                        break;
                    }

                    if (scontrino.Stampato == GarvedorConstants.StatoStampaStampato)
                    {
                        break;
                    }

                    Task.Delay(TimeSpan.FromSeconds(20)).Wait();
                    tentativo++;
                }

                RunOnUiThread(() =>
                {
                    ProgressDialogHelper.Dismiss(dialog);
                    // Reports true only when the last record read is printed. A missing record or
                    // one still unprinted after the last attempt gives false.
                    onCompleted?.Invoke(scontrino?.Stampato == GarvedorConstants.StatoStampaStampato);
                });
            })).Start();
        }

        /// <summary>
        /// The options come from a string array resource, and each is matched by comparing its text
        /// with the report_option strings. An index outside the array gives an empty string, which
        /// matches no action. The close button does nothing.
        /// </summary>
        private void ShowDialogOpzioniReport(int id)
        {
            var options = Resources.GetStringArray(Resource.Array.array_report_options) ?? new string[0];
            var builder = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
            builder.SetItems(options.ToArray(), (s, a) =>
            {
                var selected = a.Which >= 0 && a.Which < options.Length ? options.ElementAt(a.Which) : "";

                if (selected == GetString(Resource.String.report_option_save))
                {
                    ActionSaveReport(id);
                    return;
                }

                if (selected == GetString(Resource.String.report_option_open))
                {
                    ActionSaveReportAndOpen(id);
                    return;
                }

                if (selected == GetString(Resource.String.report_option_share))
                {
                    ActionSaveReportAndShare(id);
                    return;
                }

                if (selected == GetString(Resource.String.report_option_send_mail))
                {
                    ActionSaveReportAndSendByEmail(id);
                    return;
                }
            });
            builder.SetNegativeButton(Resource.String.text_caption_button_close, (s, a) => { });
            builder.Show();
        }

        #endregion
    }
}
