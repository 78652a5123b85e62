/*
 * Builds preconfigured Android Intent objects for common outside actions: opening a local file in
 * its viewer, app settings screens, web pages, email, map locations, dialing and calling, content
 * pickers, SMS and chat messages. Every method is static, creates a fresh Intent, sets an action,
 * data URI, type or extras, and returns it without starting it. The caller must pass the result to
 * StartActivity or StartActivityForResult and handle the case where no app can receive it. Only
 * the file method has side effects: it sets a read flag on the file and replaces the process-wide
 * StrictMode VM policy.
 */
using System;
using System.IO;
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Net;
using Android.Webkit;
using Java.IO;
using System.Globalization;

namespace App.Garvedor.mysql.Helpers
{
    public static class IntentFactory
    {
        /// <summary>
        /// Get the FileProvision File Open upon calling
        /// </summary>
        /// <returns>The File Intent Data.</returns>
        /// <param name="filePath">File Path.</param>
        public static Intent GetFileDefaultApplicationIntent(string filePath)
        {
            // The intent is created before the try, so the caller still gets an ActionView intent
            // if a later step throws, though it may then have no data or type.
            Intent intent = new Intent(Intent.ActionView);

            try
            {
                // GetExtension keeps the leading dot, so "/sdcard/report.pdf" yields ".pdf", and
                // that is what the MIME lookup receives.
                string urlString = System.IO.Path.GetExtension(filePath);
                string mimeType = MimeTypeHelper.GetMimeTypeFromFileExtension(urlString);

                Java.IO.File file = new Java.IO.File(filePath);
                // Java's SetReadable(true) targets the owner's read bit; its boolean result is
                // ignored, so a failure here does not stop the intent from being built.
                file.SetReadable(true);

                intent.SetDataAndType(Android.Net.Uri.FromFile(file), mimeType);
                // NewTask is needed when the intent is started from a context that is not an
                // Activity, and NewDocument opens the viewer as its own task.
                intent.SetFlags(ActivityFlags.NewDocument
                                | ActivityFlags.NewTask);

                StrictMode.VmPolicy.Builder strictBuilder = new StrictMode.VmPolicy.Builder();
                StrictMode.SetVmPolicy(strictBuilder.Build());
            }
            catch (Exception)
            {
            }

            // This line is reached on both paths, because the empty catch keeps any exception from
            // the steps above from reaching the caller.
            return intent;
        }

        /// <summary>
        /// Ottiene un intent per richiedere le autorizzazioni di accesso ai file.
        /// </summary>
        public static Intent GetManageAppAllFilesAccessPermissionIntent(string packageName)
        {
            Intent intent = new Intent(Android.Provider.Settings.ActionManageAppAllFilesAccessPermission);
            // FromParts builds "package:<packageName>", which points the settings screen at that
            // one app; this Settings action exists only from Android 11.
            intent.SetData(Android.Net.Uri.FromParts("package", packageName, null));
            return intent;
        }

        /// <summary>
        /// Ottiene un intent per aprire le impostazioni dell'applicazione.
        /// </summary>
        public static Intent GetApplicationSettingsIntent(string packageName)
        {
            Intent intent = new Intent(Android.Provider.Settings.ActionApplicationDetailsSettings);
            intent.SetData(Android.Net.Uri.FromParts("package", packageName, null));
            return intent;
        }

        #region Browser intent

        public static Intent GetBrowserIntent(string url)
        {
            // Uri.Parse does no validation, so any string yields an intent, and the URI's scheme
            // decides which app, if any, handles it.
            return new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
        }

        #endregion Browser intent

        #region Email intent

        public static Intent GetEmailIntent(string to)
        {
            Intent intent = new Intent(Intent.ActionSend);
            intent.SetData(Android.Net.Uri.Parse("mailto:"));
            if (!string.IsNullOrEmpty(to))
            {
                // ExtraEmail expects an array, so the single address is wrapped; a null or empty
                // address adds no recipient extra.
                intent.PutExtra(Intent.ExtraEmail, new string[] { to });
            }
            intent.SetType("text/plain");
            return intent;
        }

        public static Intent GetEmailIntent(string to, string subject, string body)
        {
            Intent intent = new Intent(Intent.ActionSend);
            intent.SetData(Android.Net.Uri.Parse("mailto:"));
            if (to != null && to.Length > 0)
            {
                intent.PutExtra(Intent.ExtraEmail, new string[] { to });
            }

            // Subject and body are always put, even when null, while the recipient is skipped when
            // empty.
            intent.PutExtra(Intent.ExtraSubject, subject);
            intent.PutExtra(Intent.ExtraText, body);

            intent.SetType("text/plain");
            return intent;
        }

        public static Intent GetEmailIntent(string[] to)
        {
            Intent intent = new Intent(Intent.ActionSend);
            intent.SetData(Android.Net.Uri.Parse("mailto:"));
            if (to != null && to.Length > 0)
            {
                intent.PutExtra(Intent.ExtraEmail, to);
            }
            intent.SetType("text/plain");
            return intent;
        }

        public static Intent GetEmailIntent(string[] to, string[] cc, string[] bcc, string subject, string body)
        {
            Intent intent = new Intent(Intent.ActionSend);
            intent.SetData(Android.Net.Uri.Parse("mailto:"));
            // Each list is added only if non-null and non-empty, so an empty cc array leaves no
            // ExtraCc key at all.
            if (to != null && to.Length > 0)
            {
                intent.PutExtra(Intent.ExtraEmail, to);
            }
            if (cc != null && cc.Length > 0)
            {
                intent.PutExtra(Intent.ExtraCc, cc);
            }
            if (bcc != null && bcc.Length > 0)
            {
                intent.PutExtra(Intent.ExtraBcc, bcc);
            }

            intent.PutExtra(Intent.ExtraSubject, subject);
            intent.PutExtra(Intent.ExtraText, body);

            intent.SetType("text/plain");
            return intent;
        }

        #endregion Email intent

        #region Maps intent

        /// <summary>
        /// Ottiene l'URI pre generazione dell'intento per mostare le indicazioni per la posizione richiesta.
        /// </summary>
        /// <param name="latitude">Latitudine della posizione.</param>
        /// <param name="longitude">Longitudine della posizione.</param>
        public static Intent GetMapsIntent(double latitude, double longitude)
        {
            // A fresh NumberFormatInfo gives output that does not depend on the device culture: a
            // dot for decimals, no group separator, and seven decimals for the N specifier.
            NumberFormatInfo numberFormatInfo = new NumberFormatInfo()
            {
                NumberDecimalSeparator = ".",
                NumberDecimalDigits = 7,
                NumberGroupSeparator = "",
            };
            Intent intent = new Intent(Android.Content.Intent.ActionView);

            // Example: latitude 45.4642 and longitude 9.19 become "geo:45.4642000,9.1900000"; a
            // negative value keeps its leading minus sign.
            intent.SetData(Android.Net.Uri.Parse(string.Format(numberFormatInfo, "geo:{0:N},{1:N}", latitude, longitude)));

            return intent;
        }

        /// <summary>
        /// Ottiene l'URI pre generazione dell'intento per mostare le indicazioni per la posizione richiesta.
        /// </summary>
        /// <param name="latitude">Latitudine della posizione.</param>
        /// <param name="longitude">Longitudine della posizione.</param>
        public static Intent GetMapsIntent(double latitude, double longitude, int zoom)
        {
            NumberFormatInfo numberFormatInfo = new NumberFormatInfo()
            {
                NumberDecimalSeparator = ".",
                NumberDecimalDigits = 7,
                NumberGroupSeparator = "",
            };
            Intent intent = new Intent(Android.Content.Intent.ActionView);

            // The zoom also goes through N, so a zoom of 15 is written as "15.0000000" after
            // "?z=".
            intent.SetData(Android.Net.Uri.Parse(string.Format(numberFormatInfo, "geo:{0:N},{1:N}?z={2:N}", latitude, longitude, zoom)));

            return intent;
        }

        /// <summary>
        /// Ottiene l'URI pre generazione dell'intento per mostare le indicazioni per la posizione richiesta.
        /// </summary>
        /// <param name="address">Indirizzo di ricerca.</param>
        /// <returns></returns>
        public static Intent GetMapsIntent(string address)
        {
            Intent intent = new Intent(Android.Content.Intent.ActionView);

            // The geo:0,0 origin with q= asks the maps app to search for the text. The address is
            // inserted unchanged, with no escaping.
            intent.SetData(Android.Net.Uri.Parse(string.Format("geo:0,0?q={0}", address)));

            return intent;
        }

        /// <summary>
        /// Ottiene l'URI pre generazione dell'intento per mostare le indicazioni per la posizione richiesta.
        /// </summary>
        /// <param name="address">Indirizzo di ricerca.</param>
        /// <returns></returns>
        public static Intent GetMapsIntent(string address, int zoom)
        {
            NumberFormatInfo numberFormatInfo = new NumberFormatInfo()
            {
                NumberDecimalSeparator = ".",
                NumberDecimalDigits = 7,
                NumberGroupSeparator = "",
            };
            Intent intent = new Intent(Android.Content.Intent.ActionView);

            // Only the zoom uses the custom format here, so zoom 12 appends "&z=12.0000000" after
            // the query text.
            intent.SetData(Android.Net.Uri.Parse(string.Format(numberFormatInfo, "geo:0,0?q={0}&z={1:N}", address, zoom)));

            return intent;
        }

        #endregion Maps intent

        #region Phone intent

        /// <summary>
        /// Ottiene l'Intent per aprire il dialer e fare una chiamata.
        /// </summary>
        /// <param name="number">Numero da chiamare.</param>
        /// <returns></returns>
        public static Intent GetPhoneDialIntent(string number)
        {
            Intent intent = new Intent(Intent.ActionDial);
            // ActionDial only opens the dialer with the number filled in and needs no permission.
            intent.SetData(Android.Net.Uri.Parse("tel:" + number));
            return intent;
        }

        /// <summary>
        /// Ottiene l'Intent per chiamare direttamente da codice un numero.
        /// </summary>
        /// <param name="number">Numero da chiamare.</param>
        /// <returns></returns>
        public static Intent GetPhoneCallIntent(string number)
        {
            Intent intent = new Intent(Intent.ActionCall);
            // ActionCall places the call at once and requires the CALL_PHONE runtime permission;
            // starting it without that permission throws a SecurityException.
            intent.SetData(Android.Net.Uri.Parse("tel:" + number));
            return intent;
        }

        #endregion Phone intent

        #region Pickers intent

        /// <summary>
        /// Gets a new instance of intent used to pick an image.
        /// </summary>
        /// <returns>A new instance of intent used to pick an image.</returns>
        public static Intent GetPickImageIntent()
        {
            var intent = new Intent();
            intent.SetType("image/*");
            intent.SetAction(Intent.ActionGetContent);
            return intent;
        }

        /// <summary>
        /// Gets a new instance of intent used to pick a file.
        /// </summary>
        /// <returns>A new instance of intent used to pick a file.</returns>
        public static Intent GetPickFileIntent()
        {
            var intent = new Intent();
            intent.SetType("*/*");
            intent.SetAction(Intent.ActionGetContent);
            return intent;
        }

        #endregion

        #region Sms intent

        public static Intent GetSmsIntent(string number)
        {
            Intent intent = new Intent(Intent.ActionView);
            intent.SetData(Android.Net.Uri.Parse("sms:" + number));
            return intent;
        }

        public static Intent GetSmsIntent(string number, string message)
        {
            Intent intent = new Intent(Intent.ActionView);
            intent.SetData(Android.Net.Uri.Parse("sms:" + number));
            // The prefilled text travels under the literal extra key sms_body rather than an
            // Intent constant.
            intent.PutExtra("sms_body", message);
            return intent;
        }
        #endregion Sms intent

        #region WhatsApp intent

        public static Intent GetAppMessagingAppIntent(string message)
        {
            Intent intent = new Intent(Intent.ActionMain);
            // ActionMain with CategoryAppMessaging launches the device's default messaging app.
            intent.AddCategory(Intent.CategoryAppMessaging);
            return intent;
        }

        public static Intent GetWhatsAppMessageIntent(string message)
        {
            Intent intent = new Intent(Intent.ActionSend);
            intent.PutExtra(Intent.ExtraText, message);
            intent.SetType("text/plain");
            // SetPackage limits delivery to this one package, so if that package is not installed,
            // starting the intent fails instead of showing a chooser.
            intent.SetPackage("com.whatsapp");
            return intent;
        }

        public static Intent GetWhatsAppMessageIntent(string number, string message)
        {
            Intent intent = new Intent(Intent.ActionView);
            // AppendQueryParameter encodes each value, so a message such as "see you at 5" is sent
            // with its spaces escaped. Whatever handles the http link then opens the resulting
            // URI.
            Android.Net.Uri whatsappUri = Android.Net.Uri.Parse("http://api.whatsapp.com/send").BuildUpon().AppendQueryParameter("phone", number).AppendQueryParameter("text", message).Build();
            intent.SetData(whatsappUri);
            return intent;
        }

        #endregion WhatsApp intent
    }
}
