/*
 * Binds a list of Utente records to an Android list widget, one row per entry, using the
 * listview_utenti layout. Count and GetItemId read straight from the list given to the
 * constructor. GetView fills four text fields of a row from the entry at the requested position.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Helper;
using Java.Lang;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace App.Garvedor.mysql.Resources.value_v21
{
    public class ListViewAdapter : BaseAdapter
    {

        Activity activity;
        /// <summary>
        /// This is the caller's own list, not a copy. Count, GetItemId and GetView all index into
        /// it, so a position must lie in 0..Count-1.
        /// </summary>
        List<Utente> lstUtente;

        public ListViewAdapter(Activity activity, List<Utente> lstUtente)
        {
            this.activity = activity;
            this.lstUtente = lstUtente;
        }

        public override int Count
        {
            get { return lstUtente.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            // The row id is the entry's own Id, so two entries sharing an Id report the same row
            // id.
            return lstUtente[position].Id;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView; // re-use an existing view, if one is available
            if (view == null) // otherwise create a new one
                view = activity.LayoutInflater.Inflate(Resource.Layout.listview_utenti, parent, false);

            // The four lookups run on every call, including for recycled rows, because no view
            // holder is cached.
            var textViewUser = view.FindViewById<TextView>(Resource.Id.txtViewuser);
            var textViewPassword = view.FindViewById<TextView>(Resource.Id.txtViewpassword);
            var textViewDominio = view.FindViewById<TextView>(Resource.Id.txtViewdominio);
            var textViewpIvaAttivazione = view.FindViewById<TextView>(Resource.Id.txtViewpIvaAttivazione);
            // Every field is overwritten on each call, so a recycled row never keeps text from the
            // entry it showed before.
            textViewUser.Text = lstUtente[position].User;
            textViewPassword.Text = lstUtente[position].Password;
            textViewDominio.Text = lstUtente[position].Dominio;
            textViewpIvaAttivazione.Text = lstUtente[position].PIvaAttivazione;
            return view;
        }
    }
}
