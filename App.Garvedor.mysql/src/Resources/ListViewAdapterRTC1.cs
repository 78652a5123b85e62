/*
 * Binds a list of RapportoRTC1 records to rows of the rowRicercaRTC layout. Count tells the list
 * view how many rows exist. GetView fills one row per position with the record's date, closed
 * flag, client, appliance and address, next to a fixed bruciatore1 drawable. GetItemId gives the
 * record's Id. The activity is kept only for its LayoutInflater, and the list is the caller's own
 * instance.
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
    public class ListViewAdapterRTC1 : BaseAdapter
    {
        Activity activity;
        List<RapportoRTC1> lstRTC;
        public ListViewAdapterRTC1(Activity activity, List<RapportoRTC1> lstRTC)
        {
            this.activity = activity;
            this.lstRTC = lstRTC;
        }

        public override int Count
        {
            get
            {
                return lstRTC.Count;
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
            return lstRTC[position].Id;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            // re-use an existing view, if one is available
            // otherwise create a new one
            view = view ?? activity.LayoutInflater.Inflate(Resource.Layout.rowRicercaRTC, parent, false);
            // These lookups run on every call, whether the view is recycled or new. An id missing
            // from the layout gives null, and the assignment below then throws.
            TextView lblInter = view.FindViewById<TextView>(Resource.Id.txt_data);
            TextView lblChiu = view.FindViewById<TextView>(Resource.Id.txt_chiu);
            TextView lblRagSoc = view.FindViewById<TextView>(Resource.Id.txt_ragSoc);
            TextView lblApparecchio = view.FindViewById<TextView>(Resource.Id.txt_apparecchio);
            TextView lblComune = view.FindViewById<TextView>(Resource.Id.txt_comune);
            ImageView imgOperazione = view.FindViewById<ImageView>(Resource.Id.imgOperazioneInt);
            // The same drawable is set for every row on every call, so a recycled view never shows
            // a different image. The five texts below are likewise all overwritten.
            imgOperazione.SetImageResource(Resource.Drawable.bruciatore1);
            lblInter.Text = lstRTC[position].DataInterv;
            lblChiu.Text = lstRTC[position].Chiuso;
            lblRagSoc.Text = lstRTC[position].Cliente;
            lblApparecchio.Text = lstRTC[position].Apparecchio;
            lblComune.Text = lstRTC[position].Indirizzo;

            return view;
        }

     }
}
