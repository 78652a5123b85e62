/*
 * Base for form screens that edit one entity, layering save, save-and-close, save-and-new, delete
 * and close actions on top of FormActivity. Menu selections and the save floating button route
 * into these action methods. ActionSave reports success through a callback, which the compound
 * actions use to close or reload the form after a short delay. Closing first copies view input
 * into the data so that pending changes can be detected and confirmed. Subclasses decide whether
 * the entity is transient and whether it has changed; the activity result tells the caller whether
 * the data set changed.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using Google.Android.Material.FloatingActionButton;

using App.Garvedor.mysql.Helpers;

namespace App.Garvedor.mysql.Activities.Forms
{
    public abstract class EntityFormActivity<TEntity> : FormActivity<TEntity> where TEntity : class
    {
        protected abstract int EditTitleResourceId { get; }
        protected abstract int CreateTitleResourceId { get; }

        /// <summary>
        /// True when the entity has not been stored yet; it gates delete and disables the items in
        /// NewItemDisabledMenuItemIds.
        /// </summary>
        protected abstract bool IsTransient();
        protected abstract bool HasPendingChanges();
        
        protected override int ConfirmExitMessageResourceId => Resource.String.message_save_changes;

        protected virtual bool ConfirmOnDelete => true;
        protected virtual bool ExitOnNotFoundError => true;
        protected virtual bool CheckReferencesOnDelete { get; set; } = true;
        protected virtual bool DataSetChanged { get; set; }
        
        protected virtual Type ItemDetailsActivityType => null;
        
        /// <summary>
        /// These delays are in milliseconds and go to Handler.PostDelayed; zero or less runs the
        /// follow-up at once.
        /// </summary>
        protected virtual int SaveAndCloseDelay => 500;

        protected virtual int SaveAndNewDelay => 500;
        
        protected virtual int DeleteAndCloseDelay => 500;
        
        #region Views

        protected virtual FloatingActionButton FabSave { get; set; }

        protected virtual int FabSaveResourceId => Resource.Id.fabSave;

        #endregion
        
        #region MenuItem
        
        protected override int MenuResourceId => Resource.Menu.menu_new_item_form;
        
        /// <summary>
        /// Disabled in OnPrepareOptionsMenu while the entity is transient; by default only the
        /// delete item.
        /// </summary>
        protected virtual IEnumerable<int> NewItemDisabledMenuItemIds => new[] { Resource.Id.itemDelete };

        #endregion
        
        #region Actions
        public virtual void ActionDelete()
        {
            // A transient entity has nothing stored to delete, so the method returns early.
            if (IsTransient()) return;
        }


        public override void ActionClose()
        {
            bool confirmExit = false;

            if (ConfirmOnExit)
            {
                // The view values must be copied into the data before HasPendingChanges runs, or
                // edits not yet bound would go unnoticed and the form would close without asking.
                BindViewToData();
                if (HasPendingChanges()) confirmExit = true;
            }

            if (confirmExit)
            {
                // The callback given here exits and discards the unsaved input.
                AlertDialogHelper.ConfirmAction(this, Resource.String.message_confirm,
                    ConfirmExitMessageResourceId, Resource.Drawable.ic_action_delete,
                    (s, a) =>
                    {
                        SetActivityResultAndExit();
                    }, null, Resource.String.action_no, Resource.String.action_yes);
            }
            else
            {
                SetActivityResultAndExit();
            }
        }

        public virtual void ActionSave(Action<bool> onCompleted = null)
        {
        }
        
        public virtual void ActionSaveAndClose()
        {
            // Runs once ActionSave reports back; a false result leaves the form open with its
            // input.
            void OnCompleted(bool result)
            {
                // NOTE: Use delay to give time to the animation before closing the form
                if (result)
                {
                    if (SaveAndCloseDelay > 0)
                    {
                        // Posting to the main looper runs the exit on the UI thread after the
                        // delay, e.g. 500 ms by default.
                        new Handler(Looper.MainLooper)
                            .PostDelayed(
                                () =>
                                {
                                    SetActivityResultAndExit();
                                }, 
                                SaveAndCloseDelay);
                    }
                    else
                    {
                        SetActivityResultAndExit();
                    }
                }                    
            };

            ActionSave(OnCompleted);
        }
        
        public virtual void ActionSaveAndNew()
        {
            // As with save and close, a failed save keeps the form as it is, with the user's input.
            void OnCompleted(bool result)
            {
                if (!result) return;

                // NOTE: Use delay to give time to the animation before loading new item
                void LoadAndBind() => LoadAndBindViewData();

                if (SaveAndNewDelay > 0)
                {
                    // As in save and close, the reload is posted to the UI thread after the delay.
                    var handler = new Handler(Looper.MainLooper);
                    handler.PostDelayed(LoadAndBind, SaveAndNewDelay);
                }
                else
                {
                    LoadAndBind();
                }
            }

            ActionSave(OnCompleted);
        }        
        
        #endregion
        
        #region Override Methods

        protected override void BindDataToView()
        {
            // SetTitle runs after base binding so that an override sees the data just bound, for
            // example to choose between the edit and create titles.
            base.BindDataToView();
            SetTitle();
        }

        protected override void InitializeView()
        {
            base.InitializeView();

            // A zero id means the layout has no save button. The click handler is attached only
            // when the view is actually found.
            if (FabSaveResourceId != 0)
            {
                FabSave = FindViewById<FloatingActionButton>(FabSaveResourceId);
                if(FabSave != null)
                    FabSave.Click += SaveFabOnClick;
            }
        }
        
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // A null item gives a null ItemId, which matches no case and falls through to the base
            // handler.
            switch (item?.ItemId)
            {
                case Resource.Id.itemDelete:
                    ActionDelete();
                    return true;
                case Resource.Id.itemSaveAndClose:
                    ActionSaveAndClose();
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }
        
        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            if (IsTransient())
            {
                foreach (int itemId in NewItemDisabledMenuItemIds)
                {
                    var item = menu.FindItem(itemId);
                    item?.SetEnabled(false);
               }
            }

            // Returns true so the menu is shown; the base OnPrepareOptionsMenu is not called.
            return true;
        }

        protected virtual void SaveFabOnClick(object sender, EventArgs eventArgs)
        {
            // Saves with no callback, so the form stays open after a successful save.
            ActionSave();
        }

        protected override Intent GetActivityResultData()
            => new Intent().PutExtra("DataSetChanged", DataSetChanged.ToString());
        
        #endregion

        #region Public Methods

        public virtual void SetTitle()
        {
        }

        public virtual void StartItemDetailsActivity(params object[] keyValues)
        {
            var intent = new Intent(this, ItemDetailsActivityType);
            // The key values are serialized as a JSON array; for example (5, "A") becomes [5,"A"].
            var parameters = new Dictionary<string, string>
                {
                    {
                        "PrimaryKeyValues",
                        JsonSerializer.Serialize(keyValues)
                    },
                };
            intent.SetIntentExtrasParameters(parameters);

            // Request code 3 identifies this launch when the result comes back.
            StartActivityForResult(intent, 3);
        }
        
        #endregion
    }
}
