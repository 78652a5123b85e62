/*
 * Lets the user send a text message to one collaborator, to the office, or to every collaborator
 * at once, writing rows into the server table Appmessaggi. OnCreate sets up the toolbar and
 * drawer, then fills an autocomplete list from tecnici(), which queries the server for "Id) Name"
 * entries. Picking an entry strips it to the bare name through TxtNuovoAvvTecnico_ItemClick. The
 * send button checks both fields, prefixes the text with the local user's name, and inserts one
 * row per recipient through UtilityArchivi.operazioneSuServer. The local user is always read as
 * row 1 of SelectUtente.
 */
using System.Collections.Generic;
using Android.App;

using Android.Content;
using Android.Graphics;
using Android.Locations;
using Android.Media;
using Android.Widget;
using Android.Provider;
using Android.Views;
using Android.Views.InputMethods;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql;
using App.Garvedor.mysql.Resources.DataHelper;
using Java.IO;
using Android.OS;
using Google.Android.Material.Navigation;
using SignaturePad;
using static Android.Graphics.Bitmap;
using Android.Net.Wifi;
using IMenuItem = Android.Views.IMenuItem;
using Java.Lang;
using MySqlConnector;
using System;
using System.Globalization;
using System.IO;
using Android.Database.Sqlite;
using AppCompatActivity = AndroidX.AppCompat.App.AppCompatActivity;
using AndroidX.AppCompat.Widget;
using Android.Content.Res;
using Newtonsoft.Json.Linq;
using System.Collections;
using File = System.IO.File;
using FileStream = System.IO.FileStream;
using Stream = System.IO.Stream;

namespace App.Garvedor.mysql
{
    [Activity(Label = "PagNuovoAvviso")]
    public class PagNuovoAvviso : AndroidX.AppCompat.App.AppCompatActivity
    {
        private DrawerLayout drawerLayout;
        private NavigationView navigationView;
        /// <summary>
        /// Reassigned on each call to tecnici() or to the send handler with the result of
        /// SelectUtente(1).
        /// </summary>
        List<Utente> lstSource = new List<Utente>();
        /// <summary>
        /// Shared helper for server reads, server writes and message boxes on this page.
        /// </summary>
        UtilityArchivi ua = new UtilityArchivi();
        private Database db;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_PagNuovoAvviso);
            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarinvio);
            toolbar.Title = "Invia Messaggio";
            toolbar.SetNavigationIcon(Resource.Drawable.my_arrow_back_24dp);
            Window.AddFlags(Android.Views.WindowManagerFlags.DrawsSystemBarBackgrounds);

            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.nav_invioavviso);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            ActionBarDrawerToggle actionBarDrawerToggle = new ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.navigation_drawer_open, Resource.String.navigation_drawer_close);
            // Must be set before tecnici() a few lines below, which reads the local user through
            // db.
            this.db = new Database();
            drawerLayout.AddDrawerListener(actionBarDrawerToggle);
            actionBarDrawerToggle.SyncState();

            navigationView = FindViewById<NavigationView>(Resource.Id.nav_view4);
            setupDrawerContent(navigationView);

            //*************** TECNICI **********************************************************+++
            List<string> TabTecnici = tecnici();
            // Each item has the form "Id) Name" as built by tecnici(), for example "9999)
            // UFFICIO".
            var adaptorTecnici = new ArrayAdapter(this, Android.Resource.Layout.SimpleDropDownItem1Line, TabTecnici);
            var txtNuovoAvvTecnico = FindViewById<AutoCompleteTextView>(Resource.Id.lblTecMSG);
            txtNuovoAvvTecnico.Adapter = adaptorTecnici;
            txtNuovoAvvTecnico.ItemClick += TxtNuovoAvvTecnico_ItemClick;
            //********************************************************************** AVVISO ***********
            if(string.IsNullOrEmpty(this.Intent.GetStringExtra("mit")))
            {
                // With no "mit" extra, or an empty one, the recipient defaults to UFFICIO.
                // Otherwise the extra's text is used as given.
                txtNuovoAvvTecnico.Text = "UFFICIO";
            }else
                txtNuovoAvvTecnico.Text = this.Intent.GetStringExtra("mit");
            //********************************************************************** AVVISO ***********
            var btnNuovoAppSalvaAvviso = FindViewById<Button>(Resource.Id.btnaggiornacontatore);
            btnNuovoAppSalvaAvviso.Click += BtnNuovoAppSalvaAvviso_Click;
        }

        /// <summary>
        /// Validates the inputs, then inserts one unread message row per recipient. The message
        /// text is cleared only on success.
        /// </summary>
        private void BtnNuovoAppSalvaAvviso_Click(object sender, EventArgs e)
        {

            bool okSavaData = false;
            var tecnico = FindViewById<TextView>(Resource.Id.lblTecMSG);
            var avviso = FindViewById<TextView>(Resource.Id.lblmessage);
            string stecnico = tecnico.Text;
            string savviso = avviso.Text;
            // Both checks compare with "" exactly, so text made only of spaces passes.
            if (stecnico == "")
            {
                ua.messaggio(this, "Attenzione, manca il tecnico!", "ERRORE");
                return;
            }
            if (savviso == "")
            {
                ua.messaggio(this, "Attenzione, manca il messaggio!", "ERRORE");
                return;
            }
            DateTime Adesso = System.DateTime.Now;
            // The quote is doubled first. The later < and > replacements cannot introduce new
            // quotes, so the order is not significant.
            stecnico = stecnico.Replace("'", "''");

            stecnico = stecnico.Replace("<", "&lt;").Replace(">", "&gt;");
            lstSource = db.SelectUtente(1);
            // The sender name comes from the local user record, and every message begins with it.
            // For example, a sender "Mario" and the text "ciao" give "Mario scrive: ciao", later
            // upper-cased.
            string ufficio = lstSource[0].Tecnico.ToString();
            savviso = ufficio + " scrive: " + savviso;
            // TUTTI sends one insert per collaborator returned by the server query, leaving out
            // blocked ones and the sender.
            if (stecnico == "TUTTI")
            {
                string sql2 = "";
                // The sender's own name has its quotes doubled, so it can sit inside the literal.
                sql2 = "SELECT  NOM_COG FROM Collabor WHERE(blocca = false) and  NOM_COG <> '" + ufficio.Replace("'", "''") + "'  order by NOM_COG";

                ArrayList rows = ua.leggiRigheServer(sql2);
                foreach (Newtonsoft.Json.Linq.JObject row in rows)
                {
                    // Each row stores the recipient upper-cased, the current time formatted as
                    // month/day/year and 24-hour time in the invariant culture between # marks,
                    // the upper-cased text, letto 0 and avviso 'S'.
                    string queryInsert = "INSERT INTO Appmessaggi (nominativo, DataOra, testoMessaggio, letto, avviso) VALUES(" +
                           "                                           '" + row["NOM_COG"].ToString().ToUpper().Replace("'", "''") + "'," +
                           "                                           #" + Adesso.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#," +
                           "                                           '" + savviso.ToUpper().Replace("'", "''") + "'," +
                           "                                           " + 0.ToString() + "," +
                           "                                           'S'" +
                           "                                           )";
                    // Overwritten on every pass, so it reflects only the last insert. With no rows
                    // returned it stays false, and the error message is shown.
                    okSavaData = ua.operazioneSuServer(queryInsert);
                }
            }
            else
            {
                // A single row for the chosen recipient. stecnico has already been escaped above,
                // so only the message text is escaped here.
                string queryInsert = "INSERT INTO Appmessaggi (nominativo, DataOra, testoMessaggio, letto, avviso) VALUES(" +
                                     "                                           '" + stecnico.ToUpper() + "'," +
                                     "                                           #" + Adesso.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#," +
                                     "                                           '" + savviso.ToUpper().Replace("'", "''") + "'," +
                                     "                                           " + 0.ToString() + "," +
                                     "                                           'S'" +
                                     "                                           )";
                okSavaData = ua.operazioneSuServer(queryInsert);
            }
            if (okSavaData)
            {
                avviso.Text = "";
                ua.messaggio(this, "Operazione effettuata con successo!", "INVIO");
            }
            else
            {
                ua.messaggio(this, "Salvataggio non avvenuto!", "ERRORE");
            }
        }

        /// <summary>
        /// Autocomplete items read "Id) Name". Splitting on ')' and keeping the trimmed second part
        /// leaves only the name, which is what the send handler stores. For example "12) ROSSI"
        /// becomes "ROSSI".
        /// </summary>
        private void TxtNuovoAvvTecnico_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var AutoCompleteTextMatricola = (AutoCompleteTextView)sender;
            var descTecnico = AutoCompleteTextMatricola.Text.Split(new Char[] { ')' });
            // If a name itself contains ')', only the text up to that next ')' is kept.
            AutoCompleteTextMatricola.Text = descTecnico[1].Trim();
            var snumtecnico = descTecnico[0];
        }

        /// <summary>
        /// Returns the recipient list shown in the autocomplete. UNION collapses the constant
        /// UFFICIO (9999) and TUTTI (0) rows, repeated once per Collabor row, into one entry each.
        /// The list also holds every collaborator except the local user, ordered by name.
        /// </summary>
        public List<string> tecnici()
        {
            lstSource = db.SelectUtente(1);
            string ufficio = lstSource[0].Tecnico.ToString();
            // The constant rows are selected FROM Collabor, so an empty Collabor table returns no
            // rows at all, not even UFFICIO or TUTTI.
            var sql2 = "SELECT        9999 AS IdCollaboratoe, 'UFFICIO' AS NOM_COG, 0 AS Blocca FROM Collabor UNION SELECT        0 AS IdCollaboratoe, 'TUTTI' AS NOM_COG, 0 AS Blocca FROM Collabor UNION SELECT        IdCollaboratoe, NOM_COG, Blocca FROM            Collabor Collabor_1  where NOM_COG <> '" + ufficio.Replace("'", "''") + "'    order by NOM_COG";
            ArrayList rows = ua.leggiRigheServer(sql2);
            List<string> elencoTrc = new List<string>();
            if (rows.Count > 0)
            {
                foreach (Newtonsoft.Json.Linq.JObject row in rows)
                {
                    elencoTrc.Add(row["IdCollaboratoe"].ToString() + ") " + row["NOM_COG"].ToString());
                }
            }
            // Empty when the server returns no rows.
            return elencoTrc;
        }

        /// <summary>
        /// Each drawer selection closes the drawer, then starts the matching activity on top of
        /// this one. Unlisted items do nothing else.
        /// </summary>
        private void setupDrawerContent(NavigationView navigationView)
        {
            navigationView.NavigationItemSelected += (sender, e) =>
            {
                e.MenuItem.SetChecked(true);
                drawerLayout.CloseDrawers();
                if (e.MenuItem != null)
                    switch (e.MenuItem.ItemId)
                    {
                        case Resource.Id.nav_operation_tools:
                            Intent intent = new Intent(this, typeof(MainActivity));
                            this.StartActivity(intent);
                            break;
                        case Resource.Id.nav_intervento_list:
                            Intent intent1 = new Intent(this, typeof(InterventoListActivity));
                            this.StartActivity(intent1);
                            break;

                        case Resource.Id.nav_avvisi:
                            Intent intenta = new Intent(this, typeof(PagAvvisi));
                            this.StartActivity(intenta);
                            break;

                        case Resource.Id.nav_assistenze:
                            Intent intent2 = new Intent(this, typeof(ApparecchioListActivity));
                            this.StartActivity(intent2);
                            break;

                        case Resource.Id.nav_interv_list_rtc:
                            Intent intent3b = new Intent(this, typeof(PagListaRTC));
                            this.StartActivity(intent3b);
                            break;
                        case Resource.Id.nav_agenda:
                            Intent intent3 = new Intent(this, typeof(AppuntamentoListActivity));
                            this.StartActivity(intent3);
                            break;
                        case Resource.Id.nav_rubrica_list:
                            Intent intent4 = new Intent(this, typeof(ClienteAppuntamentoListActivity));
                            this.StartActivity(intent4);
                            break;


                        default:
                            break;
                    }
            };
        }

        /// <summary>
        /// Inflates the toolbar menu and also adds the drawer_view items to the navigation drawer.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_main_drawer, menu);
            navigationView.InflateMenu(Resource.Menu.drawer_view);
            return true;

        }
        /// <summary>
        /// Same actions as the client page: home opens MainActivity, exit ends the process, back
        /// pops this screen. The base result is always returned.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
                switch (item.ItemId)
                {
                    case Resource.Id.action_home:
                        Intent intent = new Intent(this, typeof(MainActivity));
                        StartActivity(intent);
                        break;

                    case Resource.Id.action_exit:
                        JavaSystem.Exit(0);
                        break;

                    case Resource.Id.action_back:
                        base.OnBackPressed();
                        break;
                }

            return base.OnOptionsItemSelected(item);
        }
    }
}
