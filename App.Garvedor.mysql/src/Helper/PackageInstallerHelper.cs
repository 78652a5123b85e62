/*
 * Uses the application context's PackageManager to check whether the app may request package
 * installs and whether a given package is installed. It also launches the system installer for an
 * APK file on disk.
 */
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Application = Android.App.Application;
using Uri = Android.Net.Uri;
using File = Java.IO.File;

using App.Garvedor.mysql.Helpers;

namespace App.Garvedor.mysql.Helper;

public class PackageInstallerHelper
{
	public static bool CanRequestPackageInstalls()
	{
		PackageManager pm = Application.Context.PackageManager;

		return pm.CanRequestPackageInstalls();
	}

	public static void InstallPackage(string packageName, string filePath)
	{
		File apkFile = new File(filePath);

		// A missing file makes the call return silently. If no activity handles the intent, that
		// exception is swallowed too, so callers get no failure signal.
		if (apkFile.Exists())
		{
			Intent intent = new Intent(Intent.ActionView);

			intent.SetDataAndType(FileHelper.GetFileUri(filePath), "application/vnd.android.package-archive");
			intent.AddFlags(ActivityFlags.NewTask);
			intent.AddFlags(ActivityFlags.GrantReadUriPermission);

			try
			{
				Application.Context.StartActivity(intent);
			}
			catch (global::Android.Content.ActivityNotFoundException)
			{
			}
		}
	}

	public static bool IsPackageInstalled(string packageName)
	{
		PackageManager pm = Application.Context.PackageManager;

		bool found = false;

		try
		{
			PackageInfo info = pm.GetPackageInfo(packageName, PackageInfoFlags.Activities);

			found = true;
		}
		catch (PackageManager.NameNotFoundException)
		{
			found = false;
		}

		return found;
	}
}
