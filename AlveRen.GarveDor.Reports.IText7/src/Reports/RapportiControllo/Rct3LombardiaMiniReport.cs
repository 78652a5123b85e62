/*
 * Builds the narrow, single-page Rct3 report as PDF bytes with iText 7, sizing the page height to
 * fit the content. GetReport first lays the content out through PdfDocumentHelper to get its
 * height at the content width. It then creates a page 226 points wide and tall enough for that
 * height plus the margins and PageExtraHeight, and adds a freshly built copy of the same content.
 * GetReportContent stacks the Ditta heading, the document heading, the data blocks, the signatures
 * and the personal-data block in one Div, separated by spacers and thin solid lines. There is no
 * page-start header and no page count.
 */
using System;
using System.Linq;

using System.IO;

using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Kernel.Events;

using iText.Layout;
using iText.Layout.Properties;
using iText.Layout.Element;
using iText.Layout.Borders;

using AlveRen.GarveDor.Domain.Reports;
using AlveRen.GarveDor.Reports.IText7.Helpers;

using App.Garvedor.Domain;


namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public class Rct3LombardiaMiniReport : RctMiniReportBase
    {
        public const float PageWidth = 226F;
        /// <summary>
        /// Used only to build the static PageSize. GetReport sets the real height from the measured
        /// content.
        /// </summary>
        public const float PageHeight = 1400F;

        /// <summary>
        /// Only the width of this size reaches the output, through ContentAvailableWidth.
        /// </summary>
        public static PageSize PageSize = new PageSize(PageWidth, PageHeight);
        public static PageMargins PageMargins = new PageMargins { Top = 5, Right = 3, Bottom = 12, Left = 3 };

        /// <summary>
        /// Added to the page height on top of the content height and both vertical margins.
        /// </summary>
        public const float PageExtraHeight = 15;

        /// <summary>
        /// 226 - 3 - 3 = 220. The same width is used for measuring the height and for laying out
        /// the blocks, so line wrapping matches between the two passes.
        /// </summary>
        public float ContentAvailableWidth { get { return PageSize.GetWidth() - PageMargins.Left - PageMargins.Right; } }

        public RapportoControlloReportDataSet DataSet { get; set; }

        public Rct3LombardiaMiniReport(RapportoControlloReportDataSet dataSet)
        {
            // A null data set fails here, before any measuring or PDF work.
            DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }

        public byte[] GetReport()
        {
            byte[] reportBytes = Array.Empty<byte>();

            using (var memoryReportStream = new MemoryStream())
            {
                // Measured on a tree separate from the one added later. Both trees come from the
                // same DataSet, so their heights match only as long as DataSet is not changed
                // between the two calls.
                var reportContentHeight = PdfDocumentHelper.GetPageHeightByContent(GetReportContent(), ContentAvailableWidth);

                // Page height is content plus 5 top, 12 bottom and 15 extra. For example, content
                // 900 points tall gives a page of 932.
                var pageEffectiveSize = new PageSize(PageWidth, reportContentHeight + PageMargins.Top + PageMargins.Bottom + PageExtraHeight);

                // Create writer for Integrity Pdf
                var pdfWriter = new PdfWriter(memoryReportStream);

                // Create document writer and open document
                var pdfDocument = new PdfDocument(pdfWriter);
                var document = new Document(pdfDocument, pageEffectiveSize);

                // These are the same margins that were added into the page height above, so the
                // content fits between them.
                document.SetMargins(PageMargins.Top, PageMargins.Right, PageMargins.Bottom, PageMargins.Left);

                // Add element to document
                document.Add(GetReportContent());

                // The document is closed before the stream is read, so ToArray returns the
                // complete file.
                document.Close();
                pdfDocument.Close();
                pdfWriter.Close();

                // return report bytes
                reportBytes = memoryReportStream.ToArray();

                memoryReportStream.Close();
            }

            return reportBytes;
        }

        /// <summary>
        /// Builds a new element tree on every call. GetReport calls it twice, once to measure and
        /// once to write.
        /// </summary>
        private Div GetReportContent()
        {
            Div contentElement = new Div()
                .SetWidth(ContentAvailableWidth)
                .SetMaxWidth(ContentAvailableWidth)
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            //
            // Intestazione
            //
            contentElement.Add(
                DocumentoHelper.Mini.GetIntestazioneDittaMinimalBlock(DataSet.Ditta, ContentAvailableWidth)
                );

            // The document heading block is built from the whole data set.
            contentElement.Add(GetIntestazioneDocumentoRctBlock(DataSet, ContentAvailableWidth));

            contentElement.Add(GetDatiIdentificativiBlock(DataSet, ContentAvailableWidth));

            // Spacer Div
            contentElement.Add(
                ElementsFactory.GetEmptySpacerDiv(
                    spacerWidth: ContentAvailableWidth,
                    height: 2));

            contentElement.Add(GetDocumentazioneTecnicaBlock(DataSet, ContentAvailableWidth));

            // Spacer Div
            contentElement.Add(
                ElementsFactory.GetEmptySpacerDiv(
                    spacerWidth: ContentAvailableWidth,
                    height: 2));

            contentElement.Add(GetTrattamentoAcquaBlock(DataSet, ContentAvailableWidth));

            // Spacer Div
            contentElement.Add(
                ElementsFactory.GetEmptySpacerDiv(
                    spacerWidth: ContentAvailableWidth,
                    height: 2));

            contentElement.Add(GetControlloImpiantoScambiatoriBlock(DataSet, ContentAvailableWidth));

            // Spacer Div
            contentElement.Add(
                ElementsFactory.GetEmptySpacerDiv(
                    spacerWidth: ContentAvailableWidth,
                    height: 2));

            contentElement.Add(GetControlloScambiatoreBlock(DataSet, ContentAvailableWidth));

            // Spacer Div
            contentElement.Add(
                ElementsFactory.GetEmptySpacerDiv(
                    spacerWidth: ContentAvailableWidth,
                    height: 2));

            // This check-list builder takes the data set and the content width, and is followed by
            // a thin solid line.
            contentElement.Add(GetCheckListRct3Block(DataSet, ContentAvailableWidth));

            // Separator line
            contentElement.Add(
                ElementsFactory.GetSolidLineSeparator(0.5F, 6, 4));

            // Thin solid lines above and below set these three texts apart from the blocks around
            // them.
            contentElement.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni, 
                DataSet.Raccomandazioni, DataSet.Prescrizioni, ContentAvailableWidth));

            // Separator line
            contentElement.Add(
                ElementsFactory.GetSolidLineSeparator(0.5F, 6, 4));

            contentElement.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));

            // Spacer Div
            contentElement.Add(
                ElementsFactory.GetEmptySpacerDiv(
                    spacerWidth: ContentAvailableWidth,
                    height: 2));

            contentElement.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));

            // Spacer Div
            contentElement.Add(
                ElementsFactory.GetEmptySpacerDiv(
                    spacerWidth: ContentAvailableWidth,
                    height: 2));

            contentElement.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));

            // Spacer Div
            contentElement.Add(
                ElementsFactory.GetEmptySpacerDiv(
                    spacerWidth: ContentAvailableWidth,
                    height: 2));

            // Control details appear here without signatures, which follow in their own block.
            contentElement.Add(GetInfoControlloBlock(DataSet, ContentAvailableWidth));

            // Spacer Div
            contentElement.Add(
                ElementsFactory.GetEmptySpacerDiv(
                    spacerWidth: ContentAvailableWidth,
                    height: 2));

            // Takes the technician's signature and the client's signature side by side.
            contentElement.Add(
                DocumentoHelper.Mini.GetFirmaTecnicoFirmaResponsabileImpiantoBlock(DataSet.FirmaTecnico, DataSet.FirmaCliente, ContentAvailableWidth)
                );

            contentElement.Add(
                ElementsFactory.GetSolidLineSeparator(0.5F, 6, 4));

            // The closing block receives only the client signature.
            contentElement.Add(
                DocumentoHelper.Mini.GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, ContentAvailableWidth)
                );

            return contentElement;
        }
    }   
}
