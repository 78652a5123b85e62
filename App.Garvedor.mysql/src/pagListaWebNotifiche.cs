/*
 * Lists server-side agenda notices whose call date falls in the last 100 days, newest call first,
 * with a search box that filters on the annota text. Tapping a row opens that notice's web page.
 * OnCreate sets up the toolbar and drawer, creates the local database, loads the list once, then
 * subscribes the search box so that each text change runs loadWebNotifiche again. The drawer
 * handler reads the local user record again on every pick and opens a section only when that
 * user's rights allow it, showing a refusal toast otherwise.
 */
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using Android.Text;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Google.Android.Material.Navigation;
using System.Collections.Generic;
using System.Globalization;
using Android.App;
using AndroidX.Preference;
using Android.Content.PM;
using AndroidX.Core.Content;
using System;
using Android;
using static Xamarin.Essentials.Permissions;
using Xamarin.Essentials;
using Newtonsoft.Json.Linq;
using App.Garvedor.mysql.Resources;
using App.Garvedor.Domain;
using Java.Lang;

namespace App.Garvedor.mysql
{
    [Activity(Label = "pagListaWebNotifiche")]
    public class pagListaWebNotifiche : AppCompatActivity
    {
        /// <summary>
        /// Query text from the most recent load, rebuilt in full by each call to loadWebNotifiche.
        /// </summary>
        string sql;
        ListView listListaWebNotifiche;
        EditText txtListaWebNotificheCerca;
        /// <summary>
        /// Helper that runs the query through leggiRigheServer; its rows are read as JObject items.
        /// </summary>
        UtilityArchivi ua = new UtilityArchivi();
        /// <summary>
        /// User rows filled again from db on each drawer pick; only index 0 is used.
        /// </summary>
        List<Utente> lstSource = new List<Utente>();
        Resources.DataHelper.Database db;
        DrawerLayout drawerLayout;
        NavigationView navigationView;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.layout_pagListaWebNotifiche);
            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            toolbar.Title = "Notifiche";
            toolbar.SetNavigationIcon(Resource.Drawable.menu);
            // Fullscreen flag hides the status bar for this activity.
            this.Window.AddFlags(WindowManagerFlags.Fullscreen);
            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawerLayout);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            // Links the toolbar's navigation icon to the drawer, with string resources describing
            // opening and closing.
            ActionBarDrawerToggle toggle = new ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.open_drawer, Resource.String.close_drawer);
            drawerLayout.AddDrawerListener(toggle);
            toggle.SyncState();
            navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
            setupDrawerContent(navigationView);
            // Here the database is ready before the first load, although loading does not use it;
            // the drawer handler does.
            db = new Resources.DataHelper.Database();
            db.CreateTables();
            listListaWebNotifiche = FindViewById<ListView>(Resource.Id.ListListaWebNotifiche);
            // Runs before the search box field is assigned; loadWebNotifiche finds the box itself,
            // so the order holds.
            loadWebNotifiche();
            txtListaWebNotificheCerca = FindViewById<EditText>(Resource.Id.txtListaWebNotificheCerca);
            // Subscribed after the first load, so that load is not repeated; each later change to
            // the text queries the server again.
            txtListaWebNotificheCerca.TextChanged += TxtListaWebNotificheCerca_TextChanged;
            listListaWebNotifiche.ItemClick += ListListaWebNotifiche_ItemClick;
        }
        /// <summary>
        /// Registers the drawer handler. Every pick closes the drawer, reads user 1 again and opens
        /// a section only if ScadAttivazione is above zero and the section's flag prints as
        /// "False". For example, Agenda printing as "True" refuses the agenda even with an active
        /// ScadAttivazione.
        /// </summary>
        private void setupDrawerContent(NavigationView navigationView)
        {
            navigationView.NavigationItemSelected += (sender, e) =>
            {
                e.MenuItem.SetChecked(true);
                drawerLayout.CloseDrawers();
                // Read fresh on every pick; index 0 expects SelectUtente(1) to return at least one
                // row, and an empty result throws.
                lstSource = db.SelectUtente(1);
                int scadAttivazione = lstSource[0].ScadAttivazione;
                string blocca = lstSource[0].Blocca.ToString();
                string agenda = lstSource[0].Agenda.ToString();
                string anagrafica = lstSource[0].Anagrafica.ToString();
                string assistenze = lstSource[0].Assistenze.ToString();
                string fatture = lstSource[0].Fatture.ToString();
                string contabilita = lstSource[0].Contabilita.ToString();
                string documenti = lstSource[0].Documenti.ToString();
                string magazzino = lstSource[0].Magazzino.ToString();
                if (e.MenuItem != null)
                {
                    Intent intent;
                    switch (e.MenuItem.ItemId)
                    {
                        case Resource.Id.nav_fatture:
                            if (scadAttivazione > 0 && fatture == "False")
                            {
                                intent = new Intent(this, typeof(pagWebFatturazione));
                                this.StartActivity(intent);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_agenda:
                            if (scadAttivazione > 0 && agenda == "False")
                            {
                                intent = new Intent(this, typeof(PagWebAgendaInterventi));
                                this.StartActivity(intent);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_anagrafiche:
                            if (scadAttivazione > 0 && anagrafica == "False")
                            {
                                intent = new Intent(this, typeof(PagWebAnagrafiche));
                                this.StartActivity(intent);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_assistenze:
                            if (scadAttivazione > 0 && assistenze == "False")
                            {
                                intent = new Intent(this, typeof(PagWebAssistenze));
                                this.StartActivity(intent);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_documenti:
                            if (scadAttivazione > 0 && documenti == "False")
                            {
                                intent = new Intent(this, typeof(PagWebDocumenti));
                                this.StartActivity(intent);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_contabilita:
                            if (scadAttivazione > 0 && contabilita == "False")
                            {
                                intent = new Intent(this, typeof(PagWebContabilita));
                                this.StartActivity(intent);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_magazzino:
                            if (scadAttivazione > 0 && magazzino == "False")
                            {
                                intent = new Intent(this, typeof(PagWebMagazzino));
                                this.StartActivity(intent);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        // Access to the tables section hangs on Blocca, not on a dedicated flag.
                        case Resource.Id.nav_tabelle:
                            if (scadAttivazione > 0 && blocca == "False")
                            {
                                intent = new Intent(this, typeof(PagWebTabelle));
                                this.StartActivity(intent);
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
        /// Adds the toolbar actions and loads nav_menu into the drawer during the same call.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.main_activity_actions, menu);
            navigationView.InflateMenu(Resource.Menu.nav_menu);
            return true;
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {
                    case Resource.Id.action_back:
                        base.OnBackPressed();
                        break;
                    case Resource.Id.action_menu:
                        var intent = new Intent(this, typeof(MainActivity));
                        this.StartActivity(intent);
                        break;
                    case Resource.Id.action_close:
                        // Terminates the process with status 0, closing the app rather than just
                        // this screen.
                        Java.Lang.JavaSystem.Exit(0);
                        break;
                }
            }
            // All items still reach the base implementation, whose return value is passed back.
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Opens the notice page for the tapped row: an adapter id of 7 gives
        /// "lgamministrazione/agenda/Notifiche.aspx?id=7", passed to pagLGWeb as the "url" extra.
        /// </summary>
        private void ListListaWebNotifiche_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var valoriPassati = "";
            valoriPassati = "lgamministrazione/agenda/Notifiche.aspx?id=" + e.Id.ToString();
            Intent intent = new Intent(this, typeof(pagLGWeb));
            intent.PutExtra("url", valoriPassati);
            this.StartActivity(intent);
        }
        private void TxtListaWebNotificheCerca_TextChanged(object sender, TextChangedEventArgs e)
        {
            loadWebNotifiche();
        }
        private void loadWebNotifiche()
        {
            var filtro = "";
            // Looked up again because the first call happens in OnCreate before this field is set.
            txtListaWebNotificheCerca = FindViewById<EditText>(Resource.Id.txtListaWebNotificheCerca);
            if (txtListaWebNotificheCerca.Text.Length > 0)
            {
                // Quotes are doubled so the typed text stays inside the literal; the % wildcards
                // match annota anywhere, and an empty box leaves the query unfiltered.
                filtro = filtro + " and annota like '%" + txtListaWebNotificheCerca.Text.Replace("'", "''") + "%' ";
            }

            // The window ends now and starts 100 days earlier, both read from the device clock at
            // each load, so the range moves forward with every search.
            DateTime dataFine = DateTime.Now;
            DateTime dataInizio = dataFine.AddDays(-100);
            // Both bounds are written month first with InvariantCulture and wrapped in #, so the
            // text is the same whatever the device locale is. The data column shows scadenza for
            // rows whose annota is 'AVVISO' and data otherwise, and Tipo reads 'Bloccato' when
            // blocco is 0 and 'Sbloccato' for any other value.
            sql = "SELECT        IDagenda, format(iif (agendablocco.annota='AVVISO', agendablocco.scadenza,agendablocco.data), 'dd/MM/yyyy') as data, blocco, iif(blocco=0,'Bloccato', 'Sbloccato') as Tipo," +
                "                                 Annotazione, Annota, Tecnico, format(DataChiamata, 'dd/MM/yyyy') as DataChiamata" +
                "                   FROM          AgendaBlocco" +
                "                   WHERE         (agendablocco.DataChiamata BETWEEN #" + dataInizio.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "# And #" + dataFine.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#) " + filtro +
                "                  ORDER BY      datachiamata desc";

            var dt = ua.leggiRigheServer(sql);
            var lst = new List<JObject>();
            // Each returned row is cast to JObject; a row of another type would throw.
            foreach (JObject dr in dt)
            {
                lst.Add(dr);
            }
            // Every load installs a fresh adapter, so earlier results are dropped rather than
            // merged.
            var Adapter = new ListaListaWebNotifiche(this, lst);
            listListaWebNotifiche.Adapter = Adapter;
        }
    }
}
