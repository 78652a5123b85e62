/*
 * Shows validation messages split into errors, warnings and infos, one severity at a time in a
 * single list. The constructor flattens per-field message dictionaries into three plain string
 * lists and drops the field names. OnCreate builds the view in InitializeDialog. BindData then
 * shows a switch button for each non-empty severity and opens the list on the most severe one
 * present. Up to three bottom buttons are configured through SetDialogButton, which must be called
 * before the dialog is created because InitializeDialogButtons reads those settings only once.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using App.Garvedor.mysql;
using App.Garvedor.mysql.Dialogs.Adapters;
using App.Garvedor.mysql.Models.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

using static Android.Content.ClipData;

namespace App.Garvedor.mysql.Dialogs
{
    public class ValidationResultDialog : AlertDialog
    {
        /// <summary>
        /// Reassigned in the constructor, so none of the three lists is null once construction
        /// finishes.
        /// </summary>
        protected List<string> errors = new List<string>();
		protected List<string> warnings = new List<string>();
		protected List<string> infos = new List<string>();
		/// <summary>
		/// A value of 0 leaves the title text empty.
		/// </summary>
		protected virtual int TitleResourceId { get; set; } = Resource.String.ValidationResultDialog_Title;
        protected virtual int ContentViewResourceId => Resource.Layout.dialog_message;

		protected virtual int TextViewTitleResourceId => Resource.Id.textViewTitle;
		protected virtual int ScrollViewContentResourceId => Resource.Id.scrollViewContent;
		protected virtual int ButtonTitleCloseResourceId => Resource.Id.buttonTitleClose;
		protected virtual int ButtonCenterResourceId => Resource.Id.buttonCenter;
		protected virtual int ButtonLeftResourceId => Resource.Id.buttonLeft;
		protected virtual int ButtonRightResourceId => Resource.Id.buttonRight;
		protected virtual int ButtonCenterTextResourceId => Resource.String.button_ok;
		protected virtual int ButtonLeftTextResourceId => Resource.String.button_back;
		protected virtual int ButtonRightTextResourceId => Resource.String.button_cancel;
		/// <summary>
		/// Null when there is no window or decor view yet.
		/// </summary>
		protected virtual ViewGroup RootView => (ViewGroup) Window?.DecorView?.FindViewById(Android.Resource.Id.Content);
		protected TextView textViewTitle;
        protected ScrollView scrollViewContent;
		/// <summary>
		/// Each bottom button stays hidden with empty text unless SetDialogButton sets it up.
		/// </summary>
		protected string buttonCenterText = "";
		protected bool buttonCenterVisible = false;
		protected string buttonLeftText = "";
		protected bool buttonLeftVisible = false;
		protected string buttonRightText = "";
		protected bool buttonRightVisible = false;

		/// <summary>
		/// Optional; each one is called just before the dialog dismisses itself.
		/// </summary>
		protected System.EventHandler<DialogClickEventArgs> buttonCenterClickHandler;
		protected System.EventHandler<DialogClickEventArgs> buttonLeftClickHandler;
		protected System.EventHandler<DialogClickEventArgs> buttonRightClickHandler;

		protected ListView ListViewMessages;
		protected Button buttonErrors;
		protected Button buttonWarnings;
		protected Button buttonInfos;

		protected Button buttonCenter;
		protected Button buttonLeft;
		protected Button buttonRight;
		protected virtual ImageButton ButtonTitleClose { get; set; }
		protected virtual bool ButtonTitleCloseVisible => true;

        /// <summary>
        /// The collection must not be null, since its three dictionaries are read from it directly.
        /// </summary>
        public ValidationResultDialog(Context context, int titleResourceId, IValidationResultCollection validetionResulCollection): this(context, titleResourceId, validetionResulCollection.Errors, validetionResulCollection.Warnings, validetionResulCollection.Infos)
		{
		}
        
        public ValidationResultDialog(Context context, int titleResourceId, IDictionary<string, IEnumerable<string>>? fieldErrors, IDictionary<string, IEnumerable<string>>? fieldWarnings, IDictionary<string, IEnumerable<string>>? fieldInfos) : base(context)
		{
            TitleResourceId = titleResourceId;
			errors = new List<string>();
            warnings = new List<string>();
            infos = new List<string>();

            // Null or empty dictionaries are skipped, and null values count as no messages. For
            // example, {"Nome": ["a","b"], "Email": null} yields errors ["a","b"], in the
            // dictionary's enumeration order.
            if (fieldErrors != null && fieldErrors.Count > 0) {
				foreach (var kvp in fieldErrors)
				{
					IEnumerable<string> temp = kvp.Value ?? Array.Empty<string>();
                    // Count() and then AddRange both enumerate the value, so a lazy sequence is
                    // walked twice.
                    if (temp.Count() > 0)
                    {
						errors.AddRange(temp);
					}
				}
			}
			if (fieldWarnings != null && fieldWarnings.Count > 0)
			{
				foreach (var kvp in fieldWarnings)
				{
					IEnumerable<string> temp = kvp.Value ?? Array.Empty<string>();
					if (temp.Count() > 0)
					{
						warnings.AddRange(temp);
					}
				}
			}
			if (fieldInfos != null && fieldInfos.Count > 0)
			{
				foreach (var kvp in fieldInfos)
				{
					IEnumerable<string> temp = kvp.Value ?? Array.Empty<string>();
					if (temp.Count() > 0)
					{
						infos.AddRange(temp);
					}
				}
			}
		}

		protected void BindData()
        {
			// A severity's switch button is shown only when that list has at least one message.
			buttonErrors.Visibility = this.errors?.Count > 0 ? ViewStates.Visible : ViewStates.Gone;
			buttonWarnings.Visibility = this.warnings?.Count > 0 ? ViewStates.Visible : ViewStates.Gone;
			buttonInfos.Visibility = this.infos?.Count > 0 ? ViewStates.Visible : ViewStates.Gone;
			// Placeholder adapter over errors. It is replaced below when any list has messages and
			// remains, empty, only when all three lists are empty. Priority runs errors, then
			// warnings, then infos: with no errors and two warnings, the warnings list is shown.
			ListViewMessages.Adapter = new ArrayAdapter<string>(this.Context, Android.Resource.Layout.SimpleSpinnerItem, this.errors.ToArray());
			if (this.errors?.Count > 0)
			{
				ListViewMessages.Adapter = new ValidationResultDialogListAdapter(Context, this.errors, ValidationResultDialogListAdapter.Severity.Error);
			}
			else if (this.warnings?.Count > 0)
			{
				ListViewMessages.Adapter = new ValidationResultDialogListAdapter(Context, this.warnings, ValidationResultDialogListAdapter.Severity.Warning);
			}
			else if (this.infos?.Count > 0)
			{
				ListViewMessages.Adapter = new ValidationResultDialogListAdapter(Context, this.infos, ValidationResultDialogListAdapter.Severity.Info);
			}
		}

		/// <summary>
		/// Swaps the list to this severity; the button is only visible when that list has messages.
		/// </summary>
		public virtual void ButtonErrorsOnClick(object sender, EventArgs eventArgs)
		{
			ListViewMessages.Adapter = new ValidationResultDialogListAdapter(Context, this.errors, ValidationResultDialogListAdapter.Severity.Error);
		}
		public virtual void ButtonWarningsOnClick(object sender, EventArgs eventArgs)
		{
			ListViewMessages.Adapter = new ValidationResultDialogListAdapter(Context, this.warnings, ValidationResultDialogListAdapter.Severity.Warning);
		}
		public virtual void ButtonInfosOnClick(object sender, EventArgs eventArgs)
		{
			ListViewMessages.Adapter = new ValidationResultDialogListAdapter(Context, this.infos, ValidationResultDialogListAdapter.Severity.Info);
		}
		public virtual void ButtonTitleCloseOnClick(object sender, EventArgs eventArgs)
		{
			Dismiss();
		}

		protected virtual void InitializeDialog()
		{
			// SetContentView must come first so that the FindViewById calls below find the
			// layout's views.
			SetContentView(this.ContentViewResourceId);
			this.textViewTitle = FindViewById<TextView>(this.TextViewTitleResourceId);
			this.textViewTitle.Text = this.TitleResourceId == 0 ? "" : this.Context.GetString(this.TitleResourceId) ?? "";

			// Applies the visibility, text and handlers stored by SetDialogButton.
			InitializeDialogButtons();

			this.buttonErrors = FindViewById<Button>(Resource.Id.buttonErrors);
			this.buttonErrors.Click += this.ButtonErrorsOnClick;
			this.buttonWarnings = FindViewById<Button>(Resource.Id.buttonWarnings);
			this.buttonWarnings.Click += this.ButtonWarningsOnClick;
			this.buttonInfos = FindViewById<Button>(Resource.Id.buttonInfos);
			this.buttonInfos.Click += this.ButtonInfosOnClick;

			ButtonTitleClose = FindViewById<ImageButton>(this.ButtonTitleCloseResourceId);
			ButtonTitleClose.Visibility = this.ButtonTitleCloseVisible ? ViewStates.Visible : ViewStates.Gone;
			ButtonTitleClose.Click += this.ButtonTitleCloseOnClick;
			this.ListViewMessages = FindViewById<ListView>(Resource.Id.listViewMessages);
		}

		protected void InitializeDialogButtons()
        {
			this.buttonLeft = FindViewById<Button>(this.ButtonLeftResourceId);
			this.buttonCenter = FindViewById<Button>(this.ButtonCenterResourceId);
            this.buttonRight = FindViewById<Button>(this.ButtonRightResourceId);

            if (this.buttonLeftVisible)
            {
				this.buttonLeft.Text = this.buttonLeftText;
				// Every bottom button passes itself as sender and DialogClickEventArgs(-1) to its
				// handler, then always dismisses, even when no handler is set.
				this.buttonLeft.Click += (s, a) =>
				{
					this.buttonLeftClickHandler?.Invoke(this.buttonLeft, new DialogClickEventArgs(-1));
					Dismiss();
				};
                this.buttonLeft.Visibility = ViewStates.Visible;
            } else
            {
                this.buttonLeft.Visibility = ViewStates.Gone;
            }

            if (this.buttonCenterVisible)
            {
				this.buttonCenter.Text = this.buttonCenterText;
				this.buttonCenter.Click += (s, a) =>
				{
					this.buttonCenterClickHandler?.Invoke(this.buttonCenter, new DialogClickEventArgs(-1));
					Dismiss();
				};
				this.buttonCenter.Visibility = ViewStates.Visible;
			} else
            {
				this.buttonCenter.Visibility = ViewStates.Gone;
			}

			if (this.buttonRightVisible)
            {
				this.buttonRight.Text = this.buttonRightText;
				this.buttonRight.Click += (s, a) =>
				{
					this.buttonRightClickHandler?.Invoke(this.buttonRight, new DialogClickEventArgs(-1));
					Dismiss();
				};
				this.buttonRight.Visibility = ViewStates.Visible;
			} else
            {
				this.buttonRight.Visibility = ViewStates.Gone;
			}
		}
        protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// BindData uses the views that InitializeDialog looks up, so the order matters.
			InitializeDialog();
			this.BindData();
		}

		/// <summary>
		/// Only stores settings. Unrecognized whichButton values are ignored, and a repeated call
		/// for the same button replaces its text and handler.
		/// </summary>
		public void SetDialogButton(int whichButton, string text, System.EventHandler<DialogClickEventArgs> handler)
		{
			switch (whichButton)
            {
				case (int)DialogButtonType.Left:
					this.buttonLeftVisible = true;
					this.buttonLeftText = text;
					this.buttonLeftClickHandler = handler;
					break;
				case (int)DialogButtonType.Center:
					this.buttonCenterVisible = true;
					this.buttonCenterText = text;
					this.buttonCenterClickHandler = handler;
					break;
				case (int)DialogButtonType.Right:
					this.buttonRightVisible = true;
					this.buttonRightText = text;
					this.buttonRightClickHandler = handler;
					break;
			}
		}

	}
}
