/*
 * Lists receipts read from the server and filters them by the text in the search box. loadRicevute
 * queries Fatture rows whose IDTipoMovimento is 10 and totals their detail lines. It appends the
 * search condition when there is text, sends the SQL through UtilityArchivi.leggiRigheServer and
 * binds the JObject rows to a ListaListaRicevute adapter. Each change to the search box reruns the
 * query. Tapping a row opens the Ricevuta page in pagLGWeb by row id; the menus lead to the other
 * list pages, home, back or process exit.
 */
using System;
using System.Collections;
using System.Collections.Generic;


using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;
using Android.Widget;
using Android.Text;
using Android.Content;
using Android.Views;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.Navigation;
using Android.Graphics;
using Java.Lang;
using App.Garvedor.mysql.Resources.DataHelper;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using App.Garvedor.Domain;

namespace App.Garvedor.mysql
{
    [Activity(Label = "pagListaRicevute")]
    public class pagListaRicevute : AppCompatActivity
    {
        //**************************DREAWLAYOUT**********************
        private DrawerLayout drawerLayout;
        private NavigationView navigationView;


        //******************FIELDS*************************************+
        UtilityArchivi ua = new UtilityArchivi();
        /// <summary>
        /// Holds the last query built by loadRicevute; it is rebuilt in full on every call.
        /// </summary>
        string sql;
        private ListView listListaRicevute;
        private EditText txtListaRicevuteCerca;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);


            SetContentView(Resource.Layout.Layout_elenco_lista_ricevute);

            // Create your application here
            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar1);
            toolbar.Title = "Ricevute";
            toolbar.SetNavigationIcon(Resource.Drawable.arrow);
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);

            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);

            var drawerToggle = new ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.drawer_open, Resource.String.drawer_close);
            drawerLayout.AddDrawerListener(drawerToggle);
            drawerToggle.SyncState();

            navigationView = FindViewById<NavigationView>(Resource.Id.navigation_view1);
            setupDrawerContent(navigationView);

            // The list must be found before loadRicevute sets its adapter; this first load runs
            // with the search box empty.
            listListaRicevute = FindViewById<ListView>(Resource.Id.listListaRicevute);
            loadRicevute();
            txtListaRicevuteCerca = FindViewById<EditText>(Resource.Id.txtListaRicevuteCerca);
            // Subscribed after the first load, so from here on each keystroke, including
            // deletions, reruns the server query.
            txtListaRicevuteCerca.TextChanged += TxtListaRicevuteCerca_TextChanged;

            listListaRicevute.ItemClick += ListListaRicevute_ItemClick;

        }

        /// <summary>
        /// e.Id is the id the adapter reports for the row; it becomes the id parameter of a
        /// relative page path passed to pagLGWeb as the "url" extra.
        /// </summary>
        private void ListListaRicevute_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            string id = "LGAmministrazione/fatturazione/Ricevuta.aspx?id=" + e.Id.ToString();
            Intent intent = new Intent(this, typeof(pagLGWeb));
            intent.PutExtra("url", id);
            StartActivity(intent);
        }

        private void setupDrawerContent(NavigationView navigationView)
        {
            // Every entry starts a new activity without finishing this one; picking the receipts
            // entry opens a fresh copy of this page.
            navigationView.NavigationItemSelected += (object sender, NavigationView.NavigationItemSelectedEventArgs e) =>
            {
                e.MenuItem.SetChecked(true);
                drawerLayout.CloseDrawers();
                if (e.MenuItem != null)
                {
                    switch (e.MenuItem.ItemId)
                    {
                        case Resource.Id.m_drawer_ddt:
                            {
                                Intent intent = new Intent(this, typeof(pagListaDDT));
                                StartActivity(intent);
                                break;
                            }
                        case Resource.Id.m_drawer_scadenze:
                            {
                                Intent intent = new Intent(this, typeof(pagListaScadenze));
                                StartActivity(intent);
                                break;
                            }
                        case Resource.Id.m_drawer_schermata_principale:
                            {
                                Intent intent = new Intent(this, typeof(MainActivity));
                                StartActivity(intent);
                                break;
                            }
                        case Resource.Id.m_drawer_lgWeb:
                            {
                                Intent intent = new Intent(this, typeof(PagMainWeb));
                                StartActivity(intent);
                                break;
                            }
                        case Resource.Id.m_drawer_fatture:
                            {
                                Intent intent = new Intent(this, typeof(pagListaFatture));
                                StartActivity(intent);
                                break;
                            }
                        case Resource.Id.m_drawer_ricevute:
                            {
                                Intent intent = new Intent(this, typeof(pagListaRicevute));
                                StartActivity(intent);
                                break;
                            }
                        case Resource.Id.m_drawer_preventivi:
                            {
                                Intent intent = new Intent(this, typeof(pagListaPreventivi));
                                StartActivity(intent);
                                break;
                            }
                        case Resource.Id.m_drawer_tabelleMob:
                            {
                                Intent intent = new Intent(this, typeof(PagWebTabelle));
                                StartActivity(intent);
                                break;
                            }
                    }
                }
            };
        }
        /***USER MENU IN ALTO A DESTRA***/
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // This page uses the top_right_menu_lg items (home, exit, back), handled in
            // OnOptionsItemSelected.
            MenuInflater.Inflate(Resource.Menu.top_right_menu_lg, menu);

            // The drawer's items are inflated here, after its selection handler was attached in
            // OnCreate.
            navigationView.InflateMenu(Resource.Menu.nav_menu);

            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {
                    case Resource.Id.m_home:
                        {
                            Intent intent = new Intent(this, typeof(MainActivity));
                            StartActivity(intent);
                            break;
                        }
                    case Resource.Id.m_exit:
                        {
                            // Ends the whole process with status 0, not just this activity.
                            JavaSystem.Exit(0);
                            break;
                        }
                    case Resource.Id.m_Back:
                        {
                            base.OnBackPressed();
                            break;
                        }
                }
            }

            // The base implementation still runs for every item and its result is returned.
            return base.OnOptionsItemSelected(item);
        }

        private void TxtListaRicevuteCerca_TextChanged(object sender, TextChangedEventArgs e)
        {
            loadRicevute();
        }
        private void loadRicevute()
        {
            string cerca = "";
            // Looks the box up itself because OnCreate calls this method before assigning the
            // field.
            txtListaRicevuteCerca = FindViewById<EditText>(Resource.Id.txtListaRicevuteCerca);
            if (txtListaRicevuteCerca.Text.Length > 0)
            {
                // Doubling single quotes keeps a typed quote inside the SQL string literal; for
                // example, Ro'ss becomes Ro''ss.
                string testo = txtListaRicevuteCerca.Text.Replace("'", "''");
                // The search is joined to the existing HAVING with and, and the parentheses keep
                // the or inside it. Without them, IDTipoMovimento = 10 and A or B would also
                // return rows of any type that match B.
                cerca = cerca + " and (AnagraficaRagioneSociale like '%" + testo + "%' or numero like '%" + testo + "%') ";

            }

            // The type filter sits in HAVING, so the search text is appended there rather than to
            // a WHERE. The INNER JOIN drops invoices with no matching Tbtipomovimento row. The
            // LEFT OUTER JOIN keeps those without Dettaglimovimenti, whose totale is then null.
            sql =
            @"SELECT        Fatture.AnagraficaRagioneSociale, Fatture.IDFattura, Fatture.IDCLIENTE, Fatture.IDTipoMovimento, Tbtipomovimento.Tipologia, Fatture.numero, format(Fatture.Data,'dd/MM/yyyy') as Data,
                                 SUM(Dettaglimovimenti.PrezzoScontatoIvaCompresa) AS totale
                   FROM          ((Fatture INNER JOIN Tbtipomovimento ON Fatture.IDTipoMovimento = Tbtipomovimento.IDTipoMovimento) LEFT OUTER JOIN Dettaglimovimenti ON Fatture.IDFattura = Dettaglimovimenti.IDMovimentofattura)
                   GROUP BY      Fatture.IDFattura, Fatture.IDCLIENTE, Fatture.IDTipoMovimento, Tbtipomovimento.Tipologia, Fatture.numero, Fatture.Data, Fatture.AnagraficaRagioneSociale
                   HAVING        Fatture.IDTipoMovimento = 10 " + cerca + @"
                  ORDER BY      Fatture.Data DESC, Fatture.numero DESC";

            // Each ArrayList element is cast to JObject in the loop, so any other element type
            // throws InvalidCastException.
            ArrayList result = ua.leggiRigheServer(sql);
            List<JObject> lista = new List<JObject>();

            foreach (JObject row in result)
            {
                lista.Add(row);
            }
            // A new adapter replaces the old one on every reload.
            App.Garvedor.mysql.Resources.ListaListaRicevute adapter = new App.Garvedor.mysql.Resources.ListaListaRicevute(this, lista);


            listListaRicevute.Adapter = adapter;


        }
    }
}
