/*
 * Groups format strings by the kind of value they format: dates, date-times, doubles and times.
 */
using System;

namespace AlveRen.GarveDor.Domain.Helpers
{
    public static class FormatStrings
    {
        public static class Date
        {
            public const string Default = "dd/MM/yyyy";
            public const string MonthYear = "MM/yyyy";
            public const string FileName = "dd-MM-yyyy";
        }
        
        /// <summary>
        /// Inside FormatStrings this nested class hides System.DateTime, and the nested Double
        /// hides System.Double, so code in here must qualify the system types.
        /// </summary>
        public static class DateTime
        {
            public const string Default = "dd/MM/yyyy HH:mm";
            public const string Api = "yyyy-MM-dd HH:mm:ss";
            public const string FileName = "dd-MM-yyyy_HH-mm";
        }

        public static class Double 
        {
            /// <summary>
            /// Composite format strings for string.Format that keep two decimals: 3.14159 becomes
            /// 3.14, with the decimal separator taken from the current culture.
            /// </summary>
            public const string Default = "{0:0.00}";
            public const string Currency = "{0:0.00}";
        }

        public static class Time 
        {
            public const string Api = "HH:mm:ss";
            public const string Default = "HH:mm";
            /// <summary>
            /// TimeSpan custom formats need the colon escaped. One hour five minutes gives 01:05,
            /// and whole days are left out.
            /// </summary>
            public const string TimeSpan = "hh\\:mm";
        }
    }
}
