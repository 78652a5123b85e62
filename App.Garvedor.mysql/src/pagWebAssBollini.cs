/*
 * Lists heating and cooling machines of type-1 clients together with their inspection-sticker
 * dates, and opens the matching web form on tap. loadBollini builds the query from the search box,
 * fetches rows through UtilityArchivi and stores them in the field lista before binding a new
 * adapter. The tap handler reads lista again to pick the form by the row's tipomanutenzione. It
 * therefore always works on the list shown by the most recent load.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using App.Garvedor.mysql.Resources;
using System.Collections;
using Java.Lang;

namespace App.Garvedor.mysql
{
    [Activity(Label = "pagWebAssBollini")]
    public class pagWebAssBollini : Activity
    {
        UtilityArchivi ua = new UtilityArchivi();//ex classe creata per accedere a mysql
        string sql;
        ListView listListaBollini;
        EditText txtListaBolliniCerca;
        /// <summary>
        /// Shared between loadBollini, which replaces it on each load, and the item-click handler,
        /// which reads the maintenance type from it by position.
        /// </summary>
        System.Collections.Generic.List<JObject> lista;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.layout_webAssBollini);
            listListaBollini = FindViewById<ListView>(Resource.Id.listListaBollini);
            // loadBollini looks up the search box itself, so it can run before the field is
            // assigned on the next line.
            loadBollini();
            txtListaBolliniCerca = FindViewById<EditText>(Resource.Id.txtListaBolliniCerca);
            txtListaBolliniCerca.TextChanged += TxtListaBolliniCerca_TextChanged;

            listListaBollini.ItemClick += ListListaBollini_ItemClick;
        }

        private void ListListaBollini_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            string tipoImp = "";
            // A throwaway adapter over lista, used only to read the row's maintenance type at
            // e.Position.
            ListaListaAssBollini adapterUtenti = new ListaListaAssBollini(this, lista);//questa lista è relativa alla sql che sta sotto quindi è fuori sede rispetto a loadBollini
            string tipoManutenzione = adapterUtenti.GetTipoManutenzione(e.Position).ToString();
            // Type "1" selects gruppotermico and "3" selects gruppofrigo. Any other value leaves
            // tipoImp empty, giving "LGAmministrazione/assistenze/.aspx?idMacc=…".
            if(tipoManutenzione=="1"){ tipoImp = "gruppotermico";}
            else if (tipoManutenzione == "3") { tipoImp = "gruppofrigo"; }
            string strWeb = "LGAmministrazione/assistenze/" + tipoImp + ".aspx?idMacc=" + e.Id.ToString();
            Intent actAssBoll = new Intent(this, typeof(pagLGWeb));
            actAssBoll.PutExtra("url", strWeb);
            StartActivity(actAssBoll);
        }

        private void TxtListaBolliniCerca_TextChanged(object sender, TextChangedEventArgs e)
        {
            loadBollini();
        }

        private void loadBollini()
        {
            string strfiltro1 = "";
            txtListaBolliniCerca = FindViewById<EditText>(Resource.Id.txtListaBolliniCerca);
            if (txtListaBolliniCerca.Text.Length > 0)
            {
                // Apostrophes are doubled so they stay inside the quoted LIKE pattern.
                string cerca = txtListaBolliniCerca.Text.Replace("'", "''");
                // The filter starts with "and" because it is appended after the fixed
                // clienti.tipo=1 condition. It matches the same joined expressions the SELECT
                // displays, so a search hits the text the user sees.
                strfiltro1 = strfiltro1 + " and    (Clienti.rag_soc like '%" + cerca + "%'" +
                                            "      or      MACCHINE.ResponsabileCognome + ' ' + MACCHINE.ResponsabileNome like '%" + cerca + "%'" +
                                            "      or      Marche.Descrizione + ' ' + MACCHINE.Modello + ' (' + MACCHINE.MATRICOLA + ')' like '%" + cerca + "%'" +
                                            "      or      MACCHINE.IndUbicazione + ', ' + MACCHINE.numero like '%" + cerca + "%'" +
                                            "      or      T_Comuni.Descrizione + ' (' + T_Comuni.prov + ')' like '%" + cerca + "%'" +
                                            "      or      MACCHINE.contributo2data like '%" + cerca + "%'" +
                                            "      or      MACCHINE.campo2 like '%" + cerca + "%') ";
            }
            // MACCHINE is inner-joined to CLIENTI, so machines without a client are left out. The
            // other joins keep machines that have no sticker, town or brand.
            sql = "SELECT        MACCHINE.IdMacchine, MACCHINE.IdCliente, Marche.Descrizione + ' ' + MACCHINE.Modello + ' (' + MACCHINE.MATRICOLA + ')' AS Apparecchio, MACCHINE.IndUbicazione + ', ' + MACCHINE.numero AS indirizzo, " +
$"                                T_Comuni.Descrizione + ' (' + T_Comuni.prov + ')' AS comune, MACCHINE.ResponsabileCognome + ' ' + MACCHINE.ResponsabileNome AS responsabile, MACCHINE.campo2 AS databollino, " +
$"                                MACCHINE.contributo2data AS scadenzabollino, Marche.IdMarca, CLIENTI.rag_soc AS cliente, CLIENTI.Tipo, t_RappContr.Bollino, macchine.tipomanutenzione " +
$"                  FROM          ((((MACCHINE INNER JOIN CLIENTI ON MACCHINE.IdCliente = CLIENTI.IdCliente) LEFT OUTER JOIN t_RappContr ON MACCHINE.IdMacchine = t_RappContr.idApparecchio) LEFT OUTER JOIN T_Comuni ON MACCHINE.idComune = T_Comuni.IdComune) " +
$"                                LEFT OUTER JOIN Marche ON MACCHINE.IdMarca = Marche.IdMarca) " +
$"                  WHERE         clienti.tipo=1 {strfiltro1} " +
$"                 ORDER BY      Macchine.scadenzamanutenzione, Clienti.rag_soc";

            ArrayList righeLette = ua.leggiRigheServer(sql);//mysql

            // lista is replaced rather than cleared, so an adapter built earlier keeps its own old
            // list.
            lista = new System.Collections.Generic.List<JObject>();
            foreach (JObject piano in righeLette)//mysql
            {
                lista.Add(piano);
            }
            ListaListaAssBollini adapterUtenti = new ListaListaAssBollini(this, lista);
            listListaBollini.Adapter = adapterUtenti;
        }
    }
}
