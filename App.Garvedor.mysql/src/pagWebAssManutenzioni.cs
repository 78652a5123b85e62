/*
 * Shows the maintenance list from the server and opens the matching web page when a row is tapped.
 * loadManutenzioni composes the query, adding a search clause when the text box is not empty, and
 * reads rows via ua.leggiRigheServer. It keeps them in lista and sets a new
 * ListaListaAssManutenzioni adapter on the list view. OnCreate calls it once, and each change in
 * the search box calls it again. The item click asks an adapter built over the same lista for the
 * row's type, turns it into a page name and starts pagLGWeb with the URL in the "url" extra.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using AndroidX.AppCompat.App;
using System;
using Android.Text;
using Newtonsoft.Json.Linq;
using Java.Util;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace App.Garvedor.mysql
{
    [Activity(Label = "pagWebAssManutenzioni")]
    public class pagWebAssManutenzioni : AndroidX.AppCompat.App.AppCompatActivity
    {
        private string sql;
        private ListView listListaManutenzioni;
        private EditText txtListaManutenzioniCerca;


        /// <summary>
        /// Holds the rows being displayed. Each load replaces it, which keeps click positions
        /// aligned with the newest result.
        /// </summary>
        private List<JObject> lista; 

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.pagAssManutenzioni);

            listListaManutenzioni = FindViewById<ListView>(Resource.Id.listListaManutenzioni);
            // This call happens before txtListaManutenzioniCerca is set on the following lines, so
            // loadManutenzioni finds the box on its own.
            loadManutenzioni();

            txtListaManutenzioniCerca = FindViewById<EditText>(Resource.Id.txtListaManutenzioniCerca);
            txtListaManutenzioniCerca.TextChanged += TxtListaManutenzioniCerca_TextChanged;

            listListaManutenzioni.ItemClick += ListListaManutenzioni_ItemClick;


        }



        private void ListListaManutenzioni_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The lookup uses a new adapter over the present lista, so e.Position points at the
            // row the user sees.
            mysql.Resources.ListaListaAssManutenzioni listaconv = new mysql.Resources.ListaListaAssManutenzioni(this, lista);


            var t = listaconv.getTipoManutenzione(e.Position).ToString();


            string page = "";
            // Termico leads to gruppotermico and Clima to gruppofrigo. The type text comes from
            // the query's Imp column.
            if (t == "Termico")
                page = "gruppotermico";
            else if (t == "Clima")
                page = "gruppofrigo";

            // e.Id is whatever row id the adapter gives for that position. The relative URL is
            // handed to pagLGWeb as it is.
            var url = "LGAmministrazione/assistenze/" + page + ".aspx?idMacc=" + e.Id.ToString();
            var i = new Intent(this, typeof(pagLGWeb));
            i.PutExtra("url", url);
            StartActivity(i);
        }

        private void TxtListaManutenzioniCerca_TextChanged(object sender, TextChangedEventArgs e)
        {

            // Every character typed or deleted triggers a fresh server round trip and a new
            // adapter.
            loadManutenzioni();


        }

        private void loadManutenzioni()
        {

            var andSql = "";

            // The search box is fetched here because OnCreate calls this method before assigning
            // the field; skipping this line would dereference null on that first call.
            txtListaManutenzioniCerca = FindViewById<EditText>(Resource.Id.txtListaManutenzioniCerca);

            if (txtListaManutenzioniCerca.Text.Length > 0) {
                // Apostrophes are doubled so the text stays inside the quoted SQL literal. For
                // example, Sant'Anna turns into Sant''Anna.
                var cerca = txtListaManutenzioniCerca.Text.Replace("'", "''");
                andSql += @" and   (Clienti.rag_soc like '%" + cerca + @"%' 
                                    or    Marche.Descrizione + ' ' + Macchine.Modello + ' (' + Macchine.MATRICOLA + ')' like '%" + cerca + @"%' 
                                    or    T_comuni.Descrizione + ' (' + T_comuni.prov + ')' like '%" + cerca + @"%' 
                                    or    Macchine.IndUbicazione + ', ' + Macchine.numero like '%" + cerca + @"%' 
                                    or    iif(macchine.tipomanutenzione='1', 'Termico',iif(macchine.tipomanutenzione='3','Clima','Impianto')) like '%" + cerca + @"%' 
                                    or    Macchine.scadenzamanutenzione like '%" + cerca + @"%' 
                                    or    Macchine.scadenzaanalisi like '%" + cerca + @"%') ";           
            }

            // Imp maps tipomanutenzione '1' to Termico, '3' to Clima and other values to Impianto.
            // The clienti.tipo=1 filter in WHERE removes machines without a matching client even
            // though Clienti is left-joined. Ordering is by maintenance due date, then client
            // name.
            sql =
                @"SELECT          Macchine.IdMacchine, Macchine.IdCliente, Marche.Descrizione + ' ' + Macchine.Modello + ' (' + Macchine.MATRICOLA + ')' as Apparecchio, Macchine.IndUbicazione + ', ' + Macchine.numero AS indirizzo,
                                  T_comuni.Descrizione + ' (' + T_comuni.prov + ')' AS comune, iif(Not IsNull(macchine.responsabileragsoc) ,macchine.responsabileragsoc,Macchine.ResponsabileCognome + ' ' + Macchine.ResponsabileNome) AS responsabile,
                                  format(Macchine.scadenzamanutenzione,'dd/MM/yyyy') as scadenzamanutenzione, format(Macchine.scadenzaanalisi, 'dd/MM/yyyy') as scadenzaanalisi, Marche.IdMarca, Clienti.rag_soc AS cliente, clienti.tipo,
                                  (iif(macchine.tipomanutenzione='1', 'Termico',iif(macchine.tipomanutenzione='3','Clima','Impianto'))) as Imp, RFISPROVA
                FROM            (((Macchine LEFT OUTER JOIN T_comuni ON Macchine.idComune = T_comuni.IdComune) LEFT OUTER JOIN Marche ON Macchine.IdMarca = Marche.IdMarca) LEFT OUTER JOIN Clienti ON Macchine.IdCliente = Clienti.IdCliente)
                WHERE           clienti.tipo=1 " + andSql + @"
                ORDER BY        Macchine.scadenzamanutenzione, Clienti.rag_soc";


            var l = ua.leggiRigheServer(sql);

            

            lista = new List<JObject>();
            // The foreach casts every element to JObject, so a non-JObject element throws
            // InvalidCastException.
            foreach (JObject i in l)
            {
                lista.Add(i);
            }
            

            mysql.Resources.ListaListaAssManutenzioni listaconv = new mysql.Resources.ListaListaAssManutenzioni(this, lista);
            listListaManutenzioni.Adapter = listaconv;



        }

        /// <summary>
        /// Initialised at construction time, before OnCreate runs, so the first loadManutenzioni
        /// call can use it.
        /// </summary>
        UtilityArchivi ua = new UtilityArchivi();
    }
}
