/*
 * Base for Android form screens that connects a view model to the screen's views. Loading runs the
 * view model on a background thread behind a progress dialog, then fills the views. Submitting
 * copies the input into the model, validates it and may ask the user to confirm. It then submits
 * on a background thread and reports the outcome with a snackbar. The view model's FormData and
 * ValidationResult are shared state, so BindViewToData must run before Validate, HasPendingChanges
 * or Submit read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.App;
using Google.Android.Material.FloatingActionButton;

using App.Garvedor.mysql.Dialogs;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Models.Validation;
using App.Garvedor.mysql.ViewModels.Forms;

namespace App.Garvedor.mysql.Activities.Forms
{
    /// <summary>
    /// ViewModel is dereferenced without null checks throughout, so it must be assigned before the
    /// view is initialized or data is loaded.
    /// </summary>
    public abstract class FormActivity<TViewModel, TViewData> : FormActivity<TViewData>
        where TViewModel : IFormViewModel<TViewData>
        where TViewData : class
    {
        #region Propriedades

        public virtual TViewModel ViewModel { get; set; }

        protected virtual FloatingActionButton FabSubmit { get; set; }

        /// <summary>
        /// An override returning 0 skips the button lookup in InitializeView, leaving FabSubmit
        /// null.
        /// </summary>
        protected virtual int FabSubmitResourceId => Resource.Id.fabSubmit;

        protected virtual int SubmitSuccessMessageResourceId => Resource.String.msg_form_submit_success;

        protected virtual int SubmitErrorMessageResourceId => Resource.String.msg_form_submit_error;

        protected virtual int ConfirmReloadTitleResourceId => Resource.String.lbl_form_confirm_reload;

        #endregion

        #region Overrides

        public override void ActionClose()
        {
            var confirm = false;

            // Views are bound first so that HasPendingChanges sees edits still held only in the
            // widgets; without this, unsaved input could be lost without a prompt.
            if (ConfirmOnExit)
            {
                // Atualiza objeto
                BindViewToData();

                // Verifica se houve alterações
                if (ViewModel.HasPendingChanges())
                    confirm = true;
            }

            if (confirm)
            {
                // Only the yes button exits, through SetActivityResultAndExit; the no handler is
                // null, so the dialog closes and the user stays on the form.
                AlertDialogHelper.ConfirmAction(this, Resource.String.lbl_form_confirm_exit,
                    ConfirmExitMessageResourceId, Resource.Drawable.ic_alert_block_48dp,
                    (s, a) => SetActivityResultAndExit(),
                    null,
                    Resource.String.lbl_action_yes_exit,
                    Resource.String.lbl_action_no_continue);
            }
            else
            {
                SetActivityResultAndExit();
            }
        }

        public virtual void ActionSubmit(Action<LanguageExt.Common.Result<bool>> onCompleted = null)
        {
            KeyboardHelper.HideKeyboard(Window);

            // Binding must precede Validate, otherwise validation would check the previous
            // FormData instead of what is on screen.
            BindViewToData();
            ViewModel.Validate();

            // Wrapped in a delegate so the same submit path can run at once or later from the
            // dialog's positive button.
            Action doSubmit = () =>
            {
                Action<LanguageExt.Common.Result<bool>> myOnCompleted = (result) =>
                {
                    if (result.IsSuccess)
                        SnackbarHelper.ShowSuccess(RootView, SubmitSuccessMessageResourceId);
                    else
                        SnackbarHelper.ShowError(RootView, SubmitErrorMessageResourceId);

                    // Refreshes the views after submitting so values changed by the view model
                    // become visible, whatever the result.
                    BindDataToView();

                    onCompleted?.Invoke(result);
                };

                Submit(myOnCompleted);
            };

            var vr = ViewModel.ValidationResult;

            // Any error, warning or info opens the dialog; a null result or empty lists submit
            // directly. For example, 0 errors and 2 warnings show yes and no, and yes submits; 1
            // error shows only no, so submission is blocked.
            if ((vr?.Errors?.Count > 0) || (vr?.Warnings?.Count > 0)  || (vr?.Infos?.Count > 0))
            {
                BindDataToView();

                var dialog = new ValidationResultDialog(this, Resource.String.msg_form_validation_results, vr);
                if ((vr.Errors?.Count ?? 0) == 0)
                {
                    dialog.SetDialogButton(Dialog.ButtonPositive, GetString(Resource.String.lbl_action_yes), (s, a) =>
                    {
                        doSubmit?.Invoke();
                    });
                }

                dialog.SetDialogButton(Dialog.ButtonNegative, GetString(Resource.String.lbl_action_no), (s, a) => { });

                dialog.Show();
            }
            else
            {
                doSubmit?.Invoke();
            }
        }

        protected override void BindDataToViewValidationSummaries()
        {
            ActivityHelper.BindValidationSummaries(FieldToValidationSummaryMap,
                ViewModel.ValidationResult);
        }

        protected override void BindViewToData()
        {
            // GetViewData receives the current FormData by ref and may fill it in place or replace
            // it; assigning it back keeps either outcome.
            TViewData obj;
            obj = ViewModel.FormData;
            GetViewData(ref obj);
            ViewModel.FormData = obj;
        }

        protected override void InitializeView()
        {
            base.InitializeView();

            if (FabSubmitResourceId != 0)
            {
                FabSubmit = FindViewById<FloatingActionButton>(FabSubmitResourceId);

                if (FabSubmit != null)
                    FabSubmit.Click += SubmitFabOnClick;
            }

            InitializeValidationSummaries();
        }

        protected override void LoadAndBindViewData()
        {
            Action<LanguageExt.Common.Result<bool>> onCompleted = (result) =>
            {
                BindDataToView();
            };

            // Missing extras lead to the parameterless load through the count check in
            // LoadViewData.
            LoadViewData(ActivityParametersHelper.GetParametersFromExtras(Intent?.Extras), onCompleted);
        }

        public virtual void LoadViewData(Dictionary<string, string> parameters = null, Action<LanguageExt.Common.Result<bool>> onCompleted = null)
        {
            // Loading runs off the UI thread so it does not freeze the screen; all dialog work is
            // posted back with RunOnUiThread.
            new Thread(new ThreadStart(() =>
            {
                AndroidX.AppCompat.App.AlertDialog dialog = null;

                RunOnUiThread(() =>
                {
                    dialog = ProgressDialogHelper.Create(
                        this,
                        Resource.String.lbl_processing_loading,
                        Resource.String.msg_form_loading,
                        (s, a) => ProgressDialogHelper.Dismiss(dialog));

                    dialog?.Show();
                });

                // The count test is false for both null and empty dictionaries, so either one
                // selects the parameterless LoadData overload.
                var result = parameters?.Count() > 0
                    ? ViewModel.LoadData(parameters)
                    : ViewModel.LoadData();

                RunOnUiThread(() =>
                {
                    // This post is queued after the one that created the dialog, so dismissal
                    // finds it already shown. Cancelling the dialog only dismisses it; LoadData
                    // keeps running and the callback still fires.
                    ProgressDialogHelper.Dismiss(dialog);

                    onCompleted?.Invoke(result);
                });
            })).Start();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item?.ItemId)
            {
                // The submit menu item is handled here; every other item falls through to the base
                // class.
                case Resource.Id.actionSubmit:
                    ActionSubmit();
                    return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        protected virtual void SubmitFabOnClick(object sender, EventArgs eventArgs)
        {
            ActionSubmit();
        }

        protected virtual void Submit(Action<LanguageExt.Common.Result<bool>> onCompleted = null)
        {
            new Thread(new ThreadStart(() =>
            {
                AndroidX.AppCompat.App.AlertDialog dialog = null;

                RunOnUiThread(() =>
                {
                    dialog = ProgressDialogHelper.Create(this,
                        Resource.String.lbl_processing_saving,
                        Resource.String.msg_form_submit, (s, a) => ProgressDialogHelper.Dismiss(dialog));
                    dialog?.Show();
                });

                // The view model submit runs on the background thread; the callback runs on the UI
                // thread because it updates views.
                var result = ViewModel.Submit();

                RunOnUiThread(() =>
                {
                    ProgressDialogHelper.Dismiss(dialog);
                    onCompleted?.Invoke(result);
                });
            })).Start();
        }

        protected override Intent GetActivityResultData()
        {
            var intent = new Intent();
            // The flag is stored as text, so the receiving activity must read it as a string and
            // parse it.
            intent.PutExtra("DataSetChanged", ViewModel.DataSetChanged.ToString());
            return intent;
        }

        public virtual void ShowDialogValidationError()
        {
            var builder = new AndroidX.AppCompat.App.AlertDialog.Builder(this);

            builder.SetCancelable(true);
            builder.SetTitle(Resource.String.lbl_form_validation_error);
            builder.SetIcon(Resource.Drawable.ic_alert_block_48dp);
            builder.SetMessage(Resource.String.msg_form_validation_problems);
            // Both buttons have empty handlers, so either one simply closes the dialog.
            builder.SetPositiveButton(Resource.String.lbl_action_close, (s, a) => { });
            builder.SetNegativeButton(Resource.String.lbl_action_cancel, (s, a) => { });

            builder.Create().Show();
        }

        #endregion Overrides
    }
}
