/*
 * Shows a searchable list of invoices with their totals, read from the server, beside a navigation
 * drawer that opens the other administration screens. OnCreate sets up the toolbar and drawer.
 * loadFatture runs once there and again on every edit of the search box. Each run builds a grouped
 * SQL query, reads the rows as JSON objects through UtilityArchivi and installs a fresh adapter.
 * Tapping a row opens pagLGWeb on a relative invoice page address carrying the row id.
 */
using System.Collections;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using App.Garvedor.mysql.Resources;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.Navigation;
using Newtonsoft.Json.Linq;

using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace App.Garvedor.mysql
{
    [Activity(Label = "pagListaFatture")]
    public class pagListaFatture : AppCompatActivity
    {

        DrawerLayout drawerLayout;
        NavigationView navigationView;
        UtilityArchivi ua = new UtilityArchivi();
        string sql;

        ListView listListaFatture;
        EditText txtListaFattureCerca;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.pagListaFatture);
            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            toolbar.Title = "Fatture";
            toolbar.SetNavigationIcon(Resource.Drawable.lg_ico_menu_white);

            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);

            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);

            // The toggle ties the toolbar's navigation icon to the drawer. SyncState draws the
            // icon for the drawer's current open or closed state.
            var toggle = new AndroidX.AppCompat.App.ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.navigation_drawer_open, Resource.String.navigation_drawer_close);
            drawerLayout.AddDrawerListener(toggle);
            toggle.SyncState();

            navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
            setupDrawerContent(navigationView);

            listListaFatture = FindViewById<ListView>(Resource.Id.listListaFatture);
            // This first load runs before txtListaFattureCerca is assigned two lines below, so
            // loadFatture must find the search box on its own.
            loadFatture();

            txtListaFattureCerca = FindViewById<EditText>(Resource.Id.txtListaFattureCerca);
            txtListaFattureCerca.TextChanged += TxtListaFattureCerca_TextChanged;

            // Attached after the first load, so the initial query does not depend on it.
            listListaFatture.ItemClick += ListListaFatture_ItemClick;
        }

        /// <summary>
        /// The row id comes from the adapter. The address is relative and is passed unchanged to
        /// pagLGWeb in the "url" extra.
        /// </summary>
        private void ListListaFatture_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            string url = "WebAmministrazione/fatturazione/fattura.aspx?id=" + e.Id.ToString();
            Intent intent = new Intent(this, typeof(pagLGWeb));
            intent.PutExtra("url",url);
            StartActivity(intent);
        }

        /// <summary>
        /// Each selection is checked and closes the drawer first. The ids grouped with a bare break
        /// do nothing further. nav_adm_fattura starts this same activity again, and each of the
        /// other listed ids starts its own screen.
        /// </summary>
        private void setupDrawerContent(NavigationView navigationView)
        {


            navigationView.NavigationItemSelected += (sender, e) =>
            {
                e.MenuItem.SetChecked(true);
                drawerLayout.CloseDrawers();

                if (e.MenuItem != null)
                {
                    switch (e.MenuItem.ItemId)
                    {
                        case Resource.Id.nav_adm_datiestrazione:
                            Intent intent1 = new Intent(this, typeof(pagListaScadenze));
                            StartActivity(intent1);
                            break;

                        case Resource.Id.nav_lgweb:
                            Intent intent2 = new Intent(this, typeof(pagListaDDT));
                            StartActivity(intent2);
                            break;
                        case Resource.Id.adm_leggicontatori:
                        case Resource.Id.nav_recupero_credito:
                        case Resource.Id.nav_scadenze:
                        case Resource.Id.nav_analisi:
                        case Resource.Id.nav_logout:
                            break;
                        case Resource.Id.adm_letture:
                            Intent intent9 = new Intent(this, typeof(MainActivity));
                            StartActivity(intent9);
                            break;

                        case Resource.Id.nav_gestione_sito:
                            Intent intent4 = new Intent(this, typeof(PagMainWeb));
                            StartActivity(intent4);
                            break;

                        case Resource.Id.nav_adm_fattura:
                            Intent intent5 = new Intent(this, typeof(pagListaFatture));
                            StartActivity(intent5);
                            break;

                        case Resource.Id.nav_adm_ricevute:

                            Intent intent6 = new Intent(this, typeof(pagListaRicevute));
                            StartActivity(intent6);
                            break;

                        case Resource.Id.nav_adm_preventivo:

                            Intent intent7 = new Intent(this, typeof(pagListaPreventivi));
                            StartActivity(intent7);
                            break;
                            
                        case Resource.Id.nav_configs:
                            Intent intent8 = new Intent(this, typeof(PagWebTabelle));
                            StartActivity(intent8);
                            break;
                    }
                }
            };
        }
        /// <summary>
        /// Besides the toolbar menu, this inflates the drawer's menu into navigationView, so the
        /// drawer entries are added when the options menu is created.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.main, menu);
            navigationView.InflateMenu(Resource.Menu.activity_content_web_drawer);
            return true;
        }

        /// <summary>
        /// Refresh starts MainActivity. Esci terminates the process with exit status 0. The numeric
        /// id goes back. The base handler is called afterwards whatever matched.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {

                switch (item.ItemId)
                {
                    case Resource.Id.menu_refresh:
                        Intent intent = new Intent(this, typeof(MainActivity));
                        StartActivity(intent);
                        break;

                    case Resource.Id.menu_esci:
                        Java.Lang.JavaSystem.Exit(0);
                        break;

                    case 2131363413:
                        OnBackPressed();
                        break;
                }
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Each edit of the search text runs a full server query again.
        /// </summary>
        private void TxtListaFattureCerca_TextChanged(object sender, global::Android.Text.TextChangedEventArgs e)
        {
            loadFatture();
        }
        private void loadFatture()
        {
            
            string clienti = "";

            // Fetched again here because the first call, from OnCreate, runs before the field has
            // been assigned.
            txtListaFattureCerca = FindViewById<EditText>(Resource.Id.txtListaFattureCerca);
            if (txtListaFattureCerca.Text.Length > 0)
            {
                // Quotes are doubled so the search text cannot close the SQL literal early. For
                // example, O'Neil becomes '%O''Neil%'. The filter goes into HAVING, where the bare
                // AnagraficaRagioneSociale and numero refer to the grouped columns. An empty box
                // leaves only the type filter.
                string cerca = txtListaFattureCerca.Text.Replace("'", "''");
                clienti = clienti + " and (AnagraficaRagioneSociale like '%" + cerca + "%' or numero like '%" + cerca + "%') ";
            }
            
            // Gives one row per invoice, with totale as the sum of its detail rows'
            // PrezzoScontatoIvaCompresa. The left join keeps invoices without details, and their
            // totale is null. The inner join drops invoices whose type has no Tbtipomovimento row.
            // Data is returned as dd/MM/yyyy text, but ORDER BY uses the qualified Fatture.Data,
            // so sorting follows the stored date: newest first, then by number descending.
            sql =
                @"SELECT        Fatture.AnagraficaRagioneSociale, Fatture.IDFattura, Fatture.IDCLIENTE, Fatture.IDTipoMovimento, Tbtipomovimento.Tipologia, Fatture.numero, format(Fatture.Data,'dd/MM/yyyy') as Data, " +
                @"                SUM(Dettaglimovimenti.PrezzoScontatoIvaCompresa) AS totale  " +

                @"  FROM          ((Fatture INNER JOIN Tbtipomovimento ON Fatture.IDTipoMovimento = Tbtipomovimento.IDTipoMovimento) LEFT OUTER JOIN Dettaglimovimenti ON Fatture.IDFattura = Dettaglimovimenti.IDMovimentofattura)  " +
                @"  GROUP BY      Fatture.IDFattura, Fatture.IDCLIENTE, Fatture.IDTipoMovimento, Tbtipomovimento.Tipologia, Fatture.numero, Fatture.Data, Fatture.AnagraficaRagioneSociale  " +
                @"  HAVING        Fatture.IDTipoMovimento <> 10 " + clienti +
                @" ORDER BY      Fatture.Data DESC, Fatture.numero DESC";
            // The foreach casts every element to JObject. An element of another type would throw
            // InvalidCastException.
            ArrayList result = ua.leggiRigheServer(sql);
            List<JObject> someObjects = new List<JObject>();
            foreach (JObject obj in result)
            {
                someObjects.Add(obj);
            }
            // A fresh adapter replaces the old one, so earlier results are discarded.
            ListaListaFatture ListaListaFattureAdapter = new ListaListaFatture(this, someObjects);
            listListaFatture.Adapter = ListaListaFattureAdapter;

        }

    }

}
