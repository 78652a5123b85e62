using App.Garvedor.Domain;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout;
using AlveRen.GarveDor.Domain.Reports;
using System;
using System.IO;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public class RcmApparecchioGasMiniReport : RctMiniReportBase
    {
        public const float PageExtraHeight = 15;
        public const float PageWidth = 226;
        public const float PagHeight = 1400;
        public RapportoControlloReportDataSet DataSet { get; set; }
        public static PageSize PageSize = new PageSize(PageWidth, PagHeight);
        public static PageMargins PageMargins = new PageMargins { Top = 5, Right = 3, Bottom = 12, Left = 3 };
        public RcmApparecchioGasMiniReport(RapportoControlloReportDataSet dataSet)
        {
            DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }
        public byte[] GetReport()
        {
            var report = Array.Empty<byte>();
            // Any failure while writing leaves the empty array as the result, and the caller gets
            // no exception.
            try
            {
                using var ms = new MemoryStream();
                var writer = new PdfWriter(ms);
                var pdf = new PdfDocument(writer);
                // Immediate flush is off, so layout stays in memory until Close.
                var document = new Document(pdf, PageSize, false);
                document.SetMargins(PageMargins.Top, PageMargins.Right, PageMargins.Bottom, PageMargins.Left);
                // Nothing is added before Close, so the result holds only an empty document.
                document.Close();
                pdf.Close();
                writer.Close();
                report = ms.ToArray();
                ms.Close();
            }
            catch (Exception)
            {
            }
            return report;
        }

    }
}
