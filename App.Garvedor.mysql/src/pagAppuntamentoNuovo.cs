/*
 * Builds the form for entering an Agenda appointment and a day grid showing which hours each
 * unblocked collaborator is booked. OnCreate fills the autocomplete fields with clients from the
 * local database, collaborators from the server and a fixed list of types, and prefills the date
 * and times. It then draws the grid through aggiornaApp. Picking a client stores its id in
 * txtNuovoAppIdTecnico, fills address and phone, and reloads DdlMacchine with that client's
 * devices; picking a device stores its id in txtNuovoAppId. The save handler reads these hidden
 * text views and sends an INSERT while txtNuovoAppChiamataEFFETTUATA holds "0", and an UPDATE
 * keyed on its value otherwise.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;

using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.FloatingActionButton;
using Google.Android.Material.Navigation;

using App.Garvedor.Domain;

namespace App.Garvedor.mysql
{
    /// <summary>
    /// These ConfigurationChanges flags tell Android not to recreate the activity on rotation,
    /// screen-size or keyboard changes, so typed values, the hidden ids and the drawn grid survive
    /// them. AdjustResize shrinks the window when the soft keyboard opens.
    /// </summary>
    [Activity(Label = "Nuovo appuntamento", Theme = "@style/AppTheme.NoActionBar",
              ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.KeyboardHidden,
              WindowSoftInputMode = SoftInput.AdjustResize)]
    public class pagAppuntamentoNuovo : MainDrawerActivity
    {
        /// <summary>
        /// Shared helper for every server read (leggiRigheServer), server write
        /// (operazioneSuServer) and message box; after an insert its pubId is read back as the new
        /// row id.
        /// </summary>
        private UtilityArchivi ua = new UtilityArchivi();
        /// <summary>
        /// Reassigned twice: clienti() fills it with the whole client table, and
        /// TxtNuovoAppCliente_ItemClick replaces it with the single record of the chosen client.
        /// </summary>
        List<Rubrica> lstSourceClienti = new List<Rubrica>();
        /// <summary>
        /// Reassigned by apparecchi() with the chosen client's devices and by
        /// DdlMacchine_ItemSelected with the one selected device.
        /// </summary>
        List<Apparecchi> lstSourceApparecchi = new List<Apparecchi>();

        /// <summary>
        /// The date field decides which day aggiornaApp queries and draws; the two time fields are
        /// parsed by the save handler.
        /// </summary>
        TextView txtNuovoAppData, txtNuovoAppDaOra, txtNuovoAppAOra;

        DrawerLayout drawerLayout;
        NavigationView navigationView;
        /// <summary>
        /// Holds only the most recent header cell created in aggiornaApp; each hour overwrites it.
        /// </summary>
        TextView casella;
        ListView lstDataClienti, lstDataApparecchi;

        /// <summary>
        /// Local database used for clients, devices and the operator record; it is created in
        /// OnCreate before any handler or helper that queries it can run.
        /// </summary>
        Resources.DataHelper.Database db;

        /// <summary>
        /// Layout, drawer item and action-bar menu that this activity supplies to
        /// MainDrawerActivity through these overrides.
        /// </summary>
        protected override int ContentViewResourceId => Resource.Layout.fragNuovoAppuntamento;
        protected override int DisabledNavItemId => Resource.Id.nav_mainApp_to_tariffalegale;
        protected override int MenuResourceId => Resource.Menu.actionBar_empty;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The database and its tables must exist before clienti() below runs its first query.
            db = new Resources.DataHelper.Database();
            db.CreateTables();

            // Entries look like "Id) name"; the ItemClick handlers rely on the ')' separator to
            // split the id from the text.
            List<string> clienti = this.clienti();
            List<string> tecnici = this.tecnici();
            // Fixed suggestions for the type field; whatever ends up in that field is saved
            // uppercased as causale.
            string[] tipi = { "Manutenzione", "Analisi + manutenzione", "Intervento", "Riparazione", "Appuntamento per preventivo", "Chiamata urgente" };

            ArrayAdapter<string> adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, clienti);
            ArrayAdapter<string> adaptertecnico = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, tecnici);
            ArrayAdapter<string> adaptertipo = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, tipi);

            AutoCompleteTextView txtNuovoAppCliente = FindViewById<AutoCompleteTextView>(Resource.Id.txtNuovoAppCliente);
            txtNuovoAppCliente.Adapter = adapter;

            AutoCompleteTextView txtNuovoAppTecnico = FindViewById<AutoCompleteTextView>(Resource.Id.txtNuovoAppTecnico);
            txtNuovoAppTecnico.Adapter = adaptertecnico;

            AutoCompleteTextView txtNuovoAppTipo = FindViewById<AutoCompleteTextView>(Resource.Id.txtNuovoAppTipo);
            txtNuovoAppTipo.Adapter = adaptertipo;

            txtNuovoAppData = FindViewById<EditText>(Resource.Id.txtNuovoAppData);
            txtNuovoAppDaOra = FindViewById<EditText>(Resource.Id.txtNuovoAppDaOra);
            txtNuovoAppAOra = FindViewById<EditText>(Resource.Id.txtNuovoAppAOra);

            // Default date is today in dd/MM/yyyy, start is now and end is one hour later. For
            // example, at 09:40 the fields read 09:40 and 10:40; at 23:30 the end field reads
            // 00:30 because only the time is formatted.
            txtNuovoAppData.Text = string.Format("{0:dd/MM/yyyy}", DateTime.Today).ToString();
            txtNuovoAppDaOra.Text = string.Format("{0:HH:mm}", DateTime.Now).ToString();
            txtNuovoAppAOra.Text = string.Format("{0:HH:mm}", DateTime.Now.AddHours(1)).ToString();
            // A long press on each field opens the matching picker; plain typing is still possible
            // and is checked only on save.
            txtNuovoAppDaOra.LongClick += TxtNuovoAppDaOra_LongClick;
            txtNuovoAppAOra.LongClick += TxtNuovoAppAOra_LongClick;
            txtNuovoAppData.LongClick += TxtNuovoAppData_LongClick;

            // Client and collaborator suggestions are picked through these handlers, which strip
            // the "Id) " prefix from the chosen text.
            txtNuovoAppCliente.ItemClick += TxtNuovoAppCliente_ItemClick;
            txtNuovoAppTecnico.ItemClick += TxtNuovoAppTecnico_ItemClick;

            // DdlMacchine gets no adapter here; it is filled only after a client is chosen.
            Spinner ddlMacchine = FindViewById<Spinner>(Resource.Id.DdlMacchine);
            ddlMacchine.ItemSelected += DdlMacchine_ItemSelected;

            Spinner ddlTipoAppuntamento = FindViewById<Spinner>(Resource.Id.DdlTipoAppuntamento);
            // The chosen entry is copied by DdlTipoAppuntamento_ItemSelected into
            // txtNuovoAppTxtCausale, which the save handler stores as annota.
            string[] itemsApp = { "DA EFFETTUARE", "AVVISO" };
            var adapterApp = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, itemsApp);
            adapterApp.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            ddlTipoAppuntamento.Adapter = adapterApp;

            FloatingActionButton btnNuovoAppSalvaAppuntamento = FindViewById<FloatingActionButton>(Resource.Id.btnNuovoAppSalvaAppuntamento);
            btnNuovoAppSalvaAppuntamento.Click += BtnNuovoAppSalvaAppuntamento_Click;

            ddlTipoAppuntamento.ItemSelected += DdlTipoAppuntamento_ItemSelected;

            ImageButton btnCal = FindViewById<ImageButton>(Resource.Id.btnCal);
            btnCal.Click += Btn_Click;

            // Draws the booking grid for the prefilled date (today).
            aggiornaApp();
        }

        /// <summary>
        /// Redraws the grid for whatever date is typed, but only when dataValida accepts it; an
        /// invalid date does nothing and shows no message.
        /// </summary>
        private void Btn_Click(object sender, EventArgs e)
        {
            EditText txtData = FindViewById<EditText>(Resource.Id.txtNuovoAppData);
            if (UtilityArchivi.dataValida(txtData.Text))
            {
                aggiornaApp();
            }
        }

        /// <summary>
        /// action_aggiorna starts MainActivity, action_logout ends the process with exit code 0,
        /// and action_indietro goes back. A null item gives a null id and falls to default. The
        /// base handler is called in every case that returns.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item?.ItemId)
            {
                case Resource.Id.action_aggiorna:
                    Intent intent = new Intent(this, typeof(MainActivity));
                    StartActivity(intent);
                    break;
                case Resource.Id.action_logout:
                    Java.Lang.JavaSystem.Exit(0);
                    break;
                case Resource.Id.action_indietro:
                    OnBackPressed();
                    break;
                default:
                    break;
            }
            return base.OnOptionsItemSelected(item);
        }

        private void TxtNuovoAppData_LongClick(object sender, View.LongClickEventArgs e)
        {
            EditText txt = (EditText)sender;
            // The chosen date is written as dd/MM/yyyy, the same format OnCreate uses for the
            // default.
            DatePickerFragment frag = DatePickerFragment.NewInstance(delegate (DateTime time) { txt.Text = time.ToString("dd/MM/yyyy"); });
            frag.Show(FragmentManager, DatePickerFragment.TAG);
        }

        private void TxtNuovoAppAOra_LongClick(object sender, View.LongClickEventArgs e)
        {
            EditText txt = (EditText)sender;
            // Writes hours and minutes zero-padded; for example, a pick of 9 h 5 min becomes
            // "09:05", the same HH:mm shape as the default.
            TimePickerFragment frag = TimePickerFragment.NewInstance(delegate (TimeSpan time) { txt.Text = time.Hours.ToString().PadLeft(2, '0') + ":" + time.Minutes.ToString().PadLeft(2, '0'); });
            frag.Show(FragmentManager, TimePickerFragment.TAG);
        }

        private void TxtNuovoAppDaOra_LongClick(object sender, View.LongClickEventArgs e)
        {
            EditText txt = (EditText)sender;
            // Same HH:mm formatting as the end-time picker, applied to the start field.
            TimePickerFragment frag = TimePickerFragment.NewInstance(delegate (TimeSpan time) { txt.Text = time.Hours.ToString().PadLeft(2, '0') + ":" + time.Minutes.ToString().PadLeft(2, '0'); });
            frag.Show(FragmentManager, TimePickerFragment.TAG);
        }

        /// <summary>
        /// Copies the chosen spinner text into the causal text view so it is saved with the
        /// appointment.
        /// </summary>
        private void DdlTipoAppuntamento_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            String toast = spinner.GetItemAtPosition(e.Position).ToString();
            TextView txtNuovoAppTxtCausale = FindViewById<TextView>(Resource.Id.txtNuovoAppTxtCausale);
            txtNuovoAppTxtCausale.Text = toast;
        }

        private void BtnNuovoAppSalvaAppuntamento_Click(object sender, System.EventArgs e)
        {
            // The operator name comes from the local Utente record selected with 1; at least one
            // row must come back or utenti[0] throws. The name is saved as Operatore and compared
            // with the chosen collaborator after saving.
            var db = new Resources.DataHelper.Database();
            List<Utente> utenti = db.SelectUtente(1);
            var tecnico = utenti[0].Tecnico;

            bool ok;
            var txtNuovoAppId = FindViewById<TextView>(Resource.Id.txtNuovoAppId);
            var txtNuovoAppIdTecnico = FindViewById<TextView>(Resource.Id.txtNuovoAppIdTecnico);
            var txtNuovoAppTxtCausale = FindViewById<TextView>(Resource.Id.txtNuovoAppTxtCausale);
            var txtNuovoAppChiamataEFFETTUATA = FindViewById<TextView>(Resource.Id.txtNuovoAppChiamataEFFETTUATA);
            var txtNuovoAppCliente = FindViewById<TextView>(Resource.Id.txtNuovoAppCliente);
            var txtNuovoAppData = FindViewById<TextView>(Resource.Id.txtNuovoAppData);
            var txtNuovoAppDaOra = FindViewById<TextView>(Resource.Id.txtNuovoAppDaOra);
            var txtNuovoAppAOra = FindViewById<TextView>(Resource.Id.txtNuovoAppAOra);
            var txtNuovoAppTecnico = FindViewById<TextView>(Resource.Id.txtNuovoAppTecnico);
            var ddlMacchine = FindViewById<Spinner>(Resource.Id.DdlMacchine);
            var txtNuovoAppIndirizzo = FindViewById<EditText>(Resource.Id.txtNuovoAppIndirizzo);
            var txtNuovoAppTelefono = FindViewById<EditText>(Resource.Id.txtNuovoAppTelefono);
            var DdlTipoAppuntamento = FindViewById<Spinner>(Resource.Id.DdlTipoAppuntamento);
            var txtNuovoAppTipo = FindViewById<TextView>(Resource.Id.txtNuovoAppTipo);
            var txtNuovoAppAnnotazione = FindViewById<TextView>(Resource.Id.txtNuovoAppAnnotazione);

            // Both hidden views must hold integer text or Convert.ToInt32 throws. txtNuovoAppId is
            // set by device selection (or by apparecchi() when a client has exactly one device),
            // and txtNuovoAppIdTecnico holds the client id set by client selection.
            int idmacchina = Convert.ToInt32(txtNuovoAppId.Text);
            int idcliente = Convert.ToInt32(txtNuovoAppIdTecnico.Text);
            string nominativo = txtNuovoAppCliente.Text;
            // The client name is the only required field; empty text stops the save with a
            // message.
            if (nominativo == "") { ua.messaggio(this, "Attenzione, manca il Cliente!", "ERRORE"); return; }
            string data;
            // The date must pass dataValida before dataAmericana converts it. The converted string
            // is placed between quotes in the INSERT and between # marks in the UPDATE.
            if (UtilityArchivi.dataValida(txtNuovoAppData.Text))
            {
                data = UtilityArchivi.dataAmericana(txtNuovoAppData.Text);
            }
            else
            {
                ua.messaggio(this, "Data appuntamento non riconosciuta!", "ERRORE");
                return;
            }
            DateTime ora;
            // Convert.ToDateTime on a bare time such as "09:40" gives today's date with that time.
            // It is written as MM/dd/yyyy HH:mm:ss with the invariant culture, so the text is the
            // same whatever the device locale.
            if (UtilityArchivi.oraValida(txtNuovoAppDaOra.Text))
            {
                ora = Convert.ToDateTime(txtNuovoAppDaOra.Text);
            }
            else
            {
                ua.messaggio(this, "Ora appuntamento non riconosciuta!", "ERRORE");
                return;
            }
            DateTime FineOra;
            // The end time is checked and parsed the same way; nothing here requires it to be
            // later than the start.
            if (UtilityArchivi.oraValida(txtNuovoAppAOra.Text))
            {
                FineOra = Convert.ToDateTime(txtNuovoAppAOra.Text);
            }
            else
            {
                ua.messaggio(this, "Ora FINE appuntamento non riconosciuta!", "ERRORE");
                return;
            }
            // The collaborator text has single quotes doubled and angle brackets turned into &lt;
            // and &gt;. The comparison with the operator after saving uses this escaped, not
            // uppercased, string.
            string chitecnico = txtNuovoAppTecnico.Text.Replace("'", "''").Replace("<", "&lt;").Replace(">", "&gt;");
            string indirizzo = txtNuovoAppIndirizzo.Text.ToString();
            string telefono = txtNuovoAppTelefono.Text.ToString().Replace("'", "''");

            // causale is the type field, annota is the spinner choice copied into the causal view,
            // and annotazione is the free note.
            string causale = txtNuovoAppTipo.Text;
            string annota = txtNuovoAppTxtCausale.Text;
            string annotazione = txtNuovoAppAnnotazione.Text;

            string SQLcomando;
            // "0" marks an appointment not yet saved from this screen; after a successful insert
            // the field holds the server id.
            if (txtNuovoAppChiamataEFFETTUATA.Text == "0")
            {
                // New row: agenda is 1, text values have quotes doubled, and nominativo is trimmed
                // and uppercased. Dates sit between # marks in MM/dd/yyyy HH:mm:ss. datachiamata
                // and orachiamata both get the current moment, and Operatore gets the local
                // operator name.
                SQLcomando = @"INSERT INTO Agenda (agenda, data, ora, nominativo, indirizzo, telefono, Annotazione, causale, annota, tecnico, Operatore, idmacchina, FineOra, idcliente, datachiamata, orachiamata) VALUES" +
                   @"(                                           1,                                           '" + data + @"',                                           #" + ora.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + @"#,                                           '" + nominativo.Replace("'", "''").Trim().ToUpper() + @"',                                           '" + indirizzo.Replace("'", "''") + @"',                                           '" + telefono + @"',                                           '" + annotazione.Replace("'", "''") + @"',                                           '" + causale.ToUpper().Replace("'", "''") + @"',                                           '" + annota.ToUpper().Replace("'", "''") + @"',                                           '" + chitecnico.ToUpper().Replace("'", "''") + @"',                                           '" + tecnico.ToUpper().Replace("'", "''") + @"',                                           " + idmacchina + @",                                           #" + FineOra.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + @"#,                                           " + idcliente + @",                                          #" + DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + @"#,                                           #" + DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + @"#                                           )";
                ok = ua.operazioneSuServer(SQLcomando);
                // Storing ua.pubId here means that, unless it is "0", the next tap on save takes
                // the UPDATE branch for the same row instead of inserting a duplicate.
                txtNuovoAppChiamataEFFETTUATA.Text = ua.pubId;
            }
            else
            {
                // Updates the row whose IDagenda is the stored id. Operatore, datachiamata and
                // orachiamata are left unchanged, and nominativo is not trimmed or uppercased
                // here.
                SQLcomando = @"UPDATE       Agenda SET agenda = 1, data = #" + data + @"#, ora = #" + ora.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + @"#, nominativo = '" + nominativo.Replace("'", "''") + @"', indirizzo = '" + indirizzo.Replace("'", "''") + @"', telefono = '" + telefono + @"',                                    Annotazione = '" + annotazione.Replace("'", "''") + @"', causale = '" + causale.ToUpper().Replace("'", "''") + @"', annota = '" + annota.ToUpper().Replace("'", "''") + @"',                                    tecnico = '" + chitecnico.ToUpper().Replace("'", "''") + @"', idmacchina = " + idmacchina + @", FineOra = #" + FineOra.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + @"#, idcliente = " + idcliente + @"                       WHERE        IDagenda = " + txtNuovoAppChiamataEFFETTUATA.Text;
                ok = ua.operazioneSuServer(SQLcomando);
            }

            // When the chosen collaborator text equals the local operator name, the local agenda
            // is synchronised from the server. ok is overwritten by that result, but the success
            // message is shown either way.
            if (ok)
            {
                if (chitecnico == tecnico)
                {
                    UtilitySincronizza us = new UtilitySincronizza();
                    ok = us.SincronizzaAgenda(false);
                }
                ua.messaggio(this, "Operazione effettuata con successo!", "Salvataggio");
            }

            else
            {
                ua.messaggio(this, "Salvataggio non avvenuto!", "ERRORE");
            }
        }

        /// <summary>
        /// Spinner items look like "Id) device", so the text before the first ')' is the device id,
        /// used to load the device from the local database.
        /// </summary>
        private void DdlMacchine_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            string IDApparecchio = "0";

            EditText txtNuovoAppIndirizzo = FindViewById<EditText>(Resource.Id.txtNuovoAppIndirizzo);
            EditText txtNuovoAppTelefono = FindViewById<EditText>(Resource.Id.txtNuovoAppTelefono);

            if (e.Position >= 0)
            {
                String toast = spinner.GetItemAtPosition(e.Position).ToString();
                string[] words = toast.Split(')');
                IDApparecchio = words[0];

                lstSourceApparecchi = db.SelectApparecchio(Convert.ToInt32(IDApparecchio));

                if (lstSourceApparecchi.Count > 0)
                {
                    // The address is rebuilt only when comune is set; otherwise IndUbicazione is
                    // appended to whatever the field already holds. With comune A, prov B and
                    // IndUbicazione C the result is "A (B)   C".
                    if (this.lstSourceApparecchi[0].comune != null)
                    {
                        txtNuovoAppIndirizzo.Text = this.lstSourceApparecchi[0].comune.ToString() + " (" + this.lstSourceApparecchi[0].prov.ToString() + ") ";
                    }
                    if (this.lstSourceApparecchi[0].IndUbicazione != null)
                    {
                        txtNuovoAppIndirizzo.Text = txtNuovoAppIndirizzo.Text.ToString() + "  " + this.lstSourceApparecchi[0].IndUbicazione.ToString();
                    }
                    if (this.lstSourceApparecchi[0].ResponsabileTelefono != null)
                    {
                        txtNuovoAppTelefono.Text = this.lstSourceApparecchi[0].ResponsabileTelefono.ToString();
                    }

                    // The device id is stored only when the device record was found; the save
                    // handler reads it as idmacchina.
                    var txtNuovoAppId = FindViewById<TextView>(Resource.Id.txtNuovoAppId);
                    txtNuovoAppId.Text = IDApparecchio;
                }
            }
        }

        /// <summary>
        /// Keeps only the text after the first ')' and trims it, so "12) NAME" becomes "NAME" and
        /// the collaborator id is dropped. A name containing ')' is cut at that character.
        /// </summary>
        void TxtNuovoAppTecnico_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            AutoCompleteTextView txtNuovoAppCliente = (AutoCompleteTextView)sender;
            string[] words = txtNuovoAppCliente.Text.Split(')');
            txtNuovoAppCliente.Text = words[1].Trim();
        }

        /// <summary>
        /// Text after the first ')' is kept untrimmed, so "5) NAME" leaves " NAME" in the field;
        /// only the INSERT trims it. The part before ')' is the client id, stored in
        /// txtNuovoAppIdTecnico and saved as idcliente.
        /// </summary>
        private void TxtNuovoAppCliente_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            AutoCompleteTextView txtNuovoAppCliente = (AutoCompleteTextView)sender;
            string[] words = txtNuovoAppCliente.Text.Split(')');
            txtNuovoAppCliente.Text = words[1];

            string neworderid = words[0];
            TextView txtNuovoAppIdTecnico = FindViewById<TextView>(Resource.Id.txtNuovoAppIdTecnico);
            txtNuovoAppIdTecnico.Text = neworderid;

            EditText txtNuovoAppIndirizzo = FindViewById<EditText>(Resource.Id.txtNuovoAppIndirizzo);
            EditText txtNuovoAppTelefono = FindViewById<EditText>(Resource.Id.txtNuovoAppTelefono);

            // Assumes the id matches a local client, since element 0 is read without a count
            // check.
            lstSourceClienti = db.Selectcliente(Convert.ToInt32(neworderid));

            // Address is built as for devices. The phone becomes "Telefono - Cellulare" when both
            // are set, and just the one present otherwise; when neither is set, the previous phone
            // text stays.
            if (this.lstSourceClienti[0].Comune != null)
            {
                txtNuovoAppIndirizzo.Text = this.lstSourceClienti[0].Comune.ToString() + " (" + this.lstSourceClienti[0].Provincia.ToString() + ") ";
            }
            if (this.lstSourceClienti[0].Indirizzo != null)
            {
                txtNuovoAppIndirizzo.Text = txtNuovoAppIndirizzo.Text.ToString() + "  " + this.lstSourceClienti[0].Indirizzo.ToString();
            }
            if (this.lstSourceClienti[0].Telefono != null)
            {
                txtNuovoAppTelefono.Text = this.lstSourceClienti[0].Telefono.ToString();
                if (this.lstSourceClienti[0].Cellulare != null)
                {
                    txtNuovoAppTelefono.Text = txtNuovoAppTelefono.Text + " - " + this.lstSourceClienti[0].Cellulare.ToString();
                }
            }
            else if (this.lstSourceClienti[0].Cellulare != null)
            {
                txtNuovoAppTelefono.Text = this.lstSourceClienti[0].Cellulare.ToString();
            }

            // Must run after txtNuovoAppIdTecnico is set above, because apparecchi() reads the
            // client id from that view.
            List<string> apparecchi = this.apparecchi();
            Spinner ddlMacchine = FindViewById<Spinner>(Resource.Id.DdlMacchine);
            var adapterMac = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, apparecchi);
            adapterMac.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            ddlMacchine.Adapter = adapterMac;
        }

        /// <summary>
        /// Replaces lstSourceClienti with the whole local client table and returns one "Id)
        /// Rag_Soc" string per row, in table order.
        /// </summary>
        public List<string> clienti()
        {
            lstSourceClienti = db.SelectTableCliente();
            List<string> clienti = new List<string>();

            for (int i = 0; i <= this.lstSourceClienti.Count - 1; i++)
            {
                clienti.Add(this.lstSourceClienti[i].Id.ToString() + ") " + this.lstSourceClienti[i].Rag_Soc.ToString());
            }

            return clienti;
        }

        /// <summary>
        /// Asks the server for collaborators whose blocca is false. It returns "IdCollaboratoe)
        /// NOM_COG" strings, or an empty list when the reply has no rows.
        /// </summary>
        public List<string> tecnici()
        {
            string SQLcomando = "SELECT IdCollaboratoe, NOM_COG, blocca FROM Collabor WHERE(blocca = false)";
            var reply = ua.leggiRigheServer(SQLcomando);

            List<string> tecnici = new List<string>();

            if (reply.Count > 0)
            {
                foreach (Newtonsoft.Json.Linq.JObject campi in reply)
                {
                    tecnici.Add(campi["IdCollaboratoe"].ToString() + ") " + campi["NOM_COG"].ToString());
                };
            }
            return tecnici;
        }

        /// <summary>
        /// Loads the devices of the client whose id is in txtNuovoAppIdTecnico and returns "Id)
        /// apparecchio" strings. With exactly one device, its id goes straight into txtNuovoAppId.
        /// </summary>
        public List<string> apparecchi()
        {
            TextView txtNuovoAppIdTecnico = FindViewById<TextView>(Resource.Id.txtNuovoAppIdTecnico);

            lstSourceApparecchi = db.SelectApparecchiCliente(Convert.ToInt32(txtNuovoAppIdTecnico.Text));
            List<string> apparecchi = new List<string>();

            for (int i = 0; i <= this.lstSourceApparecchi.Count - 1; i++)
            {
                apparecchi.Add(this.lstSourceApparecchi[i].Id.ToString() + ") " + this.lstSourceApparecchi[i].apparecchio.ToString());
            }

            if (lstSourceApparecchi.Count == 1)
            {
                var txtNuovoAppId = FindViewById<TextView>(Resource.Id.txtNuovoAppId);
                txtNuovoAppId.Text = lstSourceApparecchi[0].Id.ToString();
            }

            return apparecchi;
        }

        /// <summary>
        /// Maps a collaborator's Colore number 0 to 15 to an ARGB string for Color.ParseColor; any
        /// other number gets the same string as 0.
        /// </summary>
        public string scegliColore(Int32 numColore)
        {
            string colore = "";
            switch (numColore)
            {
                case 0: colore = "#ccff0000"; break;
                case 1: colore = "#ccff66ff"; break;
                case 2: colore = "#cc0066ff"; break;
                case 3: colore = "#cc9900cc"; break;
                case 4: colore = "#cc996600"; break;
                case 5: colore = "#cc6688ff"; break;
                case 6: colore = "#cc9090ff"; break;
                case 7: colore = "#cc00ffff"; break;
                case 8: colore = "#cc006600"; break;
                case 9: colore = "#cc00ff00"; break;
                case 10: colore = "#cc666600"; break;
                case 11: colore = "#ccff00ff"; break;
                case 12: colore = "#ccffff00"; break;
                case 13: colore = "#ccff6600"; break;
                case 14: colore = "#cc990000"; break;
                case 15: colore = "#cc663300"; break;
                default: colore = "#ccff0000"; break;
            }
            return colore;
        }


        /// <summary>
        /// Redraws the grid for the date in txtNuovoAppData: a header row of hours 7 to 20, then
        /// one row per unblocked collaborator ordered by NOM_COG, with a server query for that
        /// collaborator's appointments on that date.
        /// </summary>
        public void aggiornaApp()
        {
            LinearLayout layoutmaster = FindViewById<LinearLayout>(Resource.Id.layoutApp);
            // Clearing the container first keeps repeated redraws from stacking grids.
            layoutmaster.RemoveAllViews();

            txtNuovoAppData = FindViewById<EditText>(Resource.Id.txtNuovoAppData);

            var orizzontale = new LinearLayout(this);
            orizzontale.Orientation = Orientation.Horizontal;

            // The header label cell is 300 wide, and each of the 14 hour cells is 120 wide plus a
            // 2-wide border.
            var intestaz = new TextView(this);
            intestaz.SetWidth(300);
            intestaz.Text = "Tecnico";
            orizzontale.AddView(intestaz);
            for (int i = 7; i <= 20; i++)
            {
                casella = new TextView(this);
                casella.Click += delegate (object sender, EventArgs e)
                {
                    TextView txt = (TextView)sender;
                };
                casella.SetBackgroundColor(Android.Graphics.Color.LightGray);
                casella.SetWidth(120);
                casella.SetTypeface(null, Android.Graphics.TypefaceStyle.Bold); //grassetto
                casella.Gravity = GravityFlags.Center;
                casella.Text = i.ToString() + ":00";
                orizzontale.AddView(casella);

                var bordo = new TextView(this);
                bordo.SetWidth(2);
                bordo.SetBackgroundColor(Android.Graphics.Color.DarkGray);
                orizzontale.AddView(bordo);
            }

            var orizzontale2 = new LinearLayout(this);
            string SQLcomando = "";
            SQLcomando = $"SELECT IdCollaboratoe, Cognome, Colore, NOM_COG FROM Collabor WHERE(blocca = false) order by NOM_COG";
            var rs = ua.leggiRigheServer(SQLcomando);

            LinearLayout distacco;
            foreach (Newtonsoft.Json.Linq.JObject campi in rs)
            {
                orizzontale2.Orientation = Orientation.Vertical;
                var tecnico = new LinearLayout(this);
                tecnico.Orientation = Orientation.Horizontal;
                var nomeTecnico = new TextView(this);
                nomeTecnico.SetWidth(300);
                nomeTecnico.SetTypeface(null, Android.Graphics.TypefaceStyle.Bold); //grassetto

                // Names longer than 11 characters are cut to their first 11 so they fit the
                // 300-wide column.
                if (campi["NOM_COG"].ToString().Length > 11)
                    nomeTecnico.Text = campi["NOM_COG"].ToString().Substring(0, 11);
                else
                    nomeTecnico.Text = campi["NOM_COG"].ToString();

                nomeTecnico.SetBackgroundColor(Android.Graphics.Color.LightGray);
                // The name is coloured with the collaborator's Colore through scegliColore, or
                // with colour 0 when Colore is empty.
                if (campi["Colore"].ToString() != "" && (campi["Colore"] != null))
                {
                    nomeTecnico.SetTextColor(Android.Graphics.Color.ParseColor(scegliColore(Convert.ToInt32(campi["Colore"].ToString()))));
                }
                else
                {
                    nomeTecnico.SetTextColor(Android.Graphics.Color.ParseColor(scegliColore(0)));
                }
                tecnico.AddView(nomeTecnico);

                // The displayed date is converted by dataAmericana and matched against data
                // between # marks; appointments are fetched per collaborator by exact tecnico
                // name.
                string miaData = UtilityArchivi.dataAmericana(txtNuovoAppData.Text);

                SQLcomando = @"SELECT IDagenda, data, ora, nominativo, tecnico, FineOra FROM Agenda WHERE(tecnico = '" + campi["NOM_COG"]?.ToString().Replace("'", "''") + @"') AND(data = #" + miaData + @"#) order by ora";
                var appuntamenti = ua.leggiRigheServer(SQLcomando);

                // Each hour is drawn as two 60-wide half cells matching the 120-wide header cell.
                // The first half covers :00 to :30 and the second covers :30 to the next hour.
                for (int i = 7; i <= 20; i++)
                {
                    var casella = new TextView(this);
                    casella.SetBackgroundColor(Android.Graphics.Color.WhiteSmoke);
                    if (appuntamenti.Count > 0)
                    {
                        foreach (Newtonsoft.Json.Linq.JObject boh in appuntamenti)
                        {
                            var m_oraInizio = Convert.ToInt32(string.Format("{0:HH}", boh["ora"]).ToString());
                            var m_oraFine = Convert.ToInt32(string.Format("{0:HH}", boh["FineOra"]).ToString());
                            var x_oraInizio = Convert.ToInt32(string.Format("{0:mm}", boh["ora"]).ToString());
                            var x_oraFine = Convert.ToInt32(string.Format("{0:mm}", boh["FineOra"]).ToString());

                            // The first half is coloured for every hour from the start hour up to,
                            // but not including, the end hour. It is blanked again on the start
                            // hour when the start minute is 30 or more.
                            if (i >= m_oraInizio && i < m_oraFine)
                            {
                                if (campi["Colore"].ToString() != "" && (campi["Colore"] != null))
                                {
                                    casella.SetBackgroundColor(Android.Graphics.Color.ParseColor(scegliColore(Convert.ToInt32(campi["Colore"].ToString()))));
                                }
                                else
                                {
                                    casella.SetBackgroundColor(Android.Graphics.Color.ParseColor(scegliColore(0)));
                                }
                                if ((i == m_oraInizio) && (x_oraInizio >= 30))
                                {
                                    casella.SetBackgroundColor(Android.Graphics.Color.WhiteSmoke);
                                }
                            }
                        }
                    }

                    casella.SetWidth(60);
                    tecnico.AddView(casella);

                    var casella2 = new TextView(this);
                    casella2.SetBackgroundColor(Android.Graphics.Color.WhiteSmoke);
                    if (appuntamenti.Count > 0)
                    {
                        foreach (Newtonsoft.Json.Linq.JObject boh in appuntamenti)
                        {
                            var m_oraInizio = Convert.ToInt32(string.Format("{0:HH}", boh["ora"]).ToString());
                            var m_oraFine = Convert.ToInt32(string.Format("{0:HH}", boh["FineOra"]).ToString());
                            var x_oraInizio = Convert.ToInt32(string.Format("{0:mm}", boh["ora"]).ToString());
                            var x_oraFine = Convert.ToInt32(string.Format("{0:mm}", boh["FineOra"]).ToString());
                            // The second half is coloured for the same hour range. On the end hour
                            // itself, a non-zero end minute colours the first half of that hour.
                            // For example, 9:30–11:15 fills 9 second half, both halves of 10, and
                            // 11 first half.
                            if ((i >= m_oraInizio) && (i < m_oraFine))
                            {
                                if (campi["Colore"].ToString() != "" && (campi["Colore"] != null))
                                {
                                    casella2.SetBackgroundColor(Android.Graphics.Color.ParseColor(scegliColore(Convert.ToInt32(campi["Colore"].ToString()))));
                                }
                                else
                                {
                                    casella2.SetBackgroundColor(Android.Graphics.Color.ParseColor(scegliColore(0)));
                                }
                            }
                            else
                            {
                                if ((i == m_oraFine) && (x_oraFine > 0))
                                {
                                    if (campi["Colore"].ToString() != "" && (campi["Colore"] != null))
                                    {
                                        casella.SetBackgroundColor(Android.Graphics.Color.ParseColor(scegliColore(Convert.ToInt32(campi["Colore"].ToString()))));
                                    }
                                    else
                                    {
                                        casella.SetBackgroundColor(Android.Graphics.Color.ParseColor(scegliColore(0)));
                                    }
                                }
                            }
                        }
                    }

                    casella2.SetWidth(60);
                    tecnico.AddView(casella2);

                    var bordo = new TextView(this);
                    bordo.SetWidth(2);
                    bordo.SetBackgroundColor(Android.Graphics.Color.DarkGray);
                    tecnico.AddView(bordo);
                }
                orizzontale2.AddView(tecnico);
                // The divider below each row is 2008 wide: 300 for the name plus 14 hours of 60 +
                // 60 + 2.
                distacco = new LinearLayout(this);
                distacco.SetBackgroundColor(Android.Graphics.Color.DarkGray);
                distacco.SetMinimumHeight(2);
                distacco.SetMinimumWidth(2008);
                orizzontale2.AddView(distacco);
            }
            layoutmaster.AddView(orizzontale);
            layoutmaster.AddView(orizzontale2);

            // The label shows the date the grid was drawn for, which differs from the field if the
            // field is edited afterwards.
            TextView lbl = FindViewById<TextView>(Resource.Id.lblData);
            lbl.Text = txtNuovoAppData.Text;
        }
    }
}
