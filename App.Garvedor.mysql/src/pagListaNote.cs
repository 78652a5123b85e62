/*
 * Lists notes read from the server with their customer name, newest first, and narrows the list as
 * the user types in the search box. Each text change rebuilds the SQL query, reads the rows
 * through UtilityArchivi and sets a new adapter. Tapping a row opens that note's administration
 * page in pagLGWeb. The drawer and the options menu start the other list and web activities, and
 * one option ends the process.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;
using AndroidX.AppCompat.Widget;
using Google.Android.Material.Navigation;
using App.Garvedor.mysql.Resources;

namespace App.Garvedor.mysql
{
    [Activity(Label = "pagListaNote")]
    public class pagListaNote : AndroidX.AppCompat.App.AppCompatActivity
    {
        DrawerLayout drawerLayout;
        NavigationView navigationView;
        /// <summary>
        /// Holds the last query built by loadNote.
        /// </summary>
        string sql;

        Android.Widget.ListView listListaNote;
     
        Android.Widget.EditText txtListaNoteCerca;
        UtilityArchivi ua = new UtilityArchivi();

        /// <summary>
        /// Raises the create event.
        /// </summary>
        /// <param name="savedInstanceState">Saved instance state.</param>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.pagListaNote);
            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.xmlToolbarApplication);
            toolbar.Title = "Note e Fatt.Preforma";
            toolbar.SetNavigationIcon(Resource.Drawable.sidebar);

            // Lets the window draw the backgrounds of the system bars.
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

            drawerLayout = FindViewById<AndroidX.DrawerLayout.Widget.DrawerLayout>(Resource.Id.drawerLayout);

            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);

            // Ties the toolbar's navigation icon to the drawer; SyncState then sets the icon to
            // match the drawer's current open or closed state.
            var toggle = new AndroidX.AppCompat.App.ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.drawer_open, Resource.String.drawer_close);

            drawerLayout.AddDrawerListener(toggle);

            toggle.SyncState();

            navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
            setupDrawerContent(navigationView);

         
            listListaNote = FindViewById<ListView>(Resource.Id.xmlListaNote);
            // The list is loaded before the search box field is assigned, which is why loadNote
            // looks the box up itself.
            loadNote();

            txtListaNoteCerca = FindViewById<EditText>(Resource.Id.xmlInterventicerca);
            // Every text change reloads from the server, so there is one query per edit.
            txtListaNoteCerca.TextChanged += TxtListaNoteCerca_TextChanged;


            listListaNote.ItemClick += ListListaNote_ItemClick;

        }

        private void ListListaNote_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {


                // The row id is taken as the note id and appended to a relative page path, which
                // pagLGWeb receives under the "url" extra.
                string url = "LGAmministrazione/fatturazione/NotaLavoro.aspx?id=" + e.Id.ToString();

                Intent intent = new Intent(this, typeof(pagLGWeb));
                intent.PutExtra("url", url);
                StartActivity(intent);
        }


        /// <summary>
        /// Setups the drawer content.
        /// </summary>
        /// <param name="navigationView">Navigation view.</param>
        private void setupDrawerContent(NavigationView navigationView)
        {
            // Each selection marks the item, closes the drawer and starts the matching activity,
            // while this activity stays on the back stack.
            navigationView.NavigationItemSelected += (sender, e) =>
            {
                e.MenuItem.SetChecked(true);
                drawerLayout.CloseDrawers();

                if (e.MenuItem != null)
                {
                    switch (e.MenuItem.ItemId)
                    {
                        case Resource.Id.nav_clienti:
                            Intent mainActivityIntent = new Intent(this, typeof(MainActivity));
                            StartActivity(mainActivityIntent);
                            break;

                        case Resource.Id.nav_sistemaInformativo:

                            Intent intentGuida = new Intent(this, typeof(PagMainWeb));
                            StartActivity(intentGuida);

                            break;


                        case Resource.Id.nav_amministrazioneFatturazione:
                            Intent b1a = new Intent(this, typeof(pagListaFatture));
                            StartActivity(b1a);

                            break;

                        case Resource.Id.nav_RicevuteFiscali:
                            Intent b1a1 = new Intent(this, typeof(pagListaRicevute));
                            StartActivity(b1a1);

                            break;

                        case Resource.Id.nav_amministrazione_Preventivi:
                            Intent b2a = new Intent(this, typeof(pagListaPreventivi));
                            StartActivity(b2a);

                            break;

                        case Resource.Id.nav_amministrazione_DDT:
                            Intent b2a2 = new Intent(this, typeof(pagListaDDT));
                            StartActivity(b2a2);

                            break;

                        case Resource.Id.nav_amministrazione_Scadenziario:
                            Intent b2a3 = new Intent(this, typeof(pagListaScadenze));
                            StartActivity(b2a3);

                            break;

                        case  Resource.Id.nav_tabelle:
                            Intent b2a4 = new Intent(this, typeof(PagWebTabelle));
                            StartActivity(b2a4);

                            break;
                    }
                }
            };
        }

        /// <summary>
        /// Raises the create options menu event.
        /// </summary>
        /// <param name="menu">Menu.</param>
        public override bool OnCreateOptionsMenu(Android.Views.IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_principale, menu);
            // The drawer menu is inflated here, so its items exist only after the options menu has
            // been created.
            navigationView.InflateMenu(Resource.Menu.activity_main_nav_drawer);

            return true;
        }

        /// <summary>
        /// Raises the options item selected event.
        /// </summary>
        /// <param name="item">Item.</param>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {
                    case Resource.Id.btn_lista:
                        Intent b1i = new Intent(this, typeof(MainActivity));
                        StartActivity(b1i);
                        break;

                    case Resource.Id.btn_exit:
                        // Ends the whole process with status 0, not just this activity.
                        Java.Lang.JavaSystem.Exit(0);
                        break;

                    case Resource.Id.action_back:
                        OnBackPressed();
                        break;
                }
            }
            // The base handler still runs after any case above.
            return base.OnOptionsItemSelected(item);
        }

        private void TxtListaNoteCerca_TextChanged(object sender, global::Android.Text.TextChangedEventArgs e)
        {
            loadNote();
        }

        /// <summary>
        /// Builds the note query from the search text, reads the rows from the server and binds
        /// them to the list.
        /// </summary>
        private void loadNote() {
            string varDescrizione = "";

            // Looked up again because OnCreate calls this method before it assigns the field.
            txtListaNoteCerca = FindViewById<EditText>(Resource.Id.xmlInterventicerca);
            if (txtListaNoteCerca.Text.Length > 0)
            {
                // Single quotes are doubled so the text stays inside the SQL string literal: a'b
                // becomes a''b.
                string filtro = txtListaNoteCerca.Text.Replace("'", "''");
                // With text present, the WHERE clause matches it anywhere in the customer name or
                // the note number; an empty box lists all notes.
                varDescrizione = varDescrizione + " where (Clienti.rag_soc like '%" + filtro + "%' or [Note].numero like '%" + filtro + "%') ";
            }

            // The left outer join keeps notes with no matching customer, whose rag_soc is null;
            // rows are ordered by date, then by number, both descending.
            sql = "SELECT        [Note].IDnota, [Note].numero, [Note].Data, Clienti.rag_soc " +
                "FROM          ([Note] LEFT OUTER JOIN Clienti ON [Note].IDCLIENTE = Clienti.IdCliente) " + varDescrizione +
                "order by      Data desc,  [Note].numero desc ";

            //leggo da tabella access
            System.Collections.ArrayList dt = ua.leggiRigheServer(sql);

            List<Newtonsoft.Json.Linq.JObject> MessList = new List<Newtonsoft.Json.Linq.JObject>();

            // Each row must be a JObject, because any other element makes this cast throw.
            foreach (Newtonsoft.Json.Linq.JObject r in dt)
            {
                MessList.Add(r);
            }
            // A new adapter over the current rows replaces the previous one.
            ListaListaNote ln = new ListaListaNote(this, MessList);

            listListaNote.Adapter = ln;

        }

    }
}
