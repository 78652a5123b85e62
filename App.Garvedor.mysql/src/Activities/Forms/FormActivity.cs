/*
 * An abstract AppCompatActivity base that runs the lifecycle of a form screen. OnCreate calls
 * InitializeView (content view, optional toolbar, validation summaries) and then
 * LoadAndBindViewData, which runs the subclass's LoadViewData followed by BindDataToView. Back,
 * Home and the close and reload menu items go through optional confirmation dialogs. Closing sets
 * the result from ActivityResult and GetActivityResultData, then finishes the activity. Subclasses
 * supply the layout id, data loading, reading views into data and binding validation summaries.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using App.Garvedor.mysql.Controls;
using App.Garvedor.mysql.Helpers;

namespace App.Garvedor.mysql.Activities.Forms
{
    public abstract class FormActivity<TViewData> : AppCompatActivity
    {
        #region Properties
        protected abstract int ContentViewResourceId { get; }

        /// <summary>
        /// Defaults to Ok and is cast back to Android.App.Result in SetActivityResultAndExit.
        /// </summary>
        protected virtual int ActivityResult { get; set; } = (int)Android.App.Result.Ok;

        /// <summary>
        /// The decor view's content frame; it is null until a window exists.
        /// </summary>
        protected virtual ViewGroup RootView => (ViewGroup)Window?.DecorView?.FindViewById(Android.Resource.Id.Content);

        protected virtual Dictionary<string, int> FieldToValidationSummaryIdMap { get; set; } = new Dictionary<string, int>();
        protected virtual Dictionary<string, ValidationSummary> FieldToValidationSummaryMap { get; set; } = new Dictionary<string, ValidationSummary>();

        protected virtual bool ToolbarIconBackVisible { get; set; } = false;
        protected virtual bool ConfirmOnExit => true;
        protected virtual bool ConfirmOnReload => true;
        protected virtual int ConfirmExitMessageResourceId => Resource.String.actions_message_cancelasklost_msg;
        protected virtual int ConfirmReloadMessageResourceId => Resource.String.actions_message_reloaddataasklost_msg;

        public virtual Toolbar Toolbar { get; set; }
        protected virtual int ToolbarResourceId { get; } = Resource.Id.menu_toolbar;

        protected virtual int MenuResourceId => Resource.Menu.menu_activity_form_default;
        #endregion

        #region Helpers
        protected virtual void InitializeValidationSummaries()
        {
            // Rebuilds the map from FieldToValidationSummaryIdMap, so it needs the content view
            // set first, which InitializeView ensures.
            FieldToValidationSummaryMap = ActivityHelper.InitializeValidationSummaries(RootView, FieldToValidationSummaryIdMap);
        }

        protected virtual void ClearValidationSummaries()
        {
            ActivityHelper.ClearValidationSummaries(RootView, FieldToValidationSummaryMap.Values);
        }

        protected abstract Intent GetActivityResultData();

        protected abstract void BindViewToData();

        protected abstract void BindDataToViewValidationSummaries();
        #endregion

        #region Events
        public virtual void ActionClose()
        {
            if (ConfirmOnExit)
            {
                AlertDialogHelper.ConfirmAction(this, Resource.String.actions_message_confirmation_title, ConfirmExitMessageResourceId,
                    Resource.Drawable.abc_ic_clear_material, (s, e) => SetActivityResultAndExit());
            }
            else
            {
                SetActivityResultAndExit();
            }
        }

        public virtual void ActionReload()
        {
            if (ConfirmOnReload)
            {
                AlertDialogHelper.ConfirmAction(this, Resource.String.actions_message_confirmationexit_title, Resource.String.actions_message_reloaddataasklost_msg,
                    Resource.Drawable.abc_ic_clear_material, (s, e) => LoadAndBindViewData());
            }
            else
            {
                LoadAndBindViewData();
            }
        }

        protected abstract void GetViewData(ref TViewData viewData);

        protected virtual void BindDataToView()
        {
            // Old messages are cleared before new ones are bound, so fixed fields stop showing
            // errors.
            ClearValidationSummaries();
            BindDataToViewValidationSummaries();

            // Makes the system rebuild the options menu after each bind.
            InvalidateOptionsMenu();
        }
        #endregion

        #region Data Load
        protected virtual void InitializeView()
        {
            SetContentView(ContentViewResourceId);

            // A zero resource id skips all toolbar setup.
            if (ToolbarResourceId != 0)
            {
                Toolbar = FindViewById<Toolbar>(ToolbarResourceId);
                SetSupportActionBar(Toolbar);

                if (ToolbarIconBackVisible)
                {
                    SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                    SupportActionBar.SetDisplayShowHomeEnabled(true);
                }
            }

            InitializeValidationSummaries();
        }

        protected abstract void LoadViewData();

        protected virtual void LoadAndBindViewData()
        {
            LoadViewData();
            BindDataToView();
        }
        #endregion

        #region Override Event Functions
        /// <summary>
        /// Back goes through ActionClose, so unsaved changes can be confirmed.
        /// </summary>
        public override void OnBackPressed()
        {
            ActionClose();
        }

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Xamarin.Essentials is initialised before any view setup or data loading.
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            InitializeView();
            LoadAndBindViewData();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // With a zero id no items are inflated, but true is still returned.
            if (MenuResourceId != 0)
            {
                MenuInflater.Inflate(MenuResourceId, menu);
            }

            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item?.ItemId)
            {
                case Android.Resource.Id.Home:
                    ActionClose();
                    return true;

                case Resource.Id.menu_default_reload:
                    ActionReload();
                    return true;

                case Resource.Id.menu_default_close:
                    ActionClose();
                    return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        protected virtual void SetActivityResultAndExit()
        {
            // The result data is read from the subclass just before Finish.
            SetResult((Android.App.Result)ActivityResult, GetActivityResultData());
            Finish();
        }
        #endregion
    }
}
