/*
 * Lists service contracts of company 1 whose expiry year is not after the current year, filtered
 * by client name, and opens a contract's web page on tap. loadContratti reads the search box,
 * builds the SQL with the current year, fetches rows through UtilityArchivi and binds a fresh
 * adapter. Every keystroke in the box repeats the load.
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
    [Activity(Label = "pagWebAssContratti")]
    public class pagWebAssContratti : Activity
    {
        UtilityArchivi ua = new UtilityArchivi();//ex classe creata per accedere a mysql
        string sql;
        ListView listListaContratti;
        EditText txtListaContrattiCerca;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.layout_webAssContratti);

            listListaContratti = FindViewById<ListView>(Resource.Id.listListaContratti);
            // loadContratti looks up the search box itself, so calling it before the field is
            // assigned works.
            loadContratti();
            txtListaContrattiCerca = FindViewById<EditText>(Resource.Id.txtListaContrattiCerca);
            txtListaContrattiCerca.TextChanged += TxtListaContrattiCerca_TextChanged;

            listListaContratti.ItemClick += ListListaContratti_ItemClick;
        }

        private void ListListaContratti_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The row's item id from the adapter becomes the idc query value.
            string strWeb = "LGAmministrazione/assistenze/contratto.aspx?idc=" + e.Id.ToString();
            Intent actAssCont = new Intent(this, typeof(pagLGWeb));
            actAssCont.PutExtra("url", strWeb);
            StartActivity(actAssCont);
        }

        private void TxtListaContrattiCerca_TextChanged(object sender, TextChangedEventArgs e)
        {
            loadContratti();
        }

        private void loadContratti()
        {
            string strfiltro1 = "";
            txtListaContrattiCerca = FindViewById<EditText>(Resource.Id.txtListaContrattiCerca);
            if (txtListaContrattiCerca.Text.Length > 0)
            {
                // Only the client's business name is searched, with apostrophes doubled to stay
                // inside the literal.
                string cerca = txtListaContrattiCerca.Text.Replace("'", "''");
                strfiltro1 = strfiltro1 + " and    (Clienti.rag_soc like '%" + cerca + "%') " ;
            }
            // When Scad_contr reads as dd/MM/yyyy, mid(…, 7, 4) takes its year. For example,
            // 15/03/2024 gives 2024, which is kept while the current year is 2024 or later.
            int strYear = DateTime.Today.Year;
            // The LEFT OUTER JOIN keeps contracts whose client is missing. Sorting by Scad_contr
            // descending puts the latest expiries first.
            sql = "SELECT        contratti.IDCONTRATTI, contratti.tipocontratto, contratti.datarinnovo, format(contratti.data, 'dd/MM/yyyy') as data, contratti.nrdocumento, contratti.tipodiabbonamento, contratti.idditta, contratti.IDcliente, " +
$"                                contratti.città + ' (' + contratti.provincia + ')' as comune, contratti.via, " +
$"                                contratti.compenso, format(contratti.Scad_contr, 'dd/MM/yyyy') as scadenzacontratto, " +
$"                                contratti.Rinnovo, contratti.Nuovo as attivo, Clienti.Rag_soc as cliente " +
$"                  FROM          (contratti LEFT OUTER JOIN CLIENTI ON contratti.IDcliente = CLIENTI.IdCliente) " +
$"                  WHERE         idditta=1 AND (mid(Contratti.Scad_contr, 7, 4) <= {strYear}){strfiltro1}" +
$"                 ORDER BY      contratti.Scad_contr desc, Clienti.rag_soc";

            ArrayList righeLette = ua.leggiRigheServer(sql);//mysql

            var jObject = new System.Collections.Generic.List<JObject>();
            // Every returned element is cast to JObject. Any other type throws here.
            foreach (JObject piano in righeLette)//mysql
            {
                jObject.Add(piano);
            }
            ListaListaAssContratti adapterUtenti = new ListaListaAssContratti(this, jObject);
            listListaContratti.Adapter = adapterUtenti;
        }
    }
}
