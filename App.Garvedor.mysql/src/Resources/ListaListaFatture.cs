/*
 * Shows one invoice per row from a list of JSON objects in the ListAssFatture layout, with company
 * name, number, date and total. GetItemId reads IDFattura, and the indexer returns the raw
 * JObject.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;

namespace App.Garvedor.mysql.Resources
{
    class ListaListaFatture : BaseAdapter<Object>
    {
        List<JObject> items;
        Activity activity;
        UtilityArchivi ua = new UtilityArchivi();

        public ListaListaFatture(Activity activity, List<JObject> items)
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
                          .Inflate(Resource.Layout.ListAssFatture, parent, false);

            var row = items[position];

            if (view != null)
            {
                var txtragsoc = view.FindViewById<TextView>(Resource.Id.txtragsoc);
                var txtdatafature = view.FindViewById<TextView>(Resource.Id.txtdataddt);
                var txtimponibile = view.FindViewById<TextView>(Resource.Id.txttotaleimponibile);
                var txtcodice = view.FindViewById<TextView>(Resource.Id.datac);

                
                    // No key is checked first, so a missing key throws from ToString.
                    txtragsoc.Text = row["AnagraficaRagioneSociale"].ToString().ToUpper();

                    txtcodice.Text = row["numero"].ToString().ToUpper();
                    txtdatafature.Text = row["Data"].ToString();
                    // The total gets two decimals in the current culture, then dots become commas,
                    // so 80.5 shows as "80,50".
                    txtimponibile.Text = string.Format("{0:F2}", row["totale"]).ToString().Replace(".", ","); 
               
            }
            return view;
        }
    }
}
