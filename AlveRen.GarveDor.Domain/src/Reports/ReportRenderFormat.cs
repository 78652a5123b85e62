/*
 * Render format name for reports; PDF is the only one here.
 */
namespace AlveRen.GarveDor.Domain.Reports
{
    public static class ReportRenderFormat
    {
        public const string PDF = "PDF";
    }
}
