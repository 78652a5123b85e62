/*
 * Binds a list of RapportoRTC2 records to rows of the rowRicercaRTC2 layout, showing each record's
 * date, closed flag, client, appliance and address beside a fixed fiamma drawable. Count sets how
 * many rows the list view requests, GetView fills the row for one position, and GetItemId returns
 * the record's Id. The activity is used only for its LayoutInflater.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.App;
using App.Garvedor.Domain;



namespace App.Garvedor.mysql.Resources
{
    public class ListViewAdapterRTC2 : BaseAdapter
    {
        Activity activity;
        List<RapportoRTC2> lstRTC2;
        public ListViewAdapterRTC2(Activity activity, List<RapportoRTC2> lstRTC2)
        {
            this.activity = activity;
            this.lstRTC2 = lstRTC2;
        }

        public override int Count
        {
            get
            {
                return lstRTC2.Count;
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            // Indexes the list directly, so a position outside 0 to Count minus one throws
            // ArgumentOutOfRangeException.
            return lstRTC2[position].Id;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            // re-use an existing view, if one is available
            // otherwise create a new one
            view = view ?? activity.LayoutInflater.Inflate(Resource.Layout.rowRicercaRTC2, parent, false);
            // Each label is looked up again on every call. If the layout lacks one of these ids,
            // FindViewById returns null and the assignment below throws.
            TextView lblInter = view.FindViewById<TextView>(Resource.Id.txt_data);
            TextView lblChiu = view.FindViewById<TextView>(Resource.Id.txt_chiu);
            TextView lblRagSoc = view.FindViewById<TextView>(Resource.Id.txt_ragSoc);
            TextView lblApparecchio = view.FindViewById<TextView>(Resource.Id.txt_apparecchio);
            TextView lblComune = view.FindViewById<TextView>(Resource.Id.txt_comune);
            ImageView imgOperazione = view.FindViewById<ImageView>(Resource.Id.imgOperazioneInt);
            // The same drawable is set for every row on every call, so a recycled view never shows
            // another image. All five texts below are overwritten too, which keeps earlier values
            // from lingering.
            imgOperazione.SetImageResource(Resource.Drawable.fiamma);
            lblInter.Text = lstRTC2[position].DataInterv;
            lblChiu.Text = lstRTC2[position].Chiuso;
            lblRagSoc.Text = lstRTC2[position].Cliente;
            lblApparecchio.Text = lstRTC2[position].Apparecchio;
            lblComune.Text = lstRTC2[position].Indirizzo;

            return view;
        }

     }
}
