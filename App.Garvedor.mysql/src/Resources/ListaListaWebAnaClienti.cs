/*
 * Shows client JSON objects in rowRicercaWebClienti rows. Each row holds the upper-cased company
 * name and a street-and-town line built from via and Comune. The indexer hands back the JObject,
 * and GetItemId its IdCliente field.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;

namespace App.Garvedor.mysql.Resources
{
    class ListaListaWebAnaClienti : BaseAdapter<object>
    {
        List<JObject> items;
        Activity activity;
        public ListaListaWebAnaClienti(Activity activity, List<JObject> items) : base()
        {
            this.activity = activity;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            // Throws if IdCliente is missing, JSON null or not convertible to long.
            return (long)items[position]["IdCliente"];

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
            view = view ?? activity.LayoutInflater.Inflate(Resource.Layout.rowRicercaWebClienti, parent, false);
            TextView lblRagSoc = view.FindViewById<TextView>(Resource.Id.text_ragsoc);
            TextView lblIndirizzo= view.FindViewById<TextView>(Resource.Id.text_indirizzo);
            if (view != null)
            {
               lblRagSoc.Text = items[position]["rag_soc"].ToString().ToUpper();
               // A key absent from the object gives a null token, and ToString then throws. A JSON
               // null value prints as empty, leaving a line that starts with " - ".
               lblIndirizzo.Text = items[position]["via"].ToString() + " - " + items[position]["Comune"].ToString();
               }
            

            return view;
        }
       
    }


 }
