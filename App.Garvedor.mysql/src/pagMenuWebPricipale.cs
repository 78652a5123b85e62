/*
 * Gives a host activity a navigation drawer whose entries open the web management pages. The
 * constructor attaches a toggle to the host's toolbar, registers the selection handler and makes
 * sure the local tables exist. Each selection re-reads local user row 1 and opens a page only when
 * that user's activation value is positive and the page's block flag reads "False". Otherwise it
 * shows an access-denied toast. All intents and toasts use the host activity passed in, not this
 * object.
 */
using Android.App;
using Android.Content;
using AndroidX.AppCompat.App;
using Android.Widget;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.Navigation;
using Android.OS;
using System.Collections.Generic;
using System;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources.DataHelper;
using AndroidX.AppCompat.Widget;

namespace App.Garvedor.mysql
{
    public class pagMenuWebPricipale : AndroidX.AppCompat.App.AppCompatActivity
    {

        private Database db;

        /// <summary>
        /// Stores the drawer and the host before setupDrawerContent, because its handler reads both
        /// fields when an item is picked.
        /// </summary>
        public pagMenuWebPricipale(Activity context, AndroidX.AppCompat.Widget.Toolbar toolbar, DrawerLayout drawerLayout, NavigationView navigationView)
        {



            this.drawerLayout = drawerLayout;
            this.navigationView = navigationView;

            attivita = context;


            ActionBarDrawerToggle actionBarDrawerToggle = new ActionBarDrawerToggle(context, drawerLayout, toolbar, Resource.String.navigation_drawer_open, Resource.String.navigation_drawer_close);
            drawerLayout.AddDrawerListener(actionBarDrawerToggle);
            actionBarDrawerToggle.SyncState();

            setupDrawerContent(navigationView);

            db = new Database();
            // Creates the local tables before any drawer selection queries SelectUtente.
            db.CreateTables();

        }

        private void setupDrawerContent(NavigationView navigationView)
        {
            navigationView.NavigationItemSelected += (sender, e) =>
            {
                e.MenuItem.SetChecked(true);
                drawerLayout.CloseDrawers();

                // Read on every selection, so a permission change in the local user row takes
                // effect on the next tap without rebuilding the menu.
                lstSource = db.SelectUtente(1);
                // Gates every entry: 0 or less denies all of them, whatever the block flags say.
                int utenAttiva = lstSource[0].ScadAttivazione;
                string blocca_tabelle = lstSource[0].Blocca.ToString();
                string blocca_agenda = lstSource[0].Agenda.ToString();
                string blocca_utenze = lstSource[0].Anagrafica.ToString();
                string blocca_assistenze = lstSource[0].Assistenze.ToString();
                string blocca_fatture = lstSource[0].Fatture.ToString();
                string blocca_contabilita = lstSource[0].Contabilita.ToString();
                string blocca_documenti = lstSource[0].Documenti.ToString();
                string blocca_mazzazzino = lstSource[0].Magazzino.ToString();
                
                if (e.MenuItem != null)
                    switch (e.MenuItem.ItemId)
                    {
                        case Resource.Id.nav_fatturazione:
                            // "False" is the text a bool false gives from ToString, so only an
                            // unblocked flag opens the page. Any other text denies access.
                            if (utenAttiva > 0 && blocca_fatture == "False")
                            {
                                Intent intent = new Intent(attivita, typeof(pagWebFatturazione));
                                attivita.StartActivity(intent);
                            }
                            else
                                Toast.MakeText(attivita, "Accesso non consentito", ToastLength.Short).Show();

                            break;

                        case Resource.Id.nav_agenda:
                            if (utenAttiva > 0 && blocca_agenda == "False")
                            {
                                Intent intent = new Intent(attivita, typeof(PagWebAgendaInterventi));
                                attivita.StartActivity(intent);
                            }
                            else
                                Toast.MakeText(attivita, "Accesso non consentito", ToastLength.Short).Show();

                            break;

                        case Resource.Id.nav_anagrafica:
                            if (utenAttiva > 0 && blocca_utenze == "False")
                            {
                                Intent intent = new Intent(attivita, typeof(PagWebAnagrafiche));
                                attivita.StartActivity(intent);
                            }
                            else
                                Toast.MakeText(attivita, "Accesso non consentito", ToastLength.Short).Show();
                            break;

                        case Resource.Id.nav_assistenze:
                            if (utenAttiva > 0 && blocca_assistenze == "False")
                            {
                                Intent intent = new Intent(attivita, typeof(PagWebAssistenze));
                                attivita.StartActivity(intent);
                            }
                            else
                                Toast.MakeText(attivita, "Accesso non consentito", ToastLength.Short).Show();
                            break;

                        case Resource.Id.nav_magazzino:
                            if (utenAttiva > 0 && blocca_mazzazzino == "False")
                            {
                                Intent intent = new Intent(attivita, typeof(PagWebMagazzino));
                                attivita.StartActivity(intent);
                            }
                            else
                                Toast.MakeText(attivita, "Accesso non consentito", ToastLength.Short).Show();
                            break;

                        case Resource.Id.nav_documenti:
                            if (utenAttiva > 0 && blocca_documenti == "False")
                            {
                                Intent intent = new Intent(attivita, typeof(PagWebDocumenti));
                                attivita.StartActivity(intent);
                            }
                            else
                                Toast.MakeText(attivita, "Accesso non consentito", ToastLength.Short).Show();
                            break;

                        case Resource.Id.nav_contabilita:
                            if (utenAttiva > 0 && blocca_contabilita == "False")
                            {
                                Intent intent = new Intent(attivita, typeof(PagWebContabilita));
                                attivita.StartActivity(intent);
                            }
                            else
                                Toast.MakeText(attivita, "Accesso non consentito", ToastLength.Short).Show();
                            break;

                        case Resource.Id.nav_tabelle:
                            if (utenAttiva > 0 && blocca_tabelle == "False")
                            {
                                Intent intent = new Intent(attivita, typeof(PagWebTabelle));
                                attivita.StartActivity(intent);
                            }
                            else
                                Toast.MakeText(attivita, "Accesso non consentito", ToastLength.Short).Show();
                            break;

                        default:
                            break;
                    }

            };
        }


        List<Utente> lstSource = new List<Utente>();
        private DrawerLayout drawerLayout;
        private NavigationView navigationView;

        private Activity attivita;


    }
}
