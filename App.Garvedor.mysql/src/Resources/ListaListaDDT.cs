/*
 * Shows one transport document per row from a list of JSON objects in the ListAssDdt layout, with
 * company name, number and a reformatted date. GetItemId reads IDDDT, and the indexer returns the
 * raw JObject.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;

namespace App.Garvedor.mysql.Resources
{
    class ListaListaDDT : BaseAdapter<Object>
    {
        List<JObject> items;
        Activity activity;
        UtilityArchivi ua = new UtilityArchivi();

        public ListaListaDDT(Activity activity, List<JObject> items)
        {
            this.activity = activity;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            // The explicit conversion to long throws when IDDDT is missing or not numeric.
            return (long)items[position]["IDDDT"];
        }


        public override Object this[int position]
        {
            get
            {
                return items[position];
            }
        }

        public override int Count
        {
            get
            {
                return items.Count;
            }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row is reused, and each field below is overwritten from the current
            // object.
            var view = convertView
                       ?? activity
                          .LayoutInflater
                          .Inflate(Resource.Layout.ListAssDdt, parent, false);

            var row = items[position];

            if (view != null)
            {
                var txtragsoc = view.FindViewById<TextView>(Resource.Id.txtragsoc);
                var txtdataddt = view.FindViewById<TextView>(Resource.Id.txtdataddt);
                var txtcodice = view.FindViewById<TextView>(Resource.Id.datac);

                // No key is checked first, so a missing rag_soc, numero or DATA throws from
                // ToString.
                txtragsoc.Text = row["rag_soc"].ToString().ToUpper();

                txtcodice.Text = row["numero"].ToString().ToUpper();
                // DATA is parsed with the current culture, and text it cannot read throws
                // FormatException. The result is written as two-digit day, two-digit month and
                // four-digit year, and the "/" becomes the culture's date separator.
                txtdataddt.Text = String.Format("{0:dd/MM/yyyy}", DateTime.Parse(row["DATA"].ToString()));
            }
            return view;
        }
    }
}
