/*
 * Binds each site intervention to a list row and forwards menu choices to the owning activity.
 * GetView reuses or inflates the row and fills date, customer name and address. It clears the
 * fields it has no value for and sets three sync badges from the Modificato and Sincronizzato
 * flags. The position is kept in the menu button's Tag. The shared click handler parses it to find
 * the item and opens a popup of sync and report actions, each called with the item's Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources;
using AndroidX.AppCompat.Widget;
using AlveRen.Parsing;
using PopupMenu = AndroidX.AppCompat.Widget.PopupMenu;

namespace App.Garvedor.mysql.Resources
{
    public class CantiereLavorazioneListAdapter : Adapters.ActivityListAdapter<CantiereLavorazioneListActivity, Interventi>
    {
        protected override int ViewLayoutResourceId => Resource.Layout.CantiereLavorazioneListItem;

        protected override int ContextMenuResourceId => Resource.Menu.ListItemMenuCantiereLavorazione;

        public CantiereLavorazioneListAdapter(CantiereLavorazioneListActivity activity, IList<Interventi> items)
            : base(activity, items)
        {
        }

        /// <summary>
        /// Returns the item's Id, or 0 when the list is null or the position is past its end.
        /// </summary>
        public override long GetItemId(int position)
        {
            return items?.ElementAtOrDefault(position)?.Id ?? default;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row is refilled; the layout is inflated only when convertView is null.
            var itemView = convertView ?? activity.LayoutInflater.Inflate(ViewLayoutResourceId, parent, false);
            var item = items?.ElementAtOrDefault(position);
            // With no item at the position the row goes back unbound and keeps any earlier
            // content.
            if (item == null)
            {
                return itemView;
            }

            // Get controls:
            var buttonMenu = itemView.FindViewById<AppCompatButton>(Resource.Id.item_ButtonMenu)!;
            TextView textData = itemView.FindViewById<TextView>(Resource.Id.item_TextData)!;
            TextView textNome = itemView.FindViewById<TextView>(Resource.Id.item_TextNome)!;
            TextView textAnagraficaCliente = itemView.FindViewById<TextView>(Resource.Id.item_TextAnagraficaCliente)!;
            TextView textAnagraficaIndirizzo = itemView.FindViewById<TextView>(Resource.Id.item_TextAnagraficaIndirizzo)!;
            TextView textIntervento = itemView.FindViewById<TextView>(Resource.Id.item_TextIntervento)!;
            TextView textOpererionline = itemView.FindViewById<TextView>(Resource.Id.item_TextOperatoreOnline)!;
            TextView textStatusInCoda = itemView.FindViewById<TextView>(Resource.Id.item_TextStatusInCoda)!;
            TextView textStatoSincroOnline = itemView.FindViewById<TextView>(Resource.Id.item_TextStatoSincroOnline)!;
            TextView textStatoSincroOffline = itemView.FindViewById<TextView>(Resource.Id.item_TextStatoSincroOffline)!;

            //Associa l'evento al click del pulsante con i tre puntini
            buttonMenu.Click -= MenuButtonOnClick;
            // Dropping the handler before adding it leaves exactly one subscription on a button
            // that has been recycled.
            buttonMenu.Click += MenuButtonOnClick;
            // The shared handler finds its row only through this Tag, so it is reset on every
            // bind.
            buttonMenu.Tag = position.ToString();

            // Impostazione dei campi di visualizzazione dati (a video)
            textData.Text = item.data ?? "";
            // Nome, Intervento and the operator field are always set to empty. Doing this on every
            // bind keeps a recycled row from showing text left by an earlier bind.
            textNome.Text = "";
            textAnagraficaCliente.Text = item.AnagraficaCliente ?? "";
            textAnagraficaIndirizzo.Text = item.AnagraficaIndirizzo ?? "";
            textIntervento.Text = "";
            textOpererionline.Text = "";
            // The queue badge shows only when Modificato is "1". Sincronizzato then chooses
            // between the online and offline badges. For example, Modificato "1" with
            // Sincronizzato "1" shows the queue and online badges, while any other Modificato
            // value hides all three.
            textStatusInCoda.Visibility = item.Modificato == "1" ? ViewStates.Visible : ViewStates.Gone;
            textStatoSincroOnline.Visibility = item.Modificato == "1" && item.Sincronizzato == "1" ? ViewStates.Visible : ViewStates.Gone;
            textStatoSincroOffline.Visibility = item.Modificato == "1" && item.Sincronizzato != "1" ? ViewStates.Visible : ViewStates.Gone;
          

            return itemView;
        }

        protected void MenuButtonOnClick(object? sender, EventArgs eventArgs)
        {
            // Parses the position stored in the Tag. A negative result, such as the -1 given as
            // the second argument, or a missing item stops the handler.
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

            // The popup is rebuilt and anchored to the tapped button each time, so handlers never
            // accumulate on it.
            var popupMenu = new PopupMenu(activity, (View)sender!);
            popupMenu.Inflate(ContextMenuResourceId);

            // Every entry passes item.Id, taken from the item captured when the menu opened. Menu
            // ids not listed in the switch do nothing.
            popupMenu.MenuItemClick += (_, args) =>
            {
                switch (args.Item!.ItemId)
                {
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
    }
}
