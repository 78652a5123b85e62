/*
 * Builds the "Agenda e Interventi" hub screen: a toolbar with a navigation drawer, four tappable
 * panels that each open a list screen, and a badge showing how many open notices the server
 * reports. OnCreate sets up the toolbar and drawer, opens the local database, wires the panels and
 * then calls contaAvvisi. contaAvvisi runs three count queries through UtilityArchivi and adds
 * them up. Drawer choices re-read the local user with id 1 and open a module only when its
 * activation value and block flag allow it. The fields db and lstSource are shared by the drawer
 * handler and isInternetAvailable.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.FloatingActionButton;
using Google.Android.Material.Navigation;
using AndroidX.AppCompat.Widget;
using Android.OS;
using Plugin.Settings;
using Java.Sql;
using System.Data.Common;
using AndroidX.RecyclerView.Widget;
using Newtonsoft.Json.Linq;
using Android.Content;
using System.Collections.Generic;


using Google.Android.Material.FloatingActionButton;
using Google.Android.Material.Snackbar;
using Android.Content;
using Google.Android.Material.Navigation;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;
using AndroidX.AppCompat.Widget;
using Java.Lang;
using App.Garvedor.mysql.Resources;
using SQLite;
using System.IO;
using Application = Android.App.Application;
using Environment = Android.OS.Environment;
using Uri = Android.Net.Uri;
using File = Java.IO.File;
using FileReader = Java.IO.FileReader;
using BufferedReader = Java.IO.BufferedReader;
using System.Net.Http;

using App.Garvedor.Domain;
using AlveRen.GarveDor.Domain;
using Android.OS;
using DataHelper = App.Garvedor.mysql.Resources.DataHelper;

namespace App.Garvedor.mysql
{
    /// <summary>
    /// Activity whose screen comes from the pagWebAgendaInterventi layout; the toolbar title is set
    /// in code to "Agenda e Interventi".
    /// </summary>
    [Activity(Label = "PagWebAgendaInterventi")]
    public class PagWebAgendaInterventi : AndroidX.AppCompat.App.AppCompatActivity
    {
        /// <summary>
        /// Local database helper, created in OnCreate. The drawer handler and isInternetAvailable
        /// read the user record through it, so neither may run before OnCreate.
        /// </summary>
        private DataHelper.Database db;
        /// <summary>
        /// Holds the result of the last SelectUtente(1) call; each reader uses only element 0.
        /// </summary>
        private System.Collections.Generic.List<App.Garvedor.Domain.Utente> lstSource = new System.Collections.Generic.List<App.Garvedor.Domain.Utente>();
        /// <summary>
        /// Runs the server queries; leggiRigaServer returns one row as a key/value table, which is
        /// empty when no row comes back.
        /// </summary>
        UtilityArchivi ua = new UtilityArchivi();
        private AndroidX.DrawerLayout.Widget.DrawerLayout drawerLayout;
        private Google.Android.Material.Navigation.NavigationView navigationView;
        /// <summary>
        /// Badge view; it is looked up inside contaAvvisi rather than in OnCreate.
        /// </summary>
        private TextView notificaBadge;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.pagWebAgendaInterventi);
            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            toolbar.Title = "Agenda e Interventi";
            toolbar.SetNavigationIcon(Resource.Drawable.menu);
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            drawerLayout = FindViewById<AndroidX.DrawerLayout.Widget.DrawerLayout>(Resource.Id.drawer_layout);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);

            // The toggle links the toolbar's navigation icon to the drawer; SyncState shows the
            // icon in the drawer's current open or closed state.
            var drawerToggle = new ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.navigation_drawer_open, Resource.String.navigation_drawer_close);
            drawerLayout.AddDrawerListener(drawerToggle);
            drawerToggle.SyncState();
            navigationView = FindViewById<Google.Android.Material.Navigation.NavigationView>(Resource.Id.nav_view);
            // Attaches the item handler here, but the drawer's menu items are inflated later, in
            // OnCreateOptionsMenu.
            setupDrawerContent(navigationView);

            // Tables are created before any later SelectUtente call reads the user record.
            db = new DataHelper.Database();
            db.CreateTables();

            LinearLayout layoutAgenda = FindViewById<LinearLayout>(Resource.Id.LayoutAgenda);
            LinearLayout layoutInterventi = FindViewById<LinearLayout>(Resource.Id.LayoutInterventi);
            LinearLayout layoutNotifiche = FindViewById<LinearLayout>(Resource.Id.LayoutNotifiche);
            LinearLayout layoutPDFInterventi = FindViewById<LinearLayout>(Resource.Id.LayoutPDFInterventi);

            // Each panel opens its own list activity. Only the PDF panel passes an extra, "tipo" =
            // "INTERVENTI".
            layoutAgenda.Click += ApriAgendaLayout_Click;
            layoutInterventi.Click += ApriInterventiLayout_Click;
            layoutNotifiche.Click += ApriNotificheLayout_Click;
            layoutPDFInterventi.Click += ApriArchiviPDFInterventiLayout_Click;

            // The badge is computed once, when the activity is created; returning to this screen
            // does not recount it.
            contaAvvisi();
        }

        /// <summary>
        /// Sums three counts of unblocked rows (blocco = 0) in Agendablocco, one for each Annota
        /// value: SCADENZE, NOTIFICHE and AVVISO. It then shows the total in the badge. Each count
        /// is added only if its query returned a row. Convert.ToInt16 requires each count to fit in
        /// a short (at most 32767).
        /// </summary>
        private void contaAvvisi()
        {
            string sql;
            int totAvvisi = 0;

            //Scadenze
            sql = "SELECT COUNT(datachiamata) AS conta  FROM Agendablocco WHERE   blocco = 0 and annota = 'SCADENZE' and mid(data,1,10) <= '"+UtilityArchivi.dataAmericana(Convert.ToString(DateTime.Today))+"'";
            // For SCADENZE, only rows whose first 10 characters of data compare as text at or
            // before today's date count. Today's date is formatted by
            // UtilityArchivi.dataAmericana.
            var riga = ua.leggiRigaServer(sql);
            if (riga.Count > 0)
            {
                totAvvisi += Convert.ToInt16(riga["conta"]);
            }
            //Notifiche
            sql = "SELECT COUNT(datachiamata) AS conta  FROM Agendablocco WHERE   blocco = 0 and Annota = 'NOTIFICHE'";
            riga = ua.leggiRigaServer(sql);
            if (riga.Count > 0)
            {
                totAvvisi += Convert.ToInt16(riga["conta"]);
            }
            //Avvisi
            sql = "SELECT COUNT(datachiamata) AS conta  FROM Agendablocco WHERE   blocco = 0 and Annota = 'AVVISO'";
            riga = ua.leggiRigaServer(sql);
            if (riga.Count > 0)
            {
                totAvvisi += Convert.ToInt16(riga["conta"]);
            }

            notificaBadge = FindViewById<TextView>(Resource.Id.notificaBadge);
            string messaggio;
            // A total of 0 hides the badge. From 1 to 9, a space is added on each side, so 7
            // becomes " 7 ". A total of 10 or more is shown as is, so 12 becomes "12".
            if (totAvvisi == 0)
            {
                messaggio = "    ";
                notificaBadge.Visibility = ViewStates.Gone;
            }
            else if (totAvvisi > 0 && totAvvisi < 10)
            {
                messaggio = " " + totAvvisi.ToString() + " ";
                notificaBadge.Visibility = ViewStates.Visible;
            }
            else
            {
                messaggio = totAvvisi.ToString();
                notificaBadge.Visibility = ViewStates.Visible;
            }

            notificaBadge.Text = messaggio;
        }

        /// <summary>
        /// Opens the PDF archive list. The "tipo" extra set to "INTERVENTI" tells that screen which
        /// archive to show.
        /// </summary>
        private void ApriArchiviPDFInterventiLayout_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(pagListaWebArchivioPdf));
            intent.PutExtra("tipo", "INTERVENTI");
            StartActivity(intent);
        }

        private void ApriNotificheLayout_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(pagListaWebNotifiche));
            StartActivity(intent);
        }

        private void ApriInterventiLayout_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(pagListaWebInterventi));
            StartActivity(intent);
        }

        private void ApriAgendaLayout_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(pagListaWebAppuntamenti));
            StartActivity(intent);
        }
        private bool isInternetAvailable()

        {
            lstSource = db.SelectUtente(1);
            string Dominio = lstSource[0].Dominio.ToString();
            string uriBase = Dominio;

            try

            {
                System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create("http://" + uriBase);
                request.Timeout = 5000;
                var response = request.GetResponse();
                // The response is closed at once; only the fact that a response arrived matters.
                response.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }


    /// <summary>
    /// Handles drawer selections: marks the item, closes the drawer, then checks access for the
    /// chosen module before opening it.
    /// </summary>
    void setupDrawerContent(NavigationView navigationView)
        {
            navigationView.NavigationItemSelected += (sender, e ) =>
            {
                e.MenuItem.SetChecked(true);
                drawerLayout.CloseDrawers();

                // The user record is read again on every selection, so changes to the local
                // permission flags take effect without restarting the activity.
                lstSource = db.SelectUtente(1);
                int ScadAttivazionex = lstSource[0].ScadAttivazione;
                string bloccax = lstSource[0].Blocca.ToString();
                string blocco_agenda = lstSource[0].Agenda.ToString();
                string blocco_anag = lstSource[0].Anagrafica.ToString();
                string blocco_assis = lstSource[0].Assistenze.ToString();
                string blocco_fatt = lstSource[0].Fatture.ToString();
                string blocco_cont = lstSource[0].Contabilita.ToString();
                string blocco_doc = lstSource[0].Documenti.ToString();
                string blocco_mag = lstSource[0].Magazzino.ToString();

                // Every case applies the same rule: ScadAttivazione must be above 0 and the
                // module's flag text must equal exactly "False". For example, ScadAttivazione = 0
                // refuses every module, whatever its flag. Otherwise a short "Accesso non
                // consentito" toast is shown and nothing opens.
                if (e.MenuItem != null)
                {
                    switch (e.MenuItem.ItemId)
                    {
                        case Resource.Id.nav_agenda:
                            {
                                if (ScadAttivazionex > 0 && blocco_agenda == "False")
                                {
                                    // Choosing Agenda here starts a new instance of this same
                                    // activity on top of the current one.
                                    var intent = new Intent(this, typeof(PagWebAgendaInterventi));
                                    StartActivity(intent);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                }   
                                break;
                            }
                        case Resource.Id.nav_anagrafiche:
                            {
                                if (ScadAttivazionex > 0 && blocco_anag == "False")
                                {
                                    var intent = new Intent(this, typeof(PagWebAnagrafiche));
                                    StartActivity(intent);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                }
                                break;
                            }
                        case Resource.Id.nav_assistenze:
                            {
                                if (ScadAttivazionex > 0 && blocco_assis == "False")
                                {
                                    var intent = new Intent(this, typeof(PagWebAssistenze));
                                    StartActivity(intent);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                }
                                break;
                            }
                        case Resource.Id.nav_documenti:
                            {
                                if (ScadAttivazionex > 0 && blocco_doc == "False")
                                {
                                    var intent = new Intent(this, typeof(PagWebDocumenti));
                                    StartActivity(intent);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                }
                                break;
                            }
                        case Resource.Id.nav_contabilita:
                            {
                                if (ScadAttivazionex > 0 && blocco_cont == "False")
                                {
                                    var intent = new Intent(this, typeof(PagWebContabilita));
                                    StartActivity(intent);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                }
                                break;
                            }
                        case Resource.Id.nav_fatture:
                            {
                                if (ScadAttivazionex > 0 && blocco_fatt == "False")
                                {
                                    var intent = new Intent(this, typeof(pagWebFatturazione));
                                    StartActivity(intent);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                }
                                break;
                            }
                        case Resource.Id.nav_magazzino:
                            {
                                if (ScadAttivazionex > 0 && blocco_mag == "False")
                                {
                                    var intent = new Intent(this, typeof(PagWebMagazzino));
                                    StartActivity(intent);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                }
                                break;
                            }
                        case Resource.Id.nav_tabelle:
                            {
                                // Tabelle is the only module governed by the general Blocca flag
                                // rather than a flag of its own.
                                if (ScadAttivazionex > 0 && bloccax == "False")
                                {
                                    var intent = new Intent(this, typeof(PagWebTabelle));
                                    StartActivity(intent);
                                }
                                else
                                {
                                    Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                                }
                                break;
                            }

                    }
                }
            };

        }

        /// <summary>
        /// Inflates the toolbar menu (menu_nobar) and also fills the drawer with nav_menu. The
        /// drawer therefore has no items until the system creates the options menu.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_nobar, menu);
            navigationView.InflateMenu(Resource.Menu.nav_menu);
            return true;
        }
        /// <summary>
        /// Handles the toolbar buttons. Each handled case still falls through to the base
        /// implementation, and that return value is used.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {

                    case Resource.Id.btnIndietro:
                        {

                            OnBackPressed();
                            break;
                        }
                    case Resource.Id.idHome:
                        {
                            // Home starts MainActivity as a new activity; the current screen stays
                            // on the back stack.
                            var intent = new Intent(this, typeof(MainActivity));
                            StartActivity(intent);
                            break;
                        }
                    case Resource.Id.idImgExit:
                        {
                            // Ends the whole process with status 0; activities are not finished
                            // one by one.
                            Java.Lang.JavaSystem.Exit(0);
                            break;
                        }

                }
            }

            return base.OnOptionsItemSelected(item);


        }


    }
}
