/*
 * Shows two lists of reports read from the local Database and lets the user open a row of the
 * first list in pagRTC1. OnCreate sets up the toolbar and drawer, creates the tables, finds both
 * ListViews, and only then calls loadData, which rebuilds both adapters. The refresh item checks
 * activation and reads the first Utente row. When its Agenda value prints as "False", it probes
 * the server and synchronizes on a worker thread, then returns to the UI thread to report the
 * result and reload.
 */
using System;
using System.Collections.Generic;
using System.Net;

using Android.App;
using Android.OS;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.Navigation;

using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources;
using App.Garvedor.mysql.Resources.DataHelper;

using static Android.Widget.AdapterView;

namespace App.Garvedor.mysql
{
    [Activity(Label = "Lista RTC")]

    public class PagListaRTC : AppCompatActivity
    {
        /// <summary>
        /// Result of the last UtilityArchivi.Autenticazione check; it is set only when the refresh
        /// item is chosen and is read right after.
        /// </summary>
        private Boolean Attivo;
        private ListView lstDatartc1;
        private ListView lstDatartc2;

        /// <summary>
        /// Local store created in OnCreate, so every method that reads it must run after OnCreate.
        /// </summary>
        private Database db;
        private UtilityArchivi ua = new UtilityArchivi();
        /// <summary>
        /// Holds the rows from db.SelectUtente(1); both the refresh handler and isInternetAvailable
        /// overwrite it and read element 0, so that query must return at least one row.
        /// </summary>
        private List<Utente> lstSource = new List<Utente>();

        private List<RapportoRTC1> lstSourcertc1 = new List<RapportoRTC1>();
        private List<RapportoRTC2> lstSourcertc2 = new List<RapportoRTC2>();

        //**************************DREAWLAYOUT**********************
        private DrawerLayout drawerLayout;
        private NavigationView navigationView;
        //*********************************************************+
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);


            // The content view must be set before any FindViewById below, or those lookups find
            // nothing.
            SetContentView(Resource.Layout.Layout_elenco_RTC);

            // Create your application here
            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar1);
            toolbar.Title = "Rapporti Elaborati";
            toolbar.SetNavigationIcon(Resource.Drawable.arrow);
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);

            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);

            // The toggle ties the toolbar's navigation button to opening and closing the drawer;
            // SyncState makes the icon match the drawer's current open or closed state.
            var drawerToggle = new ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.drawer_open, Resource.String.drawer_close);
            drawerLayout.AddDrawerListener(drawerToggle);
            drawerToggle.SyncState();

            navigationView = FindViewById<NavigationView>(Resource.Id.navigation_view1);
            // Only the selection handler is attached here; the drawer's items are inflated later,
            // in OnCreateOptionsMenu.
            setupDrawerContent(navigationView);
            //***********************************************
            db = new Database();
            // The tables are created before loadData reads them, and this runs on every creation
            // of this activity.
            db.CreateTables(); ;



            lstDatartc1 = FindViewById<ListView>(Resource.Id.lstDatartc1);
            lstDatartc2 = FindViewById<ListView>(Resource.Id.lstDatartc2);

            // loadData assigns adapters to both ListViews, so it must come after the two lookups
            // above.
            this.loadData();
            // Only the first list opens a detail page; the second list gets no click handler.
            lstDatartc1.ItemClick += lstDatartc1_ItemClick;// CARICA IN GRIGLIA

        }

        private void setupDrawerContent(NavigationView navigationView)
        {
            // Each drawer choice starts a new activity on top of this one without finishing it, so
            // choosing the reports entry opens another PagListaRTC.
            navigationView.NavigationItemSelected += (object sender, NavigationView.NavigationItemSelectedEventArgs e) =>
            {
                e.MenuItem.SetChecked(true);
                drawerLayout.CloseDrawers();
                if (e.MenuItem != null)
                {
                    switch (e.MenuItem.ItemId)
                    {

                        case Resource.Id.m_drawer_home:
                            {
                                Intent intent = new Intent(this, typeof(MainActivity));
                                StartActivity(intent);
                                break;
                            }
                        case Resource.Id.m_drawer_attivita:
                            {
                                Intent intent = new Intent(this, typeof(InterventoListActivity));
                                StartActivity(intent);
                                break;
                            }
                        case Resource.Id.m_drawer_avvisi:
                            {
                                Intent intent = new Intent(this, typeof(PagAvvisi));
                                StartActivity(intent);
                                break;
                            }
                        case Resource.Id.m_drawer_listimpianti:
                            {
                                Intent intent = new Intent(this, typeof(ApparecchioListActivity));
                                StartActivity(intent);
                                break;
                            }
                        case Resource.Id.m_drawer_rapporti:
                            {
                                Intent intent = new Intent(this, typeof(PagListaRTC));
                                StartActivity(intent);
                                break;
                            }
                        case Resource.Id.m_drawer_appuntamenti_agenda:
                            {
                                Intent intent = new Intent(this, typeof(AppuntamentoListActivity));
                                StartActivity(intent);
                                break;
                            }
                        case Resource.Id.m_drawer_appuntamenti_agendaLV:
                            {
                                Intent intent = new Intent(this, typeof(ClienteAppuntamentoListActivity));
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
            // Inflates the toolbar's own items: back, exit and refresh, handled in
            // OnOptionsItemSelected.
            MenuInflater.Inflate(Resource.Menu.top_right_menu, menu);

            // The drawer's menu is filled here rather than in OnCreate, so its items appear only
            // once the options menu has been created.
            navigationView.InflateMenu(Resource.Menu.nav_menu);

            return true;
        }

        /// <summary>
        /// Handles back, exit and refresh; whatever the item, the base implementation is still
        /// called afterwards and its result returned.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {

                    case Resource.Id.m_Back:
                        {
                            base.OnBackPressed();
                            break;
                        }

                    case Resource.Id.m_exit:
                        {
                            // Ends the whole process with status 0, not just this activity.
                            Java.Lang.JavaSystem.Exit(0);
                            break;
                        }
                    case Resource.Id.m_aggiorna:
                        {
                            // Refresh goes on only if the activation check passes; otherwise a
                            // toast is shown and nothing is reloaded.
                            Attivo = ua.Autenticazione();

                            lstSource = db.SelectUtente(1);

                            if (Attivo)
                            {
                                // Element 0 of the user list decides the mode: when Agenda's
                                // string form is "False" a server sync runs before reloading, and
                                // any other value just reloads the local tables.
                                string Agenda = lstSource[0].Agenda.ToString();
                                if (Agenda == "False")
                                {  // SE AGENDA FALSE RIMPORTO TUTTO
                                    // The reachability probe and SincronizzaFumi run on a new
                                    // thread, so a network wait of up to 5 seconds does not block
                                    // the UI thread.
                                    new System.Threading.Thread(() =>
                                    {
                                        Boolean isOnline = isInternetAvailable();
                                        Boolean sincr = false;
                                        if (isOnline)
                                        {
                                            //richiamo la funzione che sincronizza

                                            UtilitySincronizza us = new UtilitySincronizza();
                                            // Sync is tried only when the probe succeeded;
                                            // otherwise sincr stays false.
                                            sincr = us.SincronizzaFumi(false);
                                        }

                                        // Toasts and adapter changes must happen on the UI thread,
                                        // so the results are handed back here.
                                        RunOnUiThread(() =>
                                        {
                                            // When offline, no toast is shown at all, but the
                                            // lists are still reloaded from local data.
                                            if (isOnline)
                                            {
                                                if (sincr)
                                                {
                                                    Toast.MakeText(this, "Sincronizzazione avvenuta con successo", ToastLength.Short).Show();
                                                }
                                                else
                                                {
                                                    Toast.MakeText(this, "Errore Sincronizzazione", ToastLength.Short).Show();
                                                }
                                            }

                                            this.loadData();
                                        });
                                    }).Start();
                                }
                                else
                                {
                                    this.loadData();
                                }
                            }
                            else
                            {
                                Toast.MakeText(this, "Attenzione Applicazione non Attiva", ToastLength.Short).Show();
                            }

                            break;
                        }
                }
            }

            return base.OnOptionsItemSelected(item);
        }



        /// <summary>
        /// Treats the server as reachable if an HTTP request to the first user's Dominio gets a
        /// response within 5000 ms. Any exception, including a timeout or an error status thrown by
        /// GetResponse, yields false. The list indexing sits outside the try, so an empty user list
        /// throws instead.
        /// </summary>
        private Boolean isInternetAvailable()
        {
            lstSource = db.SelectUtente(1);
            string hostname = lstSource[0].Dominio.ToString();

            try
            {
                // Dominio supplies only the host part; the scheme is fixed to plain http.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + hostname);
                request.Timeout = 5000;
                WebResponse response = request.GetResponse();
                // The response is closed at once; only its arrival matters, and the body is never
                // read.
                response.Close();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }


        }

        /// <summary>
        /// e.Id is the row id reported by ListViewAdapterRTC1, passed as a string extra named "id"
        /// for pagRTC1 to read.
        /// </summary>
        public void lstDatartc1_ItemClick(object sender, ItemClickEventArgs e)
        {


            Intent intent = new Intent(this, typeof(pagRTC1));
            intent.PutExtra("id", System.Convert.ToString(e.Id.ToString()));
            StartActivity(intent);
        }

        /// <summary>
        /// Queries both tables again and replaces each ListView's adapter with a new one, so
        /// changes made by a sync show after each call.
        /// </summary>
        void loadData()
        {
            List<RapportoRTC1> lstSourcertc1 = db.SelectTableRTC1();
            ListViewAdapterRTC1 adapter = new ListViewAdapterRTC1(this, lstSourcertc1);

            lstDatartc1.Adapter = adapter;

            var lstSourcertc2 = db.SelectTableRTC2();
            ListViewAdapterRTC2 adapter2 = new ListViewAdapterRTC2(this, lstSourcertc2);

            lstDatartc2.Adapter = adapter2;
        }
    }

}
