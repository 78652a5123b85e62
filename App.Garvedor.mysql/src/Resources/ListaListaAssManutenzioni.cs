/*
 * Shows one maintenance record per row from a list of JSON objects in the ListAssManutenzioni
 * layout. Customer, appliance, town, address and the Imp value are copied upper-cased, and the
 * maintenance and analysis expiries are copied as stored. GetItemId reads IdMacchine,
 * getTipoManutenzione returns Imp as a string, and the indexer returns the raw JObject.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;

namespace App.Garvedor.mysql.Resources
{
    class ListaListaAssManutenzioni : BaseAdapter<Object>
    {
        List<JObject> items;
        Activity activity;
        UtilityArchivi ua = new UtilityArchivi();

        public ListaListaAssManutenzioni(Activity activity, List<JObject> items)
        {
            this.activity = activity;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            // The explicit conversion to long throws when IdMacchine is missing or not numeric.
            return (long)items[position]["IdMacchine"];
        }

        /// <summary>
        /// The explicit string conversion gives null when Imp is missing or a JSON null, rather
        /// than throwing.
        /// </summary>
        public string getTipoManutenzione(int position)
        {
            return (string)items[position]["Imp"];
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
                          .Inflate(Resource.Layout.ListAssManutenzioni, parent, false);

            // Direct indexing: a position outside the list throws.
            var row = items[position];

            if (view != null)
            {
                var txtCliente = view.FindViewById<TextView>(Resource.Id.txtCliente);
                var txtApparecchio = view.FindViewById<TextView>(Resource.Id.txttipoimpi);
                var txtComune = view.FindViewById<TextView>(Resource.Id.txtComune);
                var txtIndirizzo = view.FindViewById<TextView>(Resource.Id.txtIndirizzo);

                var txtManutenzione = view.FindViewById<TextView>(Resource.Id.txttipomanu);
                var txtscade = view.FindViewById<TextView>(Resource.Id.txtscadenza);
                var txtscadeanalisi = view.FindViewById<TextView>(Resource.Id.txtscadenzaanalisi);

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

                if (row["comune"].ToString() != null)
                {
                    txtComune.Text = row["comune"].ToString().ToUpper();
                }

                if (row["indirizzo"].ToString() != null)
                {
                    txtIndirizzo.Text = row["indirizzo"].ToString().ToUpper();
                }

                if (row["Imp"].ToString() != null)
                {
                    // The same Imp value returned by getTipoManutenzione is shown here,
                    // upper-cased.
                    txtManutenzione.Text = row["Imp"].ToString().ToUpper();
                }

                if (row["scadenzamanutenzione"].ToString() != null)
                {
                    // Both expiry fields are shown as stored, without ToUpper.
                    txtscade.Text = row["scadenzamanutenzione"].ToString();
                }

                if (row["scadenzaanalisi"].ToString() != null)
                {
                    txtscadeanalisi.Text = row["scadenzaanalisi"].ToString();
                }
            }
            return view;
        }
    }
}
