/*
 * Shows gas supplier JSON objects using the same rowRicercaWebFornitori row layout as plain
 * suppliers, but reads nome, via and citta. The indexer returns the JObject, and GetItemId
 * converts IDfornitoregas to long.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;

namespace App.Garvedor.mysql.Resources
{
    class ListaListaWebAnaFornitoriGas : BaseAdapter<object>
    {
        List<JObject> items;
        Activity activity;
        public ListaListaWebAnaFornitoriGas(Activity activity, List<JObject> items) : base()
        {
            this.activity = activity;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            // The conversion throws when IDfornitoregas is absent, JSON null or not numeric.
            return (long)items[position]["IDfornitoregas"];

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
                lblRagSoc.Text = items[position]["nome"].ToString().ToUpper();
                // Builds a "street - city" line. An absent key makes ToString throw, so every
                // object needs via and citta as well as nome.
                lblIndirizzo.Text = items[position]["via"].ToString() + " - " + items[position]["citta"].ToString();
            }


            return view;
        }
        
    }


}
