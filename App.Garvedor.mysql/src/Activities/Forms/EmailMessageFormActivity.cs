/*
 * Lets the user compose an email on an Android screen: pick a sending account from a spinner,
 * enter recipient addresses as removable chips, type a subject and body, and manage file
 * attachments on a second tab. Most edits go through the Action methods, which change the lists in
 * ViewModel.FormData and then rebuild the matching view part from those lists. The chip group and
 * the attachment list follow the view model rather than being edited on their own. The submit
 * button opens a two-button menu, and each button sets ViewModel.UseNoReply before calling
 * ActionSubmit. Attachments come from a file picker started with request code 110, and the chosen
 * file is handled in OnActivityResult. InitializeView must run before any binding, because binding
 * uses the views it looks up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Widget;
using Google.Android.Material.Chip;
using Google.Android.Material.FloatingActionButton;
using Google.Android.Material.Tabs;
using AlveRen.Parsing;
using TabLayout = Google.Android.Material.Tabs.TabLayout;
using TabLayoutHelper = App.Garvedor.mysql.Helpers.TabLayoutHelper;
using SpinnerKvpAdapterHelper = App.Garvedor.mysql.Helpers.SpinnerKvpAdapterHelper;
using ActivityHelper = App.Garvedor.mysql.Helpers.ActivityHelper;
using AlertDialogHelper = App.Garvedor.mysql.Helpers.AlertDialogHelper;
using App.Garvedor.mysql.ViewModels.Forms;
using App.Garvedor.mysql.ViewModels.Forms.Models;
using ValidationHelper = App.Garvedor.mysql.Helpers.ValidationHelper;
using App.Garvedor.mysql.Activities.Forms.Adapters;
using App.Garvedor.mysql.Dialogs;
using FileUriHelper = App.Garvedor.mysql.Helpers.FileUriHelper;

namespace App.Garvedor.mysql.Activities.Forms
{
    [Activity(Label = "@string/activity_label_form_email", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.KeyboardHidden, Theme = "@style/AppTheme.NoActionBar", WindowSoftInputMode = SoftInput.AdjustResize)]
    public class EmailMessageFormActivity : FormActivity<EmailMessageFormViewModel, EmailMessageFormViewData>,
                                            View.IOnClickListener,
                                            Animator.IAnimatorListener
    {
        /// <summary>
        /// Tab position selected at the end of InitializeTabLayout; position 0 is the message panel
        /// because it comes first in TabPanelResourceIds.
        /// </summary>
        protected const int ActiveTabIndexDefault = 0;
        /// <summary>
        /// True from FabMenuShow until FabMenuHide. SubmitFabOnClick toggles on it, and
        /// OnAnimationEnd hides the menu layouts only when it is false.
        /// </summary>
        protected bool isFabMenuOpen = false;
        /// <summary>
        /// Negative offset recomputed on each show. For example, a FabSubmit height of 140 gives
        /// -155, so the send layout rises 310 and the no-reply layout rises 155.
        /// </summary>
        private float fabVerticalShift;

        protected LinearLayout fabLayoutSendEmail;
        protected LinearLayout fabLayoutSendEmailNoReply;
        protected FloatingActionButton fabSendEmail;
        protected FloatingActionButton fabSendEmailNoReply;

        protected Spinner fieldEmailAccountId;
        protected ChipGroup fieldRecipients;
        protected EditText fieldSubject;
        protected EditText fieldMessage;
        protected ImageButton buttonAddRecipient;

        public override EmailMessageFormViewModel ViewModel { get; set; } = new EmailMessageFormViewModel(GarveDorApplication.Instance);

        protected override int ContentViewResourceId => Resource.Layout.activity_form_email;
        protected override int MenuResourceId => Resource.Menu.menu_activity_form_email;

        public int TabTitlesArrayResourceId { get; } = Resource.Array.activity_form_email_tab_titles;
        public int TabLayoutResourceId { get; } = Resource.Id.activity_form_email_tab_layout;
        /// <summary>
        /// The order here sets the tab positions: InitializeTabLayout creates one tab per entry,
        /// and GetTabIndexById maps a panel id back to its position.
        /// </summary>
        public int[] TabPanelResourceIds { get; } = new int[] { Resource.Id.activity_form_email_tab_panel_message, Resource.Id.activity_form_email_tab_panel_attachments };

        protected TabLayout TabLayout { get; set; }
        protected List<LinearLayout> TabPanels { get; set; }
        protected int TabContainerScrollViewResourceId { get; } = Resource.Id.activity_form_email_tab_panel_message_container;
        protected NestedScrollView TabContainerScrollView { get; set; }

        protected int ListViewAttachmentsResourceId { get; } = Resource.Id.activty_form_email_attachments_list;
        protected ListView ListViewAttachments { get; set; }

        protected int FabAddNewAttachmentResourceId { get; } = Resource.Id.activty_form_email_fab_attachment_add_new;
        protected virtual FloatingActionButton FabAddNewAttachment { get; set; }

        protected override int SubmitSuccessMessageResourceId => Resource.String.activity_label_form_message_success_send;
        protected override int SubmitErrorMessageResourceId => Resource.String.activity_label_form_message_fail_send;

        /// <summary>
        /// Empty, so no form field is linked to a validation summary view.
        /// </summary>
        protected override Dictionary<string, int> FieldToValidationSummaryIdMap { get; set; } = new Dictionary<string, int>
        {
        };

        // Actions
        public void ActionAddRecipient(int chipGroupId)
        {
            // The whole body sits in a try with an empty catch, so any failure while building or
            // showing the dialog ends silently.
            try
            {
                // A zero id means there is no target chip group, so no dialog opens.
                if (chipGroupId == 0) return;

                View contentLayout = this.LayoutInflater.Inflate(Resource.Layout.dialog_chip_message_get_text, null);
                var dialog = new AndroidX.AppCompat.App.AlertDialog.Builder(this)
                                .SetTitle(Resource.String.activity_label_form_chip_recipient_entry)
                                .SetView(contentLayout)
                                .SetPositiveButton(global::Android.Resource.String.Ok, (EventHandler<DialogClickEventArgs>)null)
                                .SetNegativeButton(global::Android.Resource.String.Cancel, (EventHandler<DialogClickEventArgs>)null)
                                .Show();
                dialog.GetButton((int)DialogButtonType.Positive).KeyPress += (s, a) => { };

                // The buttons can only be fetched after Show. Setting Click directly replaces the
                // builder's default behaviour, so the dialog stays open until the code calls
                // Dismiss.
                var okButton = dialog.GetButton((int)DialogButtonType.Positive);
                var cancelButton = dialog.GetButton((int)DialogButtonType.Negative);

                okButton.Click += (s, a) =>
                {
                    var inputFieldText = contentLayout.FindViewById<EditText>(Resource.Id.dialog_chip_message_get_text_field_text);
                    var inputFieldValidationSummary = contentLayout.FindViewById<TextView>(Resource.Id.dialog_chip_message_get_text_field_text_validation_summary);
                    // Hides the error from the last attempt before the input is checked again.
                    inputFieldValidationSummary.Visibility = ViewStates.Gone;

                    var value = inputFieldText.Text;
                    // Blank or whitespace-only input does nothing: the dialog stays open and shows
                    // no message.
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        var text = value.Trim();
                        if (ValidationHelper.IsEmailAddress(text))
                        {
                            // If no view with this id exists, the address is dropped but the
                            // dialog still closes.
                            var chipGroup = FindViewById<ChipGroup>(chipGroupId);
                            if (chipGroup != null)
                            {
                                AddEmailAddressAndRebind(chipGroup, text);
                            }

                            dialog.Dismiss();
                        }
                        else
                        {
                            // An invalid address keeps the dialog open and shows the error under
                            // the field.
                            inputFieldValidationSummary.Visibility = ViewStates.Visible;
                            inputFieldValidationSummary.Text = GetString(Resource.String.dialog_chip_message_get_text_field_text_invalid_email);
                        }
                    }
                };

                cancelButton.Click += (s, a) =>
                {
                    dialog.Dismiss();
                };
            }
            catch { }
        }

        public void ActionAddNewAttachment()
        {
            // Without read-storage permission the picker never starts; a permissions dialog is
            // shown instead.
            if (CheckSelfPermission(Android.Manifest.Permission.ReadExternalStorage) != Android.Content.PM.Permission.Granted)
            {
                AlertDialogHelper.ShowDialogAppPermissions(this, Resource.String.message_fileaccesspermission_is_not_allowed);
                return;
            }
            try
            {
                // Request code 110 must match the check in OnActivityResult, or the picked file is
                // ignored.
                ActivityHelper.StartFilePickerActivityForResult(this, GetString(Resource.String.caption_choose_file), 110);
            }
            catch
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.mobile_activity_result_error, Resource.String.caption_error,
                    Resource.Drawable.abc_ic_clear_material);
            }
        }

        public void ActionOpenAttachment(int position)
        {
            // A null path becomes empty, so both a missing entry and an empty entry return without
            // any message.
            var path = ViewModel.GetAttachmentPathByPosition(position) ?? "";
            if (string.IsNullOrEmpty(path)) return;

            // The stored path may point to a file that no longer exists, so this is checked before
            // the file is handed to another app.
            if (!File.Exists(path))
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.message_can_not_open_file, Resource.String.caption_error,
                    Resource.Drawable.abc_ic_clear_material);
                return;
            }

            ActivityHelper.OpenFileWithDefaultApplication(path);
        }

        public void ActionRemoveAttachment(int position)
        {
            ViewModel.RemoveAttachment(position);
            // Rebinding rebuilds the list adapter and refreshes the count in the attachments tab
            // title.
            BindDataToViewTabAttachments();
        }

        public void ActionShowAttachmentInfo(int position)
        {
            // These guards run before indexing. For example, with two paths, position 2 or -1
            // returns at the range check.
            if (ViewModel.FormData?.AttachmentPaths == null) return;
            if (ViewModel.FormData?.AttachmentPaths.Count < 1) return;
            if (position < 0 || position >= ViewModel.FormData?.AttachmentPaths.Count) return;

            var path = ViewModel.FormData?.AttachmentPaths[position] ?? "";
            if (string.IsNullOrEmpty(path)) return;
            if (!File.Exists(path))
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.message_can_not_open_file, Resource.String.caption_error,
                    Resource.Drawable.abc_ic_clear_material);
                return;
            }

            var dialog = new AttachmentInfoDialog(this, path);
            dialog.Show();
        }

        public virtual void ActionSendEmail()
        {
            // Closes the FAB menu before submitting, whether the call came from the menu or from
            // the options menu.
            FabMenuHide();

            // Must be set before ActionSubmit so the submit uses the normal sending mode.
            ViewModel.UseNoReply = false;

            ActionSubmit();
        }

        public virtual void ActionSendEmailNoReply()
        {
            FabMenuHide();

            // Set before ActionSubmit so the submit uses the no-reply mode.
            ViewModel.UseNoReply = true;

            ActionSubmit();
        }

        public virtual void ActionAddRecipient(string recipient)
        {
            if (ViewModel.FormData?.Recipients?.Contains(recipient) == false)
            {
                ViewModel.FormData?.Recipients?.Add(recipient);
            }

            BindDataToViewRecipients();
        }

        public virtual void ActionRemoveRecipient(string recipient)
        {
            // List.Remove drops only the first matching entry, then the chips are rebuilt from the
            // list.
            ViewModel.FormData?.Recipients?.Remove(recipient);
            BindDataToViewRecipients();
        }

        // Helpers

        protected void AddEmailAddressAndRebind(ChipGroup chipGroup, string text)
        {
            if (chipGroup == null) return;

            // Only the recipients chip group maps to a list; text for any other group id is
            // ignored.
            switch (chipGroup.Id)
            {
                case Resource.Id.activity_form_email_tab_recipients_fieldGroup:
                    ActionAddRecipient(text);
                    break;
            }
        }

        protected void AddEmailAddressChip(ChipGroup chipGroup, string text)
        {
            if (chipGroup == null) return;

            // The close icon is wired to this activity's OnClick, which removes the recipient when
            // the icon is tapped.
            var chip = new Chip(this)
            {
                Text = text,
                CloseIconVisible = true,
                Clickable = true,
                Checkable = false
            };
            chip.SetOnCloseIconClickListener(this);
            chipGroup.AddView(chip);
        }

        protected override void BindDataToView()
        {
            // Base binding runs first, then this screen's fields are filled.
            base.BindDataToView();

            // The options come from FieldValueDisplayCollection, with a leading placeholder that
            // has an empty key.
            SpinnerKvpAdapterHelper.SetAdapter(fieldEmailAccountId,
                ViewModel.FieldValueDisplayCollection.GetOptions(nameof(EmailMessageFormViewData.EmailAccountId)).ToList(),
                new KeyValuePair<string, string>("", String.Format(GetString(Resource.String.item_is_select_me), GetString(Resource.String.common_term_emailaccount))),
                dropDownViewResourceId: Resource.Layout.control_spinner_simple_list_item_single_selected_wrap_content);

            // Despite its name, this is FormData; unlike the other reads in this class, it is not
            // null-checked here.
            var htmlHelper = ViewModel.FormData;

            var emailAccountCollection = ViewModel.FieldValueDisplayCollection.GetValues(nameof(EmailMessageFormViewData.EmailAccountId));
            // Uses the saved account id if it is nonzero, else the first available account value,
            // else "". For example, EmailAccountId 0 with values ["4","7"] selects "4".
            var emailAccountId = htmlHelper.EmailAccountId != 0 ? htmlHelper.EmailAccountId.ToString() :
                                 emailAccountCollection.Count() > 0 ? ViewModel.FieldValueDisplayCollection.GetValues(nameof(EmailMessageFormViewData.EmailAccountId)).First()
                                 : "";
            // The spinner is set to the index that GetIndexByValue returns for the chosen value,
            // with -1 passed as the fallback.
            SpinnerKvpAdapterHelper.SetSelectedByIndex(fieldEmailAccountId, ViewModel.FieldValueDisplayCollection.GetIndexByValue(nameof(EmailMessageFormViewData.EmailAccountId), emailAccountId, -1));

            // Load Recipients
            BindDataToViewRecipients();

            // Load Accachments
            BindDataToViewTabAttachments();

            // Null subject or body is shown as an empty field.
            fieldSubject.Text = htmlHelper.Subject ?? "";
            fieldMessage.Text = htmlHelper.Body ?? "";
        }

        protected void BindDataToViewRecipients()
        {
            // A null list is treated as empty, so the group gets the fixed empty height.
            BindRecipientList(fieldRecipients, ViewModel.FormData?.Recipients ?? new List<string>());
        }

        protected void BindRecipientList(ChipGroup chipGroup, List<string> recipients)
        {
            if (chipGroup == null) return;

            // Every call rebuilds all chips, so they always match the list in order and count.
            chipGroup.RemoveAllViews();
            if ((recipients?.Count ?? 0) > 0)
            {
                foreach (var recipient in recipients)
                {
                    AddEmailAddressChip(chipGroup, recipient);
                }
                // With chips the group wraps its content; when empty it gets the fixed
                // filled-field height from resources.
                chipGroup.LayoutParameters.Height = ViewGroup.LayoutParams.WrapContent;
            }
            else
            {
                chipGroup.LayoutParameters.Height = (int)Resources.GetDimension(Resource.Dimension.fieldHeightFilled);
            }
        }

        protected virtual void BindDataToViewTabAttachments()
        {
            // A new adapter is created on every call over the current path list.
            ListViewAttachments.Adapter = new EmailMessageFormActivityAttachmentsListAdapter(this, ViewModel.FormData?.AttachmentPaths ?? new List<string>());

            // The attachments tab is found through its panel id, and the attachment count is
            // formatted into its title string.
            var tab = TabLayout.GetTabAt(TabLayoutHelper.GetTabIndexById(TabPanelResourceIds, Resource.Id.activity_form_email_tab_panel_attachments));
            if (tab == null) return;
            tab.SetText(string.Format(GetString(Resource.String.activity_form_email_tab_attachments_title), ViewModel.FormData?.AttachmentPaths?.Count ?? 0));
        }

        // Events
        protected void AddEmailButtonOnClick(object sender, EventArgs eventArgs)
        {
            // The tag holds the chip group id as a string, set in InitializeTabMessage; the parsed
            // id picks the group the dialog adds to.
            ActionAddRecipient(Parser.ParseInt32(((View)sender)?.Tag?.ToString() ?? ""));
        }

        private void FabMenuShow()
        {
            isFabMenuOpen = true;
            // Uses FabSubmit's current height, so the offset is only right once the layout has
            // been measured.
            fabVerticalShift = -1 * (FabSubmit.Height + 15);

            fabLayoutSendEmail.Visibility = ViewStates.Visible;
            fabLayoutSendEmailNoReply.Visibility = ViewStates.Visible;

            // The send layout moves twice as far, so it sits above the no-reply layout.
            fabLayoutSendEmail.Animate().TranslationY(fabVerticalShift * 2);
            fabLayoutSendEmailNoReply.Animate().TranslationY(fabVerticalShift);

            // RotationBy is relative; FabMenuHide turns it back by -360.
            FabSubmit.Animate().RotationBy(360);
        }

        private void FabMenuHide()
        {
            // The flag is cleared before the animations start, so OnAnimationEnd (this class is
            // the listener on the no-reply animation) sees the menu as closed and hides both
            // layouts.
            isFabMenuOpen = false;

            // Hide with Animation;
            fabLayoutSendEmail.Animate().TranslationY(0);

            // Hide with Animation;
            fabLayoutSendEmailNoReply.Animate().TranslationY(0)
                .SetListener(this);

            FabSubmit.Animate().RotationBy(-360);
        }

        protected virtual void AttachmentAddNewFabOnClick(object sender, EventArgs eventArgs)
        {
            ActionAddNewAttachment();
        }

        protected virtual void SendEmailFabOnClick(object sender, EventArgs eventArgs)
        {
            ActionSendEmail();
        }

        protected virtual void SendEmailNoReplyFabOnClick(object sender, EventArgs eventArgs)
        {
            ActionSendEmailNoReply();
        }

        protected override void SubmitFabOnClick(object sender, EventArgs eventArgs)
        {
            // The first tap opens the menu; a second tap closes it without sending.
            if (!isFabMenuOpen)
            {
                FabMenuShow();
                return;
            }

            FabMenuHide();
        }

        protected override void GetViewData(ref EmailMessageFormViewData data)
        {
            // The placeholder option has an empty key, and the key text is parsed into the account
            // id.
            data.EmailAccountId = Parser.ParseInt32(SpinnerKvpAdapterHelper.GetSelectedKey(fieldEmailAccountId, new KeyValuePair<string, string>()));
            data.Subject = fieldSubject.Text;
            data.Body = fieldMessage.Text;
        }

        protected override void InitializeView()
        {
            // The tab layout comes last: selecting the first tab can run SetActiveTabPanel, which
            // needs the FABs and panels already looked up.
            base.InitializeView();
            InitializeTabMessage();
            InitializeTabAttachments();
            InitializeTabLayout();
        }

        protected virtual void InitializeTabMessage()
        {
            fieldEmailAccountId = FindViewById<Spinner>(Resource.Id.activity_form_email_account_list);
            fieldRecipients = FindViewById<ChipGroup>(Resource.Id.activity_form_email_tab_recipients_fieldGroup);
            fieldSubject = FindViewById<EditText>(Resource.Id.activity_form_email_tab_subject);
            fieldMessage = FindViewById<EditText>(Resource.Id.activity_form_email_tab_message);

            // Add Recipients
            buttonAddRecipient = FindViewById<ImageButton>(Resource.Id.activity_form_email_tab_recipients_button_add);
            // Tapping the chip group itself also opens the add-recipient dialog.
            fieldRecipients.Click += FieldRecipientListOnClick;
            // The group id is stored as text and parsed back in AddEmailButtonOnClick.
            buttonAddRecipient.Tag = Resource.Id.activity_form_email_tab_recipients_fieldGroup.ToString();
            buttonAddRecipient.Click += AddEmailButtonOnClick;

            InitializeFabMenu();
        }

        private void FieldRecipientListOnClick(object sender, EventArgs e)
        {
            var view = (View)sender;
            // Only the recipients group opens the dialog; clicks from any other view id are
            // ignored.
            switch (view.Id)
            {
                case Resource.Id.activity_form_email_tab_recipients_fieldGroup:
                    ActionAddRecipient(view.Id);
                    break;
            }
        }

        protected virtual void InitializeFabMenu()
        {
            fabSendEmail = FindViewById<FloatingActionButton>(Resource.Id.activity_form_email_fab_send);
            fabSendEmailNoReply = FindViewById<FloatingActionButton>(Resource.Id.activity_form_email_fab_send_no_reply);

            fabLayoutSendEmail = FindViewById<LinearLayout>(Resource.Id.activity_form_email_fab_send_layout);
            fabLayoutSendEmailNoReply = FindViewById<LinearLayout>(Resource.Id.activity_form_email_fab_send_no_reply_layout);

            fabSendEmail.Click += SendEmailFabOnClick;
            fabSendEmailNoReply.Click += SendEmailNoReplyFabOnClick;
        }

        protected virtual void InitializeTabAttachments()
        {
            FabAddNewAttachment = FindViewById<FloatingActionButton>(FabAddNewAttachmentResourceId);
            // The add-attachment FAB is looked up by id, and its click is wired only when the view
            // exists.
            if (FabAddNewAttachment != null)
            {
                FabAddNewAttachment.Click += AttachmentAddNewFabOnClick;
            }

            ListViewAttachments = FindViewById<ListView>(ListViewAttachmentsResourceId);
        }

        protected void InitializeTabLayout()
        {
            TabLayout = FindViewById<TabLayout>(TabLayoutResourceId);

            // Create the tab titles
            var tabTabTitles = Resources.GetStringArray(TabTitlesArrayResourceId) ?? Array.Empty<string>();
            // One tab per panel id; a missing title falls back to the index. For example, two ids
            // with one title give a second tab named "1".
            for (int i = 0; i < (TabPanelResourceIds?.Length ?? 0); i++)
            {
                var tabTitle = tabTabTitles.ElementAtOrDefault(i) ?? i.ToString();
                TabLayout.AddTab(TabLayout.NewTab().SetText(tabTitle));
            }

            // Panels not found in the layout are skipped, so TabPanels can be shorter than
            // TabPanelResourceIds.
            TabPanels = new List<LinearLayout>();
            foreach (var panelResourceId in TabPanelResourceIds)
            {
                var panel = FindViewById<LinearLayout>(panelResourceId);
                if (panel != null)
                {
                    TabPanels.Add(panel);
                }
            }

            TabLayout.TabSelected += (s, a) =>
            {
                SetActiveTabPanel(a.Tab.Position);
            };
            // Reselecting a tab applies the panel switch again.
            TabLayout.TabReselected += (s, a) =>
            {
                SetActiveTabPanel(a.Tab.Position);
            };

            TabContainerScrollView = FindViewById<NestedScrollView>(TabContainerScrollViewResourceId);

            // Select First Tab
            TabLayoutHelper.SelectActiveTabByPosition(TabLayout, ActiveTabIndexDefault);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Only successful results from the file picker started in ActionAddNewAttachment are
            // handled.
            if (requestCode == 110 && resultCode == Result.Ok)
            {
                var path = FileUriHelper.GetFilePathFromUri(data.Data, this) ?? "";
                if (!string.IsNullOrEmpty(path))
                {
                    // The limit is checked before adding. At AttachmentsMaxCount the file is
                    // refused and the limit is shown in a message.
                    if ((ViewModel.FormData?.AttachmentPaths?.Count ?? 0) < ViewModel.AttachmentsMaxCount)
                    {
                        ViewModel.AddAttachmentPath(path);
                        BindDataToViewTabAttachments();
                    }
                    else
                    {
                        AlertDialogHelper.PopupMessage(this,
                           string.Format(GetString(Resource.String.attachment_max_count_limit_reached), ViewModel.AttachmentsMaxCount),         // Message
                           GetString(Resource.String.caption_message),                  // Title
                           GetDrawable(Resource.Drawable.abc_ic_clear_material));
                    }
                }
            }

            // The base handler runs for every result, handled here or not.
            base.OnActivityResult(requestCode, resultCode, data);
        }

        public void OnClick(View view)
        {
            if (view == null) return;

            try
            {
                // The check is for the exact Chip type. Chips receive this listener only through
                // their close icon, set in AddEmailAddressChip.
                if (view.GetType().Equals(typeof(Chip)))
                {
                    var chip = (Chip)view;
                    // A chip's parent is the group it was added to, and its id decides which list
                    // the text is removed from.
                    var chipGroup = (ChipGroup)chip.Parent;

                    switch (chipGroup.Id)
                    {
                        case Resource.Id.activity_form_email_tab_recipients_fieldGroup:
                            ActionRemoveRecipient(chip.Text);
                            break;
                    }

                    chipGroup.RemoveView(view);
                }
            }
            catch { }

        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The two send items are handled here; every other item goes to the base handler.
            switch (item?.ItemId)
            {
                case Resource.Id.menu_form_email_send:
                    ActionSendEmail();
                    return true;

                case Resource.Id.menu_form_email_send_noreply:
                    ActionSendEmailNoReply();
                    return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        protected virtual void SetActiveTabPanel(int position)
        {
            // Switching tabs closes an open FAB menu first.
            if (isFabMenuOpen)
            {
                FabMenuHide();
            }

            TabLayoutHelper.SetActiveTabPanel(position, TabPanels, TabContainerScrollView);

            // The submit FAB shows only on the message tab, and the add-attachment FAB only on the
            // attachments tab.
            FabSubmit.Visibility = position == TabLayoutHelper.GetTabIndexById(TabPanelResourceIds, Resource.Id.activity_form_email_tab_panel_message) ? ViewStates.Visible : ViewStates.Gone;
            FabAddNewAttachment.Visibility = position == TabLayoutHelper.GetTabIndexById(TabPanelResourceIds, Resource.Id.activity_form_email_tab_panel_attachments) ? ViewStates.Visible : ViewStates.Gone;
        }

        // Event Helpers

        public void OnAnimationEnd(Animator animation)
        {
            // The layouts are hidden only if the menu is still closed, so reopening before the
            // slide-back ends leaves them visible.
            if (!isFabMenuOpen)
            {
                fabLayoutSendEmail.Visibility = ViewStates.Gone;
                fabLayoutSendEmailNoReply.Visibility = ViewStates.Gone;
            }
        }

        public void OnAnimationRepeat(Animator animation)
        { }

        public void OnAnimationStart(Animator animation)
        { }

        public void OnAnimationCancel(Animator animation)
        { }

        protected override void LoadViewData()
        {
            // Only loads data; binding is left to the caller.
            ViewModel.LoadData();
        }
    }
}
