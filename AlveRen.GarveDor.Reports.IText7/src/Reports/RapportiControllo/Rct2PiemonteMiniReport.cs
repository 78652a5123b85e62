/*
 * Renders the same Rct2 report content as one long page for an 80 mm roll and returns the PDF
 * bytes. The body is laid out once to measure its height. The page is then sized to that height
 * plus the margins and a fixed extra, so the report has no page breaks, headers or page numbers.
 * The blocks come from the shared base class and from DocumentoHelper.Mini, separated by spacers
 * or thin solid lines rather than lettered section headers.
 */
using App.Garvedor.Domain;
using iText.IO.Font.Constants;
using iText.Kernel.Colors;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Domain.Reports;
using System;
using System.IO;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public class Rct2PiemonteMiniReport : RctMiniReportBase
    {
        public const float PageExtraHeight = 15f;

        public const float PageWidth = 226.0f; // 80mm

        /// <summary>
        /// Only the width of PageSize is read in this class, through ContentAvailableWidth; the
        /// printed page height comes from the measured content.
        /// </summary>
        public const float PageHeight = 1400f;

        public static PageSize PageSize = new PageSize(PageWidth, PageHeight);

        public static PageMargins PageMargins = new PageMargins() { Top = 5, Right = 3, Bottom = 12, Left = 3 };

        /// <summary>
        /// 226 - 3 - 3 = 220 points, the width every block is built at.
        /// </summary>
        public float ContentAvailableWidth => PageSize.GetWidth() - PageMargins.Left - PageMargins.Right;

        public RapportoControlloReportDataSet DataSet { get; set; }

        public byte[] GetReport()
        {
            var bytes = Array.Empty<byte>();

            using (var ms = new MemoryStream())
            {
                // Measures a throwaway copy of the body at 220 points wide; the Div that is
                // actually added is built again below.
                var pageHeight = PdfDocumentHelper.GetPageHeightByContent(GetReportContent(), ContentAvailableWidth);

                // Content height plus top 5, bottom 12 and the 15pt extra. For example, a 1000pt
                // body gives 1000 + 5 + 12 + 15 = 1032pt.
                var pageSize = new PageSize(PageWidth, pageHeight + PageMargins.Top + PageMargins.Bottom + PageExtraHeight);                

                var writer = new PdfWriter(ms);

                var pdfDocument = new PdfDocument(writer);

                var document = new Document(pdfDocument, pageSize);

                // These margins must match the ones added into pageHeight, or the body would not
                // fit the computed page height.
                document.SetMargins(PageMargins.Top, PageMargins.Right, PageMargins.Bottom, PageMargins.Left);

                document.Add(GetReportContent());
                document.Close();

                pdfDocument.Close();
                writer.Close();

                // The bytes are taken only after the document, PDF and writer are closed, when the
                // PDF is complete.
                bytes = ms.ToArray();

                ms.Close();
            }

            return bytes;
        }

        public Rct2PiemonteMiniReport(RapportoControlloReportDataSet dataSet)
        {
            DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }

        /// <summary>
        /// Follows the A4 body order, but it opens with a company header and a document title
        /// block. It closes with both signatures in one block, followed by the personal-data
        /// notice.
        /// </summary>
        private Div GetReportContent()
        {
            var div = new Div()
               .SetWidth(ContentAvailableWidth)
               .SetMaxWidth(ContentAvailableWidth)
               .SetMargin(0f)
               .SetPadding(0f)
               .SetBorder(Border.NO_BORDER);

            div.Add(DocumentoHelper.Mini.GetIntestazioneDittaMinimalBlock(DataSet.Ditta, ContentAvailableWidth));
            div.Add(GetIntestazioneDocumentoRctBlock(DataSet, ContentAvailableWidth));
            div.Add(GetDatiIdentificativiBlock(DataSet, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
            div.Add(GetDocumentazioneTecnicaBlock(DataSet, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
            div.Add(GetTrattamentoAcquaBlock(DataSet, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
            div.Add(GetControlloImpiantoClimaBlock(DataSet, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
            div.Add(GetControlloGruppoFrigoBlock(DataSet, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
            div.Add(GetCheckListClimaBlock(DataSet, ContentAvailableWidth));
            // Thin solid lines, rather than spacers, set the checklist, the observations block and
            // the signature block apart.
            div.Add(ElementsFactory.GetSolidLineSeparator(0.5f, 6f, 4f));
            div.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni, DataSet.Raccomandazioni, DataSet.Prescrizioni, ContentAvailableWidth));
            div.Add(ElementsFactory.GetSolidLineSeparator(0.5f, 6f, 4f));
            div.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
            div.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
            div.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
            // Unlike the A4 body, the signatures are added separately by the next block.
            div.Add(GetInfoControlloBlock(DataSet, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
            div.Add(DocumentoHelper.Mini.GetFirmaTecnicoFirmaResponsabileImpiantoBlock(DataSet.FirmaTecnico, DataSet.FirmaCliente, ContentAvailableWidth));
            div.Add(ElementsFactory.GetSolidLineSeparator(0.5f, 6f, 4f));
            div.Add(DocumentoHelper.Mini.GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, ContentAvailableWidth));

            return div;
        }
    }
}
