/*
 * Full-screen dialog that holds only a signature pad and returns the drawing as a bitmap through
 * the Save event. After BaseDialog inflates the content layout, InitializeView finds the pad. The
 * left button clears the pad and the center button raises Save, then closes. The right button is
 * hidden, and the title-bar button closes without saving.
 */
using Android.Content;
using Android.OS;
using System;

namespace App.Garvedor.mysql.Dialogs
{
    public class SignatureDialog : BaseDialog
    {
        public event EventHandler<SaveEventArgs> Save;

        protected override int DialogContentResourceId => Resource.Layout.dialog_signature;
        protected virtual int SignaturePadViewResourceId => Resource.Id.signaturePadView;
        /// <summary>
        /// This is the default title; the two-argument constructor replaces it before
        /// InitializeView reads it.
        /// </summary>
        protected override int TitleResourceId { get; set; } = Resource.String.dialog_signature_accept;
        protected virtual Xamarin.Controls.SignaturePadView SignaturePadView { get; set; }
        protected override int ButtonLeftTextResourceId => Resource.String.dialog_signature_clear;
        protected override int ButtonCenterTextResourceId => Resource.String.dialog_signature_sign;
        protected override bool ButtonTitleRightVisible => true;
        protected override bool ButtonLeftVisible => true;
        protected override bool ButtonCenterVisible => true;
        protected override bool ButtonRightVisible => false;
        protected override bool FullScreen => true;
        protected override EventHandler ButtonLeftOnClick => (sender, eventArgs) => { SignaturePadView.Clear(); };
        protected override EventHandler ButtonCenterOnClick => (sender, eventArgs) =>
            {
                // With no subscriber the drawing is discarded; the dialog closes either way.
                if (Save != null)
                {
                    Save(this, new SaveEventArgs(SignaturePadView.GetImage(true, true)));
                }
                this.Dismiss();
            };

        public SignatureDialog(Context context) : base(context)
        {
        }

        public SignatureDialog(Context context, int titleResourceId) : base(context)
        {
            this.TitleResourceId = titleResourceId;
        }

        protected override void InitializeView()
        {
            base.InitializeView();
            // SignaturePadView stays null until this runs, so pressing clear or sign depends on
            // creation having finished.
            this.SignaturePadView = FindViewById<Xamarin.Controls.SignaturePadView>(SignaturePadViewResourceId);
        }

        /// <summary>
        /// A separate type from SignatureDateTimeDialog.SaveEventArgs, even though the two have the
        /// same shape.
        /// </summary>
        public class SaveEventArgs : EventArgs
        {
            public SaveEventArgs(Android.Graphics.Bitmap bitmap)
            {
                this.Bitmap = bitmap;
            }
            public Android.Graphics.Bitmap Bitmap { get; set; }
        }
    }
}
