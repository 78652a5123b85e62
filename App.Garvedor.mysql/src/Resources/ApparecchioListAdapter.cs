/*
 * Binds each ImpiantoListItem to an apparecchi_list_row view and gives every row a popup menu of
 * actions. GetView reuses or inflates the row, fills the labels, picks an icon from the numeric
 * TipoManutenzione code and shows the modified/synchronized flags. The row position is stored as a
 * string in the menu button's Tag. MenuButtonOnClick reads that position back, finds the same item
 * and passes its Id to the Activity method for the chosen menu entry. The items list and activity
 * references come from the inherited ActivityListAdapter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using AndroidX.AppCompat.Widget;

using App.Garvedor.mysql.Adapters;
using App.Garvedor.mysql.Helper;

using App.Garvedor.Domain;

using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.Parsing;

namespace App.Garvedor.mysql.Resources
{
    /// <summary>
    /// Row adapter for ApparecchioListActivity. The base class is given the row layout and the
    /// context menu resource through the two overridden ids below.
    /// </summary>
    public class ApparecchioListAdapter : ActivityListAdapter<ApparecchioListActivity, ImpiantoListItem>
    {
        protected override int ViewLayoutResourceId { get { return Resource.Layout.apparecchi_list_row; } }
        protected override int ContextMenuResourceId { get { return Resource.Menu.apparecchio_list_item_context_menu; } }

        public ApparecchioListAdapter(ApparecchioListActivity activity, IList<ImpiantoListItem> items)
            : base(activity, items)
        {
        }

        /// <summary>
        /// ElementAtOrDefault returns null for an index outside the list, so an invalid position or
        /// a null list gives id 0 instead of throwing.
        /// </summary>
        public override long GetItemId(int position)
        {
            return items?.ElementAtOrDefault(position)?.Id ?? 0;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled convertView is filled again in place. attachToRoot is false because the
            // ListView attaches the row itself.
            var view = convertView ?? activity.LayoutInflater.Inflate(ViewLayoutResourceId, parent, attachToRoot: false);

            var item = items?.ElementAtOrDefault(position);
            // With no item the row is returned as it is, so a recycled view still shows the values
            // of the row it last displayed.
            if (item == null)
                return view;




            var popupMenuButton = view.FindViewById<AppCompatButton>(Resource.Id.ButtonPopupMenu);
            // The handler is removed before it is added because rows are recycled. Without this, a
            // reused button would collect one handler per bind and open several menus on a single
            // tap.
            popupMenuButton.Click -= MenuButtonOnClick;
            popupMenuButton.Click += MenuButtonOnClick;
            // MenuButtonOnClick parses this string to find the item, so the tag must always be the
            // current position.
            popupMenuButton.Tag = position.ToString();


            var lblOggettoMarca = view.FindViewById<TextView>(Resource.Id.lblOggettoMarca);
            var lblOggettoModello = view.FindViewById<TextView>(Resource.Id.lblOggettoModello);
            var lblOggettoMatricola = view.FindViewById<TextView>(Resource.Id.lblOggettoMatricola);

            var lblOggettoCodiceImpianto = view.FindViewById<TextView>(Resource.Id.lblOggettoCodiceImpianto);
            var lblOggettoTargaMatricola = view.FindViewById<TextView>(Resource.Id.lblOggettoTargaMatricola);

            var lblClienteRagSoc = view.FindViewById<TextView>(Resource.Id.lblClienteRagSoc);

            var lblOggettoComuneViaIndirizzo = view.FindViewById<TextView>(Resource.Id.lblOggettoComuneViaIndirizzo);

            var lblScadenzaManutenzione = view.FindViewById<TextView>(Resource.Id.lblScadenzaManutenzione);
            var lblScadenzaAnalisi = view.FindViewById<TextView>(Resource.Id.lblScadenzaAnalisi);
            var lblScadenzaBollino = view.FindViewById<TextView>(Resource.Id.lblScadenzaBollino);
            var lblScadenzaContratto = view.FindViewById<TextView>(Resource.Id.lblScadenzaContratto);

            var flgModificato = view.FindViewById<TextView>(Resource.Id.flgModificato);
            var flgSincronizzato = view.FindViewById<TextView>(Resource.Id.flgSincronizzato);
            var flgNonSincronizzato = view.FindViewById<TextView>(Resource.Id.flgNonSincronizzato);

            var iconTipoApparecchio = view.FindViewById<ImageView>(Resource.Id.iconTipoApparecchio);
            // TryParse leaves tipoManutenzione at 0 for null, empty, non-numeric or out-of-range
            // text, such as "300". Code 0 matches no case below, so the icon keeps whatever the
            // view showed before.
            byte.TryParse(item.TipoManutenzione ?? "", out var tipoManutenzione);

            switch (tipoManutenzione)
            {
                case (byte)TipoManutenzioneCodes.ApparecchioDiRiscaldamento:
                    {
                        var iconResource = Resource.Drawable.iconGas;
                        if (iconResource != 0)
                            iconTipoApparecchio.SetImageResource(iconResource);
                    }

                    break;

                case (byte)TipoManutenzioneCodes.ArchivioAppartamentiLigth:
                    {
                        var iconResource = Resource.Drawable.iconClimaSplit;
                        if (iconResource != 0)
                            iconTipoApparecchio.SetImageResource(iconResource);
                    }
                    break;

                case (byte)TipoManutenzioneCodes.ArchivioImpiantiTermici:
                    {
                        var iconResource = Resource.Drawable.iconDiCombustione;
                        if (iconResource != 0)
                            iconTipoApparecchio.SetImageResource(iconResource);
                    }
                    break;
            }





            var comuneCapProvincia = FormatHelper.FormatComuneCapProvincia(item.IndirizzoComuneCap, item.IndirizzoComuneNome, item.IndirizzoComuneProvincia);
            var viaNumeroCivico = FormatHelper.FormatViaNumeroCivico(item.IndirizzoVia ?? "", item?.IndirizzoNumeroCivico ?? "");

            // The newline is added only when both parts are non-empty. If the comune part is
            // empty, the label shows only the street part, with no leading blank line.
            var comuneViaIndirizzo = comuneCapProvincia + (!string.IsNullOrEmpty(comuneCapProvincia) && !string.IsNullOrEmpty(viaNumeroCivico) ? "\n" : "") + viaNumeroCivico;



            lblOggettoMarca.Text = item.Marca ?? "";
            lblOggettoModello.Text = item.Modello ?? "";
            // Only the heating-appliance code shows Matricola. Every other code, including 0 from
            // a failed parse, shows ClimaMatricola.
            lblOggettoMatricola.Text = (tipoManutenzione == (byte)TipoManutenzioneCodes.ApparecchioDiRiscaldamento) ? item.Matricola ?? "" :  item.ClimaMatricola ?? "";

            lblOggettoCodiceImpianto.Text = item.ImpiantoCodice ?? "";
            lblOggettoTargaMatricola.Text = item.ImpiantoTarga ?? "";

            lblClienteRagSoc.Text = item.ClienteRagioneSociale ?? "";

            lblOggettoComuneViaIndirizzo.Text = comuneViaIndirizzo;


            lblScadenzaManutenzione.Text = item.ScadenzaManutenzione ?? "";
            lblScadenzaAnalisi.Text = item.ScadenzaAnalisi ?? "";
            lblScadenzaBollino.Text = item.ScadenzaBollino ?? "";
            lblScadenzaContratto.Text = item.ScadenzaContratto ?? "";


            // Modificato, sincronizzato
            flgModificato.Visibility = item.Modificato == "1" ? ViewStates.Visible : ViewStates.Gone;
            // Both sync flags depend on Modificato being "1". For a modified row exactly one of
            // them is visible, and for an unmodified row all three flags are hidden.
            flgSincronizzato.Visibility = item.Modificato == "1" && item.Sincronizzato == "1" ? ViewStates.Visible : ViewStates.Gone;
            flgNonSincronizzato.Visibility = item.Modificato == "1" &&  item.Sincronizzato != "1" ? ViewStates.Visible : ViewStates.Gone;


            return view;
        }

        protected void MenuButtonOnClick(object sender, EventArgs eventArgs)
        {
            // A missing or non-numeric tag parses to -1, which the next check rejects.
            int position = Parser.ParseInt32(((View)sender).Tag?.ToString() ?? "", -1);

            if (position < 0)
                return;

            // The position was saved when the row was bound. If the list has since shrunk, the
            // lookup returns null and no menu opens.
            var item = items?.ElementAtOrDefault(position);
            if (item == null)
                return;


            // A new popup is built on every tap and anchored to the tapped button.
            var popupMenu = new AndroidX.AppCompat.Widget.PopupMenu(activity, (View)sender);
            popupMenu.Inflate(ContextMenuResourceId);
            // The lambda captures this item, so the chosen action always acts on the row that
            // opened the menu.
            popupMenu.MenuItemClick += (a, i) =>
            {
                var selected = i.Item;

                switch (selected.ItemId)
                {
                    case Resource.Id.nav_sincronizza:
                        Activity.ActionSincronizza(item.Id);
                        break;

                    case Resource.Id.nav_create_rct_report_and_open:
                        Activity.ActionSaveRctReportAndOpen(item.Id);
                        break;
                    case Resource.Id.nav_create_rct_report_and_share:
                        Activity.ActionSaveRctReportAndShare(item.Id);
                        break;
                    case Resource.Id.nav_create_rct_report_and_send_by_email:
                        Activity.ActionSaveRctReportAndSendByEmail(item.Id);
                        break;
                    case Resource.Id.nav_create_rct_report:
                        Activity.ActionSaveRctReport(item.Id, null);
                        break;
                }

            };
            popupMenu.Show();
        }
    }
}
