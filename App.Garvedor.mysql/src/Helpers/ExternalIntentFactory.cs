/*
 * Builds Android Intents that hand work to other apps or system screens: app settings pages,
 * viewing a file, a browser, email, maps, dialling or calling, picking an image or file, SMS and a
 * web messaging link. Every method only constructs and returns the intent; starting it, and
 * holding any permission it needs, is up to the caller. Values are put into URIs by concatenation
 * or formatting without escaping, except in the messaging link, where the URI builder encodes the
 * query parameters.
 */
using System;
using System.Globalization;
using Android.Content;
using Android.Net;
using Android.OS;
using System.IO;
using Uri = Android.Net.Uri;

namespace App.Garvedor.mysql.Helpers
{
	public static class ExternalIntentFactory
	{
		public static Intent GetManageAppAllFilesAccessPermissionIntent(string packageName)
		{
			// https://stackoverflow.com/questions/71435035/how-to-check-if-manage-external-storage-permission-is-enabled#72452316
			// only works on APIs >= 30    -->    Build.VERSION.SdkInt >= BuildVersionCodes.R    -->    Android 11 (R, API level 30)
			Intent intent = new Intent("android.settings.MANAGE_APP_ALL_FILES_ACCESS_PERMISSION");
			// The package URI names the app whose settings page opens; the null third part means
			// no fragment.
			intent.SetData(Uri.FromParts("package", packageName, null));
			return intent;
		}

		public static Intent GetFileDefaultApplicationIntent(string filePath)
		{
			Intent intentFile = new Intent(Intent.ActionView);
			try
			{
				string fileExtension = Path.GetExtension(filePath);
				// The MIME type is derived only from the file extension, not from the file's
				// contents.
				string fileType = MimeTypeHelper.GetMimeTypeFromFileExtension(fileExtension);
				Java.IO.File file = new Java.IO.File(filePath);
				file.SetReadable(true);
				// https://developer.android.com/training/basics/intents/sending
				intentFile.SetDataAndType(Uri.FromFile(file), fileType);
				// NewTask lets the intent be started from a context that is not an activity, and
				// NewDocument opens the viewer as its own task.
				intentFile.SetFlags(ActivityFlags.NewTask | ActivityFlags.NewDocument);

				//https://stackoverflow.com/questions/38200282/android-os-fileuriexposedexception-file-storage-emulated-0-test-txt-exposed
				// Can't use a Content URI with a SetResult() to have the MimeTypeMap/FileProvider work.
				// So now using VmPolicy...
				StrictMode.VmPolicy.Builder builder = new StrictMode.VmPolicy.Builder();
				StrictMode.SetVmPolicy(builder.Build());
			}
			catch { }
			// If any step in the try block fails, the intent is still returned, possibly without
			// data, type or flags.
			return intentFile;
		}

		public static Intent ActionApplicationDetailsSettingsIntent(string packageName)
		{
			Intent intent = new Intent("android.settings.APPLICATION_DETAILS_SETTINGS");
			// Same package URI form as the all-files access intent, but opening the app's general
			// details page.
			intent.SetData(Uri.FromParts("package", packageName, null));
			return intent;
		}

		public static Intent CreateBrowserIntent(string url)
		{
			// Uri.Parse does not validate the text, so a malformed url only shows up when another
			// app tries to handle the intent.
			return new Intent(
				Intent.ActionView,
				Uri.Parse(url));
		}

		public static Intent CreateEmailIntent(string to)
		{
			var emailIntent = new Intent(Intent.ActionSend);

			// setup the target email uri
			emailIntent.SetData(Uri.Parse("mailto:"));

			// set the email recipient
			if (!string.IsNullOrEmpty(to))
				emailIntent.PutExtra(Intent.ExtraEmail, new string[] { to });

			// set the email type
			emailIntent.SetType("text/plain");

			return emailIntent;
		}

		public static Intent CreateEmailIntent(
			string to,
			string subject,
			string body)
		{
			var emailIntent = new Intent(Intent.ActionSend);

			// setup the target email uri
			emailIntent.SetData(Uri.Parse("mailto:"));

			// set the email recipient
			if (to != null && to.Length > 0)
				emailIntent.PutExtra(Intent.ExtraEmail, new string[] { to });

			// setup the email
			emailIntent.PutExtra(Intent.ExtraSubject, subject);
			emailIntent.PutExtra(Intent.ExtraText, body);

			// set the email type
			emailIntent.SetType("text/plain");

			return emailIntent;
		}

		public static Intent CreateEmailIntent(string[] to)
		{
			var emailIntent = new Intent(Intent.ActionSend);

			// setup the target email uri
			emailIntent.SetData(Uri.Parse("mailto:"));

			// set the email recipient
			if (to != null && to.Length > 0)
				emailIntent.PutExtra(Intent.ExtraEmail, to);

			// set the email type
			emailIntent.SetType("text/plain");

			return emailIntent;
		}

		public static Intent CreateEmailIntent(
			string[] to,
			string[] cc,
			string[] bcc,
			string subject,
			string body)
		{
			// Each recipient list is added only when it is non-null and non-empty, while subject
			// and body are always put, even when null.
			var emailIntent = new Intent(Intent.ActionSend);

			// setup the target email uri
			emailIntent.SetData(Uri.Parse("mailto:"));

			// set the email recipient
			if (to != null && to.Length > 0)
				emailIntent.PutExtra(Intent.ExtraEmail, to);

			// set the email recipient
			if (cc != null && cc.Length > 0)
				emailIntent.PutExtra(Intent.ExtraCc, cc);

			// set the email recipient
			if (bcc != null && bcc.Length > 0)
				emailIntent.PutExtra(Intent.ExtraBcc, bcc);

			// setup the email
			emailIntent.PutExtra(Intent.ExtraSubject, subject);
			emailIntent.PutExtra(Intent.ExtraText, body);

			// set the email type
			emailIntent.SetType("text/plain");

			return emailIntent;
		}

		public static Intent CreateMapsIntent(
			double latitude,
			double longitude)
		{
			// A fixed format keeps a dot as decimal separator and no grouping whatever the device
			// culture; with N and 7 digits, 45.5 is written as 45.5000000.
			NumberFormatInfo numberFormat = new NumberFormatInfo
			{
				NumberDecimalSeparator = ".",
				NumberDecimalDigits = 7,
				NumberGroupSeparator = ""
			};

			var mapIntent = new Intent(Intent.ActionView);
			mapIntent.SetData(Uri.Parse(
					$"geo:{latitude.ToString("N", numberFormat)},{longitude.ToString("N", numberFormat)}"
			));
			return mapIntent;
		}

		public static Intent CreateMapsIntent(
			double latitude,
			double longitude,
			int zoom)
		{
			NumberFormatInfo numberFormat = new NumberFormatInfo
			{
				NumberDecimalSeparator = ".",
				NumberDecimalDigits = 7,
				NumberGroupSeparator = ""
			};

			var mapIntent = new Intent(Intent.ActionView);
			// The zoom goes through the same N format, so zoom 15 is written as 15.0000000.
			mapIntent.SetData(Uri.Parse(
				$"geo:{latitude.ToString("N", numberFormat)},{longitude.ToString("N", numberFormat)}?z={zoom.ToString("N", numberFormat)}"
				));
			return mapIntent;
		}

		public static Intent CreateMapsIntent(string address)
		{
			var mapIntent = new Intent(Intent.ActionView);
			// The address is inserted as given, without URL encoding.
			mapIntent.SetData(Uri.Parse(
					string.Format("geo:0,0?q={0}", address)
			));
			return mapIntent;
		}

		public static Intent CreateMapsIntent(
			string address,
			int zoom)
		{
			NumberFormatInfo numberFormat = new NumberFormatInfo
			{
				NumberDecimalSeparator = ".",
				NumberDecimalDigits = 7,
				NumberGroupSeparator = ""
			};

			var mapIntent = new Intent(Intent.ActionView);
			// Same as the address-only overload with z added; zoom 15 again becomes 15.0000000.
			mapIntent.SetData(Uri.Parse(
				$"geo:0,0?q={address}&z={zoom.ToString("N", numberFormat)}"
				));
			return mapIntent;
		}

		public static Intent CreatePhoneDialIntent(string number)
		{
			// create intent
			var phoneIntent = new Intent(Intent.ActionDial);

			// setup the phone call uri
			phoneIntent.SetData(Uri.Parse("tel:" + number));

			return phoneIntent;
		}

		public static Intent CreatePhoneCallIntent(string number)
		{
			// create intent
			var phoneIntent = new Intent(Intent.ActionCall);

			// setup the phone call uri
			phoneIntent.SetData(Uri.Parse("tel:" + number));

			return phoneIntent;
		}

		public static Intent CreatePickImageIntent()
		{
			Intent intent = new Intent();
			// Any image type is accepted; with GetContent, the picked item comes back through the
			// starting activity's result.
			intent.SetType("image/*");
			intent.SetAction(Intent.ActionGetContent);
			return intent;
		}

		public static Intent CreatePickFileIntent()
		{
			Intent intent = new Intent();
			intent.SetType("*/*");
			intent.SetAction(Intent.ActionGetContent);
			return intent;
		}

		public static Intent CreateSmsIntent(string number)
		{
			// create intent
			var intentSms = new Intent(Intent.ActionView);

			// setup the phone sms uri
			intentSms.SetData(Uri.Parse("sms:" + number));

			return intentSms;
		}

		public static Intent CreateSmsIntent(string number, string message)
		{
			// create intent
			var intentSms = new Intent(Intent.ActionView);

			// setup the phone sms uri
			intentSms.SetData(Uri.Parse("sms:" + number));

			// setup the phone sms message
			intentSms.PutExtra("sms_body", message);

			return intentSms;
		}

		public static Intent CreateWhatsAppMessageIntent(string number, string message)
		{
			Intent intent = new Intent(Intent.ActionView);
			// The URI builder encodes the phone and text query parameters, so spaces and symbols
			// in the message survive.
			Uri uri = Uri.Parse("http://api.whatsapp.com/send")
				.BuildUpon()
				.AppendQueryParameter("phone", number)
				.AppendQueryParameter("text", message)
				.Build();

			intent.SetData(uri);

			return intent;
		}
	}
}
