/*
 * Shows a list of key and display-text pairs to pick from, with an optional search bar that
 * filters on the display text. Items, from the base, keeps the full list, while Results holds what
 * is currently bound. GetItemByPosition reads Results, so a clicked position matches the filtered
 * list. Each search rebuilds the adapter from Results and passes it the current search text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views.InputMethods;
using Android.Widget;
using App.Garvedor.mysql.Dialogs.Select.Adapters;
using App.Garvedor.mysql.Helpers;

namespace App.Garvedor.mysql.Dialogs.Select
{
	public class ValueDisplaySelectDialog<T> : SelectFromListDialog<KeyValuePair<T, string>>
	{
		protected ImageButton buttonSearch;
		protected EditText fieldSearch;
		protected RelativeLayout searchBarLayout;
		
		/// <summary>
		/// Starts as a copy of all items; each search replaces it.
		/// </summary>
		protected virtual IReadOnlyList<KeyValuePair<T, string>> Results { get; set; }
		
		protected bool DisplaySearchBar { get; private set; }

		protected override int DialogContentResourceId => Resource.Layout.modal_valuedisplay_select;
		protected override bool FullScreen => true;
		
		protected virtual int SearchBarLayoutResourceId => Resource.Id.modal_valuedisplay_select_layout_search;
		protected virtual int ButtonSearchResourceId => Resource.Id.modal_valuedisplay_select_button_search;
		protected virtual int FieldSearchResourceId => Resource.Id.modal_valuedisplay_select_field_search;
		
		public ValueDisplaySelectDialog(Activity activity, IEnumerable<KeyValuePair<T, string>> items, int titleId, bool displaySearchBar = true) : base(activity, items, titleId)
		{
			// The copy makes Results equal to the full list before any search.
			this.Results = items.ToList();
			this.DisplaySearchBar = displaySearchBar;
		}
		
		protected void ActionSearch()
		{
			KeyboardHelper.HideKeyboard(this.Window);
			var searchText = fieldSearch.Text;
			
			// Empty text restores the full list; otherwise a case-insensitive substring match on
			// Value is applied. Example: "ros" keeps "Rosso" and "Carosello".
			this.Results = string.IsNullOrEmpty(searchText) ? 
				this.Items 
				: 
				this.Items
					.Where(x => x.Value.Contains(searchText, StringComparison.OrdinalIgnoreCase))
					.ToList(); // execute
			
			// Bind view
			this.listView.Adapter = GetListViewAdapter(this.Results);
		}

		public virtual void ButtonSearchOnClick(object sender, EventArgs eventArgs)
		{
			this.ActionSearch();
		}
		
		protected void FieldSearchOnEditorAction(object sender, TextView.EditorActionEventArgs eventArgs)
		{
			if (eventArgs.ActionId == ImeAction.Search)
			{
				this.ActionSearch();
			}
		}

		protected override KeyValuePair<T, string> GetItemByPosition(int position)
		{
			// Empty results and out-of-range positions give the default pair, with a default key
			// and null text, instead of throwing.
			if (this.Results.Count <= 0 || position < 0 || position >= this.Results.Count)
			{
				return default;
			}

			return this.Results[position];
		}

		protected override void InitializeView()
		{
			base.InitializeView();
			
			this.searchBarLayout = this.FindViewById<RelativeLayout>(this.SearchBarLayoutResourceId);
			
			this.fieldSearch = this.FindViewById<EditText>(this.FieldSearchResourceId);
			this.fieldSearch.EditorAction += this.FieldSearchOnEditorAction;
			
			this.buttonSearch = this.FindViewById<ImageButton>(this.ButtonSearchResourceId);
			this.buttonSearch.Click += this.ButtonSearchOnClick;

			// When hidden, the search views stay wired, just not visible.
			if (!DisplaySearchBar)
			{
				this.searchBarLayout.Visibility = Android.Views.ViewStates.Gone;
			}
		}

		protected override IListAdapter GetListViewAdapter(IEnumerable<KeyValuePair<T, string>> items)
		{
			// fieldSearch?.Text covers a call made before InitializeView, while fieldSearch is
			// still null.
			return new ValueDisplaySelectListAdapter<T>(this.Context, items, this.fieldSearch?.Text);
		}
	}
}
