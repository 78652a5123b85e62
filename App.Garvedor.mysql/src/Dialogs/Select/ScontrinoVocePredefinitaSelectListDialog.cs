/*
 * Lists VocePredefinitaScontrino entries from a LeggiVocePredefinitaScontrino reader, sorted by
 * DescrizioneArticolo and narrowed by a typed search, and passes the tapped entry to Selected
 * before closing. A search stores the text and triggers the base LoadAndBindViewData. LoadViewData
 * rebuilds data from a full reload each time, and BindDataToView gives the adapter a copy in the
 * same order, so a click position indexes data directly. No filters dialog is offered.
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
	public class ScontrinoVocePredefinitaSelectListDialog : EntitySelectPagedListDialog<VocePredefinitaScontrino>
    {
        protected override int TitleResourceId => Resource.String.VocePredefinitaScontrinoSelectListDialog_Title;
        public event EventHandler<VocePredefinitaScontrino> Selected;

        private List<VocePredefinitaScontrino> data;

        LeggiVocePredefinitaScontrino dao = new LeggiVocePredefinitaScontrino();
        /// <summary>
        /// Empty or whitespace-only text turns the filter off.
        /// </summary>
        private string searchText = "";

        public ScontrinoVocePredefinitaSelectListDialog(Activity activity) : base(activity)
        {
        }

        public override AndroidX.AppCompat.App.AlertDialog GetFiltersDialog()
        {
            return null;
        }

        public override IListAdapter GetListViewAdapter(IReadOnlyList<VocePredefinitaScontrino> items)
        {
            return new ScontrinoVocePredefinitaSelectListDialogAdapter(this, items);
        }

        public override void LoadViewData(Action<bool> onCompleted = null)
        {
            data = dao.GetList()
                .OrderBy(x => x.DescrizioneArticolo)
                .ToList();
            if (!string.IsNullOrWhiteSpace(searchText))
            {
                // Case-insensitive substring match on either field: "abc" keeps an entry whose
                // Articolo is "ABC-1" even if its description lacks the text.
                data = data.Where(x => x.Articolo.Contains(searchText, StringComparison.OrdinalIgnoreCase) || x.DescrizioneArticolo.Contains(searchText, StringComparison.OrdinalIgnoreCase)).ToList();
            }

            // Loading runs synchronously and always reports success.
            onCompleted?.Invoke(true);
        }

        public override void BindDataToView()
        {
            // data is null until LoadViewData has run once.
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
            // Out-of-range positions give the type's default value rather than an exception.
            Selected?.Invoke(this, data.ElementAtOrDefault(eventArgs.Position));
            this.Dismiss();
        }
    }
}
