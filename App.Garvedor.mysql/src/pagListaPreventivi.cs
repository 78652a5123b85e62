/*
 * Lists quotes fetched from the server and filters them as the user types. loadPreventivi builds a
 * grouped SQL query, adds a HAVING clause when the search box has text, and sends it through
 * UtilityArchivi.leggiRigheServer. It then binds the returned JObject rows to a
 * ListaListaPreventivi adapter. Every change to the search text repeats the whole query. Tapping a
 * row opens pagLGWeb with a relative page path built from the row id; the menus reach the other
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
    [Activity(Label = "pagListaPreventivi")]
    public class pagListaPreventivi : AppCompatActivity
    {
        //**************************DREAWLAYOUT**********************
        private DrawerLayout drawerLayout;
        private NavigationView navigationView;


        //******************FIELDS*************************************+
        UtilityArchivi ua = new UtilityArchivi();
        /// <summary>
        /// Holds the last query built by loadPreventivi; it is rebuilt in full on every call.
        /// </summary>
        string sql;
        private ListView listListaPreventivi;
        private EditText txtListaPreventiviCerca;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);


            SetContentView(Resource.Layout.Layout_elenco_lista_preventivi);

            // Create your application here
            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar1);
            toolbar.Title = "Preventivi";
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

            // The list must be found before loadPreventivi, which sets its adapter; this first
            // load runs with the search box empty.
            listListaPreventivi = FindViewById<ListView>(Resource.Id.listListaPreventivi);
            loadPreventivi();
            txtListaPreventiviCerca = FindViewById<EditText>(Resource.Id.txtListaPreventiviCerca);
            // Subscribed after the first load, so the initial fill does not go through this
            // handler; from here on each keystroke reruns the server query.
            txtListaPreventiviCerca.TextChanged += TxtListaPreventiviCerca_TextChanged;

            listListaPreventivi.ItemClick += ListListaPreventivi_ItemClick;

        }

        /// <summary>
        /// e.Id is the id the adapter reports for the tapped row; it becomes the id parameter of a
        /// relative page path handed to pagLGWeb as the "url" extra.
        /// </summary>
        private void ListListaPreventivi_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            string id = "LGAmministrazione/fatturazione/preventivo.aspx?id=" + e.Id.ToString();
            Intent intent = new Intent(this, typeof(pagLGWeb));
            intent.PutExtra("url", id);
            StartActivity(intent);
        }

        private void setupDrawerContent(NavigationView navigationView)
        {
            // Every entry starts a new activity without finishing this one; picking the quotes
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

            // The base implementation still runs for every item, handled or not, and its result is
            // returned.
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Any edit, including clearing the box, reloads the list; an empty box removes the filter.
        /// </summary>
        private void TxtListaPreventiviCerca_TextChanged(object sender, TextChangedEventArgs e)
        {
            loadPreventivi();
        }
        private void loadPreventivi()
        {
            string cerca = "";
            // Looks the box up itself because OnCreate calls this method before assigning the
            // field.
            txtListaPreventiviCerca = FindViewById<EditText>(Resource.Id.txtListaPreventiviCerca);
            if (txtListaPreventiviCerca.Text.Length > 0)
            {
                // Doubling single quotes keeps a quote typed by the user inside the SQL string
                // literal; for example, Ro'ss becomes Ro''ss.
                string testo = txtListaPreventiviCerca.Text.Replace("'", "''");
                // The filter is placed as a HAVING clause between GROUP BY and ORDER BY, so it is
                // tested on grouped rows and matches either the business name or the number as a
                // substring. Typing 12 yields like '%12%' on both columns.
                cerca = cerca + " having Masterconsuntivo.ragionesociale like '%" + testo + "%' or numero like '%" + testo + "%' ";

            }

            // Returns one row per quote header of IdDitta 1, with newest date, number and revision
            // first. The LEFT OUTER JOIN keeps headers with no Consuntivo lines, and for those the
            // SUM in totale is null.
            sql =
            @"SELECT        Masterconsuntivo.IdConsuntivo, format(Masterconsuntivo.Data,'dd/MM/yyyy') as Data, Masterconsuntivo.Numero as numero, Masterconsuntivo.Revisione, Masterconsuntivo.IdCliente, SUM(Consuntivo.Importo) AS totale,
                                    Masterconsuntivo.IdStato, Masterconsuntivo.ragionesociale
                   FROM          (Masterconsuntivo LEFT OUTER JOIN Consuntivo ON Masterconsuntivo.IdConsuntivo = Consuntivo.IdConsuntivo)
                   WHERE         (Masterconsuntivo.IdDitta = 1)
                   GROUP BY      Masterconsuntivo.IdConsuntivo, Masterconsuntivo.Data, Masterconsuntivo.Numero, Masterconsuntivo.Revisione, Masterconsuntivo.IdCliente, Masterconsuntivo.TipoDoc, Masterconsuntivo.tipo, Masterconsuntivo.IdStato,
                                 Masterconsuntivo.ragionesociale
                                 " + cerca + @"
                  ORDER BY      Masterconsuntivo.Data DESC, Masterconsuntivo.Numero DESC, Masterconsuntivo.Revisione DESC";

            // leggiRigheServer returns an ArrayList, and each element is cast to JObject in the
            // loop, so any other element type throws InvalidCastException.
            ArrayList result = ua.leggiRigheServer(sql);
            List<JObject> lista = new List<JObject>();

            foreach (JObject row in result)
            {
                lista.Add(row);
            }
            // A new adapter replaces the old one on every reload.
            App.Garvedor.mysql.Resources.ListaListaPreventivi adapter = new App.Garvedor.mysql.Resources.ListaListaPreventivi(this, lista);


            listListaPreventivi.Adapter = adapter;


        }
    }
}
