/*
 * Lists installers fetched from the server, filtered live by a search box, and opens the selected
 * installer's web page. OnCreate loads the unfiltered list. Each text change rebuilds the SQL from
 * the box's current text, runs it through UtilityArchivi.leggiRigheServer and swaps in a new
 * adapter. A tap passes the row id as idM in a relative URL to pagLGWeb.
 */
using System;
using System.Collections.Generic;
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
    [Activity(Label = "pagWebAnaInstallatori")]
    public class pagWebAnaInstallatori : Activity
    {
        UtilityArchivi ua = new UtilityArchivi();//ex classe creata per accedere a mysql
        ListView listListaWebAnaInstallatori;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.layout_webAnaInstallatori);

            EditText txtWebAnaInstallatoriCerca = FindViewById<EditText>(Resource.Id.txtWebAnaInstallatoriCerca);
            txtWebAnaInstallatoriCerca.TextChanged += TxtWebAnaInstallatoriCerca_TextChanged;

            listListaWebAnaInstallatori = FindViewById<ListView>(Resource.Id.listListaWebAnaInstallatori);
            listListaWebAnaInstallatori.ItemClick += (ListListaWebAnaInstallatori_ItemClick);

            aggiorna("");
        }

        private void ListListaWebAnaInstallatori_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Intent actAnaInst = new Intent(this, typeof(pagLGWeb));
            // e.Id is whatever the adapter reports as the row's item id, sent as the idM query
            // value.
            actAnaInst.PutExtra("url", "LGAmministrazione/Anagrafica/Manutentore.aspx?idM=" + e.Id.ToString());
            StartActivity(actAnaInst);
        }

        private void TxtWebAnaInstallatoriCerca_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Called on every keystroke, so each character typed runs a new server query.
            aggiorna(scelta);
        }
        string scelta = "";
        private void aggiorna(string tipoRicerca)
        {
            EditText txtWebAnaInstallatoriCerca = FindViewById<EditText>(Resource.Id.txtWebAnaInstallatoriCerca);

            string strfiltro1 = "";
            // An empty box adds no WHERE clause, so every installer is returned.
            if (txtWebAnaInstallatoriCerca.Text.Length > 0)
            {
                // Doubling apostrophes keeps them inside the SQL literal. For example, D'Amico
                // becomes D''Amico, and the pattern becomes '%D''Amico%'.
                string cerca = txtWebAnaInstallatoriCerca.Text.Replace("'", "''");
                strfiltro1 = strfiltro1 + " where RagioneSociale like '%" + cerca + "%'" +
                                             " or Indirizzo like '%" + cerca + "%'" +
                                             " or T_Comuni.Descrizione like '%" + cerca + "%'";
            }
            // The LEFT OUTER JOIN keeps installers whose Idcomune matches no T_Comuni row. Their
            // town columns come back empty.
            string strsql = "SELECT        Installatori.idInstallatore, Installatori.RagioneSociale, Installatori.Indirizzo, Installatori.Idcomune, Installatori.Telefono, " +
                $"                       Installatori.IdCertificazioneFrigorista, T_Comuni.Descrizione, T_Comuni.prov, T_Comuni.cap1 " +
                $"         FROM          (Installatori LEFT OUTER JOIN " +
                $"                        T_Comuni ON Installatori.Idcomune = T_Comuni.IdComune) {strfiltro1} " +
                $"         ORDER BY      ragionesociale";

            ArrayList righeLette = ua.leggiRigheServer(strsql);//mysql

            var jObject = new List<JObject>();
            // Each element returned is cast to JObject. An element of another type would throw
            // InvalidCastException here.
            foreach (JObject piano in righeLette)//mysql
            {
                jObject.Add(piano);
            }
            ListaListaWebAnaInstallatori adapterUtenti = new ListaListaWebAnaInstallatori(this, jObject);
            listListaWebAnaInstallatori.Adapter = adapterUtenti;


        }
    }
}
