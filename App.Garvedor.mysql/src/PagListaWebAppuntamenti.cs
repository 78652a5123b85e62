/*
 * Shows a searchable list of Agenda rows whose annota column is 'DA EFFETTUARE'. The rows come
 * back from UtilityArchivi as JSON objects and are bound to a ListaListaWebAppuntamenti adapter.
 * OnCreate sets up the toolbar and drawer, opens the Database, loads the list once, and then wires
 * the search box and row clicks, so every keystroke reruns the whole query with the typed text as
 * a nominativo filter. Tapping a row opens pagLGWeb with a relative page path carrying the row id.
 * Drawer items open the other web sections only after a check against the first row of
 * db.SelectUtente(1), re-read on each selection.
 */
using System;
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
using Android.Text;
using App.Garvedor.mysql.Resources;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources.DataHelper;
using Android.Preferences;

namespace App.Garvedor.mysql
{
    [Activity(Label = "pagListaWebAppuntamenti")]
    public class pagListaWebAppuntamenti : AppCompatActivity
    {
        /// <summary>
        /// The helper that loadWebAppuntamenti uses to run its query; one instance lives as long as
        /// the activity.
        /// </summary>
        UtilityArchivi ua = new UtilityArchivi();
        /// <summary>
        /// Rebuilt from scratch on every load, so no later code depends on an earlier query's text.
        /// </summary>
        string sql;
        ListView listListaWebAppuntamenti;
        EditText txtListaWebAppuntamentiCerca;
        DrawerLayout drawerLayout;
        NavigationView navigationView;
        /// <summary>
        /// Created and given its tables in OnCreate; the drawer handler reads the permission row
        /// from it on every selection.
        /// </summary>
        Database db;
        /// <summary>
        /// Replaced on each drawer selection by the result of db.SelectUtente(1); only its first
        /// element is ever read.
        /// </summary>
        List<Utente> lstSource = new List<Utente>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ListaWebAppuntamenti);

            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            toolbar.Title = "Agenda";
            toolbar.SetNavigationIcon(Resource.Drawable.nav_drawer_menu);
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            drawerLayout = FindViewById<AndroidX.DrawerLayout.Widget.DrawerLayout>(Resource.Id.drawer_layout);

            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            // The toggle links the toolbar's navigation icon to opening and closing drawerLayout;
            // SyncState, called after AddDrawerListener, makes the icon match the drawer's current
            // state.
            ActionBarDrawerToggle actionBarDrawerToggle = new ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.openDrawer, Resource.String.closeDrawer);
            drawerLayout.AddDrawerListener(actionBarDrawerToggle);
            actionBarDrawerToggle.SyncState();
            navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
            // Must run after drawerLayout is assigned, because the handler it installs closes that
            // drawer.
            setupDrawerContent(navigationView);
            db = new Database();
            // CreateTables runs here, before any drawer tap can reach db.SelectUtente in the
            // handler.
            db.CreateTables();

            listListaWebAppuntamenti = FindViewById<ListView>(Resource.Id.ListListaWebAppuntamenti);
            // This first load runs before txtListaWebAppuntamentiCerca is assigned;
            // loadWebAppuntamenti looks the box up itself, finds it empty, and applies no filter.
            loadWebAppuntamenti();

            txtListaWebAppuntamentiCerca = FindViewById<EditText>(Resource.Id.txtListWebAppuntamentiCerca);
            // Subscribed after the first load, so the initial list is built once by OnCreate and
            // not by a text event.
            txtListaWebAppuntamentiCerca.TextChanged += TxtListaWebAppuntamentiCerca_TextChanged;
            listListaWebAppuntamenti.ItemClick += ListListaWebAppuntamenti_ItemClick;

        }


        void setupDrawerContent(NavigationView navigationView)
        {
            // Each selection marks the item checked, closes the drawer and re-reads the permission
            // row before switching on the id, so a change in that row applies on the next tap.
            navigationView.NavigationItemSelected += (sender, e) =>
            {
                e.MenuItem.SetChecked(true);
                drawerLayout.CloseDrawers();

                // Only index 0 is used; if the list is empty, the indexer throws
                // ArgumentOutOfRangeException inside this handler.
                lstSource = db.SelectUtente(1);
                int scad = lstSource[0].ScadAttivazione;
                // Each flag is compared by its ToString form against "False"; for a bool property,
                // false lets the section open and true blocks it.
                string blocca = lstSource[0].Blocca.ToString();
                string agenda = lstSource[0].Agenda.ToString();
                string anag = lstSource[0].Anagrafica.ToString();
                string assit = lstSource[0].Assistenze.ToString();
                string fatt = lstSource[0].Fatture.ToString();
                string contab = lstSource[0].Contabilita.ToString();
                string docum = lstSource[0].Documenti.ToString();
                string magaz = lstSource[0].Magazzino.ToString();

                if (e.MenuItem != null)
                {
                    switch (e.MenuItem.ItemId)
                    {
                        // These three ids are accepted and do nothing, and any id not listed in
                        // the switch also has no effect.
                        case Resource.Id.nav_teconline:
                        case Resource.Id.nav_client_service_1:
                        case Resource.Id.nav_updown_1:
                            break;
                        case Resource.Id.nav_agenda_interventi:
                            // Example: scad 0 with agenda "False" shows the denial toast; scad 30
                            // with agenda "False" opens PagWebAgendaInterventi; scad 30 with
                            // agenda "True" shows the toast. Each case below repeats this rule
                            // with its own flag.
                            if (scad > 0 && agenda == "False")
                            {
                                Intent intent = new Intent(this, typeof(PagWebAgendaInterventi));
                                StartActivity(intent);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_anagrafiche:
                            if (scad > 0 && anag == "False")
                            {
                                Intent intent = new Intent(this, typeof(PagWebAnagrafiche));
                                StartActivity(intent);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }

                            break;
                        case Resource.Id.nav_assistenze:
                            if (scad > 0 && assit == "False")
                            {
                                Intent intent = new Intent(this, typeof(PagWebAssistenze));
                                StartActivity(intent);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_fatturazione:
                            if (scad > 0 && fatt == "False")
                            {
                                Intent intent = new Intent(this, typeof(pagWebFatturazione));
                                StartActivity(intent);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_documenti:
                            if (scad > 0 && docum == "False")
                            {
                                Intent intent = new Intent(this, typeof(PagWebDocumenti));
                                StartActivity(intent);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_contabilita:
                            if (scad > 0 && contab == "False")
                            {
                                Intent intent = new Intent(this, typeof(PagWebContabilita));
                                StartActivity(intent);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_magazzino:
                            if (scad > 0 && magaz == "False")
                            {
                                Intent intent = new Intent(this, typeof(PagWebMagazzino));
                                StartActivity(intent);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }

                            break;
                        case Resource.Id.nav_tabelle:
                            // The tables section is gated by the Blocca flag, not by a flag of its
                            // own.
                            if (scad > 0 && blocca == "False")
                            {
                                Intent intent = new Intent(this, typeof(PagWebTabelle));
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
        /// Besides inflating the toolbar actions, this fills the drawer with nav_menuweb1, which
        /// supplies the item ids the drawer handler switches on.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.action_menu, menu);
            navigationView.InflateMenu(Resource.Menu.nav_menuweb1);
            return true;
        }
        /// <summary>
        /// Handled items still fall through to the base call, and its result is returned; ids not
        /// listed are left entirely to the base.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {
                    case Resource.Id.action_indietro:
                        base.OnBackPressed();
                        break;
                    case Resource.Id.action_home:
                        Intent intent = new Intent(this, typeof(MainActivity));
                        StartActivity(intent);
                        break;
                    case Resource.Id.action_closeApp:
                        // Ends the whole process through Java's System.exit with status 0, not
                        // only this activity.
                        Java.Lang.JavaSystem.Exit(0);
                        break;
                }
            }
            return base.OnOptionsItemSelected(item);
        }
        /// <summary>
        /// Example: a row whose adapter id is 57 opens pagLGWeb with url
        /// "LGAmministrazione/Agenda/agendaappuntamento.aspx?ida=57"; the id is whatever the
        /// adapter reports for that row.
        /// </summary>
        private void ListListaWebAppuntamenti_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            string urltot = "LGAmministrazione/Agenda/agendaappuntamento.aspx?ida=" + e.Id.ToString();
            Intent intent = new Intent(this, typeof(pagLGWeb));
            intent.PutExtra("url", urltot);
            StartActivity(intent);
        }
        /// <summary>
        /// Every change, including deletions, reruns the full query at once, with no delay and no
        /// minimum length.
        /// </summary>
        private void TxtListaWebAppuntamentiCerca_TextChanged(object sender, TextChangedEventArgs e)
        {
            loadWebAppuntamenti();
        }
        /// <summary>
        /// Builds the query, runs it through ua.leggiRigheServer, and swaps in a new adapter over
        /// the returned rows, all on the calling thread.
        /// </summary>
        private void loadWebAppuntamenti()
        {
            string aggiucon = "";
            // The box is looked up again here because the first call comes from OnCreate, before
            // the field has been assigned.
            txtListaWebAppuntamentiCerca = FindViewById<EditText>(Resource.Id.txtListWebAppuntamentiCerca);
            if (txtListaWebAppuntamentiCerca.Text.Length > 0)
            {
                // Single quotes are doubled so the typed text stays inside the SQL string literal;
                // for example, O'Neil becomes nominativo like '%O''Neil%'.
                aggiucon = aggiucon + " and nominativo like '%" + txtListaWebAppuntamentiCerca.Text.Replace("'", "''") + "%' ";
            }

            // The outer join keeps Agenda rows that have no machine, and Apparecchio joins the
            // brand description and model. Rows are ordered newest date first, then by time within
            // a day.
            sql = "SELECT        Agenda.IDagenda, format(Agenda.data,'dd/MM/yyyy') as Data, format(Agenda.ora, 'HH:mm') as daOra, Agenda.nominativo, Agenda.indirizzo AS Indirizzo, Agenda.Annotazione, Agenda.causale, Agenda.annota, Agenda.tecnico,                                 Agenda.idmacchina, Agenda.idcliente, format(Agenda.FineOra,'HH:mm') as FineOra, Marche.Descrizione + ' ' + Macchine.Modello AS Apparecchio                   FROM          (Agenda LEFT OUTER JOIN (Marche RIGHT OUTER JOIN Macchine ON Marche.IdMarca = Macchine.IdMarca) ON Agenda.idmacchina = Macchine.IdMacchine)                   WHERE         (Agenda.annota = 'DA EFFETTUARE') " + aggiucon + "                  ORDER BY      Agenda.data DESC, format(Agenda.ora, 'HH:mm')";
            System.Collections.ArrayList righe = ua.leggiRigheServer(sql);
            List<JObject> users = new List<JObject>();
            // The foreach casts each ArrayList item to JObject, so any other element type throws
            // InvalidCastException.
            foreach (JObject element in righe)
            {
                users.Add(element);
            }
            // A new adapter replaces the previous one on every load, so the list shows only the
            // latest query's rows.
            ListaListaWebAppuntamenti adapter = new ListaListaWebAppuntamenti(this, users);
            listListaWebAppuntamenti.Adapter = adapter;
        }


    }
}
