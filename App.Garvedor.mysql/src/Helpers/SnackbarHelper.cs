/*
 * Shows Material snackbars coloured for error, success or warning. All six methods follow the same
 * steps: build the snackbar from a view and either a string resource id or literal text, paint its
 * background, recolour the message text found by the snackbar_text id, and then show it. The error
 * and success methods default to the long duration, while the warning methods need a duration to
 * be passed in. Every exception is swallowed, so a failed call shows nothing and returns normally.
 */
using Android.Views;
using Google.Android.Material.Snackbar;

namespace App.Garvedor.mysql.Helpers
{
    public static class SnackbarHelper
    {
        /// <summary>
        /// The error style uses the snackbar_error background with snackbar_message_text for the
        /// text.
        /// </summary>
        public static void ShowError(View parentView, int messageId, int duration = Snackbar.LengthLong)
        {
            try
            {
                // Snackbar.Make searches upward from the given view for a suitable parent, so any
                // view inside the target screen can be passed.
                var snackbar = Snackbar.Make(parentView, messageId, duration);
                var parent = snackbar?.View;
                if (parent != null)
                {
                    parent.SetBackgroundColor(AndroidGraphicsHelper.GetColorFromResourceId(Resource.Color.snackbar_error));
                }

                // If no text view with this id is found, the snackbar still shows its message in
                // the theme's default text colour.
                var textView = parent?.FindViewById<Android.Widget.TextView>(Resource.Id.snackbar_text);
                if (textView != null)
                {
                    textView.SetTextColor(AndroidGraphicsHelper.GetColorFromResourceId(Resource.Color.snackbar_message_text));
                }
                // Any failure above, such as Make finding no suitable parent or a colour lookup
                // throwing, ends in the empty catch, and no snackbar appears.
                snackbar?.Show();
            }
            catch { }
        }

        /// <summary>
        /// Same steps as the id overload, but with literal message text.
        /// </summary>
        public static void ShowError(View parentView, string message, int duration = Snackbar.LengthLong)
        {
            try
            {
                var snackbar = Snackbar.Make(parentView, message, duration);
                var parent = snackbar?.View;
                if (parent != null)
                {
                    parent.SetBackgroundColor(AndroidGraphicsHelper.GetColorFromResourceId(Resource.Color.snackbar_error));
                }

                var textView = parent?.FindViewById<Android.Widget.TextView>(Resource.Id.snackbar_text);
                if (textView != null)
                {
                    textView.SetTextColor(AndroidGraphicsHelper.GetColorFromResourceId(Resource.Color.snackbar_message_text));
                }
                snackbar?.Show();
            }
            catch { }
        }

        /// <summary>
        /// The success style uses its own pair of colours: snackbar_success for the background and
        /// snackbar_message_text_success for the text.
        /// </summary>
        public static void ShowSuccess(View parentView, int messageId, int duration = Snackbar.LengthLong)
        {
            try
            {
                var snackbar = Snackbar.Make(parentView, messageId, duration);
                var parent = snackbar?.View;
                if (parent != null)
                {
                    parent.SetBackgroundColor(AndroidGraphicsHelper.GetColorFromResourceId(Resource.Color.snackbar_success));
                }

                var textView = parent?.FindViewById<Android.Widget.TextView>(Resource.Id.snackbar_text);
                if (textView != null)
                {
                    textView.SetTextColor(AndroidGraphicsHelper.GetColorFromResourceId(Resource.Color.snackbar_message_text_success));
                }
                snackbar?.Show();
            }
            catch { }
        }

        /// <summary>
        /// Literal-text overload of the success style.
        /// </summary>
        public static void ShowSuccess(View parentView, string message, int duration = Snackbar.LengthLong)
        {
            try
            {
                var snackbar = Snackbar.Make(parentView, message, duration);
                var parent = snackbar?.View;
                if (parent != null)
                {
                    parent.SetBackgroundColor(AndroidGraphicsHelper.GetColorFromResourceId(Resource.Color.snackbar_success));
                }

                var textView = parent?.FindViewById<Android.Widget.TextView>(Resource.Id.snackbar_text);
                if (textView != null)
                {
                    textView.SetTextColor(AndroidGraphicsHelper.GetColorFromResourceId(Resource.Color.snackbar_message_text_success));
                }
                snackbar?.Show();
            }
            catch { }
        }

        /// <summary>
        /// There is no default duration here, so every caller must pass one, for example
        /// Snackbar.LengthShort or Snackbar.LengthLong.
        /// </summary>
        public static void ShowWarning(View parentView, int messageId, int duration)
        {
            try
            {
                var snackbar = Snackbar.Make(parentView, messageId, duration);
                var parent = snackbar?.View;
                if (parent != null)
                {
                    // The warning style pairs the snackbar_warning background with
                    // snackbar_message_text_warning for the text.
                    parent.SetBackgroundColor(AndroidGraphicsHelper.GetColorFromResourceId(Resource.Color.snackbar_warning));
                }

                var textView = parent?.FindViewById<Android.Widget.TextView>(Resource.Id.snackbar_text);
                if (textView != null)
                {
                    textView.SetTextColor(AndroidGraphicsHelper.GetColorFromResourceId(Resource.Color.snackbar_message_text_warning));
                }
                snackbar?.Show();
            }
            catch { }
        }

        /// <summary>
        /// Literal-text overload of the warning style; the duration is required here too.
        /// </summary>
        public static void ShowWarning(View parentView, string message, int duration)
        {
            try
            {
                var snackbar = Snackbar.Make(parentView, message, duration);
                var parent = snackbar?.View;
                if (parent != null)
                {
                    parent.SetBackgroundColor(AndroidGraphicsHelper.GetColorFromResourceId(Resource.Color.snackbar_warning));
                }

                var textView = parent?.FindViewById<Android.Widget.TextView>(Resource.Id.snackbar_text);
                if (textView != null)
                {
                    textView.SetTextColor(AndroidGraphicsHelper.GetColorFromResourceId(Resource.Color.snackbar_message_text_warning));
                }
                snackbar?.Show();
            }
            catch { }
        }
    }
}
