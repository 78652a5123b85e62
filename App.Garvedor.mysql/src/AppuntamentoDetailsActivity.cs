/*
 * Android screen that shows one Appuntamenti record from the local store and acts on it. OnCreate
 * loads the record named by the "id" intent extra, then the machine links keyed by its IDagenda,
 * and binds both to the views. The buttons open or create the linked Interventi record, edit the
 * technician notes, or pick a machine and open the RapportoControllo form that matches its
 * maintenance type. Icon taps dial, text, WhatsApp or map the numbers and address on screen. Every
 * child form uses request code 2, and any result reloads and rebinds the screen, so the shared
 * `data` field always reflects the store after a form closes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Dialogs.Select;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Resources.DataHelper;
using AlveRen.Domain.SeedWork;
using AlveRen.GarveDor.Domain;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Domain.Types.Indirizzi;
using AlveRen.Parsing;

using Domain = App.Garvedor.Domain;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.GarveDor.Domain.Aggregates.Appuntamenti;
namespace App.Garvedor.mysql
{
    /// <summary>
    /// Declaring keyboard, orientation and screen-size changes as handled means Android keeps the
    /// activity instead of recreating it on rotation, so OnCreate and the load do not run again.
    /// AdjustResize shrinks the window when the soft keyboard shows.
    /// </summary>
    [global::Android.App.ActivityAttribute(Label = "Appuntamento", Theme = "@style/AppTheme.NoActionBar", ConfigurationChanges = global::Android.Content.PM.ConfigChanges.KeyboardHidden | global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize, WindowSoftInputMode = global::Android.Views.SoftInput.AdjustResize)]
    public class AppuntamentoDetailsActivity : Activities.BaseActivity
    {
        /// <summary>
        /// Row containers whose visibility BindDataToView toggles, so that rows with blank values
        /// are hidden instead of showing empty labels.
        /// </summary>
        protected LinearLayout layoutTelefono;
        protected LinearLayout layoutCellulare;
        protected LinearLayout layoutTelefono2;
        protected LinearLayout layoutCellulare2;
        protected LinearLayout layoutZona;
        protected LinearLayout layoutCitofono;
        protected LinearLayout layoutScalaPianoInterno;
        protected LinearLayout layoutNoteDiServizio;
        protected LinearLayout layoutNoteTecnico;
        /// <summary>
        /// Text views that BindDataToView fills from `data`. They are looked up in InitializeView,
        /// which must have run before the first bind, or the assignments there dereference null.
        /// </summary>
        protected TextView fieldData;
        protected TextView fieldOraInizio;
        protected TextView fieldOraFine;
        protected TextView fieldStato;
        protected TextView fieldSaldoPreventivato;
        protected TextView fieldAnnotazione;
        protected TextView fieldApparecchio;
        protected TextView fieldCausale;
        protected TextView fieldIndirizzo;
        protected TextView fieldZona;
        protected TextView fieldCitofono;
        protected TextView fieldScala;
        protected TextView fieldPiano;
        protected TextView fieldInterno;
        protected TextView fieldZtl;
        protected TextView fieldParcheggioDifficile;
        protected TextView fieldTelefono;
        protected TextView fieldCellulare;
        protected TextView fieldTelefono2;
        protected TextView fieldCellulare2;
        protected TextView fieldRagioneSociale;
        protected TextView fieldModificato;
        protected TextView fieldSincronizzato;
        protected TextView fieldNonSincronizzato;
        /// <summary>
        /// Action icons for the four phone rows. InitializeView stores in each icon's Tag the
        /// resource id of the TextView holding its number, and the click handlers read the number
        /// from that view.
        /// </summary>
        protected ImageView imageViewCallTelefono;
        protected ImageView imageViewSmsTelefono;
        protected ImageView imageViewWhatsAppTelefono;
        protected ImageView imageViewCallCellulare;
        protected ImageView imageViewSmsCellulare;
        protected ImageView imageViewWhatsAppCellulare;
        protected ImageView imageViewCallTelefono2;
        protected ImageView imageViewSmsTelefono2;
        protected ImageView imageViewWhatsAppTelefono2;
        protected ImageView imageViewCallCellulare2;
        protected ImageView imageViewSmsCellulare2;
        protected ImageView imageViewWhatsAppCellulare2;
        protected ImageView imageViewMap;
        protected TextView fieldResponsabileNome;
        protected TextView fieldResponsabileTelefono;
        protected TextView fieldImpiantoIndirizzo;
        protected TextView fieldImpiantoComune;
        protected TextView fieldScadenzaAnalisi;
        protected TextView fieldScadenzaBollino;
        protected TextView fieldScadenzaManutenzione;
        protected TextView fieldScadenzaContratto;
        protected TextView fieldNoteTecnico;
        protected TextView fieldNoteDiServizio;
        protected Button buttonNoteTecnico;
        protected Button buttonIntervento;
        protected Button buttonRct;

        /// <summary>
        /// Data-access objects live for the activity's lifetime. dao loads the appointment,
        /// appointmentMacchinaDao loads its machine links, macchinaDao loads and updates
        /// RapportoControllo machines, and interventoDao is used by ActionRct.
        /// </summary>
        Database db = new Database();
        LeggiAgenda dao = new LeggiAgenda();
        LeggiAppuntamentiMacchine appuntamentoMacchinaDao = new LeggiAppuntamentiMacchine();
        LeggiImpianto macchinaDao = new LeggiImpianto();
        LeggiIntervento interventoDao = new LeggiIntervento();

        /// <summary>
        /// Starts as an empty record so that members can be read before loading.
        /// LoadViewDataAppuntamento replaces it, and every action reads its IDagenda, client,
        /// machine and time fields.
        /// </summary>
        protected Appuntamenti data = new Appuntamenti();
        /// <summary>
        /// Machine links for the current appointment. They are reloaded together with `data` and
        /// read by SelezionaMacchina to decide between no machine, a direct pick or a selection
        /// dialog.
        /// </summary>
        protected List<AppuntamentiMacchine> appuntamentoMacchinaList = new List<AppuntamentiMacchine>();

        public override int ActivityLayoutResourceId => Resource.Layout.activity_appuntamento_details;
        public override int MenuResourceId => Resource.Menu.activity_details_menu;

        /// <summary>
        /// Created on first access and then cached in locationHelper. Callers still use ?. and
        /// treat a missing location as null coordinates.
        /// </summary>
        protected virtual LocationHelper LocationHelper => locationHelper ??= new LocationHelper(this);
        private LocationHelper locationHelper = null;


        /// <summary>
        /// Looks up an Interventi record by the appointment's IDagenda. A non-numeric IDagenda
        /// becomes 0. A null result or one with Id 0 counts as none, and a new record is inserted
        /// instead of reopening one.
        /// </summary>
        public void ActionIntervento()
        {
            int id = Parser.ParseInt32(data.IDagenda, 0);
            var intervento = new LeggiIntervento().GetByIdAgenda(id);

            if (intervento != null && intervento.Id != 0)
            {
                ApriInterventoEsistente(intervento);
            }
            else
            {
                CreaInterventoAndStartFormActivity();
            }
        }

        /// <param name="intervento"></param>
        protected void ApriInterventoEsistente(Interventi intervento)
        {
            // A record flagged Sincronizzato "1" needs confirmation before reopening. Cancelling
            // does nothing, and confirming follows the same path as an unsynced record.
            if (intervento.Sincronizzato == "1")
            {
                AlertDialogHelper.ConfirmAction(this, "Attenzione", "Attenzione l'elemento risulta sincronizzato! Sei sicuro di volerlo riaprire?", GetDrawable(Resource.Drawable.ic_alert_light),
                    (s, a) => SetOraAperturaAndStartFormActivity(intervento),
                    (s, a) => { });
            }
            else
            {
                SetOraAperturaAndStartFormActivity(intervento);
            }
        }

        /// <summary>
        /// CreaNuovoIntervento returns the inserted id. Zero is treated as a failed insert, so the
        /// form is not opened and a retry message is shown.
        /// </summary>
        protected void CreaInterventoAndStartFormActivity()
        {
            int interventoId = CreaNuovoIntervento();

            if (interventoId != 0) StartInterventoFormActivity(interventoId);
            else SnackbarHelper.ShowError(RootView, Resource.String.generic_error_message_tryagain);
        }

        /// <param name="intervento"></param>
        protected void SetOraAperturaAndStartFormActivity(Interventi intervento)
        {
            // CALCOLA ORA APERTURA
            var interventoData = Parser.ParseNullableDateTime(intervento.StartDate, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None);
            // Opening data is written only when StartDate is missing or does not match "yyyy-MM-dd
            // HH:mm:ss". A record that already has a start is opened without changes.
            if (interventoData == null)
            {
                // Each value has a fallback. The appointment's DataArrivo is used if it parses,
                // otherwise the current time. The stored arrival coordinates are used if they
                // parse, otherwise the device's current location, and null if neither exists.
                var appuntamentoData = Parser.ParseNullableDateTime(data.DataArrivo, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None);
                var latStart = Parser.ParseNullableDecimal(data.latArrivo, NumberStyles.Number, MySqlFormat.DoubleFormatInfo);
                var lonStart = Parser.ParseNullableDecimal(data.lonArrivo, NumberStyles.Number, MySqlFormat.DoubleFormatInfo);
                var appuntamentoLocation = LocationHelper?.GetCurrentLocation();
                var latEnd = (decimal?)appuntamentoLocation?.Latitude;
                var lonEnd = (decimal?)appuntamentoLocation?.Longitude;
                var dateTime = appuntamentoData ?? DateTime.Now;
                // The stored arrival coordinate wins over the device fix. For example, with
                // latArrivo blank and a device latitude available, the device latitude is saved.
                // With both missing, null is passed.
                var latEndFinal = latStart ?? latEnd;
                var lonEndFinal = lonStart ?? lonEnd;
                // Only the time of day is kept, and the end is one hour later. 09:30:00 gives
                // 10:30:00, while 23:30:00 gives a TimeSpan of 1.00:30:00, because TimeSpan does
                // not wrap at midnight.
                var interventoStart = new TimeSpan(dateTime.Hour, dateTime.Minute, dateTime.Second);
                var interventoEnd = interventoStart.Add(TimeSpan.FromHours(1));

                var repository = new LeggiIntervento();
                // Both updates go to the store by intervento.Id before the form starts, so the
                // form reads the new start data and hours.
                repository.SetDatiAperturaLavorazione(intervento.Id, dateTime, latEndFinal, lonEndFinal);
                repository.SetOraInizioOraFine(intervento.Id, interventoStart, interventoEnd);
            }

            StartInterventoFormActivity(intervento.Id);
        }

        /// <summary>
        /// Builds a new Interventi record from the appointment and inserts it, then returns the id
        /// produced by db.InsertAppInterventi. Start time and coordinates use the same fallbacks as
        /// SetOraAperturaAndStartFormActivity, but here they are stored as formatted strings.
        /// </summary>
        private int CreaNuovoIntervento()
        {
            // Default rate, kept when the VAT table returns no rows. Otherwise the first row's
            // IvaIntervento replaces it.
            var iva = "10";

            // The user with id 1 supplies IdDitta. When that lookup returns null, an empty Utente
            // is used, so its default IdDitta is written.
            var IdDitta = db.GetUtenteById(1) ?? new Utente();

            var ivaList = new List<TbIvaMobile>();
            ivaList = db.Selecttbivamobile() ?? new List<TbIvaMobile>();
            if (ivaList.Count > 0) iva = ivaList[0].IvaIntervento;

            var clienteId = Parser.ParseInt32(data.idcliente, 0);
            var cliente = new LeggiCliente().GetById(clienteId);

            var macchinaId = Parser.ParseInt32(data.idmacchina, 0);
            // A machine id of 0, from a blank or non-numeric idmacchina, skips the installation
            // lookup, so the client's address is used below.
            var impianto = macchinaId != 0 ? new LeggiImpianto().GetByIdMacchina(macchinaId) : null;

            var interventi = new Interventi();

            // CALCOLA ORA APERTURA
            var appuntamentoData = Parser.ParseNullableDateTime(data.DataArrivo, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None);
            var latStart = Parser.ParseNullableDecimal(data.latArrivo, NumberStyles.Number, MySqlFormat.DoubleFormatInfo);
            var lonStart = Parser.ParseNullableDecimal(data.lonArrivo, NumberStyles.Number, MySqlFormat.DoubleFormatInfo);
            var appuntamentoLocation = LocationHelper?.GetCurrentLocation();
            var latEnd = (decimal?)appuntamentoLocation?.Latitude;
            var lonEnd = (decimal?)appuntamentoLocation?.Longitude;
            var dateTime = appuntamentoData ?? DateTime.Now;
            // End of the default slot is exactly one hour after the start. It is written to oreI2
            // below.
            var dateTimeEnd = dateTime.AddHours(1);
            var latEndFinal = latStart ?? latEnd;
            var lonEndFinal = lonStart ?? lonEnd;

            interventi.StartDate = dateTime.ToString("yyyy-MM-dd HH:mm:ss");
            // Coordinates are written with the "N" format under
            // MySqlFormat.GeoCoordinateFormatInfo, and the field stays null when neither the
            // stored nor the device coordinate exists.
            interventi.latStartDate = latEndFinal.HasValue ? string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", latEndFinal.Value) : null;
            interventi.lonStartDate = lonEndFinal.HasValue ? string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", lonEndFinal.Value) : null;
            // The chained assignment sets both fields from the company id, but AnagraficaCliente
            // is assigned again from nominativo a few lines later, so only IdDitta keeps this
            // value.
            interventi.IdDitta = interventi.AnagraficaCliente = IdDitta.IdDitta.ToString();
            interventi.IDAGENDA = data.IDagenda;
            interventi.IDcliente = data.idcliente;
            interventi.IDMACCHINA = data.idmacchina;
            interventi.AnagraficaCliente = data.nominativo;

            // The installation address is preferred over the client's registered one. When neither
            // record exists, the address, floor, unit and stair fields stay unset.
            if (impianto != null)
            {
                interventi.AnagraficaIndirizzo = impianto.IndirizzoUbicazione;
                interventi.AnagraficaNumero = impianto.NumeroUbicazione;
                interventi.AnagraficaComune = impianto.ComuneInstallazione;
                interventi.AnagraficaProvincia = impianto.ProvInstallazione;
                interventi.AnagraficaCap = impianto.CapInstallazione;
                interventi.Piano = impianto.Piano;
                interventi.Interno = impianto.Interno;
                interventi.Scala = impianto.Scala;
            }
            else if (cliente != null)
            {
                interventi.AnagraficaIndirizzo = cliente.Indirizzo;
                interventi.AnagraficaNumero = cliente.Numero;
                interventi.AnagraficaComune = cliente.Comune;
                interventi.AnagraficaProvincia = cliente.Provincia;
                interventi.AnagraficaCap = cliente.Cap;
                interventi.Piano = cliente.Piano;
                interventi.Interno = cliente.Interno;
                interventi.Scala = cliente.Scala;
            }

            var data2 = ParseHelper.ParseNullableDateOrDefault(data.data);

            // TipoAttivita is stored as the string "2".
            interventi.TipoAttivita = 2.ToString();
            interventi.anagraficaTelefono = data.telefono;
            interventi.IVA = iva;
            interventi.data = data.data;
            interventi.OraData = data.ora;
            interventi.numero = "";
            interventi.deslav = "";
            interventi.Tecnico = data.tecnico;

            // oreI1 and oreI2 hold the start and start-plus-one-hour times, formatted by
            // FormatHelper.FormatTime.
            interventi.oreI1 = FormatHelper.FormatTime(dateTime);
            interventi.oreI2 = FormatHelper.FormatTime(dateTimeEnd);
            interventi.AnomaliaRiscontrata = data.causale;
            interventi.InterventoSospeso = "9"; //9 significa che il check è vuoto
            interventi.Tipo = data.Tipo;

            // A return of 0 is read by CreaInterventoAndStartFormActivity as a failed insert.
            return db.InsertAppInterventi(interventi);
        }

        /// <param name="interventoId"></param>
        private void StartInterventoFormActivity(int interventoId)
        {
            // The id travels as a string extra named "id". Request code 2 leads back to
            // OnActivityResult, which refreshes this screen.
            var intent = new Intent(this, typeof(InterventoFormActivity));
            intent.PutExtra("id", Convert.ToString(interventoId.ToString()));

            StartActivityForResult(intent, 2);
        }

        /// <summary>
        /// Reloads whatever the request code or result, including cancellations, so edits saved by
        /// any child form are shown. The reload runs before the base call.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            LoadAndBindViewData();

            base.OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// The dialog is prefilled with the current notes and has only a save button. Dismissing it
        /// in any other way discards the edit.
        /// </summary>
        protected void ActionNoteTecnico()
        {
            var builder = new Android.App.AlertDialog.Builder(this);
            var ediTtext = new EditText(this);
            ediTtext.Text = data.NoteTecnico ?? "";
            builder.SetTitle("Note tecnico");
            ediTtext.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
            builder.SetView(ediTtext);
            builder.SetPositiveButton("Salva", (s, a) => SalvaNote(ediTtext.Text));
            builder.Create().Show();
        }

        /// <param name="note"></param>
        protected void SalvaNote(string note)
        {
            // The local store is always updated. The AgendaDAL update runs only when
            // utilityArchivi.isInternetNo() returns true, and its outcome decides the sync flags.
            // IDagenda must be numeric there, because int.Parse throws, unlike the ParseInt32
            // fallbacks used elsewhere.
            var repository = new LeggiAgenda();
            var utilityArchivi = new UtilityArchivi();

            var isUpdated = false;

            if (utilityArchivi.isInternetNo())
            {
                var apgViewModel = new AgendaDAL();
                apgViewModel.IDagenda = int.Parse(data.IDagenda);
                apgViewModel.NoteTecnico = note;
                isUpdated = apgViewModel.UpdagendaNoteTecnico(ref apgViewModel);
            }

            data.NoteTecnico = note;
            // Evidenzia is set to "True" on every save, whether or not the AgendaDAL update ran.
            data.Evidenzia = "True";
            // The flags are complementary. A successful update gives Sincronizzato "1" and
            // Modificato "0". Otherwise the result is "0" and "1", which makes BindDataToView show
            // the modified and not-synced labels.
            data.Sincronizzato = isUpdated ? "1" : "0";
            data.Modificato = isUpdated ? "0" : "1";

            repository.Update(data);

            // The view is rebound from the in-memory record. Nothing is reread from the store.
            BindDataToView();
        }

        /// <summary>
        /// Picks a machine, then opens its report form. A null pick stops the flow. For machines
        /// neither modified nor synced, it first compares the report's control date with the
        /// appointment date and offers to rewrite the control data when they differ.
        /// </summary>
        protected void ActionRct()
        {
            SelezionaMacchina(macchina =>
            {
                if (macchina==null) return;

                // Flags that are blank or non-numeric count as 0, so such a machine goes through
                // the date check.
                var macchinaModificato = Parser.ParseInt32(macchina.Modificato, 0);
                var macchinaSincronizzato = Parser.ParseInt32(macchina.Sincronizzato, 0);

                // se la macchina non è stata né modificata né sincronizzata begin
                if (macchinaModificato == 0 && macchinaSincronizzato == 0)
                {
                    // istanzia un intervento
                    var intervento = interventoDao.GetByIdAgenda(Parser.ParseInt32(data.IDagenda, 0));

                    // data controllo
                    var dataControllo = AlveRen.GarveDor.Domain.Helpers.ParseHelper.ParseNullableDateOrDefault(macchina.DataInterv);
                    var dataAppuntamento = AlveRen.GarveDor.Domain.Helpers.ParseHelper.ParseNullableDateOrDefault(this.data.data);
                    var dataIntervento = AlveRen.GarveDor.Domain.Helpers.ParseHelper.ParseNullableDateOrDefault(intervento?.data);

                    // ore appuntamento
                    DateTime.TryParseExact(this.data.ora, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out var dateTimeArrivoApp);
                    DateTime.TryParseExact(this.data.FineOra, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out var dateTimeFineApp);
                    DateTime.TryParseExact(intervento?.oreI1, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out var dateTimeArrivoInt);
                    DateTime.TryParseExact(intervento?.oreI2, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out var dateTimeFineInt);

                    // if controllo data appuntamento begin
                    if (dataAppuntamento == dataControllo)
                    {
                        this.StartRctFormActivity(macchina);
                    }
                    else
                    {
                        // The prompt text depends only on whether the machine's control date is
                        // missing or merely different.
                        var msg = dataControllo == null
                            ? "La data del rapporto di controllo non è stata impostata, vuoi aggiornare data e orario del controllo?"
                            : "La data del rapporto di controllo non coincide con la data dell'appuntamento, vuoi aggiornare data e orario del controllo?";

                        // The Interventi date is preferred over the appointment date. At least one
                        // must parse here, or .Value throws.
                        var date = (dataIntervento ?? dataAppuntamento).Value;
                        // The expiry saved with the control data is exactly one year after the
                        // chosen date.
                        var scadenza = date.AddYears(1);
                        var startTime = dateTimeArrivoApp;
                        var endTime = dateTimeFineApp;
                        var tecnico = this.data.tecnico;

                        // Equal start and end times are widened to one hour. For example, ora
                        // "09:00" and FineOra "09:00" give 09:00 to 10:00. Two failed parses also
                        // compare equal and get the same treatment.
                        if (startTime == endTime) endTime = startTime.AddHours(1);

                        // Both answers open the form. Only "yes" first writes date, expiry, times
                        // and technician to the machine.
                        AlertDialogHelper.ConfirmAction(this,
                            GetString(Resource.String.generic_appname), msg,
                            GetDrawable(Resource.Drawable.ic_alert_light),
                            (s, a) =>
                            {
                                macchinaDao.SetDatiControllo(macchina.Id, date, scadenza, startTime, endTime, tecnico);
                                StartRctFormActivity(macchina);
                            },
                            (s, a) => { StartRctFormActivity(macchina); }
                        );
                    }
                    // if controllo data appuntamento end
                }
                else
                {
                    // Machines already modified or synced skip the date check and open straight
                    // away.
                    this.StartRctFormActivity(macchina);
                }
                // if macchina non modificata e non sincronizzata end
            });
        }

        protected void AggiornaDataOraRct(int id)
        {

        }

        /// <summary>
        /// Shows the machine selection dialog.
        /// </summary>
        protected void SelezionaMacchina(Action<RapportoControllo> onCompleted)
        {
            // Three paths. With no links, a message is shown and the callback gets null. With
            // exactly one link, its machine is fetched and passed on without a dialog. With
            // several links, a selection dialog opens.
            var count = appuntamentoMacchinaList?.Count() ?? 0;

            if (count == 0)
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.generic_appname, Resource.String.apuntamento_no_impianto);
                onCompleted(null);
                return;
            }

            if (count == 1)
            {
                // A missing or blank IdMacchine is parsed from the empty string, and whatever the
                // lookup returns for that id, possibly null, goes to the callback.
                var idMacchina = Parser.ParseInt32(appuntamentoMacchinaList?.FirstOrDefault()?.IdMacchine ?? "");
                RapportoControllo first = macchinaDao.GetByIdMacchina(idMacchina);

                onCompleted(first);
                return;
            }

            // Every linked id is parsed, then duplicates are removed before the batch lookup.
            int[] ids = appuntamentoMacchinaList.Select(x => Parser.ParseInt32(x.IdMacchine)).Distinct().ToArray();

            //2021/01/08 - aggiunto distinct per togliere le macchine doppie
            var macchine = macchinaDao.GetListByIdMacchina(ids) ?? new List<RapportoControllo>();

            var list = macchine
                .GroupBy(x => x.IdMacchine)
                .Select(x => x.First())
                .OrderBy(x => x.Marca)
                .ThenBy(x => x.Modello)
                .ThenBy(x => x.Matricola)
                .Select(x => new KeyValuePair<string, string>(x.IdMacchine, x.Marca + " - " + x.Modello + " - " + x.Matricola))
                .ToDictionary(x => x.Key, x => x.Value);

            // The dialog receives the fetched machine list. The callback runs from its Selected
            // event with the chosen RapportoControllo, so nothing happens until a machine is
            // picked.
            var dialog = new MacchinaSelectDialog(this, macchine, Resource.String.pop_selezione_impianto);
            dialog.Selected += (s, a) =>
            {
                onCompleted(a);
            };
            dialog.Show();
        }

        /// <summary>
        /// Chooses the form from TipoManutenzione and GruppoTermico. 1 with GruppoTermico 7 gives
        /// RctBiomassa, any other 1 gives Rct1, 3 gives Rct2 and 4 gives Rct3. Any other value,
        /// including a blank or non-numeric one parsed as 0, shows the not-available message.
        /// </summary>
        protected void StartRctFormActivity(RapportoControllo macchina)
        {
            if (macchina == null) return;

            int.TryParse(macchina.TipoManutenzione ?? "", out var tipoManutenzione);
            int.TryParse(macchina.GruppoTermico ?? "", out var gruppoTermico);

            var tipo = tipoManutenzione == 1
                ? (gruppoTermico == 7 ? RapportoControlloTipoValues.RctBiomassa.Value : RapportoControlloTipoValues.Rct1.Value)
                : tipoManutenzione == 3
                    ? RapportoControlloTipoValues.Rct2.Value
                    : tipoManutenzione == 4
                        ? RapportoControlloTipoValues.Rct3.Value
                        : "";

            Type targetType = null;

            if (tipo == RapportoControlloTipoValues.Rct1.Value)
            {
                targetType = typeof(Activities.Forms.Rct1FormActivity);
            }
            else if (tipo == RapportoControlloTipoValues.RctBiomassa.Value)
            {
                targetType = typeof(Activities.Forms.RctBiomassaFormActivity);
            }
            else if (tipo == RapportoControlloTipoValues.Rct2.Value)
            {
                targetType = typeof(Activities.Forms.Rct2FormActivity);
            }
            else if (tipo == RapportoControlloTipoValues.Rct3.Value)
            {
                targetType = typeof(Activities.Forms.Rct3FormActivity);
            }

            if (targetType == null)
            {
                Helpers.AlertDialogHelper.PopupMessage(this, Resource.String.generic_appname, Resource.String.apuntamento_rct_non_disponibile);
                return;
            }

            var intent = new Intent(this, targetType);
            // The machine id goes as a string extra. A non-numeric IdMacchine becomes "0".
            intent.PutExtra("idMacchina", Parser.ParseInt32(macchina.IdMacchine, 0).ToString());

            StartActivityForResult(intent, 2);
        }

        /// <summary>
        /// Copies `data` into the views and hides rows whose source value is blank. It assumes
        /// InitializeView has resolved every view it touches.
        /// </summary>
        protected void BindDataToView()
        {
            fieldStato.Text = data.annota ?? "";

            // Only the Effettuato state changes the status background. Other states leave the
            // background as it is.
            if (data.annota == AppuntamentoStatoValues.Effettuato.Value)
                fieldStato.SetBackgroundResource(Resource.Drawable.state_status_done);


            // A blank SaldoPreventivato hides the field, so the bare "€ " prefix is never shown.
            fieldSaldoPreventivato.Text = "€ " + data.SaldoPreventivato;
            fieldSaldoPreventivato.Visibility = string.IsNullOrWhiteSpace(data.SaldoPreventivato) ? ViewStates.Gone : ViewStates.Visible;
            fieldRagioneSociale.Text = data.nominativo ?? "";
            // Commas in the address become spaces, and the Km suffix is appended only when Km has
            // content. "A,B" with Km "12" shows "A B - km: 12". A null address shows only the
            // suffix.
            fieldIndirizzo.Text = data.indirizzo?.Replace(",", " ") + (string.IsNullOrWhiteSpace(data.Km) ? "" : " - km: " + data.Km);
            fieldZona.Text = data.zona ?? "";
            // The zone row is hidden both for blank values and for the literal "Nessuna".
            layoutZona.Visibility = string.IsNullOrWhiteSpace(data.zona) || data.zona == "Nessuna" ? ViewStates.Gone : ViewStates.Visible;
            fieldCitofono.Text = data.citofono;
            layoutCitofono.Visibility = string.IsNullOrWhiteSpace(data.citofono) ? ViewStates.Gone : ViewStates.Visible;
            fieldScala.Text = data.Scala;
            fieldPiano.Text = data.Piano;
            fieldInterno.Text = data.Interno;
            // The stair, floor and unit row stays visible if any one of the three has content.
            layoutScalaPianoInterno.Visibility = string.IsNullOrWhiteSpace(data.Scala) && string.IsNullOrWhiteSpace(data.Piano) && string.IsNullOrWhiteSpace(data.Interno) ? ViewStates.Gone : ViewStates.Visible;
            fieldAnnotazione.Text = data.Annotazione ?? "";
            fieldApparecchio.Text = data.Apparecchio ?? "";
            fieldData.Text = data.data ?? "";
            fieldOraInizio.Text = data.ora ?? "";
            fieldOraFine.Text = data.FineOra ?? "";
            fieldCausale.Text = data.causale ?? "";
            fieldNoteTecnico.Text = data.NoteTecnico ?? "";
            fieldNoteDiServizio.Text = data.NotediServizio ?? "";
            layoutNoteTecnico.Visibility = string.IsNullOrWhiteSpace(data.NoteTecnico) ? ViewStates.Gone : ViewStates.Visible;
            layoutNoteDiServizio.Visibility = string.IsNullOrWhiteSpace(data.NotediServizio) ? ViewStates.Gone : ViewStates.Visible;

            // The phone string is split on " - ". The first piece fills the Telefono row, the
            // second the Cellulare row, and any further pieces are ignored. "A - B - C" shows "A"
            // and "B". A null or empty string hides both rows.
            var telefonoArray = data.telefono?.Split(" - ", StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>();
            var telefono = "";
            var tlfmob = "";
            var count = 0;
            foreach (var _ in telefonoArray)
            {
                if (count == 0)
                {
                    telefono = telefonoArray[0];
                }

                if (count == 1)
                {
                    tlfmob = telefonoArray[1];
                }

                count++;
            }

            fieldTelefono.Text = telefono ?? "";
            this.layoutTelefono.Visibility = string.IsNullOrWhiteSpace(telefono) ? ViewStates.Gone : ViewStates.Visible;
            fieldCellulare.Text = tlfmob ?? "";
            this.layoutCellulare.Visibility = string.IsNullOrWhiteSpace(tlfmob) ? ViewStates.Gone : ViewStates.Visible;

            // Telefono2 is split the same way into the Telefono2 and Cellulare2 rows.
            var telefonoArray2 = data.Telefono2?.Split(" - ", StringSplitOptions.RemoveEmptyEntries) ?? Array.Empty<string>();
            var telefono2 = "";
            string tlfmob2 = "";
            count = 0;
            foreach (var _ in telefonoArray2)
            {
                if (count == 0)
                {
                    telefono2 = telefonoArray2[0];
                }

                if (count == 1)
                {
                    tlfmob2 = telefonoArray2[1];
                }

                count++;
            }

            fieldTelefono2.Text = telefono2 ?? "";
            this.layoutTelefono2.Visibility = string.IsNullOrWhiteSpace(telefono2) ? ViewStates.Gone : ViewStates.Visible;
            fieldCellulare2.Text = tlfmob2 ?? "";
            this.layoutCellulare2.Visibility = string.IsNullOrWhiteSpace(tlfmob2) ? ViewStates.Gone : ViewStates.Visible;
            fieldScadenzaAnalisi.Text = data.scadenzaanalisi ?? "";
            fieldScadenzaBollino.Text = data.scadenzaBollino ?? "";
            fieldScadenzaManutenzione.Text = data.scadenzamanutenzione ?? "";
            fieldScadenzaContratto.Text = data.scadenzaContratto ?? "";

            // The sync labels show only for modified records. One of synced or not-synced then
            // appears, depending on Sincronizzato being "1".
            fieldModificato.Visibility = data.Modificato == "1" ? ViewStates.Visible : ViewStates.Gone;
            fieldSincronizzato.Visibility = data.Modificato == "1" && data.Sincronizzato == "1" ? ViewStates.Visible : ViewStates.Gone;
            fieldNonSincronizzato.Visibility = data.Modificato == "1" && data.Sincronizzato != "1" ? ViewStates.Visible : ViewStates.Gone;
        }

        private void ButtonInterventoOnClick(object sender, EventArgs e)
        {
            ActionIntervento();
        }

        private void ButtonNoteTecnicoOnClick(object sender, EventArgs e)
        {
            ActionNoteTecnico();
        }

        private void ButtonRctOnClick(object sender, EventArgs e)
        {
            ActionRct();
        }

        /// <summary>
        /// Reads the number from the TextView whose id is in the icon's Tag. A missing or
        /// non-numeric Tag gives 0 and stops the call. The call is placed only after the user
        /// confirms the dialog.
        /// </summary>
        private void CallImageViewOnClick(object sender, EventArgs eventArgs)
        {
            var tag = Parser.ParseInt32(((View)sender)?.Tag?.ToString(), 0);

            if (tag == 0) return;

            var number = "";
            // Lookup failures are swallowed, which leaves the number empty, and the empty check
            // below then ends the handler.
            try
            {
                var field = FindViewById<TextView>(tag);
                if (field != null) number = field.Text;
            }
            catch
            {
            }

            if (string.IsNullOrEmpty(number)) return;

            AlertDialogHelper.ConfirmAction(this, GetString(Resource.String.generic_appname), string.Format(GetString(Resource.String.dial_call_number), number), GetDrawable(Resource.Drawable.ic_phone_light),
                                            (s, a) => Helpers.ActivityHelper.ActionCall(this, number),
                                            (s, a) => { });
        }

        /// <summary>
        /// Same Tag-based lookup as the call handler, but it hands the number to
        /// ActivityHelper.ActionSms without asking for confirmation.
        /// </summary>
        private void SmsImageViewOnClick(object sender, EventArgs eventArgs)
        {
            var tag = Parser.ParseInt32(((View)sender)?.Tag?.ToString(), 0);

            if (tag == 0) return;

            var number = "";
            try
            {
                var field = FindViewById<TextView>(tag);
                if (field != null) number = field.Text;
            }
            catch
            {
            }

            if (string.IsNullOrEmpty(number)) return;

            var url = number;

            Helpers.ActivityHelper.ActionSms(this, url);
        }

        /// <summary>
        /// Tag-based lookup as in the phone handlers. Nothing happens unless
        /// ValidationHelper.IsEmailAddress accepts the text.
        /// </summary>
        private void EmailImageViewOnClick(object sender, EventArgs eventArgs)
        {
            var tag = Parser.ParseInt32(((View)sender)?.Tag?.ToString(), 0);

            if (tag == 0) return;

            var email = "";
            try
            {
                var field = FindViewById<TextView>(tag);
                if (field != null) email = field.Text ?? "";
            }
            catch
            {
            }

            if (ValidationHelper.IsEmailAddress(email)) Helpers.ActivityHelper.ActionEmail(this, email);
        }

        /// <summary>
        /// Splits the stored address into an Indirizzo with AppuntamentoHelper.ParseIndirizzo and
        /// rebuilds it for the maps query. An empty result opens nothing.
        /// </summary>
        private void MapImageViewOnClick(object sender, EventArgs eventArgs)
        {
            Indirizzo indirizzogiso = AppuntamentoHelper.ParseIndirizzo(data.indirizzo);
            var address = FormatHelper.FormatMapsAddress(
                            indirizzogiso.NumeroCivico,
                            indirizzogiso.Via,
                            indirizzogiso.Comune,
                            indirizzogiso.Provincia,
                            indirizzogiso.Cap
                            );

            if (!string.IsNullOrEmpty(address)) Helpers.ActivityHelper.StartMapsActivity(this, address);
        }

        /// <summary>
        /// Same lookup and empty-number guard as the call handler. The number is handed to
        /// ActivityHelper.ActionWhatsApp without confirmation.
        /// </summary>
        private void WhatsAppImageViewOnClick(object sender, EventArgs eventArgs)
        {
            var tag = Parser.ParseInt32(((View)sender)?.Tag?.ToString(), 0);

            if (tag == 0) return;

            var number = "";
            try
            {
                var field = FindViewById<TextView>(tag);
                if (field != null) number = field.Text;
            }
            catch
            {
            }

            if (string.IsNullOrEmpty(number)) return;

            Helpers.ActivityHelper.ActionWhatsApp(this, number);
        }





        /// <summary>
        /// Resolves every view and wires the handlers. The base implementation runs first, and
        /// BindDataToView relies on these fields being set before it runs.
        /// </summary>
        public override void InitializeView()
        {
            base.InitializeView();

            layoutTelefono = FindViewById<LinearLayout>(Resource.Id.layout_telefono);
            layoutCellulare = FindViewById<LinearLayout>(Resource.Id.layout_cellulare);
            layoutTelefono2 = FindViewById<LinearLayout>(Resource.Id.layout_telefono2);
            layoutCellulare2 = FindViewById<LinearLayout>(Resource.Id.layout_cellulare2);

            layoutScalaPianoInterno = FindViewById<LinearLayout>(Resource.Id.layout_scalapianointerno);
            layoutCitofono = FindViewById<LinearLayout>(Resource.Id.layout_citofono);
            layoutZona = FindViewById<LinearLayout>(Resource.Id.layout_zona);
            layoutNoteDiServizio = FindViewById<LinearLayout>(Resource.Id.layout_notediservizio);
            layoutNoteTecnico = FindViewById<LinearLayout>(Resource.Id.layout_notetecnico);

            fieldStato = FindViewById<TextView>(Resource.Id.fieldStato);
            fieldSaldoPreventivato = FindViewById<TextView>(Resource.Id.fieldSaldoPreventivato);
            fieldTelefono = FindViewById<TextView>(Resource.Id.fieldTelefono);
            fieldCellulare = FindViewById<TextView>(Resource.Id.fieldCellulare);
            fieldTelefono2 = FindViewById<TextView>(Resource.Id.fieldTelefono2);
            fieldCellulare2 = FindViewById<TextView>(Resource.Id.fieldCellulare2);
            fieldIndirizzo = FindViewById<TextView>(Resource.Id.fieldIndirizzo);
            fieldZona = FindViewById<TextView>(Resource.Id.fieldZona);
            fieldCitofono = FindViewById<TextView>(Resource.Id.fieldCitofono);
            fieldScala = FindViewById<TextView>(Resource.Id.fieldScala);
            fieldPiano = FindViewById<TextView>(Resource.Id.fieldPiano);
            fieldInterno = FindViewById<TextView>(Resource.Id.fieldInterno);
            fieldRagioneSociale = FindViewById<TextView>(Resource.Id.fieldRagioneSociale);
            fieldData = FindViewById<TextView>(Resource.Id.fieldData);
            fieldOraInizio = FindViewById<TextView>(Resource.Id.fieldOraInizio);
            fieldOraFine = FindViewById<TextView>(Resource.Id.fieldOraFine);
            fieldAnnotazione = FindViewById<TextView>(Resource.Id.fieldAnnotazione);
            fieldCausale = FindViewById<TextView>(Resource.Id.fieldCausale);
            fieldApparecchio = FindViewById<TextView>(Resource.Id.fieldImpianto);
            fieldNoteTecnico = FindViewById<TextView>(Resource.Id.fieldNoteTecnico);
            fieldNoteDiServizio = FindViewById<TextView>(Resource.Id.fieldNoteDiServizio);

            imageViewMap = FindViewById<ImageView>(Resource.Id.imageViewMap);

            imageViewCallTelefono = FindViewById<ImageView>(Resource.Id.imageViewCallTelefono);
            imageViewSmsTelefono = FindViewById<ImageView>(Resource.Id.imageViewSmsTelefono);
            imageViewWhatsAppTelefono = FindViewById<ImageView>(Resource.Id.imageViewWhatsAppTelefono);

            imageViewCallCellulare = FindViewById<ImageView>(Resource.Id.imageViewCallCellulare);
            imageViewSmsCellulare = FindViewById<ImageView>(Resource.Id.imageViewSmsCellulare);
            imageViewWhatsAppCellulare = FindViewById<ImageView>(Resource.Id.imageViewWhatsAppCellulare);

            imageViewCallTelefono2 = FindViewById<ImageView>(Resource.Id.imageViewCallTelefono2);
            imageViewSmsTelefono2 = FindViewById<ImageView>(Resource.Id.imageViewSmsTelefono2);
            imageViewWhatsAppTelefono2 = FindViewById<ImageView>(Resource.Id.imageViewWhatsAppTelefono2);

            imageViewCallCellulare2 = FindViewById<ImageView>(Resource.Id.imageViewCallCellulare2);
            imageViewSmsCellulare2 = FindViewById<ImageView>(Resource.Id.imageViewSmsCellulare2);
            imageViewWhatsAppCellulare2 = FindViewById<ImageView>(Resource.Id.imageViewWhatsAppCellulare2);


            fieldModificato = FindViewById<TextView>(Resource.Id.fieldModificato);
            fieldSincronizzato = FindViewById<TextView>(Resource.Id.fieldSincronizzato);
            fieldNonSincronizzato = FindViewById<TextView>(Resource.Id.fieldNonSincronizzato);

            // The three icons of a row share one Tag, the id of the TextView that shows that row's
            // number. The handlers turn it back into an int and look up that view.
            imageViewCallTelefono.Tag = imageViewSmsTelefono.Tag = imageViewWhatsAppTelefono.Tag = Resource.Id.fieldTelefono;
            imageViewCallCellulare.Tag = imageViewSmsCellulare.Tag = imageViewWhatsAppCellulare.Tag = Resource.Id.fieldCellulare;
            imageViewCallTelefono2.Tag = imageViewSmsTelefono2.Tag = imageViewWhatsAppTelefono2.Tag = Resource.Id.fieldTelefono2;
            imageViewCallCellulare2.Tag = imageViewSmsCellulare2.Tag = imageViewWhatsAppCellulare2.Tag = Resource.Id.fieldCellulare2;

            imageViewMap.Click += MapImageViewOnClick;

            imageViewCallTelefono.Click += CallImageViewOnClick;
            imageViewSmsTelefono.Click += SmsImageViewOnClick;
            imageViewWhatsAppTelefono.Click += WhatsAppImageViewOnClick;

            imageViewCallCellulare.Click += CallImageViewOnClick;
            imageViewSmsCellulare.Click += SmsImageViewOnClick;
            imageViewWhatsAppCellulare.Click += WhatsAppImageViewOnClick;

            imageViewCallTelefono2.Click += CallImageViewOnClick;
            imageViewSmsTelefono2.Click += SmsImageViewOnClick;
            imageViewWhatsAppTelefono2.Click += WhatsAppImageViewOnClick;

            imageViewCallCellulare2.Click += CallImageViewOnClick;
            imageViewSmsCellulare2.Click += SmsImageViewOnClick;
            imageViewWhatsAppCellulare2.Click += WhatsAppImageViewOnClick;

            fieldScadenzaAnalisi = FindViewById<TextView>(Resource.Id.fieldScadenzaAnalisi);
            fieldScadenzaBollino = FindViewById<TextView>(Resource.Id.fieldScadenzaBollino);
            fieldScadenzaManutenzione = FindViewById<TextView>(Resource.Id.fieldScadenzaManutenzione);
            fieldScadenzaContratto = FindViewById<TextView>(Resource.Id.fieldScadenzaContratto);

            buttonNoteTecnico = FindViewById<Button>(Resource.Id.button_notetecnico);
            buttonNoteTecnico.Click += ButtonNoteTecnicoOnClick;

            buttonIntervento = FindViewById<Button>(Resource.Id.button_intervento);
            buttonIntervento.Click += ButtonInterventoOnClick;

            buttonRct = FindViewById<Button>(Resource.Id.button_rct);
            buttonRct.Click += ButtonRctOnClick;
        }

        /// <summary>
        /// Loading must come before binding, so the views show the freshly read record.
        /// </summary>
        protected void LoadAndBindViewData()
        {
            LoadViewData();
            BindDataToView();
        }

        protected void LoadViewData()
        {
            // The appointment is loaded first because the machine query uses the new
            // data.IDagenda.
            LoadViewDataAppuntamento();
            LoadViewDataMacchine();
        }

        protected void LoadViewDataAppuntamento()
        {
            // A missing or non-numeric "id" extra leaves Id as 0, and that value is passed to the
            // lookup as is.
            _ = int.TryParse(this.Intent.GetStringExtra("id") ?? "", out int Id);

            // A null lookup falls back to an empty Appuntamenti, so the screen binds with blank
            // fields instead of throwing.
            data = dao.GetByIdOffline(Id) ?? new Appuntamenti();
        }
        protected void LoadViewDataMacchine()
        {
            appuntamentoMacchinaList = appuntamentoMacchinaDao.GetListByIdAgenda(Parser.ParseInt32(data.IDagenda, 0));
        }

        /// <summary>
        /// The base setup runs first, then the screen is loaded and bound once. Because of the
        /// declared configuration changes, rotation does not run this again.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            LoadAndBindViewData();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The refresh item closes the screen through OnBackPressed instead of reloading it.
            // Any other item goes to the base handler.
            int id = item.ItemId;
            if (id == Resource.Id.action_refresh)
            {
                OnBackPressed();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
