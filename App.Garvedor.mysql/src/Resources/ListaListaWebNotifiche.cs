/*
 * Shows notification JSON objects in rowRicercaNotifiche rows with call date, time, note,
 * technician and annotation text. An icon's visibility follows the blocco field. GetItemId reads
 * IDagenda and the indexer returns the JObject.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;

namespace App.Garvedor.mysql.Resources
{
    class ListaListaWebNotifiche : BaseAdapter<object>
    {
        List<JObject> items;
        Activity activity;
        UtilityArchivi ua = new UtilityArchivi();
        public ListaListaWebNotifiche(Activity activity, List<JObject> items) : base()
        {
            this.activity = activity;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            return (long)items[position]["IDagenda"];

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
            view = view ?? activity.LayoutInflater.Inflate(Resource.Layout.rowRicercaNotifiche, parent, false);
            TextView lblData = view.FindViewById<TextView>(Resource.Id.txt_data);
            TextView lblOra = view.FindViewById<TextView>(Resource.Id.txt_ora);
            // The Annota text goes in txt_nominativo and the Annotazione text in txt_indirizzo, so
            // the label ids do not name their content.
            TextView lblAnnota= view.FindViewById<TextView>(Resource.Id.txt_nominativo);
            TextView lblTecnico = view.FindViewById<TextView>(Resource.Id.txt_tecnico);
            TextView lblIndirizzo = view.FindViewById<TextView>(Resource.Id.txt_indirizzo);
            ImageView imgBlocco = view.FindViewById<ImageView>(Resource.Id.imgBloccoNotifica);
            if (view != null)
            {
                lblData.Text = items[position]["DataChiamata"].ToString();
                // The data field fills the time label, while DataChiamata fills the date label.
                lblOra.Text = items[position]["data"].ToString();
                lblAnnota.Text = items[position]["Annota"].ToString().ToUpper();
                lblTecnico.Text = items[position]["Tecnico"].ToString().ToUpper();
                lblIndirizzo.Text = items[position]["Annotazione"].ToString().ToUpper();
                // A JSON boolean false prints as False, so only that value shows the icon; true,
                // other text or a JSON null hides it. Both branches set visibility, so a recycled
                // view does not keep the previous row's state.
                if (items[position]["blocco"].ToString()=="False")
                {
                    imgBlocco.Visibility = ViewStates.Visible;
                }
                else
                {
                    imgBlocco.Visibility = ViewStates.Gone;
                }
            }
            return view;
        }

     }


    
}
