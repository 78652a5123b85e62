/*
 * Shows one JSON object per row, copying its named properties, mostly upper-cased, into the text
 * views of the ListAssBollini layout. The indexer hands back the raw JObject. GetItemId reads
 * IdMacchine, and GetTipoManutenzione reads tipomanutenzione as a number, so a caller holding only
 * a position can get either key. A row throws if any of the keys read in GetView is absent from
 * its object.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;

namespace App.Garvedor.mysql.Resources
{
    class ListaListaAssBollini : BaseAdapter<Object>
    {
        List<JObject> items;
        Activity activity;
        UtilityArchivi ua = new UtilityArchivi();

        public ListaListaAssBollini(Activity activity, List<JObject> items)
        {
            this.activity = activity;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            // The explicit JToken-to-long conversion throws when the key is missing or its value
            // cannot be turned into a number.
            return (long)items[position]["IdMacchine"];
        }

        /// <summary>
        /// Uses the same numeric conversion as GetItemId, applied to tipomanutenzione; GetView
        /// shows the same value as text.
        /// </summary>
        public Int64 GetTipoManutenzione(int position)
        {
            return (Int64)items[position]["tipomanutenzione"];
        }


        /// <summary>
        /// Returns the JObject itself, typed as Object, for callers that need properties not shown
        /// in the row.
        /// </summary>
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
                          .Inflate(Resource.Layout.ListAssBollini, parent, false);

            // Direct indexing: a position outside the list throws.
            var row = items[position];

            if (view != null)
            {
                var txtCliente = view.FindViewById<TextView>(Resource.Id.txtCliente);
                var txtResponsabile = view.FindViewById<TextView>(Resource.Id.txtResponsabile);

                var txtManutenzione = view.FindViewById<TextView>(Resource.Id.IvTipoManutenzione);
                var txtApparecchio = view.FindViewById<TextView>(Resource.Id.txttipoimpi);
                var txtIndirizzo = view.FindViewById<TextView>(Resource.Id.txtIndirizzo);
                var txtComune = view.FindViewById<TextView>(Resource.Id.txtComune);
                var txtScadenzaBollino = view.FindViewById<TextView>(Resource.Id.txtScadenzaBollino);
                var txtDataBollino = view.FindViewById<TextView>(Resource.Id.txtDataBollino);
                var txtBollino = view.FindViewById<TextView>(Resource.Id.txtBollino);

                // A JSON null prints as empty text. A missing key makes the indexer return null,
                // so the ToString call throws before any comparison, and GetView ends with an
                // exception.
                if (row["cliente"].ToString() != null)
                {
                    txtCliente.Text = row["cliente"].ToString().ToUpper();
                }

                if (row["responsabile"].ToString() != null)
                {
                    txtResponsabile.Text = row["responsabile"].ToString().ToUpper();
                }

                if (row["tipomanutenzione"].ToString() != null)
                {
                    // The numeric maintenance type is shown as its text form; upper-casing leaves
                    // digits unchanged.
                    txtManutenzione.Text = row["tipomanutenzione"].ToString().ToUpper();
                }

                if (row["Apparecchio"].ToString() != null)
                {
                    txtApparecchio.Text = row["Apparecchio"].ToString().ToUpper();
                }             

                if (row["indirizzo"].ToString() != null)
                {
                    txtIndirizzo.Text = row["indirizzo"].ToString().ToUpper();
                }

                if (row["comune"].ToString() != null)
                {
                    txtComune.Text = row["comune"].ToString().ToUpper();
                }

                if (row["scadenzabollino"].ToString() != null)
                {
                    // The sticker dates are shown as stored text; only letters are affected by
                    // ToUpper.
                    txtScadenzaBollino.Text = row["scadenzabollino"].ToString().ToUpper();
                }

                if (row["databollino"].ToString() != null)
                {
                    txtDataBollino.Text = row["databollino"].ToString().ToUpper();
                }

                if (row["Bollino"].ToString() != null)
                {
                    txtBollino.Text = row["Bollino"].ToString().ToUpper();
                }
            }
            return view;
        }
    }
}
