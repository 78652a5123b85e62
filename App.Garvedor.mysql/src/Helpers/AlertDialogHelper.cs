using AndroidX.AppCompat.App;
using Android.Content;
using Android.Graphics.Drawables;

namespace App.Garvedor.mysql.Helpers
{
    /// <summary>
    /// Collezione standard di messaggi di dialogo.
    /// I messaggi che richiedono strigne nelle risorse condividono lo stesso alias Android: R.
    /// La dimensione dei messaggi è determinata dall'utilizzo di uno style. Per il tema iOS è:
    /// <style name="iOS_AlertDialogStyle" parent="ThemeOverlay.AppCompat.Dialog.Alert">
    /// <item name="windowMinWidthMajor">88%</item>
    /// <item name="windowMinWidthMinor">99%</item>
    /// </style>
    /// </summary>
    public static class AlertDialogHelper
    {
        /// <summary>
        /// Apre un popup standard per avvisare di aver bloccato i permessi dell'applicazione.
        /// </summary>
        /// <param name="context">L'activity chiamante.</param>
        /// <param name="messageId">Il messaggio di dialogo.</param>
        public static void ShowDialogAppPermissions(Context context, int messageId) 
        {
            // Offers a way out of a permission denial: OK closes, the positive button opens the
            // app's system settings page.
            AlertDialog.Builder alert = new AlertDialog.Builder(context);

            alert.SetTitle(2131952549);
            alert.SetIcon(2131231103);
            alert.SetMessage(messageId);

            alert.SetNegativeButton(Resource.String.popup_ok, delegate
            {
            });

            alert.SetPositiveButton(2131952301, delegate
            {
                try
                {
                    // Failure to open settings is swallowed, so the dialog just closes.
                    context.StartActivity(IntentFactory.GetApplicationSettingsIntent(context.ApplicationContext.PackageName));
                }
                catch (Exception)
                {
                }
            });

            alert.Create().Show();
        }

#region PopupMessage
        /// <summary>
        /// Visualizza un popup con un messaggio e il titolo predefinito.
        /// </summary>
        /// <param name="context">Il chiamante "this".</param>
        /// <param name="messageId">ID alias R del messaggio.</param>
        public static void PopupMessage(Context context, int messageId)
        {
            // The dialogs below each build, create and show at once; they never block and only the
            // button handler reports a choice.
            AlertDialog.Builder alert = new AlertDialog.Builder(context);

            alert.SetMessage(messageId);

            alert.SetPositiveButton(Resource.String.popup_ok, delegate
            {
            });

            alert.Create().Show();
        }

        /// <summary>
        /// Visualizza un popup con un messaggio e il titolo predefinito.
        /// </summary>
        /// <param name="context">Il chiamante "this".</param>
        /// <param name="message">Il messaggio.</param>
        public static void PopupMessage(Context context, string message)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(context);

            alert.SetMessage(message);

            alert.SetPositiveButton(Resource.String.popup_ok, delegate
            {
            });

            alert.Create().Show();
        }

        /// <summary>
        /// Visualizza un popup con un messaggio e un titolo.
        /// </summary>
        /// <param name="context">Il chiamante "this".</param>
        /// <param name="messageId">ID alias R del messaggio.</param>
        /// <param name="titleId">ID alias R del titolo.</param>
        public static void PopupMessage(Context context, int messageId, int titleId)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(context);

            alert.SetMessage(messageId);
            alert.SetTitle(titleId);

            alert.SetPositiveButton(Resource.String.popup_ok, delegate
            {
            });

            alert.Create().Show();
        }

        /// <summary>
        /// Visualizza un popup con un messaggio e un titolo.
        /// </summary>
        /// <param name="context">Il chiamante "this".</param>
        /// <param name="message">Il messaggio.</param>
        /// <param name="title">Il titolo.</param>
        public static void PopupMessage(Context context, string message, string title)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(context);

            alert.SetMessage(message);
            alert.SetTitle(title);

            alert.SetPositiveButton(Resource.String.popup_ok, delegate
            {
            });

            alert.Create().Show();
        }

        /// <summary>
        /// Visualizza un popup con un messaggio, un titolo e un'icona.
        /// </summary>
        /// <param name="context">Il chiamante "this".</param>
        /// <param name="messageId">ID alias R del messaggio.</param>
        /// <param name="titleId">ID alias R del titolo.</param>
        /// <param name="iconId">ID alias R dell'icona presente in Resources/mipmap/iNomeicona.</param>
        public static void PopupMessage(Context context, int messageId, int titleId, int iconId)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(context);

            alert.SetMessage(messageId);
            alert.SetTitle(titleId);
            alert.SetIcon(iconId);

            alert.SetPositiveButton(Resource.String.popup_ok, delegate
            {
            });

            alert.Create().Show();
        }

        /// <summary>
        /// Visualizza un popup con un messaggio, un titolo e un'icona.
        /// </summary>
        /// <param name="context">Il chiamante "this".</param>
        /// <param name="messageId">ID alias R del messaggio.</param>
        /// <param name="titleId">ID alias R del titolo.</param>
        /// <param name="iconId">ID alias R dell'icona presente in Resources/mipmap/iNomeicona.</param>
        /// <param name="positiveHandler">Handler del numero stringa del pulsante positivo.</param>
        /// <param name="positiveStringId">Stringa del pulsante positivo.</param>
        public static void PopupMessage(Context context, int messageId, int titleId, int iconId, EventHandler<DialogClickEventArgs> positiveHandler, int positiveStringId = Resource.String.popup_ok)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(context);

            alert.SetMessage(messageId);
            alert.SetTitle(titleId);
            alert.SetIcon(iconId);
            // The caller's handler runs when the positive button is pressed; the dialog closes
            // after it.
            alert.SetPositiveButton(positiveStringId, positiveHandler);

            alert.Create().Show();
        }

        /// <summary>
        /// Visualizza un popup con un messaggio, un titolo e un'icona.
        /// </summary>
        /// <param name="context">Il chiamante "this".</param>
        /// <param name="message">Il messagio.</param>
        /// <param name="title">Il titolo.</param>
        /// <param name="icon">L'icona Drawable.</param>
        public static void PopupMessage(Context context, string message, string title, Drawable icon)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(context);

            alert.SetMessage(message);
            alert.SetTitle(title);
            alert.SetIcon(icon);

            alert.SetPositiveButton(Resource.String.popup_ok, delegate
            {
            });

            alert.Create().Show();
        }
#endregion

        /// <summary>
        /// Visualizza un popup e ritorna il valore associato alla selezione effettuata dall'utente.
        /// </summary>
        /// <param name="context">Il chiamante "this".</param>
        /// <param name="optionsId">ID alias R di string-array delle opzioni.</param>
        /// <param name="onSelected">Il gestore della selezione.</param>  
        public static void SelectOption(Context context, int optionsId, Action<string> onSelected)
        {
            // A missing array reference is replaced with an empty one, giving a dialog with only
            // the cancel button.
            string[] options = context.Resources.GetStringArray(optionsId) ?? Array.Empty<string>();

            AlertDialog.Builder alert = new AlertDialog.Builder(context);

            alert.SetItems(options.ToArray(), (s, args) =>
            {
                // An out-of-range index returns an empty string to the callback, never throwing.
                string selectedOption = args.Which >= 0 && args.Which < options.Length ? options.ElementAt(args.Which) : "";

                onSelected?.Invoke(selectedOption);
            });

            // Chiudi la finestra di dialogo senza effettuare alcuna scelta.
            alert.SetNegativeButton(2131952316, delegate { });
               
            alert.Show();
        }

        /// <summary>
        /// Visualizza un popup e ritorna il valore associato alla selezione effettuata dall'utente.
        /// </summary>
        /// <param name="context">Il chiamante "this".</param>
        /// /// <param name="titleId">ID alias R di string del titolo.</param>
        /// <param name="optionsId">ID alias R di string-array delle opzioni.</param>
        /// <param name="onSelected">Il gestore della selezione.</param>
        public static void SelectOption(Context context, int titleId, int optionsId, Action<string> onSelected)
        {
            string[] options = context.Resources.GetStringArray(optionsId) ?? Array.Empty<string>();

            AlertDialog.Builder alert = new AlertDialog.Builder(context);

            alert.SetTitle(titleId);

            alert.SetItems(options.ToArray(), (s, args) =>
            {
                string selectedOption = args.Which >= 0 && args.Which < options.Length ? options.ElementAt(args.Which) : "";

                onSelected?.Invoke(selectedOption);
            });

            // Chiudi la finestra di dialogo senza effettuare alcuna scelta.
            alert.SetNegativeButton(2131952316, delegate { });
               
            alert.Show();
        }

        /// <summary>
        /// Visualizza un popup e ritorna il valore associato alla selezione effettuata dall'utente.
        /// </summary>
        /// <param name="context">Il chiamante "this".</param>
        /// <param name="options">array di opzioni.</param>
        /// <param name="onSelected">Il gestore della selezione.</param>
        public static void SelectOption(Context context, string[] options, Action<string> onSelected)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(context);

            // options must not be null here; unlike the resource overloads, it gets no fallback.
            alert.SetItems(options.ToArray(), (s, args) =>
            {
                string selectedOption = args.Which >= 0 && args.Which < options.Length ? options.ElementAt(args.Which) : "";

                onSelected?.Invoke(selectedOption);
            });

            // Chiudi la finestra di dialogo senza effettuare alcuna scelta.
            alert.SetNegativeButton(2131952316, delegate { });
               
            alert.Show();
        }

        /// <summary>
        /// Visualizza un popup e ritorna i valori multipli associato alle selezioni effettuate dall'utente nell'ordine in cui sono memorizzati.
        /// </summary>
        /// <param name="context">Il chiamante "this".</param>
        /// <param name="optionsId">ID alias R di string-array delle opzioni.</param>
        /// <param name="checkedItems">boolean-array sono definite le voci inizialmente checked.</param>
        /// <param name="onSelected">Il gestore della selezione.</param>
        public static void MultiSelectOption(Context context, int optionsId, bool[] checkedItems, Action<string> onSelected)
        {
            string[] options = context.Resources.GetStringArray(optionsId) ?? Array.Empty<string>();

            AlertDialog.Builder alert = new AlertDialog.Builder(context);

            // checkedItems should match the options length; the callback fires on every toggle,
            // checking or unchecking, with the touched option only.
            alert.SetMultiChoiceItems(options.ToArray(), checkedItems, (s, args) =>
            {
                // The callback does not report whether the item was checked or unchecked, so
                // callers needing state must track it themselves.
                string selectedOption = args.Which >= 0 && args.Which < options.Length ? options.ElementAt(args.Which) : "";

                onSelected?.Invoke(selectedOption);
            });

            // Chiudi la finestra di dialogo senza effettuare alcuna scelta.
            alert.SetNegativeButton(2131952316, delegate { });

            alert.Show();
        }

        /// <summary>
        /// Visualizza un popup e ritorna i valori multipli associato alle selezioni effettuate dall'utente nell'ordine in cui sono memorizzati.
        /// </summary>
        /// <param name="context">Il chiamante "this".</param>
        /// <param name="titleId">ID alias R di string del titolo.</param>
        /// <param name="optionsId">ID alias R di string-array delle opzioni.</param>
        /// <param name="checkedItems">boolean-array sono definite le voci inizialmente checked.</param>
        /// <param name="onSelected">Il gestore della selezione.</param>
        public static void MultiSelectOption(Context context, int titleId, int optionsId, bool[] checkedItems, Action<string> onSelected)
        {
            string[] options = context.Resources.GetStringArray(optionsId) ?? Array.Empty<string>();

            AlertDialog.Builder alert = new AlertDialog.Builder(context);

            alert.SetTitle(titleId);

            alert.SetMultiChoiceItems(options.ToArray(), checkedItems, (s, args) =>
            {
                string selectedOption = args.Which >= 0 && args.Which < options.Length ? options.ElementAt(args.Which) : "";

                onSelected?.Invoke(selectedOption);
            });

            // Chiudi la finestra di dialogo senza effettuare alcuna scelta.
            alert.SetNegativeButton(2131952316, delegate { });
               
            alert.Show();
        }

#region ConfirmAction
        /// <summary>
        /// Un dialogo per decidere se confermare un'azione. Visualizza un popup con un messaggio, titolo e l'handler per la conferma.
        /// </summary>
        /// <param name="context">Il chiamante "this".</param>
        /// <param name="titleId">ID alias R del titolo.</param>
        /// <param name="messageId">ID alias R del messaggio.</param>
        /// <param name="iconId">ID alias R dell'icona presente in Resources/mipmap/iNomeicona.</param>
        /// <param name="positiveHandler">Handler del numero stringa del pulsante positivo.</param>
        /// <param name="negativeHandler">Handler del numero stringa del pulsante negativo.</param>
        /// <param name="positiveStringId">Stringa del pulsante positivo.</param>
        public static void ConfirmAction(Context context, int titleId, int messageId, int iconId, EventHandler<DialogClickEventArgs> positiveHandler, EventHandler<DialogClickEventArgs>? negativeHandler = null, int positiveStringId = Resource.String.popup_yes, int negativeStringId = Resource.String.popup_no)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(context);

            alert.SetMessage(messageId);
            alert.SetTitle(titleId);
            // An icon id of 0 means no icon.
            if (iconId != 0) alert.SetIcon(iconId);

            alert.SetPositiveButton(positiveStringId, positiveHandler);

            // A null negativeHandler still shows the button, which just closes the dialog.
            alert.SetNegativeButton(negativeStringId, negativeHandler);

            alert.Create().Show();
        }

        /// <summary>
        /// Visualizza un popup con un messaggio, titolo e l'icona per la conferma.
        /// </summary>
        /// <param name="context">Il chiamante "this".</param>
        /// <param name="title">Il titolo del popup.</param>
        /// <param name="message">Il messaggio di dialogo.</param>
        /// <param name="icon">L'icona della finestra.</param>
        /// <param name="positiveHandler">Handler del numero stringa del pulsante positivo.</param>
        /// <param name="negativeHandler">Handler del numero stringa del pulsante negativo.</param>
        /// <param name="positiveStringId">Stringa del pulsante positivo.</param>
        public static void ConfirmAction(Context context, string title, string message, Drawable icon, EventHandler<DialogClickEventArgs> positiveHandler, EventHandler<DialogClickEventArgs>? negativeHandler = null, int positiveStringId = Resource.String.popup_yes, int negativeStringId = Resource.String.popup_no)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(context);
            
            alert.SetMessage(message);
            alert.SetTitle(title);
            alert.SetIcon(icon);

            alert.SetPositiveButton(positiveStringId, positiveHandler);

            alert.SetNegativeButton(negativeStringId, negativeHandler);

            alert.Create().Show();
        }
#endregion
    }
}
