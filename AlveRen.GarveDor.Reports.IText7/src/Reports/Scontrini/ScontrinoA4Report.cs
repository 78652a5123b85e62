/*
 * Renders a receipt data set as an A4 PDF held in memory and returns its bytes. GetReport sets the
 * page margins and asks the PDF helper for the page count using one copy of the content. It then
 * lays a second, freshly built copy into the document, closes the writers and copies out the
 * stream. The content is a single borderless Div sized to the usable page width, wrapping what
 * ScontrinoStripeReport builds from the same data set.
 */
using System;
using System.IO;
using System.Linq;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Kernel.Geom;
using iText.Layout.Element;
using MediaColor = iText.Kernel.Colors.Color;
using Div = iText.Layout.Element.Div;
using Table = iText.Layout.Element.Table;
using Paragraph = iText.Layout.Element.Paragraph;
using Image = iText.Layout.Element.Image;
using App.Garvedor.Domain;
using AlveRen.GarveDor.Domain.Reports;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using iText.Layout.Borders;

namespace AlveRen.GarveDor.Reports.IText7.Reports.Scontrini
{
    public class ScontrinoA4Report
    {

        #region Properties
        public ScontrinoReportDataSet DataSet { get; private set; }
        public static PageSize PageSize = PageSize.A4;
        public static PageMargins PageMargins = new PageMargins() { Top = 25, Right = 15, Bottom = 20, Left = 15 };
        /// <summary>
        /// With the A4 width of 595 points and 15-point side margins this gives 565; it reads the
        /// static PageMargins, not EffectiveMargins.
        /// </summary>
        public float ContentAvailableWidth => PageSize.GetWidth() - PageMargins.Left - PageMargins.Right;
        public int PageCount { get; protected set; }
        /// <summary>
        /// Copies the static margin values when the instance is created, so later changes to
        /// PageMargins do not reach an existing report.
        /// </summary>
        public PageMargins EffectiveMargins { get; protected set; } = new PageMargins() { Top = PageMargins.Top, Right = PageMargins.Right, Bottom = PageMargins.Bottom, Left = PageMargins.Left };
        #endregion

        #region Constructor
        public ScontrinoA4Report(ScontrinoReportDataSet dataSet)
        {
            this.DataSet = dataSet;
        }
        #endregion

        #region Document
        public byte[] GetReport()
        {
            byte[] report = Array.Empty<byte>();
            using (var memoryStream = new MemoryStream())
            {
                PdfWriter writer = new PdfWriter(memoryStream);
                PdfDocument pdf = new PdfDocument(writer);
                Document document = new Document(pdf, PageSize);
                document.SetMargins(EffectiveMargins.Top, EffectiveMargins.Right, EffectiveMargins.Bottom, EffectiveMargins.Left);
                // Sets PageCount as a side effect; the Div measured here is a separate instance
                // from the one added to the document below.
                PageCount = PdfDocumentHelper.GetPageCount(PageSize, EffectiveMargins, GetReportContent());
                document.Add(GetReportContent());
                document.Close();
                pdf.Close();
                writer.Close();
                // Taken only after the document is closed, so the stream holds the finished PDF.
                report = memoryStream.ToArray();
                memoryStream.Close();
            }
            return report;
        }
        #endregion


        #region MainReportContent
        private Div GetReportContent()
        {
            // Setting both width and max width holds the wrapper to the printable width, with no
            // margin, padding or border adding to it.
            Div div = new Div()
                .SetWidth(ContentAvailableWidth)
                .SetMaxWidth(ContentAvailableWidth)
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            ScontrinoStripeReport stripeA = new ScontrinoStripeReport(DataSet);
            div.Add(stripeA.GetReportContent());

            return div;
        }
        #endregion
    }
}
