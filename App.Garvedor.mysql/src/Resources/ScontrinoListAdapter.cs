/*
 * Renders receipt entries as list rows showing print, accounting and sync status, and maps each
 * row's popup menu to the owning activity's actions. The constructor resolves all colours once,
 * including a map from print state to text colour, so GetView and GetStatoStampaTextColor only
 * look them up. GetView fills the row, hides optional blocks when their value is blank, and stores
 * the position in the menu button's Tag. MenuButtonOnClick reads the Tag back and shows or hides
 * menu entries from the item's print and sync state. It then calls the activity with either Id or
 * IdOffline, depending on the action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.Parsing;
using PopupMenu = AndroidX.AppCompat.Widget.PopupMenu;

namespace App.Garvedor.mysql.Resources
{
    public class ScontrinoListAdapter : Adapters.ActivityListAdapter<ScontrinoListActivity, ScontrinoListItem>
    {
        /// <summary>
        /// Maps print state to text colour: printed uses text_success, not printed uses
        /// text_danger, and error uses text_primary. Any other state falls back to
        /// StatoStampaTextColorDefault.
        /// </summary>
        protected readonly Dictionary<sbyte, Color> StatoStampaToTextColorMap;
        /// <summary>
        /// Colour for print states missing from the map, resolved from text_black.
        /// </summary>
        protected readonly Color StatoStampaTextColorDefault;
        /// <summary>
        /// Colour for the true value of the yes/no fields DaStampare and Contabilizza.
        /// </summary>
        protected readonly Color TextSuccessColor;
        /// <summary>
        /// Colour for the false value of those yes/no fields, read from the text_primary resource.
        /// </summary>
        protected readonly Color TextDangerColor;

        protected override int ViewLayoutResourceId => Resource.Layout.ScontrinoListItem;

        protected override int ContextMenuResourceId => Resource.Menu.ListItemMenuOnline;

        public ScontrinoListAdapter(ScontrinoListActivity activity, IList<ScontrinoListItem> items)
            : base(activity, items)
        {
            // Colours are resolved here once, not on each row bind.
            StatoStampaToTextColorMap = new()
            {
                { GarvedorConstants.StatoStampaStampato, Helpers.AndroidGraphicsHelper.GetColorFromResource(Resource.Color.text_success) },
                { GarvedorConstants.StatoStampaNonStampato, Helpers.AndroidGraphicsHelper.GetColorFromResource(Resource.Color.text_danger) },
                { GarvedorConstants.StatoStampaErrore, Helpers.AndroidGraphicsHelper.GetColorFromResource(Resource.Color.text_primary) }
            };
            StatoStampaTextColorDefault = Helpers.AndroidGraphicsHelper.GetColorFromResource(Resource.Color.text_black);
            TextSuccessColor = Helpers.AndroidGraphicsHelper.GetColorFromResource(Resource.Color.text_success);
            TextDangerColor = Helpers.AndroidGraphicsHelper.GetColorFromResource(Resource.Color.text_primary);
        }

        /// <summary>
        /// Row identity uses IdOffline, not Id. It returns 0 when the list is null or the position
        /// is out of range.
        /// </summary>
        public override long GetItemId(int position)
        {
            return items?.ElementAtOrDefault(position)?.IdOffline ?? default;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Refills a recycled row and inflates a new one only when convertView is null.
            var itemView = convertView ?? activity.LayoutInflater.Inflate(ViewLayoutResourceId, parent, false);
            var item = items?.ElementAtOrDefault(position);
            // A missing item returns the row without binding it.
            if (item == null)
            {
                return itemView;
            }

            // Get controls:
            var buttonMenu = itemView.FindViewById<ImageButton>(Resource.Id.item_ButtonMenu)!;
            LinearLayout layoutCF = itemView.FindViewById<LinearLayout>(Resource.Id.item_LayoutCF)!;
            LinearLayout layoutCL = itemView.FindViewById<LinearLayout>(Resource.Id.item_LayoutCL)!;
            LinearLayout layoutRS = itemView.FindViewById<LinearLayout>(Resource.Id.item_LayoutRS)!;
            LinearLayout layoutInterventoDate = itemView.FindViewById<LinearLayout>(Resource.Id.item_LayoutInterventoDate)!;
            LinearLayout layoutInterventoProto = itemView.FindViewById<LinearLayout>(Resource.Id.item_LayoutInterventoProto)!;
            TextView textId = itemView.FindViewById<TextView>(Resource.Id.item_TextId)!;
            TextView textDocumento = itemView.FindViewById<TextView>(Resource.Id.item_TextDocumento)!;
            TextView textData = itemView.FindViewById<TextView>(Resource.Id.item_TextData)!;
            TextView textCF = itemView.FindViewById<TextView>(Resource.Id.item_TextCF)!;
            TextView textCL = itemView.FindViewById<TextView>(Resource.Id.item_TextCL)!;
            TextView textRS = itemView.FindViewById<TextView>(Resource.Id.item_TextRS)!;
            TextView textOperatore = itemView.FindViewById<TextView>(Resource.Id.item_TextOperatore)!;
            TextView textTotale = itemView.FindViewById<TextView>(Resource.Id.item_TextTotale)!;
            TextView textDaStampare = itemView.FindViewById<TextView>(Resource.Id.item_TextDaStampare)!;
            TextView textStampato = itemView.FindViewById<TextView>(Resource.Id.item_TextStampato)!;
            TextView textContabilizza = itemView.FindViewById<TextView>(Resource.Id.item_TextContabilizza)!;
            TextView textDateTime = itemView.FindViewById<TextView>(Resource.Id.item_TextDateTime)!;
            TextView textInterventoDate = itemView.FindViewById<TextView>(Resource.Id.item_TextInterventoDate)!;
            TextView textInterventoProto = itemView.FindViewById<TextView>(Resource.Id.item_TextInterventoProto)!;
            TextView textStatusSincro = itemView.FindViewById<TextView>(Resource.Id.item_TextStatusSincro)!;
            TextView textStatusInCoda = itemView.FindViewById<TextView>(Resource.Id.item_TextStatusInCoda)!;

            // Associa l'evento al click del pulsante con i tre puntini
            buttonMenu.Click -= MenuButtonOnClick;
            // Removing before adding leaves a single subscription on a button that has been
            // recycled.
            buttonMenu.Click += MenuButtonOnClick;
            // The shared handler recovers the row only from this Tag, so it is rewritten on every
            // bind.
            buttonMenu.Tag = position.ToString();

            // Visualizza le informazioni all'interno dell'itemView
            textId.Text = item.Id.ToString();
            textDocumento.Text = item.Documento ?? "";
            textData.Text = FormatHelper.FormatDateTime(item.Data)!;
            // Each optional block (tax code, lottery code, company name) is hidden when its value
            // is null, empty or whitespace, and shown otherwise. The text is set either way.
            layoutCF.Visibility = string.IsNullOrWhiteSpace(item.CodiceFiscale) ? ViewStates.Gone : ViewStates.Visible;
            textCF.Text = item.CodiceFiscale ?? "";
            layoutCL.Visibility = string.IsNullOrWhiteSpace(item.CodiceLotteria) ? ViewStates.Gone : ViewStates.Visible;
            textCL.Text = item.CodiceLotteria ?? "";
            layoutRS.Visibility = string.IsNullOrWhiteSpace(item.ClienteRagioneSociale) ? ViewStates.Gone : ViewStates.Visible;
            textRS.Text = item.ClienteRagioneSociale ?? "";
            textOperatore.Text = item.Operatore ?? "";
            textTotale.Text = FormatHelper.FormatMoneyAmount(item.Totale);
            // Shown with the label_true or label_false string, and coloured with TextSuccessColor
            // when true or TextDangerColor when false. Contabilizza below follows the same rule.
            textDaStampare.Text = item.DaStampare ? Context!.GetString(Resource.String.label_true) : Context!.GetString(Resource.String.label_false);
            textDaStampare.SetTextColor(item.DaStampare ? TextSuccessColor : TextDangerColor);
            // Maps the three known print states to fixed labels. Any other value shows an empty
            // label, and its colour comes from GetStatoStampaTextColor.
            textStampato.Text = item.Stampato switch
            {
                GarvedorConstants.StatoStampaStampato => "Stampato",
                GarvedorConstants.StatoStampaNonStampato => "Non stampato",
                GarvedorConstants.StatoStampaErrore => "Errore",
                _ => ""
            };
            textStampato.SetTextColor(GetStatoStampaTextColor(item.Stampato));
            textContabilizza.Text = item.Contabilizza ? Context!.GetString(Resource.String.label_true) : Context!.GetString(Resource.String.label_false);
            textContabilizza.SetTextColor(item.Contabilizza ? TextSuccessColor : TextDangerColor);
            textDateTime.Text = item.DataOra;

            // INTERVENTO:
            if (item.InterventoId != 0)
            {
                textInterventoDate.Text = item.InterventoData;
                textInterventoProto.Text = item.InterventoNumeroProtocollo ?? "";
                layoutInterventoDate.Visibility = ViewStates.Visible;
            }
            else
            {
                layoutInterventoDate.Visibility = ViewStates.Gone;
            }
            
            // Indica se il record (scontrino) è sincronizzato
            textStatusSincro.Visibility = item.Id != 0 ? ViewStates.Visible : ViewStates.Gone;

            // Indica se il record (scontrino) è in attesa di sincronizzazione
            textStatusInCoda.Visibility = item.Id != 0 ? ViewStates.Gone : ViewStates.Visible;

            return itemView;
        }

        /// <summary>
        /// Looks the state up in the map. For example, StatoStampaErrore gives the text_primary
        /// colour, while an unmapped value gives the text_black default.
        /// </summary>
        protected Color GetStatoStampaTextColor(sbyte stato)
        {
            return StatoStampaToTextColorMap.TryGetValue(stato, out Color color)
                ? color
                : StatoStampaTextColorDefault;
        }

        protected void MenuButtonOnClick(object? sender, EventArgs eventArgs)
        {
            // Parses the Tag back into a position. A negative result, such as the -1 passed as the
            // second argument, or a missing item ends the handler without a menu.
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

            // The popup is rebuilt on every tap, so its click handler is attached only once.
            var popupMenu = new PopupMenu(activity, (View)sender!);
            popupMenu.Inflate(ContextMenuResourceId);

            // FindItem returns null for entries absent from the inflated menu, and the ?. call
            // then skips them. Save shows only for a receipt in the printed state.
            popupMenu.Menu.FindItem(Resource.Id.menuItem_Save)?
                .SetVisible(item.Stampato == GarvedorConstants.StatoStampaStampato);
            // Print activation shows when the receipt has no Id yet, is not marked DaStampare, or
            // is in the not-printed state. For example, Id 5 with DaStampare true and the printed
            // state hides it, while the same receipt in the not-printed state shows it.
            popupMenu.Menu.FindItem(Resource.Id.menuItem_AttivaStampa)?
                .SetVisible(item.Id == 0 || (item.Id != 0 && !item.DaStampare) || item.Stampato == GarvedorConstants.StatoStampaNonStampato);
            // Refreshing the print state is offered only for a receipt with a non-zero Id.
            popupMenu.Menu.FindItem(Resource.Id.menuItem_AggiornaStatoStampa)?
                .SetVisible(item.Id != 0);

            // Print and report actions take Id, while sync, edit and delete take IdOffline, the
            // same key that GetItemId returns.
            popupMenu.MenuItemClick += (_, args) =>
            {
                switch (args.Item!.ItemId)
                {
                    case Resource.Id.menuItem_AggiornaStatoStampa:
                        activity.ActionAggiornaStatoStampa(item.Id);
                        break;
                    case Resource.Id.menuItem_AttivaStampa:
                        activity.ActionAttivaStampa(item.Id);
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

                    case Resource.Id.menuItem_Sincronizza:
                        activity.ActionSincronizza(item.IdOffline);
                        break;

                    case Resource.Id.menuItem_Edit:
                        activity.ActionEdit(item.IdOffline);
                        break;
                    case Resource.Id.menuItem_Delete:
                        activity.ActionDelete(item.IdOffline);
                        break;
                }
            };

            popupMenu.Show();
        }
    }
}
