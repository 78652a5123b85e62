/*
 * Shows a client's documents from JSON objects in rowSchedaClienteTecnico rows with number, date
 * and total. Objects carrying IdConsuntivo are labelled Preventivo; the rest keep the layout's own
 * document label. GetItemId takes IdConsuntivo when present and IDFattura otherwise, so both kinds
 * can share one list.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;

namespace App.Garvedor.mysql.Resources
{
    class ListaSchedaClienteFatture : BaseAdapter<object>
    {
        List<JObject> items;
        Activity activity;
        UtilityArchivi ua = new UtilityArchivi();

        public ListaSchedaClienteFatture(Activity activity, List<JObject> items) : base()
        {
            this.activity = activity;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            // The null test catches only a missing key. A key present with a JSON null value
            // passes it, and the cast to long then throws.
            if (items[position]["IdConsuntivo"] != null)
            {
                return (long)items[position]["IdConsuntivo"];
            }
            else
            {
                return (long)items[position]["IDFattura"];

            }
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
            view = view ?? activity.LayoutInflater.Inflate(Resource.Layout.rowSchedaClienteTecnico, parent, false);
            TextView lblNumero = view.FindViewById<TextView>(Resource.Id.txt_numero);
            TextView lblData = view.FindViewById<TextView>(Resource.Id.txt_data);
            TextView lblTotale = view.FindViewById<TextView>(Resource.Id.txt_totale);
            TextView lblNomeDoc = view.FindViewById<TextView>(Resource.Id.txt_nomeDoc);
            // Tag is null only on a freshly inflated view, so the text saved here is the layout's
            // original label. Recycled views keep the tag from their first use.
            if (lblNomeDoc.Tag == null)
            {
                lblNomeDoc.Tag = new Java.Lang.String(lblNomeDoc.Text);
            }
            if (view != null)
            {
                lblNumero.Text = items[position]["numero"].ToString().ToUpper();
                lblData.Text = items[position]["Data"].ToString();
                // Two decimals with the dot turned into a comma: under a culture using a dot, 89.9
                // becomes 89,90.
                lblTotale.Text = String.Format("{0:F2}", items[position]["totale"]).Replace(".",",");
            }
            // Quotes set the label; invoice rows get back the layout text kept in the label's tag.
            if (items[position]["IdConsuntivo"] != null)
            {
                lblNomeDoc.Text = "Preventivo";
            }
            else
            {
                lblNomeDoc.Text = lblNomeDoc.Tag.ToString();
            }
            return view;
        }

    }


 }
