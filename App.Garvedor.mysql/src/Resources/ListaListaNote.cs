/*
 * Shows one note per row from a list of JSON objects in the ListAssNote layout, with company name,
 * number and date. GetItemId reads IDnota, and the indexer returns the raw JObject.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;

namespace App.Garvedor.mysql.Resources
{
    class ListaListaNote : BaseAdapter<Object>
    {
        List<JObject> items;
        Activity activity;
        UtilityArchivi ua = new UtilityArchivi();

        public ListaListaNote(Activity activity, List<JObject> items)
        {
            this.activity = activity;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            // The explicit conversion to long throws when IDnota is missing or not numeric.
            return (long)items[position]["IDnota"];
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
                          .Inflate(Resource.Layout.ListAssNote, parent, false);

            var row = items[position];

            if (view != null)
            {
                var txtragsoc = view.FindViewById<TextView>(Resource.Id.txtragsoc);                
                var txtdataold = view.FindViewById<TextView>(Resource.Id.txtdataddt);
                var txtcodice = view.FindViewById<TextView>(Resource.Id.datac);

                // No key is checked first, so a missing rag_soc, numero or Data throws from
                // ToString.
                txtragsoc.Text = row["rag_soc"].ToString().ToUpper();

                txtcodice.Text = row["numero"].ToString().ToUpper();
                // The date is shown as stored, not parsed or reformatted.
                txtdataold.Text = row["Data"].ToString();
            }
            return view;
        }
    }
}
