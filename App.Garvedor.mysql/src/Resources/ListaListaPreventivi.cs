/*
 * Shows one quote per row from a list of JSON objects in the ListAssPreventivi layout, with
 * company name, number with revision, date and total. GetItemId reads IdConsuntivo, and the
 * indexer returns the raw JObject.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;

namespace App.Garvedor.mysql.Resources
{
    class ListaListaPreventivi : BaseAdapter<Object>
    {
        List<JObject> items;
        Activity activity;
        UtilityArchivi ua = new UtilityArchivi();

        public ListaListaPreventivi(Activity activity, List<JObject> items)
        {
            this.activity = activity;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            // The explicit conversion to long throws when IdConsuntivo is missing or not numeric.
            return (long)items[position]["IdConsuntivo"];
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
                          .Inflate(Resource.Layout.ListAssPreventivi, parent, false);

            var row = items[position];

            if (view != null)
            {
                var txtragsoc = view.FindViewById<TextView>(Resource.Id.txtragsoc);
                var txtdatap = view.FindViewById<TextView>(Resource.Id.txtdataddt);
                var txtprezzo = view.FindViewById<TextView>(Resource.Id.txttotaleimponibile);
                var txtcodice = view.FindViewById<TextView>(Resource.Id.datac);

                txtragsoc.Text = row["ragionesociale"].ToString().ToUpper();
                // Number and revision share one field, so number "12" with revision "2" shows as
                // "12 Rev. 2". Any missing key throws from ToString.
                txtcodice.Text = row["numero"].ToString().ToUpper()+" Rev. "+row["Revisione"].ToString() ;
                txtdatap.Text = row["Data"].ToString();
                // The total gets two decimals in the current culture, then dots become commas, so
                // 99.9 shows as "99,90".
                txtprezzo.Text = string.Format("{0:F2}", row["totale"]).ToString().Replace(".", ",");
            }
            return view;
        }
    }
}
