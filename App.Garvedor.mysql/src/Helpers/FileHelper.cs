/*
 * Writes and reads whole files as byte arrays and turns file paths into URIs that can be handed to
 * other apps. The write and read helpers report failure by returning false or an empty array
 * instead of throwing, so callers cannot tell a missing file from an unreadable one.
 */
using System;
using System.IO;
using Android.App;
using Android.Net;
using AndroidX.Core.Content;

namespace App.Garvedor.mysql.Helpers
{
	public static class FileHelper
    {
		public static bool SaveFile(string filePath, byte[] fileContent, FileMode mode = FileMode.Create, bool createDirectory = true)
		{
			var result = false;
			try
			{
				var fileFolder = Path.GetDirectoryName(filePath);
				// Missing folders are created only when createDirectory is true; otherwise the
				// open below fails and the method returns false.
				if (!string.IsNullOrEmpty(fileFolder) && !Directory.Exists(fileFolder))
				{
					if (createDirectory)
					{
						Directory.CreateDirectory(fileFolder);
					}
				}

				// salva documento nel path specificato
				BinaryWriter writer = new BinaryWriter(File.Open(filePath, mode));
				writer.Write(fileContent);
				writer.Close();

				result = true;
			}
			catch (Exception ex)
			{ }
			return result;
		}

		public static Android.Net.Uri GetFileUri(string filePath)
		{
			Java.IO.File file = new Java.IO.File(filePath);
			// From API 24 on, the URI comes from a FileProvider whose authority is the package
			// name plus .provider, which the app manifest must declare.
			if ((int)Android.OS.Build.VERSION.SdkInt < 24) // <24
			{
				return Android.Net.Uri.FromFile(file);
			}
			return FileProvider.GetUriForFile(Application.Context, Application.Context.PackageName + ".provider", file);
		}

		public static Android.Net.Uri GetFileUri(Java.IO.File file)
		{
			if ((int)Android.OS.Build.VERSION.SdkInt < 24) // <24
			{
				return Android.Net.Uri.FromFile(file);
			}
			return FileProvider.GetUriForFile(Application.Context, Application.Context.PackageName + ".provider", file);
		}

		public static byte[] GetFileContent(string filePath)
        {
			var result = Array.Empty<byte>();

			try
            {
				if (File.Exists(filePath))
				{
					result = File.ReadAllBytes(filePath);
				}
			}
			catch (System.Exception ex)
            {

            }

			return result;
		}
    }
}
