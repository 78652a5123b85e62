/*
 * Shows one material line of a site work day per list row and lets the owning activity edit or
 * delete it. GetView fills article, description, unit and quantity and writes the row position
 * into the menu button's Tag. The shared menu handler reads the Tag back, finds the item, and
 * opens a popup whose Edit and Delete entries call the activity with the item's Id.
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
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.Parsing;
using PopupMenu = AndroidX.AppCompat.Widget.PopupMenu;

namespace App.Garvedor.mysql.Resources
{
    public class CantiereGiornataMerceListAdapter : Adapters.ActivityListAdapter<CantiereGiornataMerceListActivity, GiornateCantiereMateriali>
    {
        protected override int ViewLayoutResourceId => Resource.Layout.CantiereGiornataMerceListItem;

        protected override int ContextMenuResourceId => Resource.Menu.ListItemMenuCantiereGiornataMerce;

        public CantiereGiornataMerceListAdapter(CantiereGiornataMerceListActivity activity, IList<GiornateCantiereMateriali> items)
            : base(activity, items)
        {
        }

        /// <summary>
        /// Returns the item's Id at the position, or 0 when the list is null or the position is out
        /// of range.
        /// </summary>
        public override long GetItemId(int position)
        {
            return items?.ElementAtOrDefault(position)?.Id ?? default;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Reuses the recycled row when one is given and inflates the layout only otherwise.
            var itemView = convertView ?? activity.LayoutInflater.Inflate(ViewLayoutResourceId, parent, false);
            var item = items?.ElementAtOrDefault(position);
            // Without an item the row is returned as it came, unbound.
            if (item == null)
            {
                return itemView;
            }

            // Get controls:
            var buttonMenu = itemView.FindViewById<AppCompatButton>(Resource.Id.item_ButtonMenu)!;
            TextView textArticolo = itemView.FindViewById<TextView>(Resource.Id.item_TextArticolo)!;
            TextView textDescrizioneLavorazione = itemView.FindViewById<TextView>(Resource.Id.item_TextDescrizioneLavorazione)!;
            TextView textUnitaDiMisura = itemView.FindViewById<TextView>(Resource.Id.item_TextUnitaDiMisura)!;
            TextView textQuantita = itemView.FindViewById<TextView>(Resource.Id.item_TextQuantita)!;

            //Associa l'evento al click del pulsante con i tre puntini
            buttonMenu.Click -= MenuButtonOnClick;
            // Unsubscribing first keeps a reused button from running the handler more than once
            // per tap.
            buttonMenu.Click += MenuButtonOnClick;
            // Rewritten on each bind so that a recycled button points at the row it now shows.
            buttonMenu.Tag = position.ToString();

            // Impostazione dei campi di visualizzazione dati (a video)
            textArticolo.Text = item.Articolo ?? "";
            textDescrizioneLavorazione.Text = item.descrizionearticolo ?? "";
            textUnitaDiMisura.Text = item.UnitaDiMisura ?? "";
            // Quantita is stored as text. A null value becomes an empty string, is parsed to a
            // double, and is then formatted again for display.
            textQuantita.Text = FormatHelper.FormatDouble(ParseHelper.ParseDoubleOrDefault(item.Quantita ?? ""));

            return itemView;
        }

        protected void MenuButtonOnClick(object? sender, EventArgs eventArgs)
        {
            // Looks the item up again from the Tag. A negative position or a missing item leaves
            // without showing a menu.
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

            // A new popup is created on every tap, so its click handler is attached only once.
            var popupMenu = new PopupMenu(activity, (View)sender!);
            popupMenu.Inflate(ContextMenuResourceId);

            // The handler captures the item resolved above, so each action targets the row that
            // was tapped.
            popupMenu.MenuItemClick += (_, args) =>
            {
                switch (args.Item!.ItemId)
                {
                    case Resource.Id.menuItem_Edit:
                        activity.ActionEdit(item.Id);
                        break;
                    case Resource.Id.menuItem_Delete:
                        activity.ActionDelete(item.Id);
                        break;
                }
            };

            popupMenu.Show();
        }
    }
}
