/*
 * Shows intervention JSON objects in rowRicercaWebInterventi rows: number, date and OreI1 as
 * received, and company name, appliance and town upper-cased. GetItemId reads IdLavoro, and the
 * indexer returns the JObject itself.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;

namespace App.Garvedor.mysql.Resources
{
    class ListaListaWebInterventi : BaseAdapter<object>
    {
        List<JObject> items;
        Activity activity;
        UtilityArchivi ua = new UtilityArchivi();
        public ListaListaWebInterventi(Activity activity, List<JObject> items) : base()
        {
            this.activity = activity;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            // Converts IdLavoro to long, throwing when it is absent, JSON null or not numeric.
            return (long)items[position]["IdLavoro"];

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
            view = view ?? activity.LayoutInflater.Inflate(Resource.Layout.rowRicercaWebInterventi, parent, false);
            // Each label is looked up on every call, so the row layout must define all six ids or
            // the assignments below throw.
            TextView lblNumero = view.FindViewById<TextView>(Resource.Id.txt_numero);
            TextView lblData = view.FindViewById<TextView>(Resource.Id.txt_data);
            TextView lblOreI1 = view.FindViewById<TextView>(Resource.Id.txt_oreI1);
            TextView lblRagSoc = view.FindViewById<TextView>(Resource.Id.txt_ragSoc);
            TextView lblApparecchio = view.FindViewById<TextView>(Resource.Id.txt_apparecchio);
            TextView lblComune = view.FindViewById<TextView>(Resource.Id.txt_comune);
            
            if (view != null)
            {
                // Number, date and OreI1 keep their original case; the other three are
                // upper-cased. Each key must be present or ToString throws, and a JSON null shows
                // as empty text.
                lblNumero.Text = items[position]["numero"].ToString();
                lblData.Text = items[position]["data"].ToString();
                lblOreI1.Text = items[position]["OreI1"].ToString();
                lblRagSoc.Text =  items[position]["rag_soc"].ToString().ToUpper();
                lblApparecchio.Text = items[position]["Apparecchio"].ToString().ToUpper();
                lblComune.Text = items[position]["Comune"].ToString().ToUpper();

            }
            return view;
        }

     }


    
}
