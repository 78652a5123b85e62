/*
 * Lists InterventiDettagli entries for InterventoFormActivity, showing ricambio, DESLAV, amount,
 * quantity and UM per row, with an options button that opens an edit or delete popup. GetView
 * binds a row and writes its position into the button's Tag. MenuButtonOnClick reads the Tag back,
 * looks up the item currently at that position and passes that item's Id, not the position, to the
 * activity.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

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
    public class InterventoFormActivityDettagliListAdapter : ActivityListAdapter<InterventoFormActivity, InterventiDettagli>
    {

        override protected int ViewLayoutResourceId => Resource.Layout.ListViewItemIntervDettagli_Simple;

        override protected int ContextMenuResourceId => Resource.Menu.ListViewItemIntervDettagli_Context;

        override protected int MenuButtonResourceId => Resource.Id.imageViewOptions;


        public InterventoFormActivityDettagliListAdapter(
            InterventoFormActivity activity,
            IList<InterventiDettagli> items
        ) : base(activity, items)
        {
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled convertView is reused as it is and only its contents are overwritten, so
            // every field bound below has to be set on each call.
            var result = convertView ?? Activity.LayoutInflater.Inflate(ViewLayoutResourceId, parent, false);

            var item = items?.ElementAtOrDefault(position);
            // A position past the end yields null, and the row is returned without being bound.
            if (item == null)
            {
                return result;
            }

            var buttonMenu = result.FindViewById<AndroidX.AppCompat.Widget.AppCompatButton>(MenuButtonResourceId);
            if (buttonMenu != null)
            {
                buttonMenu.Click -= MenuButtonOnClick;
                buttonMenu.Click += MenuButtonOnClick;
                // The position is kept as a string in Tag because rows are reused for different
                // positions; rewriting it on every bind keeps the tag matched to the row's current
                // item.
                buttonMenu.Tag = position.ToString();
            }

            var textViewRicambio = result.FindViewById<TextView>(Resource.Id.textViewRicambio);
            var textViewDescrizione = result.FindViewById<TextView>(Resource.Id.textViewDescrizione);
            var textViewImporto = result.FindViewById<TextView>(Resource.Id.textViewImporto);
            var textViewQuantita = result.FindViewById<TextView>(Resource.Id.textViewQuantita);
            var textViewUnitaMisura = result.FindViewById<TextView>(Resource.Id.textViewUnitaMisura);

            textViewRicambio.Text = item.ricambio ?? "";
            textViewDescrizione.Text = item.DESLAV ?? "";
            // Importo and quantita are strings; text that does not parse becomes 0, so "abc" is
            // shown as a zero amount instead of raising an error.
            textViewImporto.Text = FormatHelper.FormatMoneyAmount((ParseHelper.ParseDoubleOrDefault(item.Importo ?? "", 0)));
            textViewQuantita.Text = FormatHelper.FormatDouble(ParseHelper.ParseDoubleOrDefault(item.quantita ?? "", 0));
            textViewUnitaMisura.Text = item.UM ?? "";

            return result;
        }


        protected void MenuButtonOnClick(object sender, EventArgs eventArgs)
        {
            // A missing or non-numeric tag yields -1, and the click is ignored.
            int position = Parser.ParseInt32(((Button)sender).Tag?.ToString() ?? "", -1);
            if (position < 0) {
                return;
            }

            // The item is fetched when the button is tapped, so if the list changed after binding,
            // the Id sent is that of whatever item now sits at that position.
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
                        Activity.ActionDeleteRicambio(item.Id);
                        break;

                    case Resource.Id.action_edit:
                        Activity.ActionEditRicambio(item.Id);
                        break;
                }

            };

            popup.Show();
        }

    }

}
