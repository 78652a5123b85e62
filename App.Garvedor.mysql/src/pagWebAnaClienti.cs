/*
 * Shows a searchable list of rows from the Clienti table and opens a web page for the row the user
 * taps. OnCreate sets up the toolbar, the drawer, the spinner and the search box, then calls
 * aggiorna with an empty choice. After that, each spinner pick and each text change calls aggiorna
 * again. aggiorna turns the spinner choice and the typed text into a WHERE clause, runs the query
 * through UtilityArchivi and replaces the list adapter. Drawer taps read user 1 from the local
 * Database and open another page only when that user's flags allow it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;
using AndroidX.AppCompat.App;
using Android.Graphics;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.Navigation;
using Android.Content;
using Java.Lang;
using App.Garvedor.mysql.Resources;
using App.Garvedor.mysql.Resources.DataHelper;
using App.Garvedor.Domain;
using Android.Text;

namespace App.Garvedor.mysql
{

    [Activity(Label = "pagWebAnaClienti")]
    public class pagWebAnaClienti : AppCompatActivity
    {
        /// <summary>
        /// Query helper shared by every call to aggiorna; leggiRigheServer gives back the rows that
        /// aggiorna then casts to JObject.
        /// </summary>
        UtilityArchivi ua = new UtilityArchivi();
        private ListView listListaWebAnaClienti;
        private DrawerLayout drawerLayout;
        private NavigationView navigationView;
        /// <summary>
        /// Created in OnCreate and read only inside the drawer handler, at the moment a drawer item
        /// is tapped.
        /// </summary>
        private Database db;
        /// <summary>
        /// Holds the last spinner text. It stays empty until the first selection, and while it is
        /// empty aggiorna falls to its default filter.
        /// </summary>
        private string scelta = "";
        /// <summary>
        /// Replaced by db.SelectUtente(1) on each drawer tap; only its first entry is ever read.
        /// </summary>
        private List<Utente> lstSource = new List<Utente>();
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.pagListaWebAnaClienti);

            // Imposto l'intestazione toolbar
            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            toolbar.Title = "Clienti";
            toolbar.SetNavigationIcon(Resource.Drawable.menu);
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            // SupportActionBar is only available after this call, so it must come before the two
            // SetDisplay/SetHome lines that follow.
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);

            // Ties the toolbar's navigation icon to the drawer. SyncState runs after the listener
            // is added so the icon matches the drawer's current open or closed state.
            var drawerToggle = new ActionBarDrawerToggle(this, drawerLayout,
            toolbar, Resource.String.drawer_open, Resource.String.drawer_close);
            drawerLayout.AddDrawerListener(drawerToggle);
            drawerToggle.SyncState();

            navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
            // The handler registered here uses db, which is assigned only further down in
            // OnCreate. This works because the lambda reads the field when a drawer item is
            // tapped, not when it is registered.
            setupDrawerContent(navigationView);

            db = new Database();
            // Tables are created before any drawer tap can call SelectUtente on them.
            db.CreateTables();

            var spinner = FindViewById<Spinner>(Resource.Id.spinnerListaClienti);
            spinner.ItemSelected += spinner_ItemSelected;

            // The entries come from the itemspinnerListaClienti string array. aggiorna matches
            // their exact text against its case labels, for example "NON ATTIVO", so any other
            // spelling falls to the default filter.
            var adapter = ArrayAdapter.CreateFromResource(this, Resource.Array.itemspinnerListaClienti, Android.Resource.Layout.SimpleSpinnerItem);
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinner.Adapter = adapter;

            EditText editCerca = FindViewById<EditText>(Resource.Id.txtWebAnaClientiCerca);
            // Each edit of the search box reruns the full query, so the list follows the text as
            // it is typed.
            editCerca.TextChanged += TxtWebAnaClientiCerca_TextChanged;

            // Recupero i riferimenti dalla interfaccia utente
            listListaWebAnaClienti = FindViewById<ListView>(Resource.Id.listListaWebAnaClienti);
            // A tap opens the tapped row in pagLGWeb; see ListListaWebAnaClienti_ItemClick.
            listListaWebAnaClienti.ItemClick += ListListaWebAnaClienti_ItemClick;

            // Carico le righe per l'interfaccia utente
            aggiorna("");

        }

        void setupDrawerContent(NavigationView navigationView)
        {
            navigationView.NavigationItemSelected += (sender, e) =>
            {
                e.MenuItem.SetChecked(true);
                drawerLayout.CloseDrawers();
                // Verifiche di stato
                lstSource = db.SelectUtente(1);
                // ScadAttivazione must be above zero for any of the eight destinations to open.
                var contaGiorniScaduta = lstSource[0].ScadAttivazione;
                // Each flag is compared as text with "False"; a bool false prints as "False". For
                // example, with ScadAttivazione 5 and Fatture false, the fatturazione item opens.
                // With ScadAttivazione 0, every item shows the toast.
                var bloccaMovimenti = lstSource[0].Blocca.ToString();
                var modAgenda = lstSource[0].Agenda.ToString();
                var modAnagrafiche = lstSource[0].Anagrafica.ToString();
                var modAssistenze = lstSource[0].Assistenze.ToString();
                var modFatturazione = lstSource[0].Fatture.ToString();
                var modContabilità = lstSource[0].Contabilita.ToString();
                var modDocumenti = lstSource[0].Documenti.ToString();
                var modMagazzino = lstSource[0].Magazzino.ToString();
                if (e.MenuItem != null)
                {
                    // Item ids without a case here do nothing, and they show no toast either.
                    switch (e.MenuItem.ItemId)
                    {
                        case Resource.Id.nav_fatturazioneclienti:
                            if (contaGiorniScaduta > 0 && modFatturazione == "False")
                            {
                                var intent = new Intent(this, typeof(pagWebFatturazione));
                                StartActivity(intent);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        // Tabelle is gated by the Blocca flag rather than by a module flag of its
                        // own.
                        case Resource.Id.nav_tabelle:
                            if (contaGiorniScaduta > 0 && bloccaMovimenti == "False")
                            {
                                var intent = new Intent(this, typeof(PagWebTabelle));
                                StartActivity(intent);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_agenda:
                            if (contaGiorniScaduta > 0 && modAgenda == "False")
                            {
                                var intent = new Intent(this, typeof(PagWebAgendaInterventi));
                                StartActivity(intent);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_anagrafiche:
                            if (contaGiorniScaduta > 0 && modAnagrafiche == "False")
                            {
                                var intent = new Intent(this, typeof(PagWebAnagrafiche));
                                StartActivity(intent);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_assistenze:
                            if (contaGiorniScaduta > 0 && modAssistenze == "False")
                            {
                                var intent = new Intent(this, typeof(PagWebAssistenze));
                                StartActivity(intent);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_documenti:
                            if (contaGiorniScaduta > 0 && modDocumenti == "False")
                            {
                                var intent = new Intent(this, typeof(PagWebDocumenti));
                                StartActivity(intent);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_contabilita:
                            if (contaGiorniScaduta > 0 && modContabilità == "False")
                            {
                                var intent = new Intent(this, typeof(PagWebContabilita));
                                StartActivity(intent);
                            }
                            else
                            {
                                Toast.MakeText(this, "Accesso non consentito", ToastLength.Short).Show();
                            }
                            break;
                        case Resource.Id.nav_magazzino:
                            if (contaGiorniScaduta > 0 && modMagazzino == "False")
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
                }




            };
        }

        /// <summary>
        /// Inflates generale into the toolbar menu and adds nav_menu to the drawer's
        /// NavigationView. The drawer items exist only after this runs, and returning true makes
        /// the menu show.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {

            this.MenuInflater.Inflate(Resource.Menu.generale, menu);
            navigationView.InflateMenu(Resource.Menu.nav_menu);

            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {
                    // The home item acts like the back button and leaves this page.
                    case Resource.Id.home:
                        base.OnBackPressed();
                        break;


                    case Resource.Id.nav_home:
                        var intent = new Intent(this, typeof(MainActivity));
                        StartActivity(intent);
                        break;

                    case Resource.Id.nav_esci:
                        // Ends the whole process, so the break below is never reached.
                        JavaSystem.Exit(0);
                        break;
                }



            }
            // The base result is returned for every item, including the ones handled above.
            return base.OnOptionsItemSelected(item);

        }

        private void ListListaWebAnaClienti_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Intent intent = new Intent(this, typeof(pagLGWeb));
            // e.Id is whatever id the ListaListaWebAnaClienti adapter reports for the tapped row.
            // It is sent as idCl in a relative url that pagLGWeb receives through the "url" extra.
            intent.PutExtra("url", "mobile/AnaAnagraficaCliente.aspx?idCl=" + e.Id.ToString());
            StartActivity(intent);
        }

        private void TxtWebAnaClientiCerca_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            // Reuses the stored spinner choice, so a text search keeps the current search mode
            // instead of resetting it.
            aggiorna(scelta);
        }

        void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            var spinner = (Spinner)sender;
            // The choice is stored first so later text changes reuse it, then the list reloads
            // with it.
            scelta = spinner.GetItemAtPosition(e.Position).ToString();
            aggiorna(spinner.GetItemAtPosition(e.Position).ToString());
        }

        /// <summary>
        /// Rebuilds the whole list. It reads the search box text, picks a WHERE clause by
        /// tipoRicerca, runs a SQL Server style query (TOP, [Zone], + concatenation), and binds the
        /// result to a new adapter.
        /// </summary>
        void aggiorna(string tipoRicerca)
        {
            EditText editCerca = FindViewById<EditText>(Resource.Id.txtWebAnaClientiCerca);
            var lunghezzaFiltro = editCerca.Text.Length;
            // Doubling single quotes keeps the typed text inside one SQL string literal; for
            // example, "Bar l'Orso" becomes "Bar l''Orso".
            string testoCerca = editCerca.Text.Replace("'", "''");
            string filtro;
            switch (tipoRicerca)
            {
                // Rows with tipo 1 whose rag_soc contains the typed text.
                case "ATTIVO":
                    filtro = " where tipo = 1 and rag_soc like '%" + testoCerca + "%' ";
                    break;

                // Rows with any tipo above 1 whose rag_soc contains the typed text.
                case "NON ATTIVO":
                    filtro = " where tipo > 1 and rag_soc like '%" + testoCerca + "%' ";
                    break;

                case "NOMINATIVO":
                    filtro = " where rag_soc like '%" + testoCerca + "%' ";
                    break;

                // The id is matched as text, so typing "12" also matches ids such as 112 or 1205.
                case "COD. CLIENTE":
                    filtro = " WHERE Clienti.IdCliente like '%" + testoCerca + "%' ";
                    break;

                case "COMUNE":
                    // Matches the same concatenation that the query shows as Comune, so the user
                    // can search for what the list displays, such as a town name followed by
                    // "(XX)".
                    filtro = " WHERE T_comuni.Descrizione + ' (' + T_comuni.prov + ')' like '%" + testoCerca + "%' ";
                    break;

                case "INDIRIZZO":
                    // Matches the "INDIRIZZO, numero" text that the query returns as via.
                    filtro = " WHERE Clienti.INDIRIZZO + ', ' + Clienti.numero like '%" + testoCerca + "%' ";
                    break;


                // Ignores the typed text. At startup (empty choice), or with any spinner text not
                // listed above, only tipo 1 rows show, whatever is in the search box.
                default:
                    filtro = " where tipo = 1 ";
                    break;
            }
            // ORDER BY with TOP 100 returns the first 100 rows by rag_soc. The LEFT OUTER JOINs
            // keep clients that have no matching zone or comune; their zona and Comune columns
            // come back empty.
            string query = "SELECT TOP 100      Clienti.IdCliente, Clienti.rag_soc, T_comuni.Descrizione + ' (' + T_comuni.prov + ')' AS Comune,   Clienti.INDIRIZZO + ', ' + Clienti.numero AS via,    [Zone].DES_ZONA AS zona, Clienti.cellulare,                                              Clienti.telefono, Clienti.fax,  Clienti.PartitaIva, Clienti.COD_FIS AS cf, Clienti.tipoContatto, Clienti.Tipo                           FROM                ((Clienti LEFT OUTER JOIN   [Zone] ON Clienti.zona = [Zone].COD_ZONA) LEFT OUTER JOIN T_comuni ON Clienti.IdComune = T_comuni.IdComune) " + filtro + "                         ORDER BY            Clienti.rag_soc";
            ArrayList righe = ua.leggiRigheServer(query);
            var t = new List<JObject>();
            // Each element is cast to JObject, so any other element type throws
            // InvalidCastException here.
            foreach (JObject r in righe) { t.Add(r); }

            ListaListaWebAnaClienti i = new ListaListaWebAnaClienti(this, t);
            // A new adapter is created on every call, which replaces the previous rows entirely.
            listListaWebAnaClienti.Adapter = i;
        }


    }

}
