/*
 * Lists F-GAS machines of type-1 clients with their next maintenance date, and opens the machine's
 * F-GAS sheet on tap. loadFGas builds the query from the search box text, fetches rows through
 * UtilityArchivi and binds a new adapter. It runs once in OnCreate and again on every text change.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Widget;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using App.Garvedor.mysql.Resources;
using System.Collections;

namespace App.Garvedor.mysql
{
    [Activity(Label = "pagWebAssFGas")]
    public class pagWebAssFGas : Activity
    {
        UtilityArchivi ua = new UtilityArchivi();//ex classe creata per accedere a mysql
        string sql;
        ListView listListaFGas;
        EditText txtListaFGasCerca;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.layout_webAssFGas);

            listListaFGas = FindViewById<ListView>(Resource.Id.listListaFGas);
            // loadFGas looks up the search box itself, so it can run before the field is assigned
            // on the next line.
            loadFGas();
            txtListaFGasCerca = FindViewById<EditText>(Resource.Id.txtListaFGasCerca);
            txtListaFGasCerca.TextChanged += TxtListaFGasCerca_TextChanged;

            listListaFGas.ItemClick += ListListaFGas_ItemClick;
        }

        private void ListListaFGas_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The row's item id from the adapter is sent as idMacc to the SchedaFGAS page.
            string strWeb = "LGAmministrazione/assistenze/SchedaFGAS.aspx?idMacc=" + e.Id.ToString();
            Intent actAssFGas = new Intent(this, typeof(pagLGWeb));
            actAssFGas.PutExtra("url", strWeb);
            StartActivity(actAssFGas);
        }

        private void TxtListaFGasCerca_TextChanged(object sender, TextChangedEventArgs e)
        {
            loadFGas();
        }

        private void loadFGas()
        {
            string strfiltro1 = "";
            txtListaFGasCerca = FindViewById<EditText>(Resource.Id.txtListaFGasCerca);
            if (txtListaFGasCerca.Text.Length > 0)
            {
                // Doubling apostrophes keeps the user's text inside each LIKE literal.
                string cerca = txtListaFGasCerca.Text.Replace("'", "''");
                // The five alternatives mirror the displayed Apparecchio, responsabile, test and
                // maintenance expressions, so the search matches what the list shows.
                strfiltro1 = strfiltro1 + " and    (Clienti.rag_soc like '%" + cerca + "%'" +
                                            "      or     Marche.Descrizione + ' ' + Macchine.Modello + ' (' + Macchine.[RFIS_SCALI] + ')' like '%" + cerca + "%'" +
                                            "      or     iif(Not IsNull(macchine.responsabileragsoc) ,macchine.responsabileragsoc,Macchine.ResponsabileCognome + ' ' + Macchine.ResponsabileNome) like '%" + cerca + "%'" +
                                            "      or     Macchine.RFISPROVA like '%" + cerca + "%'" +
                                            "      or     Macchine.scadenzamanutenzione like '%" + cerca + "%') ";
            }
            // The iif shows responsabileragsoc when it is not null and falls back to surname plus
            // name. For example, a null company name with Rossi and Mario gives "Rossi Mario".
            sql = "SELECT      Macchine.IdMacchine, Macchine.IdCliente, Marche.Descrizione + ' ' + Macchine.Modello + ' (' + Macchine.[RFIS_SCALI] + ') ' as Apparecchio, Macchine.RFISPROVA, Macchine.IndUbicazione + ', ' + Macchine.numero AS indirizzo, " +
$"                              T_comuni.Descrizione + ' (' + T_comuni.prov + ')' AS comune, iif(Not IsNull(macchine.responsabileragsoc) ,macchine.responsabileragsoc,Macchine.ResponsabileCognome + ' ' + Macchine.ResponsabileNome) AS responsabile, " +
$"                              format(Macchine.scadenzamanutenzione, 'dd/MM/yyyy') as scadenzamanutenzione, Marche.IdMarca, Clienti.rag_soc AS cliente, clienti.tipo, 'F-GAS' as Imp,  Macchine.apparecchiofgas " +
$"                  FROM        (((Macchine LEFT OUTER JOIN T_comuni ON Macchine.idComune = T_comuni.IdComune) LEFT OUTER JOIN Marche ON Macchine.IdMarca = Marche.IdMarca) LEFT OUTER JOIN Clienti ON Macchine.IdCliente = Clienti.IdCliente) " +
$"                   WHERE       clienti.tipo=1 and Macchine.apparecchiofgas <> 0 {strfiltro1} " +
$"                 ORDER BY    Macchine.scadenzamanutenzione, Clienti.rag_soc";

            ArrayList righeLette = ua.leggiRigheServer(sql);//mysql

            var jObject = new System.Collections.Generic.List<JObject>();
            // Every returned element is cast to JObject. Any other type throws here.
            foreach (JObject piano in righeLette)//mysql
            {
                jObject.Add(piano);
            }
            ListaListaAssFGas adapterUtenti = new ListaListaAssFGas(this, jObject);
            listListaFGas.Adapter = adapterUtenti;
        }
    }
}
