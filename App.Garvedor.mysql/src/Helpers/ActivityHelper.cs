/*
 * Static helpers an Android activity calls to check storage access, to run work off the UI thread
 * behind a progress dialog, to show validation messages in on-screen summaries, and to start other
 * apps or app screens for email, calls, SMS, WhatsApp, maps and file picking. Each LockUi method
 * starts a new thread and posts a progress dialog to the UI thread. It then runs the work on the
 * new thread and posts the dismissal and the callback back to the UI thread. The validation
 * methods share a map from field name to ValidationSummary: InitializeValidationSummaries builds
 * it from view ids, and BindValidationSummaries fills it from a ValidationResultCollection.
 * Several launch methods first check the input, a permission or an installed package, and turn a
 * failed launch into a generic error popup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using App.Garvedor.mysql.Activities.Forms;
using App.Garvedor.mysql.Controls;
using App.Garvedor.mysql.Helper;
using App.Garvedor.mysql.Models.Validation;
using App.Garvedor.mysql.ViewModels.Forms.Models;
using Google.Android.Material.Snackbar;
using System.Text.Json;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace App.Garvedor.mysql.Helpers
{
    public static class ActivityHelper
    {
        /// <summary>
        /// Returns true only when the app may write to shared storage right now. On API level R
        /// (30) and above this means all-files access (IsExternalStorageManager); below R it means
        /// the WriteExternalStorage runtime permission. Neither is requested here: on a false
        /// result a dialog is shown, so callers must stop the write and let the user try again.
        /// </summary>
        public static bool CanWriteExternalStorage(this Activity activity)
        {
            // Nuove versioni Android: richiede l'accesso a tutti i file
            if ((int)Build.VERSION.SdkInt >= (int)BuildVersionCodes.R)
            {
                if (!Android.OS.Environment.IsExternalStorageManager)
                {
                    // Confirmation dialog with two handlers: one does nothing, the other opens the
                    // system screen that grants all-files access to this package. A failure to
                    // start that screen is ignored.
                    AlertDialogHelper.ConfirmAction(
                        activity,
                        Resource.String.msg_external_storage_access_ask,
                        Resource.String.msg_external_storage_access_denied,
                        Resource.Drawable.stat_sys_warning,
                        new EventHandler<DialogClickEventArgs>((s, a) => { }),
                        new EventHandler<DialogClickEventArgs>((s, a) =>
                        {
                            try { activity.StartActivity(IntentFactory.GetManageAppAllFilesAccessPermissionIntent(activity.ApplicationContext.PackageName)); }
                            catch (Exception) { }
                        }),
                        Resource.String.ok,
                        Resource.String.cancel
                    );

                    // The false result does not depend on the user's answer to the dialog, so
                    // after granting access the caller has to call again.
                    return false;
                }

                return true;
            }

            // Sistemi obsoleti: permesso di scrittura tradizionale
            if (activity.CheckSelfPermission(Manifest.Permission.WriteExternalStorage) != Permission.Granted)
            {
                AlertDialogHelper.ShowDialogAppPermissions(activity, Resource.String.msg_external_storage_access_denied);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs func on a new dedicated thread while a progress dialog covers the UI. It then
        /// dismisses the dialog and passes the result to onCompleted on the UI thread. messageId
        /// and confirmCanelMessageId are string resource ids handed to ProgressDialogHelper.Create.
        /// The method returns at once, before func has run, so any code that needs the result
        /// belongs in onCompleted.
        /// </summary>
        public static void LockUiAndRunFunction<TResult>(
            Activity activity,
            Func<TResult> func, // con dato risultato
            int messageId,
            int confirmCanelMessageId,
            Action<TResult> onCompleted = null)
        {
            new Thread(new ThreadStart(() =>
            {
                // Captured by both the UI-thread lambdas and the worker, and assigned only inside
                // the RunOnUiThread callback that creates the dialog.
                AlertDialog dialog = null;

                activity.RunOnUiThread(() =>
                {
                    // The dialog's cancel handler only closes it; func keeps running and
                    // onCompleted is still invoked when func returns.
                    dialog = ProgressDialogHelper.Create(activity, messageId, confirmCanelMessageId, (s, a) =>
                    {
                        ProgressDialogHelper.Dismiss(dialog);
                    });
                    dialog?.Show();
                });

                // Exceptions from func are caught, so a throw here closes the dialog and skips
                // onCompleted.
                TResult result;
                try { result = func(); }
                catch (Exception)
                {
                    activity.RunOnUiThread(() => ProgressDialogHelper.Dismiss(dialog));
                    return;
                }

                // Dismissal and onCompleted run together on the UI thread, so the callback may
                // update views directly; a null onCompleted just closes the dialog.
                activity.RunOnUiThread(() =>
                {
                    ProgressDialogHelper.Dismiss(dialog);

                    onCompleted?.Invoke(result);
                });
            })).Start();
        }

        /// <summary>
        /// Same flow as the parameterless overload. arg is captured by the thread lambda and passed
        /// to func, and a throwing func is handled the same way.
        /// </summary>
        public static void LockUiAndRunFunction<TArg, TResult>(
            Activity activity,
            Func<TArg, TResult> func, // con dato risultato
            TArg arg, // con parametro funzione
            int messageId,
            int confirmCanelMessageId,
            Action<TResult> onCompleted = null)
        {
            new Thread(new ThreadStart(() =>
            {
                AlertDialog dialog = null;

                activity.RunOnUiThread(() =>
                {
                    dialog = ProgressDialogHelper.Create(activity, messageId, confirmCanelMessageId, (s, a) =>
                    {
                        ProgressDialogHelper.Dismiss(dialog);
                    });
                    dialog?.Show();
                });

                TResult result;
                try { result = func(arg); }
                catch (Exception)
                {
                    activity.RunOnUiThread(() => ProgressDialogHelper.Dismiss(dialog));
                    return;
                }

                activity.RunOnUiThread(() =>
                {
                    ProgressDialogHelper.Dismiss(dialog);

                    onCompleted?.Invoke(result);
                });
            })).Start();
        }

        /// <summary>
        /// Same flow with two captured arguments passed to func in order.
        /// </summary>
        public static void LockUiAndRunFunction<TArg1, TArg2, TResult>(
            Activity activity,
            Func<TArg1, TArg2, TResult> func, // con dato risultato
            TArg1 arg1, TArg2 arg2, // con parametri funzione
            int messageId,
            int confirmCanelMessageId,
            Action<TResult> onCompleted = null)
        {
            new Thread(new ThreadStart(() =>
            {
                AlertDialog dialog = null;

                activity.RunOnUiThread(() =>
                {
                    dialog = ProgressDialogHelper.Create(activity, messageId, confirmCanelMessageId, (s, a) =>
                    {
                        ProgressDialogHelper.Dismiss(dialog);
                    });
                    dialog?.Show();
                });

                TResult result;
                try { result = func(arg1, arg2); }
                catch (Exception)
                {
                    activity.RunOnUiThread(() => ProgressDialogHelper.Dismiss(dialog));
                    return;
                }

                activity.RunOnUiThread(() =>
                {
                    ProgressDialogHelper.Dismiss(dialog);

                    onCompleted?.Invoke(result);
                });
            })).Start();
        }

        /// <summary>
        /// Same flow with three captured arguments passed to func in order.
        /// </summary>
        public static void LockUiAndRunFunction<TArg1, TArg2, TArg3, TResult>(
            Activity activity,
            Func<TArg1, TArg2, TArg3, TResult> func, // con dato risultato
            TArg1 arg1, TArg2 arg2, TArg3 arg3, // con parametri funzione
            int messageId,
            int confirmCanelMessageId,
            Action<TResult> onCompleted = null)
        {
            new Thread(new ThreadStart(() =>
            {
                AlertDialog dialog = null;

                activity.RunOnUiThread(() =>
                {
                    dialog = ProgressDialogHelper.Create(activity, messageId, confirmCanelMessageId, (s, a) =>
                    {
                        ProgressDialogHelper.Dismiss(dialog);
                    });
                    dialog?.Show();
                });

                TResult result;
                try { result = func(arg1, arg2, arg3); }
                catch (Exception)
                {
                    activity.RunOnUiThread(() => ProgressDialogHelper.Dismiss(dialog));
                    return;
                }

                activity.RunOnUiThread(() =>
                {
                    ProgressDialogHelper.Dismiss(dialog);

                    onCompleted?.Invoke(result);
                });
            })).Start();
        }

        /// <summary>
        /// Same flow with four captured arguments passed to func in order.
        /// </summary>
        public static void LockUiAndRunFunction<TArg1, TArg2, TArg3, TArg4, TResult>(
            Activity activity,
            Func<TArg1, TArg2, TArg3, TArg4, TResult> func, // con dato risultato
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4, // con parametri funzione
            int messageId,
            int confirmCanelMessageId,
            Action<TResult> onCompleted = null)
        {
            new Thread(new ThreadStart(() =>
            {
                AlertDialog dialog = null;

                activity.RunOnUiThread(() =>
                {
                    dialog = ProgressDialogHelper.Create(activity, messageId, confirmCanelMessageId, (s, a) =>
                    {
                        ProgressDialogHelper.Dismiss(dialog);
                    });
                    dialog?.Show();
                });

                TResult result;
                try { result = func(arg1, arg2, arg3, arg4); }
                catch (Exception)
                {
                    activity.RunOnUiThread(() => ProgressDialogHelper.Dismiss(dialog));
                    return;
                }

                activity.RunOnUiThread(() =>
                {
                    ProgressDialogHelper.Dismiss(dialog);

                    onCompleted?.Invoke(result);
                });
            })).Start();
        }

        /// <summary>
        /// Same flow with five captured arguments passed to func in order.
        /// </summary>
        public static void LockUiAndRunFunction<TArg1, TArg2, TArg3, TArg4, TArg5, TResult>(
            Activity activity,
            Func<TArg1, TArg2, TArg3, TArg4, TArg5, TResult> func, // con dato risultato
            TArg1 arg1,
            TArg2 arg2,
            TArg3 arg3,
            TArg4 arg4,
            TArg5 arg5, // con parametri funzione
            int messageId,
            int confirmCanelMessageId,
            Action<TResult> onCompleted = null)
        {
            new Thread(new ThreadStart(() =>
            {
                AlertDialog dialog = null;

                activity.RunOnUiThread(() =>
                {
                    dialog = ProgressDialogHelper.Create(activity, messageId, confirmCanelMessageId, (s, a) =>
                    {
                        ProgressDialogHelper.Dismiss(dialog);
                    });
                    dialog?.Show();
                });

                TResult result;
                try { result = func(arg1, arg2, arg3, arg4, arg5); }
                catch (Exception)
                {
                    activity.RunOnUiThread(() => ProgressDialogHelper.Dismiss(dialog));
                    return;
                }

                activity.RunOnUiThread(() =>
                {
                    ProgressDialogHelper.Dismiss(dialog);

                    onCompleted?.Invoke(result);
                });
            })).Start();
        }

        /// <summary>
        /// Behaves exactly like LockUiAndRunFunction&lt;TResult&gt;: func is called synchronously
        /// on the new thread and its return value goes to onCompleted. If TResult is a Task, that
        /// Task is handed over without being awaited.
        /// </summary>
        public static void LockUiAndRunTask<TResult>(
            Activity activity,
            Func<TResult> func, // con dato risultato
            int messageId,
            int confirmCanelMessageId,
            Action<TResult> onCompleted = null)
        {
            new Thread(new ThreadStart(() =>
            {
                AlertDialog dialog = null;

                activity.RunOnUiThread(() =>
                {
                    dialog = ProgressDialogHelper.Create(activity, messageId, confirmCanelMessageId, (s, a) =>
                    {
                        ProgressDialogHelper.Dismiss(dialog);
                    });
                    dialog?.Show();
                });

                TResult result;
                try { result = func(); }
                catch (Exception)
                {
                    activity.RunOnUiThread(() => ProgressDialogHelper.Dismiss(dialog));
                    return;
                }

                activity.RunOnUiThread(() =>
                {
                    ProgressDialogHelper.Dismiss(dialog);

                    onCompleted?.Invoke(result);
                });
            })).Start();
        }

        /// <summary>
        /// One-argument form of LockUiAndRunTask, with arg captured and passed to func.
        /// </summary>
        public static void LockUiAndRunTask<TArg, TResult>(
            Activity activity,
            Func<TArg, TResult> func, // con dato risultato
            TArg arg, // con parametro funzione
            int messageId,
            int confirmCanelMessageId,
            Action<TResult> onCompleted = null)
        {
            new Thread(new ThreadStart(() =>
            {
                AlertDialog dialog = null;

                activity.RunOnUiThread(() =>
                {
                    dialog = ProgressDialogHelper.Create(activity, messageId, confirmCanelMessageId, (s, a) =>
                    {
                        ProgressDialogHelper.Dismiss(dialog);
                    });
                    dialog?.Show();
                });

                TResult result;
                try { result = func(arg); }
                catch (Exception)
                {
                    activity.RunOnUiThread(() => ProgressDialogHelper.Dismiss(dialog));
                    return;
                }

                activity.RunOnUiThread(() =>
                {
                    ProgressDialogHelper.Dismiss(dialog);

                    onCompleted?.Invoke(result);
                });
            })).Start();
        }

        /// <summary>
        /// Writes fileContent to filePath on a new thread behind a progress dialog built from
        /// msg_patience and msg_save_data. It then reports the bool returned by
        /// FileHelper.SaveFile, together with the path, to onCompleted on the UI thread. A null
        /// activity returns without saving anything.
        /// </summary>
        public static void LockUiAndSaveFile(Activity activity, string filePath, byte[] fileContent, Action<bool, string>? onCompleted = null)
        {
            if (activity == null) return;

            new Thread(new ThreadStart(() =>
            {
                AlertDialog dialog = null;

                activity.RunOnUiThread(() =>
                {
                    dialog = ProgressDialogHelper.Create(activity, Resource.String.msg_patience, Resource.String.msg_save_data, (s, a) =>
                    {
                        ProgressDialogHelper.Dismiss(dialog);
                    });
                    dialog?.Show();
                });

                var result = FileHelper.SaveFile(filePath, fileContent, FileMode.Create, true);

                activity.RunOnUiThread(() =>
                {
                    ProgressDialogHelper.Dismiss(dialog);

                    onCompleted?.Invoke(result, filePath);
                });
            })).Start();
        }

        /// <summary>
        /// Finds each ValidationSummary view by its resource id and maps it to its field name; ids
        /// not found in the view are left out of the map. All found summaries are cleared before
        /// the map is returned, so a form starts with no old messages. An empty id map gives an
        /// empty dictionary, not null.
        /// </summary>
        public static Dictionary<string, ValidationSummary>? InitializeValidationSummaries(View view, IDictionary<string, int> fieldToValidationSummaryIdMap)
        {
            var fieldToValidationSummaryMap = new Dictionary<string, ValidationSummary>() { };

            if (fieldToValidationSummaryIdMap.Count == 0) return fieldToValidationSummaryMap;

            foreach (var item in fieldToValidationSummaryIdMap)
            {
                var validationSummary = view.FindViewById<ValidationSummary>(item.Value);
                if (validationSummary != null)
                    fieldToValidationSummaryMap.TryAdd(item.Key, validationSummary);
            }

            ClearValidationSummaries(view, fieldToValidationSummaryMap.Values);
            return fieldToValidationSummaryMap;
        }

        /// <summary>
        /// Clears each non-null summary by passing null for its errors, warnings and infos.
        /// </summary>
        public static void ClearValidationSummaries(View view, IEnumerable<ValidationSummary> validationSummaries)
        {
            if (validationSummaries.Count() > 0)
            {
                foreach (var item in validationSummaries)
                {
                    if (item != null)
                    {
                        item.SetMessages(null, null, null);
                    }
                }
            }
        }

        /// <summary>
        /// For every mapped field, looks up that field's errors, warnings and infos in
        /// validationResult by key and hands all three to the field's summary. Fields with no
        /// messages are updated too, so older messages are replaced. An empty map returns at once.
        /// </summary>
        public static void BindValidationSummaries(IDictionary<string, ValidationSummary> fieldToValidationSummaryMap, ValidationResultCollection validationResult)
        {
            if (fieldToValidationSummaryMap.Count() == 0)
                return;

            foreach (var item in fieldToValidationSummaryMap)
            {
                var key = item.Key;
                var validationSummary = item.Value;
                if (validationSummary != null)
                {
                    // These start as empty lists and stay that way only when the matching
                    // collection has no entries at all. When it has entries, the out argument of
                    // TryGetValue overwrites the variable whatever the lookup finds.
                    var errors = new List<string>() as IEnumerable<string>;
                    var warnings = new List<string>() as IEnumerable<string>;
                    var infos = new List<string>() as IEnumerable<string>;

                    if (validationResult.Errors.Count > 0)
                        validationResult.Errors.TryGetValue(key, out errors);

                    if (validationResult.Warnings.Count > 0)
                        validationResult.Warnings.TryGetValue(key, out warnings);

                    if (validationResult.Infos.Count > 0)
                        validationResult.Infos.TryGetValue(key, out infos);

                    validationSummary.SetMessages(errors, warnings, infos);
                }
            }
        }

        /// <summary>
        /// Opens the file in its default app through the application context. Any exception, such
        /// as no app handling the intent, is swallowed and the user sees nothing.
        /// </summary>
        public static void OpenFileWithDefaultApplication(string filePath)
        {
            try
            {
                Android.App.Application.Context.StartActivity(IntentFactory.GetFileDefaultApplicationIntent(filePath));
            }
            catch { }
        }

        /// <summary>
        /// Opens the in-app EmailMessageFormActivity filled with recipients, subject, body and
        /// attachment paths. The data goes as JSON in a string extra under the key "InitData". The
        /// form is started for a result with a fixed request code, which the calling activity
        /// receives in OnActivityResult.
        /// </summary>
        public static void ActionSendEmail(Activity activity, IEnumerable<string> recipients, string subject, string body, IEnumerable<string> attachmentPaths)
        {
            if (activity == null) return;

            var formData = new EmailMessageFormViewData
            {
                Subject = subject,
                Body = body,
                Recipients = recipients.ToList(),
                AttachmentPaths = attachmentPaths.ToList(),
            };

            var intent = new Intent(activity, typeof(EmailMessageFormActivity));

            var parameters = new Dictionary<string, string>()
            {
                { "InitData", JsonSerializer.Serialize(formData) ?? "" }
            };

            ActivityParametersHelper.SetIntentExtrasParameters(intent, parameters);

            activity.StartActivityForResult(intent, 222);
        }

        /// <summary>
        /// A null activity or an empty number does nothing; StartPhoneCallActivity then checks the
        /// call permission.
        /// </summary>
        public static void ActionCall(Activity activity, string? number)
        {
            if (activity == null) return;
            if (string.IsNullOrEmpty(number)) return;

            StartPhoneCallActivity(activity, number);
        }

        /// <summary>
        /// An address rejected by ValidationHelper.IsEmailAddress shows nothing. Otherwise the user
        /// picks an action from the actions_email string array, and the picked text decides the
        /// branch.
        /// </summary>
        public static void ActionEmail(Activity activity, string? email)
        {
            if (activity == null) return;
            if (!ValidationHelper.IsEmailAddress(email)) return;

            Action<string> onResult = (action) =>
            {
                // Matching is by displayed text, so the array entries must equal the
                // label_send_email and label_send_email_with_attachment strings exactly; any other
                // choice does nothing.
                if (action == activity.GetString(Resource.String.label_send_email))
                {
                    try
                    {
                        activity.StartActivity(IntentFactory.GetEmailIntent(email));
                    }
                    catch
                    {
                        AlertDialogHelper.PopupMessage(activity, Resource.String.label_error, Resource.String.label_error_generic, Resource.Drawable.stat_sys_warning);
                    }
                }
                else if (action == activity.GetString(Resource.String.label_send_email_with_attachment))
                {
                    // Opens the form with only the recipient filled in and, unlike
                    // ActionSendEmail, does not ask for a result.
                    var intent = new Intent(activity, typeof(EmailMessageFormActivity));

                    var formData = new EmailMessageFormViewData
                    {
                        Recipients = new List<string> { email },
                    };

                    var parameters = new Dictionary<string, string>()
                    {
                        { "InitData", JsonSerializer.Serialize(formData) }
                    };

                    ActivityParametersHelper.SetIntentExtrasParameters(intent, parameters);

                    activity.StartActivity(intent);
                }
            };

            AlertDialogHelper.SelectOption(activity, Resource.String.label_select_action, Resource.Array.actions_email, onResult);
        }

        public static void ActionSms(Activity activity, string? number)
        {
            if (activity == null) return;
            if (string.IsNullOrEmpty(number)) return;

            StartSmsActivity(activity, number);
        }

        /// <summary>
        /// With exactly one number the SMS app opens directly; with more, the user picks one from a
        /// list first. A null or empty sequence does nothing.
        /// </summary>
        public static void ActionSms(Activity activity, IEnumerable<string>? numbers)
        {
            if (activity == null) return;

            if (numbers != null && numbers.Count() > 0)
            {
                if (numbers.Count() == 1) { StartSmsActivity(activity, numbers.ElementAt(0)); return; }

                var onSelected = new Action<string>((number) =>
                {
                    StartSmsActivity(activity, number);
                });

                AlertDialogHelper.SelectOption(activity, numbers.ToArray(), onSelected);
            }
        }

        public static void ActionWhatsApp(Activity activity, string? number, string message = "")
        {
            if (activity == null) return;
            if (string.IsNullOrEmpty(number)) return;

            StartWhatsAppActivity(activity, number, message);
        }

        /// <summary>
        /// Same selection rule as the list form of ActionSms, always with an empty message.
        /// </summary>
        public static void ActionWhatsApp(Activity activity, IEnumerable<string>? numbers)
        {
            if (activity == null) return;

            if (numbers != null && numbers.Count() > 0)
            {
                if (numbers.Count() == 1) { StartWhatsAppActivity(activity, numbers.ElementAt(0), ""); return; }

                var onSelected = new Action<string>((number) =>
                {
                    StartWhatsAppActivity(activity, number, "");
                });

                AlertDialogHelper.SelectOption(activity, numbers.ToArray(), onSelected);
            }
        }

        /// <summary>
        /// Any failure to start the maps intent, such as no app to handle it, shows the generic
        /// error popup.
        /// </summary>
        public static void StartMapsActivity(Activity activity, string address)
        {
            if (activity == null) return;

            try
            {
                activity.StartActivity(IntentFactory.GetMapsIntent(address));
            }
            catch
            {
                AlertDialogHelper.PopupMessage(activity, Resource.String.label_error, Resource.String.label_error_generic, Resource.Drawable.stat_sys_warning);
            }
        }

        /// <summary>
        /// Wraps the pick-file intent in a system chooser titled with title. The chosen file comes
        /// back to the activity's OnActivityResult under requestCode.
        /// </summary>
        public static void StartFilePickerActivityForResult(Activity activity, string title, int requestCode)
        {
            if (activity == null) return;

            try
            {
                Intent intent = IntentFactory.GetPickFileIntent();
                Intent chooser = Intent.CreateChooser(intent, title);
                activity.StartActivityForResult(chooser, requestCode);
            }
            catch
            {
                AlertDialogHelper.PopupMessage(activity, Resource.String.label_error, Resource.String.label_error_generic, Resource.Drawable.stat_sys_warning);
            }
        }

        /// <summary>
        /// CallPhone must already be granted; it is never requested here, and a denial only shows
        /// an explanatory dialog.
        /// </summary>
        public static void StartPhoneCallActivity(Activity activity, string number)
        {
            if (activity == null) return;

            if (activity.CheckSelfPermission(Manifest.Permission.CallPhone) != Permission.Granted)
            {
                AlertDialogHelper.ShowDialogAppPermissions(activity, Resource.String.msg_phone_call_access_denied);
                return;
            }

            try
            {
                activity.StartActivity(IntentFactory.GetPhoneCallIntent(number));
            }
            catch
            {
                AlertDialogHelper.PopupMessage(activity, Resource.String.label_error, Resource.String.label_error_generic, Resource.Drawable.stat_sys_warning);
            }
        }

        public static void StartSmsActivity(Activity activity, string number)
        {
            if (activity == null) return;

            // As with calls, SendSms is only checked, never requested.
            if (activity.CheckSelfPermission(Manifest.Permission.SendSms) != Permission.Granted)
            {
                AlertDialogHelper.ShowDialogAppPermissions(activity, Resource.String.msg_sms_access_denied);
                return;
            }

            try
            {
                activity.StartActivity(IntentFactory.GetSmsIntent(number));
            }
            catch
            {
                AlertDialogHelper.PopupMessage(activity, Resource.String.label_error, Resource.String.label_error_generic, Resource.Drawable.stat_sys_warning);
            }
        }

        /// <summary>
        /// Checks that the "com.whatsapp" package is installed, then normalises the number before
        /// building the message intent.
        /// </summary>
        public static void StartWhatsAppActivity(Activity activity, string number, string message = "")
        {
            if (activity == null) return;

            if (!PackageInstallerHelper.IsPackageInstalled("com.whatsapp"))
            {
                AlertDialogHelper.PopupMessage(activity, Resource.String.label_warning, Resource.String.label_whatsapp_not_installed, Resource.Drawable.stat_sys_warning);
                return;
            }

            try
            {
                // A null number throws here, inside the try, and ends in the generic error popup.
                number = number.Trim();
                // A number with neither a "00" nor a "+" prefix gets "+39" in front: " 3331234567
                // " is trimmed to "3331234567" and becomes "+393331234567", while "0044..." is
                // kept as it is.
                if (!number.StartsWith("00") && !number.StartsWith("+")) number = "+39" + number;

                activity.StartActivity(IntentFactory.GetWhatsAppMessageIntent(number, message));
            }
            catch
            {
                AlertDialogHelper.PopupMessage(activity, Resource.String.label_error, Resource.String.label_error_generic, Resource.Drawable.stat_sys_warning);
            }
        }

    }
}
