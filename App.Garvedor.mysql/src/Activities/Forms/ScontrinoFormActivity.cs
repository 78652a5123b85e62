/*
 * Drives the Android form that creates and edits a receipt (Scontrini) together with its detail
 * rows, VAT totals, print state and report export. LoadViewData fills data, righi, the option
 * caches, the configuration and the VAT codes from the DAOs. The BindDataToView methods then push
 * these into the two tab panels, and GetViewData pulls the editable fields back into data before
 * validation, saving or change detection. dataOriginal holds a clone of the last loaded or saved
 * record, and HasPendingChanges compares data against it. Synchronisation and print activation go
 * through ScontriniDAL and reload or close the activity after PostActionReloadDelay, while row
 * edits open RigoScontrinoFormDialog and reload only the rows and totals.
 */
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Activities.Forms.Adapters;
using App.Garvedor.mysql.Dialogs;
using App.Garvedor.mysql.Dialogs.Forms;
using App.Garvedor.mysql.Dialogs.Select;
using App.Garvedor.mysql.ExtensionMethods;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Helper;
using App.Garvedor.mysql.Models.Validation;
using App.Garvedor.mysql.Resources;
using App.Garvedor.mysql.Resources.DataHelper;
using App.Garvedor.mysql.ViewModels.Forms.Validators;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Widget;
using Google.Android.Material.FloatingActionButton;
using Google.Android.Material.Tabs;
using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.GarveDor.Domain.Aggregates.Scontrini;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.Parsing;
using FluentValidation.Results;
using System;
using System.Collections.Generic;
using System.Linq;
using AlveRen.GarveDor.Domain;

namespace App.Garvedor.mysql.Activities.Forms
{
    [Activity(Label = "@string/activity_label_form_scontrino", Theme = "@style/AppTheme.NoActionBar", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.AdjustResize)]
    public partial class ScontrinoFormActivity : EntityFormActivity<Scontrini>, Animator.IAnimatorListener
    {
        #region Constants

        /// <summary>
        /// Tab position selected when the tab layout is first built; 0 is the general-data panel,
        /// the first entry of TabPanelResourceIds.
        /// </summary>
        protected const int ActiveTabIndexDefault = 0;
        protected const bool StampaAttivaValueDefault = false;

        /// <summary>
        /// Milliseconds the main-thread handler waits before reloading data or closing the activity
        /// after sync, print activation or a row deletion. Because it is static and not const, it
        /// is shared by every instance and can be changed at run time.
        /// </summary>
        protected static int PostActionReloadDelay = 1000;

        #endregion

        #region Static properties

        /// <summary>
        /// Maps DaStampare to the radio button that should be checked; the expression body builds a
        /// fresh dictionary on each read.
        /// </summary>
        protected static Dictionary<bool, int> StampaAttivaValueToRadioIdMap => new Dictionary<bool, int>
        {
            { true,  Resource.Id.scontrino_stampa_attivata_input_si },
            { false, Resource.Id.scontrino_stampa_attivata_input_no },
        };

        /// <summary>
        /// Text colour for each print-state code (Stampato), read by GetStatoStampaTextColor; codes
        /// missing from the map fall back to StatoStampaTextColorDefault.
        /// </summary>
        protected readonly Dictionary<sbyte, Color> StatoStampaToTextColorMap;
        protected readonly Color StatoStampaTextColorDefault;

        #endregion

        #region View resources properties

        protected int ListViewRighiResourceId => Resource.Id.fragment_scontrini_rigoscontrinoform_listview_righi;

        #endregion

        #region View properties

        protected RadioGroup fieldStampaAttivata;

        protected RadioButton fieldStampaAttivataSi;

        protected RadioButton fieldStampaAttivataNo;

        protected EditText fieldCodiceFiscale;

        protected EditText fieldCodiceLotteria;

        protected Spinner fieldMetodoPagamento;

        protected TextView fieldOperatore;

        protected TextView fieldStatoStampa;

        protected TextView fieldTotale;
        
        protected TextView fieldTotaleIva;

        protected TextView fieldTotaleImponibile;

        protected TextView fieldCliente;

        protected TextView fieldClienteId;

        protected TextView fieldIntervento;

        protected TextView fieldInterventoId;

        protected ImageButton buttonSelectIntervento;

        protected ImageButton buttonEditIntervento;

        protected ImageButton buttonAddNewIntervento;

        protected ImageButton buttonClearIntervento;

        protected TextView fieldIdIntervento;

        protected TextView fieldInterventoNumeroProtocollo;
        protected TextView fieldInterventoData;
        protected TextView fieldInterventoOraInizio;
        protected TextView fieldInterventoOraFine;
        protected TextView fieldInterventoStato;

        #endregion

        #region Properties object

        /// <summary>
        /// Local database helper used for the VAT codes and for user 1, which supplies the default
        /// operator and the company id (IdDitta).
        /// </summary>
        protected App.Garvedor.mysql.Resources.DataHelper.Database db = new App.Garvedor.mysql.Resources.DataHelper.Database();

        protected ListView ListViewRighi { get; set; }

        /// <summary>
        /// Record being edited; GetViewData writes form input into it, and saving, sync and reports
        /// all read from it.
        /// </summary>
        protected Scontrini data;

        /// <summary>
        /// Clone of data taken on load and after each successful save; HasPendingChanges compares
        /// against it to decide whether a save must come first.
        /// </summary>
        protected Scontrini dataOriginal;

        protected ScontriniConfigurazioni configurazioni;

        /// <summary>
        /// Detail rows of the receipt, loaded by IdOffline; a receipt that was never stored gets an
        /// empty list.
        /// </summary>
        protected List<ScontriniDettagli> righi;

        /// <summary>
        /// VAT codes from the local database, or an empty list when the query returns null; in that
        /// case every reparto maps to an empty tbIva.
        /// </summary>
        protected List<tbIva> codiciIva;

        protected LeggiScontrini dao;

        protected LeggiScontriniConfigurazioni configurazioniDao;

        protected LeggiScontriniDettagli rigoDao;

        protected LeggiCliente clienteDao;

        protected LeggiIntervento interventoDao;

        /// <summary>
        /// Cache from id to display text for clients; BindDataToViewClienteId shows the raw id when
        /// a key is missing, so ActionSelectClienteAdvanced adds the chosen client here first.
        /// </summary>
        protected Dictionary<int, string> clienteOptions = new Dictionary<int, string>();

        protected Dictionary<int, string> interventoOptions = new Dictionary<int, string>();

        /// <summary>
        /// Maps reparto numbers 1 to 4 to the VAT code configured for each.
        /// BuildRepartoToCodiceIvaMap builds it, and the totals, the rows adapter and
        /// GetAliquotaIvaByIdReparto read it.
        /// </summary>
        protected Dictionary<int, tbIva> repartoIdToCodiceIvaMap;
        #endregion

        #region Fab properties

        /// <summary>
        /// True while the save and send buttons are slid out; OnAnimationEnd checks it before
        /// hiding them.
        /// </summary>
        protected bool isFabMenuOpen = false;

        protected LinearLayout saveFabLayout;

        protected LinearLayout sendFabLayout;

        protected FloatingActionButton sendFab;

        protected FloatingActionButton saveFab;
        #endregion
        protected int FabAddNewRigoResourceId => Resource.Id.fab_add_righiscontrini;

        protected virtual FloatingActionButton FabAddNewRigo { get; set; }

        #region TabLayout properties

        protected bool fieldModelloStampaUserSelected;

        protected int TabTitlesArrayResourceId => Resource.Array.form_scontrini_tabtitles;
        protected int TabLayoutResourceId => Resource.Id.scontrino_form_tablayout;
        /// <summary>
        /// Panel ids in tab order. Their indices are the tab positions, so tab1 is position 0 and
        /// tab2 is position 1, and InitializeTabLayout creates one tab for each entry.
        /// </summary>
        protected int[] TabPanelResourceIds => new int[] {
          Resource.Id.fragment_scontrino_form_tab1,
          Resource.Id.fragment_scontrino_form_tab2,
        };

        protected TabLayout TabLayout { get; set; }

        /// <summary>
        /// Panels actually found in the layout; SetActiveTabPanel gets this list, which can be
        /// shorter than TabPanelResourceIds.
        /// </summary>
        protected List<LinearLayout> TabPanels { get; set; }

        protected int TabContainerScrollViewResourceId => Resource.Id.scontrino_form_tablayout_container_scrollview;

        protected NestedScrollView TabContainerScrollView { get; set; }
        #endregion

        protected FloatingActionButton submitFab;

        protected LinearLayout fabSalvaSincronizzaLayout;

        protected FloatingActionButton fabSincronizza;

        private ScontrinoFormValidator validator;

        protected override int ContentViewResourceId => Resource.Layout.activity_scontrino_form;

        protected override int EditTitleResourceId => Resource.String.text_scontrino_editing;
        protected override int CreateTitleResourceId => Resource.String.text_scontrino_creating;

        protected override int MenuResourceId => Resource.Menu.menu_scontrino_form;

        /// <summary>
        /// Menu items for delete, print activation and sync, listed for the base form as disabled
        /// on a new receipt.
        /// </summary>
        protected override IEnumerable<int> NewItemDisabledMenuItemIds => new[]
        {
            Resource.Id.menu_action_scontrino_delete,
            Resource.Id.menu_action_scontrino_stampa_attiva,
            Resource.Id.menu_action_scontrino_sincronizza
        };

        #region Property FieldToValidationSummaryIdMap
        protected override Dictionary<string, int> FieldToValidationSummaryIdMap => new Dictionary<string, int>
        {
            { nameof(Scontrini.CodiceFiscale),  Resource.Id.validation_summary_tabdatigenerali_codicefiscale },
            { nameof(Scontrini.CodiceLotteria),  Resource.Id.validation_summary_tabdatigenerali_codicelotteria },
            { nameof(Scontrini.TipoPagamento),  Resource.Id.validation_summary_tabdatigenerali_tipopagamento },
            { nameof(Scontrini.Operatore),  Resource.Id.validation_summary_tabdatigenerali_operatore },
            { nameof(Scontrini.DaStampare),  Resource.Id.validation_summary_tabdatigenerali_attivastampa },
            { nameof(Scontrini.Stampato),  Resource.Id.validation_summary_tabdatigenerali_statostampa }
        };
        #endregion
        protected int ReportEmailSubjectResourceId => Resource.String.report_email_subject_production_test;

        protected int ReportEmailBodyResourceId => Resource.String.report_email_body_rdl_short;

        /// <summary>
        /// Created on first use with the application context rather than the activity, then reused
        /// for every Validate call.
        /// </summary>
        protected ScontrinoFormValidator Validator => validator ?? (validator = new ScontrinoFormValidator(global::Android.App.Application.Context));

        /// <summary>
        /// Copies the form into data, validates it and saves only when the validation result is
        /// empty. Otherwise it shows the messages with a single keep-editing button and returns
        /// without calling onCompleted, so callers waiting on it go no further.
        /// </summary>
        public override void ActionSave(Action<bool> onCompleted = null)
        {
            FabMenuHide();
            KeyboardHelper.HideKeyboard(Window);
            // Must run before Validate so that the validator sees what the user typed, not the
            // last loaded values.
            BindViewToData();

            var validationResult = Validate();
            // Runs after Save. On success dataOriginal becomes a clone of the saved record, which
            // clears HasPendingChanges; in either case the form is rebound and the caller's
            // callback receives the result.
            Action<bool> action = result =>
            {
                if (result)
                {
                    dataOriginal = data.Clone();
                    SnackbarHelper.ShowSuccess(RootView, Resource.String.message_success_saved);
                }
                else
                {
                    SnackbarHelper.ShowError(RootView, Resource.String.message_error_save);
                }

                BindDataToView();
                onCompleted?.Invoke(result);
            };

            if (!validationResult.IsEmpty())
            {
                var dialog = new ValidationResultDialog(this, Resource.String.form_error_title, validationResult.Errors, validationResult.Warnings, validationResult.Infos);
                // The negative button only closes the dialog, leaving the user's edits in place
                // for correction.
                dialog.SetDialogButton((int)DialogButtonType.Negative, GetString(Resource.String.confirm_proceed_button_keep_editing), (s, a) => { });
                dialog.Show();
                return;
            }

            // Save calls the callback before returning, so action has already run by the time
            // ActionSave returns.
            Save(action);
        }

        /// <summary>
        /// Saves pending edits if any, then synchronises the receipt and activates printing. On
        /// full success it closes the activity with its result after PostActionReloadDelay.
        /// </summary>
        public void ActionSincronizzaAttivaStampa()
        {
            FabMenuHide();
            KeyboardHelper.HideKeyboard(Window);

            // Step 1 - Check if is new
            if (IsTransient())
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.warning_scontrino_transient_disabled_message, Resource.String.form_error_title, Resource.Drawable.icon_error);
                return;
            }

            // Step 2 - Check if has detail rows
            if (righi?.Any() is false)
            {
                // Only a loaded, empty list reaches this popup: when righi is null the condition
                // evaluates to null rather than false, and the flow continues.
                AlertDialogHelper.PopupMessage(this, Resource.String.warning_scontrino_emptyrows_message, Resource.String.form_error_title, Resource.Drawable.icon_error);
                return;
            }

            // Step 3 - Sincronizza
            if (HasPendingChanges())
            {
                // Continues only when the save succeeded; if validation blocked it, ActionSave
                // never calls back and nothing further happens.
                ActionSave(saveRsult =>
                {
                    if (saveRsult)
                    {
                        SincronizzaAttivaStampa(attivaStampaResult =>
                        {
                            if (attivaStampaResult)
                            {
                                // Posted after the reload queued inside SincronizzaAttivaStampa
                                // with the same delay, so the main looper runs that reload before
                                // SetActivityResultAndExit.
                                new Handler(Looper.MainLooper).PostDelayed(() =>
                                {
                                    SetActivityResultAndExit();
                                },
                                PostActionReloadDelay);
                            }
                        });
                    }
                });
            }
            else
            {
                // No pending edits means the stored record already matches the form, so sync
                // starts at once.
                SincronizzaAttivaStampa(attivaStampaResult =>
                {
                    if (attivaStampaResult)
                    {
                        new Handler(Looper.MainLooper).PostDelayed(() =>
                        {
                            SetActivityResultAndExit();
                        },
                        PostActionReloadDelay);
                    }
                });
            }
        }

        /// <summary>
        /// Asks for confirmation, then marks the stored receipt for printing through ScontriniDAL
        /// using its Id. Only the two rejection paths report false to onCompleted.
        /// </summary>
        public virtual void ActionAttivaStampa(Action<bool> onCompleted = null)
        {
            FabMenuHide();
            KeyboardHelper.HideKeyboard(Window);

            // Step 1 - Check if is new
            if (IsTransient())
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.warning_scontrino_transient_disabled_message, Resource.String.form_error_title, Resource.Drawable.icon_error);
                onCompleted?.Invoke(false);
                return;
            }

            // Step 2 - Check if has detail rows
            if (righi?.Any() is false)
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.warning_scontrino_emptyrows_message, Resource.String.form_error_title, Resource.Drawable.icon_error);
                onCompleted?.Invoke(false);
                return;
            }

            AlertDialogHelper.ConfirmAction(
                context: this,
                titleId: Resource.String.confirm_generic_title,
                messageId: Resource.String.action_scontrino_attiva_stampa_message,
                iconId: Resource.Drawable.icon_error,
                positiveHandler: (s, a) =>
                {
                    // Uses data.Id, not IdOffline; a new ScontriniDAL is built for this single
                    // call.
                    bool result = new ScontriniDAL().SetStampaAttiva(data.Id, true);

                    if (result)
                    {
                        SnackbarHelper.ShowSuccess(RootView, Resource.String.action_attivastampa_success_message);

                        // Reloads after the delay so that the form, including the DaStampare radio
                        // group and the print state, shows the updated record.
                        new Handler(Looper.MainLooper).PostDelayed(() =>
                        {
                            LoadAndBindViewData();
                        },
                        PostActionReloadDelay);
                    }
                    else
                    {
                        SnackbarHelper.ShowError(RootView, Resource.String.action_attivastampa_error_message);
                    }
                },
                negativeHandler: (s, a) => { },
                positiveStringId: Resource.String.confirm_action_button_proceed,
                negativeStringId: Resource.String.confirm_action_button_cancel);
        }

        /// <summary>
        /// Makes sure the receipt is stored, then switches to the rows tab and opens the row dialog
        /// on a new row linked to this receipt.
        /// </summary>
        public virtual void ActionAddNewRigo()
        {
            FabMenuHide();
            KeyboardHelper.HideKeyboard(Window);

            var saved = !IsTransient();
            // ActionSave completes synchronously, so saved holds the outcome right here. If
            // validation blocked the save, the callback never runs and saved stays false.
            if (!saved) ActionSave(saveResult => saved = saveResult);
            if (!saved) return;

            // Amount cap from the configuration; a missing or non-numeric MaxImporto parses to 0,
            // which switches the check off.
            var maxImporto = Parser.ParseInt32(configurazioni.MaxImporto, 0);
            var importoTotale = 0;
            if (maxImporto > 0 && importoTotale >= maxImporto)
            {
                AlertDialogHelper.PopupMessage(this, string.Format(GetString(Resource.String.value_input_maximporti_overflow), maxImporto), GetString(Resource.String.form_error_title), GetDrawable(Resource.Drawable.icon_error));
                return;
            }

            // Row dialogs open with the rows tab in view; the tab is re-selected only when another
            // one is active.
            if (TabLayout.SelectedTabPosition != TabLayoutHelper.GetTabIndexById(TabPanelResourceIds, Resource.Id.fragment_scontrino_form_tab2))
            {
                TabLayoutHelper.SelectActiveTabByPosition(TabLayout, TabLayoutHelper.GetTabIndexById(TabPanelResourceIds, Resource.Id.fragment_scontrino_form_tab2));
            }

            // New rows carry both receipt keys, start with quantity 1 and use reparto 1, whose VAT
            // code comes from the configuration's Reparto1.
            var item = new ScontriniDettagli
            {
                IdScontrino = data.Id,
                IdScontrinoOffline = data.IdOffline,
                Quantita = 1,
                IdReparto = 1
            };
            ShowDialogRigo(item);
        }

        public override void ActionDelete()
        {
            FabMenuHide();
            KeyboardHelper.HideKeyboard(Window);

            if (IsTransient())
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.warning_scontrino_transient_disabled_message, Resource.String.form_error_title, Resource.Drawable.icon_error);
                return;
            }
        }

        /// <summary>
        /// Looks the row up by IdOffline in the loaded righi; an id of 0, or an id that is not in
        /// the list, does nothing.
        /// </summary>
        public virtual void ActionEditRigo(int id)
        {
            FabMenuHide();
            KeyboardHelper.HideKeyboard(Window);

            var item = id == 0
                ? null
                : righi?.FirstOrDefault(x => x.IdOffline == id);
            if (item is null) return;

            TabLayoutHelper.EnsureSelected(TabLayout, TabPanelResourceIds, Resource.Id.fragment_scontrino_form_tab2);

            ShowDialogRigo(item);
        }

        /// <summary>
        /// Asks for confirmation, deletes the row by IdOffline and, whatever the outcome, reloads
        /// the rows and totals after PostActionReloadDelay.
        /// </summary>
        public virtual void ActionDeleteRigo(int id)
        {
            FabMenuHide();
            KeyboardHelper.HideKeyboard(Window);

            var item = id == 0
                ? null
                : righi?.FirstOrDefault(x => x.IdOffline == id);
            if (item is null) return;

            System.Action<bool> onCompleted = result =>
            {
                if (result)
                {
                    SnackbarHelper.ShowSuccess(RootView, Resource.String.message_success_deleted);
                }
                else
                {
                    SnackbarHelper.ShowError(RootView, Resource.String.message_error_delete);
                }

                // The reload runs even after a failed delete, so the list always reflects the
                // stored rows.
                Handler handler = new Handler(Looper.MainLooper);
                handler.PostDelayed(()=> {
                    LoadAndBindViewDataRighi(); }, PostActionReloadDelay);
            };

            AlertDialogHelper.ConfirmAction(
                context: this,
                titleId: Resource.String.confirm_generic_title,
                messageId: Resource.String.confirm_generic_action_deleteheavy_message_template,
                iconId: Resource.Drawable.icon_error,
                positiveHandler: (s, a) =>
                {
                    DeleteRigo(id, onCompleted);
                },
                negativeHandler: (s, a) => { },
                positiveStringId: Resource.String.confirm_generic_action_deleteheavy_button_label,
                negativeStringId: Resource.String.confirm_action_button_cancel);
        }

        /// <summary>
        /// Makes the report of the receipt shown as the receipt list does: only once printed, with
        /// the format and page size chosen in the dialog, saved where the list saves it.
        /// </summary>
        public virtual void ActionSaveReport(Action<bool, string> onCompleted = null)
        {
            FabMenuHide();
            KeyboardHelper.HideKeyboard(Window);

            // onCompleted receives (false, null) here because no file path has been built yet.
            if (data.Stampato != GarvedorConstants.StatoStampaStampato)
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.scontrino_list_action_save_report_popup_non_stampato_message, Resource.String.text_message_warning, Resource.Drawable.ic_set_status_warning_orange);
                onCompleted?.Invoke(false, null);
                return;
            }

            // Without write access the method ends without calling onCompleted, so the share, open
            // and email wrappers simply do nothing.
            if (!ActivityHelper.CanWriteExternalStorage(this))
            {
                return;
            }

            var dialog = new ReportParamsSelectDialog(this, null, null);
            dialog.Selected += (s, a) =>
            {
                // The file path depends on the receipt date, Documento, CodiceFiscale and the
                // chosen format. It is built before generation so that the error branch can still
                // report it.
                var filePath = ReportNameHelper.GetFilePathScontrino(Parser.ParseNullableDateTime(data.DataOra), data.Documento, data.CodiceFiscale, a.Format);
                // Report data are fetched by IdOffline. IfSucc acts only on success, so a failed
                // fetch shows nothing and leaves onCompleted uncalled. The generator then runs
                // with the UI locked, showing a wait message and a cancel button.
                ScontrinoListActivity.GetReportDataSet(data.IdOffline, dataSetResult => dataSetResult.IfSucc(dataSet =>
                    ActivityHelper.LockUiAndRunFunction(this, ReportHelper.GetReportScontrino, dataSet, a.Format, a.PageSize, Resource.String.text_message_attendi, Resource.String.text_caption_button_annulla, (LanguageExt.Common.Result<byte[]> fileContentResult) =>
                        fileContentResult.Match(
                            fileContent =>
                            {
                                // The bytes are written under a UI lock; the path passed to the
                                // snackbar and to onCompleted is the one the save reports.
                                ActivityHelper.LockUiAndSaveFile(this, filePath, fileContent, (result, path) =>
                                {
                                    if (result)
                                    {
                                        SnackbarHelper.ShowSuccess(RootView, string.Format(GetString(Resource.String.scontrino_report_salva_report_successo_message), path));
                                    }
                                    else
                                    {
                                        SnackbarHelper.ShowError(RootView, GetString(Resource.String.scontrino_report_salva_report_fallito_message));
                                    }
                                    onCompleted?.Invoke(result, path);
                                });
                                // Match needs both branches to return a value; the 0 is discarded.
                                return 0;
                            },
                            error =>
                            {
                                SnackbarHelper.ShowError(RootView, GetString(Resource.String.scontrino_report_generate_report_fallito_message));
                                // Generation failed, so callers receive false together with the
                                // planned path.
                                onCompleted?.Invoke(false, filePath);
                                return 0;
                            }))));
            };
            dialog.Show();
        }

        /// <summary>
        /// Shares the saved report under the report title; nothing happens when saving fails.
        /// </summary>
        public void ActionSaveReportAndShare()
        {
            Action<bool, string> onCompleted = (saveResult, filePath) =>
            {
                if (saveResult)
                {
                    ApplicationHelper.ShareFile(filePath, GetString(Resource.String.report_title));
                }
            };

            ActionSaveReport(onCompleted);
        }

        /// <summary>
        /// Opens the saved report with the device's default application; nothing happens when
        /// saving fails.
        /// </summary>
        public void ActionSaveReportAndOpen()
        {
            Action<bool, string> onCompleted = (saveResult, filePath) =>
            {
                if (saveResult)
                {
                    ActivityHelper.OpenFileWithDefaultApplication(filePath);
                }
            };

            ActionSaveReport(onCompleted);
        }

        /// <summary>
        /// Attaches the saved report to an email addressed to the client's email when that is a
        /// valid address, and with no recipients otherwise.
        /// </summary>
        public void ActionSaveReportAndSendByEmail()
        {
            Action<bool, string> onCompleted = (result, filePath) =>
            {
                if (result)
                {
                    var emailAddress = GetEmail();

                    ActivityHelper.ActionSendEmail(this,
                        recipients: ValidationHelper.IsEmailAddress(emailAddress) ? new[] { emailAddress } : global::System.Array.Empty<string>(),
                        subject: GetString(ReportEmailSubjectResourceId),
                        body: GetString(ReportEmailBodyResourceId),
                        attachmentPaths: new[] { filePath });
                }
            };

            ActionSaveReport(onCompleted);
        }
        #region Actions methods
        /// <summary>
        /// Opens the client picker. The chosen client becomes the receipt's client, and its display
        /// text is cached so that BindDataToViewClienteId shows the name instead of the bare id.
        /// </summary>
        protected void ActionSelectClienteAdvanced()
        {
            var dialog = new ClienteSelectListDialog(this);
            dialog.Selected += (s, a) =>
            {
                if (a != null)
                {
                    if (!clienteOptions.ContainsKey(a.Id)) clienteOptions.TryAdd(a.Id, a.GetDisplay());
                    data.IdCliente = a.Id;
                    // A client fiscal code replaces the receipt's and blanks the lottery code;
                    // when the client has no fiscal code, both fields keep their values.
                    if(!string.IsNullOrEmpty(a.CodFis))
                    {
                        data.CodiceFiscale = a.CodFis;
                        data.CodiceLotteria = "";
                    }
                    BindDataToViewClienteId();
                    // BindDataToViewClienteId touches only the client fields, so the two code
                    // inputs are refreshed here.
                    fieldCodiceFiscale.Text = data.CodiceFiscale ?? "";
                    fieldCodiceLotteria.Text = data.CodiceLotteria ?? "";
                }
            };
            dialog.Show();
        }

        protected void ActionSelectInterventoAdvanced()
        {
        }

        #endregion
        #region Central methods ActionSave and Save

        /// <summary>
        /// Copies the form into data first, so the comparison includes unsaved typing; this also
        /// updates data as a side effect.
        /// </summary>
        protected override bool HasPendingChanges()
        {
            BindViewToData();
            return ModelHelper.AreDifferent<Scontrini>(data, dataOriginal);
        }

        /// <summary>
        /// Inserts when IdOffline is 0 and updates otherwise. A non-zero return counts as success
        /// and is stored as the "id" extra, which LoadViewDataScontrino reads on the next load.
        /// </summary>
        protected virtual void Save(Action<bool> onCompleted = null)
        {
            int result = IsTransient() ? dao.Insert(data) : dao.Update(data);

            Intent?.PutExtra("id", result.ToString());
            onCompleted?.Invoke(result != 0);
        }
        #endregion
        /// <summary>
        /// Synchronises by IdOffline, reloads the record, then activates printing by the reloaded
        /// Id. onCompleted is true only when both steps succeed; for example, a successful sync
        /// followed by a failed activation shows an error snackbar and reports false.
        /// </summary>
        protected void SincronizzaAttivaStampa(Action<bool> onCompleted = null)
        {
            var dataAccessLayer = new ScontriniDAL();

            bool result = dataAccessLayer.Sincronizza(data.IdOffline);
            bool result2 = false;

            if (result)
            {
                // Reloading before SetStampaAttiva means that data.Id is read from the freshly
                // loaded record.
                LoadAndBindViewData();
                SnackbarHelper.ShowSuccess(RootView, Resource.String.action_sincronizza_success_message);

                result2 = new ScontriniDAL().SetStampaAttiva(data.Id, true);
                if (result2)
                {
                    SnackbarHelper.ShowSuccess(RootView, Resource.String.action_attivastampa_success_message);

                    new Handler(Looper.MainLooper).PostDelayed(() =>
                    {
                        LoadAndBindViewData();
                    },
                    PostActionReloadDelay);
                }
                else
                {
                    SnackbarHelper.ShowError(RootView, Resource.String.action_attivastampa_error_message);
                }
            }
            else
            {
                SnackbarHelper.ShowError(RootView, Resource.String.action_sincronizza_error_message);
            }

            onCompleted?.Invoke(result && result2);
        }
        #region Methods

        #region DeleteRigo
        /// <summary>
        /// Deletes by IdOffline and passes the DAO's boolean straight to onCompleted.
        /// </summary>
        public virtual void DeleteRigo(int id, Action<bool> onCompleted = null)
        {
            bool result = rigoDao.DeleteByIdOffline(id);

            onCompleted?.Invoke(result);
        }
        #endregion

        /// <summary>
        /// Returns the client's email, or an empty string when there is no client or it can't be
        /// found. The email itself may be null or invalid, which the caller checks.
        /// </summary>
        public string GetEmail()
        {
            int idCliente = data.IdCliente;
            if (idCliente == 0) return "";
            Rubrica cliente = new LeggiCliente().GetById(idCliente);
            if (cliente != null) return cliente.Email;
            
            return "";
        }

        #region BindDataToView methods
        protected void SetAndBindToViewClienteId(int value)
        {
            data.IdCliente = value;
            BindDataToViewClienteId();
        }

        protected void SetAndBindToViewInterventoId(int value)
        {
            data.IdLavoro = value;
            BindDataToViewInterventoId();
        }

        /// <summary>
        /// Shows the cached display text, the raw id when it is not cached, or an empty string for
        /// id 0. For example, an IdCliente of 42 missing from clienteOptions shows "42" in both
        /// fields.
        /// </summary>
        protected virtual void BindDataToViewClienteId()
        {
            var value = "";
            if (data.IdCliente != 0 && !clienteOptions.TryGetValue(data.IdCliente, out value))
            {
                value = data.IdCliente.ToString();
            }

            fieldCliente.Text = value;
            fieldClienteId.Text = data.IdCliente.ToString();
        }

        /// <summary>
        /// Same lookup as for the client, applied to IdLavoro and interventoOptions.
        /// </summary>
        protected virtual void BindDataToViewInterventoId()
        {
            var value = "";
            if (data.IdLavoro != 0 && !interventoOptions.TryGetValue(data.IdLavoro, out value))
            {
                value = data.IdLavoro.ToString();
            }

            fieldIntervento.Text = value;
            fieldInterventoId.Text = data.IdLavoro.ToString();
        }
        /// <summary>
        /// Binds the base fields first, then the general tab, the rows tab and the totals, which
        /// need righi and repartoIdToCodiceIvaMap from LoadViewData.
        /// </summary>
        protected override void BindDataToView()
        {
            base.BindDataToView();

            BindDataToViewTabDatiGenerali();
            BindDataToViewTabRighi();
            BindDataToViewRiepilogoTotali();
        }

        /// <summary>
        /// Turns each reparto's VAT code into a rate (0 when it can't be parsed) and sums the rows
        /// with those rates; a null righi counts as no rows. The grand total needs no rates.
        /// </summary>
        protected virtual void BindDataToViewRiepilogoTotali()
        {
            var righiSafe = righi ?? new List<ScontriniDettagli>();
            var reparToIdToAliquotaIvaMap = repartoIdToCodiceIvaMap.ToDictionary(x => x.Key, x => ParseHelper.ParseDoubleOrDefault(x.Value.Iva, 0));

            fieldTotaleImponibile.Text = FormatHelper.FormatMoneyAmount(righiSafe.GetTotaleImponibile(reparToIdToAliquotaIvaMap));
            fieldTotaleIva.Text = FormatHelper.FormatMoneyAmount(righiSafe.GetTotaleImportoIva(reparToIdToAliquotaIvaMap));
            fieldTotale.Text = FormatHelper.FormatMoneyAmount(righiSafe.GetTotaleIvaInclusa());
        }
        #endregion

        #region OnClick, OnTouch methods
        /// <summary>
        /// Popup for the client field. Clear always resets the client to 0; select and edit are
        /// shown only when a client is set, and only clear and select have handlers.
        /// </summary>
        protected void FieldClienteMoreButtonOnClick(object sender, EventArgs eventArgs)
        {
            var IsSelected = data.IdCliente != 0;

            var caller = (View)sender;
            var popup = new AndroidX.AppCompat.Widget.PopupMenu(this, caller);
            popup.Inflate(Resource.Menu.menu_moreoptions);

            popup.Menu.FindItem(Resource.Id.menu_action_search)?.SetVisible(false); // Remove action
            popup.Menu.FindItem(Resource.Id.menu_action_select)?.SetVisible(IsSelected);
            popup.Menu.FindItem(Resource.Id.menu_moreoptions_edit)?.SetVisible(IsSelected);

            popup.MenuItemClick += (s, a) =>
            {
                switch (a.Item.ItemId)
                {
                    case Resource.Id.menu_moreoptions_clear:
                        SetAndBindToViewClienteId(0);
                        return;
                    case Resource.Id.menu_action_select:
                        ActionSelectClienteAdvanced();
                        return;
                }
            };

            popup.Show();
        }
        
        /// <summary>
        /// Acts on finger release only, so one tap triggers the action once instead of on both down
        /// and up.
        /// </summary>
        private void FieldInterventoOnTouch(object sender, View.TouchEventArgs eventArgs)
        {
            var touchAction = eventArgs?.Event?.Action;
            if (touchAction is MotionEventActions.Up)
            {
                ActionSelectInterventoAdvanced();
            }
        }

        /// <summary>
        /// Same popup logic as for the client, applied to IdLavoro.
        /// </summary>
        protected void FieldInterventoMoreButtonOnClick(object sender, EventArgs eventArgs)
        {
            var IsSelected = data.IdLavoro != 0;

            var caller = (View)sender;
            var popup = new AndroidX.AppCompat.Widget.PopupMenu(this, caller);
            popup.Inflate(Resource.Menu.menu_moreoptions);

            popup.Menu.FindItem(Resource.Id.menu_action_search)?.SetVisible(false); // Remove action
            popup.Menu.FindItem(Resource.Id.menu_action_select)?.SetVisible(IsSelected);
            popup.Menu.FindItem(Resource.Id.menu_moreoptions_edit)?.SetVisible(IsSelected);

            popup.MenuItemClick += (s, a) =>
            {
                switch (a.Item.ItemId)
                {
                    case Resource.Id.menu_moreoptions_clear:
                        SetAndBindToViewInterventoId(0);
                        return;
                    case Resource.Id.menu_action_select:
                        ActionSelectInterventoAdvanced();
                        return;
                }
            };

            popup.Show();
        }

        /// <summary>
        /// Acts on finger release only, so one tap opens the client picker once.
        /// </summary>
        private void FieldClienteOnTouch(object sender, View.TouchEventArgs eventArgs)
        {
            var touchAction = eventArgs?.Event?.Action;
            if (touchAction is MotionEventActions.Up)
            {
                ActionSelectClienteAdvanced();
            }
        }
        #endregion
        /// <summary>
        /// Rate in percent for a reparto. A missing reparto or an unparsable code gives 0, and the
        /// value is clamped to 0–100; for example, "22" gives 22, "150" gives 100, and reparto 7
        /// gives 0.
        /// </summary>
        public double GetAliquotaIvaByIdReparto(int idReparto)
        {
            var iva = repartoIdToCodiceIvaMap.TryGetValue(idReparto, out var value) ? value.Iva : "";
            var ivaAsDouble = ParseHelper.ParseDoubleOrDefault(iva, 0);
            var ivaInRange = Math.Clamp(ivaAsDouble, 0, 100);
            return ivaInRange;
        }
        #endregion

        #region LoadViewData methods

        /// <summary>
        /// Order matters: the configuration and the VAT codes must be loaded before
        /// BuildRepartoToCodiceIvaMap, and the record before its rows, which are read by its
        /// IdOffline.
        /// </summary>
        protected override void LoadViewData()
        {
            LoadViewDataScontrino();
            LoadViewDataRighi();
            LoadViewDataClienteOptions();
            LoadViewDataInterventoOptions();
            LoadViewDataConfigurazioni();
            LoadViewDataCodiciIva();
            BuildRepartoToCodiceIvaMap();
        }
        
        /// <summary>
        /// Each reparto's configured code is parsed to an int and matched against Idiva as text. No
        /// match gives an empty tbIva, so keys 1–4 are always present. For example, a Reparto2 of
        /// "07" parses to 7 and matches only an Idiva of "7"; a null or non-numeric value becomes
        /// 0.
        /// </summary>
        protected void BuildRepartoToCodiceIvaMap()
        {
            var repartoiCodiceIvaId = Parser.ParseInt32(configurazioni.Reparto1 ?? "", 0);
            var reparto2CodiceIvaId = Parser.ParseInt32(configurazioni.Reparto2 ?? "", 0);
            var reparto3CodiceIvaId = Parser.ParseInt32(configurazioni.Reparto3 ?? "", 0);
            var reparto4CodiceIvaId = Parser.ParseInt32(configurazioni.Reparto4 ?? "", 0);

            repartoIdToCodiceIvaMap = new Dictionary<int, tbIva>
            {
                { 1, codiciIva.FirstOrDefault(x => x.Idiva == repartoiCodiceIvaId.ToString()) ?? new tbIva() },
                { 2, codiciIva.FirstOrDefault(x => x.Idiva == reparto2CodiceIvaId.ToString()) ?? new tbIva() },
                { 3, codiciIva.FirstOrDefault(x => x.Idiva == reparto3CodiceIvaId.ToString()) ?? new tbIva() },
                { 4, codiciIva.FirstOrDefault(x => x.Idiva == reparto4CodiceIvaId.ToString()) ?? new tbIva() },
            };
        }

        protected void LoadViewDataClienteOptions()
        {
            clienteOptions = clienteDao.GetPrimaryKeyDisplayOptions();
        }
        protected void LoadViewDataInterventoOptions()
        {
            interventoOptions = interventoDao.GetPrimaryKeyDisplayOptions();
        }
        protected void LoadViewDataCodiciIva()
        {
            codiciIva = db.Selecttbiva() ?? new List<tbIva>();
        }
        /// <summary>
        /// A missing or non-numeric "id" extra, an id of 0, or a key that isn't found all yield a
        /// new record; the original snapshot is taken from whichever record results.
        /// </summary>
        protected void LoadViewDataScontrino()
        {
            // Extract and parse the key
            int id = 0;
            int.TryParse(Intent.GetStringExtra("id") ?? "", out id);

            data = id == 0
                ? InitializeNew()
                : dao.GetByIdOffline(id) ?? InitializeNew();
            
            dataOriginal = this.data.Clone();
        }

        protected void LoadViewDataConfigurazioni()
        {
            // Only configuration row 1 is read; a missing row gives empty settings, so parsed
            // values fall back to their defaults.
            configurazioni = configurazioniDao.GetById(1) ?? new ScontriniConfigurazioni();
        }

        /// <summary>
        /// A receipt that was never stored has no rows to load; the callback runs synchronously
        /// with true in every case.
        /// </summary>
        public virtual void LoadViewDataRighi(Action<bool> onCompleted = null)
        {
            righi = data.IdOffline == 0
                ? new List<ScontriniDettagli>()
                : rigoDao.GetListByIdScontrinoOffline(data.IdOffline) ?? new List<ScontriniDettagli>();

            onCompleted?.Invoke(true);
        }

        /// <summary>
        /// New receipts start with both keys at 0 (transient), payment type 1 and the operator
        /// taken from user 1's Tecnico, or an empty string.
        /// </summary>
        protected Scontrini InitializeNew()
        {
            return new Scontrini
            {
                Id = 0,
                IdOffline = 0,
                TipoPagamento = 1,
                Operatore = db.GetUtenteById(1)?.Tecnico?.ToString() ?? "",
            };
        }
        #endregion
        #region BindDataToView methods

        /// <summary>
        /// Fills the general tab from data. The payment spinner gets a placeholder entry and the
        /// index of TipoPagamento among the option keys, compared as text, which is -1 when it
        /// isn't one of them.
        /// </summary>
        protected virtual void BindDataToViewTabDatiGenerali()
        {
            BindDataToViewClienteId();
            BindDataToViewInterventoId();

            var metodoPagamentoOptions = new EnumOptionsProvider<ScontrinoMetodoPagamentoValues>().GetValueDisplayOptions()
                .ToDictionary(x => x.Key.ToString(), x => x.Value);

            fieldMetodoPagamento.SetAdapter(
                metodoPagamentoOptions.ToList(),
                new KeyValuePair<string, string>("", string.Format(GetString(Resource.String.spinner_select_template_select_item_by_gender), GetString(Resource.String.label_scontrino_metodopagamento))),
                metodoPagamentoOptions.Keys.ToList().IndexOf(data.TipoPagamento.ToString()));
            
            fieldStampaAttivata.SetCheckedRadioButton(data.DaStampare, StampaAttivaValueToRadioIdMap);

            fieldCodiceFiscale.Text = data.CodiceFiscale ?? "";
            fieldCodiceLotteria.Text = data.CodiceLotteria ?? "";
            fieldOperatore.Text = data.Operatore ?? "";

            var statoStampaOptions = new EnumOptionsProvider<ScontrinoStatoStampaValues>().GetValueDisplayOptions()
                .ToDictionary(x => x.Key.ToString(), x => x.Value);

            // An unknown print state leaves statoStampa null and shows empty text.
            statoStampaOptions.TryGetValue(data.Stampato.ToString(), out var statoStampa);
            fieldStatoStampa.Text = statoStampa ?? "";
            fieldStatoStampa.SetTextColor(GetStatoStampaTextColor(data.Stampato));
        }

        /// <summary>
        /// Falls back to StatoStampaTextColorDefault for any code not in the map.
        /// </summary>
        protected Color GetStatoStampaTextColor(sbyte stato) => StatoStampaToTextColorMap.TryGetValue(stato, out var value) ? value : StatoStampaTextColorDefault;


        protected virtual void BindDataToViewTabRighi()
        {
            // The adapter gets a read-only copy of the rows plus the VAT map, and the rows tab
            // title shows the row count.
            ListViewRighi.Adapter = new ScontrinoFormActivityRighiListAdapter(this, (righi?.ToList() ?? new List<ScontriniDettagli>()).AsReadOnly(), repartoIdToCodiceIvaMap);
            TabLayout.GetTabAt(TabLayoutHelper.GetTabIndexById(TabPanelResourceIds, Resource.Id.fragment_scontrino_form_tab2))?.SetText(
                string.Format(GetString(Resource.String.tabtitle_adynamiclisting_count_template), righi.Count));
        }

        #endregion

        #region OnClick, OnTouch, on item selected methods

        private void FabAddNewRigoOnClick(object sender, System.EventArgs eventArgs)
        {
            ActionAddNewRigo();
        }

        /// <summary>
        /// Runs sync and print activation directly, without the transient, empty-rows and
        /// pending-change checks of ActionSincronizzaAttivaStampa.
        /// </summary>
        private void FabAttivaStampaOnClick(object sender, System.EventArgs eventArgs)
        {
            SincronizzaAttivaStampa();
        }
        #endregion

        /// <summary>
        /// Only these fields come from the view: the fiscal code, the lottery code, the payment
        /// type (0 for the placeholder or a non-numeric key) and IdDitta from user 1. Client and
        /// job are set on data directly, and the print flag is not read from the form.
        /// </summary>
        protected override void GetViewData(ref Scontrini viewData)
        {
            viewData.CodiceFiscale = fieldCodiceFiscale.Text;
            viewData.CodiceLotteria = fieldCodiceLotteria.Text;
            viewData.TipoPagamento = Parser.ParseInt32(fieldMetodoPagamento.GetSelectedKey(default(KeyValuePair<string, string>)), 0);
            viewData.IdDitta = (db.GetUtenteById(1) ?? new Utente()).IdDitta;
        }
        #region InitializeView methods

        /// <summary>
        /// Sets up the base views first, then the FAB menu before the tab layout, because selecting
        /// the default tab runs SetActiveTabPanel, which uses submitFab and FabAddNewRigo.
        /// </summary>
        protected override void InitializeView()
        {
            base.InitializeView();

            FabAddNewRigo = FindViewById<FloatingActionButton>(FabAddNewRigoResourceId);
            if (FabAddNewRigo is not null)
            {
                FabAddNewRigo.Click += FabAddNewRigoOnClick;
            }


            InitializeFabMenu();
            InitializeTabDatiGenerali();
            InitializeTabRighi();
            InitializeTabLayout();
        }

        protected virtual void InitializeFabMenu()
        {
            submitFab = FindViewById<FloatingActionButton>(Resource.Id.scontrini_form_fab_submit);
            sendFab = FindViewById<FloatingActionButton>(Resource.Id.scontrini_form_fab_send);
            saveFab = FindViewById<FloatingActionButton>(Resource.Id.scontrini_form_fab_save);
            saveFabLayout = FindViewById<LinearLayout>(Resource.Id.scontrini_form_fab_save_layout);
            sendFabLayout = FindViewById<LinearLayout>(Resource.Id.scontrini_form_fab_send_layout);

            submitFab.Click += SubmitFabOnClick;
            sendFab.Click += SendFabOnClick;
            saveFab.Click += SaveFabOnClick;
        }
        protected virtual void InitializeTabDatiGenerali()
        {
            fieldStampaAttivata = FindViewById<RadioGroup>(Resource.Id.scontrino_stampa_attivata_input);
            fieldStampaAttivataSi = FindViewById<RadioButton>(Resource.Id.scontrino_stampa_attivata_input_si);
            fieldStampaAttivataNo = FindViewById<RadioButton>(Resource.Id.scontrino_stampa_attivata_input_no);
            fieldOperatore = FindViewById<TextView>(Resource.Id.scontrino_operatore_Input);
            fieldStatoStampa = FindViewById<TextView>(Resource.Id.scontrino_statostampa_input);
            fieldCodiceFiscale = FindViewById<EditText>(Resource.Id.scontrino_codicefiscale_input);
            fieldCodiceLotteria = FindViewById<EditText>(Resource.Id.scontrino_codicelotteria_input);
            fieldMetodoPagamento = FindViewById<Spinner>(Resource.Id.scontrino_tipopagamento_input);
            fieldTotale = FindViewById<TextView>(Resource.Id.scontrino_totale_input);
            fieldTotaleImponibile = FindViewById<TextView>(Resource.Id.scontrino_totaleimponibile_input);
            fieldTotaleIva = FindViewById<TextView>(Resource.Id.scontrino_totaleiva_input);

            // The print-flag radio group is display-only; it changes through print activation, not
            // through input.
            fieldStampaAttivata.Disable();
            fieldCliente = FindViewById<TextView>(Resource.Id.scontrino_cliente_input);
            fieldClienteId = FindViewById<TextView>(Resource.Id.scontrino_idcliente_input);
            fieldCliente.Touch += FieldClienteOnTouch;

            fieldIntervento = FindViewById<TextView>(Resource.Id.scontrino_intervento_input);
            fieldInterventoId = FindViewById<TextView>(Resource.Id.scontrino_idintervento_input);
            fieldIntervento.Touch += FieldInterventoOnTouch;
            
        }

        protected virtual void InitializeTabRighi()
        {
            ListViewRighi = FindViewById<ListView>(ListViewRighiResourceId);
            // Tapping a row opens it for editing through ListViewRighiOnItemClick.
            ListViewRighi.ItemClick += ListViewRighiOnItemClick;
        }
        
        /// <summary>
        /// Creates one tab for each panel id, using the matching title or the position number, and
        /// skips panels missing from the layout.
        /// </summary>
        protected void InitializeTabLayout()
        {
            TabLayout = FindViewById<TabLayout>(TabLayoutResourceId);

            var tabTitles = this.Resources.GetStringArray(TabTitlesArrayResourceId) ?? global::System.Array.Empty<string>();
            for (int position = 0; position < (TabPanelResourceIds?.Length ?? 0); position++)
            {
                var title = tabTitles.ElementAtOrDefault(position) ?? position.ToString();
                TabLayout.AddTab(TabLayout.NewTab().SetText(title));
            }

            TabPanels = new List<LinearLayout>();
            foreach (var panelResourceId in TabPanelResourceIds)
            {
                var panel = FindViewById<LinearLayout>(panelResourceId);
                if (panel is not null)
                {
                    TabPanels.Add(panel);
                }
            }

            // Selecting and reselecting a tab both route to SetActiveTabPanel, so either event
            // fired by the default selection below applies the panel and button visibility.
            TabLayout.TabSelected += (s, a) => { SetActiveTabPanel(a.Tab.Position); };
            TabLayout.TabReselected += (s, a) => { SetActiveTabPanel(a.Tab.Position); };

            TabContainerScrollView = FindViewById<NestedScrollView>(TabContainerScrollViewResourceId);

            // Selected only after the handlers are attached, so the default panel and buttons are
            // shown at once.
            TabLayoutHelper.SelectActiveTabByPosition(TabLayout, ActiveTabIndexDefault);
        }

        /// <summary>
        /// Reads the clicked row from the adapter's Java holder; anything else becomes an empty
        /// row, whose IdOffline ActionEditRigo then looks up.
        /// </summary>
        public virtual void ListViewRighiOnItemClick(object sender, AdapterView.ItemClickEventArgs eventArgs)
        {
            var list = (ListView)sender;
            var listItem = ((IAdapter)list?.Adapter)?.GetItem(eventArgs.Position);
            var item = (listItem as JavaObjectHolder<ScontriniDettagli>)?.Value ?? new ScontriniDettagli();
            ActionEditRigo(item.IdOffline);
        }
        #endregion

        /// <summary>
        /// Print activation is enabled only for a receipt with a non-zero Id that is not already
        /// marked DaStampare.
        /// </summary>
        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            var menu_item_StampaAttiva = menu.FindItem(Resource.Id.menu_action_scontrino_stampa_attiva);
            menu_item_StampaAttiva?.SetEnabled(data.Id != 0 && !data.DaStampare);
            return base.OnPrepareOptionsMenu(menu);
        }

        /// <summary>
        /// Returns the Id and the print flag to the caller as strings, under the keys "Id" and
        /// "StampaAttiva".
        /// </summary>
        protected override Intent GetActivityResultData()
        {
            return new Intent()
                .PutExtra(nameof(Scontrini.Id), data.Id.ToString())
                .PutExtra("StampaAttiva", data.DaStampare.ToString())
                ;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item?.ItemId)
            {
                case Resource.Id.menu_action_scontrino_save:
                    ActionSave(null);
                    return true;
                case Resource.Id.menu_action_scontrino_sincronizza:
                    ActionSincronizzaAttivaStampa();
                    return true;
                case Resource.Id.menu_action_scontrino_delete:
                    ActionDelete();
                    return true;
                case Resource.Id.menu_action_scontrino_save_and_archive_open:
                    ActionSaveReportAndOpen();
                    return true;
                case Resource.Id.menu_action_scontrino_save_and_archive_share:
                    ActionSaveReportAndShare();
                    return true;
                case Resource.Id.menu_action_scontrino_save_and_archive_send_by_email:
                    ActionSaveReportAndSendByEmail();
                    return true;
                case Resource.Id.menu_action_scontrino_save_and_archive_save:
                    ActionSaveReport();
                    return true;
            }

            return base.OnOptionsItemSelected(item);
        }


        /// <summary>
        /// Reloads only the rows and refreshes the rows tab and totals; the record itself is not
        /// reread.
        /// </summary>
        protected virtual void LoadAndBindViewDataRighi()
        {
            Action<bool> onCompleted = (result) =>
            {
                BindDataToViewTabRighi();
                BindDataToViewRiepilogoTotali();
            };

            LoadViewDataRighi(onCompleted);
        }

        /// <summary>
        /// Closes an open FAB menu and shows the panel. submitFab stays visible only on the general
        /// tab and the add-row button only on the rows tab.
        /// </summary>
        protected virtual void SetActiveTabPanel(int position)
        {
            if (isFabMenuOpen) FabMenuHide();
            TabLayoutHelper.SetActiveTabPanel(position, TabPanels, TabContainerScrollView);
            int indexTabDatiGenerali = TabLayoutHelper.GetTabIndexById(TabPanelResourceIds, Resource.Id.fragment_scontrino_form_tab1);
            submitFab.Visibility = position == indexTabDatiGenerali ? ViewStates.Visible : ViewStates.Gone;
            FabAddNewRigo.Visibility = position == TabLayoutHelper.GetTabIndexById(TabPanelResourceIds, Resource.Id.fragment_scontrino_form_tab2) ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Any save or delete inside the row dialog triggers a reload of the rows and totals.
        /// </summary>
        public void ShowDialogRigo(ScontriniDettagli item)
        {
            var dialog = new RigoScontrinoFormDialog(this, item);
            dialog.SaveSuccess += (s, a) => LoadAndBindViewDataRighi();
            dialog.DeleteSuccess += (s, a) => LoadAndBindViewDataRighi();
            dialog.Show();
        }


        /// <summary>
        /// A receipt counts as new while it has no IdOffline, and also when data is null.
        /// </summary>
        protected override bool IsTransient()
        {
            return (data?.IdOffline ?? 0) == 0;
        }
        protected override void BindViewToData()
        {
            GetViewData(ref data);
        }

        protected override void BindDataToViewValidationSummaries()
        {
            // in questo form non ci sono validation summary (Android)
        }

        #region Fab methods
        
        /// <summary>
        /// Slides send up by one submitFab height plus 15 px and save up by twice that distance.
        /// For example, a 56 px submitFab gives -71, so send moves to -71 and save to -142.
        /// </summary>
        private void FabMenuShow()
        {
            isFabMenuOpen = true;
            float newSpacing = ((submitFab.Height + 15) * -1);

            saveFabLayout.Visibility = ViewStates.Visible;
            sendFabLayout.Visibility = ViewStates.Visible;

            saveFabLayout.Animate().TranslationY(newSpacing * 2);
            sendFabLayout.Animate().TranslationY(newSpacing);
            submitFab.Animate().RotationBy(360);
        }

        /// <summary>
        /// Slides both layouts back and spins submitFab back. The layouts are hidden in
        /// OnAnimationEnd, through the listener on the send animation, once the slide ends.
        /// </summary>
        private void FabMenuHide()
        {
            isFabMenuOpen = false;

            saveFabLayout.Animate().TranslationY(0);
            sendFabLayout.Animate().TranslationY(0).SetListener(this);
            submitFab.Animate().RotationBy(-360);
        }

        /// <summary>
        /// The send button runs the full save, sync and print-activation flow.
        /// </summary>
        protected virtual void SendFabOnClick(object sender, System.EventArgs eventArgs)
        {
            ActionSincronizzaAttivaStampa();
        }

        /// <summary>
        /// Toggles the menu according to isFabMenuOpen.
        /// </summary>
        protected void SubmitFabOnClick(object sender, System.EventArgs eventArgs)
        {
            if (!isFabMenuOpen) FabMenuShow();
            else FabMenuHide();
        }
        #endregion

        #region Animation methods
        public void OnAnimationCancel(Android.Animation.Animator animation)
        {
        }

        /// <summary>
        /// Hides the layouts only if the menu is still closed, so a reopen during the closing slide
        /// keeps them visible.
        /// </summary>
        public void OnAnimationEnd(Android.Animation.Animator animation)
        {
            if (!isFabMenuOpen)
            {
                saveFabLayout.Visibility = ViewStates.Gone;
                sendFabLayout.Visibility = ViewStates.Gone;
            }
        }

        public void OnAnimationRepeat(Android.Animation.Animator animation)
        {
        }

        public void OnAnimationStart(Android.Animation.Animator animation)
        {
        }
        #endregion
        #region Validation methods
        /// <summary>
        /// Validates data as it currently stands, so callers bind the view first; results are split
        /// into errors, warnings and infos for the dialog.
        /// </summary>
        public ValidationResultCollection Validate()
        {
            if (Validator is null) return new ValidationResultCollection();

            var validationResult = Validator.Validate(data);
            var validationErrors = validationResult.GetValidationErrors();
            var validationWarnings = validationResult.GetValidationWarnings();
            var validationInfos = validationResult.GetValidationInfos();

            return new ValidationResultCollection(validationErrors, validationWarnings, validationInfos);
        }
        #endregion
    }
}
