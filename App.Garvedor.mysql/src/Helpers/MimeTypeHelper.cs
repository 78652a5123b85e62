using System;
using System.Collections.Generic;

namespace App.Garvedor.mysql.Helpers
{
    /// <summary>
    /// MIME types of the files the app writes, shares, opens and attaches.
    /// </summary>
    public static class MimeTypeHelper
    {
        private static readonly Dictionary<string, string> ExtensionToMimeTypeMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "pdf", "application/pdf" },
            { "jpg", "image/jpeg" },
            { "jpeg", "image/jpeg" },
            { "png", "image/png" },
            { "gif", "image/gif" },
            { "bmp", "image/bmp" },
            { "txt", "text/plain" },
            { "csv", "text/csv" },
            { "xml", "text/xml" },
            { "htm", "text/html" },
            { "html", "text/html" },
            { "doc", "application/msword" },
            { "docx", "application/vnd.openxmlformats-officedocument.wordprocessingml.document" },
            { "xls", "application/vnd.ms-excel" },
            { "xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet" },
            { "zip", "application/zip" },
            { "apk", "application/vnd.android.package-archive" },
        };

        /// <summary>
        /// The MIME type of a file extension, with or without its dot, e.g. ".pdf" gives
        /// "application/pdf"; an unknown or missing extension gives
        /// "application/octet-stream".
        /// </summary>
        public static string GetMimeTypeFromFileExtension(string fileExtension)
        {
            var extension = (fileExtension ?? "").TrimStart('.');
            return ExtensionToMimeTypeMap.TryGetValue(extension, out var mimeType) ? mimeType : "application/octet-stream";
        }
    }
}
