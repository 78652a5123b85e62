/*
 * Shows a client's machines as rowSchedaCliente rows, one JSON object each: maintenance due text,
 * appliance, analysis due text and an amount. An icon and the amount's colour are chosen from
 * tipomanutenzione. GetItemId reads IdMacchine and the indexer returns the JObject.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;

namespace App.Garvedor.mysql.Resources
{
    class ListaSchedaCliente : BaseAdapter<object>
    {
        List<JObject> items;
        Activity activity;
        public ListaSchedaCliente(Activity activity, List<JObject> items) : base()
        {
            this.activity = activity;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            // Converts IdMacchine to long; an absent, null or non-numeric value throws.
            return (long)items[position]["IdMacchine"];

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
            view = view ?? activity.LayoutInflater.Inflate(Resource.Layout.rowSchedaCliente, parent, false);
            ImageView imgOperazione = view.FindViewById<ImageView>(Resource.Id.imgOperazioneInt);
            TextView lblSchedaImportoGI = view.FindViewById<TextView>(Resource.Id.txtSchedaImportoGI);
            TextView lblSchedaDescrizioneGI = view.FindViewById<TextView>(Resource.Id.txtSchedaDescrizioneGI);
            TextView lblSchedaAnalisi = view.FindViewById<TextView>(Resource.Id.txtSchedaAnalisi);
            TextView lblSchedaManu = view.FindViewById<TextView>(Resource.Id.txtSchedaManu);
            if (view != null)
            {
                // The maintenance due text is shown in txtSchedaDescrizioneGI and the appliance in
                // txtSchedaManu.
                lblSchedaDescrizioneGI.Text = items[position]["scadenzamanutenzione"].ToString().ToUpper();
                lblSchedaManu.Text = items[position]["Apparecchio"].ToString();
                lblSchedaAnalisi.Text = items[position]["scadenzaanalisi"].ToString();
                lblSchedaImportoGI.Text = items[position]["Imp"].ToString().ToUpper();
                // The type is compared as text. "1" gives bruciatore1 with a red amount, "3" gives
                // fiamma with blue, and any other value, an empty one included, gives fuoco with
                // black. Every branch sets both icon and colour, so a recycled row never keeps the
                // earlier ones.
                if (items[position]["tipomanutenzione"].ToString() == "1")
                {
                    imgOperazione.SetImageResource(Resource.Drawable.bruciatore1);
                    lblSchedaImportoGI.SetTextColor(Android.Graphics.Color.ParseColor("#ff0000"));
                } else if (items[position]["tipomanutenzione"].ToString() == "3")
                {
                    imgOperazione.SetImageResource(Resource.Drawable.fiamma);
                    lblSchedaImportoGI.SetTextColor(Android.Graphics.Color.ParseColor("#0000ff"));
                }
                else
                {
                    imgOperazione.SetImageResource(Resource.Drawable.fuoco);
                    lblSchedaImportoGI.SetTextColor(Android.Graphics.Color.ParseColor("#000000"));
                }
            }
            return view;
        }

    }


}
