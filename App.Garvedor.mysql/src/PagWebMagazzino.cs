/*
 * An Android activity titled "Magazzino" that sets up a toolbar and a side drawer, opens the local
 * database, and gates the drawer entries on the stored record of user 1. OnCreate wires the
 * layout, the drawer toggle and the navigation handler, then creates the Database and calls
 * CreateTables. The handler reads db only later, when an item is tapped. Each tap reloads the user
 * record into lstSource and requires ScadAttivazione above zero and the section's flag reading
 * "False"; it then starts that section's activity or shows a refusal toast. The toolbar menu
 * offers back, home and process exit, and isInternetAvailable probes the stored domain over HTTP.
 */
using Android.App;
using Android.Content;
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
    [Activity(Label = "PagWebMagazzino")]
    public class PagWebMagazzino : AppCompatActivity
    {
        
        /// <summary>
        /// Assigned at the end of OnCreate; both isInternetAvailable and the drawer handler
        /// dereference it, so neither may run before OnCreate finishes.
        /// </summary>
        private Resources.DataHelper.Database db;

        /// <summary>
        /// Kept as a field because the drawer handler closes it after every selection.
        /// </summary>
        DrawerLayout drawerLayout;
        NavigationView navigationView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The toolbar, drawer_layout and nav_view ids looked up below must all exist in this
            // layout, otherwise FindViewById returns null and the next member access throws.
            SetContentView(Resource.Layout.Deatails);

            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            toolbar.Title = "Magazzino";
            toolbar.SetNavigationIcon(Resource.Drawable.abc_ab_share_pack_mtrl_alpha);

            // Without this flag the window does not draw the system bar backgrounds, so a status
            // bar colour from the theme would not show.
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds); // Set Status bar color in Activity

            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);

            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);

            // The toggle links the toolbar's navigation button to the drawer; SyncState then
            // matches the icon to whether the drawer starts open or closed.
            var drawerToggle = new ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.drawer_open, Resource.String.drawer_close);
            drawerLayout.AddDrawerListener(drawerToggle);
            drawerToggle.SyncState();

            navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
            // Registering the handler before db exists is harmless because the lambda reads db
            // only when an item is selected, after OnCreate has returned.
            setupDrawerContent(navigationView);

            db = new App.Garvedor.mysql.Resources.DataHelper.Database();
            db.CreateTables();
        }

        /// <summary>
        /// Shared cache of the user query: both isInternetAvailable and the drawer handler
        /// overwrite it on every call, so it always holds the most recent read.
        /// </summary>
        List<Domain.Utente> lstSource = new List<Domain.Utente>();

        /// <summary>
        /// Returns true only if an HTTP request to the stored domain gets a response within five
        /// seconds. The call is synchronous and blocks the calling thread for up to that long.
        /// </summary>
        private bool isInternetAvailable()
        {
            //** Controllo permessi via internet o rete locale **
            lstSource = db.SelectUtente(1);

            // This runs outside the try block, so an empty result from SelectUtente throws
            // ArgumentOutOfRangeException to the caller instead of returning false.
            string DominioInterno = (lstSource[0].Dominio).ToString();

            try
            {
                var pr = (HttpWebRequest)WebRequest.Create("http://" + DominioInterno);

                pr.Timeout = 5000;
                // GetResponse throws WebException on a timeout, a DNS failure or an error status
                // code, so each of these ends in the catch and returns false.
                var resp = pr.GetResponse();

                // This is the only chance how to close connection
                // In case we do not need the content
                resp.Close();
                return true;
            }
            catch (System.Exception)
            {
                // Every exception type is swallowed, including a malformed URI from an empty or
                // invalid domain, so the caller cannot tell a bad address from an unreachable
                // host.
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

                // The record is re-read on every tap, so permission changes written to the
                // database take effect without restarting the activity.
                lstSource = db.SelectUtente(1);
                var scadenza = lstSource[0].ScadAttivazione;
                // The Tabelle gate is read from the Blocca property, not from a property named
                // after the section.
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
                    switch (e.MenuItem.ItemId)
                    {
                        case Resource.Id.nav_Tabelle:
                            // Access needs both conditions. With scadenza 0 the toast appears
                            // whatever the flags say; with scadenza 30 and Tabelle equal to
                            // "False" the activity opens. The comparison is an exact,
                            // case-sensitive string match.
                            if (scadenza > 0 && Tabelle == "False")
                            {
                                Android.Content.Intent intent = new Intent(this, typeof(PagWebTabelle));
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
                                Android.Content.Intent intent = new Intent(this, typeof(pagWebFatturazione));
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
                                Android.Content.Intent intent = new Intent(this, typeof(PagWebAgendaInterventi));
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
                                Android.Content.Intent intent = new Intent(this, typeof(PagWebAnagrafiche));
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
                                Android.Content.Intent intent = new Intent(this, typeof(PagWebAssistenze));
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
                                Android.Content.Intent intent = new Intent(this, typeof(PagWebDocumenti));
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
                                Android.Content.Intent intent = new Intent(this, typeof(PagWebContabilita));
                                StartActivity(intent);
                            }
                            else
                            {
                                Android.Widget.Toast.MakeText(this, "Accesso non consentito", Android.Widget.ToastLength.Short).Show();
                            }
                            break;
                        // Selecting this section from inside itself starts a new PagWebMagazzino
                        // instance on top of the current one.
                        case Resource.Id.nav_Magazzino:
                            if (scadenza > 0 && Magazzino == "False")
                            {
                                Android.Content.Intent intent = new Intent(this, typeof(PagWebMagazzino));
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
        /// <summary>
        /// The drawer's items come from menu_top inflated here, so the navigation view has no
        /// entries until the system builds the options menu.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_tool, menu);
            navigationView.InflateMenu(Resource.Menu.menu_top);
            return true;
        }
        /// <summary>
        /// The Back, Home and Exit ids are handled here. Any other id, including the toolbar's
        /// home/up button, is left to the base implementation.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
                switch (item.ItemId)
                {
                    case Resource.Id.mnuBack:
                        OnBackPressed();
                        break;
                    case Resource.Id.mnuHome:
                        Android.Content.Intent intent = new Intent(this, typeof(MainActivity));
                        StartActivity(intent);
                        break;
                    case Resource.Id.mnuExit:

                        // Ends the whole process immediately. Activity lifecycle callbacks such as
                        // OnPause or OnDestroy are not run first.
                        JavaSystem.Exit(0);
                        break;

                    default:
                        break;
                }
            // The base result is returned even for handled ids, so the framework sees the value
            // from AppCompatActivity rather than true.
            return base.OnOptionsItemSelected(item);
        }
    }
}
