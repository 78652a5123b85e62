/*
 * Shows the "Anagrafiche" hub page: a toolbar, a side drawer menu and six tappable panels, each of
 * which starts its own list activity. OnCreate wires the toolbar to the drawer, opens the local
 * Database and subscribes the panel clicks. Every drawer selection re-reads user row 1 from that
 * database and opens a section only when its activation count is positive and its flag reads
 * "False". Otherwise it shows a toast. The drawer's items are added in OnCreateOptionsMenu, not in
 * OnCreate. The toolbar actions go back, open MainActivity or end the process.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.Navigation;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources.DataHelper;
using Java.Lang;
using Newtonsoft.Json.Linq;
using System.Net;
using Xamarin.Essentials;

namespace App.Garvedor.mysql
{
    [Activity(Label = "PayWebAnagrafiche")]
    public class PagWebAnagrafiche : AppCompatActivity
    {
        /// <summary>
        /// Assigned in OnCreate. The drawer handler and isInternetAvailable query user row 1
        /// through it.
        /// </summary>
        private Database db;
        private DrawerLayout drawerLayout;
        private NavigationView navigationView;
        /// <summary>
        /// Holds the last result of db.SelectUtente(1). Each drawer selection overwrites it, and so
        /// does isInternetAvailable.
        /// </summary>
        List<Utente> lstSource = new List<Utente>();//modello

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.layout_WebAnagrafiche);

            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            toolbar.Title = "Anagrafiche";
            toolbar.SetNavigationIcon(Resource.Drawable.eldatecID);
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            // SupportActionBar is null until SetSupportActionBar runs, so this call must come
            // before the two lines that configure it.
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);//action bar acendente
            // Links the toolbar's navigation icon to the drawer. SyncState then matches the icon
            // to the drawer's current open or closed state.
            var toggle = new ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.navigation_drawer_open, Resource.String.navigation_drawer_close);
            drawerLayout.AddDrawerListener(toggle);
            toggle.SyncState();

            //codice menu laterale
            navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
            setupDrawerContent(navigationView);

            // The database is created and its tables ensured here, before any drawer selection can
            // call SelectUtente.
            db = new Database();
            db.CreateTables();

            // Each id must exist in layout_WebAnagrafiche. A missing one gives null, and the Click
            // subscription below would then throw.
            var btnApriCliente = FindViewById<LinearLayout>(Resource.Id.layoutAnaClienti);
            var btnApriFornitori = FindViewById<LinearLayout>(Resource.Id.layoutAnaFornitori);
            var btnApriInstallatori = FindViewById<LinearLayout>(Resource.Id.layoutAnaInstallatori);
            var btnApriFornitoriUtenze = FindViewById<LinearLayout>(Resource.Id.layoutAnaFornitoriUtenze);
            var btnApriArchiviDocumentiClienti = FindViewById<LinearLayout>(Resource.Id.layoutAnaArchiviDocumentiClienti);
            var btnApriArchiviDocumentiFornitori = FindViewById<LinearLayout>(Resource.Id.layoutArchiviDocumentiFornitori);

            btnApriCliente.Click += ApriAnaClientyLayout_Click;
            btnApriFornitori.Click += ApriAnaFornitoriLayout_Click;
            btnApriInstallatori.Click += ApriAnaInstallatoriLayout_Click;
            btnApriFornitoriUtenze.Click += ApriAnaFornitoriUtenzeLayout_Click;
            btnApriArchiviDocumentiClienti.Click += ApriAnaArchiviDocumentiClientiLayout_Click;
            btnApriArchiviDocumentiFornitori.Click += ApriAnaArchiviDocumentiFornitoriLayout_Click;
        }

        /// <summary>
        /// Each panel handler starts one target activity. This page stays underneath it on the back
        /// stack.
        /// </summary>
        private void ApriAnaArchiviDocumentiFornitoriLayout_Click(object sender, EventArgs e)
        {
            Intent actAnaDocFornitori = new Intent(this, typeof(pagWebAnaDocumentiFornitori));//passa alla nuova view
            StartActivity(actAnaDocFornitori);
        }

        private void ApriAnaArchiviDocumentiClientiLayout_Click(object sender, EventArgs e)
        {
            Intent actAnaDocClienti = new Intent(this, typeof(pagWebAnaDocumentiClienti));//passa alla nuova view
            StartActivity(actAnaDocClienti);
        }

        private void ApriAnaFornitoriUtenzeLayout_Click(object sender, EventArgs e)
        {
            Intent actAnalFornitoriUtenze = new Intent(this, typeof(pagWebAnaFornitoriGas));//passa alla nuova view
            StartActivity(actAnalFornitoriUtenze);
        }

        private void ApriAnaInstallatoriLayout_Click(object sender, EventArgs e)
        {
            Intent actAnalInstallatori = new Intent(this, typeof(pagWebAnaInstallatori));//passa alla nuova view
            StartActivity(actAnalInstallatori);
        }

        private void ApriAnaFornitoriLayout_Click(object sender, EventArgs e)
        {
            Intent actAnalFornitori = new Intent(this, typeof(pagWebAnaFornitori));//passa alla nuova view
            StartActivity(actAnalFornitori);
        }

        private void ApriAnaClientyLayout_Click(object sender, EventArgs e)
        {
            Intent actAnalClienti = new Intent(this, typeof(pagWebAnaClienti));//passa alla nuova view
            StartActivity(actAnalClienti);
        }

        /// <summary>
        /// Finds out whether the company's domain answers over plain HTTP. It takes the domain from
        /// user row 1 and returns true once any response arrives.
        /// </summary>
        private bool isInternetAvailable()
        {
            lstSource = db.SelectUtente(1);
            // This read sits outside the try. If SelectUtente(1) returns no rows, the indexing
            // throws instead of returning false.
            string ditta_Dominio = lstSource[0].Dominio.ToString();
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + ditta_Dominio);
                // Timeout is in milliseconds, so an unanswered request gives up after 5 seconds
                // and lands in the catch.
                request.Timeout = 5000;
                WebResponse response = request.GetResponse();
                response.Close();

                return true;
            }
            catch (System.Exception)
            {

                // Every exception maps to false, whether it is a timeout, a DNS failure or an HTTP
                // error status raised by GetResponse.
                return false;
            }
        }

        void setupDrawerContent(NavigationView navigationView)
        {
            // The drawer closes before any navigation, so it is already shut when the user returns
            // to this page.
            navigationView.NavigationItemSelected += (sender, e) =>
            {
                e.MenuItem.SetChecked(true);
                drawerLayout.CloseDrawers();
                // The user row is read again on every selection, so permission changes saved in
                // the database take effect without restarting the page.
                lstSource = db.SelectUtente(1);//variabili menu
                int scad_attivazione = lstSource[0].ScadAttivazione;
                string stato_Blocca = lstSource[0].Blocca.ToString();
                string stato_Agenda = lstSource[0].Agenda.ToString();
                string stato_Anagrafica = lstSource[0].Anagrafica.ToString();
                string stato_Assistenze = lstSource[0].Assistenze.ToString();
                string stato_Fatture = lstSource[0].Fatture.ToString();
                string stato_Contabilita = lstSource[0].Contabilita.ToString();
                string stato_Documenti = lstSource[0].Documenti.ToString();
                string stato_Magazzino = lstSource[0].Magazzino.ToString();
                if (e.MenuItem != null)
                {
                    switch (e.MenuItem.ItemId)
                    {
                        case Resource.Id.webagenda:
                            // Access needs both conditions. For example, ScadAttivazione 30 with
                            // the Agenda flag printing "False" (a bool false prints that way)
                            // opens the agenda. ScadAttivazione 0, or a flag printing "True",
                            // shows the toast.
                            if (scad_attivazione > 0 && stato_Agenda == "False")
                            {
                                Intent intent0 = new Intent(this, typeof(PagWebAgendaInterventi));
                                StartActivity(intent0);
                            }
                            else
                            {
                                Android.Widget.Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.webartibologici:
                            if (scad_attivazione > 0 && stato_Anagrafica == "False")
                            {
                                // Starts another instance of this same page on top of the current
                                // one.
                                Intent intent1 = new Intent(this, typeof(PagWebAnagrafiche));
                                StartActivity(intent1);
                            }
                            else
                            {
                                Android.Widget.Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.webassist:
                            if (scad_attivazione > 0 && stato_Assistenze == "False")
                            {
                                Intent intent2 = new Intent(this, typeof(PagWebAssistenze));
                                StartActivity(intent2);
                            }
                            else
                            {
                                Android.Widget.Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.webfatturazione:
                            if (scad_attivazione > 0 && stato_Fatture == "False")
                            {
                                Intent intent3 = new Intent(this, typeof(pagWebFatturazione));
                                StartActivity(intent3);
                            }
                            else
                            {
                                Android.Widget.Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.webmagazzino:
                            if (scad_attivazione > 0 && stato_Magazzino == "False")
                            {
                                Intent intent4 = new Intent(this, typeof(PagWebMagazzino));
                                StartActivity(intent4);
                            }
                            else
                            {
                                Android.Widget.Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.webniventi:
                            if (scad_attivazione > 0 && stato_Documenti == "False")
                            {
                                Intent intent5 = new Intent(this, typeof(PagWebDocumenti));
                                StartActivity(intent5);
                            }
                            else
                            {
                                Android.Widget.Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.webcontabilita:
                            if (scad_attivazione > 0 && stato_Contabilita == "False")
                            {
                                Intent intent6 = new Intent(this, typeof(PagWebContabilita));
                                StartActivity(intent6);
                            }
                            else
                            {
                                Android.Widget.Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.webtabelle:
                            // The Tabelle entry is gated by the Blocca flag rather than by a flag
                            // of its own.
                            if (scad_attivazione > 0 && stato_Blocca == "False")
                            {
                                Intent intent7 = new Intent(this, typeof(PagWebTabelle));
                                StartActivity(intent7);
                            }
                            else
                            {
                                Android.Widget.Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        default:
                            // Unknown item ids return without a toast. The item still stays
                            // checked and the drawer stays closed.
                            return;
                    }
                }
            };
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.barra_web_menu, menu);
            // The side menu is filled here, so its entries exist only after the system has built
            // the options menu.
            navigationView.InflateMenu(Resource.Menu.menu_nav);//icone side menù
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {
                    case Resource.Id.backBtnWebAnagrafiche://bottone indietro in alto
                        // Same effect as the hardware back button: this page finishes and the
                        // previous activity shows.
                        base.OnBackPressed();
                        break;
                    case Resource.Id.idingranaggio://ingranaggio
                        Intent actParametri = new Intent(this, typeof(MainActivity));//passa alla nuova view
                        StartActivity(actParametri);
                        break;
                    case Resource.Id.exitBtnWebAnagrafiche://bottone exit in alto < ex exitBtn
                        // Ends the whole process with status 0, not just this activity.
                        JavaSystem.Exit(0);
                        break;
                    default:
                        break;
                }

            }
            // Every branch, handled or not, still returns the base implementation's result.
            return base.OnOptionsItemSelected(item);
        }
    }
}
