/*
 * Shows a list of JSON objects describing payment deadlines in rowRicercaScadenze rows: company
 * name, due date, deadline amount, collection date, document type, invoice total, invoice date and
 * invoice number. The indexer returns the JObject itself, and GetItemId reads its IDSCADENZEATTIVE
 * field. Dates pass through UtilityArchivi.dataValida before DateTime.Parse and are shown as
 * dd/MM/yyyy or left blank. Amounts get two decimals and a comma.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;

namespace App.Garvedor.mysql.Resources
{
    class ListaListaScadenze : BaseAdapter<object>
    {
        List<JObject> items;
        Activity activity;
        UtilityArchivi ua = new UtilityArchivi();
        public ListaListaScadenze(Activity activity, List<JObject> items) : base()
        {
            this.activity = activity;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            // The explicit JToken-to-long conversion throws if the field is missing, JSON null or
            // not a number.
            return (long)items[position]["IDSCADENZEATTIVE"];

        }

        public override object this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            // re-use an existing view, if one is available
            // otherwise create a new one
            view = view ?? activity.LayoutInflater.Inflate(Resource.Layout.rowRicercaScadenze, parent, false);
            // The label ids do not match their content. The due date goes in txt_indirizzo, the
            // amount in txt_localita and the collection date in txt_provincia. The document type
            // goes in txt_telefono, the total in txt_fax, the invoice date in txt_tel and the
            // invoice number in txt_web.
            TextView lblSoc = view.FindViewById<TextView>(Resource.Id.txt_codCli);
            TextView lblDataScadenza = view.FindViewById<TextView>(Resource.Id.txt_indirizzo);
            TextView lblImporto = view.FindViewById<TextView>(Resource.Id.txt_localita);
            TextView lblDataIncasso = view.FindViewById<TextView>(Resource.Id.txt_provincia);
            TextView lblTipoDoc = view.FindViewById<TextView>(Resource.Id.txt_telefono);
            TextView lblTotale = view.FindViewById<TextView>(Resource.Id.txt_fax);
            TextView lblData = view.FindViewById<TextView>(Resource.Id.txt_tel);
            TextView lblNumeroDoc = view.FindViewById<TextView>(Resource.Id.txt_web);
            if (view != null)
            {
                lblSoc.Text = items[position]["rag_soc"].ToString().ToUpper();
                if (UtilityArchivi.dataValida(items[position]["DATASCADENZA"].ToString()))
                {
                    // Parse is reached only when dataValida accepts the text. The else branch
                    // blanks the label so a recycled row drops the old date; the other two dates
                    // below follow the same pattern.
                    lblDataScadenza.Text = String.Format("{0:dd/MM/yyyy}", DateTime.Parse(items[position]["DATASCADENZA"].ToString()));
                }
                else
                {
                    lblDataScadenza.Text = "";
                }
                // F2 gives two decimals without grouping, then the dot becomes a comma: under a
                // culture using a dot, 1234.5 shows as 1234,50.
                lblImporto.Text = String.Format("{0:F2}", items[position]["IMPORTOSCADENZA"]).Replace(".", ",");
                if (UtilityArchivi.dataValida(items[position]["DATA_INC"].ToString()))
                {
                    lblDataIncasso.Text = String.Format("{0:dd/MM/yyyy}", DateTime.Parse(items[position]["DATA_INC"].ToString().ToUpper()));
                }
                else
                {
                    lblDataIncasso.Text = "";
                }
                lblTipoDoc.Text = items[position]["TIPOEFFETTO"].ToString().ToUpper();
                lblTotale.Text = String.Format("{0:F2}", items[position]["IMPORTOFATTURA"]).Replace(".",",");

                if (UtilityArchivi.dataValida(items[position]["DATAFATTURA"].ToString()))
                {
                    lblData.Text = String.Format("{0:dd/MM/yyyy}", DateTime.Parse(items[position]["DATAFATTURA"].ToString().ToUpper()));
                }
                else
                {
                    lblData.Text = "";
                }
              
                lblNumeroDoc.Text = items[position]["NUMEROFATTURA"].ToString().ToUpper();
            }
            

            return view;
        }

       
    }


 }
