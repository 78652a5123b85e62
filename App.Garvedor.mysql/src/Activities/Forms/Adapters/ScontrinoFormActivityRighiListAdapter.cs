/*
 * Lists ScontriniDettagli rows for ScontrinoFormActivity, showing description, quantity,
 * IdReparto, the matching tbIva labels and computed amounts, with an options popup for edit and
 * delete. The tbIva map given by the caller supplies only the text labels. The rate used for the
 * amounts is requested from the activity per IdReparto, so both sources must agree for a row to be
 * consistent. Row ids and popup actions identify items by IdOffline rather than by position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Newtonsoft.Json;

using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using AlveRen;
using AlveRen.Parsing;
using AlveRen.GarveDor.Domain.Helpers;

using App.Garvedor.Domain;

using App.Garvedor.mysql.Adapters;

namespace App.Garvedor.mysql.Activities.Forms.Adapters
{
    public class ScontrinoFormActivityRighiListAdapter : ActivityListAdapter<ScontrinoFormActivity, ScontriniDettagli>
    {

        override protected int ViewLayoutResourceId => Resource.Layout.ListViewItemScontriniDettagli_Simple;

        override protected int MenuButtonResourceId => Resource.Id.buttonOptions;

        override protected int ContextMenuResourceId => Resource.Menu.ListViewItemScontriniDettagli_Context;

        /// <summary>
        /// Keyed by IdReparto. The empty instance is replaced by the dictionary the constructor
        /// receives, so the caller owns it, and later changes to it appear on the next bind.
        /// </summary>
        protected Dictionary<int, tbIva> idRepartoIdToCodiceIvaMap = new Dictionary<int, tbIva>();


        public ScontrinoFormActivityRighiListAdapter(
            ScontrinoFormActivity activity,
            IList<ScontriniDettagli> items,
            Dictionary<int, tbIva> idRepartoIdToCodiceIvaMap
        ) : base(activity, items)
        {
            this.idRepartoIdToCodiceIvaMap = idRepartoIdToCodiceIvaMap;
        }


        /// <summary>
        /// Returns the row's IdOffline as its id, or 0 when the list is null or the position is out
        /// of range.
        /// </summary>
        public override long GetItemId(int position)
        {
            return items?.ElementAtOrDefault(position)?.IdOffline ?? 0;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var result = convertView ?? Activity.LayoutInflater.Inflate(ViewLayoutResourceId, parent, false);

            var item = items?.ElementAtOrDefault(position);
            if (item == null)
            {
                return result;
            }

            var buttonMenu = result.FindViewById<AndroidX.AppCompat.Widget.AppCompatButton>(MenuButtonResourceId);
            if (buttonMenu != null)
            {
                buttonMenu.Click -= MenuButtonOnClick;
                buttonMenu.Click += MenuButtonOnClick;
                buttonMenu.Tag = position.ToString();
            }

            var textViewDescrizione = result.FindViewById<TextView>(Resource.Id.textViewDescrizione);
            var textViewQuantita = result.FindViewById<TextView>(Resource.Id.textViewQuantita);
            var textViewDescrizioneReparto = result.FindViewById<TextView>(Resource.Id.textViewDescrizioneReparto);
            var textViewDescrizioneIva = result.FindViewById<TextView>(Resource.Id.textViewDescrizioneIva);
            var textViewImponibile = result.FindViewById<TextView>(Resource.Id.textViewImponibile);
            var textViewPrezzo = result.FindViewById<TextView>(Resource.Id.textViewPrezzo);
            var textViewTotaleImponibile = result.FindViewById<TextView>(Resource.Id.textViewTotaleImponibile);
            var textViewTotaleIva = result.FindViewById<TextView>(Resource.Id.textViewTotaleIva);
            var textViewIdReparto = result.FindViewById<TextView>(Resource.Id.textViewIdReparto);

            // An IdReparto that is missing from the map gets a blank tbIva, so the label fields
            // fall back to that object's defaults instead of TryGetValue's lookup throwing.
            var itemIva = idRepartoIdToCodiceIvaMap.TryGetValue(item.IdReparto, out var it) ? it : new tbIva();

            textViewDescrizione.Text = item.Descrizione ?? "";
            textViewQuantita.Text = FormatHelper.FormatQuantity(item.Quantita);
            
            // The rate comes from the activity, not from itemIva, so the amounts follow the
            // activity's lookup even when the map lacks this IdReparto.
            var aliquotaIva = Activity.GetAliquotaIvaByIdReparto(item.IdReparto);

            // Amounts are requested with 2 decimals and MidpointRounding.AwayFromZero, under which
            // 0.125 rounds to 0.13 and -0.125 to -0.13, not to the banker's 0.12.
            textViewImponibile.Text = FormatHelper.FormatMoneyAmount(
                item.GetImponibile(aliquotaIva, true, 2, MidpointRounding.AwayFromZero)
            );

            textViewPrezzo.Text = FormatHelper.FormatMoneyAmount(item.Prezzo);

            textViewTotaleImponibile.Text = FormatHelper.FormatMoneyAmount(
                item.GetTotaleImponibile(aliquotaIva, true, 2, MidpointRounding.AwayFromZero)
            );

            // GetTotaleIvaInclusa takes no rate argument, so this total does not depend on
            // aliquotaIva, unlike the two taxable figures above.
            textViewTotaleIva.Text = FormatHelper.FormatMoneyAmount(
                item.GetTotaleIvaInclusa(true, 2, MidpointRounding.AwayFromZero)
            );

            textViewIdReparto.Text = item.IdReparto.ToString();
            textViewDescrizioneIva.Text = itemIva.Iva;
            textViewDescrizioneReparto.Text = itemIva.DescrizioneIva ?? "";

            return result;
        }


        protected void MenuButtonOnClick(object sender, EventArgs eventArgs)
        {
            // A missing or non-numeric tag parses to -1 and ends the click.
            int position = Parser.ParseInt32(((Button)sender).Tag?.ToString() ?? "", -1);
            if (position < 0) {
                return;
            }

            // The item is resolved when the button is tapped, and its IdOffline is what the chosen
            // action receives.
            var item = items?.ElementAtOrDefault(position);
            if (item == null)
            {
                return;
            }

            var popup = new AndroidX.AppCompat.Widget.PopupMenu(Context, (View)sender);

            popup.Inflate(ContextMenuResourceId);

            popup.MenuItemClick += (a, e) => {
                switch (e.Item.ItemId) {

                    case Resource.Id.action_delete:
                        Activity.ActionDeleteRigo(item.IdOffline);
                        break;

                    case Resource.Id.action_edit:
                        Activity.ActionEditRigo(item.IdOffline);
                        break;
                }

            };

            popup.Show();
        }

    }

}
