/*
 * Online home screen: a searchable client list fetched from the server, shortcut tiles and a
 * navigation drawer to other web pages. The client list comes from SQL text built in loadData from
 * the search box and sent through UtilityArchivi.leggiRigheServer; the rows are shown with
 * ListaClientiWeb. The invoices, quotes and assistance tiles and every drawer item re-read local
 * user 1 on each click. They open their page only when ScadAttivazione is above 0 and the matching
 * flag's ToString() is "False". Otherwise they show an "Accesso non consentito" toast. The FAB and
 * the agenda and interventions tiles open their pages without that check.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Database.Sqlite;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using App.Garvedor.Domain;
using Newtonsoft.Json.Linq;
using App.Garvedor.mysql;
using System.Collections;
using App.Garvedor;
using Java.Lang;
using Google.Android.Material.Navigation;
using AndroidX.DrawerLayout.Widget;
using Android.Util;
using AndroidX.AppCompat.Widget;
using Google.Android.Material.FloatingActionButton;
using App.Garvedor.mysql.Resources.DataHelper;
using App.Garvedor.mysql.Resources;
using App.Garvedor.mysql.Resources.value_v21;
using App.Garvedor.mysql.Helpers;

namespace App.Garvedor.mysql
{
    [Activity(Label = "PagMainWeb")]
    public class PagMainWeb : AppCompatActivity
    {
        private Android.Widget.ListView lstDataClienti;
        /// <summary>
        /// Last query text built by loadData, kept between calls.
        /// </summary>
        private string sql;
        DrawerLayout drawerLayout;
        NavigationView navigationView;
        Database db;
        UtilityArchivi ua = new UtilityArchivi();
        /// <summary>
        /// Local user record list, reloaded from the database on every gated click, so flag changes
        /// apply without restarting the page.
        /// </summary>
        private List<Utente> lstSource = new List<Utente>();


        /// <summary>
        /// Sets up the toolbar and drawer toggle, makes sure the local tables exist, loads the
        /// client list for an active user and wires every tile and the search box.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.pag_mainweb);

            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarWeb);
            toolbar.Title = "GARVEDOR Online";

            toolbar.SetNavigationIcon(Resource.Drawable.garvedor_icon_menu);

            this.Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            drawerLayout = FindViewById<AndroidX.DrawerLayout.Widget.DrawerLayout>(Resource.Id.mydrawer);

            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            // Ties the drawer to the toolbar's navigation button; SyncState aligns the icon with
            // the drawer's current open or closed state.
            var drawerToggle = new AndroidX.AppCompat.App.ActionBarDrawerToggle(
                  this,
                  drawerLayout,
                  toolbar,
                  Resource.String.navigation_drawer_open,
                  Resource.String.navigation_drawer_close);
            drawerLayout.AddDrawerListener(drawerToggle);
            drawerToggle.SyncState();

            navigationView = FindViewById<Google.Android.Material.Navigation.NavigationView>(Resource.Id.nav_viewWeb);
            // Only wires the selection handler; the drawer's menu items are inflated later in
            // OnCreateOptionsMenu.
            setupDrawerContent(navigationView);

            db = new Database();
            // Tables are created before SelectUtente, so the user read runs against existing
            // tables.
            db.CreateTables();

            lstDataClienti = FindViewById<ListView>(Resource.Id.lstDataClientiWeb);
            lstSource = db.SelectUtente(1);
            var s_scad_attivazione = lstSource[0].ScadAttivazione;

            // The list is filled at start only for an active user; with ScadAttivazione at 0 or
            // below it stays empty until the search text changes.
            if (s_scad_attivazione > 0)
            {
                loadData();
            }
            FloatingActionButton fab = FindViewById<FloatingActionButton>(Resource.Id.fabWeb);
            fab.Click += Fab_Click;


            lstDataClienti.ItemClick += LstDataClienti_ItemClick;

            Android.Widget.EditText txtCercaWeb = FindViewById<Android.Widget.EditText>(Resource.Id.txtCercaWeb);
            txtCercaWeb.SetBackgroundResource(Resource.Drawable.barbordo);
            // Every text change reloads the list, and loadData decides whether the text is long
            // enough to filter.
            txtCercaWeb.TextChanged += TxtCercaWeb_TextChanged;

            LinearLayout assistw = FindViewById<LinearLayout>(Resource.Id.layoutAssistenze);
            assistw.Click += Assistenze_Click;

            LinearLayout agendaw = FindViewById<LinearLayout>(Resource.Id.layoutAgenda);
            agendaw.Click += agenda_Click;

            LinearLayout interventiw = FindViewById<LinearLayout>(Resource.Id.layoutInterventi);
            interventiw.Click += interventi_Click;

            LinearLayout fattureWeb = FindViewById<LinearLayout>(Resource.Id.layoutFatture);
            fattureWeb.Click += fatture_Click;

            LinearLayout preventiviWeb = FindViewById<LinearLayout>(Resource.Id.layoutPreventivi);
            preventiviWeb.Click += preventivi_Click;
        }

        /// <summary>
        /// Opens the assistance page only for an active user whose Assistenze flag prints as
        /// "False".
        /// </summary>
        private void Assistenze_Click(object sender, EventArgs e)
        {

            lstSource = db.SelectUtente(1);
            var s_scad_attivazione = lstSource[0].ScadAttivazione;
            var s_assistenze = lstSource[0].Assistenze.ToString();

            if (s_scad_attivazione > 0 && s_assistenze == "False")
            {
                Intent Cliente = new Intent(this, typeof(PagWebAssistenze));
                StartActivity(Cliente);
            }
            else
            {
                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
            }

        }
 
        /// <summary>
        /// Opens the client page directly, with no activation or flag check.
        /// </summary>
        private void Fab_Click(object sender, EventArgs e)
        {
            Intent Cliente = new Intent(this, typeof(pagWebCliente));
            StartActivity(Cliente);
        }

        /// <summary>
        /// Opens the appointment list directly, with no activation or flag check.
        /// </summary>
        private void agenda_Click(object sender, EventArgs e)
        {
            Intent AgendaWeb = new Intent(this, typeof(pagListaWebAppuntamenti));
            StartActivity(AgendaWeb);
        }

        /// <summary>
        /// Opens the interventions list directly, with no activation or flag check.
        /// </summary>
        private void interventi_Click(object sender, EventArgs e)
        {
            Intent InterventiWeb = new Intent(this, typeof(pagListaWebInterventi));
            StartActivity(InterventiWeb);
        }

        /// <summary>
        /// Opens the invoice list only for an active user whose Fatture flag prints as "False".
        /// </summary>
        private void fatture_Click(object sender, EventArgs e)
        {
            lstSource = db.SelectUtente(1);
            var s_scad_attivazione = lstSource[0].ScadAttivazione;
            var s_fatture = lstSource[0].Fatture.ToString();

            if (s_scad_attivazione > 0 && s_fatture == "False")
            {
                Intent FattureWeb = new Intent(this, typeof(pagListaFatture));
                StartActivity(FattureWeb);
            }
            else
            {
                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
            }

        }

        /// <summary>
        /// Quotes use the Fatture flag as well, so invoices and quotes are allowed or refused
        /// together.
        /// </summary>
        private void preventivi_Click(object sender, EventArgs e)
        {
            lstSource = db.SelectUtente(1);
            var s_scad_attivazione = lstSource[0].ScadAttivazione;
            var s_fatture = lstSource[0].Fatture.ToString();

            if (s_scad_attivazione > 0 && s_fatture == "False")
            {
                Intent PreventiviWeb = new Intent(this, typeof(pagListaPreventivi));
                StartActivity(PreventiviWeb);
            }
            else
            {
                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
            }

        }

        //Cerca dati (per Nome, indirizzo e comune) nella tabella DataClientiWeb e ne aggiorna la ListViewer
        private void TxtCercaWeb_TextChanged(object sender, TextChangedEventArgs e)
        {
            Android.Widget.EditText txtCercaWeb = FindViewById<Android.Widget.EditText>(Resource.Id.txtCercaWeb);
            // Reloads the client list from the server on each change, not only when the search is
            // confirmed.
            loadData();
        }

        //Seleziona Cliente dalla lista (ListViewDataWeb) - apre dati cliente in PagSchedaCliente
        private void LstDataClienti_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            // Passes the row's item id to pagSchedaCliente as the string "id" extra.
            Intent Cliente = new Intent(this, typeof(pagSchedaCliente));
            Cliente.PutExtra("id", System.Convert.ToString(e.Id.ToString()));
            StartActivity(Cliente);
        }

        //Carica dati nella tabella DataClientiWeb
        private void loadData()
        {
            var txtCercaWeb = FindViewById<Android.Widget.EditText>(Resource.Id.txtCercaWeb);

            // Filtering starts at three characters; "Ro" still lists every client, while "Ros"
            // filters by name, town or address.
            if (txtCercaWeb.Text.Length >= 3)
            {
                // Single quotes are doubled so the text stays inside the quoted LIKE literals;
                // "D'Amico" is sent as "D''Amico".
                var filtro = txtCercaWeb.Text.Replace("'", "''");
                // Name, "town (province)" and "street, number" are each matched as substrings;
                // only Tipo 1 clients are returned, at most 100, ordered by name.
                sql = "SELECT   TOP 100 Clienti.IdCliente, Clienti.rag_soc, T_comuni.Descrizione + ' (' + T_comuni.prov + ')' AS Comune, Clienti.INDIRIZZO + ', ' + Clienti.numero AS via, [Zone].DES_ZONA AS zona, Clienti.cellulare, Clienti.telefono, Clienti.fax, Clienti.PartitaIva, Clienti.COD_FIS AS cf, Clienti.tipoContatto, Clienti.Tipo FROM((Clienti LEFT OUTER JOIN [Zone] ON Clienti.zona = [Zone].COD_ZONA) LEFT OUTER JOIN T_comuni ON Clienti.IdComune = T_comuni.IdComune) WHERE(Clienti.Tipo = 1) AND((Clienti.rag_soc LIKE '%" + filtro + "%') OR (T_comuni.Descrizione + ' (' + T_comuni.prov + ')' LIKE '%" + filtro + "%') OR (Clienti.INDIRIZZO + ', ' + Clienti.numero LIKE '%" + filtro + "%')) ORDER BY Clienti.rag_soc";
            }
            else
            {
                // Unfiltered form: the first 100 Tipo 1 clients by name, with the same columns so
                // the adapter reads the same fields.
                sql = "SELECT  TOP 100 Clienti.IdCliente, Clienti.rag_soc, T_comuni.Descrizione + ' (' + T_comuni.prov + ')' AS Comune,   Clienti.INDIRIZZO + ', ' + Clienti.numero AS via,    [Zone].DES_ZONA AS zona, Clienti.cellulare, Clienti.telefono, Clienti.fax,  Clienti.PartitaIva, Clienti.COD_FIS AS cf, Clienti.tipoContatto, Clienti.Tipo  FROM     ((Clienti LEFT OUTER JOIN   [Zone] ON Clienti.zona = [Zone].COD_ZONA) LEFT OUTER JOIN T_comuni ON Clienti.IdComune = T_comuni.IdComune)  where tipo= 1 ORDER BY Clienti.rag_soc";
            }

            ArrayList Res = ua.leggiRigheServer(sql); // query e recupero dei  record
            List<JObject> Results = new List<JObject>();
            // Each row is cast to JObject as it is read, so a row of any other type throws here.
            foreach (JObject item in Res)
            {
                Results.Add(item);
            }
            
            ListaClientiWeb adapter = new ListaClientiWeb(this, Results);
            lstDataClienti.Adapter = adapter;
        }


        /// <summary>
        /// Handles drawer picks: marks the item, closes the drawer, then opens the page mapped to
        /// it if access is allowed.
        /// </summary>
        private void setupDrawerContent(NavigationView navigationView)
        {
            navigationView.NavigationItemSelected += (object sender, NavigationView.NavigationItemSelectedEventArgs e) =>
            {
                e.MenuItem.SetChecked(true);
                drawerLayout.CloseDrawers();

                // All flags are read up front from user 1 on every pick; an empty user list throws
                // at index 0.
                lstSource = db.SelectUtente(1);
                var s_scad_attivazione = lstSource[0].ScadAttivazione;
                // The configuration entry is controlled by the Blocca flag, not by a flag of its
                // own name.
                var s_tabelle = lstSource[0].Blocca.ToString();
                var s_agenda = lstSource[0].Agenda.ToString();
                var s_anagrafiche = lstSource[0].Anagrafica.ToString();
                var s_assistenze = lstSource[0].Assistenze.ToString();
                var s_fatture = lstSource[0].Fatture.ToString();
                var s_contabilita = lstSource[0].Contabilita.ToString();
                var s_documenti = lstSource[0].Documenti.ToString();
                var s_magazzino = lstSource[0].Magazzino.ToString();

                if (e.MenuItem != null)
                {
                    // Each case requires ScadAttivazione above 0 and its own flag to print as
                    // "False"; ids not listed only get checked and close the drawer.
                    switch (e.MenuItem.ItemId)
                    {
                        case Resource.Id.nav_fatturazione:
                            if (s_scad_attivazione > 0 && s_fatture == "False")
                            {
                                Intent FatturaApp = new Intent(this, typeof(pagWebFatturazione));
                                StartActivity(FatturaApp);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;

                        case Resource.Id.nav_agendaIntervento:
                            if (s_scad_attivazione > 0 && s_agenda == "False")
                            {
                                Intent MainAgendaWeb = new Intent(this, typeof(PagWebAgendaInterventi));
                                StartActivity(MainAgendaWeb);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;

                        case Resource.Id.nav_anagrafiche:
                            if (s_scad_attivazione > 0 && s_anagrafiche == "False")
                            {
                                Intent AnagraficheApp = new Intent(this, typeof(PagWebAnagrafiche));
                                StartActivity(AnagraficheApp);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;

                        case Resource.Id.nav_assistenze:
                            if (s_scad_attivazione > 0 && s_assistenze == "False")
                            {
                                Intent AssistenzeApp = new Intent(this, typeof(PagWebAssistenze));
                                StartActivity(AssistenzeApp);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;

                        case Resource.Id.nav_documenti:
                            if (s_scad_attivazione > 0 && s_documenti == "False")
                            {
                                Intent DocumentiApp = new Intent(this, typeof(PagWebDocumenti));
                                StartActivity(DocumentiApp);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;

                        case Resource.Id.nav_contabilita:
                            if (s_scad_attivazione > 0 && s_contabilita == "False")
                            {
                                Intent ContabilitaApp = new Intent(this, typeof(PagWebContabilita));
                                StartActivity(ContabilitaApp);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;

                        case Resource.Id.nav_magazzino:
                            if (s_scad_attivazione > 0 && s_magazzino == "False")
                            {
                                Intent MagazzinoApp = new Intent(this, typeof(PagWebMagazzino));
                                StartActivity(MagazzinoApp);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;

                        case Resource.Id.nav_configurazioni:
                            if (s_scad_attivazione > 0 && s_tabelle == "False")
                            {
                                Intent ConfigurazioniApp = new Intent(this, typeof(PagWebTabelle));
                                StartActivity(ConfigurazioniApp);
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
        /// Besides the toolbar menu, this also inflates the drawer's items into navigationView, so
        /// the drawer shows items only after this call.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_archivi, menu);
            navigationView.InflateMenu(Resource.Menu.navigation_drawer);

            return true;
        }


        /// <summary>
        /// Back returns to the previous screen, the close item starts MainActivity, and exit ends
        /// the whole process.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {
                    case Resource.Id.nav_indietro:

                        OnBackPressed();
                        break;

                    case Resource.Id.nav_indietro_chiudi:
                        Intent frm_main = new Intent(this, typeof(MainActivity));
                        StartActivity(frm_main);
                        break;


                    case Resource.Id.nav_esci:
                        Java.Lang.JavaSystem.Exit(0);
                        break;

                }
            }

            return base.OnOptionsItemSelected(item);
        }

    }



}
