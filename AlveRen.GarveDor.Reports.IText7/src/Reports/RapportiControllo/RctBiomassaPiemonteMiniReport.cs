/*
 * Builds a narrow single-page PDF of the same control report, with the page height sized to fit
 * the content, and returns the bytes. GetReport lays out one content tree to measure its height at
 * the content width. It then creates a page that tall plus the margins and a fixed extra, and adds
 * a second, freshly built tree to it. The content omits the lettered section headers and starts
 * with the company and document headers.
 */
using App.Garvedor.Domain;
using iText.IO.Source;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Utils;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using iText.Layout.Renderer;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Reports.IText7.Resources;
using AlveRen.GarveDor.Domain.Reports;
using System;
using System.IO;
using System.Linq;
using Border = iText.Layout.Borders.Border;
using LineSeparator = iText.Layout.Element.LineSeparator;
using Paragraph = iText.Layout.Element.Paragraph;
using Rectangle = iText.Kernel.Geom.Rectangle;
using Text = iText.Layout.Element.Text;
namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public class RctBiomassaPiemonteMiniReport : RctMiniReportBase
    {
        /// <summary>
        /// Slack added on top of the measured content and margins when the page height is computed.
        /// </summary>
        public const float PageExtraHeight = 15f;
        public const float PageWidth = 226f;
        public const float PageHeight = 1400f;
        public static PageSize PageSize = new PageSize(PageWidth, PageHeight);
        public static PageMargins PageMargins = new PageMargins { Top = 5, Right = 3, Bottom = 12, Left = 3 };
        /// <summary>
        /// With the static margins this is 226 - 3 - 3 = 220pt, the width used both to measure and
        /// to lay out the content.
        /// </summary>
        public float ContentAvailableWidth => PageSize.GetWidth() - PageMargins.Left - PageMargins.Right;
        public RapportoControlloReportDataSet DataSet { get; set; }
        public RctBiomassaPiemonteMiniReport(RapportoControlloReportDataSet dataSet)
        {
            DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }

        public byte[] GetReport()
        {
            byte[] result = Array.Empty<byte>();
            using (var ms = new MemoryStream())
            {
                //PAGINE LUNGHE COME IL CONTENUTO
                var pageSizeHeight = PdfDocumentHelper.GetPageHeightByContent(GetReportContent(), ContentAvailableWidth);
                // For example, 900pt of content gives a page height of 900 + 5 + 12 + 15 = 932.
                PageSize pagesize = new PageSize(PageWidth, pageSizeHeight + PageMargins.Top + PageMargins.Bottom + PageExtraHeight);

                PdfWriter pdfWriter = new PdfWriter(ms);
                PdfDocument pdf = new PdfDocument(pdfWriter);
                Document doc = new Document(pdf, pagesize);
                // These are the same margins the page height was computed with, so the content
                // should fit on one page.
                doc.SetMargins(PageMargins.Top, PageMargins.Right, PageMargins.Bottom, PageMargins.Left);
                // A second tree is built from the same DataSet as the measured one, so its height
                // is expected to match.
                doc.Add(GetReportContent());
                doc.Close();
                pdf.Close();
                pdfWriter.Close();

                // The bytes are taken after the document has been closed and written; ToArray
                // stays valid on a closed MemoryStream.
                result = ms.ToArray();
                ms.Close();
            }
            return result;
        }

        private Div GetReportContent()
        {
            // The container is held to the 220pt width so the layout matches the measurement.
            Div container = new Div().SetWidth(ContentAvailableWidth).SetMaxWidth(ContentAvailableWidth).SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);

            // The company and document headers come first here, in place of the per-page header
            // used by the A4 layout.
            container.Add(DocumentoHelper.Mini.GetIntestazioneDittaMinimalBlock(DataSet.Ditta, ContentAvailableWidth));
            container.Add(GetIntestazioneDocumentoRctBlock(DataSet, ContentAvailableWidth));
            container.Add(GetDatiIdentificativiBlock(DataSet, ContentAvailableWidth));

            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2f));
            container.Add(GetDocumentazioneTecnicaBlock(DataSet, ContentAvailableWidth));

            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            container.Add(GetTrattamentoAcquaBlock(DataSet, ContentAvailableWidth));
                       
            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            container.Add(GetControlloImpiantoTermicoBlock(DataSet, ContentAvailableWidth));

            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            container.Add(GetControlloGruppoTermicoBlock(DataSet, ContentAvailableWidth));

            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            container.Add(GetCheckListTermicoBlock(DataSet, ContentAvailableWidth));
            // Thin solid lines separate the larger groups, while the empty spacer divs separate
            // the smaller ones.
            container.Add(ElementsFactory.GetSolidLineSeparator(.5f, 6, 4));

            container.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni, DataSet.Raccomandazioni, DataSet.Prescrizioni, ContentAvailableWidth));
            container.Add(ElementsFactory.GetSolidLineSeparator(.5f, 6, 4));
            container.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));
            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            container.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));

            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            container.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));

            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            container.Add(GetInfoControlloBlock(DataSet, ContentAvailableWidth));

            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));


            // The technician and customer signatures come from the Mini helper rather than the
            // combined info-and-signatures block.
            container.Add(DocumentoHelper.Mini.GetFirmaTecnicoFirmaResponsabileImpiantoBlock(DataSet.FirmaTecnico, DataSet.FirmaCliente, ContentAvailableWidth));
            container.Add(ElementsFactory.GetSolidLineSeparator(.5f, 6, 4));
            container.Add(DocumentoHelper.Mini.GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, ContentAvailableWidth));

            return container;
        }
    }
}
