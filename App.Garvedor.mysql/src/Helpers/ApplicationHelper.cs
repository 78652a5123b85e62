using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Application = Android.App.Application;

using System.Net;
using System.Xml;

using Xamarin.Essentials;

using App.Garvedor.mysql.Helper;

using AlveRen.Parsing;

namespace App.Garvedor.mysql.Helpers;

public static class ApplicationHelper
{
    /// <summary>
    /// Recupera il percorso della directory radice di archiviazione privata esterna dell'applicazione.
    /// <br/>
    /// /storage/emulated/0/Android/data/{application.pakcage.name}/files.
    /// <br/>
    /// Non è necessario alcun permesso per leggere o scrivere files nè qui nè nelle relative subdir.
    /// </summary>
    /// <returns>Percorso.</returns>
	public static string GetPrivateExternalStoragePath()
    {
        Context? context = Application.Context;

        // Null selects the root of the external files directory; it reports no error if external
        // storage is unavailable.
        return context.GetExternalFilesDir(null).AbsolutePath;
    }

    /// <summary>
    /// Recupera il percorso della directory radice di archiviazione privata interna dell'applicazione.
    /// Di solito file non leggibili da adb dato il contesto privato.
    /// Non è necessario alcun permesso per leggere o scrivere files nè qui nè nelle relative subdir.
    /// </summary>
    /// <returns>Percorso.</returns>
    public static string GetPrivateInternalStoragePath()
	{
        // Maps to the app's private internal files area on Android.
        var docFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);

        return docFolder;
	}

    /// <summary>
    /// Reads the latest published version number from the updates XML; any download or parse
    /// failure returns 0.
    /// </summary>
    public static long GetLastUpdateVersion()
    {
		long lastVersion = 0;

		try
		{
			// .Result blocks the calling thread until the download ends; on the UI thread this
			// freezes the screen.
			byte[]? xmlByteData = HttpRequestHelper.GetByteArrayAsync(AppSettings.Settings.UpdatesXmlUrl).Result;

			if (xmlByteData is not null && xmlByteData.Length > 0)
			{
				using (MemoryStream xmlMemoryStream = new MemoryStream(xmlByteData))
				{
					XmlDocument xmlDoc = new XmlDocument();
					// A null resolver stops the parser from fetching external DTDs or entities.
					xmlDoc.XmlResolver = null;
					xmlDoc.Load(xmlMemoryStream);
					// The root element must be named GarveDorCloudMobile with a Version child;
					// otherwise the result is 0.
					XmlNode? xmlNode = xmlDoc.SelectSingleNode("GarveDorCloudMobile");

                    lastVersion = Parser.ParseInt32(xmlNode?["Version"]?.InnerText ?? "", 0);

					xmlMemoryStream.Close();
				}
			}
		}
		catch (Exception) {}

		return lastVersion;
    }

    /// <summary>
    /// Returns 0 if the package cannot be read, or null if the package info has no version.
    /// </summary>
    public static long? GetLongVersionCode(string packageName)
    {
        PackageManager? pm = Application.Context.PackageManager;

        long? version = 0;

        try
        {
            var info = pm.GetPackageInfo(packageName, PackageInfoFlags.Activities);

            version = info?.LongVersionCode;
        }
        catch {}

        return version;
    }

    public static string GetVersionName(string packageName)
    {
        PackageManager pm = Application.Context.PackageManager;

        string versionName = "";

        try
        {
            var info = pm.GetPackageInfo(packageName, PackageInfoFlags.Activities);

            // Can become null if the package has no version name, despite the empty default.
            versionName = info?.VersionName;
        }
        catch {}

        return versionName;
    }

    /// <summary>
    /// Treats a reply from a public site within 1.5 seconds as online; a blocked site or slow
    /// network reads as offline.
    /// </summary>
    public static bool IsInternetAvailable()
    {        
        WebRequest webRequest;
        
        try
        {
            webRequest = (HttpWebRequest)WebRequest.Create("https://www.google.com");
            webRequest.Timeout = 1500;
            WebResponse webResponse = webRequest.GetResponse();
                webResponse.Close();
            return true;
    }
        catch (Exception ex)
        {
            return false;
        }
    }

    /// <summary>
    /// Returns the Android ID, which is fixed per app signing key and user rather than global to
    /// the device.
    /// </summary>
    public static string GetDeviceId()
    {
        return Settings.Secure.GetString(
            Application.Context.ContentResolver,
            Settings.Secure.AndroidId
        );
    }

    /// <summary>
    /// async void: exceptions from the share sheet cannot be caught by the caller and the call
    /// returns before sharing ends.
    /// </summary>
    public static async void ShareFile(string filePath, string title) 
    {
        await Share.RequestAsync(new ShareFileRequest
        {
            Title = title,
            File = new ShareFile(filePath)
        });
    }
}
