/*
 * Lists Rubrica records from a LeggiCliente reader, sorted by Rag_Soc and optionally narrowed by a
 * search, and passes the tapped record to Selected before closing. ActionSearch saves the typed
 * text and asks the base LoadAndBindViewData to refresh. LoadViewData rebuilds the data field, and
 * BindDataToView gives the adapter a copy of it in the same order. Because of that, a clicked
 * row's position indexes data directly in the click handler.
 */
using Android.App;
using Android.Content;
using Android.Database;
using Android.Views;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql;
using App.Garvedor.mysql.Dialogs.Select.Adapters;
using App.Garvedor.mysql.Helpers;
using AndroidX.AppCompat.App;
using System;
using System.Collections.Generic;
using System.Linq;


namespace App.Garvedor.mysql.Dialogs.Select
{
    public class ClienteSelectListDialog : EntitySelectPagedListDialog<Rubrica>
    {
        protected override int TitleResourceId => Resource.String.ClienteSelectListDialog_Title;
        public event EventHandler<Rubrica> Selected;

        private List<Rubrica> data;

        LeggiCliente dao = new LeggiCliente();
        /// <summary>
        /// Empty until a search runs; empty or whitespace-only text means no filter is applied.
        /// </summary>
        private string searchText = "";

        public ClienteSelectListDialog(Activity activity) : base(activity)
        {
        }

        public override AndroidX.AppCompat.App.AlertDialog GetFiltersDialog()
        {
            return null;
        }

        public override IListAdapter GetListViewAdapter(IReadOnlyList<Rubrica> items)
        {
            return new ClienteSelectListDialogAdapter(this, items);
        }

        public override void LoadViewData(Action<bool> onCompleted = null)
        {
            // Every refresh reloads the full list and sorts it again, then filters in memory.
            data = dao.GetList()
                .OrderBy(x => x.Rag_Soc)
                .ToList();
            if (!string.IsNullOrWhiteSpace(searchText))
            {
                // Case-insensitive substring test on Rag_Soc: a search for "ross" keeps "Rossi
                // Srl".
                data = data.Where(x => x.Rag_Soc.Contains(searchText, StringComparison.OrdinalIgnoreCase)).ToList();
            }

            onCompleted?.Invoke(true);
        }

        public override void BindDataToView()
        {
            // data stays null until LoadViewData has run once.
            this.listView.Adapter = GetListViewAdapter(data.ToList());
        }

        protected override void ActionSearch()
        {
            KeyboardHelper.HideKeyboard(this.Window);
            searchText = fieldSearch.Text;
            LoadAndBindViewData();
        }

        public override void ListViewOnItemClick(object sender, AdapterView.ItemClickEventArgs eventArgs)
        {
            // ElementAtOrDefault gives the type's default value instead of throwing when the
            // position falls outside data.
            Selected?.Invoke(this, data.ElementAtOrDefault(eventArgs.Position));
            this.Dismiss();
        }
    }
}
