/*
 * Shows supplier JSON objects in rowRicercaWebFornitori rows: the company name from RAG_SOC in
 * upper case, and an address line joining INDIRIZZO and LOCALITA with " - ". The indexer returns
 * the JObject for a position. GetItemId converts its IDfornitore field to long and throws when the
 * field is absent, null or not numeric.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;

namespace App.Garvedor.mysql.Resources
{
    class ListaListaWebAnaFornitori : BaseAdapter<object>
    {
        List<JObject> items;
        Activity activity;
        public ListaListaWebAnaFornitori(Activity activity, List<JObject> items) : base()
        {
            this.activity = activity;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            return (long)items[position]["IDfornitore"];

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
            view = view ?? activity.LayoutInflater.Inflate(Resource.Layout.rowRicercaWebFornitori, parent, false);
            TextView lblRagSoc = view.FindViewById<TextView>(Resource.Id.text_ragsoc);
            TextView lblIndirizzo = view.FindViewById<TextView>(Resource.Id.text_indirizzo);
            if (view != null)
            {
                lblRagSoc.Text = items[position]["RAG_SOC"].ToString().ToUpper();
                // Both keys must exist in every object: a missing one yields a null token and
                // ToString throws, while a JSON null prints as empty text.
                lblIndirizzo.Text = items[position]["INDIRIZZO"].ToString() + " - " + items[position]["LOCALITA"].ToString();
            }


            return view;
        }
        
    }


}
