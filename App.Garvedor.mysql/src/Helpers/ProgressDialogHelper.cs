using System;
using Android.Content;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace App.Garvedor.mysql.Helpers
{
    /// <summary>
    /// The wait dialog shown while a task runs: it cannot be dismissed by touching outside and its
    /// only button, cancel, calls the caller's handler. Create builds it without showing it.
    /// </summary>
    public static class ProgressDialogHelper
    {
        public static AlertDialog Create(Context context, int titleId, int messageId, EventHandler onCancel)
        {
            var builder = new AlertDialog.Builder(context);
            builder.SetTitle(titleId);
            builder.SetMessage(messageId);
            builder.SetCancelable(false);
            builder.SetNegativeButton(Android.Resource.String.Cancel, (s, a) => onCancel?.Invoke(s, a));
            return builder.Create();
        }

        /// <summary>
        /// Text variant: the message and the caption of the cancel button.
        /// </summary>
        public static AlertDialog Create(Context context, string message, string cancelCaption, EventHandler onCancel)
        {
            var builder = new AlertDialog.Builder(context);
            builder.SetMessage(message);
            builder.SetCancelable(false);
            builder.SetNegativeButton(cancelCaption, (s, a) => onCancel?.Invoke(s, a));
            return builder.Create();
        }

        /// <summary>
        /// Closes the dialog; a null dialog (not yet created by the UI thread) is ignored.
        /// </summary>
        public static void Dismiss(AlertDialog dialog)
        {
            dialog?.Dismiss();
        }
    }
}
