/*
 * Edits one intervention record held in the local offline database, spread over four tab panels:
 * intervention data and prices, spare-part lines, employee costs and signatures. LoadViewData
 * reads the record named by the "id" intent extra, together with its lines, costs, technicians,
 * VAT table and payment table. BindDataToView pushes all of this into the widgets, and GetViewData
 * reads the widgets back into the shared data object before saving. Price edits flow from focus,
 * editor-action and spinner handlers into AggiornaCosti, which updates data, runs RicalcolaCosti
 * and rebinds the price summary, while isBindingDatiPrezzo keeps a rebind from triggering itself.
 * Saving compares data with the dataOriginal snapshot, syncing saves pending changes first, and
 * reports are built on a background thread and then saved, opened, mailed or shared.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Data;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Text;
using Android.Views;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.Domain.Reports;
using App.Garvedor.mysql.Dialogs;
using App.Garvedor.mysql.Dialogs.Forms;
using App.Garvedor.mysql.Dialogs.Select;
using App.Garvedor.mysql.ExtensionMethods;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Helper;
using App.Garvedor.mysql.Resources.DataHelper;
using AndroidX.AppCompat.App;
using AndroidX.Core.Widget;
using Google.Android.Material.FloatingActionButton;
using Google.Android.Material.Tabs;
using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.GarveDor.Domain.Aggregates.Interventi;
using AlveRen.GarveDor.Domain.Aggregates.Appuntamenti;
using AlveRen.GarveDor.Domain.Aggregates.Scontrini;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.Parsing;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.Navigation;
using Xamarin.Essentials;
using String = System.String;


namespace App.Garvedor.mysql
{
    /// <summary>
    /// Orientation and screen-size changes are declared as handled, so Android keeps this instance
    /// alive on rotation instead of recreating it. The loaded record, its lists and any unsaved
    /// widget edits therefore stay in memory. AdjustResize resizes the layout to the space left
    /// above the soft keyboard.
    /// </summary>
    [Activity(
        Label = "Intervento",
        Theme = "@style/AppTheme.NoActionBar",
        ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation,
        WindowSoftInputMode = SoftInput.AdjustResize)]
    public class InterventoFormActivity : Activities.Forms.EntityFormActivity<Domain.Interventi>
    {
        /// <summary>
        /// Position of the tab that InitializeTabLayout selects at start. Position 0 is the
        /// intervention panel, which comes first in TabPanelResourceIds.
        /// </summary>
        protected const int ActiveTabIndexDefault = 0;
        /// <summary>
        /// Backing field for the lazily created LocationHelper property. Only ActionSave reads a
        /// location, when it stamps the end of an intervention.
        /// </summary>
        private LocationHelper locationHelper;
        // Stati
        private bool isBindingDatiPrezzo = false;
        /// <summary>
        /// Set by a touch-down on the main VAT spinner and cleared by its ItemSelected handler, so
        /// only a selection the user starts reaches AggiornaCosti. Selections made in code while
        /// binding find the flag false and are ignored.
        /// </summary>
        private bool fieldCodiceIvaIdUserSelected = false;
        /// <summary>
        /// Same touch-then-select handshake as above, for the revenue-stamp VAT spinner.
        /// </summary>
        private bool fieldBollinoCodiceIvaIdUserSelected = false;
        // Data objects
        private Domain.Interventi data = new Domain.Interventi();
        /// <summary>
        /// Snapshot taken after loading and after each successful save. HasPendingChanges compares
        /// the current data against it, so replacing it anywhere else changes what counts as
        /// unsaved.
        /// </summary>
        private Domain.Interventi dataOriginal = new Domain.Interventi();
        /// <summary>
        /// Signature row of this intervention. SetFirmaCliente and SetFirmaTecnico replace it as a
        /// whole, so the signatures tab shows both images from the same row.
        /// </summary>
        private Domain.Firme firme = new Domain.Firme();
        /// <summary>
        /// VAT table rows. They feed both VAT spinners and every rate lookup, so RicalcolaCosti
        /// uses 0% for any code missing here.
        /// </summary>
        private List<tbIva> elencoIva = new List<tbIva>();
        /// <summary>
        /// Payment types, used only to fill the payment spinner in BindDataToViewRiepilogoCosti.
        /// </summary>
        private List<TblPagamenti> elencoTipoPagamento = new List<TblPagamenti>();
        /// <summary>
        /// Spare-part lines of this intervention. Their VAT-inclusive total is part of the receipt
        /// amount, so they must be reloaded before any recalculation.
        /// </summary>
        private List<InterventiDettagli> dettagli = new List<InterventiDettagli>();
        /// <summary>
        /// Employee cost rows, shown in the costs tab and looked up by ActionEditCostoDipendente.
        /// </summary>
        private List<InterventiDipendenti> costiDipendenti = new List<InterventiDipendenti>();
        /// <summary>
        /// Technicians of the linked appointment. They are handed to the cost dialog, and when
        /// there is exactly one it becomes the default technician of a new cost row.
        /// </summary>
        private List<TecniciInterventi> tecnici = new List<TecniciInterventi>();

        // Lettura dati
        private LeggiFirme firmeDao = new LeggiFirme();
        /// <summary>
        /// Reads and writes the intervention itself, keyed by its offline Id.
        /// </summary>
        private LeggiIntervento dao = new LeggiIntervento();
        private LeggiInterventoDettagli dettaglioDao = new LeggiInterventoDettagli();
        private LeggiInterventoDipendenti costoDipendeteDao = new LeggiInterventoDipendenti();
        private LeggiAgenda agendaDao = new LeggiAgenda();

        // Helper data
        private Database db = new Database();
        private UtilityArchivi ua = new UtilityArchivi();

        // Main widgets
        protected LinearLayout fabSalvaSincronizzaLayout;
        /// <summary>
        /// The save and sync buttons sit inside fabSalvaSincronizzaLayout, which SetActiveTabPanel
        /// shows only on the intervention tab. The two add buttons are likewise shown only on their
        /// own tabs.
        /// </summary>
        protected FloatingActionButton fabSalva;
        protected FloatingActionButton fabSincronizza;
        protected FloatingActionButton fabAddNewRicambio;
        protected FloatingActionButton fabAddNewTecnico;
        protected ListView listViewRicambi;
        protected ListView listViewTecnici;
        protected Button buttonStampa;
        protected ImageView btncalendar;
        protected Button btnricambi;
        protected Button btnSalvaRicambio;
        protected Button btnChiudiRicambi;
        protected Button btnEliminaRicambio;
        //Tab Intervento
        protected TextView fieldNominativo;
        protected TextView fieldIndirizzo;
        protected TextView fieldApparecchio;
        protected TextView fieldCodiceImpianto;
        protected TextView fieldTipoIntervento;
        protected Spinner fieldTipoAttivita;
        protected EditText fieldOraInizio;
        protected EditText fieldOraFine;
        protected ImageView imageViewOraInizio;
        protected ImageView imageViewOraFine;
        protected EditText fieldData;
        protected ImageView imageViewData;
        protected Spinner fieldStatoImpianto;
        protected EditText fieldAnomaliaRiscontrata;
        protected EditText fieldDescrizioneIntervento;
        protected EditText fieldNumeroProtocollo;
        protected Spinner fieldTipoIncasso;
        protected Spinner fieldTipoPagamento;
        protected Spinner fieldInterventoSospeso;
        // Pagamenti
        private Spinner fieldCodiceIvaId;
        private TextView fieldAliquotaIva;
        private Spinner fieldBollinoCodiceIvaId;
        private TextView fieldBollinoAliquotaIva;
        protected EditText fieldImportoRicevuta;
        protected EditText fieldImportoBollino;
        protected EditText fieldImportoBollinoIvaInclusa;
        protected EditText fieldImportoAcconto;
        protected EditText fieldImportoLavoro;
        protected EditText fieldImportoLavoroIvaInclusa;
        protected EditText fieldImportoDirittoDiChiamata;
        protected EditText fieldImportoDirittoDiChiamataIvaInclusa;
        protected TextView fieldTotaleDettagli;
        protected TextView fieldSaldo;
        protected Button buttonFirmaCliente;
        protected Button buttonFirmaTecnico;
        protected Button buttonDeleteFirmaCliente;
        protected Button buttonDeleteFirmaTecnico;
        protected ImageView fieldFirmaCliente;
        protected ImageView fieldFirmaTecnico;
        //status
        protected override int FabSaveResourceId => 0;
        /// <summary>
        /// Turns off the base form's confirmation on exit.
        /// </summary>
        protected override bool ConfirmOnExit => false;
        protected override int ContentViewResourceId => Resource.Layout.form_intervento;
        protected override int MenuResourceId => Resource.Menu.form_intervento;
        protected override int EditTitleResourceId => Resource.String.form_intervento_lbl_edit;
        protected override int CreateTitleResourceId => Resource.String.form_intervento_lbl_create;
        protected TabLayout TabLayout { get; set; }
        protected int TabTitlesArrayResourceId => Resource.Array.tabs_titles_intervento;
        protected int TabLayoutResourceId => Resource.Id.tabLayout;
        /// <summary>
        /// This order defines the tab positions. InitializeTabLayout creates one tab per id and
        /// GetTabIndexById maps an id back to its position, so the titles array must follow the
        /// same order. A new array is built on every read.
        /// </summary>
        protected int[] TabPanelResourceIds => new int[]{
            Resource.Id.tabPanelIntervento,
            Resource.Id.tabPanelRicambi,
            Resource.Id.tabPanelCostiDipendenti,
            Resource.Id.tabPanelFirme
        };
        /// <summary>
        /// Panels found in the layout, in TabPanelResourceIds order; InitializeTabLayout rebuilds
        /// this list.
        /// </summary>
        protected List<LinearLayout> TabPanels { get; set; } = new List<LinearLayout>();
        public int TabContainerScrollViewResourceId => Resource.Id.nestedScrollView;
        protected NestedScrollView TabContainerScrollView { get; set; }
        /// <summary>
        /// Created on first use and cached afterwards. The property is virtual, so a subclass can
        /// supply another helper.
        /// </summary>
        protected virtual LocationHelper LocationHelper => this.locationHelper ?? (this.locationHelper = new LocationHelper(this));

        /// <summary>
        /// Resource ids of the subject and body used by ActionSaveReportAndSendByEmail.
        /// </summary>
        protected int ReportEmailSubjectResourceId => Resource.String.report_email_intervento_subject;
        protected int ReportEmailBodyResourceId => Resource.String.report_email_intervento_body;
        
        /// <summary>
        /// An id of 0 belongs to a row that was never saved, so there is nothing to delete. After
        /// confirmation the row is deleted from the offline store, and the list is reloaded from
        /// the store whatever the outcome, so the tab matches the database.
        /// </summary>
        public void ActionDeleteCostoDipendente(int id)
        {
            if (id == 0)
            {
                return;
            }

            AlertDialogHelper.ConfirmAction(
                this,
                Resource.String.confirm_title,
                Resource.String.delete_general_message,
                Resource.Drawable.alert_icon_alert,
                (senderAlert, args) =>
                {
                    bool deleteResult = this.costoDipendeteDao.DeleteByIdOffline(id);
                   
                    if (deleteResult)
                    {
                        SnackbarHelper.ShowSuccess(this.RootView, Resource.String.message_delete_success);
                    }
                    else
                    {
                        SnackbarHelper.ShowError(this.RootView, Resource.String.message_delete_failed);
                    }
                    //reload tecnici
                    LoadAndBindViewDataCostiDipendenti();
                },
                (senderAlert, args) => { },
                Resource.String.button_yes,
                Resource.String.button_no
            );
        }

        /// <summary>
        /// Same confirm-and-delete flow as for cost rows. A spare-part line also changes the money
        /// totals, so AfterRicambioEditOrDelete recalculates and stores them.
        /// </summary>
        public void ActionDeleteRicambio(int id)
        {
            if (id == 0)
            {
                return;
            }

            AlertDialogHelper.ConfirmAction(
                this,
                Resource.String.confirm_title,
                Resource.String.delete_general_message,
                Resource.Drawable.alert_icon_alert,
                (senderAlert, args) =>
                {
                    bool deleteResult = this.dettaglioDao.DeleteByIdOffline(id);

                    if (deleteResult)
                    {
                        SnackbarHelper.ShowSuccess(this.RootView, Resource.String.message_delete_success);
                    }
                    else
                    {
                        SnackbarHelper.ShowError(this.RootView, Resource.String.message_delete_failed);
                    }
                    AfterRicambioEditOrDelete();
                },
                (senderAlert, args) => { },
                Resource.String.button_yes,
                Resource.String.button_no
            );
        }

        /// <summary>
        /// Order matters here. The lines are reloaded first because RicalcolaCosti sums them, then
        /// UpdateCosti writes the new amounts to the intervention row, the row is flagged for sync,
        /// and finally the list and price summary are rebound. Example: deleting a line worth 12.20
        /// VAT included lowers the recomputed receipt amount by 12.20.
        /// </summary>
        protected void AfterRicambioEditOrDelete()
        {
            //reload intervento e dettagli
            LoadViewDataRicambi();
            //aggiorna costi
            this.RicalcolaCosti();
            //aggiorna tabella intervento
            UpdateCosti();
            //imposta salva necessaria
            SetModificatoNonSincronizzato();
            //ricarica totali
            //biding
            this.LoadAndBindViewDataRicambi();
        }

        /// <summary>
        /// Cost rows point to the intervention by its offline Id, so an unsaved intervention is
        /// refused. The new row is only prepared here and shown in the dialog; nothing is stored
        /// until the dialog saves it.
        /// </summary>
        public virtual void ActionAddNewCostoDipendente()
        {
            if (IsTransient())
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.message_save_intervento_before_adding_detail);
                return;
            }
            // The technician is prefilled only when the appointment has exactly one; with none or
            // several the field stays empty.
            var tecnico = this.tecnici?.Count() == 1 ? this.tecnici?.FirstOrDefault()?.Tecnico ?? "" : "";

            // Start time is the intervention's start if it parses as a time, otherwise the current
            // time of day. End time is the intervention's end if it parses, otherwise one hour
            // after the start.
            var oraInizio = data.oreI1.IsTime() ? data.oreI1.ParseTimeSpanOrDefault() : DateTime.Now.TimeOfDay;
            var oraFine = data.oreI2.IsTime() ? data.oreI2.ParseTimeSpanOrDefault() : oraInizio.Add(TimeSpan.FromHours(1));
            // An end before the start is replaced by the start plus one hour. Example: start 14:00
            // and end 09:00 become 14:00 to 15:00, so the worked hours come out as 01:00.
            if (oraInizio > oraFine)
                oraFine = oraInizio.Add(TimeSpan.FromHours(1));

            // Worked hours are the plain difference between end and start, formatted like the
            // times. Example: 08:30 to 12:15 gives 03:45.
            var oreLavorative = oraFine - oraInizio;
            var costo = new InterventiDipendenti()
            {
                Tecnico = tecnico,
                DescrizioneCosto = tecnico,
                IdLavoroOffline = data.Id,
                IdLavoro = data.IdLavoro,
                Giorno = data.data,
                daOra = FormatHelper.FormatTime(oraInizio),
                aOra = FormatHelper.FormatTime(oraFine),
                oreLavorative = FormatHelper.FormatTime(oreLavorative),
            };
            ShowDialogTecnico(costo);
        }

        /// <summary>
        /// Needs a saved intervention, and switches to the spare-parts tab if another tab is
        /// showing. It opens the line dialog on a new line with Id 0, quantity 1, and the
        /// intervention's own VAT code and rate as defaults.
        /// </summary>
        public virtual void ActionAddNewRicambio()
        {
            if (IsTransient())
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.message_save_intervento_before_adding_detail);
                return;
            }

            var tabIndex = TabLayoutHelper.GetTabIndexById(this.TabPanelResourceIds, Resource.Id.tabPanelRicambi);
            if (TabLayout.SelectedTabPosition != tabIndex)
            {
                TabLayoutHelper.SelectActiveTabByPosition(TabLayout, tabIndex);
            }

            var item = new InterventiDettagli()
            {
                Id = 0,
                IDlavorodettaglio = 0.ToString(),
                IDlavoro = data.IdLavoro,
                IDlavoroOffline = data.Id,
                quantita = 1.ToString(),
                Idiva = data.Idiva,
                IVA = data.IVA,
            };
            ShowDialogRicambio(item);
        }

        /// <summary>
        /// Needs a saved intervention. The client signature dialog is prefilled with the
        /// intervention's date and its start and end times. When the user saves, the bitmap is
        /// stored and the signatures tab is rebound.
        /// </summary>
        public void ActionInserisciFirmaCliente(Action<bool> onCompleted = null)
        {
            if (IsTransient())
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.message_save_intervento_before_adding_detail);
                return;
            }

            TabLayoutHelper.EnsureSelected(TabLayout, TabPanelResourceIds, Resource.Id.tabPanelFirme);

            // A value that does not match dd/MM/yyyy or HH:mm leaves its out variable at
            // DateTime.MinValue, and the dialog receives that value.
            DateTime.TryParseExact(data.data, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var dtData);
            DateTime.TryParseExact(data.oreI1, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out var dtOreIntervento1);
            DateTime.TryParseExact(data.oreI2, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out var dtOreIntervento2);
            SignatureDateTimeDialog dlg = new SignatureDateTimeDialog(this, Resource.String.signature_cliente_title_with_date,
                date: dtData,
                startTime: dtOreIntervento1,
                endTime: dtOreIntervento2);
            dlg.Save += (s, a) =>
            {
                // The callback reports whether the signature row was written. Only a successful
                // write flags the intervention as modified and unsynchronized.
                SetFirmaCliente(a.Bitmap, result =>
                {
                    if (result)
                    {
                        SnackbarHelper.ShowSuccess(this.RootView, GetString(Resource.String.message_signature_saved));
                        SetModificatoNonSincronizzato();
                    }
                    else
                    {
                        SnackbarHelper.ShowError(this.RootView, GetString(Resource.String.message_signature_save_error));
                    }
                    BindDataToViewTabFirme();
                });
            };
            dlg.Show();
        }

        /// <summary>
        /// Same flow for the technician signature, using a plain signature dialog that carries no
        /// date or times.
        /// </summary>
        public void ActionInserisciFirmaTecnico(Action<bool> onCompleted = null)
        {
            if (IsTransient())
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.message_save_intervento_before_adding_detail);
                return;
            }

            TabLayoutHelper.EnsureSelected(TabLayout, TabPanelResourceIds, Resource.Id.tabPanelFirme);

            SignatureDialog dlg = new SignatureDialog(this, Resource.String.signature_tecnico_title);
            dlg.Save += (s, a) =>
            {
                SetFirmaTecnico(a.Bitmap, result =>
                {
                    if (result)
                    {
                        SnackbarHelper.ShowSuccess(this.RootView, GetString(Resource.String.message_signature_saved));
                        SetModificatoNonSincronizzato();
                    }
                    else
                    {
                        SnackbarHelper.ShowError(this.RootView, GetString(Resource.String.message_signature_save_error));
                    }
                    BindDataToViewTabFirme();
                });
            };
            dlg.Show();
        }
        /// <summary>
        /// After confirmation, deleting stores an empty string in the client signature column only.
        /// The row itself and the technician signature stay.
        /// </summary>
        public virtual void ActionDeleteFirmaCliente()
        {
            AlertDialogHelper.ConfirmAction(
                this,
                Resource.String.confirm_title,
                Resource.String.delete_signature_cliente_message,
                Resource.Drawable.alert_icon_alert,
            (s, a) =>
            {
                SetFirmaCliente(null, result =>
                {
                    if (result)
                    {
                        SnackbarHelper.ShowSuccess(this.RootView, GetString(Resource.String.message_signature_deleted));
                        SetModificatoNonSincronizzato();
                    }
                    else
                    {
                        SnackbarHelper.ShowError(this.RootView, GetString(Resource.String.message_signature_delete_error));
                    }
                    BindDataToViewTabFirme();
                });
            },
            (s, a) => { },
                Resource.String.button_yes,
                Resource.String.button_no
            );
          
        }

        /// <summary>
        /// Mirror of ActionDeleteFirmaCliente for the technician column.
        /// </summary>
        public virtual void ActionDeleteFirmaTecnico()
        {
            AlertDialogHelper.ConfirmAction(
                this,
                Resource.String.confirm_title,
                Resource.String.delete_signature_tecnico_message,
                Resource.Drawable.alert_icon_alert,
                (s, a) =>
                {
                    SetFirmaTecnico(null, result =>
                    {
                        if (result)
                        {
                            SnackbarHelper.ShowSuccess(this.RootView, GetString(Resource.String.message_signature_deleted));
                            SetModificatoNonSincronizzato();
                        }
                        else
                        {
                            SnackbarHelper.ShowError(this.RootView, GetString(Resource.String.message_signature_delete_error));
                        }
                        BindDataToViewTabFirme();
                    });
                },
                (s, a) => { },
                Resource.String.button_yes,
                Resource.String.button_no
            );
        }

        /// <summary>
        /// Encodes the bitmap as base64 PNG, or stores an empty string for null, which is how
        /// deletion works. The intervention's existing signature row is reused, so the technician
        /// signature on it is kept; without one, a new row is built, and Id 0 selects Insert over
        /// Update. A non-zero count from the write is passed to onCompleted as success.
        /// </summary>
        protected void SetFirmaCliente(Bitmap signatureBitmap, Action<bool> onCompleted = null)
        {
            var signature = "";
            if (signatureBitmap != null)
            {
                using (var stream = new MemoryStream())
                {
                    // PNG is lossless, so Android ignores the quality argument of 0 here.
                    signatureBitmap.Compress(Bitmap.CompressFormat.Png, 0, stream);
                    signature = Convert.ToBase64String(stream.ToArray());
                }
            }

            var item = firmeDao.GetByIdInterventoOffline(data.Id) ?? new Domain.Firme();
            item.IdInterventoOffline = data.Id;
            item.IdLavoro = data.IdLavoro.ParseInt32();
            item.FirmaCliente = signature;
            item.tipo = "int";

            int result = item.Id == 0 ? firmeDao.Insert(item) : firmeDao.Update(item);
            // The in-memory row is replaced before binding, so the tab shows the signature that
            // was just set.
            this.firme = item;
            BindDataToViewTabFirme();
            onCompleted?.Invoke(result != 0);
        }

        /// <summary>
        /// Same as SetFirmaCliente, but writes only the technician column and keeps the client
        /// signature already on the row.
        /// </summary>
        protected void SetFirmaTecnico(Bitmap signatureBitmap, Action<bool> onCompleted = null)
        {
            var signature = "";
            if (signatureBitmap != null)
            {
                using (var stream = new MemoryStream())
                {
                    signatureBitmap.Compress(Bitmap.CompressFormat.Png, 0, stream);
                    signature = Convert.ToBase64String(stream.ToArray());
                }
            }

            var item = firmeDao.GetByIdInterventoOffline(data.Id) ?? new Domain.Firme();
            item.IdInterventoOffline = data.Id;
            item.IdLavoro = data.IdLavoro.ParseInt32();
            item.FirmaTecnico = signature;
            item.tipo = "int";

            int result = item.Id == 0 ? firmeDao.Insert(item) : firmeDao.Update(item);
            this.firme = item;
            BindDataToViewTabFirme();
            onCompleted?.Invoke(result != 0);
        }

        /// <summary>
        /// Edits only lines already loaded into dettagli; an id of 0, or one not in the list, does
        /// nothing. The spare-parts tab is selected before the dialog opens.
        /// </summary>
        public virtual void ActionEditRicambio(int id)
        {
            var item = id == 0 ? null : this.dettagli?.FirstOrDefault(x => x.Id == id);
            if (item == null)
            {
                return;
            }
            TabLayoutHelper.EnsureSelected(TabLayout, TabPanelResourceIds, Resource.Id.tabPanelRicambi);
            ShowDialogRicambio(item);
        }

        /// <summary>
        /// Same lookup for cost rows in costiDipendenti, opening the technician dialog on the costs
        /// tab.
        /// </summary>
        public virtual void ActionEditCostoDipendente(int id)
        {
            var item = id == 0 ? null : this.costiDipendenti?.FirstOrDefault(x => x.Id == id);
            if (item == null)
            {
                return;
            }
            TabLayoutHelper.EnsureSelected(TabLayout, TabPanelResourceIds, Resource.Id.tabPanelCostiDipendenti);
            ShowDialogTecnico(item);
        }

        /// <summary>
        /// Pulls the widgets into data and marks the record modified and unsynchronized before
        /// writing. When the status is 2 and no end date is stored, the user is asked first: yes
        /// stamps the end date with the current time and position and then saves; no saves nothing
        /// and does not call onCompleted. Any other state saves straight away.
        /// </summary>
        public override void ActionSave(Action<bool> onCompleted = null)
        {
            KeyboardHelper.HideKeyboard(Window);

            BindViewToData();

            data.Sincronizzato = "0";
            data.Modificato = "1";

            // A missing or non-numeric status counts as 1, so it does not trigger the end-date
            // prompt.
            var interventoSospeso = data.InterventoSospeso.ParseInt32(1);
            // EndDate uses the yyyy-MM-dd HH:mm:ss pattern, the same pattern written below when
            // the end is stamped.
            var enDateTime = data.EndDate.ParseNullableDateTime("yyyy-MM-dd HH:mm:ss");
            // Solo se sto confermando la chusura dell'intervento e non è gia specificata la data di fine intervento e non l'ha specificata prima, aggiungo la data di fine intervento
            if (interventoSospeso == 2 && !enDateTime.HasValue)
            {
                AlertDialogHelper.ConfirmAction(
                    this,
                    Resource.String.alert_message_end_intervention,
                    Resource.String.alert_message_update_date_of_end_intervention,
                    Resource.Drawable.alert_icon_alert,
                    (senderAlert, args) =>
                    {
                        // Without a helper or a location fix, latitude and longitude stay null,
                        // and the end date is saved with null coordinates.
                        var currentLocation = LocationHelper?.GetCurrentLocation();
                        var lat = currentLocation?.Latitude;
                        var lng = currentLocation?.Longitude;

                        decimal? decLatitude = lat.HasValue ? (decimal?)lat.Value : null;
                        decimal? decLongitude = lng.HasValue ? (decimal?)lng.Value : null;

                        var now = DateTime.Now;

                        data.EndDate = now.ToString("yyyy-MM-dd HH:mm:ss");
                        // Coordinates are written as text using
                        // MySqlFormat.GeoCoordinateFormatInfo, so the separators come from that
                        // format info rather than from the device culture.
                        data.latEndDate = decLatitude != null ? string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", decLatitude) : null;
                        data.lonEndDate = decLongitude != null ? string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", decLongitude) : null;

                        var result = DoSave();
                        onCompleted?.Invoke(result);
                    },
                    (senderAlert, args) => { },
                    Resource.String.button_yes,
                    Resource.String.button_no
                );
                return;
            }
            var finalResult = DoSave();
            onCompleted?.Invoke(finalResult);
        }
        /// <summary>
        /// Needs a saved intervention. It inserts a new receipt linked to the intervention's client
        /// and job, with a payment method derived from the collection type, then opens the receipt
        /// form on it. An id of 0 from Insert means the insert failed, and the form is not opened.
        /// </summary>
        public void ActionGeneraScontrino(Action<bool> onCompleted = null)
        {
            if (IsTransient())
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.message_save_intervento_before_adding_detail);
                return;
            }

            var tipoIncassoId = (InterventoTipoIncassoValues)data.TipoIncasso.ParseInt32(); //  2 - ASSEGNO; 1 - CONTANTI; 3 - CARTA DI CREDITO; 0 - NIENTE
            var scontrino = new Domain.Scontrini();
            scontrino.IdCliente = data.IDcliente.ParseInt32();
            scontrino.IdLavoro = data.IdLavoro.ParseInt32();
            // This maps the collection type to the receipt's payment code (ScontrinoMetodoPagamentoValues):
            // POS→3, cash→1, cheque→2. Anything else, including "nothing", becomes 1. These codes differ
            // from the InterventoTipoIncassoValues numbering.
            scontrino.TipoPagamento = tipoIncassoId == InterventoTipoIncassoValues.Pos ? (int)ScontrinoMetodoPagamentoValues.PagamentoElettronico : tipoIncassoId == InterventoTipoIncassoValues.Contanti ? (int)ScontrinoMetodoPagamentoValues.Contanti : tipoIncassoId == InterventoTipoIncassoValues.Assegno ? (int)ScontrinoMetodoPagamentoValues.Assegni : (int)ScontrinoMetodoPagamentoValues.Contanti;
            var id = new LeggiScontrini().Insert(scontrino);
            if (id == 0)
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.message_receipt_added_error);
                return;
            }

            StartScontrinoFormActivity(id);
        }

        /// <summary>
        /// The receipt id travels as a string extra named id, the same key this activity reads in
        /// LoadViewData. Request code 2 identifies the result when the receipt form returns.
        /// </summary>
        private void StartScontrinoFormActivity(int id)
        {
            var intent = new Intent(this, typeof(Activities.Forms.ScontrinoFormActivity));
            intent.PutExtra("id", Convert.ToString(id.ToString()));
            StartActivityForResult(intent, 2);
        }
        /// <summary>
        /// Inserts when the record has no Id yet, otherwise updates. A non-zero result counts as
        /// success: the linked appointment's state is updated and a fresh snapshot is taken, so
        /// HasPendingChanges reports false until the next edit.
        /// </summary>
        protected bool DoSave()
        {
            bool isInsert = IsTransient();

            var result = isInsert ? dao.Insert(this.data) : dao.Update(this.data);
            if (result != 0)
            {
                AggiornaStatoAppuntamento();
                dataOriginal = data.Clone();
                SnackbarHelper.ShowSuccess(this.RootView, Resource.String.message_save_success);
            }
            else
            {
                SnackbarHelper.ShowError(this.RootView, Resource.String.message_save_error);
            }

            return result != 0;
        }

        /// <summary>
        /// Copies the intervention state onto its appointment: 2 becomes Effettuato, 1 Sospeso, 9
        /// InLavorazione, and every other value Effettuato too. Example: state 10 marks the
        /// appointment Effettuato. A non-numeric IDAGENDA or a missing appointment stops here;
        /// otherwise the appointment is flagged modified and unsynchronized.
        /// </summary>
        protected void AggiornaStatoAppuntamento()
        {
            if (!int.TryParse(data.IDAGENDA, out var id))
            {
                return;
            }
            // A missing or non-numeric status counts as 1 and gives Sospeso.
            var interventoSospeso = data.InterventoSospeso.ParseInt32(1);
            var stato =
                interventoSospeso == 2 ? AppuntamentoStatoValues.Effettuato.Value :
                interventoSospeso == 1 ? AppuntamentoStatoValues.Sospeso.Value :
                interventoSospeso == 9 ? AppuntamentoStatoValues.InLavorazione.Value :
                AppuntamentoStatoValues.Effettuato.Value;
            var agenda = this.agendaDao.GetById(id.ToString());
            if (agenda == null)
            {
                return;
            }
            agenda.annota = stato;
            agenda.Modificato = "1";
            agenda.Sincronizzato = "0";
            agendaDao.Update(agenda);
        }

        /// <summary>
        /// When the widgets hold changes not yet in the snapshot, the record is saved first and
        /// synced only if the save reports success. A declined end-date prompt never calls back, so
        /// it skips the sync as well. Without pending changes the record syncs at once.
        /// </summary>
        public void ActionSincronizza(Action<bool> onCompleted = null)
        {
            if (IsTransient())
            {
                onCompleted?.Invoke(false);
            }

            // HasPendingChanges also copies the widgets into data.
            if (HasPendingChanges())
            {
                Action<bool> doSync = (result) =>
                {
                    if (result)
                    {
                        Sincronizza(onCompleted);
                    }
                };
                ActionSave(doSync);
                return;
            }
            Sincronizza(onCompleted);
        }

        /// <summary>
        /// Sends this intervention, by its offline Id, through CodLAVDAL. On success everything is
        /// reloaded and rebound, so the form shows what the sync left in the local store.
        /// </summary>
        protected void Sincronizza(Action<bool> onCompleted = null)
        {
            var manager = new CodLAVDAL();
            var result = manager.SincronizzaIntervento(data.Id);
            if (result)
            {
                LoadAndBindViewData();
                SnackbarHelper.ShowSuccess(this.RootView, Resource.String.message_sync_success);
            }
            else
            {
                SnackbarHelper.ShowError(this.RootView, Resource.String.message_sync_error);
            }
            onCompleted?.Invoke(true);
        }

        //editor action fine costi
        protected void FieldCostoOnEditorAction(object sender, TextView.EditorActionEventArgs eventArgs)
        {

            // Only the key-down Enter event, or a soft keyboard action without a key event, of a
            // price field commits the value. Key-up events and other fields are ignored.
            if (eventArgs.Event == null || (eventArgs.Event.Action == KeyEventActions.Down && eventArgs.Event.KeyCode == Keycode.Enter))
            {
                // Only the price fields commit through the keyboard action; any other field
                // returns without hiding the keyboard.
                switch (((View)sender).Id)
                {
                    case Resource.Id.fieldIntervento_ImportoBollino:
                    case Resource.Id.fieldIntervento_ImportoBollinoIvaInclusa:
                    case Resource.Id.fieldIntervento_ImportoRicevuta:
                    case Resource.Id.fieldIntervento_ImportoLavoro:
                    case Resource.Id.fieldIntervento_ImportoLavoroIvaInclusa:
                    case Resource.Id.fieldIntervento_ImportoAcconto:
                    case Resource.Id.fieldIntervento_ImportoDirittoDiChiamata:
                    case Resource.Id.fieldIntervento_ImportoDirittoDiChiamataIvaInclusa:
                        break;
                    default:
                        return;
                }
                KeyboardHelper.HideKeyboard(Window);

                // The keyboard is hidden before recalculating, and the field's id picks the branch
                // in AggiornaCosti.
                AggiornaCosti(((View)sender).Id);
            }
        }

        /// <summary>
        /// Turns one edited price control into a change of data, followed by RicalcolaCosti.
        /// Net-amount fields are stored as typed, VAT-inclusive fields are first converted back to
        /// net, and the receipt field makes labour the derived value instead. The summary is
        /// rebound only when something changed, and a VAT spinner that caused the change is not
        /// rebuilt while the user is using it.
        /// </summary>
        private void AggiornaCosti(int controlId)
        {
            var updated = false;
            var bindCodiceIVa = true;
            var bindBollinoCodiceIva = true;
            switch (controlId)
            {
                case Resource.Id.fieldIntervento_CodiceIvaId:
                    {
                        // The selected key is compared with the stored code, so picking the same
                        // VAT entry again does nothing.
                        var codiceIvaKey = fieldCodiceIvaId.GetSelectedKey();
                        if (codiceIvaKey != data.Idiva)
                        {
                            data.Idiva = codiceIvaKey;
                            RicalcolaCosti();
                            updated = true;
                            bindCodiceIVa = false;
                        }
                    }
                    break;
                case Resource.Id.fieldIntervento_BollinoCodiceIvaId:
                    {
                        var codiceIvaKey = fieldBollinoCodiceIvaId.GetSelectedKey();
                        if (codiceIvaKey != data.IdIvaBollino)
                        {
                            data.IdIvaBollino = codiceIvaKey;
                            RicalcolaCosti();
                            updated = true;
                            bindBollinoCodiceIva = false;
                        }
                    }
                    break;
                case Resource.Id.fieldIntervento_ImportoRicevuta:
                    {
                        // Skips when the text equals the stored string; otherwise the value is
                        // parsed, reformatted and stored.
                        if (fieldImportoRicevuta.Text != data.ImportoRicevuta)
                        {
                            data.ImportoRicevuta = FormatHelper.FormatDouble(this.fieldImportoRicevuta.Text
                                .ParseDoubleOrDefault());
                            // The receipt total is taken as given, and RicalcolaCosti derives the
                            // labour amount from it.
                            RicalcolaCosti(ricalcolaDaImportoRicevuta: true);
                            updated = true;
                        }
                    }
                    break;
                case Resource.Id.fieldIntervento_ImportoBollino:
                    {
                        // calcola importo Ivato
                        if (fieldImportoBollino.Text != data.ImportoBollino)
                        {
                            data.ImportoBollino = FormatHelper.FormatDouble(this.fieldImportoBollino.Text
                                .ParseDoubleOrDefault());
                            RicalcolaCosti();
                            updated = true;
                        }
                    }
                    break;
                case Resource.Id.fieldIntervento_ImportoBollinoIvaInclusa:
                    {
                        // calcola importo
                        var (ivaIdBollino, ivaBollino) = GetIvaBollinoByIdOrDefault(data.IdIvaBollino.ParseInt32());
                        // The VAT-inclusive stamp amount is converted back to net using the stamp
                        // rate, which falls back to the N1 entry when the stored code is unknown.
                        // Example: 24.40 at 22% gives 24.40 × 100 / 122 = 20.00. This branch
                        // recalculates even when the text is unchanged.
                        var bollino = fieldImportoBollinoIvaInclusa.Text
                            .ParseDoubleOrDefault();
                        var bollinoNettoIva = Math.Round(bollino * 100 / (100 + ivaBollino), 2, MidpointRounding.AwayFromZero);
                        data.ImportoBollino = FormatHelper.FormatDouble(bollinoNettoIva);
                        RicalcolaCosti();
                        updated = true;
                    }
                    break;
                case Resource.Id.fieldIntervento_ImportoAcconto:
                    {
                        if (fieldImportoAcconto.Text != data.Acconto)
                        {
                            data.Acconto = FormatHelper.FormatDouble(this.fieldImportoAcconto.Text
                                .ParseDoubleOrDefault());
                            RicalcolaCosti();
                            updated = true;
                        }
                    }
                    break;
                case Resource.Id.fieldIntervento_ImportoLavoro:
                    {
                        if (fieldImportoLavoro.Text != data.ImportoLavoro)
                        {
                            data.ImportoLavoro = FormatHelper.FormatDouble(this.fieldImportoLavoro.Text
                                .ParseDoubleOrDefault());
                            RicalcolaCosti();
                            updated = true;
                        }
                    }
                    break;
                case Resource.Id.fieldIntervento_ImportoLavoroIvaInclusa:
                    {
                        // This field uses the rate already stored in data.IVA rather than a table
                        // lookup. Example: 61.00 with IVA 22 gives 50.00 net.
                        var iva = data.IVA.ParseDoubleOrDefault();
                        var lavoro = fieldImportoLavoroIvaInclusa.Text.ParseDoubleOrDefault();
                        var lavoroNettoIva = Math.Round(lavoro * 100 / (100 + iva), 2, MidpointRounding.AwayFromZero);
                        data.ImportoLavoro = FormatHelper.FormatDouble(lavoroNettoIva);
                        RicalcolaCosti();
                        updated = true;
                    }
                    break;
                case Resource.Id.fieldIntervento_ImportoDirittoDiChiamata:
                    {
                        if (fieldImportoDirittoDiChiamata.Text != data.Importochiamata)
                        {
                            data.Importochiamata = FormatHelper.FormatDouble(this.fieldImportoDirittoDiChiamata.Text
                                .ParseDoubleOrDefault());
                            RicalcolaCosti();
                            updated = true;
                        }
                    }
                    break;
                case Resource.Id.fieldIntervento_ImportoDirittoDiChiamataIvaInclusa:
                    {
                        // Same reverse calculation for the call-out fee. Example: 36.60 with IVA
                        // 22 gives 30.00 net.
                        var iva = data.IVA.ParseDoubleOrDefault();
                        var dirittoDiChiamata = fieldImportoDirittoDiChiamataIvaInclusa.Text.ParseDoubleOrDefault();
                        var dirittoDiChiamataNettoIva = Math.Round(dirittoDiChiamata * 100 / (100 + iva), 2, MidpointRounding.AwayFromZero);
                        data.Importochiamata = FormatHelper.FormatDouble(dirittoDiChiamataNettoIva);
                        RicalcolaCosti();
                        updated = true;
                    }
                    break;
            }

            if (updated)
            {
                BindDataToViewRiepilogoCosti(bindCodiceIVa, bindBollinoCodiceIva);
            }
        }

        /// <summary>
        /// Returns the numeric rate of a VAT code. A code missing from elencoIva, including 0,
        /// yields 0.
        /// </summary>
        protected double GetAliquotaIvaById(int id)
        {
            var aliquotaIva = this.elencoIva?
                .FirstOrDefault(x => x.Idiva == id.ToString())?
                .Iva ?? "0";
            return aliquotaIva.ParseDoubleOrDefault();
        }

        protected void RicalcolaCosti(bool ricalcolaDaImportoRicevuta = false)
        {
            var intCodiceIva = data.Idiva.ParseInt32();
            var intBollinoCodiceIva = data.IdIvaBollino.ParseInt32();
            var aliquotaIva = GetAliquotaIvaById(intCodiceIva);
            var aliquotaIvaBollino = GetAliquotaIvaById(intBollinoCodiceIva);
            var ricevuta = data.ImportoRicevuta.ParseDoubleOrDefault();
            var importoLavoro = data.ImportoLavoro.ParseDoubleOrDefault();
            var importoLavoroConIva = Math.Round(importoLavoro * Convert.ToDouble((100 + aliquotaIva) / 100), 2, MidpointRounding.AwayFromZero);
            var importoDirittoChiamata = data.Importochiamata.ParseDoubleOrDefault();
            var importoDirittoChiamataConIva = Math.Round(importoDirittoChiamata * Convert.ToDouble((100 + aliquotaIva) / 100), 2, MidpointRounding.AwayFromZero);
            var importoBollino = data.ImportoBollino.ParseDoubleOrDefault();
            var importoBollinoConIva = Math.Round(importoBollino * Convert.ToDouble((100 + aliquotaIvaBollino) / 100), 2, MidpointRounding.AwayFromZero);
            var totRicambiIvaCompresa = Domain.Interventi.CalcolaTotaleRighiIvaInclusa(dettagli, true);

            if (!ricalcolaDaImportoRicevuta)
            {
                ricevuta = Math.Round(importoLavoroConIva + importoDirittoChiamataConIva + importoBollinoConIva + totRicambiIvaCompresa, 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                // Reverse mode keeps the receipt and solves for labour. Example: receipt 206.40,
                // with the other parts summing to 24.40 + 10.00 + 50.00 = 84.40, gives (206.40 −
                // 84.40) / 1.22 = 100.00. A receipt below those parts gives a negative labour
                // amount.
                var totale = Math.Round(importoDirittoChiamataConIva + importoBollinoConIva + totRicambiIvaCompresa, 2, MidpointRounding.AwayFromZero);
                importoLavoro = Math.Round((ricevuta - totale) / Convert.ToDouble((100 + aliquotaIva) / 100), 2, MidpointRounding.AwayFromZero);
            }

            // Codes are written back in their parsed numeric form, and IVA gets the rate looked up
            // now, so a code unknown to elencoIva leaves IVA at 0.
            data.Idiva = intCodiceIva.ToString();
            data.IdIvaBollino = intBollinoCodiceIva.ToString();
            data.IVA = FormatHelper.FormatDouble(aliquotaIva);
            data.ImportoRicevuta = FormatHelper.FormatDouble(ricevuta);
            data.ImportoLavoro = FormatHelper.FormatDouble(importoLavoro);
            data.ImportoBollino = FormatHelper.FormatDouble(importoBollino);
            data.TotRicambiIvaCompresa = FormatHelper.FormatDouble(totRicambiIvaCompresa);
        }

        /// <summary>
        /// Opens the date picker on a touch-down of the date field. The default date comes from the
        /// stored data.data rather than from the field's current text.
        /// </summary>
        protected void DatePickerOnTouch(object sender, Android.Views.View.TouchEventArgs eventArgs)
        {

            if (eventArgs?.Event?.Action == Android.Views.MotionEventActions.Down)
            {
                var dateField = (TextView)sender;
                switch (dateField.Id)
                {
                    case Resource.Id.fieldIntervento_Data:
                        {
                            DatePickerHelper.DateFieldOnClick(
                                this,
                                dateField,
                                defaultDate: data.data.ParseDateOrDefault(),
                                dlgTitle: GetString(Resource.String.prompt_data));
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Same for the two time fields, each defaulting to its stored time.
        /// </summary>
        protected void TimePickerOnTouch(object sender, Android.Views.View.TouchEventArgs eventArgs)
        {
            if (eventArgs?.Event?.Action == Android.Views.MotionEventActions.Down)
            {
                var textField = (TextView)sender;
                switch (textField.Id)
                {
                    case Resource.Id.fieldIntervento_OraInizio:
                        {
                            TimePickerHelper.TimeFieldOnClick(
                                this,
                                textField,
                                defaultTime: data.oreI1.ParseTimeSpanOrDefault(),
                                dlgTitle: GetString(Resource.String.prompt_time_from));
                        }
                        break;
                    case Resource.Id.fieldIntervento_OraFine:
                        {
                            TimePickerHelper.TimeFieldOnClick(
                                this,
                                textField,
                                defaultTime: data.oreI2.ParseTimeSpanOrDefault(),
                                dlgTitle: GetString(Resource.String.prompt_time_to));
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// The four signature buttons forward to the action methods without callbacks.
        /// </summary>
        private void FirmaClienteButtonOnClick(object sender, EventArgs eventArgs)
        {
            ActionInserisciFirmaCliente();
        }

        private void FirmaTecnicoButtonOnClick(object sender, EventArgs eventArgs)
        {
            ActionInserisciFirmaTecnico();
        }

        private void FirmaClienteDeleteButtonOnClick(object sender, EventArgs eventArgs)
        {
            ActionDeleteFirmaCliente();
        }

        private void FirmaTecnicoDeleteButtonOnClick(object sender, EventArgs eventArgs)
        {
            ActionDeleteFirmaTecnico();
        }
        /// <summary>
        /// The tabs are initialised before the tab layout. SetActiveTabPanel, attached by
        /// InitializeTabLayout, sets the visibility of the add buttons that InitializeTabs looks
        /// up.
        /// </summary>
        protected override void InitializeView()
        {
            base.InitializeView();

            this.fabSalvaSincronizzaLayout = FindViewById<LinearLayout>(Resource.Id.fabSalvaSincronizzaLayout);
            this.fabSalva = FindViewById<FloatingActionButton>(Resource.Id.fabSalva);
            this.fabSalva.Click += FabSalva_Click;
            this.fabSincronizza = FindViewById<FloatingActionButton>(Resource.Id.fabSincronizza);
            this.fabSincronizza.Click += FabSincronizza_Click;
            InitializeTabs();
            InitializeTabLayout();
        }

        // Metodi
        protected virtual void InitializeTabs()
        {
            InitializeTabIntervento();
            InitializeTabRicambi();
            InitializeTabCostiDipendenti();
            InitializeTabFirme();
        }
        // Metodi
        protected virtual void InitializeTabFirme()
        {
            //view signature
            this.fieldFirmaCliente = FindViewById<ImageView>(Resource.Id.fieldIntervento_FirmaCliente);
            this.fieldFirmaTecnico = FindViewById<ImageView>(Resource.Id.fieldIntervento_FirmaTecnico);

            //Firma
            this.buttonFirmaTecnico = FindViewById<Button>(Resource.Id.buttonFirmaTecnico);
            this.buttonFirmaTecnico.Click += FirmaTecnicoButtonOnClick;
            this.buttonDeleteFirmaCliente = FindViewById<Button>(Resource.Id.buttonDeleteFirmaCliente);
            this.buttonDeleteFirmaCliente.Click += FirmaClienteDeleteButtonOnClick;
            this.buttonFirmaCliente = FindViewById<Button>(Resource.Id.buttonFirmaCliente);
            this.buttonFirmaCliente.Click += FirmaClienteButtonOnClick;
            this.buttonDeleteFirmaTecnico = FindViewById<Button>(Resource.Id.buttonDeleteFirmaTecnico);
            this.buttonDeleteFirmaTecnico.Click += FirmaTecnicoDeleteButtonOnClick;
        }
        //focus change 
        protected virtual void FieldCostoOnFocusChange(object sender, Android.Views.View.FocusChangeEventArgs eventArgs)
        {
            // While BindDataToViewRiepilogoCosti rewrites the price fields, focus changes are
            // ignored, so a rebind cannot start another AggiornaCosti.
            if (isBindingDatiPrezzo)
            {
                return;
            }

            // Gaining focus clears a zero amount, so typing starts on an empty field. Losing focus
            // commits the field through AggiornaCosti, the same path as the keyboard action.
            if (eventArgs.HasFocus)
            {
                try
                {
                    var textView = (EditText)sender;
                    var value = textView.Text.ParseDoubleOrDefault();
                    if (value == 0)
                    {
                        textView.Text = "";
                    }
                }
                catch { }
            }
            else
            {
                AggiornaCosti(((View)sender).Id);
            }
        }

        /// <summary>
        /// Looks up the intervention tab's widgets and wires each price field three ways. Focus
        /// loss and the keyboard action both commit through AggiornaCosti, and an EditTextHelper
        /// text watcher runs after every change.
        /// </summary>
        protected virtual void InitializeTabIntervento()
        {
            this.fieldNominativo = FindViewById<TextView>(Resource.Id.lblIntervento_Nominativo);
            this.fieldIndirizzo = FindViewById<TextView>(Resource.Id.lblIntervento_Indirizzo);
            this.fieldApparecchio = FindViewById<TextView>(Resource.Id.lblIntervento_Apparecchio);
            this.fieldCodiceImpianto = FindViewById<TextView>(Resource.Id.lblIntervento_CodiceImpianto);
            this.fieldTipoIntervento = FindViewById<TextView>(Resource.Id.fieldIntervento_TipoIntervento);
            this.fieldTipoAttivita = FindViewById<Spinner>(Resource.Id.fieldIntervento_TipoAttivita);
            this.fieldOraInizio = FindViewById<EditText>(Resource.Id.fieldIntervento_OraInizio);
            this.fieldOraFine = FindViewById<EditText>(Resource.Id.fieldIntervento_OraFine);
            this.fieldData = FindViewById<EditText>(Resource.Id.fieldIntervento_Data);
            this.fieldStatoImpianto = FindViewById<Spinner>(Resource.Id.fieldIntervento_StatoImpianto);
            this.fieldAnomaliaRiscontrata = FindViewById<EditText>(Resource.Id.fieldIntervento_AnomaliaRiscontrata);
            this.fieldDescrizioneIntervento = FindViewById<EditText>(Resource.Id.fieldIntervento_DescrizioneIntervento);
            this.fieldNumeroProtocollo = FindViewById<EditText>(Resource.Id.fieldIntervento_NumeroProtocollo);
            this.fieldCodiceIvaId = FindViewById<Spinner>(Resource.Id.fieldIntervento_CodiceIvaId);
            this.fieldTipoPagamento = FindViewById<Spinner>(Resource.Id.fieldIntervento_TipoPagamento);
            this.fieldAliquotaIva = FindViewById<TextView>(Resource.Id.fieldIntervento_AliquotaIva);
            this.fieldBollinoCodiceIvaId = FindViewById<Spinner>(Resource.Id.fieldIntervento_BollinoCodiceIvaId);
            this.fieldBollinoAliquotaIva = FindViewById<TextView>(Resource.Id.fieldIntervento_BollinoAliquotaIva);
            this.fieldImportoRicevuta = FindViewById<EditText>(Resource.Id.fieldIntervento_ImportoRicevuta);
            this.fieldImportoBollino = FindViewById<EditText>(Resource.Id.fieldIntervento_ImportoBollino);
            this.fieldImportoBollinoIvaInclusa = FindViewById<EditText>(Resource.Id.fieldIntervento_ImportoBollinoIvaInclusa);
            this.fieldImportoAcconto = FindViewById<EditText>(Resource.Id.fieldIntervento_ImportoAcconto);
            this.fieldImportoLavoro = FindViewById<EditText>(Resource.Id.fieldIntervento_ImportoLavoro);
            this.fieldImportoLavoroIvaInclusa = FindViewById<EditText>(Resource.Id.fieldIntervento_ImportoLavoroIvaInclusa);
            this.fieldImportoDirittoDiChiamata = FindViewById<EditText>(Resource.Id.fieldIntervento_ImportoDirittoDiChiamata);
            this.fieldImportoDirittoDiChiamataIvaInclusa = FindViewById<EditText>(Resource.Id.fieldIntervento_ImportoDirittoDiChiamataIvaInclusa);
            this.fieldTotaleDettagli = FindViewById<TextView>(Resource.Id.fieldIntervento_TotaleDettagli);
            this.fieldSaldo = FindViewById<TextView>(Resource.Id.fieldIntervento_Saldo);

            //FocusChange for Costi fields
            this.fieldImportoRicevuta.FocusChange += FieldCostoOnFocusChange;
            this.fieldImportoBollino.FocusChange += FieldCostoOnFocusChange;
            this.fieldImportoBollinoIvaInclusa.FocusChange += FieldCostoOnFocusChange;
            this.fieldImportoAcconto.FocusChange += FieldCostoOnFocusChange;
            this.fieldImportoLavoro.FocusChange += FieldCostoOnFocusChange;
            this.fieldImportoLavoroIvaInclusa.FocusChange += FieldCostoOnFocusChange;
            this.fieldImportoDirittoDiChiamata.FocusChange += FieldCostoOnFocusChange;
            this.fieldImportoDirittoDiChiamataIvaInclusa.FocusChange += FieldCostoOnFocusChange;
            //EditorAction for costi fields
            this.fieldImportoRicevuta.EditorAction += FieldCostoOnEditorAction;
            this.fieldImportoBollino.EditorAction += FieldCostoOnEditorAction;
            this.fieldImportoBollinoIvaInclusa.EditorAction += FieldCostoOnEditorAction;
            this.fieldImportoAcconto.EditorAction += FieldCostoOnEditorAction;
            this.fieldImportoLavoro.EditorAction += FieldCostoOnEditorAction;
            this.fieldImportoLavoroIvaInclusa.EditorAction += FieldCostoOnEditorAction;
            this.fieldImportoDirittoDiChiamata.EditorAction += FieldCostoOnEditorAction;
            this.fieldImportoDirittoDiChiamataIvaInclusa.EditorAction += FieldCostoOnEditorAction;
            this.fieldImportoRicevuta.EditorAction += FieldCostoOnEditorAction;
            this.fieldImportoBollino.EditorAction += FieldCostoOnEditorAction;
            this.fieldImportoBollinoIvaInclusa.EditorAction += FieldCostoOnEditorAction;
            this.fieldImportoAcconto.EditorAction += FieldCostoOnEditorAction;
            this.fieldImportoLavoro.EditorAction += FieldCostoOnEditorAction;
            this.fieldImportoLavoroIvaInclusa.EditorAction += FieldCostoOnEditorAction;
            this.fieldImportoDirittoDiChiamata.EditorAction += FieldCostoOnEditorAction;
            this.fieldImportoDirittoDiChiamataIvaInclusa.EditorAction += FieldCostoOnEditorAction;
            //AfterTextChanged for costi fields
            this.fieldImportoRicevuta.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldImportoBollino.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldImportoBollinoIvaInclusa.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldImportoAcconto.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldImportoLavoro.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldImportoLavoroIvaInclusa.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldImportoDirittoDiChiamata.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldImportoDirittoDiChiamataIvaInclusa.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;


            // Each VAT spinner gets a touch handler that arms its user-selected flag and a
            // selection handler that consumes it.
            this.fieldCodiceIvaId.ItemSelected += FieldCodiceIvaIdOnItemSelected;
            this.fieldCodiceIvaId.Touch += FieldCodiceIvaIdOnTouch;
            this.fieldBollinoCodiceIvaId.ItemSelected += FieldBollinoCodiceIvaIdOnItemSelected;
            this.fieldBollinoCodiceIvaId.Touch += FieldBollinoCodiceIvaIdOnTouch;

            fieldTipoIncasso = FindViewById<Spinner>(Resource.Id.fieldIntervento_TipoIncasso);
            fieldInterventoSospeso = FindViewById<Spinner>(Resource.Id.fieldIntervento_InterventoSospeso);
            imageViewOraInizio = FindViewById<ImageView>(Resource.Id.ImageViewOraInizio);
            imageViewOraFine = FindViewById<ImageView>(Resource.Id.ImageViewOraFine);
            imageViewData = FindViewById<ImageView>(Resource.Id.ImageViewData);

            // The date and time fields are disabled and take no keyboard input. Their values come
            // from the picker fragments opened by the three icons.
            this.fieldData.Enabled = false;
            this.fieldData.InputType = InputTypes.Null;
            this.fieldData.Touch += DatePickerOnTouch;
            this.fieldOraInizio.Enabled = false;
            this.fieldOraInizio.InputType = InputTypes.Null;
            this.fieldOraInizio.Touch += TimePickerOnTouch;
            this.fieldOraFine.Enabled = false;
            this.fieldOraFine.InputType = InputTypes.Null;
            this.fieldOraFine.Touch += TimePickerOnTouch;
            this.imageViewOraInizio.Click += ImageViewOraInizio_Click;
            this.imageViewOraFine.Click += ImageViewOraFine_Click;
            this.imageViewData.Click += ImageViewData_Click;

            this.fieldCodiceIvaId.ItemSelected += FieldCodiceIvaIdOnItemSelected;
            this.fieldStatoImpianto.ItemSelected += FieldStatoImpianto_ItemSelected;
            this.fieldTipoIncasso.ItemSelected += FieldTipoIncasso_ItemSelected;
            this.fieldInterventoSospeso.ItemSelected += FieldInterventoSospeso_ItemSelected;
        }

        /// <summary>
        /// The add button may be absent from the layout, so it is wired only when found.
        /// </summary>
        protected virtual void InitializeTabRicambi()
        {
            this.listViewRicambi = FindViewById<ListView>(Resource.Id.listViewRicambi);
            this.listViewRicambi.ItemClick += ListViewRicambi_ItemClick;
            this.fabAddNewRicambio = FindViewById<FloatingActionButton>(Resource.Id.fabAddNewRicambio);
            if (this.fabAddNewRicambio != null)
            {
                this.fabAddNewRicambio.Click += FabAddNewRicambio_Click;
            }
        }

        protected virtual void InitializeTabCostiDipendenti()
        {
            this.listViewTecnici = FindViewById<ListView>(Resource.Id.listViewTecnici);
            this.listViewTecnici.ItemClick += ListViewTecnici_ItemClick;
            this.fabAddNewTecnico = FindViewById<FloatingActionButton>(Resource.Id.fabAddNewTecnico);
            if (this.fabAddNewTecnico != null)
            {
                this.fabAddNewTecnico.Click += FabAddNewTecnico_Click;
            }
        }

        private void FabAddNewRicambio_Click(object sender, EventArgs eventArgs)
        {
            ActionAddNewRicambio();
        }

        private void FabAddNewTecnico_Click(object sender, EventArgs eventArgs)
        {
            ActionAddNewCostoDipendente();
        }

        /// <summary>
        /// Creates one tab per panel id, titled from the string array at the same index, or with
        /// the index itself when the array is shorter. Example: four panels and three titles give a
        /// last tab titled 3. Panels not found in the layout are left out of TabPanels.
        /// </summary>
        protected void InitializeTabLayout()
        {
            this.TabLayout = FindViewById<TabLayout>(this.TabLayoutResourceId);

            var tabTitlesArray = Resources.GetStringArray(TabTitlesArrayResourceId) ?? Array.Empty<string>();
            for (var i = 0; i < (TabPanelResourceIds?.Length ?? 0); i++)
            {
                var text = tabTitlesArray.ElementAtOrDefault(i) ?? i.ToString();
                TabLayout.AddTab(TabLayout.NewTab().SetText(text));
            }
            this.TabPanels = new List<LinearLayout>();
            foreach (var resourceId in TabPanelResourceIds)
            {
                var panel = FindViewById<LinearLayout>(resourceId);
                if (panel != null)
                {
                    this.TabPanels.Add(panel);
                }
            }

            // Reselecting a tab runs the same handler, so the panel and buttons are applied again.
            TabLayout.TabSelected += (s, a) => SetActiveTabPanel(a.Tab.Position);
            TabLayout.TabReselected += (s, a) => SetActiveTabPanel(a.Tab.Position);

            // The scroll view is looked up before the first selection because SetActiveTabPanel
            // passes it to the helper.
            TabContainerScrollView = FindViewById<NestedScrollView>(TabContainerScrollViewResourceId);
            TabLayoutHelper.SelectActiveTabByPosition(TabLayout, ActiveTabIndexDefault);
        }

        /// <summary>
        /// Shows the panel at this position and only that tab's buttons: save and sync on the
        /// intervention tab, and the add buttons on the spare-parts and costs tabs.
        /// </summary>
        protected virtual void SetActiveTabPanel(int position)
        {
            TabLayoutHelper.SetActiveTabPanel(position, TabPanels, TabContainerScrollView);
            this.fabSalvaSincronizzaLayout.Visibility = position == TabLayoutHelper.GetTabIndexById(TabPanelResourceIds, Resource.Id.tabPanelIntervento)
                    ? ViewStates.Visible
                    : ViewStates.Gone;
            this.fabAddNewRicambio.Visibility = position == TabLayoutHelper.GetTabIndexById(TabPanelResourceIds, Resource.Id.tabPanelRicambi)
                ? ViewStates.Visible
                : ViewStates.Gone;
            this.fabAddNewTecnico.Visibility = position == TabLayoutHelper.GetTabIndexById(TabPanelResourceIds, Resource.Id.tabPanelCostiDipendenti)
                ? ViewStates.Visible
                : ViewStates.Gone;
        }

        /// <summary>
        /// Copies the widgets into the shared data object through GetViewData.
        /// </summary>
        protected override void BindViewToData()
        {
            GetViewData(ref data);
        }
        
        /// <summary>
        /// Binds each tab from the state loaded by LoadViewData. The intervention tab's price
        /// summary also writes the resolved VAT code and rate back into data.
        /// </summary>
        protected override void BindDataToView()
        {
            base.BindDataToView();
            BindDataToViewTabIntervento();
            BindDataToViewTabCostiDipendenti();
            BindDataToViewTabRicambi();
            BindDataToViewTabFirme();
        }

        /// <summary>
        /// Signatures are stored as base64 PNG. A missing or non-base64 value becomes an empty byte
        /// array before conversion, which covers deleted signatures stored as an empty string.
        /// </summary>
        protected virtual void BindDataToViewTabFirme()
        {
            var cliente = firme.FirmaCliente.IsBase64Encoded() ? Convert.FromBase64String(firme.FirmaCliente) : Array.Empty<byte>();
            var tecnico = firme.FirmaTecnico.IsBase64Encoded() ? Convert.FromBase64String(firme.FirmaTecnico) : Array.Empty<byte>();
            fieldFirmaCliente.SetImageBitmap(cliente.BytesToBitmap());
            fieldFirmaTecnico.SetImageBitmap(tecnico.BytesToBitmap());
        }

        /// <summary>
        /// Left empty, so this form shows no validation summaries.
        /// </summary>
        protected override void BindDataToViewValidationSummaries()
        {

        }
        /// <summary>
        /// Rebuilds the three resource-backed spinner adapters on every bind. It then copies the
        /// record's texts and selections into the widgets and finishes with the price summary.
        /// </summary>
        protected virtual void BindDataToViewTabIntervento()
        {
            var interventoSospesoAdapter = ArrayAdapter.CreateFromResource(
            this, Resource.Array.intervento_sospeso_values_caption, Android.Resource.Layout.SimpleSpinnerItem);

            interventoSospesoAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

            fieldInterventoSospeso.Adapter = interventoSospesoAdapter;

            var statoImpiantoAdapter = ArrayAdapter.CreateFromResource(
            this, Resource.Array.intervento_stato_impianto, Android.Resource.Layout.SimpleSpinnerItem);

            statoImpiantoAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

            fieldStatoImpianto.Adapter = statoImpiantoAdapter;

            var tipoIncassoAdapter = ArrayAdapter.CreateFromResource(
            this, Resource.Array.scontrino_tipo_incasso, Android.Resource.Layout.SimpleSpinnerItem);

            tipoIncassoAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

            fieldTipoIncasso.Adapter = tipoIncassoAdapter;

            fieldNominativo.Text = data.AnagraficaCliente ?? "";
            // Null parts concatenate as empty text, so a record with no address shows only the
            // separators.
            fieldIndirizzo.Text = data.AnagraficaIndirizzo + ", " + data.AnagraficaComune + " - " + data.AnagraficaCap + " - " + data.AnagraficaProvincia;
            fieldNominativo.Text = data.AnagraficaCliente??"";
            fieldOraInizio.Text = data.oreI1 ?? "";
            fieldOraFine.Text = data.oreI2 ?? "";
            fieldData.Text = data.data ?? "";


            // Activity types come from the enum options, keyed by their key as text. The stored
            // TipoAttivita selects the position of the matching key, or -1 when it is empty or
            // unknown, and the spinner gets a placeholder entry with an empty key.
            var tipiAttivita = new AlveRen.Domain.SeedWork.ValueOptions.EnumOptionsProvider<InterventoTipoAttivitaValues>().GetValueDisplayOptions().ToDictionary(x => x.Key.ToString(), x => x.Value);
            var tipoAttivitaPosition = String.IsNullOrEmpty(data.TipoAttivita) ? -1 : tipiAttivita.ContainsKey(data.TipoAttivita)
                ? tipiAttivita.Keys.ToList().IndexOf(data.TipoAttivita) : -1;
            fieldTipoAttivita.SetAdapter(tipiAttivita.ToList(), new KeyValuePair<string, string>("", "Seleziona tipo attivita..."));
            fieldTipoAttivita.SetSelectedByIndex(tipoAttivitaPosition);

            // ContrattoSiNo values 1 to 4 select positions 0 to 3; anything else, including
            // non-numeric text, selects position 0. GetViewData maps positions back to 1 to 4, so
            // an unknown stored value is written back as 1 on the next save.
            fieldStatoImpianto.SetSelection(int.TryParse(data.ContrattoSiNo, out var ctsino)
                ? ctsino == 1 ? 0 :
                ctsino == 2 ? 1 :
                ctsino == 3 ? 2 :
                ctsino == 4 ? 3 : 0 : 0);
            fieldAnomaliaRiscontrata.Text = data.AnomaliaRiscontrata ?? "";
            fieldDescrizioneIntervento.Text = data.deslav ?? "";
            fieldNumeroProtocollo.Text = data.NrRicevuta ?? "";
            
            // The collection type is stored as the spinner position itself, and GetViewData writes
            // the position back, so the order of the resource array fixes the stored numbers.
            var tipoIncasso = int.TryParse(data.TipoIncasso, out var ti) ? ti : 0;
            fieldTipoIncasso.SetSelection(tipoIncasso);

            // Maps the stored state to a spinner position and header text. Several codes share a
            // position: 1 and 11 use 0, 3 and 6 use 2, 4 and 7 use 3, 5 and 8 use 4. GetViewData
            // maps positions back to 1, 2, 3, 4, 5, 9, 10 and 12, so saving a record with code 6
            // stores 3, and code 11 stores 1. Any other value sets neither the spinner nor the
            // header text.
            switch (data.InterventoSospeso)
            {
                case "1":
                    fieldInterventoSospeso.SetSelection(0);
                    fieldTipoIntervento.Text = "INTERVENTO SOSPESO";
                    break;
                case "2":
                    fieldInterventoSospeso.SetSelection(1);
                    fieldTipoIntervento.Text = "INTERVENTO EFFETTUATO";
                    break;
                
                case "3":
                    fieldInterventoSospeso.SetSelection(2);
                    fieldTipoIntervento.Text = "INTERVENTO IN GARANZIA";
                    break;
                
                case "4":
                    fieldInterventoSospeso.SetSelection(3);
                    fieldTipoIntervento.Text = "INTERVENTO 1 ^ ACCENSIONE";
                    break;
                
                case "5":
                    fieldInterventoSospeso.SetSelection(4);
                    fieldTipoIntervento.Text = "INTERVENTO DA CONTRATTO GARANZIA C / DITTA";
                    break;
                
                case "6":
                    fieldInterventoSospeso.SetSelection(2);
                    fieldTipoIntervento.Text = "INTERVENTO IN GARANZIA";
                    break;

                case "7":
                    fieldInterventoSospeso.SetSelection(3);
                    fieldTipoIntervento.Text = "INTERVENTO 1 ^ ACCENSIONE";
                    break;
                
                case "8":
                    fieldInterventoSospeso.SetSelection(4);
                    fieldTipoIntervento.Text = "INTERVENTO DA CONTRATTO GARANZIA C/DITTA";
                    break;

                case "9":
                    fieldInterventoSospeso.SetSelection(5);
                    fieldTipoIntervento.Text = "INTERVENTO IN LAVORAZIONE";
                    break;
                
                case "10":
                    fieldInterventoSospeso.SetSelection(6);
                    fieldTipoIntervento.Text = "ANNULLATO";
                    break;
                
                case "11":
                    fieldInterventoSospeso.SetSelection(0);
                    fieldTipoIntervento.Text = "INTERVENTO DA PREVENTIVO";
                    break;
                
                case "12":
                    fieldInterventoSospeso.SetSelection(7);
                    fieldTipoIntervento.Text = "INTERVENTO DA CONTRATTO MANUTENZIONE";
                    break;
            }

            BindDataToViewRiepilogoCosti();
        }

        /// <summary>
        /// Acts only on a selection armed by a touch. The flag is cleared first, so a later
        /// selection made in code is ignored.
        /// </summary>
        private void FieldCodiceIvaIdOnItemSelected(object sender, AdapterView.ItemSelectedEventArgs eventArgs)
        {
            if (fieldCodiceIvaIdUserSelected)
            {
                fieldCodiceIvaIdUserSelected = false;
                AggiornaCosti(Resource.Id.fieldIntervento_CodiceIvaId);
            }
        }
        /// <summary>
        /// Handled is left false, so the spinner still processes the touch and opens its list.
        /// </summary>
        private void FieldCodiceIvaIdOnTouch(object sender, Android.Views.View.TouchEventArgs eventArgs)
        {
            if (eventArgs?.Event?.Action == Android.Views.MotionEventActions.Down)
            {
                fieldCodiceIvaIdUserSelected = true;
            }
            eventArgs.Handled = false;
        }

        private void FieldBollinoCodiceIvaIdOnItemSelected(object sender, AdapterView.ItemSelectedEventArgs eventArgs)
        {
            if (fieldBollinoCodiceIvaIdUserSelected)
            {
                fieldBollinoCodiceIvaIdUserSelected = false;
                AggiornaCosti(Resource.Id.fieldIntervento_BollinoCodiceIvaId);
            }
        }

        private void FieldBollinoCodiceIvaIdOnTouch(object sender, Android.Views.View.TouchEventArgs eventArgs)
        {
            if (eventArgs?.Event?.Action == Android.Views.MotionEventActions.Down)
            {
                fieldBollinoCodiceIvaIdUserSelected = true;
            }
            eventArgs.Handled = false;
        }

        /// <summary>
        /// Builds a new adapter over the current list each time, so a reloaded list needs this call
        /// again to appear.
        /// </summary>
        protected virtual void BindDataToViewTabCostiDipendenti()
        {
            this.listViewTecnici.Adapter = new Activities.Forms.Adapters.InterventoFormActivityTecniciListAdapter(this, costiDipendenti);
        }

        protected virtual void BindDataToViewTabRicambi()
        {
            this.listViewRicambi.Adapter = new Activities.Forms.Adapters.InterventoFormActivityDettagliListAdapter(this, dettagli);
        }

        /// <summary>
        /// Resolves a VAT code to a code and rate: the entry with this id if present, otherwise the
        /// entry whose Predefinita is "True", otherwise (0, 0). Example: id 0 gets the default
        /// entry whenever one exists.
        /// </summary>
        protected Tuple<int, double> GetIvaByIdOrDefault(int id)
        {
            var codiceIva = 0;
            var aliquotaIva = 0d;
            var iva = id != 0 ? elencoIva?.FirstOrDefault(x => x.Idiva == id.ToString()) : null;
            var ivaPredefinita = elencoIva?.FirstOrDefault(x => x.Predefinita == "True");
            if (iva != null)
            {
                aliquotaIva = iva.Iva.ParseDoubleOrDefault();
                codiceIva = iva.Idiva.ParseInt32();
            }
            else if (ivaPredefinita != null)
            {
                codiceIva = ivaPredefinita.Idiva.ParseInt32();
                aliquotaIva = ivaPredefinita.Iva.ParseDoubleOrDefault();
            }
            return new Tuple<int, double>(codiceIva, aliquotaIva);
        }

        /// <summary>
        /// Same resolution for the stamp VAT, but the fallback is the first entry whose Natura is
        /// "N1" instead of the default entry.
        /// </summary>
        protected Tuple<int, double> GetIvaBollinoByIdOrDefault(int id)
        {
            var codiceIva = 0;
            var aliquotaIva = 0d;
            var iva = id != 0 ? elencoIva?.FirstOrDefault(x => x.Idiva == id.ToString()) : null;
            var ivaPercentuale = elencoIva?.FirstOrDefault(x => x.Natura == "N1");
            if (iva != null)
            {
                aliquotaIva = iva.Iva.ParseDoubleOrDefault();
                codiceIva = iva.Idiva.ParseInt32();
            }
            else if (ivaPercentuale != null)
            {
                codiceIva = ivaPercentuale.Idiva.ParseInt32();
                aliquotaIva = ivaPercentuale.Iva.ParseDoubleOrDefault();
            }
            return new Tuple<int, double>(codiceIva, aliquotaIva);
        }

        /// <summary>
        /// Runs with isBindingDatiPrezzo set, so the focus handlers ignore the rewrites. It
        /// resolves both VAT codes, writes the main code and rate back into data, and optionally
        /// rebuilds the two VAT spinners. It also rebuilds the payment spinner and shows net and
        /// VAT-inclusive amounts recomputed from the stored net values.
        /// </summary>
        protected void BindDataToViewRiepilogoCosti(bool bindCodiceIvaId = true, bool bindBollinoCodiceIvaId = true)
        {
            isBindingDatiPrezzo = true;

            // Keeps one option per Idiva (the first row of each), drops empty ids and sorts by
            // description. Grouping first keeps ToDictionary from meeting a duplicate key.
            var tipiIva = elencoIva
                .GroupBy(x => x.Idiva)
                .Select(x => x.First())
                .Where(x => !String.IsNullOrEmpty(x.Idiva))
                .OrderBy(x => x.DescrizioneIva)
                .Select(x => new KeyValuePair<string, string>(x.Idiva, x.DescrizioneIva))
                .ToDictionary(x => x.Key, x => x.Value);

            var (ivaId, iva) = GetIvaByIdOrDefault(data.Idiva.ParseInt32());
            // Position in the sorted option keys, or -1 when the code is 0 or not offered.
            // Example: with keys 4, 1, 7 in description order, code 7 selects position 2.
            var posIvaId = ivaId != 0 ? tipiIva.ContainsKey(ivaId.ToString()) ? tipiIva.Keys.ToList().IndexOf(ivaId.ToString()) : -1 : -1;
            data.Idiva = ivaId.ToString();
            data.IVA = iva.ToString();
            if (bindCodiceIvaId)
            {
                fieldCodiceIvaId.SetAdapter(tipiIva.ToList(), new KeyValuePair<string, string>("", "Sel. IVA"));
                fieldCodiceIvaId.SetSelectedByIndex(posIvaId);
            }

            var (ivaBolId, ivaB) = GetIvaBollinoByIdOrDefault(data.IdIvaBollino.ParseInt32());
            var posIvaBolId = ivaBolId != 0 ? tipiIva.ContainsKey(ivaBolId.ToString()) ? tipiIva.Keys.ToList().IndexOf(ivaBolId.ToString()) : -1 : -1;
            if (bindBollinoCodiceIvaId)
            {
                fieldBollinoCodiceIvaId.SetAdapter(tipiIva.ToList(), new KeyValuePair<string, string>("", "Sel. IVA bollino"));
                fieldBollinoCodiceIvaId.SetSelectedByIndex(posIvaBolId);
            }

            // Payment types follow the same distinct, non-empty, sorted pattern, keyed by
            // IdPagamento.
            var idPagamento = data.IdPAgamento.ParseInt32();
            var tipiPagamento = elencoTipoPagamento
                .GroupBy(x => x.IdPagamento)
                .Select(x => x.First())
                .Where(x => !string.IsNullOrEmpty(x.IdPagamento))
                .OrderBy(x => x.Pagamento)
                .Select(x => new KeyValuePair<string, string>(x.IdPagamento, x.Pagamento))
                .ToDictionary(x => x.Key, x => x.Value);
            var posIdPagamento = idPagamento != 0 ? tipiPagamento.ContainsKey(idPagamento.ToString()) ? tipiPagamento.Keys.ToList().IndexOf(idPagamento.ToString()) : -1 : -1;
            fieldTipoPagamento.SetAdapter(tipiPagamento.ToList(), new KeyValuePair<string, string>("", "Sel. pagamento"));
            fieldTipoPagamento.SetSelectedByIndex(posIdPagamento);

            //Totale a pagare
            var importoLavoroEuri = data.ImportoLavoro.ParseDoubleOrDefault();
            // The displayed VAT-inclusive amounts are recomputed from the stored net amounts with
            // the same rounding as RicalcolaCosti: labour and call-out with the main rate, the
            // stamp with its own rate.
            var importoLavoroConIva = Math.Round(importoLavoroEuri * Convert.ToDouble((100 + iva) / 100), 2, MidpointRounding.AwayFromZero);
            var importoChiamataEuri = data.Importochiamata.ParseDoubleOrDefault();
            var importoChiamataConIva = Math.Round(importoChiamataEuri * Convert.ToDouble((100 + iva) / 100), 2, MidpointRounding.AwayFromZero);
            var importoBollinoEuri = data.ImportoBollino.ParseDoubleOrDefault();
            var importoBollinoConIva = Math.Round(importoBollinoEuri * Convert.ToDouble((100 + ivaB) / 100), 2, MidpointRounding.AwayFromZero);
            var ricevutaEuri = data.ImportoRicevuta.ParseDoubleOrDefault();
            var accontoEuri = data.Acconto.ParseDoubleOrDefault();

            fieldAliquotaIva.Text = FormatHelper.FormatDouble(iva);
            fieldBollinoAliquotaIva.Text = FormatHelper.FormatDouble(ivaB);
            EditTextHelper.NumberDecimalEditTextSetText(fieldImportoRicevuta, FormatHelper.FormatMoneyAmount(ricevutaEuri));
            EditTextHelper.NumberDecimalEditTextSetText(fieldImportoBollino, FormatHelper.FormatMoneyAmount(importoBollinoEuri));
            EditTextHelper.NumberDecimalEditTextSetText(fieldImportoBollinoIvaInclusa, FormatHelper.FormatMoneyAmount(importoBollinoConIva));
            EditTextHelper.NumberDecimalEditTextSetText(fieldImportoAcconto, FormatHelper.FormatMoneyAmount(accontoEuri));
            EditTextHelper.NumberDecimalEditTextSetText(fieldImportoLavoro, FormatHelper.FormatMoneyAmount(importoLavoroEuri));
            EditTextHelper.NumberDecimalEditTextSetText(fieldImportoLavoroIvaInclusa, FormatHelper.FormatMoneyAmount(importoLavoroConIva));
            EditTextHelper.NumberDecimalEditTextSetText(fieldImportoDirittoDiChiamata, FormatHelper.FormatMoneyAmount(importoChiamataEuri));
            EditTextHelper.NumberDecimalEditTextSetText(fieldImportoDirittoDiChiamataIvaInclusa, FormatHelper.FormatMoneyAmount(importoChiamataConIva));
            // The lines total and the balance come from domain helpers applied to dettagli and
            // data.
            fieldTotaleDettagli.Text = FormatHelper.FormatMoneyAmount(Domain.Interventi.CalcolaTotaleRighiIvaInclusa(dettagli, true));
            fieldSaldo.Text = FormatHelper.FormatMoneyAmount(Domain.Interventi.CalcolaSaldo(data, true));

            isBindingDatiPrezzo = false;
        }

        /// <summary>
        /// Reloads the cost rows from the store, then rebinds the list.
        /// </summary>
        public virtual void LoadAndBindViewDataCostiDipendenti()
        {
            LoadViewDataCostiDipendenti();
            BindDataToViewTabCostiDipendenti();
        }

        /// <summary>
        /// The price summary is rebound too, because the lines total feeds it.
        /// </summary>
        protected virtual void LoadAndBindViewDataRicambi()
        {
            LoadViewDataRicambi();
            BindDataToViewTabRicambi();
            //Calcolo dei prezzi
            BindDataToViewRiepilogoCosti();
        }

        /// <summary>
        /// Lines and cost rows are keyed by the intervention's offline Id; a null result becomes an
        /// empty list.
        /// </summary>
        protected void LoadViewDataRicambi()
        {
            this.dettagli = dettaglioDao.GetListByIdLavoroOffline(data.Id) ?? new List<InterventiDettagli>();
        }

        protected void LoadViewDataCostiDipendenti()
        {
            this.costiDipendenti = costoDipendeteDao.GetListByIdLavoroOffline(data.Id) ?? new List<InterventiDipendenti>();
        }

        /// <summary>
        /// A null table becomes an empty list, and then every VAT lookup finds nothing.
        /// </summary>
        protected void LoadViewDataListaIva()
        {
            this.elencoIva = db.Selecttbiva() ?? new List<tbIva>();
        }

        protected void LoadViewDataListaTipiPagamento()
        {
            this.elencoTipoPagamento = db.SelecTblPagamenti() ?? new List<TblPagamenti>();
        }

        /// <summary>
        /// Read by intervention id. A missing row becomes an empty Firme, which is shown as no
        /// signatures.
        /// </summary>
        protected void LoadDataFirme()
        {
            this.firme = firmeDao.GetByIdIntervento(data.Id) ?? new Domain.Firme();
        }

        /// <summary>
        /// Technicians of the linked appointment, looked up by IDAGENDA.
        /// </summary>
        protected void LoadViewDataListaTecnici()
        {
            this.tecnici = agendaDao.GetListTecniciByIdAgenda(data.IDAGENDA);
        }

        /// <summary>
        /// Id 0 starts a new, unsaved record, and an id that is not found also yields a new one.
        /// Times are normalised with CorreggiFormatoOra before the snapshot is taken, so the
        /// normalisation alone does not count as a pending change.
        /// </summary>
        protected void LoadViewDatantervento(int id)
        {
            this.data = id == 0 ? new Domain.Interventi() : dao.GetByIdOffline(id) ?? new Domain.Interventi();
            data.oreI1 = data.oreI1.CorreggiFormatoOra();
            data.oreI2 = data.oreI2.CorreggiFormatoOra();
            data.OraData = data.OraData.CorreggiFormatoOra();
            dataOriginal = data.Clone();
        }

        /// <summary>
        /// The record is loaded first because the other loads key on its Id and IDAGENDA. The lines
        /// and the VAT table are loaded before RicalcolaCosti, which needs both.
        /// </summary>
        protected override void LoadViewData()
        {
            LoadViewDatantervento((Intent.GetStringExtra("id") ?? "").ParseInt32());
            LoadViewDataRicambi();
            LoadViewDataCostiDipendenti();
            LoadViewDataListaTecnici();
            LoadViewDataListaIva();
            LoadViewDataListaTipiPagamento();
            RicalcolaCosti();
            LoadDataFirme();
        }

        /// <summary>
        /// No result data is sent back to the caller.
        /// </summary>
        protected override Intent GetActivityResultData()
        {
            return null;
        }

        /// <summary>
        /// Copies the widgets into the record. The main VAT and payment keys go through ParseInt32
        /// and are stored as numeric text, while the stamp VAT key is stored as selected. The
        /// collection-type, state and plant spinners store codes derived from their positions.
        /// </summary>
        protected override void GetViewData(ref Domain.Interventi viewData)
        {
            viewData.NrRicevuta = this.fieldNumeroProtocollo.Text;
            viewData.data = this.fieldData.Text;
            viewData.oreI1 = this.fieldOraInizio.Text;
            viewData.oreI2 = this.fieldOraFine.Text;
            viewData.AnomaliaRiscontrata = this.fieldAnomaliaRiscontrata.Text;
            viewData.deslav = this.fieldDescrizioneIntervento.Text;

            viewData.Idiva = this.fieldCodiceIvaId.GetSelectedKey().ParseInt32().ToString();
            viewData.IVA = this.fieldAliquotaIva.Text;
            viewData.IdIvaBollino = this.fieldBollinoCodiceIvaId.GetSelectedKey();

            viewData.TipoAttivita = this.fieldTipoAttivita.GetSelectedKey();
            viewData.IdPAgamento = this.fieldTipoPagamento.GetSelectedKey().ParseInt32().ToString();
            viewData.ImportoRicevuta = this.fieldImportoRicevuta.Text;
            viewData.ImportoBollino = this.fieldImportoBollino.Text;
            viewData.Acconto = this.fieldImportoAcconto.Text;
            viewData.ImportoLavoro = this.fieldImportoLavoro.Text;
            viewData.Importochiamata = this.fieldImportoDirittoDiChiamata.Text;

            int selectedPosIncasso = this.fieldTipoIncasso.SelectedItemPosition;
            viewData.TipoIncasso = selectedPosIncasso.ToString();
            // Any collection type other than position 0 marks the intervention as paid;
            // Convert.ToString of a bool gives "True" or "False".
            viewData.Pagato = Convert.ToString(selectedPosIncasso != 0);

            int selectedPos = this.fieldInterventoSospeso.SelectedItemPosition;
            // Inverse of the mapping in BindDataToViewTabIntervento: position 5 stores 9, 6 stores
            // 10, 7 stores 12, and no selection (-1) stores 0.
            int num = selectedPos switch
            {
                0 => 1,
                1 => 2,
                2 => 3,
                3 => 4,
                4 => 5,
                5 => 9,
                6 => 10,
                7 => 12,
                _ => 0,
            };
            viewData.InterventoSospeso = num.ToString();
            int selectedPos2 = this.fieldStatoImpianto.SelectedItemPosition;
            // Positions 0 to 3 store 1 to 4; anything else stores 0.
            var num2 = selectedPos2 switch
            {
                0 => 1,
                1 => 2,
                2 => 3,
                3 => 4,
                _ => 0,
            };
            viewData.ContrattoSiNo = num2.ToString();
        }

        private void BtnStampa_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes the picked time as HH:mm, padding both parts. Example: 9:05 becomes "09:05", the
        /// format the rest of the form parses.
        /// </summary>
        private void ImageViewOraFine_Click(object sender, EventArgs e)
        {
            TimePickerFragment fragment = TimePickerFragment.NewInstance(
            delegate (TimeSpan time)
            {
                this.fieldOraFine.Text = time.Hours.ToString().PadLeft(2, '0') + ":" + time.Minutes.ToString().PadLeft(2, '0');
            });

            fragment.Show(FragmentManager, TimePickerFragment.TAG);
        }

        /// <summary>
        /// Same for the start time.
        /// </summary>
        private void ImageViewOraInizio_Click(object sender, EventArgs e)
        {
            TimePickerFragment fragment = TimePickerFragment.NewInstance(
            delegate (TimeSpan time)
            {
                this.fieldOraInizio.Text = time.Hours.ToString().PadLeft(2, '0') + ":" + time.Minutes.ToString().PadLeft(2, '0');
            });

            fragment.Show(FragmentManager, TimePickerFragment.TAG);
        }

        /// <summary>
        /// Writes the picked date as dd/MM/yyyy, the pattern ActionInserisciFirmaCliente parses.
        /// The field is looked up again by id and is the same view as fieldData.
        /// </summary>
        private void ImageViewData_Click(object sender, EventArgs e)
        {

            var eDataIntervento = FindViewById<TextView>(Resource.Id.fieldIntervento_Data);
            DatePickerFragment fragment = DatePickerFragment.NewInstance(
            delegate (DateTime time)
            {
                eDataIntervento.Text = time.ToString("dd/MM/yyyy");
            });

            fragment.Show(FragmentManager, DatePickerFragment.TAG);
        }

        /// <summary>
        /// Adapter items are JavaObjectHolder wrappers. Anything else becomes an empty line with Id
        /// 0, which ActionEditRicambio ignores.
        /// </summary>
        private void ListViewRicambi_ItemClick(object sender, ListView.ItemClickEventArgs eventArgs)
        {
            var adapter = (ListView)sender;
            var item = adapter?.Adapter?.GetItem(eventArgs.Position);
            var value = (item as JavaObjectHolder<InterventiDettagli>)?.Value ?? new InterventiDettagli();
            ActionEditRicambio(value.Id);
        }

        /// <summary>
        /// Same unwrapping for cost rows.
        /// </summary>
        private void ListViewTecnici_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs eventArgs)
        {
            var adapter = (ListView)sender;
            var item = adapter?.Adapter?.GetItem(eventArgs.Position);
            var value = (item as JavaObjectHolder<InterventiDipendenti>)?.Value ?? new InterventiDipendenti();
            ActionEditCostoDipendente(value.Id);
        }

        /// <summary>
        /// Both buttons run the same actions as the menu entries, without callbacks.
        /// </summary>
        private void FabSalva_Click(object sender, EventArgs e)
        {
            ActionSave();
        }

        private void FabSincronizza_Click(object sender, EventArgs e)
        {
            ActionSincronizza();
        }
        private void FieldTipoIncasso_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
        }

        private void FieldStatoImpianto_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
        }

        private void FieldInterventoSospeso_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
        }

        /// <summary>
        /// A record counts as unsaved while its offline Id is 0. The line, cost, signature, receipt
        /// and report actions check this first.
        /// </summary>
        protected override bool IsTransient()
        {
            return (data?.Id ?? 0) == 0;
        }

        /// <summary>
        /// Handled entries return true. Home calls OnBackPressed and then still reaches the base
        /// handler after the switch.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {
                    case Resource.Id.action_save:
                        {
                            ActionSave();
                            return true;
                        }
                    case Resource.Id.action_sync:
                        {
                            ActionSincronizza();
                            return true;
                        }
                    case Resource.Id.home:
                        {
                            OnBackPressed();
                            break;
                        }
                    case Resource.Id.action_save_report:
                        {
                            ActionSaveReport();
                            return true;
                        }
                    case Resource.Id.action_save_and_openreport:
                        {
                            ActionSaveReportAndOpen();
                            return true;
                        }
                    case Resource.Id.action_save_and_send:
                        {
                            ActionSaveReportAndSendByEmail();
                            return true;
                        }
                    case Resource.Id.action_save_and_share:
                        {
                            ActionSaveReportAndShare();
                            return true;
                        }
                    case Resource.Id.action_generate_receipt:
                        {
                            ActionGeneraScontrino();
                            return true;
                        }
                    default:
                        {
                            return base.OnOptionsItemSelected(item);
                        }
                }
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Writes only the recalculated amounts, and only for a saved record; unsaved records are
        /// skipped.
        /// </summary>
        protected void UpdateCosti()
        {
            if (IsTransient())
            {
                return;
            }
            dao.UpdateCosti(data);
        }

        /// <summary>
        /// Flags the stored row as modified and unsynchronized by its Id, without writing the rest
        /// of data.
        /// </summary>
        protected void SetModificatoNonSincronizzato()
        {
            if (IsTransient())
            {
                return;
            }
            dao.SetModificatoNonSincronizzato(data.Id);
        }

        /// <summary>
        /// Saving and deleting in the dialog both run the same refresh, since either one changes
        /// the totals.
        /// </summary>
        public void ShowDialogRicambio(InterventiDettagli item)
        {
            RigoInterventoFormDialog dlg = new RigoInterventoFormDialog(this, item);
            dlg.SaveSuccess += (s, a) => AfterRicambioEditOrDelete();
            dlg.DeleteSuccess += (s, a) => AfterRicambioEditOrDelete();
            dlg.Show();
        }

        /// <summary>
        /// The appointment's technicians are passed so the dialog can offer them. Saving or
        /// deleting reloads the list and flags the intervention for sync.
        /// </summary>
        public void ShowDialogTecnico(InterventiDipendenti item)
        {
            TecnicoInterventoFormDialog dlg = new TecnicoInterventoFormDialog(this, item, this.tecnici);
            dlg.SaveSuccess += (s, a) =>
            {
                //biding
                LoadAndBindViewDataCostiDipendenti();
                //imposta salvataggio necessario
                SetModificatoNonSincronizzato();
            };
            dlg.DeleteSuccess += (s, a) =>
            {
                //biding
                LoadAndBindViewDataCostiDipendenti();
                //imposta salvataggio necessario
                SetModificatoNonSincronizzato();
            };
            dlg.Show();
        }

        /// <summary>
        /// Copies the widgets into data first, so the comparison with dataOriginal uses what the
        /// form shows now.
        /// </summary>
        protected override bool HasPendingChanges()
        {
            BindViewToData();
            return ModelHelper.AreDifferent<Domain.Interventi>(data, dataOriginal);
        }
        /// <summary>
        /// Needs a saved record and write access to external storage; otherwise it returns without
        /// calling onCompleted. The user picks format and page size in ReportParamsSelectDialog,
        /// then the report is built and saved, the outcome is shown in a snackbar, and the result
        /// and file path are passed to onCompleted.
        /// </summary>
        public virtual void ActionSaveReport(System.Action<bool, string> onCompleted = null)
        {
            if (IsTransient())
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.message_save_intervento_before_adding_detail);
                return;
            }
            if (!ActivityHelper.CanWriteExternalStorage(this))
            {
                return;
            }
            Action<string, string, string> onReportOptionsSelected = (modello, format, pageSize) =>
            {
                Action<bool, string> onResultCompleted = (result, filePath) =>
                {
                    if (result)
                    {
                        SnackbarHelper.ShowSuccess(this.RootView, string.Format(this.GetString(Resource.String.message_report_saved_at), filePath));
                    }
                    else
                    {
                        SnackbarHelper.ShowError(this.RootView, Resource.String.message_unable_to_create_report);
                    }
                    onCompleted?.Invoke(result, filePath);
                };
                GenerateAndSaveReport(format, pageSize, onResultCompleted);
            };
            var dlg = new ReportParamsSelectDialog(this, null, null);
            dlg.Selected += (s, a) =>
            {
                onReportOptionsSelected?.Invoke(a.ModelloStampa.Key, a.Format, a.PageSize);
            };
            dlg.Show();
        }

        /// <summary>
        /// Opens the saved file with the default app, but only when saving succeeded.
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
        /// The client's address is used as recipient only when it is a valid email address;
        /// otherwise the mail opens with no recipient and the report attached.
        /// </summary>
        public void ActionSaveReportAndSendByEmail()
        {
            Action<bool, string> onCompleted = (result, filePath) =>
            {
                if (result)
                {
                    var to = GetEmail();
                    ActivityHelper.ActionSendEmail(
                        this,
                        recipients: to.IsEmailAddress() ? new string[] { to } : Array.Empty<string>(),
                        subject: GetString(ReportEmailSubjectResourceId),
                        body: GetString(ReportEmailBodyResourceId),
                        attachmentPaths: new string[] { filePath }
                    );
                }
            };
            ActionSaveReport(onCompleted);
        }

        /// <summary>
        /// Sharing happens only after a successful save, with the chooser prompt taken from
        /// resources.
        /// </summary>
        public void ActionSaveReportAndShare()
        {
            Action<bool, string> onCompleted = (saveResult, filePath) =>
            {
                if (saveResult)
                {
                    ApplicationHelper.ShareFile(filePath, GetString(Resource.String.message_select_how_to_send_report));
                }
            };
            ActionSaveReport(onCompleted);
        }

        /// <summary>
        /// Returns the client email for this intervention. A client id of 0, or a client that is
        /// not found, gives an empty string.
        /// </summary>
        public string GetEmail()
        {
            var idAnagrafica = data.IDcliente.ParseInt32();
            if (idAnagrafica == 0)
            {
                return "";
            }
            var anagrafica = new LeggiCliente().GetById(idAnagrafica);
            return anagrafica != null ? anagrafica.Email : "";
        }

        /// <summary>
        /// The file path is built from the receipt number, client name, page size and format. An
        /// empty report shows an error and does not call onCompleted. If the file already exists
        /// the user chooses: yes overwrites it, while no keeps the old file and still reports
        /// success with its path, so open, send and share carry on with the existing file.
        /// </summary>
        protected void GenerateAndSaveReport(string format = "PDF", string pageSize = "A4", Action<bool, string> onCompleted = null)
        {
            if (data == null)
            {
                return;
            }
            var filePath = ReportNameHelper.GetFilePathIntervento(
                numero: data.NrRicevuta ?? "",
                ragioneSociale: data.AnagraficaCliente ?? "",
                pageSize: pageSize,
                extension: format
            );
            Action<byte[]> onReportCompleted = fileContent =>
            {
                if (fileContent?.Length > 0)
                {
                    if (File.Exists(filePath))
                    {
                        AlertDialogHelper.ConfirmAction(
                            this,
                            Resource.String.confirm_title,
                            Resource.String.prompt_confirma_sovrascrivi_stampa,
                            Resource.Drawable.alert_icon_alert,
                            (s, a) => ActivityHelper.LockUiAndSaveFile(this, filePath, fileContent, onCompleted),
                            (s, a) => onCompleted?.Invoke(true, filePath),
                            Resource.String.button_yes,
                            Resource.String.button_no
                        );
                    }
                    else
                    {
                        ActivityHelper.LockUiAndSaveFile(this, filePath, fileContent, onCompleted);
                    }
                }
                else
                {
                    SnackbarHelper.ShowError(this.RootView, Resource.String.message_report_cant_be_created);
                    return;
                }
            };

            GenerateReport(format, pageSize, onReportCompleted);
        }

        /// <summary>
        /// Builds the report on a new thread so the UI stays responsive. The progress dialog is
        /// created and later dismissed through RunOnUiThread; both actions reach the main thread in
        /// order, so the dialog exists by the time it is dismissed, and onCompleted also runs on
        /// the main thread.
        /// </summary>
        protected void GenerateReport(string format = "PDF", string pageSize = "A4", System.Action<byte[]> onCompleted = null)
        {
            new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                AndroidX.AppCompat.App.AlertDialog dialog = null;
                // show progress dialog
                this.RunOnUiThread(() =>
                {
                    dialog = ProgressDialogHelper.Create(this, Resource.String.lblPleaseWait, Resource.String.message_running_process, (s, a) =>
                    {
                        ProgressDialogHelper.Dismiss(dialog);
                    });
                    dialog?.Show();
                });

                // generate report
                var reportDataset = GetReportDataSet();
                // A null dataset gives an empty array, which GenerateAndSaveReport treats as a
                // failed report.
                var fileContent = reportDataset != null ? ReportHelper.GetReportIntervento(reportDataset, format, pageSize) : new byte[0];

                // close progress dialog
                this.RunOnUiThread(() =>
                {
                    ProgressDialogHelper.Dismiss(dialog);
                    onCompleted?.Invoke(fileContent);
                });
            })).Start();
        }

        /// <summary>
        /// Rereads everything from the local store by the intervention's offline Id, so the report
        /// reflects the last save rather than unsaved widget edits. An exception stops the reads
        /// where it happens, and the parts not yet read stay at their empty defaults.
        /// </summary>
        protected InterventoReportDataSet GetReportDataSet()
        {
            var idIntervento = data.Id;
            var intervento = new Domain.Interventi();
            var firme = new Domain.Firme();
            var ditta = new DittaReportDataSet();
            var anagrafica = new Rubrica();
            var controlliHardware = new RapportoControllo();
            ICollection<InterventiDettagli> righi = Array.Empty<InterventiDettagli>();
            ICollection<InterventiDipendenti> tecnici = Array.Empty<InterventiDipendenti>();
            try
            {
                intervento = dao.GetByIdOffline(idIntervento) ?? new Domain.Interventi();
                anagrafica = db.Selectcliente(intervento.IDcliente.ParseInt32())?.FirstOrDefault() ?? new Rubrica();
                // A missing or non-numeric company id falls back to 1.
                ditta = new LeggiDitte().GetReportDataSet(intervento.IdDitta.ParseInt32(1)) ?? new DittaReportDataSet();
                firme = firmeDao.GetByIdInterventoOffline(idIntervento) ?? new Domain.Firme();
                righi = dettaglioDao.GetListByIdLavoroOffline(idIntervento) ?? new List<InterventiDettagli>();
                tecnici = costoDipendeteDao.GetListByIdLavoroOffline(idIntervento) ?? new List<InterventiDipendenti>();
                controlliHardware = new LeggiImpianto().GetByIdMacchina(intervento.IDMACCHINA.ParseInt32());
            }
            catch { }
            return new InterventoReportDataSet { Intervento = intervento, Ditta = ditta, Cliente = anagrafica, Firme = firme, Righi = righi, CostiDipendenti = tecnici, Macchina = controlliHardware };
        }
    }
}
