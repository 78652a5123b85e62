/*
 * Shows one contract per row from a list of JSON objects in the ListAssContratti layout. Customer,
 * street, town, expiry and date are copied upper-cased, and the fee is formatted with two decimals
 * and a comma. GetItemId reads IDCONTRATTI, and the indexer returns the raw JObject so callers can
 * reach other properties.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;

namespace App.Garvedor.mysql.Resources
{
    class ListaListaAssContratti : BaseAdapter<Object>
    {
        List<JObject> items;
        Activity activity;
        UtilityArchivi ua = new UtilityArchivi();

        public ListaListaAssContratti(Activity activity, List<JObject> items)
        {
            this.activity = activity;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            // The explicit conversion to long throws when IDCONTRATTI is missing or not numeric.
            return (long)items[position]["IDCONTRATTI"];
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
                          .Inflate(Resource.Layout.ListAssContratti, parent, false);

            var row = items[position];

            if (view != null)
            {
                var txtCliente = view.FindViewById<TextView>(Resource.Id.txtCliente);
                var txtCompenso = view.FindViewById<TextView>(Resource.Id.txtCompenso);
                var txtIndirizzo = view.FindViewById<TextView>(Resource.Id.txtIndirizzo);
                var txtComune = view.FindViewById<TextView>(Resource.Id.txtComune);
                var txtScadenza = view.FindViewById<TextView>(Resource.Id.txtScadenza);
                var txtdatacon = view.FindViewById<TextView>(Resource.Id.txtdatacon);

                // A missing key throws inside ToString before the null test runs, while a JSON
                // null shows as empty text.
                if (row["cliente"].ToString() != null)
                {
                    txtCliente.Text = row["cliente"].ToString().ToUpper();
                }

                if (row["compenso"].ToString() != null)
                {
                    // F2 formats a numeric value with exactly two decimals and no grouping, using
                    // the current culture, then any dot becomes a comma. Example: 1234.5 gives
                    // "1234.50" and then "1234,50"; under a culture that already writes a comma,
                    // the Replace finds nothing.
                    txtCompenso.Text = string.Format("{0:F2}", row["compenso"]).ToString().Replace(".", ",");
                }

                if (row["via"].ToString() != null)
                {
                    txtIndirizzo.Text = row["via"].ToString().ToUpper();
                }

                if (row["comune"].ToString() != null)
                {
                    txtComune.Text = row["comune"].ToString().ToUpper();
                }

                if (row["scadenzacontratto"].ToString() != null)
                {
                    // The expiry and date are shown as stored text, upper-cased.
                    txtScadenza.Text = row["scadenzacontratto"].ToString().ToUpper();
                }

                if (row["data"].ToString() != null)
                {
                    txtdatacon.Text = row["data"].ToString().ToUpper();
                }
            }
            return view;
        }
    }
}
