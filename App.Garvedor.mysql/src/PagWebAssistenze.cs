/*
 * Runs the maintenance hub screen. OnCreate sets up a toolbar with a drawer toggle, opens the
 * local database and attaches Click handlers to seven tiles; five of them start their own list
 * activity. The drawer's menu items are added in OnCreateOptionsMenu. Each drawer selection
 * re-reads the first entry from db.SelectUtente(1) to decide whether to start the chosen section
 * or show a refusal toast. The overflow menu offers back, home and exiting the process.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.Navigation;
using System.Collections.Generic;
using App.Garvedor.Domain;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace App.Garvedor.mysql
{
    [Activity (Label = "PagWebAssistenze")]
    public class PagWebAssistenze : AppCompatActivity
    {
        /// <summary>
        /// Local database helper shared with the drawer handler. It is assigned in OnCreate after
        /// that handler is attached, which is safe because the handler reads it only when an item
        /// is picked.
        /// </summary>
        mysql.Resources.DataHelper.Database db;
        private DrawerLayout drawerLayout;
        private NavigationView navigationView;
        /// <summary>
        /// Holds the result of the latest db.SelectUtente(1) call. It is overwritten on each drawer
        /// selection, and only element 0 is ever read.
        /// </summary>
        List<Utente> lstSource = new List<Utente>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.pagAssistenze);

            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            toolbar.Title = "Manutenzioni";
            toolbar.SetNavigationIcon(Resource.Drawable.ic_menu);


            // DrawsSystemBarBackgrounds lets the window paint the system bar backgrounds itself
            // instead of leaving them to the platform.
            this.Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            // SetSupportActionBar must run before the SupportActionBar calls below, because
            // SupportActionBar stays null until a toolbar is installed.
            SetSupportActionBar(toolbar);
            // enable ActionBar app icon to behave as action to toggle nav drawer

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            // Create an ActionBarDrawerToggle that will handle opening/closing of the drawer:

            AndroidX.AppCompat.App.ActionBarDrawerToggle drawerToggle = new AndroidX.AppCompat.App.ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.open_drawer, Resource.String.close_drawer);
            // As a drawer listener, the toggle animates its indicator while the drawer slides open
            // or closed.
            drawerLayout.AddDrawerListener(drawerToggle);

            // SyncState matches the indicator to the drawer's current state, for example a drawer
            // that comes back open after the activity is recreated.
            drawerToggle.SyncState();

            navigationView = FindViewById<NavigationView>(Resource.Id.navigation_view);        
            
            // Attaching the handler before db is created works because the lambda reads db only
            // when the user picks an item, and by then the next line has run.
            setupDrawerContent(navigationView);
            db = new mysql.Resources.DataHelper.Database();
            // CreateTables runs here so the tables exist before any later SelectUtente call made
            // from the drawer.
            db.CreateTables();
            // Each lookup is cast to LinearLayout. If an id is missing from pagAssistenze, the
            // result is null and the matching Click subscription below throws.
            LinearLayout assManutenzioni = (LinearLayout)FindViewById(Resource.Id.ApriManutenzioniLayout);
            LinearLayout assFGas = (LinearLayout)FindViewById(Resource.Id.ApriFGasLayout);
            LinearLayout assContratti = (LinearLayout)FindViewById(Resource.Id.ApriContrattiLayout);
            LinearLayout assBollini = (LinearLayout)FindViewById(Resource.Id.ApriBolliniLayout);
            LinearLayout assAccensioni = (LinearLayout)FindViewById(Resource.Id.ApriAccensioniLayout);
            LinearLayout assGaranzia = (LinearLayout)FindViewById(Resource.Id.ApriGaranziaLayout);
            LinearLayout assMarche = (LinearLayout)FindViewById(Resource.Id.ApriMarcheLayout);

            // Each tile gets its own handler. The Garanzia, Bollini, Contratti, FGas and
            // Manutenzioni handlers each start one activity with a bare Intent that carries no
            // extras.
            assManutenzioni.Click += ApriManutenzioniLayout_Click;
            assFGas.Click += ApriFGasLayout_Click;
            assContratti.Click += ApriContrattiLayout_Click;
            assBollini.Click += ApriBolliniLayout_Click;
            assAccensioni.Click += ApriAccensioniLayout_Click;
            assGaranzia.Click += ApriGaranziaLayout_Click;
            assMarche.Click += ApriMarcheLayout_Click;
        }

        private void ApriMarcheLayout_Click(object sender, EventArgs e)
        {
        }

        private void ApriGaranziaLayout_Click(object sender, EventArgs e)
        {
            // Opens the warranty list, which loads its rows from the server itself. Nothing is
            // passed along.
            Intent nextActivity = new Intent(this, typeof(pagWebAssGaranzia));
            this.StartActivity(nextActivity);
        }

        private void ApriAccensioniLayout_Click(object sender, EventArgs e)
        {
        }

        private void ApriBolliniLayout_Click(object sender, EventArgs e)
        {

            Intent nextActivity = new Intent(this, typeof(pagWebAssBollini));
            this.StartActivity(nextActivity);
        }

        private void ApriContrattiLayout_Click(object sender, EventArgs e)
        {
            Intent nextActivity = new Intent(this, typeof(pagWebAssContratti));
            this.StartActivity(nextActivity);
        }

        private void ApriFGasLayout_Click(object sender, EventArgs e)
        {
            Intent nextActivity = new Intent(this, typeof(pagWebAssFGas));
            this.StartActivity(nextActivity);
        }

        private void ApriManutenzioniLayout_Click(object sender, EventArgs e)
        {        
            Intent nextActivity = new Intent(this, typeof(pagWebAssManutenzioni));
            this.StartActivity(nextActivity);
        }
        private Boolean isInternetAvailable()
        {
            lstSource = db.SelectUtente(1);
            String stringaApp = lstSource[0].Dominio.ToString();
            try
            {
                System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create("http://" + stringaApp);
                request.Timeout = 5000;
                System.Net.WebResponse response = request.GetResponse();
                response.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Sets one handler on the drawer for all its items. Every pick marks the item checked,
        /// closes the drawer and checks the user's permissions again, so a change in the local
        /// table takes effect on the next pick without restarting this screen.
        /// </summary>
        private void setupDrawerContent(NavigationView navigationView)
        {
            navigationView.NavigationItemSelected += (sender, e) =>
            {
                e.MenuItem.SetChecked(true);
                drawerLayout.CloseDrawers();
                // If SelectUtente(1) returns an empty list, the [0] index on the next lines throws
                // ArgumentOutOfRangeException inside the event handler.
                lstSource = db.SelectUtente(1);
                // conta is the first gate for every section: with ScadAttivazione at 0 or below,
                // every item ends at the refusal toast, whatever the flags say.
                int conta = lstSource[0].ScadAttivazione;
                // The flags are compared as text. If they are bool, ToString yields "False" or
                // "True", so a section opens only when its flag is false.
                String bk = lstSource[0].Blocca.ToString();
                String ag = lstSource[0].Agenda.ToString();
                String an = lstSource[0].Anagrafica.ToString();
                String asst = lstSource[0].Assistenze.ToString();
                String ft = lstSource[0].Fatture.ToString();
                String ct = lstSource[0].Contabilita.ToString();
                String doc = lstSource[0].Documenti.ToString();
                String ma = lstSource[0].Magazzino.ToString();

                if (e.MenuItem != null)
                {
                    switch (e.MenuItem.ItemId)
                    {
                        // Example: with ScadAttivazione 30 and Fatture false, ft is "False" and
                        // the invoicing activity starts. With Fatture true, or ScadAttivazione 0,
                        // the "Accesso non consentito" toast is shown.
                        case Resource.Id.nav_fatturazione:
                            {
                                if (conta > 0 && ft == "False")
                                {
                                    Intent nextActivity = new Intent(this, typeof(pagWebFatturazione));
                                    this.StartActivity(nextActivity);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                    break;
                                }
                                break;
                            }
                        case Resource.Id.nav_agenda:
                            {
                                if (conta > 0 && ag == "False")
                                {
                                    Intent nextActivity = new Intent(this, typeof(PagWebAgendaInterventi));
                                    this.StartActivity(nextActivity);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                    break;
                                }
                                break;
                            }

                        case Resource.Id.nav_anagrafiche:
                            {
                                if (conta > 0 && an == "False")
                                {
                                    Intent nextActivity = new Intent(this, typeof(PagWebAnagrafiche));
                                    this.StartActivity(nextActivity);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                    break;
                                }
                                break;
                            }
                        case Resource.Id.nav_Assistenze:
                            {
                                if (conta > 0 && asst == "False")
                                {
                                    // This starts a new instance of this same activity on top of
                                    // the current one, so Back returns to the earlier copy.
                                    Intent nextActivity = new Intent(this, typeof(PagWebAssistenze));
                                    this.StartActivity(nextActivity);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                    break;
                                }
                                break;
                            }
                        case Resource.Id.nav_documenti:
                            {
                                if (conta > 0 && doc == "False")
                                {
                                    Intent nextActivity = new Intent(this, typeof(PagWebDocumenti));
                                    this.StartActivity(nextActivity);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                    break;
                                }
                                break;
                            }
                        case Resource.Id.nav_contabilita:
                            {
                                if (conta > 0 && ct == "False")
                                {
                                    Intent nextActivity = new Intent(this, typeof(PagWebContabilita));
                                    this.StartActivity(nextActivity);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                    break;
                                }
                                break;
                            }
                        case Resource.Id.nav_Tabelle:
                            {
                                // The tables section is gated on the Blocca flag together with
                                // conta.
                                if (conta > 0 && bk =="False")
                                {
                                    Intent nextActivity = new Intent(this, typeof(PagWebTabelle));
                                    this.StartActivity(nextActivity);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                    break;
                                }
                                break;
                            }
                        case Resource.Id.nav_Magazzino:
                            {
                                if (conta > 0  && ma == "False")
                                {
                                    Intent nextActivity = new Intent(this, typeof(PagWebMagazzino));
                                    this.StartActivity(nextActivity);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                    break;
                                }
                                break;
                            }
                        // Items not listed here only get the check mark and the drawer close done
                        // above.
                        default:
                            break;
                    }
                }
            };
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // overflow_menu supplies the toolbar items that OnOptionsItemSelected handles:
            // action_esci, action_home and action_exit.
            MenuInflater.Inflate(Resource.Menu.overflow_menu, menu);

            // The drawer's items are added to the NavigationView here rather than in OnCreate, so
            // the drawer stays empty until the system builds the options menu.
            navigationView.InflateMenu(Resource.Menu.drawer_view);

            return true;

        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {
                    case Resource.Id.action_esci:
                        // OnBackPressed behaves like the hardware back key; by default it finishes
                        // this activity.
                        this.OnBackPressed();
                        break;
                    case Resource.Id.action_home:
                        // This starts MainActivity as a new activity on top of the current stack.
                        Intent nextActivity = new Intent(this, typeof(MainActivity));
                        this.StartActivity(nextActivity);
                        break;
                    case Resource.Id.action_exit:
                        // JavaSystem.Exit(0) ends the whole process at once, so no further
                        // lifecycle callbacks run.
                        Java.Lang.JavaSystem.Exit(0);
                        break;
                }
            }
            // Every item, handled or not, is passed on to the base class, and its return value
            // becomes the result.
            return base.OnOptionsItemSelected(item);
        }
    }
}
