/*
 * Shows Scadenzeattive rows joined to their invoice and customer, limited to invoices with IdDitta
 * 1 and optionally narrowed by a search string. The rows come back as JSON objects and are bound
 * to a ListaListaScadenze adapter. OnCreate builds the toolbar and drawer, loads the list once,
 * and then wires the search box so that each text change rebuilds the list. Tapping a row opens
 * pagLGWeb on a NotaLavoro.aspx path carrying the row id. Drawer items start the related list
 * activities directly, with no permission check.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using AndroidX.DrawerLayout.Widget;
using AndroidX.AppCompat.App;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Navigation;
using Newtonsoft.Json.Linq;
using Android.Content;
using Android.Text;
using App.Garvedor.mysql.Resources;

namespace App.Garvedor.mysql
{
    [Activity(Label = "pagListaScadenze")]
    public class pagListaScadenze : AppCompatActivity
    {
        /// <summary>
        /// Runs the query that loadScadenze builds.
        /// </summary>
        UtilityArchivi ua = new UtilityArchivi();
        DrawerLayout drawerLayout;
        NavigationView navigationView;
        string sql;
        ListView listListaScadenze;
        EditText txtListaScadenzeCerca;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ListaScadenze);

            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            toolbar.Title = "Scadenze Clienti";
            toolbar.SetNavigationIcon(Resource.Drawable.nav_drawer_menu);
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            drawerLayout = FindViewById<AndroidX.DrawerLayout.Widget.DrawerLayout>(Resource.Id.drawer_layout);

            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            ActionBarDrawerToggle actionBarDrawerToggle = new ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.openDrawer, Resource.String.closeDrawer);
            drawerLayout.AddDrawerListener(actionBarDrawerToggle);
            actionBarDrawerToggle.SyncState();
            navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
            // Must come after drawerLayout is assigned, because the installed handler closes it.
            setupDrawerContent(navigationView);

            listListaScadenze = FindViewById<ListView>(Resource.Id.ListListaScadenze);
            // This load runs before txtListaScadenzeCerca is assigned; loadScadenze fetches the
            // box itself and starts with no filter.
            loadScadenze();

            txtListaScadenzeCerca = FindViewById<EditText>(Resource.Id.txtListScadenzeCerca);
            txtListaScadenzeCerca.TextChanged += TxtListaScadenzeCerca_TextChanged;
            // Both handlers are attached after the first load, so that load is not triggered by a
            // text event.
            listListaScadenze.ItemClick += ListListaScadenze_ItemClick;
        }

        private void ListListaScadenze_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The adapter's id for the tapped row is appended to the NotaLavoro.aspx query string
            // and handed to pagLGWeb as the "url" extra.
            string urltot = "LGAmministrazione/fatturazione/NotaLavoro.aspx?id= " + e.Id.ToString();
            Intent intent = new Intent(this, typeof(pagLGWeb));
            intent.PutExtra("url", urltot);
            StartActivity(intent);
        }

        void setupDrawerContent(NavigationView navigationView)
        {
            // Unlike the agenda list, no permission row is read here; every listed id starts its
            // activity directly, and ids not listed do nothing.
            navigationView.NavigationItemSelected += (sender, e) =>
            {
                e.MenuItem.SetChecked(true);
                drawerLayout.CloseDrawers();

                if (e.MenuItem != null)
                {
                    switch (e.MenuItem.ItemId)
                    {
                        case Resource.Id.nav_scadenze:
                            // Choosing this page's own entry starts a fresh pagListaScadenze on
                            // top of the current one.
                            Intent intentScadenze = new Intent(this, typeof(pagListaScadenze));
                            StartActivity(intentScadenze);
                            break;
                        case Resource.Id.nav_ddt:
                            Intent intentDDT = new Intent(this, typeof(pagListaDDT));
                            StartActivity(intentDDT);
                            break;
                        case Resource.Id.nav_fatture:
                            Intent intentFatture = new Intent(this, typeof(pagListaFatture));
                            StartActivity(intentFatture);
                            break;
                        case Resource.Id.nav_home:
                            Intent intentHome = new Intent(this, typeof(MainActivity));
                            StartActivity(intentHome);
                            break;
                        case Resource.Id.nav_mainweb:
                            Intent intentMainWeb = new Intent(this, typeof(PagMainWeb));
                            StartActivity(intentMainWeb);
                            break;
                        case Resource.Id.nav_preventivi:
                            Intent intentPreventivi = new Intent(this, typeof(pagListaPreventivi));
                            StartActivity(intentPreventivi);
                            break;
                        case Resource.Id.nav_ricevute:
                            Intent intentRicevute = new Intent(this, typeof(pagListaRicevute));
                            StartActivity(intentRicevute);
                            break;
                        case Resource.Id.nav_tabelle:
                            Intent intentTabelle = new Intent(this, typeof(PagWebTabelle));
                            StartActivity(intentTabelle);
                            break;
                    }
                }
            };
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.action_menu, menu);
            // Fills the drawer with nav_menufatture, which supplies the ids the drawer handler
            // switches on.
            navigationView.InflateMenu(Resource.Menu.nav_menufatture);
            return true;
        }
        /// <summary>
        /// Handled ids still fall through to the base call, whose result is returned.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {
                    case Resource.Id.action_home:
                        Intent intent = new Intent(this, typeof(MainActivity));
                        StartActivity(intent);
                        break;
                    case Resource.Id.action_closeApp:
                        // Terminates the whole process with status 0.
                        Java.Lang.JavaSystem.Exit(0);
                        break;
                    case Resource.Id.action_indietro:
                        base.OnBackPressed();
                        break;
                }
            }
            return base.OnOptionsItemSelected(item);
        }
        /// <summary>
        /// Any change, including clearing the box, reloads the full list at once.
        /// </summary>
        private void TxtListaScadenzeCerca_TextChanged(object sender, TextChangedEventArgs e)
        {
            loadScadenze();
        }
        /// <summary>
        /// Builds the query from the search text, runs it through ua, and replaces the list's
        /// adapter with one over the returned rows.
        /// </summary>
        private void loadScadenze()
        {
            string aggiucon = "";
            // Looked up again because the first call comes from OnCreate, before the field is set.
            txtListaScadenzeCerca = FindViewById<EditText>(Resource.Id.txtListScadenzeCerca);
            if (txtListaScadenzeCerca.Text.Length > 0)
            {
                string cerca = txtListaScadenzeCerca.Text.Replace("'", "''");
                // Example: typing 12 adds " and (rag_soc like '%12%' or NUMEROFATTURA like '%12%')
                // ", matching customer names or invoice numbers. Quotes are doubled first so the
                // text stays inside the literals.
                aggiucon = aggiucon + " and (rag_soc like '%" + cerca + "%' or NUMEROFATTURA like '%" + cerca + "%') ";
            }

            // The joins start from Scadenzeattive, but the WHERE on Fatture.IdDitta = 1 drops any
            // due entry without a matching invoice, since NULL never equals 1. Results are ordered
            // by invoice date and then invoice number, both descending.
            sql = "SELECT        Clienti.rag_soc, Scadenzeattive.IDSCADENZEATTIVE, Scadenzeattive.IDFATTURA, Scadenzeattive.DATASCADENZA, Scadenzeattive.NUMEROFATTURA, Scadenzeattive.DATAFATTURA,               Scadenzeattive.IMPORTOSCADENZA, Scadenzeattive.IMPORTOPAGATO, Scadenzeattive.IMPORTOFATTURA, Scadenzeattive.TIPOEFFETTO, Scadenzeattive.DISCHETTO, Scadenzeattive.DATA_INC FROM          ((Clienti RIGHT OUTER JOIN Fatture ON Clienti.IdCliente = Fatture.IDCLIENTE) RIGHT OUTER JOIN Scadenzeattive ON Fatture.IDFattura = Scadenzeattive.IDFATTURA)WHERE         (Fatture.IdDitta = 1) " + aggiucon + "ORDER BY      Fatture.Data DESC, Fatture.numero DESC ";
            System.Collections.ArrayList righe = ua.leggiRigheServer(sql);
            List<JObject> users = new List<JObject>();
            // Each item is cast to JObject; any other type throws InvalidCastException.
            foreach (JObject element in righe)
            {
                users.Add(element);
            }
            // A new adapter replaces the old one each time, so stale rows never remain.
            ListaListaScadenze adapter = new ListaListaScadenze(this, users);
            listListaScadenze.Adapter = adapter;
        }
    }
}
