/*
 * Lets the user pick a supplier from an autocomplete field and opens the supplier PDF archive
 * page. fornitori lists every row of fornitori as "IDfornitore) rag_soc". A pick passes the text
 * before the first ')' as the "IDfornitore" extra to pagListaWebArchivioPdfFornitori.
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
    [Activity(Label = "pagWebAnaDocumentiFornitori")]
    public class pagWebAnaDocumentiFornitori : Activity
    {
        UtilityArchivi ua = new UtilityArchivi();
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.pagWebAnaDocumentiFornitori);

            List<String> myClienti = fornitori();
            var adapterClienti = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleDropDownItem1Line, myClienti);
            AutoCompleteTextView clientAutoCompleteTextView = FindViewById<AutoCompleteTextView>(Resource.Id.autocompleteFornitorepagWebAnaDocumentiFornitori);
            clientAutoCompleteTextView.Adapter = adapterClienti;

            clientAutoCompleteTextView.ItemClick += AutocompleteTextView_ItemClick;

        }
        private void AutocompleteTextView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            AutoCompleteTextView autoCompleteTextView = (AutoCompleteTextView)sender;
            string textSelected = autoCompleteTextView.Text.ToString();
            var itemParts = textSelected.Split(')');
            // For example, "15) Esempio" gives id "15" and field text " Esempio". A name that
            // contains ')' is cut at that character.
            autoCompleteTextView.Text = itemParts[1];
            string IdClienteSelected = itemParts[0];
            Intent intent = new Intent(this, typeof(pagListaWebArchivioPdfFornitori));
            intent.PutExtra("IDfornitore", IdClienteSelected);
            StartActivity(intent);
        }

        public List<String> fornitori()
        {
            // The query has no WHERE and no ORDER BY, so the entries come in whatever order the
            // database returns them, unlike the rag_soc ordering used for clients.
            string query = "select IDfornitore, rag_soc from fornitori";
            ArrayList righe = ua.leggiRigheServer(query);
            var listaRiga = new List<String>();

            if (righe.Count > 0)
            {
                foreach (JObject r in righe)
                {
                    // This "id) name" format must match the split in
                    // AutocompleteTextView_ItemClick.
                    listaRiga.Add(r["IDfornitore"].ToString() + ") " + r["rag_soc"].ToString());
                }
            }
            return listaRiga;
        }


    }

}
