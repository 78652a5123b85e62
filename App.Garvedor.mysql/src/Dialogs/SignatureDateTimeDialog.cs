/*
 * Full-screen dialog that shows a date, a start time and an end time above a signature pad, and
 * hands the drawn signature to listeners as a bitmap. The constructors store the three values, and
 * InitializeView writes them into their text fields after the base class has inflated the content
 * layout. The left button clears the pad and the center button raises Save, then closes. The right
 * button is hidden, and the title-bar button closes without saving.
 */
using Android.Content;
using Android.OS;
using Android.Widget;
using AlveRen.GarveDor.Domain.Helpers;
using System;

namespace App.Garvedor.mysql.Dialogs
{
    public class SignatureDateTimeDialog : BaseDialog
    {
        private DateTime? date;
        private DateTime? startTime;
        private DateTime? endTime;
        protected TextView fieldDate;
        protected TextView fieldStartTime;
        protected TextView fieldEndTime;

        public event EventHandler<SaveEventArgs> Save;

        protected override int DialogContentResourceId => Resource.Layout.dialog_signature_date_time;
        protected virtual int SignaturePadViewResourceId => Resource.Id.signaturePadView;
        /// <summary>
        /// This is the default title; the titled constructor replaces it before creation, so the
        /// base InitializeView shows the value that was passed in.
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
            // Listeners receive the image before the dialog closes; with no listener attached, the
            // drawing is dropped and the dialog still closes.
            if (Save != null)
            {
                Save(this, new SaveEventArgs(SignaturePadView.GetImage(true, true)));
            }
            this.Dismiss();
        };

        public SignatureDateTimeDialog(Context context, DateTime? date, DateTime? startTime, DateTime? endTime) : base(context)
        {
            this.date = date;
            this.startTime = startTime;
            this.endTime = endTime;
        }
        /// <summary>
        /// Chains to the other constructor so the three values are stored first, then replaces the
        /// title.
        /// </summary>
        public SignatureDateTimeDialog(Context context, int titleResourceId, DateTime? date, DateTime? startTime, DateTime? endTime) : this(context, date, startTime, endTime)
        {
            this.TitleResourceId = titleResourceId;
        }
        protected override void InitializeView()
        {
            base.InitializeView();
            // The pad is only found here, so the clear and sign handlers work only after the
            // dialog has been created.
            this.SignaturePadView = FindViewById<Xamarin.Controls.SignaturePadView>(SignaturePadViewResourceId);
            this.fieldDate = FindViewById<TextView>(Resource.Id.fieldDate);
            this.fieldStartTime = FindViewById<TextView>(Resource.Id.fieldStartTime);
            this.fieldEndTime = FindViewById<TextView>(Resource.Id.fieldEndTime);

            this.fieldDate.Text = FormatHelper.FormatDate(date, null, "");
            this.fieldStartTime.Text = FormatHelper.FormatTime(startTime, null, "");
            this.fieldEndTime.Text = FormatHelper.FormatTime(endTime, null, "");
        }

        /// <summary>
        /// Nested here, so it is a separate type from SignatureDialog.SaveEventArgs, even though
        /// the two have the same shape.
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
