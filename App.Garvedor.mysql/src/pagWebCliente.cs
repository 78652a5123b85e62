/*
 * Shows an Android screen for creating or editing one customer record, reading it from and writing
 * it back to a server through UtilityArchivi. OnCreate builds the toolbar and navigation drawer,
 * fills the town and zone autocomplete lists from server queries, then calls loadData, which fills
 * the form when the launching Intent carries an "id" extra other than "0". The hidden txtId field
 * steers the save: "0" makes Fab_Click build an INSERT, and any other value builds an UPDATE for
 * that customer id. Picking a town or zone copies its code into a hidden id field that the save
 * query reads. Drawer items open other screens only when the permission flags of local user 1
 * allow it.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using Android.App;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;
using Android.Locations;
using Android.Views;
using Google.Android.Material.Navigation;
using Android.Content;
using App.Garvedor.Domain;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using AndroidX.Core.App;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.FloatingActionButton;
using AlertDialog = Android.App.AlertDialog;
using AppCompatActivity = AndroidX.AppCompat.App.AppCompatActivity;
using App.Garvedor.mysql.Resources.DataHelper;


namespace App.Garvedor.mysql
{
    /// <summary>
    /// Registers the activity with the toolbar label given here; it is launched with an Intent
    /// whose "id" extra selects the customer to load.
    /// </summary>
    [Activity(Label = "pagWbeCliente")]
    public class pagWebCliente : AppCompatActivity
    {


        /// <summary>
        /// Filled again from the local database each time a drawer item is picked, holding the user
        /// whose permission flags gate navigation.
        /// </summary>
        private List<Utente> lstSource = new List<Utente>();
        /// <summary>
        /// Shared server helper used by Comuni, Zone and loadData; Fab_Click creates its own
        /// instance so it can read that instance's pubId after an insert.
        /// </summary>
        UtilityArchivi ua = new UtilityArchivi();


        /// <summary>
        /// Local database, created in OnCreate and queried only inside the drawer selection
        /// handler.
        /// </summary>
        private Database db;

        /// <summary>
        /// Keeps the bundle passed to OnCreate.
        /// </summary>
        Bundle _SavedInstanceState;

        private DrawerLayout drawerLayout;

        NavigationView navigationView;
        /// <summary>
        /// Holds the last customer SELECT built by loadData.
        /// </summary>
        private string sql;
        private string idx;

        /// <summary>
        /// Order matters here: the layout must be set before any FindViewById, and the autocomplete
        /// adapters are attached before loadData writes text into the same fields.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _SavedInstanceState = savedInstanceState;
            SetContentView(Resource.Layout.Cliente);
            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarM);
            toolbar.Title = "Cliente";
            toolbar.SetNavigationIcon(Resource.Drawable.baseline_menu_white_24dp);
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawerLayoutM);

            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);


            // The toggle links the toolbar's navigation icon to the drawer, and SyncState makes
            // the icon match the drawer's current open or closed state.
            var toggle = new ActionBarDrawerToggle(this,drawerLayout, toolbar, Resource.String.drawer_open, Resource.String.drawer_close);
            drawerLayout.AddDrawerListener(toggle);
            toggle.SyncState();

            navigationView = FindViewById<NavigationView>(Resource.Id.nav_viewM);
            setupDrawerContent(navigationView);

            // Created before any drawer item can be selected, because the drawer handler reads
            // user permissions from it.
            db = new Database();

            //Comuni
            List<string> lstComuni = Comuni();
            // Each entry is a display string such as "12 > Name - (XX) - 00000", so the code
            // before ">" travels inside the text until txtComune_ItemClick splits it.
            ArrayAdapter adapterC = new ArrayAdapter(this, Android.Resource.Layout.SimpleListItem1, lstComuni);
            AutoCompleteTextView textViewC = (AutoCompleteTextView)FindViewById(Resource.Id.txtComune);
            textViewC.Adapter = adapterC;

            //Zone
            List<string> lstZone = Zone();
            ArrayAdapter adapterZ = new ArrayAdapter(this, Android.Resource.Layout.SimpleListItem1, lstZone);
            AutoCompleteTextView textViewZ = (AutoCompleteTextView)FindViewById(Resource.Id.txtZone);
            textViewZ.Adapter = adapterZ;


            // Runs the customer query during OnCreate, after both lookup lists have been fetched.
            loadData();


            // Selecting a suggestion rewrites the field text and stores the code in a hidden
            // field; typing without selecting leaves the hidden id unchanged.
            textViewC.ItemClick += txtComune_ItemClick;
            textViewZ.ItemClick += txtZone_ItemClick;

            //Cognome + Nome
            EditText txtCognome = FindViewById<EditText>(Resource.Id.txtCognome);
            EditText txtNome = FindViewById<EditText>(Resource.Id.txtNome);
            // Surname and name share one handler, so leaving either field rebuilds the company
            // name from both.
            txtCognome.FocusChange += TxtCognome_FocusChange;
            txtNome.FocusChange += TxtCognome_FocusChange;






            //salva dati
            var fab = FindViewById<FloatingActionButton>(Resource.Id.fabM);
            // The floating button is the only path that writes to the server.
            fab.Click += Fab_Click;
        }

        /// <summary>
        /// Prepares text for a single-quoted SQL literal by doubling each apostrophe, so "l'uno"
        /// becomes "l''uno"; null becomes an empty string and the caller adds the surrounding
        /// quotes.
        /// </summary>
        private static string SqlTesto(string valore)
        {
            return (valore ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Returns digits for an unquoted SQL number: " 42 " becomes "42", while empty, null or
        /// non-numeric text such as "abc" becomes the literal NULL.
        /// </summary>
        private static string SqlNumero(string valore)
        {
            long numero;
            return long.TryParse((valore ?? "").Trim(), out numero) ? numero.ToString() : "NULL";
        }

        /// <summary>
        /// Reads every form field and builds one SQL statement as text, then asks for confirmation
        /// before sending it; the statement is fixed when the button is tapped, so edits made while
        /// the dialog is open are not saved.
        /// </summary>
        private void Fab_Click(object sender, EventArgs e)
        {
            TextView txtCell = FindViewById<TextView>(Resource.Id.txtCell);
            TextView txtEmail = FindViewById<TextView>(Resource.Id.txtEmail);
            TextView txtTel = FindViewById<TextView>(Resource.Id.txtTel);

            TextView txtRagSoc = FindViewById<TextView>(Resource.Id.txtRagSoc);
            TextView txtIndirizzo = FindViewById<TextView>(Resource.Id.txtIndirizzo);
            TextView txtComune = FindViewById<TextView>(Resource.Id.txtComune);

            TextView txtId = FindViewById<TextView>(Resource.Id.txtId);
            TextView txtCognome = FindViewById<TextView>(Resource.Id.txtCognome);
            TextView txtNome = FindViewById<TextView>(Resource.Id.txtNome);
            TextView txtIdComune = FindViewById<TextView>(Resource.Id.txtIdComune);

           
            TextView txtIdPI = FindViewById<TextView>(Resource.Id.txtPI);
            TextView txtIdCF = FindViewById<TextView>(Resource.Id.txtCF);

            TextView txtNumeroC = FindViewById<TextView>(Resource.Id.txtNumeroC);
            TextView txtInterno = FindViewById<TextView>(Resource.Id.txtInterno);
            TextView txtScala = FindViewById<TextView>(Resource.Id.txtScala);

            TextView txtPiano = FindViewById<TextView>(Resource.Id.txtPiano);
            TextView txtZone = FindViewById<TextView>(Resource.Id.txtZone);
            TextView txtIdzona = FindViewById<TextView>(Resource.Id.txtIdzona);
            TextView txtCitof = FindViewById<TextView>(Resource.Id.txtCitof);
            string qry = "";
            // txtId is "0" for a new customer, set either by the layout or by loadData when no row
            // came back; any other value is treated as an existing IdCliente.
            if (txtId.Text=="0")
            {
                string campi = "";
                string valori = "";

                //campi
                campi = campi + " PartitaIva,";
                // The column list and the value list grow in the same order, each entry ending
                // with a comma except the last pair, so the positions of columns and values must
                // stay matched when a field is added or removed.
                valori = valori + "'" + SqlTesto(txtIdPI.Text.ToString()) + "' ,";

                campi = campi + " COD_FIS,";
                valori = valori + "'" + SqlTesto(txtIdCF.Text.ToString().ToUpper()) + "' ,";

                campi = campi + " rag_soc,";
                valori = valori + "'" + SqlTesto(txtRagSoc.Text.ToString().ToUpper()) + "' ,";

                campi = campi + " INDIRIZZO,";
                valori = valori + "'" + SqlTesto(txtIndirizzo.Text.ToString().ToUpper()) + "' ,";

                campi = campi + " numero,";
                valori = valori + "'" + SqlTesto(txtNumeroC.Text.ToString()) + "' ,";

                campi = campi + " cellulare,";
                valori = valori + "'" + SqlTesto(txtCell.Text.ToString()) + "' ,";


                // The email field is stored lowercase in the fax column; loadData reads that
                // column back under the alias email.
                campi = campi + " fax,";
                valori = valori + "'" + SqlTesto(txtEmail.Text.ToString().ToLower()) + "' ,";

                campi = campi + " telefono,";
                valori = valori + "'" + SqlTesto(txtTel.Text.ToString()) + "' ,";

                campi = campi + " Cognome,";
                valori = valori + "'" + SqlTesto(txtCognome.Text.ToString().ToUpper()) + "' ,";

                campi = campi + " Nome,";
                valori = valori + "'" + SqlTesto(txtNome.Text.ToString().ToUpper()) + "' ,";

                campi = campi + " piano,";
                valori = valori + "'" + SqlTesto(txtPiano.Text.ToString()) + "' ,";

                campi = campi + " Interno,";
                valori = valori + "'" + SqlTesto(txtInterno.Text.ToString()) + "' ,";

                campi = campi + " Scala,";
                valori = valori + "'" + SqlTesto(txtScala.Text.ToString().ToUpper()) + "' ,";

                campi = campi + " Citofono,";
                valori = valori + "'" + SqlTesto(txtCitof.Text.ToString().ToUpper()) + "' ,";

                campi = campi + " Zona,";
                // Zona is written as a quoted text code, while Idcomune below goes through
                // SqlNumero and is unquoted, so an empty or non-numeric town id is stored as NULL.
                valori = valori + "'" + SqlTesto(txtIdzona.Text.ToString()) + "' ,";

                campi = campi + " Idcomune,";
                valori = valori + "" + SqlNumero(txtIdComune.Text.ToString()) + " ,";

                // These four columns get the constant 1 on insert only; the UPDATE branch never
                // changes them.
                campi = campi + " Tipo,";
                valori = valori + "1 ,";

                campi = campi + " Idpagamento,";
                valori = valori + "1 ,";

                campi = campi + " TipoCliente,";
                valori = valori + "1 ,";

                campi = campi + " TipoAnagrafica";
                valori = valori + "1 ";

                // Produces for example INSERT INTO CLIENTI ( PartitaIva, ...
                // TipoAnagrafica)VALUES('...' , ... 1 ).
                qry = "INSERT INTO CLIENTI (" + campi + ")VALUES(" + valori + ")";


            }
            else
            {

                

                string campi1 = "";

                // Each assignment ends with a comma so the next one can follow; the same uppercase
                // and lowercase rules as the INSERT keep both branches storing the same form of
                // each value.
                campi1 = campi1 + " PartitaIva='" + SqlTesto(txtIdPI.Text.ToString()) + "' ,";
              
                campi1 = campi1 + " COD_FIS='" + SqlTesto(txtIdCF.Text.ToString().ToUpper()) + "' ,";

              
                campi1 = campi1 + " rag_soc='" + SqlTesto(txtRagSoc.Text.ToString().ToUpper()) + "' ,";

              
                campi1 = campi1 + " INDIRIZZO='" + SqlTesto(txtIndirizzo.Text.ToString().ToUpper()) + "' ,";
              
                campi1 = campi1 + " numero='" + SqlTesto(txtNumeroC.Text.ToString()) + "' ,";
               
                campi1 = campi1 + " cellulare='" + SqlTesto(txtCell.Text.ToString()) + "' ,";

              
                campi1 = campi1 + " fax='" + SqlTesto(txtEmail.Text.ToString().ToLower()) + "' ,";
               
                campi1 = campi1 + " telefono='" + SqlTesto(txtTel.Text.ToString()) + "' ,";
               
                campi1 = campi1 + " Cognome='" + SqlTesto(txtCognome.Text.ToString().ToUpper()) + "' ,";

                campi1 = campi1 + " Nome='" + SqlTesto(txtNome.Text.ToString().ToUpper()) + "' ,";
                
                campi1 = campi1 + " piano='" + SqlTesto(txtPiano.Text.ToString()) + "' ,";
                
                campi1 = campi1 + " Interno='" + SqlTesto(txtInterno.Text.ToString()) + "' ,";

                campi1 = campi1 + " Scala='" + SqlTesto(txtScala.Text.ToString().ToUpper()) + "' ,";

                campi1 = campi1 + " Citofono='" + SqlTesto(txtCitof.Text.ToString().ToUpper()) + "' ,";

                campi1 = campi1 + " Idcomune=" + SqlNumero(txtIdComune.Text.ToString()) + " ,";
                
                // Zona is the last assignment and has no trailing comma, so it must stay last or
                // the SET list breaks.
                campi1 = campi1 + " Zona='" + SqlTesto(txtIdzona.Text.ToString()) + "'";

                // The customer id goes through SqlNumero, so a non-numeric txtId turns into "where
                // idcliente=NULL".
                qry = "Update Clienti set  " + campi1 + " where idcliente=" + SqlNumero(txtId.Text.ToString());

            }
            
                // The dialog closes over qry and txtId; nothing reaches the server until "Procedi"
                // is pressed.
                var Dialog2 = new Android.App.AlertDialog.Builder(this);
                AlertDialog alert2 = Dialog2.Create();
                alert2.SetTitle("Aggiorni Anagrafica su GARVEDOR");
                alert2.SetIcon(Resource.Mipmap.ic_launcher_round);
                alert2.SetMessage("Procedere con l'aggiornamento?");
                alert2.SetButton("Procedi", (s, ev) =>
                {
                    UtilityArchivi utilityArchivi = new UtilityArchivi();
                    // operazioneSuServer runs the prepared statement and reports success as a
                    // bool, which decides the toast shown.
                    bool risultato = utilityArchivi.operazioneSuServer(qry);
                    if (risultato == true)
                    {
                        // After a successful insert the new id comes from pubId on the instance
                        // that ran the query; writing it into txtId means a second tap on the
                        // button builds an UPDATE for that row instead of another INSERT.
                        if (txtId.Text == "0")
                        {
                            int idx = int.Parse(utilityArchivi.pubId.ToString());
                            txtId.Text = idx.ToString();
                        }
                        Toast.MakeText(this, "Modifiche salvate correttamente", ToastLength.Short).Show();
                    }
                    else
                    {

                        Toast.MakeText(this, "Errore, modifiche non salvate ", ToastLength.Short).Show();
                    }
                    return;

                });
                // The cancel button only closes the dialog, so the built statement is dropped.
                alert2.SetButton2("Annulla", (s, ev) =>
                {
                    return;
                });
                alert2.Show();
            }

            /// <summary>
            /// Runs whenever either name field gains or loses focus, since HasFocus is not checked,
            /// and uppercases both fields before deriving the company name.
            /// </summary>
            private void TxtCognome_FocusChange(object sender, View.FocusChangeEventArgs e)
            {
                EditText txtCognome = FindViewById<EditText>(Resource.Id.txtCognome);
                EditText txtNome = FindViewById<EditText>(Resource.Id.txtNome);

                EditText txtRagSoc = FindViewById<EditText>(Resource.Id.txtRagSoc);



                // Uppercasing only non-empty fields avoids reassigning empty text.
                if (txtCognome.Text != "")
                {
                    txtCognome.Text = txtCognome.Text.ToUpper();

                }
                if (txtNome.Text != "")
                {
                    txtNome.Text = txtNome.Text.ToUpper();
                }

                // The company name is overwritten only when a surname exists: surname "abc" with
                // name "def" gives "ABC DEF", surname alone gives "ABC", and a name without a
                // surname leaves rag_soc as typed.
                if (txtCognome.Text != "")
                {
                    txtRagSoc.Text = txtCognome.Text.ToUpper();
                    if (txtNome.Text != "")
                    {
                        txtRagSoc.Text = txtCognome.Text.ToUpper() + " " + txtNome.Text.ToUpper();
                    }
                }



            }
            /*Comune*/
            private void txtComune_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
            {
                // The selected entry's text replaces the field text, so its "code > label" form is
                // split on ">".
                AutoCompleteTextView textView = (AutoCompleteTextView)sender;
                //altrimenti selezione non editabile
                string[] qq = textView.Text.Split('>');
                // For "12 > Name - (XX) - 00000" the field shows " Name - (XX) - 00000" with its
                // leading space and the code part is "12 " with a trailing space; SqlNumero trims
                // it later when saving.
                textView.Text = qq[1];
                string codice = qq[0];

                TextView txtCodice = FindViewById<TextView>(Resource.Id.txtIdComune);
                txtCodice.Text = codice;
            }

            private void txtZone_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
            {
                AutoCompleteTextView textView = (AutoCompleteTextView)sender;
                //altrimenti selezione non editabile
                string[] qq = textView.Text.Split('>');
                textView.Text = qq[1];
                string codice = qq[0];

                TextView txtCodice = FindViewById<TextView>(Resource.Id.txtIdzona);
                // Unlike the town code, the zone code is trimmed here because Zona is saved as
                // quoted text, where a trailing space would be kept.
                txtCodice.Text = codice.Trim();
            }

            /// <summary>
            /// Fetches all towns ordered by description and turns each returned JSON row into a
            /// "code &gt; description - (province) - postcode" string for the autocomplete adapter.
            /// </summary>
            public List<string> Comuni()
            {

                //ritorna Id + descr + prov + cap
                string sql = "SELECT        IdComune, Descrizione, cap1, prov FROM T_Comuni ORDER BY Descrizione";
                ArrayList righe = ua.leggiRigheServer(sql);

                List<string> myObject = new List<string>();
                // With no rows the list stays empty and the town field offers no suggestions.
                if (righe.Count > 0)
                {
                    foreach (JObject jObject in righe)
                    {

                        // JObject indexers give null for absent keys, which string concatenation
                        // turns into empty text.
                        myObject.Add(jObject["IdComune"] + " > " + jObject["Descrizione"] + " - (" + jObject["prov"]
                            + ") - " + jObject["cap1"]);
                    }
                }


                return myObject;
            }

            /// <summary>
            /// Fetches all zones ordered by description as "code &gt; description" strings; the SQL
            /// aliases give the key names read from each JObject.
            /// </summary>
            public List<string> Zone()
            {

                //ritorna codice + descr
                string sql = "SELECT        [Cod_Zona] as codzona, [Des_Zona] as deszona from [Zone]  ORDER BY [Des_Zona]";
                ArrayList righe = ua.leggiRigheServer(sql);

                List<string> myObject = new List<string>();
                if (righe.Count > 0)
                {
                    foreach (JObject jObject in righe)
                    {

                        // The ">" separator must match the split in txtZone_ItemClick.
                        myObject.Add(jObject["codzona"] + " > " + jObject["deszona"]);
                    }
                }

                return myObject;
            }

            /// <summary>
            /// Fills the form from one server row when the Intent's "id" extra is not "0"; fields
            /// whose value is missing keep their layout defaults.
            /// </summary>
            private void loadData()
            {
                string id = Intent.GetStringExtra("id");
                // A missing extra is null, which is not "0", so the query still runs with
                // IdCliente = NULL from SqlNumero.
                if (id != "0")
                {
                    TextView txtCell = FindViewById<TextView>(Resource.Id.txtCell);
                    TextView txtEmail = FindViewById<TextView>(Resource.Id.txtEmail);
                    TextView txtTel = FindViewById<TextView>(Resource.Id.txtTel);

                    TextView txtRagSoc = FindViewById<TextView>(Resource.Id.txtRagSoc);
                    TextView txtIndirizzo = FindViewById<TextView>(Resource.Id.txtIndirizzo);
                    TextView txtComune = FindViewById<TextView>(Resource.Id.txtComune);

                    TextView txtId = FindViewById<TextView>(Resource.Id.txtId);
                    TextView txtCognome = FindViewById<TextView>(Resource.Id.txtCognome);
                    TextView txtNome = FindViewById<TextView>(Resource.Id.txtNome);
                    TextView txtIdComune = FindViewById<TextView>(Resource.Id.txtIdComune);
                    
                    TextView txtPI = FindViewById<TextView>(Resource.Id.txtPI);
                    TextView txtCF = FindViewById<TextView>(Resource.Id.txtCF);

                    TextView txtNumeroC = FindViewById<TextView>(Resource.Id.txtNumeroC);
                    TextView txtInterno = FindViewById<TextView>(Resource.Id.txtInterno);
                    TextView txtScala = FindViewById<TextView>(Resource.Id.txtScala);

                    TextView txtPiano = FindViewById<TextView>(Resource.Id.txtPiano);
                    TextView txtZone = FindViewById<TextView>(Resource.Id.txtZone);
                    TextView txtIdxona = FindViewById<TextView>(Resource.Id.txtIdzona);
                    TextView txtCitofono = FindViewById<TextView>(Resource.Id.txtCitof);

                    // The LEFT OUTER JOINs keep the customer row even when its zone or town code
                    // has no match, and then DesZona and Comune come back without a value.
                    sql = "SELECT        Clienti.IdCliente, Clienti.rag_soc, " +
                    " T_Comuni.Descrizione + ' (' + T_Comuni.prov + ')' + ' ' + T_Comuni.cap1  AS Comune, " +
                    "[Zone].DES_ZONA AS DesZona, Clienti.cellulare, Clienti.telefono, Clienti.fax AS email, Clienti.PartitaIva, " +
                    " Clienti.COD_FIS AS cf, Clienti.tipoContatto, Clienti.Tipo, Clienti.IdComune, Clienti.INDIRIZZO, Clienti.numero, Clienti.Cognome, Clienti.Nome, " +
                    "Clienti.zona AS zona, Clienti.IDPagamento, Clienti.piano, Clienti.Interno, Clienti.Scala, Clienti.Citofono " +
                    "FROM((Clienti LEFT OUTER JOIN [Zone] ON Clienti.zona = [Zone].COD_ZONA) LEFT OUTER JOIN" +
                    "                          T_Comuni ON Clienti.IdComune = T_Comuni.IdComune) where Clienti.IdCliente = " + SqlNumero(id) + " ORDER BY Clienti.rag_soc";

                    // Hashtable returns null for a missing key, which is why every field below is
                    // checked before ToString.
                    Hashtable h = ua.leggiRigaServer(sql);

                    // txtId drives the INSERT or UPDATE choice in Fab_Click, so it is always set,
                    // falling back to "0" when no IdCliente came back.
                    if (h["IdCliente"] != null)
                    {
                        txtId.Text = h["IdCliente"].ToString();
                    }
                    else
                    {
                        // With no IdCliente, a later save inserts a new customer rather than
                        // updating one.
                        txtId.Text = "0";
                    }

                    if (h["IdComune"] != null)
                    {
                        txtIdComune.Text = h["IdComune"].ToString();
                    }
                    else
                    {
                        txtIdComune.Text = "0";
                    }

                    if (h["rag_soc"] != null)
                    {
                        txtRagSoc.Text = h["rag_soc"].ToString();
                    }

                    if (h["Cognome"] != null)
                    {
                        txtCognome.Text = h["Cognome"].ToString();
                    }

                    if (h["Nome"] != null)
                    {
                        txtNome.Text = h["Nome"].ToString();
                    }

                    if (h["piano"] != null)
                    {
                        txtPiano.Text = h["piano"].ToString();
                    }
                    if (h["Interno"] != null)
                    {
                        txtInterno.Text = h["Interno"].ToString();
                    }
                    if (h["Scala"] != null)
                    {
                        txtScala.Text = h["Scala"].ToString();
                    }
                    if (h["Citofono"] != null)
                    {
                        txtCitofono.Text = h["Citofono"].ToString();
                    }


                    if (h["INDIRIZZO"] != null)
                    {
                        txtIndirizzo.Text = h["INDIRIZZO"].ToString();
                    }

                    if (h["numero"] != null)
                    {
                        txtNumeroC.Text = h["numero"].ToString();
                    }

                    if (h["DesZona"] != null)
                    {
                        txtZone.Text = h["DesZona"].ToString();
                    }

                    if (h["zona"] != null)
                    {
                        txtIdxona.Text = h["zona"].ToString();
                    }

                    // The town shows here as "description (province) postcode", a different text
                    // from the dropdown entries, while the hidden txtIdComune keeps the code used
                    // on save.
                    if (h["Comune"] != null)
                    {
                        txtComune.Text = h["Comune"].ToString();
                    }

                    if (h["cellulare"] != null)
                    {
                        txtCell.Text = h["cellulare"].ToString();
                    }

                    if (h["telefono"] != null)
                    {
                        txtTel.Text = h["telefono"].ToString();
                    }
                    if (h["email"] != null)
                    {
                        txtEmail.Text = h["email"].ToString();
                    }
                    if (h["PartitaIva"] != null)
                    {
                        txtPI.Text = h["PartitaIva"].ToString();
                    }
                    if (h["cf"] != null)
                    {
                        txtCF.Text = h["cf"].ToString();
                    }

                }
            }

            /// <summary>
            /// Attaches the drawer selection handler, which marks the chosen item, closes the
            /// drawer, reloads local user 1 and opens the chosen screen only if that user's flags
            /// allow it.
            /// </summary>
            private void setupDrawerContent(NavigationView navigationView)
            {

                navigationView.NavigationItemSelected += (sender, e) =>
                {
                    e.MenuItem.SetChecked(true);
                    drawerLayout.CloseDrawers();

                    //permessi
                    lstSource = db.SelectUtente(1);

                    // Reads the first entry returned for user 1, so the local table must hold that
                    // user before any drawer item is chosen.
                    int scadAttivazione = lstSource[0].ScadAttivazione;
                    // The flags are compared as strings, so each must render exactly as "False"
                    // for its screen to open.
                    string yblocca = lstSource[0].Blocca.ToString();
                    string yagenda = lstSource[0].Agenda.ToString();
                    string yanagrafica = lstSource[0].Anagrafica.ToString();

                    string yassist = lstSource[0].Assistenze.ToString();
                    string yfatture = lstSource[0].Fatture.ToString();
                    string ycontab = lstSource[0].Contabilita.ToString();
                    string ydoc = lstSource[0].Documenti.ToString();
                    string ymag = lstSource[0].Magazzino.ToString();

                    if (e.MenuItem != null)
                    {
                        Intent intent;
                        int itemId = e.MenuItem.ItemId;
                        // Each case opens its screen only when ScadAttivazione is above zero and
                        // the matching flag is "False"; otherwise a toast reports access not
                        // allowed.
                        switch (itemId)
                        {

                            case Resource.Id.nav_fatture:
                                if (scadAttivazione > 0 && yfatture == "False")
                                {
                                    intent = new Intent(this, typeof(pagWebFatturazione));
                                    StartActivity(intent);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                }

                                break;
                            
                            case Resource.Id.nav_agenda:
                                if (scadAttivazione > 0 && yagenda == "False")
                                {
                                    intent = new Intent(this, typeof(PagWebAgendaInterventi));
                                    StartActivity(intent);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                }

                                break;

                            case Resource.Id.nav_anagrafiche:
                                if (scadAttivazione > 0 && yanagrafica == "False")
                                {
                                    intent= new Intent(this, typeof(PagWebAnagrafiche));
                                    StartActivity(intent);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                }
                                break;
                            
                            case Resource.Id.nav_assistenze:
                                if (scadAttivazione > 0 && yassist == "False")
                                {
                                    intent = new Intent(this, typeof(PagWebAssistenze));
                                    StartActivity(intent);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                }
                                break;

                            case Resource.Id.nav_documenti:
                                if (scadAttivazione > 0 && ydoc == "False")
                                {
                                    intent = new Intent(this, typeof(PagWebDocumenti));
                                    StartActivity(intent);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                }
                                break;

                            case Resource.Id.nav_contabilita:
                                if (scadAttivazione > 0 && ycontab == "False")
                                {
                                    intent = new Intent(this, typeof(PagWebContabilita));
                                    StartActivity(intent);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                }
                                break;
                            

                            case Resource.Id.nav_magazzino:
                                if (scadAttivazione > 0 && ymag == "False")
                                {
                                    intent = new Intent(this, typeof(PagWebMagazzino));
                                    StartActivity(intent);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                }
                                break;
                            
                            case Resource.Id.nav_tabelle:
                                // The tables screen is gated by the Blocca flag rather than a flag
                                // of its own.
                                if (scadAttivazione > 0 && yblocca == "False")
                                {
                                    intent = new Intent(this, typeof(PagWebTabelle));
                                    StartActivity(intent);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                }
                                break;
                            

                        }

                    }
                };

            }


            /// <summary>
            /// The drawer menu is inflated here along with the toolbar menu, so drawer items appear
            /// only once the options menu is built.
            /// </summary>
            public override bool OnCreateOptionsMenu(IMenu menu)
            {
                MenuInflater.Inflate(Resource.Menu.cliente_menu, menu);
                navigationView.InflateMenu(Resource.Menu.cliente_drawer);
                return true;
            }

            /// <summary>
            /// Handles the toolbar menu; every item, handled or not, still reaches the base
            /// implementation.
            /// </summary>
            public override bool OnOptionsItemSelected(IMenuItem item)
            {
                if (item != null)
                {
                    switch (item.ItemId)
                    {
                        case Resource.Id.quit:
                            // "quit" behaves like the back button and leaves this screen.
                            OnBackPressed();
                            break;
                        case Resource.Id.playmusic:
                            Intent intent = new Intent(this, typeof(MainActivity));
                            StartActivity(intent);
                            break;
                        case Resource.Id.pausemusic:
                            // "pausemusic" ends the whole process with exit code 0 rather than
                            // just closing the activity.
                            Java.Lang.JavaSystem.Exit(0);
                            break;

                    }

                }


                // The base call also receives the items this switch did not match.
                return base.OnOptionsItemSelected(item);
            }







        }
    }
