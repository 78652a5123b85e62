/*
 * Shows one receipt per row from a list of JSON objects in the ListAssRicevute layout, with
 * company name, number, date and total. GetItemId reads IDFattura, the same key the invoice list
 * uses, and the indexer returns the raw JObject.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;

namespace App.Garvedor.mysql.Resources
{
    class ListaListaRicevute : BaseAdapter<Object>
    {
        List<JObject> items;
        Activity activity;
        UtilityArchivi ua = new UtilityArchivi();

        public ListaListaRicevute(Activity activity, List<JObject> items)
        {
            this.activity = activity;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            // The explicit conversion to long throws when IDFattura is missing or not numeric.
            return (long)items[position]["IDFattura"];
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
                          .Inflate(Resource.Layout.ListAssRicevute, parent, false);

            var row = items[position];

            if (view != null)
            {
                var txtragsoc = view.FindViewById<TextView>(Resource.Id.txtragsoc);
                var txtdataatt = view.FindViewById<TextView>(Resource.Id.txtdataddt);
                var txtimportopre = view.FindViewById<TextView>(Resource.Id.txttotaleimponibile);
                var txtcodice = view.FindViewById<TextView>(Resource.Id.datac);

                
                // No key is checked first, so a missing key throws from ToString.
                txtragsoc.Text = row["AnagraficaRagioneSociale"].ToString().ToUpper();
                txtcodice.Text = row["numero"].ToString().ToUpper();
                txtdataatt.Text = row["Data"].ToString();
                // The total gets two decimals in the current culture, then dots become commas, so
                // 15 shows as "15,00".
                txtimportopre.Text = string.Format("{0:F2}", row["totale"]).ToString().Replace(".", ",");
            }
            return view;
        }
    }
}
