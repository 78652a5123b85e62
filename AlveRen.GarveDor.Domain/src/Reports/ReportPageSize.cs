/*
 * Page size names for reports: A4 or an 80mm strip.
 */
namespace AlveRen.GarveDor.Domain.Reports
{
    public static class ReportPageSize
    {
        public const string A4 = "A4";
        public const string Strip80mm = "80mm";
    }
}
