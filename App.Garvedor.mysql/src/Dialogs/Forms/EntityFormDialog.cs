/*
 * Provides the base for modal dialogs that edit one entity of type TEntity. The left button closes
 * and the right button saves and closes, while the center button is hidden. The title button opens
 * a popup menu that leads to close, save, save-and-close, save-and-new, reload and delete.
 * Subclasses supply loading, copying the view into the entity, saving, deleting, the new-record
 * test and change detection, and the base decides the order they run in. OnCreate runs
 * LoadViewData and then BindDataToView. Composite actions depend on ActionSave and Delete passing
 * their result to the callback, and they post any dismiss or reset to the main looper after the
 * configured delay.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.AppCompat.App;

using App.Garvedor.mysql;
using App.Garvedor.mysql.ExtensionMethods;

using AlveRen.GarveDor.Domain.Helpers;

using Xamarin.Essentials;
using App.Garvedor.mysql.Models.Validation;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Controls;
using Android.Text;
using Google.Android.Material.Slider;
using Google.Android.Material.MaterialSwitch;
using System.Threading;
using System.Net.Mail;
using Google.Android.Material.DatePicker;
using Android.Graphics;
using Android.Content.PM;
using Android.Graphics.Pdf;
using Org.Apache.Http.Client.Methods;
using Xamarin.Google.Crypto.Tink.Signature;
using Android.Util;
using Java.Util;
using System.Threading.Tasks.Sources;

namespace App.Garvedor.mysql.Dialogs.Forms
{
    public abstract class EntityFormDialog<TEntity>
        : BaseDialog
        where TEntity : class
    {

        #region Properties

        /// <summary>
        /// Milliseconds to wait after a successful save-and-close before dismissing; a value of 0
        /// or less dismisses at once.
        /// </summary>
        protected virtual int SaveAndCloseDelay { // ms
            get
            {
                return 1500;
            } 
        }

        /// <summary>
        /// Milliseconds to wait after a successful save-and-new before the form is reset; a value
        /// of 0 or less resets at once.
        /// </summary>
        protected virtual int SaveAndNewDelay { // ms
            get
            {
                return 1500;
            } 
        }

        /// <summary>
        /// Milliseconds between a successful delete and dismissal; ActionDelete always posts it,
        /// without checking for zero.
        /// </summary>
        protected virtual int DeleteAndCloseDelay { // ms
            get
            {
                return 1500;
            } 
        }

        /// <summary>
        /// When true, ActionDelete asks for confirmation before calling Delete.
        /// </summary>
        protected virtual bool ConfirmOnDelete { get; set; } = true;

        /// <summary>
        /// When true, ActionClose checks for pending changes and asks for confirmation before
        /// discarding them.
        /// </summary>
        protected virtual bool ConfirmOnExit { get; set; } = true;

        /// <summary>
        /// When true, ActionReload asks for confirmation before reloading over the current values.
        /// </summary>
        protected virtual bool ConfirmOnReload { get; set; } = true;

        protected override int ContentViewResourceId { get { return Resource.Layout.control_blank_modal; } }

        public virtual bool DataSetChanged { get; protected set; }

        /// <summary>
        /// Maps field names to the resource ids of their validation summary views;
        /// InitializeValidationSummaries turns it into FieldToValidationSummaryMap.
        /// </summary>
        protected virtual Dictionary<string, int> FieldToValidationSummaryIdMap { get; set; } = new Dictionary<string, int>();

        protected virtual Dictionary<string, ValidationSummary> FieldToValidationSummaryMap { get; set; } = new Dictionary<string, ValidationSummary>();

        public virtual bool LoadDataOnCreate { get; set; } = true;

        /// <summary>
        /// Menu items disabled in the title popup while IsTransient is true; by default only
        /// delete, since a new record has nothing to delete.
        /// </summary>
        public virtual List<int> NewItemDisabledMenuItemIdList { get; set; } = new List<int> {
            Resource.Id.modal_title_menuitem_delete
        };

        /// <summary>
        /// Kept so LockUiAndSaveItem can post work to the UI thread from its background thread.
        /// </summary>
        protected virtual Activity Activity { get; private set; }


        #region "Resolved Properties"


        protected int MenuResourceId
        {
            get
            {
                return Resource.Menu.modal_title;
            }
        }
        protected override int ButtonLeftTextResourceId
        {
            get
            {
                return Resource.String.modal_buttonleft_close;
            }
        }

        protected override int ButtonCenterTextResourceId
        {
            get
            {
                return Resource.String.modal_buttoncenter_save;
            }
        }

        protected override int ButtonRightTextResourceId
        {
            get
            {
                return Resource.String.modal_buttonright_saveandclose;
            }
        }

        protected override int ButtonTitleRightDrawableResourceId
        {
            get
            {
                return Resource.Drawable.ic_orizontal_more;
            }
        }

        protected override bool ButtonTitleRightVisible
        {
            get
            {
                return true;
            }
        }

        protected override bool ButtonLeftVisible
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The center save button is hidden by default, so a plain save is reached only from the
        /// title menu.
        /// </summary>
        protected override bool ButtonCenterVisible
        {
            get
            {
                return false;
            }
        }

        protected override bool ButtonRightVisible
        {
            get
            {
                return true;
            }
        }

        protected override bool FullScreen
        {
            get
            {
                return true;
            }
        }

        #endregion

        #endregion

        protected ValidationResultCollection validationResult;

        /// <summary>
        /// Created lazily, and a null assignment becomes an empty collection, so reading this
        /// property never yields null.
        /// </summary>
        public ValidationResultCollection ValidationResult
        {
            get
            {
                if (validationResult == null)
                {
                    validationResult = new ValidationResultCollection();
                }
                return validationResult;
            }

            set
            {
                validationResult = value == null ? new ValidationResultCollection() : value;
            }
        }

        #region Events

        public event EventHandler<TEntity> SaveSuccess;

        /// <summary>
        /// Subclasses call this after a successful save; the event passes the saved entity.
        /// </summary>
        protected virtual void OnSaveSuccess(TEntity eventArgs)
        {
            SaveSuccess?.Invoke(this, eventArgs);
        }

        public event EventHandler<TEntity> DeleteSuccess;

        protected virtual void OnDeleteSuccess(TEntity eventArgs)
        {
            DeleteSuccess?.Invoke(this, eventArgs);
        }

        #endregion

        #region "Constructor"

        public EntityFormDialog(Activity activity)
            : base(activity)
        {
            Activity = activity;
        }

        #endregion

        #region Events

        protected override EventHandler ButtonLeftOnClick
        {
            get
            {
                return (s, a) => ActionClose();
            }
        }

        protected override EventHandler ButtonCenterOnClick
        {
            get
            {
                return (s, a) => ActionSave();
            }
        }

        protected override EventHandler ButtonRightOnClick
        {
            get
            {
                return (s, a) => ActionSaveAndClose();
            }
        }

        protected override EventHandler ButtonTitleRightOnClick
        {
            get
            {

                return (s, a) =>
                {
                    // A new popup is built on every click and anchored to the clicked view, so the
                    // disabled items always match the current IsTransient state.
                    var popup = new AndroidX.AppCompat.Widget.PopupMenu(Context, (View)s);

                    popup.Inflate(this.MenuResourceId);
                    if (this.IsTransient())
                    {
                        foreach (var menuItemId in NewItemDisabledMenuItemIdList)
                        {
                            var menuItem = popup.Menu.FindItem(menuItemId);
                            // Ids not found in the inflated menu are skipped.
                            if (menuItem != null)
                            {
                                menuItem.SetEnabled(false);
                            }
                        }
                    }
                    popup.MenuItemClick += ButtonTitleRightMenuItemOnClick;

                    popup.Show();
                };
            }
        }

        #endregion
        #region Actions

        public abstract bool IsTransient();

        protected abstract bool HasPendingChanges();

        public virtual void ActionClose()
        {
            bool confirmation = false;

            // When ConfirmOnExit is false, the dialog closes without checking for changes.
            if (ConfirmOnExit)
            {
                BindViewToData();
                if (HasPendingChanges())
                    confirmation = true;
            }

            if (confirmation)
            {
                // Only the positive answer dismisses; otherwise the dialog stays open with its
                // edits.
                AlertDialogHelper.ConfirmAction(Context, Resource.String.modal_dialogtitle_closeandlosechangesconfirmation,
                                                                         Resource.String.modal_dialogmessage_closeandlosechangesconfirmation,
                                                                         Resource.Drawable.ic_action_alert_yellow,
                                                                         (s, a) => Dismiss());
            }
            else
            {
                Dismiss();
            }
        }

        public virtual void ActionDelete(Action<bool> onCompleted = null)
        {

            // Returns quietly for a new record, without calling onCompleted.
            if (IsTransient())
            {
                return;
            }

            // Wraps Delete so that success shows a snackbar and dismisses after
            // DeleteAndCloseDelay, while failure shows an error and keeps the dialog open.
            Action doDelete = () =>
            {
                Action<bool> onDeleteCompleted = (result) =>
                {
                    if (result)
                    {
                        SnackbarHelper.ShowSuccess(RootView, Resource.String.modal_message_deletesuccessfull);
                        new Handler(Looper.MainLooper).PostDelayed(() => Dismiss(), DeleteAndCloseDelay);
                    }
                    else
                    {
                        SnackbarHelper.ShowError(RootView, Resource.String.modal_message_deleteerror);
                    }
                };
                Delete(onDeleteCompleted);
            };

            if (ConfirmOnDelete)
            {
                // The delete-labelled button runs the delete, and the negative handler does
                // nothing.
                AlertDialogHelper.ConfirmAction(Context, Resource.String.modal_dialogtitle_deleteconfirmation,
                                                                         Resource.String.modal_dialogmessage_deleteconfirmation,
                                                                         Resource.Drawable.ic_action_alert_yellow,
                                                                         (s, a) =>
                                                                         {
                                                                             doDelete();
                                                                         }, (s, a) => { }, Resource.String.dialog_button_delete_text);
            }
            else
            {
                doDelete();
            }
        }

        public virtual void ActionReload()
        {
            if (ConfirmOnReload)
            {
                // Reloading runs LoadViewData and BindDataToView again, replacing the values
                // currently on screen.
                AlertDialogHelper.ConfirmAction(Context, Resource.String.modal_dialogtitle_reloadnconfirmation,
                                                                         Resource.String.modal_dialogmessage_reloadconfirmation,
                                                                         Resource.Drawable.ic_action_alert_yellow,
                                                                         (s, a) => LoadAndBindViewData());
            }
            else
            {
                LoadAndBindViewData();
            }
        }

        protected virtual void ActionSaveAndClose()
        {

            // On a failed save nothing happens here, so the dialog stays open with its error
            // snackbar; on success the delay, 1500 ms by default, leaves the success snackbar
            // visible before dismissal.
            Action<bool> onCompleted = (result) =>
            {
                if (result)
                {
                    if (SaveAndCloseDelay > 0)
                    {
                        new Handler(Looper.MainLooper).PostDelayed(() => Dismiss(), SaveAndCloseDelay);
                    }
                    else
                    {
                        Dismiss();
                    }

                }
            };

            ActionSave(onCompleted);
        }

        protected virtual void ActionSaveAndNew()
        {

            // On failure the form is kept as it is, so the user can correct the input and try
            // again.
            Action<bool> onCompleted = (result) =>
            {
                if (!result)
                {
                    return;
                }

                // The form is reset before loading, so LoadViewData runs on a cleared state for
                // the next new record.
                Action actionReinitializeAndLoad = () =>
                {
                    ReinitializeForAddNew();
                    LoadAndBindViewData();
                };

                if (SaveAndNewDelay > 0)
                {
                    new Handler(Looper.MainLooper).PostDelayed(actionReinitializeAndLoad, SaveAndNewDelay);
                }
                else
                {
                    actionReinitializeAndLoad?.Invoke();
                }
            };
            ActionSave(onCompleted);
        }

        protected virtual void BindDataToView()
        {
            // Old summaries are cleared before the current ValidationResult is bound, so messages
            // from an earlier binding do not stay on screen.
            ClearValidationSummaries();
            BindDataToViewValidationSummaries();
            InvalidateOptionsMenu();
        }


        protected override void InitializeView()
        {
            base.InitializeView();
            // Validation summaries are looked up under RootView, so this runs after the base
            // setup.
            InitializeValidationSummaries();
        }

        protected virtual void InitializeValidationSummaries()
        {
            FieldToValidationSummaryMap = ActivityHelper.InitializeValidationSummaries(RootView, FieldToValidationSummaryIdMap);
        }

        protected abstract void GetViewData(ref TEntity viewData);

        protected virtual void BindDataToViewValidationSummaries()
        {
            ValidationSummaryHelper.BindValidationSummaries(FieldToValidationSummaryMap, ValidationResult);
        }

        protected virtual void ClearValidationSummaries()
        {
            ActivityHelper.ClearValidationSummaries(RootView, FieldToValidationSummaryMap.Values);
        }

        /// <summary>
        /// Loading always comes before binding, so the view shows the data just loaded.
        /// </summary>
        protected virtual void LoadAndBindViewData()
        {
            LoadViewData();
            BindDataToView();
        }

        protected abstract void ActionSave(Action<bool> onCompleted = null);

        protected abstract void ReinitializeForAddNew();

        protected abstract void BindViewToData();

        protected abstract void LoadViewData();

        #endregion

        public abstract void Delete(Action<bool> onCompleted = null);

        protected override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);

            // The form is filled as soon as the dialog is created.
            LoadAndBindViewData();
        }

        protected virtual void LockUiAndSaveItem(Action<bool> onCompleted = null)
        {

            // Both UI actions are queued to the UI thread in order, so the dismissal sees the
            // dialog the first action created.
            var thread = new System.Threading.Thread((() =>
            {

                AndroidX.AppCompat.App.AlertDialog dialog = null;
                Activity.RunOnUiThread(() =>
                {
                    dialog = ProgressDialogHelper.Create(Activity, Resource.String.dialog_progress_singleevent_title, Resource.String.dialog_progress_singleevent_message,
                                                         new EventHandler((s, a) => ProgressDialogHelper.Dismiss(dialog)));
                    dialog?.Show();
                });

                bool result = true;

                Activity.RunOnUiThread(() =>
                {
                    ProgressDialogHelper.Dismiss(dialog);
                    onCompleted?.Invoke(result);
                });

            }));

            thread.Start();
        }

        #region "Menu Events"

        protected void ButtonTitleRightMenuItemOnClick(object sender, AndroidX.AppCompat.Widget.PopupMenu.MenuItemClickEventArgs eventArgs)
        {
            // A missing item gives a null id, which falls to default and does nothing.
            switch (eventArgs?.Item?.ItemId)
            {
                case Resource.Id.modal_title_menuitem_close:
                    ActionClose();
                    break;
                case Resource.Id.modal_title_menuitem_save:
                    ActionSave();
                    break;
                case Resource.Id.modal_title_menuitem_saveandclose:
                    ActionSaveAndClose();
                    break;
                case Resource.Id.modal_title_menuitem_savenew:
                    ActionSaveAndNew();
                    break;
                case Resource.Id.modal_title_menuitem_reload:
                    ActionReload();
                    break;
                case Resource.Id.modal_title_menuitem_delete:
                    ActionDelete();
                    break;
                default:
                    break;
            }
        }

        #endregion
    }
}
