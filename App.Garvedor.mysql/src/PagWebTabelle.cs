/*
 * An Android activity titled "Tabelle" with the same drawer-and-toolbar scaffold: it inflates the
 * Tabelle layout, attaches a drawer toggle and a navigation handler, then opens the local Database
 * and runs CreateTables. On each drawer selection the handler re-reads user 1 into lstSource. It
 * allows navigation only when ScadAttivazione is positive and the matching flag's text is exactly
 * "False", and otherwise shows "Accesso non consentito". The options menu adds back, home and exit
 * actions and fills the drawer from menu_top. isInternetAvailable checks whether the stored
 * Dominio answers an HTTP request within a five-second timeout.
 */
using Android.App;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.Navigation;
using Java.Lang;
using System;
using System.Collections.Generic;
using System.Net;

namespace App.Garvedor.mysql
{
    [Activity(Label = "PagWebTabelle")]
    public class PagWebTabelle : AppCompatActivity
    {
        
        /// <summary>
        /// Created in OnCreate after the drawer is wired; the handler and the connectivity probe
        /// rely on it being non-null.
        /// </summary>
        private Resources.DataHelper.Database db;

        DrawerLayout drawerLayout;
        /// <summary>
        /// Needed outside OnCreate because OnCreateOptionsMenu inflates the drawer's menu into it.
        /// </summary>
        NavigationView navigationView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The Tabelle layout must provide toolbar, drawer_layout and nav_view; a missing id
            // leaves a null reference that fails on the following line.
            SetContentView(Resource.Layout.Tabelle);

            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            toolbar.Title = "Tabelle";
            toolbar.SetNavigationIcon(Resource.Drawable.abc_ab_share_pack_mtrl_alpha);

            // Lets the activity paint behind the status and navigation bars so the theme's bar
            // colours apply.
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds); // Set Status bar color in Activity

            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);

            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);

            // Passing the toolbar makes the toggle handle taps on its navigation icon by opening
            // or closing the drawer. The two string resources are accessibility descriptions for
            // those states.
            var drawerToggle = new ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.drawer_open, Resource.String.drawer_close);
            drawerLayout.AddDrawerListener(drawerToggle);
            drawerToggle.SyncState();

            navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
            // The handler is only attached here; its body touches db later, once a menu item is
            // tapped, by which time the next lines have run.
            setupDrawerContent(navigationView);

            db = new App.Garvedor.mysql.Resources.DataHelper.Database();
            // CreateTables runs on every creation of this activity, so it is invoked again each
            // time the screen is opened.
            db.CreateTables();
        }

        /// <summary>
        /// Overwritten by every query, so whichever method ran last determines its contents.
        /// </summary>
        List<Domain.Utente> lstSource = new List<Domain.Utente>();

        /// <summary>
        /// Probes the stored domain with a blocking HTTP GET and maps any failure to false; calling
        /// it on the UI thread freezes the screen for up to the 5000 ms timeout.
        /// </summary>
        private bool isInternetAvailable()
        {
            //** Controllo permessi via internet o rete locale **
            lstSource = db.SelectUtente(1);

            // Index 0 is read before the try, so a missing user record surfaces as an exception
            // rather than a false result.
            string DominioInterno = (lstSource[0].Dominio).ToString();

            try
            {
                var pr = (HttpWebRequest)WebRequest.Create("http://" + DominioInterno);

                // Timeout is in milliseconds: 5000 gives five seconds for connecting and receiving
                // the response headers.
                pr.Timeout = 5000;
                var resp = pr.GetResponse();

                // This is the only chance how to close connection
                // In case we do not need the content
                resp.Close();
                // Any response that does not throw counts as reachable; the body is never read.
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        private void setupDrawerContent(NavigationView navigationView)
        {
            // Elementi del MENU
            navigationView.NavigationItemSelected += (sender, e) =>
            {
                e.MenuItem.SetChecked(true);
                drawerLayout.CloseDrawers();

                // Fresh read per selection: a flag flipped in the database since the last tap is
                // honoured on the next one.
                lstSource = db.SelectUtente(1);
                // The gates use only the sign of this value: zero or negative denies every
                // section, and a positive value lets the per-section flag decide.
                var scadenza = lstSource[0].ScadAttivazione;
                // Each flag is compared as text, so only a value whose ToString yields "False"
                // grants access. A boolean false does this; true, null text or any other string
                // denies.
                string Tabelle = (lstSource[0].Blocca).ToString();
                string Agenda = (lstSource[0].Agenda).ToString();
                string Anagrafiche = (lstSource[0].Anagrafica).ToString();
                string Assistenze = (lstSource[0].Assistenze).ToString();
                string Fatturazione = (lstSource[0].Fatture).ToString();
                string Contabilita = (lstSource[0].Contabilita).ToString();
                string Documenti = (lstSource[0].Documenti).ToString();
                string Magazzino = (lstSource[0].Magazzino).ToString();

                if (e.MenuItem != null)
                {
                    // An id not listed below falls through the switch: the item stays checked and
                    // the drawer closes, but nothing opens.
                    switch (e.MenuItem.ItemId)
                    {
                        // Choosing this section while already on it pushes another PagWebTabelle
                        // onto the back stack.
                        case Resource.Id.nav_Tabelle:
                            if (scadenza > 0 && Tabelle == "False")
                            {
                                Android.Content.Intent intent = new Android.Content.Intent(this, typeof(PagWebTabelle));
                                StartActivity(intent);
                            }
                            else
                            {
                                Android.Widget.Toast.MakeText(this, "Accesso non consentito", Android.Widget.ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_Fatturazione:
                            if (scadenza > 0 && Fatturazione == "False")
                            {
                                Android.Content.Intent intent = new Android.Content.Intent(this, typeof(pagWebFatturazione));
                                StartActivity(intent);
                            }
                            else
                            {
                                Android.Widget.Toast.MakeText(this, "Accesso non consentito", Android.Widget.ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_Agenda:
                            if (scadenza > 0 && Agenda == "False")
                            {
                                Android.Content.Intent intent = new Android.Content.Intent(this, typeof(PagWebAgendaInterventi));
                                StartActivity(intent);
                            }
                            else
                            {
                                Android.Widget.Toast.MakeText(this, "Accesso non consentito", Android.Widget.ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_Anagrafiche:
                            if (scadenza > 0 && Anagrafiche == "False")
                            {
                                Android.Content.Intent intent = new Android.Content.Intent(this, typeof(PagWebAnagrafiche));
                                StartActivity(intent);
                            }
                            else
                            {
                                Android.Widget.Toast.MakeText(this, "Accesso non consentito", Android.Widget.ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_Assistenze:
                            if (scadenza > 0 && Assistenze == "False")
                            {
                                Android.Content.Intent intent = new Android.Content.Intent(this, typeof(PagWebAssistenze));
                                StartActivity(intent);
                            }
                            else
                            {
                                Android.Widget.Toast.MakeText(this, "Accesso non consentito", Android.Widget.ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_Documenti:
                            if (scadenza > 0 && Documenti == "False")
                            {
                                Android.Content.Intent intent = new Android.Content.Intent(this, typeof(PagWebDocumenti));
                                StartActivity(intent);
                            }
                            else
                            {
                                Android.Widget.Toast.MakeText(this, "Accesso non consentito", Android.Widget.ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_Contabilita:
                            if (scadenza > 0 && Contabilita == "False")
                            {
                                Android.Content.Intent intent = new Android.Content.Intent(this, typeof(PagWebContabilita));
                                StartActivity(intent);
                            }
                            else
                            {
                                Android.Widget.Toast.MakeText(this, "Accesso non consentito", Android.Widget.ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_Magazzino:
                            if (scadenza > 0 && Magazzino == "False")
                            {
                                Android.Content.Intent intent = new Android.Content.Intent(this, typeof(PagWebMagazzino));
                                StartActivity(intent);
                            }
                            else
                            {
                                Android.Widget.Toast.MakeText(this, "Accesso non consentito", Android.Widget.ToastLength.Short).Show();
                            }
                            break;
                    }
                }
            };
        }
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // menu_tool supplies the toolbar's overflow actions handled in OnOptionsItemSelected.
            MenuInflater.Inflate(Resource.Menu.menu_tool, menu);
            navigationView.InflateMenu(Resource.Menu.menu_top);
            return true;
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The switch is the only statement guarded by the null check;
            // base.OnOptionsItemSelected is still called with the same item afterwards.
            if (item != null)
                switch (item.ItemId)
                {
                    case Resource.Id.mnuBack:
                        OnBackPressed();
                        break;
                    case Resource.Id.mnuHome:
                        // Starts a new MainActivity without clearing the back stack, so Back from
                        // there returns to this screen.
                        Android.Content.Intent intent = new Android.Content.Intent(this, typeof(MainActivity));
                        StartActivity(intent);
                        break;
                    case Resource.Id.mnuExit:

                        // Status 0 is passed to the Java runtime exit, which terminates the app
                        // process at once.
                        JavaSystem.Exit(0);
                        break;

                    default:
                        break;
                }
            return base.OnOptionsItemSelected(item);
        }
    }
}
