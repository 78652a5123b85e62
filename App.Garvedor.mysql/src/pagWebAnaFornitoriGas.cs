/*
 * Shows a list of rows from fornitoregas filtered by the text in a search box, and opens the
 * tapped row in a web page. OnCreate wires the box and the list, then loads once. Each text change
 * calls aggiorna again, which adds a name filter when the box is not empty and replaces the
 * adapter. This page has no toolbar, drawer or permission checks.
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

namespace App.Garvedor.mysql
{

    [Activity(Label = "pagWebAnaFornitoriGas")]
    public class pagWebAnaFornitoriGas : Activity
    {
        UtilityArchivi ua = new UtilityArchivi();
        private ListView listListaWebAnaFornitoriGas;
        private string scelta = "";
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.pagListaWebAnaFornitoriGas);

            EditText editCerca = FindViewById<EditText>(Resource.Id.txtWebAnaFornitoriGasCerca);
            // Each edit of the box reruns the query and rebuilds the list.
            editCerca.TextChanged += TxtWebAnaFornitoriGasCerca_TextChanged;

            // Recupero i riferimenti dalla interfaccia utente
            listListaWebAnaFornitoriGas = FindViewById<ListView>(Resource.Id.listListaWebAnaFornitoriGas);
            listListaWebAnaFornitoriGas.ItemClick += ListListaWebAnaFornitoriGas_ItemClick;

            // Carico le righe per l'interfaccia utente
            aggiorna("");

        }

        private void ListListaWebAnaFornitoriGas_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Intent intent = new Intent(this, typeof(pagLGWeb));
            // The adapter's id for the tapped row is passed as idF in the relative url given to
            // pagLGWeb.
            intent.PutExtra("url", "LGAmministrazione/Anagrafica/Fornitoregas.aspx?idF=" + e.Id.ToString());
            StartActivity(intent);
        }

        private void TxtWebAnaFornitoriGasCerca_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            aggiorna("");
        }

        void aggiorna(string tipoRicerca)
        {
            EditText editCerca = FindViewById<EditText>(Resource.Id.txtWebAnaFornitoriGasCerca);
            string filtro = "";
            // With an empty box no WHERE is added and every row is listed; otherwise only rows
            // whose nome contains the text are returned.
            if (editCerca.Text.Length > 0)
            {
                // Doubling single quotes keeps the typed text inside one SQL literal.
                filtro = filtro + " where nome like '%" + editCerca.Text.Replace("'", "''") + "%' ";
            }
            // There is no TOP, so every matching row is returned, sorted by nome. The LEFT OUTER
            // JOIN replaces the stored citta id with the town's Descrizione, and it keeps rows
            // with no matching town; their citta comes back empty.
            string query = "SELECT     fornitoregas.IDfornitoregas , fornitoregas.nome, fornitoregas.via, T_Comuni.Descrizione As citta, fornitoregas.recapito, fornitoregas.RecapitoInd, fornitoregas.RecapitoLoc                          FROM       (fornitoregas LEFT OUTER JOIN T_Comuni On  fornitoregas.citta = T_Comuni.IdComune)  " + filtro + "                         ORDER BY   nome";
            ArrayList righe = ua.leggiRigheServer(query);
            var t = new List<JObject>();
            // Each row is cast to JObject, so any other element type throws InvalidCastException.
            foreach (JObject r in righe) { t.Add(r); }

            ListaListaWebAnaFornitoriGas i = new ListaListaWebAnaFornitoriGas(this, t);
            listListaWebAnaFornitoriGas.Adapter = i;
        }


    }

}
