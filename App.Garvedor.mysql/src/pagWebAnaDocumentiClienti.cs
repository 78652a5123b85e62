/*
 * Lets the user pick a client from an autocomplete field and opens the PDF archive page for that
 * client. clienti builds each entry as "IdCliente) rag_soc" from a single query, and the click
 * handler splits the picked text on ')' to recover the id. That id is passed on as the "idCliente"
 * extra.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Newtonsoft.Json.Linq;
using Android.Widget;
using Android.Text.Format;

namespace App.Garvedor.mysql
{
    [Activity(Label = "pagWebAnaDocumentiClienti")]
    public class pagWebAnaDocumentiClienti : Activity
    {
        UtilityArchivi ua = new UtilityArchivi();
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.pagWebAnaDocumentiClienti);

            // The query runs once here, so the suggestions stay fixed for as long as this page
            // lives.
            List<String> myClienti = clienti();

            var adapterClienti = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleDropDownItem1Line, myClienti);
            AutoCompleteTextView clientAutoCompleteTextView = FindViewById<AutoCompleteTextView>(Resource.Id.autocompleteClientepagWebAnaDocumentiClienti);
            clientAutoCompleteTextView.Adapter = adapterClienti;

            clientAutoCompleteTextView.ItemClick += AutocompleteTextView_ItemClick;

        }

        private void AutocompleteTextView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            AutoCompleteTextView autoCompleteTextView = (AutoCompleteTextView)sender;
            string textSelected = autoCompleteTextView.Text.ToString();
            // Splitting on ')' reverses the "Id) name" format: "42) Esempio" gives "42" and "
            // Esempio", leading space included, and the second part becomes the field text. Only
            // the part before a second ')' survives, so "7) Bar (centro)" shows " Bar (centro".
            var itemParts = textSelected.Split(')');
            autoCompleteTextView.Text = itemParts[1];
            string IdClienteSelected = itemParts[0];
            Intent intent = new Intent(this, typeof(pagListaWebArchivioPdf));
            intent.PutExtra("idCliente", IdClienteSelected);
            StartActivity(intent);
        }


        public List<String> clienti()
        {
            // There is no TOP and no filter, so every client row is loaded. Only IdCliente and
            // rag_soc are used to build the entries.
            string query = "SELECT              Clienti.IdCliente, Clienti.rag_soc, T_comuni.Descrizione + ' (' + T_comuni.prov + ')' AS Comune,   Clienti.INDIRIZZO + ', ' + Clienti.numero AS via,    [Zone].DES_ZONA AS zona, Clienti.cellulare,                                              Clienti.telefono, Clienti.fax,  Clienti.PartitaIva, Clienti.COD_FIS AS cf, Clienti.tipoContatto, Clienti.Tipo                           FROM                ((Clienti LEFT OUTER JOIN   [Zone] ON Clienti.zona = [Zone].COD_ZONA) LEFT OUTER JOIN T_comuni ON Clienti.IdComune = T_comuni.IdComune)                          ORDER BY            Clienti.rag_soc";
            ArrayList righe = ua.leggiRigheServer(query);
            var listaRiga = new List<String>();

            if (righe.Count > 0)
            {
                foreach (JObject r in righe)
                {
                    // This format is what the click handler splits apart again, so the two must
                    // change together.
                    listaRiga.Add(r["IdCliente"].ToString() + ") " + r["rag_soc"].ToString());
                }
            }
            return listaRiga;
        }


    }

}
