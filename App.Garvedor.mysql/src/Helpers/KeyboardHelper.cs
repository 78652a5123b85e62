/*
 * Hides the soft keyboard and clears focus, either for an activity or for a window such as a
 * dialog's, using the InputMethodManager from the matching context.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;

namespace App.Garvedor.mysql.Helpers
{
    public static class KeyboardHelper
    {
        public static void HideKeyboard(Activity activity)
        {
            if (activity == null) return;

            InputMethodManager inputMethodManager = activity.GetSystemService(Context.InputMethodService) as InputMethodManager;
            if (inputMethodManager != null)
            {
                // Uses the window token of the focused view; when nothing has focus, a null token
                // is passed. Focus is then cleared from whatever view holds it inside the decor
                // view.
                inputMethodManager.HideSoftInputFromWindow(activity.CurrentFocus?.WindowToken, HideSoftInputFlags.None);
                activity.Window.DecorView.ClearFocus();
            }
        }

        public static void HideKeyboard(Window window)
        {
            if (window == null) return;

            InputMethodManager inputMethodManager = window.Context.GetSystemService(Context.InputMethodService) as InputMethodManager;
            if (inputMethodManager != null)
            {
                // Same steps as the activity overload, with the input service taken from the
                // window's own context.
                inputMethodManager.HideSoftInputFromWindow(window.CurrentFocus?.WindowToken, HideSoftInputFlags.None);
                window.DecorView.ClearFocus();
            }
        }
    }
}
