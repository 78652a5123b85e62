/*
 * Shows installer JSON objects in rowRicercaWebInstallatori rows: RagioneSociale upper-cased, then
 * Indirizzo and Descrizione joined by " - ". The indexer returns the JObject, and GetItemId
 * converts idInstallatore to long.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;

namespace App.Garvedor.mysql.Resources
{
    class ListaListaWebAnaInstallatori : BaseAdapter<object>
    {
        List<JObject> items;
        Activity activity;
        public ListaListaWebAnaInstallatori(Activity activity, List<JObject> items) : base()
        {
            this.activity = activity;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            // JObject lookups are case-sensitive, so the key must be spelled exactly
            // idInstallatore. Absent, null or non-numeric values throw.
            return (long)items[position]["idInstallatore"];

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
            view = view ?? activity.LayoutInflater.Inflate(Resource.Layout.rowRicercaWebInstallatori, parent, false);
            TextView lblRagSoc = view.FindViewById<TextView>(Resource.Id.text_ragsoc);
            TextView lblIndirizzo = view.FindViewById<TextView>(Resource.Id.text_indirizzo);
            if (view != null)
            {
                lblRagSoc.Text = items[position]["RagioneSociale"].ToString().ToUpper();
                // Descrizione follows the address as the second part of the line. A key missing
                // from the object makes ToString throw.
                lblIndirizzo.Text = items[position]["Indirizzo"].ToString() + " - " + items[position]["Descrizione"].ToString();
            }


            return view;
        }
        
    }


}
