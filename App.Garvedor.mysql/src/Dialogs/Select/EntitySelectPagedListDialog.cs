/*
 * Base for full-screen dialogs that load a list of entities, show it through an adapter, and react
 * to search, reload, pagination and a popup menu on the title's right button. Subclasses supply
 * loading, binding, the adapter, the filters dialog, searching and the item-click handler. The
 * base looks up the list, search box and search button in InitializeView and wires their handlers.
 * OnCreate runs LoadAndBindViewData once. Every reload path, including each page action, goes
 * through LoadAndBindViewData, which binds only after the subclass calls back.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Database;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using LanguageExt;
using PopupMenu = AndroidX.AppCompat.Widget.PopupMenu;

namespace App.Garvedor.mysql.Dialogs.Select
{
	public abstract class EntitySelectPagedListDialog<TEntity> : BaseDialog
		where TEntity : class
	{
		protected IMenu optionsMenu;
		
		/// <summary>
		/// Pagination views; none of them is assigned in this class, and InitializePagination is an
		/// empty virtual hook.
		/// </summary>
		protected LinearLayout paginationWrapper;
		
		protected TextView paginationPageSelector;
		
		protected ImageButton paginationButtonFirst;
		
		protected ImageButton paginationButtonLast;
		
		protected ImageButton paginationButtonNext;
		
		protected ImageButton paginationButtonPrevious;

		protected ListView listView;

		protected ImageButton buttonSearch;
		
		protected EditText fieldSearch;

		/// <summary>
		/// Activity passed to the constructor, kept apart from the dialog's Context.
		/// </summary>
		protected virtual Activity Activity { get; set; }

		protected override int DialogContentResourceId => Resource.Layout.modal_entityselect_list;
		protected override int ButtonTitleRightDrawableResourceId => Resource.Drawable.ic_menu_dark_blue;
		
		/// <summary>
		/// Resource ids of the list, search button and search field; they are virtual so a subclass
		/// with another layout can point to its own views.
		/// </summary>
		protected virtual int ListViewResourceId => Resource.Id.modal_entityselect_list;
		protected virtual int ButtonSearchResourceId => Resource.Id.modal_entityselect_list_button_search;
		protected virtual int FieldSearchResourceId => Resource.Id.modal_entityselect_list_field_search;
		
		protected override bool FullScreen => true;

		/// <summary>
		/// Popup menu shown by the title's right button; ButtonTitleRightMenuItemOnClick dispatches
		/// its entries.
		/// </summary>
		protected int MenuResourceId => Resource.Menu.efficienza_select_list_menu;

		/// <summary>
		/// A new popup is built and inflated on every tap, each with its own handler subscription.
		/// </summary>
		protected override EventHandler ButtonTitleRightOnClick => (sender, eventArgs) =>
		{
			var popupMenu = new PopupMenu(this.Context, (View) sender);
			popupMenu.Inflate(this.MenuResourceId);

			popupMenu.MenuItemClick += ButtonTitleRightMenuItemOnClick;
			popupMenu.Show();
		};

		public EntitySelectPagedListDialog(Activity activity) : base(activity)
		{
			this.Activity = activity;
		}
		
		/// <summary>
		/// Reload and reset only rerun load and bind here; both are virtual so a subclass can add
		/// its own state changes first.
		/// </summary>
		public virtual void ActionReload()
		{
			LoadAndBindViewData();
		}
		
		public virtual void ActionResetFiltersAndReload()
		{
			LoadAndBindViewData();
		}

		/// <summary>
		/// Each page action reruns load and bind; this class keeps no page index.
		/// </summary>
		protected void ActionPageIndexFirst()
		{
			LoadAndBindViewData();
		}
		
		protected void ActionPageIndexLast()
		{
			LoadAndBindViewData();
		}

		protected void ActionPageIndexNext()
		{
			LoadAndBindViewData();
		}

		protected void ActionPageIndexPrevious()
		{
			LoadAndBindViewData();
		}

		/// <summary>
		/// Empty hook, reached from PaginationPageSelectorOnTouch when the finger lifts.
		/// </summary>
		public virtual void ActionSelectPage()
		{ }
		
		public virtual void ActionShowFiltersDialog()
		{
			var dialog = GetFiltersDialog();
		}

		public virtual void ButtonSearchOnClick(object sender, EventArgs eventArgs)
		{
			this.ActionSearch();
		}
		
		public virtual void ButtonFiltersOnClick(object sender, EventArgs eventArgs)
		{
			this.ActionShowFiltersDialog();
		}

		protected void ButtonTitleRightMenuItemOnClick(object sender, PopupMenu.MenuItemClickEventArgs eventArgs)
		{
			// The null-conditional chain lets a null event or item fall through the switch with no
			// action; unknown ids are ignored as well.
			switch (eventArgs?.Item?.ItemId)
			{
				case Resource.Id.menu_file_tabletoftraumi_entry_reload:
					ActionReload();
					break;
				
				case Resource.Id.menu_file_tabletoftraumi_entry_resetfiltersandreload:
					ActionResetFiltersAndReload();
					break;
				
				case Resource.Id.basedrawer_button_right:
					Dismiss();
					break;
				
				case Resource.Id.menu_file_tabletoftraumi_entry_showfilter:
					ActionShowFiltersDialog();
					break;
			}
		}

		protected abstract void ActionSearch();

		public abstract void BindDataToView();

		public abstract AndroidX.AppCompat.App.AlertDialog GetFiltersDialog();

		public abstract IListAdapter GetListViewAdapter(IReadOnlyList<TEntity> items);

		public abstract void LoadViewData(Action<bool> onCompleted = null);
		
		/// <summary>
		/// Handlers are attached here once per call; FindViewById returns null for an id missing
		/// from the layout, so a subclass's resource ids must exist in its content view.
		/// </summary>
		protected override void InitializeView()
		{
			base.InitializeView();

			InitializePagination();
			
			this.listView = FindViewById<ListView>(this.ListViewResourceId);
			this.listView.ItemClick += ListViewOnItemClick;
			
			this.fieldSearch = this.FindViewById<EditText>(this.FieldSearchResourceId);
			this.fieldSearch.EditorAction += this.FieldSearchOnEditorAction;
			
			this.buttonSearch = this.FindViewById<ImageButton>(this.ButtonSearchResourceId);
			this.buttonSearch.Click += this.ButtonSearchOnClick;
		}

		/// <summary>
		/// Only the keyboard's Search action triggers a search; other editor actions are ignored.
		/// </summary>
		protected void FieldSearchOnEditorAction(object sender, TextView.EditorActionEventArgs e)
		{
			if (e.ActionId == ImeAction.Search)
			{
				this.ActionSearch();
			}
		}

		public abstract void ListViewOnItemClick(object sender, AdapterView.ItemClickEventArgs eventArgs);

		public virtual void InitializePagination()
		{ }

		/// <summary>
		/// The callback ignores its result flag, so BindDataToView runs even when a subclass
		/// reports failure, and never runs if the subclass does not invoke the callback.
		/// </summary>
		protected virtual void LoadAndBindViewData()
		{
			// Callback
			Action<bool> onDataLoaded = (result) =>
			{
				BindDataToView();
			};
			
			LoadViewData(onDataLoaded);
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			
			// Loads and binds once at creation; later reloads come from search, the menu or
			// pagination.
			LoadAndBindViewData();
		}

		/// <summary>
		/// These handlers are not attached in this class; each only forwards to the matching page
		/// action.
		/// </summary>
		protected void PaginationButtonFirstOnClick(object sender, EventArgs eventArgs)
		{
			ActionPageIndexFirst();
		}

		protected void PaginationButtonLastOnClick(object sender, EventArgs eventArgs)
		{
			ActionPageIndexLast();
		}

		protected void PaginationButtonNextOnClick(object sender, EventArgs eventArgs)
		{
			ActionPageIndexNext();
		}

		protected void PaginationButtonPreviousClick(object sender, EventArgs eventArgs)
		{
			ActionPageIndexPrevious();
		}

		/// <summary>
		/// Acting only on the finger-up action makes a tap trigger page selection once rather than
		/// on every move event; a null event does nothing.
		/// </summary>
		protected void PaginationPageSelectorOnTouch(object sender, View.TouchEventArgs eventArgs)
		{
			var motionEvent = eventArgs?.Event?.Action;

			if (motionEvent == MotionEventActions.Up)
			{
				ActionSelectPage();
			}
		}
	}
}
