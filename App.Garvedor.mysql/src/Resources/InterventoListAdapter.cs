/*
 * Binds repair interventions to the rows of a list owned by InterventoListActivity, on top of the
 * ActivityListAdapter base, which holds the items and the activity. GetView fills each row from an
 * Interventi entry, shows marker views according to its modified and synchronized flags, and
 * stores the row position in the Tag of the row's menu button. MenuButtonOnClick reads that Tag
 * back and finds the same entry. It then opens a popup menu whose choices call report and sync
 * actions on the activity, passing the entry's Id. The two resource properties name the row layout
 * and the menu that get inflated.
 */
using Android.Views;
using App.Garvedor.mysql.Adapters;
using System;
using System.Collections.Generic;
using System.Linq;


using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.App;
using Java.Lang;

using AndroidX.AppCompat.Widget;
using App.Garvedor.Domain;
using AlveRen.Parsing;


namespace App.Garvedor.mysql.Resources
{
    ///<summary>
    ///Il adapter della lista. i dati sono rrecuperati grazie alla classe ActivityListAdapter da  App.Garvedor.mysql.Adapters e contentente : interventi di riparazione
    ///</summary>

    public class InterventoListAdapter : ActivityListAdapter<InterventoListActivity, Interventi>
    {
        /// <summary>
        /// Row layout that GetView inflates when no recycled view is offered.
        /// </summary>
        protected override int ViewLayoutResourceId
        {
            get
            {
                return Resource.Layout.ListInterventi;
            }
        }

        /// <summary>
        /// Menu resource inflated into a new popup each time a row's menu button is tapped.
        /// </summary>
        protected override int ContextMenuResourceId
        {
            get
            {
                return Resource.Menu.layout_intervento_lista;
            }
        }


        /// <summary>
        /// Helper that GetView uses to strip HTML from the anomaly text.
        /// </summary>
        UtilityArchivi ua = new UtilityArchivi();


        #region Constructors

        public InterventoListAdapter(InterventoListActivity activity,
                IList<Interventi> items)
                : base(activity, items) {}

        #endregion







        #region ActivityListAdapter<TActivity,TViewItem> overrides

        /// <summary>
        /// A null list or a position past the end gives 0 instead of an exception, because
        /// ElementAtOrDefault and the null-conditional operators both fall through to the ??
        /// default.
        /// </summary>
        public override long GetItemId(int position)
        {
            return items?.ElementAtOrDefault(position)?.Id ?? 0;
        }



        public override View GetView(int position, View convertView, ViewGroup parent)
        {

            // A recycled row is reused as it is, so every field set below must be overwritten on
            // each call, or text from the previous entry would stay visible.
            var view = convertView
                            ?? activity
                                .LayoutInflater
                                .Inflate(ViewLayoutResourceId, parent, false);

            var item = items?.ElementAtOrDefault(position);
            // When there is no entry at this position, the row is returned unfilled, either
            // freshly inflated or as last recycled.
            if (item == null)
            {
                return view;
            }

            var btnMenu = view.FindViewById<AppCompatButton>(Resource.Id.btnMenu);
            // Removing the handler before adding it keeps exactly one handler on a recycled
            // button. Without the removal, each reuse would add another handler, and one tap would
            // open several menus.
            btnMenu.Click -= MenuButtonOnClick;
            btnMenu.Click += MenuButtonOnClick;
            // The position travels as text in the Tag, which is the only link MenuButtonOnClick
            // has back to the entry.
            btnMenu.Tag = position.ToString();

            var dataIntervento = view.FindViewById<TextView>(Resource.Id.dataIntervento);
            var txtdatac = view.FindViewById<TextView>(Resource.Id.datac);
            var txtragsoc = view.FindViewById<TextView>(Resource.Id.ragsoc);
            var txtindirizzo = view.FindViewById<TextView>(Resource.Id.indirizzo);
            var txttipointerv = view.FindViewById<TextView>(Resource.Id.tipointerv);
            var ivmodifica = view.FindViewById<TextView>(Resource.Id.ivmodifica);
            var ivupload = view.FindViewById<TextView>(Resource.Id.ivupload);
            var ivdao = view.FindViewById<TextView>(Resource.Id.ivdao);
            txtragsoc.Text = item.AnagraficaCliente;
            txtindirizzo.Text = item.AnagraficaIndirizzo;
            // Address and town are joined with a single space into one line.
            txtindirizzo.Text = txtindirizzo.Text + " " + item.AnagraficaComune;
            dataIntervento.Text = item.data;
            // A null anomaly clears the field instead of leaving the text of a recycled row.
            if (item.AnomaliaRiscontrata != null)
            {
                // The anomaly text may hold HTML, so it is stripped before display. When it is
                // null, the field is cleared.
                txttipointerv.Text = ua.rimuoviHTML(item.AnomaliaRiscontrata);
            }
            else
            {
                txttipointerv.Text = "";
            }
            txtdatac.Text = item.OraData;


            // Visibility is set both ways on every call because a recycled row keeps its last
            // state, and only the exact text "1" counts as set. A modified row shows ivmodifica
            // plus exactly one of ivupload (when also synchronized) or ivdao (when not); an
            // unmodified row shows none of the three. Example: Modificato "1" with Sincronizzato
            // "0" shows ivmodifica and ivdao.
            ivmodifica.Visibility = (item.Modificato == "1") ? ViewStates.Visible : ViewStates.Gone;
            ivupload.Visibility = (item.Modificato == "1" && item.Sincronizzato == "1") ? ViewStates.Visible : ViewStates.Gone;
            ivdao.Visibility = (item.Modificato == "1" && item.Sincronizzato != "1") ? ViewStates.Visible : ViewStates.Gone;
            return view;
        }

        #endregion








        #region Protected methods

        /// <summary>
        /// Evento invocato al clic sul menu contestuale della riga
        /// </summary>
        protected void MenuButtonOnClick(
                object sender,
                EventArgs eventArgs)
        {
            // The position is read back from the sender's Tag, and a missing Tag is parsed as
            // empty text. A negative result ends the handler without opening a menu.
            var position = Parser.ParseInt32(((View)sender).Tag?.ToString() ?? "", -1);
            if (position < 0)
            {
                return;
            }

            // The entry is looked up again at tap time, so if the list has shrunk since the row
            // was bound, the handler returns quietly instead of throwing.
            var item = items?.ElementAtOrDefault(position);
            if (item == null)
        {
            return;
        }

            // A new popup anchored to the tapped button is built on every tap, and the selection
            // handler below captures this entry.
            var menu = new AndroidX.AppCompat.Widget.PopupMenu(activity, (View)sender);
            menu.Inflate(ContextMenuResourceId);
            menu.MenuItemClick += (s1, arg1) =>
            {
                // Each menu id maps to one activity action that receives the entry's Id.
                // ActionSaveReport also gets null as its second argument, and an id not listed
                // here does nothing.
                switch (arg1.Item.ItemId)
                {
                    case Resource.Id.action_savereportandopen:
                        Activity.ActionSaveReportAndOpen(item.Id);
                        break;
                    case Resource.Id.action_savereportandshare:
                        Activity.ActionSaveReportAndShare(item.Id);
                        break;
                    case Resource.Id.action_savereportandsendbyemail:
                        Activity.ActionSaveReportAndSendByEmail(item.Id);
                        break;
                    case Resource.Id.action_savereport:
                        Activity.ActionSaveReport(item.Id, null);
                        break;
                    case Resource.Id.action_sincronizza:
                        Activity.ActionSincronizza(item.Id);
                        break;
                }
            };
            menu.Show();
        }

        #endregion
    }
}
