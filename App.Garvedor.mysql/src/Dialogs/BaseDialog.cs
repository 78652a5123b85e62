/*
 * Provides a base for app dialogs: one shared parent layout with a title, a scrolling content
 * area, three bottom buttons and an image button in the title bar. Subclasses shape it by
 * overriding properties rather than by building views. OnCreate calls InitializeView, which sets
 * window behaviour, loads the parent layout, fills the title, inflates the subclass content into
 * the scroll view and then wires the buttons. Subclasses that override InitializeView call the
 * base version first, so the views they look up already exist.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;

namespace App.Garvedor.mysql.Dialogs
{
    public abstract class BaseDialog : AlertDialog
    {
        protected TextView textViewTitle;
        protected ScrollView scrollView;
        protected Button buttonCenter;
        protected Button buttonLeft;
        protected Button buttonRight;
        protected ImageButton buttonTitleRight;

        protected abstract int DialogContentResourceId { get; }

        /// <summary>
        /// The null-conditional chain gives null instead of throwing when the window or its decor
        /// view is missing.
        /// </summary>
        protected virtual ViewGroup RootView => Window?.DecorView?.FindViewById<ViewGroup>(Android.Resource.Id.Content);
        protected virtual int ContentViewResourceId => Resource.Layout.dialog_parent;
        protected virtual int TextViewTitleResourceId => Resource.Id.textViewTitle;
        /// <summary>
        /// Settable so a subclass can take a title from a constructor argument; the default of 0
        /// gives an empty title.
        /// </summary>
        protected virtual int TitleResourceId { get; set; }
        protected virtual int ButtonTitleRightResourceId => Resource.Id.buttonTitleRight;
        protected virtual int ButtonTitleRightDrawableResourceId => Resource.Drawable.close_border;
        protected virtual int ButtonCenterResourceId => Resource.Id.buttonCenter;
        protected virtual int ButtonLeftResourceId => Resource.Id.buttonLeft;
        protected virtual int ButtonRightResourceId => Resource.Id.buttonRight;
        /// <summary>
        /// A text id of 0 skips the string lookup and gives an empty label.
        /// </summary>
        protected virtual int ButtonLeftTextResourceId => 0;
        protected virtual int ButtonCenterTextResourceId => 0;
        protected virtual int ButtonRightTextResourceId => Resource.String.alert_ok_Title;
        /// <summary>
        /// A hidden button is set to Gone rather than Invisible, so it takes no layout space.
        /// </summary>
        protected virtual bool ButtonTitleRightVisible => true;
        protected virtual bool ButtonLeftVisible => false;
        protected virtual bool ButtonCenterVisible => false;
        protected virtual bool ButtonRightVisible => true;
        protected virtual bool FullScreen => false;
        /// <summary>
        /// Each button closes the dialog unless a subclass replaces its handler; a subclass that
        /// returns null leaves that button with no click listener.
        /// </summary>
        protected virtual EventHandler ButtonCenterOnClick => (sender, eventArgs) => { this.Dismiss(); };
        protected virtual EventHandler ButtonLeftOnClick => (sender, eventArgs) => { this.Dismiss(); };
        protected virtual EventHandler ButtonRightOnClick => (sender, eventArgs) => { this.Dismiss(); };
        protected virtual EventHandler ButtonTitleRightOnClick => (sender, eventArgs) => { this.Dismiss(); };

        public BaseDialog(Context context) : base(context)
        {
        }

        protected virtual void InitializeView()
        {
            // Clearing these flags lets views inside the dialog take focus and bring up the soft
            // keyboard; AdjustResize then shrinks the window while the keyboard is shown.
            Window.ClearFlags(WindowManagerFlags.NotFocusable | WindowManagerFlags.AltFocusableIm);
            Window.SetSoftInputMode(SoftInput.AdjustResize);

            if (FullScreen)
            {
                // Stretches the window to the full screen width and height instead of the default
                // dialog size.
                Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            }

            // The shared parent layout must contain the title, scroll view and button ids that are
            // looked up below, or FindViewById returns null and the next access throws.
            this.SetContentView(ContentViewResourceId);

            if (TextViewTitleResourceId != 0)
            {
                textViewTitle = FindViewById<TextView>(TextViewTitleResourceId);
                // A title id of 0 gives an empty string, and a null lookup result is also turned
                // into an empty string.
                textViewTitle.Text = (TitleResourceId == 0 ? "" : Context.GetString(TitleResourceId)) ?? "";
            }

            // A content id of 0 leaves the scroll view empty and the scrollView field null.
            if (DialogContentResourceId != 0)
            {
                scrollView = FindViewById<ScrollView>(Resource.Id.scrollView);
                var layoutInflater = LayoutInflater.From(Context);
                // Inflating with no parent means any layout params set on the content's root in
                // XML are not applied before AddView.
                var inflatedView = layoutInflater.Inflate(DialogContentResourceId, null);
                scrollView.AddView(inflatedView);

                // Android needs to add this to place the content on top if the content doesn't fill the scrollview
                scrollView.FillViewport = true;
            }

            // Runs last, after SetContentView, so the button ids can be found in the loaded
            // layout.
            InitializeDialogButtons();
        }

        /// <summary>
        /// Each control is looked up only when its id is nonzero; if a subclass returns 0, that
        /// step is skipped and the field stays null. Handlers are added with +=, so calling this a
        /// second time attaches every handler twice.
        /// </summary>
        protected void InitializeDialogButtons()
        {
            if (ButtonTitleRightResourceId != 0)
            {
                buttonTitleRight = FindViewById<ImageButton>(ButtonTitleRightResourceId);
                buttonTitleRight.Visibility = ButtonTitleRightVisible ? ViewStates.Visible : ViewStates.Gone;
                if (ButtonTitleRightOnClick != null)
                {
                    buttonTitleRight.Click += ButtonTitleRightOnClick;
                }
                if (ButtonTitleRightDrawableResourceId != 0)
                {
                    buttonTitleRight.SetImageResource(ButtonTitleRightDrawableResourceId);
                }
            }
            if (ButtonLeftResourceId != 0)
            {
                buttonLeft = FindViewById<Button>(ButtonLeftResourceId);
                buttonLeft.Text = (ButtonLeftTextResourceId == 0 ? "" : Context.GetString(ButtonLeftTextResourceId)) ?? "";
                buttonLeft.Visibility = ButtonLeftVisible ? ViewStates.Visible : ViewStates.Gone;
                if (ButtonLeftOnClick != null)
                {
                    buttonLeft.Click += ButtonLeftOnClick;
                }
            }
            if (ButtonCenterResourceId != 0)
            {
                buttonCenter = FindViewById<Button>(ButtonCenterResourceId);
                buttonCenter.Text = (ButtonCenterTextResourceId == 0 ? "" : Context.GetString(ButtonCenterTextResourceId)) ?? "";
                buttonCenter.Visibility = ButtonCenterVisible ? ViewStates.Visible : ViewStates.Gone;
                if (ButtonCenterOnClick != null)
                {
                    buttonCenter.Click += ButtonCenterOnClick;
                }
            }
            if (ButtonRightResourceId != 0)
            {
                buttonRight = FindViewById<Button>(ButtonRightResourceId);
                buttonRight.Text = (ButtonRightTextResourceId == 0 ? "" : Context.GetString(ButtonRightTextResourceId)) ?? "";
                buttonRight.Visibility = ButtonRightVisible ? ViewStates.Visible : ViewStates.Gone;
                if (ButtonRightOnClick != null)
                {
                    buttonRight.Click += ButtonRightOnClick;
                }
            }
        }

        /// <summary>
        /// All views are built here, so the protected view fields stay null until the dialog is
        /// created, for example by its first Show().
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            this.InitializeView();
        }
    }
}
