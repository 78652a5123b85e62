using Android.Content;

namespace App.Garvedor.mysql.Helpers
{
    /// <summary>
    /// Turns the URI that a file picker returns into the path of the file on the device.
    /// </summary>
    public static class FileUriHelper
    {
        /// <summary>
        /// The path of a file:// URI; null for any other URI, which has no path on the device.
        /// </summary>
        public static string GetFilePathFromUri(Android.Net.Uri uri, Context context)
        {
            if (uri?.Scheme == "file")
                return uri.Path;

            return null;
        }
    }
}
