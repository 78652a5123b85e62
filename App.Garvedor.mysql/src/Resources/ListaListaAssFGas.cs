/*
 * Shows one F-gas record per row from a list of JSON objects in the ListAssFGas layout, copying
 * customer, appliance, responsible, RFISPROVA and town upper-cased. The maintenance expiry is
 * copied unchanged. GetItemId reads IdMacchine, and the indexer returns the raw JObject.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;

namespace App.Garvedor.mysql.Resources
{
    class ListaListaAssFGas : BaseAdapter<Object>
    {
        List<JObject> items;
        Activity activity;
        UtilityArchivi ua = new UtilityArchivi();

        public ListaListaAssFGas(Activity activity, List<JObject> items)
        {
            this.activity = activity;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            // The explicit conversion to long throws when IdMacchine is missing or not numeric.
            return (long)items[position]["IdMacchine"];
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
                          .Inflate(Resource.Layout.ListAssFGas, parent, false);

            // Direct indexing: a position outside the list throws.
            var row = items[position];

            if (view != null)
            {
                var txtCliente = view.FindViewById<TextView>(Resource.Id.txtCliente);
                var txtApparecchio = view.FindViewById<TextView>(Resource.Id.txttipoimpi);
                var txtResponsabile = view.FindViewById<TextView>(Resource.Id.txtResponsabile);

                var txtRFISPROVA = view.FindViewById<TextView>(Resource.Id.txtRFISPROVA);
                var txtComune = view.FindViewById<TextView>(Resource.Id.txtComune);
                var txtscade = view.FindViewById<TextView>(Resource.Id.txtscade);



                // A missing key throws inside ToString before the null test runs, while a JSON
                // null shows as empty text.
                if (row["cliente"].ToString() != null)
                {
                    txtCliente.Text = row["cliente"].ToString().ToUpper();
                }

                if (row["Apparecchio"].ToString() != null)
                {
                    txtApparecchio.Text = row["Apparecchio"].ToString().ToUpper();
                }

                if (row["responsabile"].ToString() != null)
                {
                    txtResponsabile.Text = row["responsabile"].ToString().ToUpper();
                }


                if (row["RFISPROVA"].ToString() != null)
                {
                    txtRFISPROVA.Text = row["RFISPROVA"].ToString().ToUpper();
                }

                if (row["comune"].ToString() != null)
                {
                    txtComune.Text = row["comune"].ToString().ToUpper();
                }

                // Unlike the other fields, the expiry is shown without ToUpper.
                if (row["scadenzamanutenzione"].ToString() != null)
                {
                    txtscade.Text = row["scadenzamanutenzione"].ToString();
                }
            }
            return view;
        }
    }
}
