/*
 * Base for full-screen form dialogs. On creation it sets up the views and the per-field validation
 * summaries. It then asks the subclass to load data through LoadViewData, and on a success result
 * runs BindDataToView to redraw the summaries and the options menu. The footer's left and centre
 * buttons route to ActionClose and ActionSubmit, and the title button opens a popup menu whose
 * close, reload and save items route to the same actions. Close and reload can first ask for a
 * yes/no confirmation. ValidationResult is what the summary binding reads each time data is bound.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using AndroidX.AppCompat.Widget;
using LanguageExt.Common;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Models.Validation;
using View = Android.Views.View;
using App.Garvedor.mysql.Controls;

namespace App.Garvedor.mysql.Dialogs.Forms
{
    /// <summary>
    /// Subclasses supply the loading (LoadViewData), the form-to-data mapping (GetViewData) and the
    /// data-to-form binding (BindViewToData); TViewData must be a reference type with a
    /// parameterless constructor.
    /// </summary>
    public abstract class FormDialog<TViewData> : BaseDialog where TViewData : class, new()
    {
        #region Fields

        /// <summary>
        /// Backing field for ValidationResult; it may be null until the property first reads it.
        /// </summary>
        protected ValidationResultCollection validationResult;

        #endregion

        #region Eventi

        /// <summary>
        /// Raised by OnSubmitSuccess with the submitted data; SubmitFailure is raised by
        /// OnSubmitFailure.
        /// </summary>
        public event EventHandler<TViewData> SubmitSuccess;
        public event EventHandler<Result<TViewData>> SubmitFailure;

        #endregion


        #region Metodi

        /// <summary>
        /// Questo metodo si occupa di fare il map tra i dati che ho ricevuto e visualizzato in view, es: compila
        /// il viewData da una form
        /// </summary>
        /// <param name="viewData"></param>
        protected abstract void GetViewData(ref TViewData viewData);

        /// <summary>
        /// Questo metodo dovrà prendere i dati da visualizzare e popolare la view corrente, solitamente si caricheranno
        /// nevenNT.Edit, InputText, ...
        /// </summary>
        protected abstract void BindViewToData();

        /// <summary>
        /// Carica i dati da visualizzare e al termine invoca la callback con l'esito del caricamento
        /// </summary>
        /// <param name="onCompleted"></param>
        protected abstract void LoadViewData(Action<Result<bool>> onCompleted = null);

        #endregion


        #region Properties

        /// <summary>
        /// Set only by the constructor, to the activity the dialog was built with.
        /// </summary>
        protected virtual Activity Activity { get; private set; }

        /// <summary>
        /// When true, ActionClose asks for confirmation before dismissing; ConfirmOnReload does the
        /// same for ActionReload.
        /// </summary>
        protected virtual bool ConfirmOnExit { get; set; } = true;

        protected virtual int ConfirmExitDialogTitleResourceId => Resource.String.dialog_exit_title;

        protected virtual int ConfirmExitDialogMessageResourceId => Resource.String.dialog_exit_message;

        protected virtual bool ConfirmOnReload { get; set; } = true;

        protected virtual int ConfirmReloadDialogTitleResourceId => Resource.String.dialog_reload_title;

        protected virtual int ConfirmReloadDialogMessageResourceId => Resource.String.dialog_reload_message;        

        protected virtual int SubmitSuccessMessageResourceId => Resource.String.state_save_success;

        protected virtual int SubmitErrorMessageResourceId => Resource.String.state_save_error;

        /// <summary>
        /// Maps a field name to the view id of its ValidationSummary. It is empty by default, so a
        /// subclass must fill it before InitializeView, which reads it once.
        /// </summary>
        protected virtual Dictionary<string, int> FieldToValidationSummaryIdMap { get; set; } = new Dictionary<string, int>();

        /// <summary>
        /// Replaced by InitializeValidationSummaries with the result built from the id map;
        /// clearing and binding the summaries both work on this map.
        /// </summary>
        protected virtual Dictionary<string, ValidationSummary> FieldToValidationSummaryMap { get; set; } = new Dictionary<string, ValidationSummary>();

        protected virtual int DeleteAndCloseDelay => 1500;

        /// <summary>
        /// Es: Questo è il layout principale del dialog
        /// </summary>
        protected override int ContentViewResourceId => Resource.Layout.dialog_form_base;


        #region User Interface

        /// <summary>
        /// Menu shown by the title button's popup; ButtonTitleRightMenuItemOnClick handles its
        /// close, reload and save items.
        /// </summary>
        protected virtual int MenuResourceId => Resource.Menu.toolbar_form;

        /// <summary>
        /// Holds the delete item id by default and is settable, so callers can change the list.
        /// </summary>
        public virtual List<int> NewItemDisabledMenuItemIdList { get; set; } = new List<int>()
        {
            Resource.Id.toolbarFormMenuDeleteItem,
        };


        protected override int ButtonLeftTextResourceId => Resource.String.btn_cancel;

        protected override int ButtonCenterTextResourceId => Resource.String.btn_save;

        /// <summary>
        /// Zero means no text resource for the right button, which is also hidden.
        /// </summary>
        protected override int ButtonRightTextResourceId => 0;

        protected override int ButtonTitleRightDrawableResourceId => Resource.Drawable.ic_more_vert_black_24dp;


        protected override bool ButtonTitleRightVisible => true;

        protected override bool ButtonLeftVisible => true;

        protected override bool ButtonCenterVisible => true;

        protected override bool ButtonRightVisible => false;

        /// <summary>
        /// Qui forzo sempre a true il flag FullScreen facendo l'override
        /// </summary>
        protected override bool FullScreen => true;

        /// <summary>
        /// Milliseconds ActionSubmitAndClose waits after a successful submit before dismissing:
        /// 1500 means 1.5 s, and zero or less dismisses at once.
        /// </summary>
        protected virtual int SubmitAndCloseDelay => 1500;

        /// <summary>
        /// Each getter returns a new delegate that calls the virtual action, so overriding
        /// ActionClose or ActionSubmit also changes what the button does.
        /// </summary>
        protected override EventHandler ButtonLeftOnClick => (object sender, EventArgs eventArgs) => ActionClose();
        
        protected override EventHandler ButtonCenterOnClick => (object sender, EventArgs eventArgs) => ActionSubmit();
        
        protected override EventHandler ButtonRightOnClick => (object sender, EventArgs eventArgs) => { };
        
        protected override EventHandler ButtonTitleRightOnClick => (object sender, EventArgs eventArgs) =>
        {
            // A new popup is built on every click and anchored to the clicked title button.
            var menu = new PopupMenu(Context, (View)sender);

            menu.Inflate(MenuResourceId);
            menu.MenuItemClick += ButtonTitleRightMenuItemOnClick;
            menu.Show();
        };

        #endregion

        #endregion

        #region Validazione

        /// <summary>
        /// Never returns null: the getter creates an empty collection on first read, and the setter
        /// swaps a null for an empty one.
        /// </summary>
        public ValidationResultCollection ValidationResult
        {
            get => validationResult ?? (validationResult = new ValidationResultCollection());
            set => validationResult = value ?? new ValidationResultCollection();
        }

        #endregion


        #region Costruttori

        public FormDialog(Activity activity) : base(activity)
        {
            Activity = activity;
        }

        #endregion


        #region Action: Method

        /// <summary>
        /// With confirmation on, dismissal happens only in the yes callback; the no choice gets a
        /// null handler, so the dialog stays open.
        /// </summary>
        public virtual void ActionClose()
        {
            if (ConfirmOnExit)
            {
                AlertDialogHelper.ConfirmAction(Context,
                    ConfirmExitDialogTitleResourceId,
                    ConfirmExitDialogMessageResourceId,
                    Resource.Drawable.ic_warning_amber_black_24dp,
                    (s, a) => Dismiss(),
                    null,
                    Resource.String.dialog_yes,
                    Resource.String.dialog_no);
            }
            else
            {
                Dismiss();
            }
        }

        public virtual void ActionReload()
        {
            // The keyboard is hidden before the confirmation appears, or before data is reloaded
            // straight away.
            KeyboardHelper.HideKeyboard(Window);

            if (ConfirmOnReload)
            {
                AlertDialogHelper.ConfirmAction(Context,
                    ConfirmReloadDialogTitleResourceId,
                    ConfirmReloadDialogMessageResourceId,
                    Resource.Drawable.ic_warning_amber_black_24dp,
                    (s, a) => LoadAndBindViewData(),
                    null,
                    Resource.String.dialog_yes,
                    Resource.String.dialog_no);
            }
            else
            {
                LoadAndBindViewData();
            }
        }

        /// <summary>
        /// ActionSubmitAndClose passes its callback here and closes only once the ActionSubmit in
        /// use calls it with a success result.
        /// </summary>
        public virtual void ActionSubmit(Action<Result<bool>> onCompleted = null)
        {

        }

        public virtual void ActionSubmitAndClose()
        {
            // On a failure result nothing happens and the dialog stays open.
            Action<Result<bool>> onCompleted = result =>
            {
                if (result.IsSuccess)
                {
                    if (SubmitAndCloseDelay > 0)
                    {
                        // The delayed dismiss is posted to the main looper, so it runs on the UI
                        // thread whichever thread delivers the result.
                        var handler = new Handler(Looper.MainLooper);

                        handler.PostDelayed(() => Dismiss(), SubmitAndCloseDelay);
                    }
                    else
                    {
                        Dismiss();
                    }
                }
            };

            ActionSubmit(onCompleted);
        }

        /// <summary>
        /// Runs after every successful load. The summaries are emptied before being bound again
        /// from ValidationResult, and the options menu is then invalidated so it is prepared again.
        /// </summary>
        protected virtual void BindDataToView()
        {
            ClearValidationSummaries();

            BindDataToViewValidationSummaries();

            InvalidateOptionsMenu();
        }

        #endregion


        #region BaseDialog

        protected override void InitializeView()
        {
            base.InitializeView();

            // Runs after base.InitializeView and builds FieldToValidationSummaryMap from the
            // dialog's root view.
            InitializeValidationSummaries();
        }

        #endregion

        #region Control: Method

        protected virtual void InitializeValidationSummaries()
        {
            FieldToValidationSummaryMap = ValidationSummaryHelper.InitializeValidationSummaries(RootView, FieldToValidationSummaryIdMap);
        }

        protected virtual void BindDataToViewValidationSummaries()
        {
            ValidationSummaryHelper.BindValidationSummaries(FieldToValidationSummaryMap, ValidationResult);
        }

        protected virtual void ClearValidationSummaries()
        {
            ValidationSummaryHelper.ClearValidationSummaries(FieldToValidationSummaryMap.Values);
        }


        #endregion

        #region Dialog: Method

        /// <summary>
        /// Only a success result binds. An error result does nothing, and the bool returned by
        /// Match is discarded.
        /// </summary>
        protected virtual void LoadAndBindViewData()
        {
            Action<Result<bool>> onCompleted = (Result<bool> result) =>
            {
                result.Match(
                    value =>
                    {
                        BindDataToView();
                        return true;
                    },
                    error =>
                    {
                        return false;
                    });
            };

            LoadViewData(onCompleted);
        }

        #endregion

        #region Activity: Overload

        /// <summary>
        /// InitializeView must come first, because the binding that follows uses the summary map it
        /// builds.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            InitializeView();

            LoadAndBindViewData();
        }

        #endregion

        #region Eventi: Method

        protected virtual void ButtonTitleRightMenuItemOnClick(object sender, PopupMenu.MenuItemClickEventArgs eventArgs)
        {
            // The id is null when the event args or the item is missing, and the click is then
            // ignored.
            var itemResourceId = eventArgs?.Item?.ItemId;

            if (itemResourceId == null)
            {
                return;
            }

            // Ids other than close, reload and save fall through with no action.
            switch (itemResourceId)
            {
                case Resource.Id.toolbarFormMenuCloseItem:

                    ActionClose();
                    break;

                case Resource.Id.toolbarFormMenuReloadItem:

                    ActionReload();
                    break;

                case Resource.Id.toolbarFormMenuSaveItem:

                    ActionSubmit();
                    break;
            }
        }

        /// <summary>
        /// With no subscribers the event is null and nothing is invoked.
        /// </summary>
        protected virtual void OnSubmitSuccess(TViewData eventArgs)
        {
            SubmitSuccess?.Invoke(this, eventArgs);
        }

        protected virtual void OnSubmitFailure(TViewData eventArgs)
        {
            SubmitFailure?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
