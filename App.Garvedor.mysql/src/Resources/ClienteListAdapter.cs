/*
 * Lists Rubrica contacts in rows showing the business name, the address, "cap comune provincia"
 * and the modified/synchronized flags. Each row's button Tag holds its position. ButtonMenuOnClick
 * parses that position into the shared activeItemPosition field and opens a popup menu.
 * MenuItemOnClick then looks the item up through that field.
 */
using Android.Widget;
using Android.Views;
using Android.App;
using System;
using App.Garvedor.mysql;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources;
using System.Collections.Generic;
using Android.Content;
using Java.IO;
using AndroidX.AppCompat.Widget;
using App.Garvedor.mysql.Helper;
using System.Linq;


namespace App.Garvedor.mysql.Resources
{
    /// <summary>
    /// Contact list adapter over a copy of the items taken at construction.
    /// </summary>
    public class ClienteListAdapter : BaseAdapter
    {
        #region ListAdapter

        protected Activity activity;
        protected IReadOnlyList<Rubrica> items;

        /// <summary>
        /// Shared by every row: the latest button tap overwrites it, and MenuItemOnClick reads it.
        /// </summary>
        protected int activeItemPosition;

        public ClienteListAdapter(Activity activity, IEnumerable<Rubrica> items)
        {
            this.activity = activity ?? throw new ArgumentNullException(nameof(activity));
            // ToList copies the items, so later changes to the source are not seen. A null
            // sequence throws in ToList.
            this.items = items.ToList() ?? new List<Rubrica>();
        }

        public override int Count => items?.Count ?? 0;

        protected int ViewLayoutResourceId => Resource.Layout.clienti_list_row;
        protected int ContextMenuResourceId => Resource.Menu.cliente_list_item_context_menu;

        public override Java.Lang.Object GetItem(int position)
        {
            return new JavaObjectHolder<Rubrica>(items?.ElementAtOrDefault(position));
        }

        public override long GetItemId(int position)
        {
            return items?.ElementAtOrDefault(position)?.Id ?? 0;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? activity.LayoutInflater.Inflate(ViewLayoutResourceId, parent, attachToRoot: false);

            var item = items?.ElementAtOrDefault(position);
            if (item == null)
                return view;


            var popupMenuButton = view.FindViewById<AppCompatButton>(Resource.Id.ButtonPopupMenu);
            // Removing the handler before adding it keeps a recycled button from opening one menu
            // per past bind.
            popupMenuButton.Click -= ButtonMenuOnClick;
            popupMenuButton.Click += ButtonMenuOnClick;
            popupMenuButton.Tag = position.ToString();


            var lblSAconRagioneSociale = view.FindViewById<TextView>(Resource.Id.lblSAconRagioneSociale);
            var lblOggettoIndirizzo = view.FindViewById<TextView>(Resource.Id.lblOggettoIndirizzo);
            var lblOggettoComuneCapProv = view.FindViewById<TextView>(Resource.Id.lblOggettoComuneCapProv);

            var flgModificato = view.FindViewById<TextView>(Resource.Id.flgModificato);
            var flgSincronizzato = view.FindViewById<TextView>(Resource.Id.flgSincronizzato);
            var flgNonSincronizzato = view.FindViewById<TextView>(Resource.Id.flgNonSincronizzato);


            lblSAconRagioneSociale.Text = item.Rag_Soc;
            lblOggettoIndirizzo.Text = item.Indirizzo;
            // String concatenation turns null parts into empty text, so a missing Cap gives a
            // leading space.
            lblOggettoComuneCapProv.Text = item.Cap + " " + item.Comune + " " + item.Provincia;

            // Modificato, sincronizzato
            flgModificato.Visibility = item.Modificato == "1" ? ViewStates.Visible : ViewStates.Gone;
            flgSincronizzato.Visibility = item.Modificato == "1" && item.Sincronizzato == "1" ? ViewStates.Visible : ViewStates.Gone;
            flgNonSincronizzato.Visibility = item.Modificato == "1" && item.Sincronizzato != "1" ? ViewStates.Visible : ViewStates.Gone;


            return view;
        }

        protected void ButtonMenuOnClick(object sender, EventArgs eventArgs)
        {
            // TryParse writes straight into the field. On failure it stores 0 before returning,
            // which replaces the previously saved position.
            if (!int.TryParse(((AppCompatButton)sender)?.Tag?.ToString(), out activeItemPosition))
                return;

            if (activeItemPosition < 0)
                return;

            var popupMenu = new AndroidX.AppCompat.Widget.PopupMenu(activity, (View)sender);
            popupMenu.Inflate(ContextMenuResourceId);
            // Each tap builds a new popup with MenuItemOnClick attached, so no handler builds up
            // on a reused menu.
            popupMenu.MenuItemClick += MenuItemOnClick;
            popupMenu.Show();
        }

        protected void MenuItemOnClick(object sender, AndroidX.AppCompat.Widget.PopupMenu.MenuItemClickEventArgs eventArgs)
        {
            // A negative or out-of-range saved position gives a null item.
            var item = activeItemPosition >= 0 ? items?.ElementAtOrDefault(activeItemPosition) : null;
        }

        #endregion ListAdapter
    }
}
