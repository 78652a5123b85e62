/*
 * Shows listaSMS entries as list rows, each with the list's date and name, using the
 * listview_listesms layout. Count and GetItemId come straight from the list passed to the
 * adapter's constructor. GetView fills a row from the entry at the requested position, reusing a
 * recycled view when one is offered.
 */
using Android.Views;
using Android.Widget;
using Java.Lang;
using System.Collections.Generic;
using static Android.Provider.MediaStore.Audio.Media;
using static Android.Webkit.WebStorage;
using static Android.Widget.Filter;
using Android.Text;
using Android.Graphics;
using Android.Runtime;
using AndroidX.AppCompat.App;
using App.Garvedor.Domain;
using Android.App;

namespace App.Garvedor.mysql.Resources.value_v21
{
    internal class ListeSMS
    {
    }

    public class listeSMSViewHolder : Java.Lang.Object
    {
        // Declare your individual widgets here
        public TextView txtDatalistasms { get; set; }
        public TextView txtNomeLista { get; set; }
    }

    public class ListViewAdapterlistesms : BaseAdapter
    {

        Activity activity;
        /// <summary>
        /// This is the caller's own list, held by reference. Every position passed in must lie in
        /// 0..Count-1, or indexing throws.
        /// </summary>
        List<listaSMS> lstlistasms;
        UtilityArchivi ua = new UtilityArchivi();

        public ListViewAdapterlistesms(Activity activity, List<listaSMS> lstlistasms)
        {
            this.activity = activity;
            this.lstlistasms = lstlistasms;
        }

        public override int Count
        {
            get { return lstlistasms.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            // The row id is the entry's ID, so duplicate IDs give duplicate row ids.
            return lstlistasms[position].ID;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView; // re-use an existing view, if one is available
            if (view == null) // otherwise create a new one
                view = activity.LayoutInflater.Inflate(Resource.Layout.listview_listesms, parent, false);

            // Both text views are looked up again on each call, since no holder is stored on the
            // view.
            var textViewDatalistasms = view.FindViewById<TextView>(Resource.Id.txtViewDatalistasms);
            var textViewNomeLista = view.FindViewById<TextView>(Resource.Id.txtViewNomelistasms);

            // Both fields are overwritten each time, so a recycled row shows only the current
            // entry.
            textViewDatalistasms.Text = lstlistasms[position].Data;
            textViewNomeLista.Text = lstlistasms[position].NomeLista;

            return view;
        }

    }

}
