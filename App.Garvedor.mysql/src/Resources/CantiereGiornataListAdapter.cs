/*
 * Binds each work-day entry of a site to a list row and sends the row's two buttons back to the
 * owning activity. GetView reuses or inflates the row layout, fills the texts and status badges
 * from the item, and writes the row position into each button's Tag. The shared click handlers
 * read that Tag back to find the item again. The menu button opens a popup whose choices call the
 * activity's action methods, while the arrival button calls ActionSetDatiArrivo directly. The
 * items list and the activity are not declared here and come from the base adapter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources;
using Java.Util;
using AndroidX.AppCompat.Widget;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.Parsing;
using PopupMenu = AndroidX.AppCompat.Widget.PopupMenu;

namespace App.Garvedor.mysql.Resources
{
    public class CantiereGiornataListAdapter : Adapters.ActivityListAdapter<CantiereGiornataListActivity, GiornateCantiere>
    {
        protected override int ViewLayoutResourceId => Resource.Layout.CantiereGiornataListItem;

        protected override int ContextMenuResourceId => Resource.Menu.ListItemMenuCantiereGiornata;

        public CantiereGiornataListAdapter(CantiereGiornataListActivity activity, IList<GiornateCantiere> items)
            : base(activity, items)
        {
        }

        /// <summary>
        /// Returns the item's Id, or 0 when the list is null or the position falls outside it.
        /// </summary>
        public override long GetItemId(int position)
        {
            return items?.ElementAtOrDefault(position)?.Id ?? default;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row arrives as convertView and is refilled; a new row is inflated only
            // when there is none to reuse.
            var itemView = convertView ?? activity.LayoutInflater.Inflate(ViewLayoutResourceId, parent, false);
            var item = items?.ElementAtOrDefault(position);
            // When there is no item the row is returned unbound, so a recycled view keeps what it
            // showed before.
            if (item == null)
            {
                return itemView;
            }

            // Get controls:
            var buttonMenu = itemView.FindViewById<AppCompatButton>(Resource.Id.item_ButtonMenu)!;
            var buttonArrivo = itemView.FindViewById<AppCompatButton>(Resource.Id.item_ButtonArrivo)!;
            TextView textStarDate = itemView.FindViewById<TextView>(Resource.Id.item_TextData)!;
            TextView textCantiere = itemView.FindViewById<TextView>(Resource.Id.item_TextAnagraficaCliente)!;
            TextView textindirizzo = itemView.FindViewById<TextView>(Resource.Id.item_TextAnagraficaIndirizzo)!;
            TextView textoreLavorazionicantiere = itemView.FindViewById<TextView>(Resource.Id.item_TextIntervento)!;
            TextView textOreResidue = itemView.FindViewById<TextView>(Resource.Id.item_TextOperatoreOnline)!;
            TextView textStatusInCoda = itemView.FindViewById<TextView>(Resource.Id.item_TextStatusInCoda)!;
            TextView textStatoSincroOnline = itemView.FindViewById<TextView>(Resource.Id.item_TextStatoSincroOnline)!;
            TextView textStatoSincroOffline = itemView.FindViewById<TextView>(Resource.Id.item_TextStatoSincroOffline)!;
            TextView textOraArrivo = itemView.FindViewById<TextView>(Resource.Id.item_TextOraArrivo)!;

            //Associa l'evento al click del pulsante con i tre puntini
            buttonMenu.Click -= MenuButtonOnClick;
            // Removing before adding keeps one subscription per button. A recycled row already
            // carries the handler, and without the removal one tap would run the handler once for
            // every past bind.
            buttonMenu.Click += MenuButtonOnClick;
            // Every row shares the same handler, so the position travels in the Tag. It is
            // rewritten on each bind because a recycled button may still hold another row's
            // position.
            buttonMenu.Tag = position.ToString();

            //Associa l'evento al click del pulsante di arrivo
            buttonArrivo.Click -= ArrivoButtonOnClick;
            buttonArrivo.Click += ArrivoButtonOnClick;
            buttonArrivo.Tag = position.ToString();

            // Impostazione dei campi di visualizzazione dati (a video)
            textStarDate.Text = item.StartDate ?? "";
            textCantiere.Text = item.Cantiere ?? "";
            textindirizzo.Text = item.indirizzo ?? "";
            textoreLavorazionicantiere.Text = item.oreLavorazionicantiere ?? "";
            textOreResidue.Text = item.OreResidue ?? "";
            // The badges follow two flags compared with "1". Modificato "1" shows the queue badge,
            // and Sincronizzato then picks online or offline. For example, Modificato "1" with
            // Sincronizzato "0" shows the queue and offline badges, while Modificato "0" hides all
            // three.
            textStatusInCoda.Visibility = item.Modificato == "1" ? ViewStates.Visible : ViewStates.Gone;
            textStatoSincroOnline.Visibility = item.Modificato == "1" && item.Sincronizzato == "1" ? ViewStates.Visible : ViewStates.Gone;
            textStatoSincroOffline.Visibility = item.Modificato == "1" && item.Sincronizzato != "1" ? ViewStates.Visible : ViewStates.Gone;
            // OraArrivo is read as a 24-hour "HH:mm" time with the invariant culture and written
            // back in the same pattern, so "14:05" stays "14:05". When no value is parsed the
            // field is blanked.
            var oraArrivo = Parser.ParseNullableDateTime(item.OraArrivo, "HH:mm", CultureInfo.InvariantCulture);
            textOraArrivo.Text = oraArrivo.HasValue ? oraArrivo.Value.ToString("HH:mm") : string.Empty;

            return itemView;
        }

        protected void MenuButtonOnClick(object? sender, EventArgs eventArgs)
        {
            // Recovers the row from the Tag set in GetView. A negative value, such as the -1
            // passed as the second argument, ends the handler here.
            int position = Parser.ParseInt32(((View)sender!).Tag?.ToString() ?? "", -1);
            if (position < 0)
            {
                return;
            }
            var item = items?.ElementAtOrDefault(position);
            if (item == null)
            {
                return;
            }

            // A new popup is built on each tap and anchored to the tapped button, so its click
            // handler is attached only once.
            var popupMenu = new PopupMenu(activity, (View)sender!);
            popupMenu.Inflate(ContextMenuResourceId);

            // The lambda captures the item found when the menu opened. The materials entry passes
            // IdGiornata while every other entry passes Id, and choices not listed do nothing.
            popupMenu.MenuItemClick += (_, args) =>
            {
                switch (args.Item!.ItemId)
                {
                    case Resource.Id.menuItem_Materiali:
                        activity.ActionMerce(item.IdGiornata);
                        break;
                    case Resource.Id.menuItem_Sincronizza:
                        activity.ActionSincronizza(item.Id);
                        break;
                    case Resource.Id.menuItem_SaveAndOpen:
                        activity.ActionSaveReportAndOpen(item.Id);
                        break;
                    case Resource.Id.menuItem_SaveAndShare:
                        activity.ActionSaveReportAndShare(item.Id);
                        break;
                    case Resource.Id.menuItem_SaveAndSendByEmail:
                        activity.ActionSaveReportAndSendByEmail(item.Id);
                        break;
                    case Resource.Id.menuItem_SaveNoAction:
                        activity.ActionSaveReport(item.Id);
                        break;
                }
            };

            popupMenu.Show();
        }

         protected void ArrivoButtonOnClick(object? sender, EventArgs eventArgs)
        {
            int position = Parser.ParseInt32(((View)sender!).Tag?.ToString() ?? "", -1);
            if (position < 0)
            {
                return;
            }
            var item = items?.ElementAtOrDefault(position);
            if (item == null)
            {
                return;
            }
 
           // IdGiornata is turned into an int, with 0 as the second argument, before being handed
           // to the activity.
           activity.ActionSetDatiArrivo(Parser.ParseInt32(item.IdGiornata, 0));
           
        }

    }
}
