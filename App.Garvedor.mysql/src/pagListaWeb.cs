/*
 * Lists up to 100 Clienti rows with Tipo 1, showing zone, town and address and sorted by rag_soc.
 * Once at least three characters are typed, the list is narrowed to customers whose name, town or
 * address contains the search text. OnCreate sets up the toolbar and drawer, loads the list, and
 * then wires row clicks to open pagSchedaCliente with the row id and text changes to reload. The
 * drawer and toolbar menus start ApparecchioListActivity, AppuntamentoListActivity,
 * ClienteAppuntamentoListActivity or ConfigurazioniFormActivity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using AndroidX.DrawerLayout.Widget;
using AndroidX.AppCompat.App;
using Android.Views;
using Android.Widget;
using Android.Runtime;
using System.Net.Http;
using Newtonsoft.Json;
using Google.Android.Material.Navigation;
using Newtonsoft.Json.Linq;
using Android.Content;
using App.Garvedor.mysql.Resources;
using Android.Text;

namespace App.Garvedor.mysql
{
    [Activity(Label = "pagListaWeb")]
    public class pagListaWeb : AppCompatActivity
    {
        /// <summary>
        /// Runs each query that loadData builds.
        /// </summary>
        UtilityArchivi ua = new UtilityArchivi();
        ListView lstDataClienti;
        /// <summary>
        /// Overwritten by every loadData call before it is used.
        /// </summary>
        string sql;
        DrawerLayout drawerLayout;
        NavigationView navigationView;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ListaWeb);

            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            toolbar.Title = "Lista Clienti";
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
            // Called after drawerLayout is set, because the handler closes that drawer.
            setupDrawerContent(navigationView);

            lstDataClienti = FindViewById<ListView>(Resource.Id.ListWebClienti);
            // The first load runs with an empty search box, so it uses the unfiltered query.
            loadData();
            lstDataClienti.ItemClick += LstDataClienti_ItemClick;
            // The box is kept only in a local here; loadData always looks it up again by id.
            EditText txtCerca = FindViewById<EditText>(Resource.Id.txtListaCercaWeb);
            txtCerca.TextChanged += TxtCercaWeb_TextChanged;
        }

        void setupDrawerContent(NavigationView navigationView)
        {
            // Each selection checks the item and closes the drawer; nav_weblgas, nav_teconline and
            // nav_tabelle do nothing, as does any id not listed.
            navigationView.NavigationItemSelected += (sender, e) =>
            {
                e.MenuItem.SetChecked(true);
                drawerLayout.CloseDrawers();

                if (e.MenuItem != null)
                {
                    switch (e.MenuItem.ItemId)
                    {
                        case Resource.Id.nav_weblgas:
                        case Resource.Id.nav_teconline:
                        case Resource.Id.nav_tabelle:
                            break;
                        case Resource.Id.nav_apparecchi:
                            Intent intent = new Intent(this, typeof(ApparecchioListActivity));
                            StartActivity(intent);
                            break;
                        case Resource.Id.nav_agenda:
                            Intent intentAppuntamenti = new Intent(this, typeof(AppuntamentoListActivity));
                            StartActivity(intentAppuntamenti);
                            break;
                        case Resource.Id.nav_clienti:
                            Intent intentClienti = new Intent(this, typeof(ClienteAppuntamentoListActivity));
                            StartActivity(intentClienti);
                            break;
                        case Resource.Id.nav_configurazioni:
                            Intent intentConfigurazioni = new Intent(this, typeof(ConfigurazioniFormActivity));
                            StartActivity(intentConfigurazioni);
                            break;
                    }
                }
            };
        }
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Inflates the action_listaweb toolbar items and fills the drawer from nav_menuge.
            MenuInflater.Inflate(Resource.Menu.action_listaweb, menu);
            navigationView.InflateMenu(Resource.Menu.nav_menuge);
            return true;
        }
        /// <summary>
        /// Handled ids still fall through to the base call, and its result is returned.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {
                    // Android's home/up item, enabled in OnCreate, is treated as back.
                    case Android.Resource.Id.Home:
                        base.OnBackPressed();
                        break;
                    case Resource.Id.action_closeApp:
                        Java.Lang.JavaSystem.Exit(0);
                        break;
                    // An options item with this id opens the same activity as the drawer entry.
                    case Resource.Id.nav_apparecchi:
                        Intent intent = new Intent(this, typeof(ApparecchioListActivity));
                        StartActivity(intent);
                        break;
                }
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// The adapter's row id becomes the "id" string extra for pagSchedaCliente; for example, id
        /// 812 is sent as "812".
        /// </summary>
        private void LstDataClienti_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Intent intent3 = new Intent(this, typeof(pagSchedaCliente));
            intent3.PutExtra("id", Convert.ToString(e.Id.ToString()));
            StartActivity(intent3);
        }

        private void TxtCercaWeb_TextChanged(object sender, TextChangedEventArgs e)
        {
                        EditText txtCerca = FindViewById<EditText>(Resource.Id.txtListaCercaWeb);
            // Every change reloads; if the text drops below three characters, loadData falls back
            // to the unfiltered list.
            loadData();
        }
        /// <summary>
        /// Chooses one of two queries by search length, runs it through ua, and binds a new
        /// ListaClientiWeb adapter over the rows.
        /// </summary>
        private void loadData()
        {
            EditText txtCerca = FindViewById<EditText>(Resource.Id.txtListaCercaWeb);
            // Example: "ro" (2 characters) loads the first 100 customers unfiltered, while "ros"
            // searches rag_soc, the town text "Descrizione (prov)" and the "INDIRIZZO, numero"
            // address for that substring.
            if (txtCerca.Text.Length >= 3)
            {
                // Doubling single quotes keeps the typed text inside the LIKE literals.
                string cerca = txtCerca.Text.Replace("'", "''");
                // The LIKE conditions test the same concatenated expressions returned as Comune
                // and via, so a match follows the text those columns return. The left joins keep
                // customers that have no zone or town.
                sql = "SELECT    TOP 100    Clienti.IdCliente, Clienti.rag_soc, T_comuni.Descrizione + ' (' + T_comuni.prov + ')' AS Comune, Clienti.INDIRIZZO + ', ' + Clienti.numero AS via, [Zone].DES_ZONA AS zona, Clienti.cellulare, Clienti.telefono, Clienti.fax, Clienti.PartitaIva, Clienti.COD_FIS AS cf, Clienti.tipoContatto, Clienti.Tipo FROM((Clienti LEFT OUTER JOIN [Zone] ON Clienti.zona = [Zone].COD_ZONA) LEFT OUTER JOIN T_comuni ON Clienti.IdComune = T_comuni.IdComune) WHERE(Clienti.Tipo = 1) AND((Clienti.rag_soc LIKE '%" + cerca + "%') OR (T_comuni.Descrizione + ' (' + T_comuni.prov + ')' LIKE '%" + cerca + "%') OR (Clienti.INDIRIZZO + ', ' + Clienti.numero LIKE '%" + cerca + "%')) ORDER BY Clienti.rag_soc";
            }
            else
            {
                // Without a filter, TOP 100 still caps the list at the first 100 customers by
                // rag_soc.
                sql = "SELECT TOP 100 Clienti.IdCliente, Clienti.rag_soc, T_comuni.Descrizione + ' (' + T_comuni.prov + ')' AS Comune,   Clienti.INDIRIZZO + ', ' + Clienti.numero AS via,    [Zone].DES_ZONA AS zona, Clienti.cellulare, Clienti.telefono, Clienti.fax,  Clienti.PartitaIva, Clienti.COD_FIS AS cf, Clienti.tipoContatto, Clienti.Tipo  FROM     ((Clienti LEFT OUTER JOIN   [Zone] ON Clienti.zona = [Zone].COD_ZONA) LEFT OUTER JOIN T_comuni ON Clienti.IdComune = T_comuni.IdComune)  where tipo= 1 ORDER BY Clienti.rag_soc";
            }
            System.Collections.ArrayList righe = ua.leggiRigheServer(sql);
            List<JObject> users = new List<JObject>();
            // Each item is cast to JObject; other element types throw InvalidCastException.
            foreach (JObject element in righe)
            {
                users.Add(element);
            }
            // The previous adapter is discarded, so only the latest query's rows are shown.
            ListaClientiWeb adapter = new ListaClientiWeb(this, users);
            lstDataClienti.Adapter = adapter;

        }


    }
}
