/*
 * Lets the user pick a Deposito from the rows returned by SelectTableRicambi, sorted by
 * DescrizioneArticolo and narrowed by a case-insensitive search on Articolo or
 * DescrizioneArticolo. The base dialog runs LoadViewData and then BindDataToView on creation and
 * after each search. Both methods, and the item-click handler, work on the data field, so a
 * clicked position maps into the same filtered list the adapter shows. A pick raises Selected and
 * dismisses the dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Database;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Dialogs.Select.Adapters;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Resources.DataHelper;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.GarveDor.Services.Dtos;
using Java.Lang;

namespace App.Garvedor.mysql.Dialogs.Select
{
    public class ArticoloSelectListDialog : EntitySelectPagedListDialog<Deposito>
    {
        /// <summary>
        /// Database access used by every load; each load rereads the whole table.
        /// </summary>
        Database db = new Database();

        // Mantiene un riferimento in memoria a tutti i depositi
        private List<Deposito> data;
        
        /// <summary>
        /// Empty means no filter; only ActionSearch sets it, right before reloading.
        /// </summary>
        private string searchText = "";

        protected override int TitleResourceId => Resource.String.modal_select_articolo_title;

        public ArticoloSelectListDialog(Android.App.Activity activity) : base(activity)
        {
        }

        public override AlertDialog GetFiltersDialog()
        {
            // No filters dialog is offered for articles.
            return null;
        }

        public override IListAdapter GetListViewAdapter(IReadOnlyList<Deposito> items)
        {
            return new ArticoloSelectListDialogAdapter(this, items);
        }

        public override void LoadViewData(Action<bool> onCompleted = null)
        {
            // Loading is synchronous and reports success through the callback at the end, so
            // binding happens within the same call.
            data = db.SelectTableRicambi().OrderBy(x => x.DescrizioneArticolo).ToList();

            if (!string.IsNullOrWhiteSpace(searchText))
            {
                // Example: the search "olio" keeps rows whose Articolo or description contains
                // "OLIO", "Olio" and so on.
                data = data
                    .Where(x => 
                        x.Articolo.Contains(searchText, StringComparison.OrdinalIgnoreCase) 
                        || x.DescrizioneArticolo.Contains(searchText, StringComparison.OrdinalIgnoreCase)
                    )
                    .ToList();
            }
            
            onCompleted?.Invoke(true);
        }

        public override void BindDataToView()
        {
            listView.Adapter = GetListViewAdapter(this.data.ToList());
        }

        protected override void ActionSearch()
        {
            KeyboardHelper.HideKeyboard(this.Window);
            
            // The text is stored before reloading because LoadViewData reads this field, not the
            // search box.
            this.searchText = this.fieldSearch.Text;
            
            LoadAndBindViewData();
        }

        public event EventHandler<Deposito> Selected;

        public override void ListViewOnItemClick(object sender, AdapterView.ItemClickEventArgs eventArgs)
        {
            // The position indexes the same filtered list that was bound; ElementAtOrDefault
            // passes null for a position outside it.
            this.Selected?.Invoke(this, this.data.ElementAtOrDefault(eventArgs.Position));
            
            Dismiss();
        }
    }
}
