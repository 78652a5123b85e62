/*
 * Adapter over Newtonsoft JObject rows. It shows the business name in upper case and "via -
 * Comune" on a second line, and takes row ids from each object's IdCliente value.
 */
using Android.Widget;
using Android.Views;
using Android.App;
using System;
using App.Garvedor.Domain;
using App.Garvedor.mysql;
using App.Garvedor.mysql.Resources;
using System.Collections.Generic;
using Android.Content;
using Java.IO;
using Newtonsoft.Json.Linq;

namespace App.Garvedor.mysql.Resources
{
    internal class ListaClientiWeb : BaseAdapter<object>
    {
        private List<JObject> items;

        private Activity activity;

        public ListaClientiWeb(Activity activity, List<JObject> items)
        {
            this.activity = activity;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            // The explicit conversion throws if IdCliente is missing or cannot be converted to a
            // long.
            return (long)items[position]["IdCliente"];
        }

        public override object this[int position] => items[position];

        public override int Count => items.Count;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView ?? activity.LayoutInflater.Inflate(App.Garvedor.mysql.Resource.Layout.clientiweb_list_row, parent, false);

            TextView textViewCliente = view.FindViewById<TextView>(App.Garvedor.mysql.Resource.Id.textViewCliente);
            TextView textViewIndirizzoCliente = view.FindViewById<TextView>(App.Garvedor.mysql.Resource.Id.textViewIndirizzoCliente);

            if (view != null)
            {
                // A missing key gives a null token, and calling ToString on it throws. ToUpper
                // uses the current culture.
                textViewCliente.Text = items[position]["rag_soc"].ToString().ToUpper();
                // For example, via "Via Roma 1" and Comune "Milano" give "Via Roma 1 - Milano".
                textViewIndirizzoCliente.Text = items[position]["via"].ToString() + " - " + items[position]["Comune"].ToString();
            }
            return view;
        }
    }
}
