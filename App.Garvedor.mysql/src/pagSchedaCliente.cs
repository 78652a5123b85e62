/*
 * Shows one customer's card: address and contacts, two balances, and a list that can switch
 * between machines, interventions, invoices and quotes. The customer id arrives as the "id" intent
 * extra and is kept in idx, which every query in the class places in its SQL. Tapping a row builds
 * a relative web address from the list currently shown and the row's id, then opens it in
 * pagLGWeb. txtMenuSelezionato holds the name of the list currently shown, which ties the
 * toolbar's list switch to the row click handler. The toolbar menu, the drawer and a collapsible
 * details panel make up the rest of the screen.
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
using Newtonsoft.Json.Linq;
using Android.Content;
using System.Collections;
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

namespace App.Garvedor.mysql
{
    /// <summary>
    /// Activity for a single customer's card, titled with the customer's business name once it has
    /// been loaded.
    /// </summary>
    [Activity(Label = "Scheda Cliente")]
    public class pagSchedaCliente : AndroidX.AppCompat.App.AppCompatActivity

    {
        /// <summary>
        /// Holds the most recent query text; each loader overwrites it before use.
        /// </summary>
        private string sql;
        /// <summary>
        /// Customer id as text. A non-numeric "id" extra becomes "0", and the id stays null when
        /// there is no extra at all.
        /// </summary>
        private string idx;
        private ListView lstSchedaCliente;
        private View pnl;
        private ImageButton imgApriPannello;
        private TextView txtDettagli;
        /// <summary>
        /// Its text records which list is shown: ASSISTENZE, INTERVENTI, FATTURE or PREVENTIVI. The
        /// row click handler switches on this value.
        /// </summary>
        private TextView txtMenuSelezionato;
        /// <summary>
        /// Filled by bindRecapitiEContatti and then copied into the toolbar title.
        /// </summary>
        private string TitleCliente;

        UtilityArchivi ua = new UtilityArchivi();

        private AndroidX.DrawerLayout.Widget.DrawerLayout drawerLayout;
        private Google.Android.Material.Navigation.NavigationView navigationView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.schedacliente);



            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            toolbar.Title = "Cliente";
            toolbar.SetNavigationIcon(Resource.Drawable.menu);
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

            drawerLayout = FindViewById<AndroidX.DrawerLayout.Widget.DrawerLayout>(Resource.Id.drawer_layout);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            var drawerToggle = new ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.navigation_drawer_open, Resource.String.navigation_drawer_close);
            drawerLayout.AddDrawerListener(drawerToggle);
            drawerToggle.SyncState();
            navigationView = FindViewById<Google.Android.Material.Navigation.NavigationView>(Resource.Id.nav_view);
            setupDrawerContent(navigationView);

            lstSchedaCliente = FindViewById<ListView>(Resource.Id.lstSchedaCliente);
            imgApriPannello = FindViewById<ImageButton>(Resource.Id.imgApriPannello);
            pnl = FindViewById<View>(Resource.Id.pannello);
            txtDettagli = FindViewById<TextView>(Resource.Id.txtDettagli);
            txtMenuSelezionato = FindViewById<TextView>(Resource.Id.txtMenuSelezionato);

            // Everything is loaded only when an "id" extra exists. Without one the card stays
            // empty and the toolbar keeps the title "Cliente".
            if (this.Intent.GetStringExtra("id") != null)
            {
                // Parsing as long and converting back gives a plain number for the SQL. For
                // example, "0042" becomes "42" and "abc" becomes "0".
                idx = long.TryParse(Intent.GetStringExtra("id"), out long idCliente) ? idCliente.ToString() : "0";
                // bindRecapitiEContatti must run before the title is set, because it fills
                // TitleCliente.
                bindRecapitiEContatti();
                toolbar.Title = TitleCliente;
                saldoInterventi();
                saldoContabile();
                // The machine list is the default view, so the label is set to ASSISTENZE to match
                // what loadData shows.
                txtMenuSelezionato.Text = "ASSISTENZE";
                loadData();
            }


            var fab = FindViewById<FloatingActionButton>(Resource.Id.fab);
            fab.Click += Fab_Click;
            lstSchedaCliente.ItemClick += LstSchedaCliente_ItemClick;
            imgApriPannello.Click += ImgApriPannello_Click;

        }

        /// <summary>
        /// Parses the "id" extra again, in the same way as OnCreate, and opens pagWebCliente with
        /// it.
        /// </summary>
        private void Fab_Click(object sender, EventArgs e)
        {
            idx = long.TryParse(Intent.GetStringExtra("id"), out long idCliente) ? idCliente.ToString() : "0";

            var intent = new Intent(this, typeof(pagWebCliente));
            intent.PutExtra("id", Convert.ToString(idx.ToString()));
            StartActivity(intent);
        }


        /// <summary>
        /// Toggles the details panel. The button icon and the "Più/Meno dettagli..." text change
        /// with it, so they always describe the action the next tap will take.
        /// </summary>
        private void ImgApriPannello_Click(object sender, EventArgs e)
        {
            if (pnl.Visibility == ViewStates.Visible)
            {
                pnl.Visibility = ViewStates.Gone;
                imgApriPannello.SetImageResource(Resource.Drawable.indietro);
                txtDettagli.Text = "Più dettagli...";
            }
            else
            {
                pnl.Visibility = ViewStates.Visible;
                imgApriPannello.SetImageResource(Resource.Drawable.concel);
                txtDettagli.Text = "Meno dettagli...";
            }
        }

        /// <summary>
        /// Builds a relative address from the shown list and the adapter's id for the tapped row,
        /// then passes it to pagLGWeb as "url". For example, INTERVENTI with id 42 gives
        /// "LGAmministrazione/agenda/intervento.aspx?id=42". If the label matches no case, param
        /// stays empty.
        /// </summary>
        private void LstSchedaCliente_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            string pag = "";
            string param = "";
            switch (txtMenuSelezionato.Text)
            {
                case "FATTURE":
                    pag = "fattura";
                    param = "LGAmministrazione/fatturazione/" + pag + ".aspx?id=" + e.Id.ToString();
                    break;

                case "PREVENTIVI":
                    pag = "preventivo";
                    param = "LGAmministrazione/fatturazione/" + pag + ".aspx?id=" + e.Id.ToString();
                    break;

                case "INTERVENTI":
                    pag = "intervento";
                    param = "LGAmministrazione/agenda/" + pag + ".aspx?id=" + e.Id.ToString();
                    break;

                case "ASSISTENZE":

                    // Reads the type (Imp) shown in the clicked row, so the type matches that machine.
                    TextView txttipo = e.View.FindViewById<TextView>(Resource.Id.txtSchedaImportoGI);
                    // Only the exact text "GRUPPOTERMICO" picks the gruppotermico page; any other
                    // text opens gruppofrigo. The machine pages take the id as idMacc instead of
                    // id.
                    if (txttipo.Text == "GRUPPOTERMICO")
                    {
                        pag = "gruppotermico";
                    }
                    else
                    { pag = "gruppofrigo"; }
                    param = "LGAmministrazione/assistenze/" + pag + ".aspx?idMacc=" + e.Id.ToString();
                    break;
            }

            var intent = new Intent(this, typeof(pagLGWeb));
            intent.PutExtra("url", param);
            StartActivity(intent);
        }
        /// <summary>
        /// Drawer handler that opens each module directly. It has no access check and does not read
        /// the local user record.
        /// </summary>
        void setupDrawerContent(NavigationView navigationView)
        {
            navigationView.NavigationItemSelected += (sender, e) =>
            {
                e.MenuItem.SetChecked(true);
                drawerLayout.CloseDrawers();
                if (e.MenuItem != null)
                {
                    switch (e.MenuItem.ItemId)
                    {
                        case Resource.Id.nav_agenda:
                            {


                                var intent = new Intent(this, typeof(PagWebAgendaInterventi));
                                StartActivity(intent);
                                break;
                            }
                        case Resource.Id.nav_anagrafiche:
                            {


                                var intent = new Intent(this, typeof(PagWebAnagrafiche));
                                StartActivity(intent);
                                break;
                            }
                        case Resource.Id.nav_assistenze:
                            {


                                var intent = new Intent(this, typeof(PagWebAssistenze));
                                StartActivity(intent);
                                break;
                            }
                        case Resource.Id.nav_documenti:
                            {

                                var intent = new Intent(this, typeof(PagWebDocumenti));
                                StartActivity(intent);
                                break;
                            }
                        case Resource.Id.nav_contabilita:
                            {


                                var intent = new Intent(this, typeof(PagWebContabilita));
                                StartActivity(intent);
                                break;
                            }
                        case Resource.Id.nav_fatture:
                            {

                                var intent = new Intent(this, typeof(pagWebFatturazione));
                                StartActivity(intent);
                                break;
                            }
                        case Resource.Id.nav_magazzino:
                            {
                                var intent = new Intent(this, typeof(PagWebMagazzino));
                                StartActivity(intent);
                                break;
                            }
                        case Resource.Id.nav_tabelle:
                            {
                                var intent = new Intent(this, typeof(PagWebTabelle));
                                StartActivity(intent);
                                break;
                            }


                    }
                }
            };

        }

        /// <summary>
        /// Inflates the toolbar menu that holds the list-switching buttons, and fills the drawer
        /// with nav_menu.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_toolbar, menu);
            navigationView.InflateMenu(Resource.Menu.nav_menu);
            return true;
        }
        /// <summary>
        /// The list buttons reload the list and then update the label, so the row click handler
        /// builds addresses for the list just shown.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.btnIndietro:
                    {

                        OnBackPressed();
                        break;
                    }
                case Resource.Id.imgFatture:
                    {
                        loadFatture();
                        txtMenuSelezionato.Text = "FATTURE";
                        break;
                    }
                case Resource.Id.idImgPreventivi:
                    {
                        loadPreventivi();
                        txtMenuSelezionato.Text = "PREVENTIVI";
                        break;
                    }
                case Resource.Id.imgInterventi:
                    {
                        loadInterventi();
                        txtMenuSelezionato.Text = "INTERVENTI";
                        break;
                    }
                case Resource.Id.imgMacchinari:
                    {
                        loadData();
                        txtMenuSelezionato.Text = "ASSISTENZE";
                        break;
                    }

            }

            return base.OnOptionsItemSelected(item);


        }

        /// <summary>
        /// Reads one customer row by idx, with zone and town names joined in. It fills the address
        /// and contact lines and sets TitleCliente.
        /// </summary>
        private void bindRecapitiEContatti()
        {
            sql = "SELECT Clienti.IdCliente, Clienti.rag_soc, T_comuni.cap1 + ' ' + T_comuni.Descrizione + ' (' + T_comuni.prov + ')' AS Comune, " +
                 "  Clienti.INDIRIZZO + ', ' + Clienti.numero AS via, [Zone].DES_ZONA AS zona, Clienti.cellulare, Clienti.telefono, Clienti.fax as email, " +
                 " Clienti.PartitaIva, Clienti.COD_FIS AS cf, Clienti.tipoContatto, Clienti.Tipo " +
                 " FROM ((Clienti LEFT OUTER JOIN " +
                  "  [Zone] ON Clienti.zona = [Zone].COD_ZONA) LEFT OUTER JOIN T_comuni ON Clienti.IdComune = T_comuni.IdComune) " +
                 " where Clienti.IdCliente = " + idx + " ORDER BY Clienti.rag_soc";


            System.Collections.Hashtable riga = ua.leggiRigaServer(sql);
            TextView txtIndirizzo = FindViewById<TextView>(Resource.Id.txtIndirizzo);
            TextView txtTelefono = FindViewById<TextView>(Resource.Id.txtTelefono);
            txtIndirizzo.Text = "";
            // Each part is added only when its key holds a non-null value. Town plus street gives
            // "Comune - via"; if there is no town, the text starts with " - ".
            if (riga["Comune"] != null)
            {
                txtIndirizzo.Text = riga["Comune"].ToString(); ;
            }

            if (riga["via"] != null)
            {
                txtIndirizzo.Text = txtIndirizzo.Text + " - " + riga["via"].ToString(); ;
            }

            txtTelefono.Text = "";
            if (riga["telefono"] != null)
            {
                txtTelefono.Text = "Tel.: " + riga["telefono"].ToString(); ;
            }
            if (riga["cellulare"] != null)
            {
                txtTelefono.Text = txtTelefono.Text + " - cell.: " + riga["cellulare"].ToString(); ;
            }
            // The email line shows the column aliased email, which the query takes from
            // Clienti.fax.
            if (riga["email"] != null)
            {
                txtTelefono.Text = txtTelefono.Text + "\r\n email: " + riga["email"].ToString(); ;
            }
            // An empty title is used if rag_soc is null or no row comes back for idx.
            TitleCliente = Convert.ToString(riga["rag_soc"]);


        }

        /// <summary>
        /// Shows the unpaid intervention balance. Rows in CODLAV are grouped by customer and
        /// Pagato, and only the unpaid group for idx is kept. The saldo is the sum of
        /// ImportoRicevuta minus the sum of Acconto, with nulls counted as 0.
        /// </summary>
        private void saldoInterventi()
        {
            sql = "SELECT    IDcliente ,SUM(ImportoRicevuta) AS ImportoInterventi, Pagato, SUM(Acconto) AS AccontoInterventi," +
                " SUM(iif(isnull(ImportoRicevuta), 0, ImportoRicevuta)) - SUM(iif(isnull(Acconto), 0, Acconto)) AS saldo " +
                " FROM   CODLAV " +
                " GROUP BY IDcliente, Pagato HAVING    (Pagato = 0) AND (IDcliente =" + idx + ")";


            System.Collections.Hashtable riga = ua.leggiRigaServer(sql);
            TextView txtSaldo = FindViewById<TextView>(Resource.Id.txtSaldo);

            // No unpaid group means no row, and a zero balance is shown.
            if(riga.Count==0)
            {
                txtSaldo.Text = "€ 0,00";
                return;
            }

            // Any dot in the returned text becomes a comma. For example, receipts 150 and 100 with
            // deposit 30 give 220, and a value of 120.50 would appear as "€ 120,50".
            txtSaldo.Text = "€ " + riga["saldo"].ToString().Replace(".", ",");


        }

        /// <summary>
        /// Shows the Cassa account balance for this customer as total uscite minus total entrate,
        /// with nulls counted as 0. For example, uscite 300 and entrate 100 give "€ 200".
        /// </summary>
        private void saldoContabile()
        {
            TextView txtSaldoContabile = FindViewById<TextView>(Resource.Id.txtSaldoContabile);
            sql = "SELECT    SUM(iif(isnull(entrate), 0, entrate)) AS TotE, SUM(iif(isnull(uscite), 0, uscite)) AS TotU, " +
                  " TotU - TotE AS totale " +
                  " FROM      Cassa HAVING    (IdDitta = 1) AND (IDconto = 1) AND (iif(isnull(uscite), 0, uscite)) > 0 - " +
                  " SUM(iif(isnull(entrate), 0, entrate))  AND(Descrizioneconto = " + idx + ")";
            // Any exception, from the query or from reading "totale", replaces the balance with an
            // error message instead of stopping the screen.
            try
            {
                System.Collections.Hashtable riga = ua.leggiRigaServer(sql);
                if (riga.Count == 0)
                {
                    txtSaldoContabile.Text = "€ 0,00";
                }
                else
                {
                    txtSaldoContabile.Text = "€ " + riga["totale"].ToString().Replace(".", ",");
                }
            }
            catch (System.Exception)
            {
                txtSaldoContabile.Text = "Errore nel calcolo!";
            }


        }

        /// <summary>
        /// Loads the customer's machines, excluding those with apparecchiofgas set. For
        /// tipomanutenzione '3' the description joins the fields rfisprova, brand, modello,
        /// RFIS_SCALI and cod_libre; otherwise it joins brand, modello and matricola. Imp is
        /// GruppoTermico for '1', GruppoFrigo for '3', and GruppoImpianto for anything else.
        /// </summary>
        private void loadData()
        {
            sql = "SELECT        Macchine.IdMacchine, contributo2data, format(scadenzaanalisi, 'dd/MM/yyyy') as scadenzaanalisi, "+
                  "FORMAT(scadenzamanutenzione, 'dd/MM/yyyy') as scadenzamanutenzione, tipomanutenzione, iif(macchine.tipomanutenzione = '3', "+ 
	              "Macchine.rfisprova + ' - ' + Marche.descrizione + ' - ' + Macchine.modello + ' - ' + Macchine.RFIS_SCALI + ' - ' + macchine.cod_libre " + 
		          " ,  Marche.descrizione + ' - ' + Macchine.modello + ' - ' + Macchine.matricola) As Apparecchio,  "+
                  " iif(macchine.tipomanutenzione='1', 'GruppoTermico',iif(macchine.tipomanutenzione='3','GruppoFrigo','GruppoImpianto')) as Imp "+
                  " FROM          (Macchine LEFT OUTER JOIN Marche ON Macchine.IdMarca = Marche.IdMarca) "+
                  " WHERE         macchine.apparecchiofgas=false and Macchine.Idcliente = " + idx;

            ArrayList lstMessaggi = ua.leggiRigheServer(sql);


            List<JObject> lstN = new List<JObject>();
            // The rows are copied into a typed list for the adapter. Every element must be a
            // JObject, because the foreach casts each one.
            foreach (JObject m in lstMessaggi)
            {
                lstN.Add(m); ;
            }

            ListaSchedaCliente adapter = new ListaSchedaCliente(this, lstN);
            // Assigning a new adapter replaces whatever list was shown before.
            lstSchedaCliente.Adapter = adapter;

        }

        /// <summary>
        /// Loads the customer's interventions, newest date first, for the
        /// ListaSchedaClienteInterventi adapter.
        /// </summary>
        private void loadInterventi()
        {
            sql = "SELECT        Codlav.oreI1, Codlav.IdLavoro, Codlav.IDcliente, Codlav.IDMACCHINA, Codlav.numero, format(Codlav.data, 'dd/MM/yyyy') as data, Codlav.deslav, Codlav.fatturata, " +
                "                         Codlav.ImportoRicevuta, Codlav.Tecnico, Codlav.Pagato, Codlav.InterventoSospeso AS intervento, Codlav.Prot, Codlav.IdDitta, Codlav.Acconto, " +
                        "                  Codlav.Dataacconto, Clienti.rag_soc, Codlav.TipoContatto " +
                        " FROM          ((T_comuni T_comuni_1 RIGHT OUTER JOIN " +
                        "                         Clienti ON T_comuni_1.IdComune = Clienti.IdComune) RIGHT OUTER JOIN " +
                        "                         Codlav ON Clienti.IdCliente = Codlav.IDcliente) " +
                        " WHERE         (Clienti.IdCliente = " + idx + ") " +
                        " ORDER BY      Codlav.data DESC, Clienti.numero DESC";
            ArrayList lstMessaggi = ua.leggiRigheServer(sql);

            List<JObject> lstN = new List<JObject>();
            foreach (JObject m in lstMessaggi)
            {
                lstN.Add(m); ;
            }

            ListaSchedaClienteInterventi adapter = new ListaSchedaClienteInterventi(this, lstN);
            lstSchedaCliente.Adapter = adapter;

        }
        /// <summary>
        /// Loads the customer's documents, leaving out movement type 10. totale sums the discounted
        /// VAT-inclusive prices from the detail rows. The outer join keeps documents that have no
        /// detail rows.
        /// </summary>
        private void loadFatture()
        {
            sql = "SELECT        Fatture.IDFattura, Fatture.IDCLIENTE, Fatture.IDTipoMovimento, Tbtipomovimento.Tipologia, Fatture.numero, format(Fatture.Data,'dd/MM/yyyy') as Data, "+
                  " SUM(Dettaglimovimenti.PrezzoScontatoIvaCompresa) AS totale "+
                  " FROM          ((Fatture INNER JOIN Tbtipomovimento ON Fatture.IDTipoMovimento = Tbtipomovimento.IDTipoMovimento) "+
                  " LEFT OUTER JOIN Dettaglimovimenti ON Fatture.IDFattura = Dettaglimovimenti.IDMovimentofattura) "+
                  " GROUP BY      Fatture.IDFattura, Fatture.IDCLIENTE, Fatture.IDTipoMovimento, Tbtipomovimento.Tipologia, Fatture.numero, Fatture.Data "+
                  " HAVING        Fatture.IDTipoMovimento <> 10 AND (Fatture.IDCLIENTE = " + idx + ") "+
                  " ORDER BY      Fatture.Data DESC, Fatture.numero DESC";
            ArrayList lstMessaggi = ua.leggiRigheServer(sql);

            List<JObject> lstN = new List<JObject>();
            foreach (JObject m in lstMessaggi)
            {
                lstN.Add(m); ;
            }

            ListaSchedaClienteFatture adapter = new ListaSchedaClienteFatture(this, lstN);
            lstSchedaCliente.Adapter = adapter;

        }

        /// <summary>
        /// Loads quotes for company 1 and this customer, ordered by date, number and revision,
        /// newest first. The aliases Data, numero and totale match the invoice query, so the
        /// invoice adapter is reused.
        /// </summary>
        private void loadPreventivi()
        {
            sql = @"SELECT        Masterconsuntivo.IdConsuntivo, format(Masterconsuntivo.Data,'dd/MM/yyyy') as Data, Masterconsuntivo.Numero as numero, Masterconsuntivo.Revisione, Masterconsuntivo.IdCliente, SUM(Consuntivo.Importo) AS totale, 
                   Masterconsuntivo.IdStato
                   FROM          (Masterconsuntivo LEFT OUTER JOIN Consuntivo ON Masterconsuntivo.IdConsuntivo = Consuntivo.IdConsuntivo)
                   WHERE         (Masterconsuntivo.IdDitta = 1)
                   GROUP BY      Masterconsuntivo.IdConsuntivo, Masterconsuntivo.Data, Masterconsuntivo.Numero, Masterconsuntivo.Revisione, Masterconsuntivo.IdCliente, Masterconsuntivo.TipoDoc, Masterconsuntivo.tipo, Masterconsuntivo.IdStato
                   HAVING        (Masterconsuntivo.IdCliente = " + idx + @")
                   ORDER BY      Masterconsuntivo.Data DESC, Masterconsuntivo.Numero DESC, Masterconsuntivo.Revisione DESC";

            ArrayList lstMessaggi = ua.leggiRigheServer(sql);

            List<JObject> lstN = new List<JObject>();
            foreach (JObject m in lstMessaggi)
            {
                lstN.Add(m); ;
            }

            // The invoice adapter is reused, so quotes appear in the same row layout as invoices.
            ListaSchedaClienteFatture adapter = new ListaSchedaClienteFatture(this, lstN);
            lstSchedaCliente.Adapter = adapter;

        }






    }
}
