/*
 * Shows listaSMSdettagli entries as rows with a customer name, phone and message, plus a WhatsApp
 * button and an SMS button. GetView writes the row position as text into each button's Tag. The
 * shared click handlers parse that text back, fetch the entry through GetItem and pass it to the
 * PagInvioSms activity's ActionSendWhatsAppMessage or ActionSendSms. Because rows are recycled,
 * each handler is detached before it is attached, and the Tag is rewritten with the current
 * position on every call.
 */
using Android.Views;
using Android.Widget;
using Java.Lang;
using System.Collections.Generic;
using System.Linq;
using static Android.Provider.MediaStore.Audio.Media;
using static Android.Webkit.WebStorage;
using static Android.Widget.Filter;
using Android.Content;
using AndroidX.Core.Content;
using App.Garvedor.mysql.Helper;
using System;
using System.Net.NetworkInformation;
using Android.App;
using App.Garvedor.Domain;
using static Android.Text.Style.TextAppearanceSpan;
using Android.OS;

namespace App.Garvedor.mysql.Resources.value_v21
{
    public class ListViewAdapterlistesmsDettagli : BaseAdapter
    {

        /// <summary>
        /// The concrete activity type is needed because the click handlers call its send methods.
        /// </summary>
        PagInvioSms activity;
        List<listaSMSdettagli> lstlistasmsdettagli;
        UtilityArchivi ua = new UtilityArchivi();

        public ListViewAdapterlistesmsDettagli(PagInvioSms activity, List<listaSMSdettagli> lstlistasmsdettagli)
        {
            this.activity = activity;
            this.lstlistasmsdettagli = lstlistasmsdettagli;
        }

        public override int Count => lstlistasmsdettagli.Count;

        public override Java.Lang.Object GetItem(int position)
        {
            // ElementAtOrDefault gives null for a position outside the list, so the holder then
            // carries null instead of throwing. For example, position 5 in a 3-entry list. A null
            // list also yields a null value.
            return new JavaObjectHolder<listaSMSdettagli>(lstlistasmsdettagli?.ElementAtOrDefault(position));
        }

        public override long GetItemId(int position)
        {
            // Unlike GetItem, this indexes the list directly, so an out-of-range position throws.
            return lstlistasmsdettagli[position].ID;
        }

        protected void ButtonWhatsAppOnClick(object sender, EventArgs eventArgs)
        {
            int position = -1;
            // The Tag holds the position text written in GetView. For example, "2" for the third
            // row parses back to 2.
            int.TryParse(((sender as ImageButton).Tag).ToString(), out position);
            // Only a non-negative position reaches the activity. The entry is unwrapped from its
            // holder, and a null holder value is passed on as null.
            if (position >= 0)
                activity.ActionSendWhatsAppMessage((GetItem(position) as JavaObjectHolder<listaSMSdettagli>)?.Value);
        }

        protected void ButtonSmsOnClick(object sender, EventArgs eventArgs)
        {
            int position = -1;
            int.TryParse(((sender as ImageButton).Tag).ToString(), out position);
            if (position >= 0)
                activity.ActionSendSms((GetItem(position) as JavaObjectHolder<listaSMSdettagli>)?.Value);
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView ?? activity.LayoutInflater.Inflate(Resource.Layout.listview_dettaglisms, parent, false);
            var textViewNomeCliente = view.FindViewById<TextView>(Resource.Id.txtViewNomeCliente);
            var textViewTelefono = view.FindViewById<TextView>(Resource.Id.txtViewTelefono);
            var textViewMessaggioCliente = view.FindViewById<TextView>(Resource.Id.txtViewMessaggioCliente);

            // Missing fields are shown as empty text through the ?? "" fallbacks below.
            var item = lstlistasmsdettagli[position];
            textViewNomeCliente.Text = item.nomecliente ?? "";
            textViewTelefono.Text = item.telefono ?? "";
            textViewMessaggioCliente.Text = item.Messaggiocliente ?? "";

            //wahtsapp
            var btnWhatsApp = view.FindViewById<ImageButton>(Resource.Id.btninoltraWhatsApppredefinito);
            // Removing the handler before adding it keeps exactly one subscription on a recycled
            // button. Without this, each reuse would add another handler and one tap would send
            // the message several times.
            btnWhatsApp.Click -= ButtonWhatsAppOnClick;
            btnWhatsApp.Click += ButtonWhatsAppOnClick;
            // One handler serves every row, so the row's position travels in the Tag.
            btnWhatsApp.Tag = position.ToString();

            var btnMsg = view.FindViewById<ImageButton>(Resource.Id.btninoltramessaggiopredefinito);
            btnMsg.Click -= ButtonSmsOnClick;
            btnMsg.Click += ButtonSmsOnClick;
            btnMsg.Tag = position.ToString();

            return view;
        }

    }
}
