/*
 * Shared format patterns: Date.MySql gives year-month-day dates, and Time.HoursMinutes gives
 * 24-hour hours and minutes.
 */
namespace App.Garvedor.mysql.Constants
{
    public class FormataStrings
    {
        public FormataStrings()
        {
        }

        public class Date
        {
            public const string MySql = "yyyy-MM-dd";

            public Date()
            {
            }
        }

        public static class Time
        {
            public const string HoursMinutes = "HH:mm";
        }
    }
}
