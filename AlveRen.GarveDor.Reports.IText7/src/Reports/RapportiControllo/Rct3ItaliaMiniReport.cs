/*
 * Builds a narrow, single-page PDF of the RCT3 report whose page height is fitted to its content,
 * and returns the bytes. GetReport builds the content once to measure its height at
 * ContentAvailableWidth. It adds the margins and PageExtraHeight to that height, creates a page of
 * the resulting size, and adds a second, freshly built copy of the content. The content is a fixed
 * vertical stack of base-class and DocumentoHelper.Mini blocks separated by spacers or thin lines,
 * with no per-page header.
 */
using App.Garvedor.Domain;
using AlveRen.GarveDor.Domain;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Reports.IText7.Resources;
using AlveRen.GarveDor.Domain.Reports;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using System;
using System.Linq;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public class Rct3ItaliaMiniReport : RctMiniReportBase
    {
        #region Public Constants

        /// <summary>
        /// Added on top of measured content height and margins when sizing the page.
        /// </summary>
        public const float PageExtraHeight = 15f;
        public const float PageWidth = 226f;
        public const float PageHeight = 1400f;

        /// <summary>
        /// GetReport builds its own page size, so of this field only the width is used, through
        /// ContentAvailableWidth.
        /// </summary>
        public static PageSize PageSize = new PageSize(PageWidth, PageHeight);
        public static PageMargins PageMargins = new PageMargins() { Top = 5, Right = 3, Bottom = 12, Left = 3 };

        #endregion

        #region Public Properties

        /// <summary>
        /// 226 - 3 - 3 = 220 points, the width used both to measure and to lay out the content.
        /// </summary>
        public float ContentAvailableWidth => PageSize.GetWidth() - PageMargins.Left - PageMargins.Right;

        public RapportoControlloReportDataSet DataSet { get; set; }

        #endregion

        #region Public Constructors

        public Rct3ItaliaMiniReport(RapportoControlloReportDataSet dataSet)
        {
            DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }

        #endregion

        #region Public methods

        public byte[] GetReport()
        {
            byte[] reportBytes = Array.Empty<byte>();

            using (var msPdfStream = new System.IO.MemoryStream())
            {
                // A separate Div is built for measuring; the one added to the document is
                // constructed again below.
                var pageHeight = PdfDocumentHelper.GetPageHeightByContent(GetReportContent(), ContentAvailableWidth);
                // For a measured content height of 900 the page is 226 wide and 900 + 5 + 12 + 15
                // = 932 high.
                var pageSize = new PageSize(PageWidth, pageHeight + PageMargins.Top + PageMargins.Bottom + PageExtraHeight);

                PdfWriter writer = new PdfWriter(msPdfStream);
                PdfDocument pdf = new PdfDocument(writer);
                Document document = new Document(pdf, pageSize);

                // Same margins as used in the height sum above, so the content fits the page.
                document.SetMargins(PageMargins.Top, PageMargins.Right, PageMargins.Bottom, PageMargins.Left);

                document.Add(GetReportContent());

                // The document is closed before reading the stream so all pages are flushed into
                // it.
                document.Close();
                pdf.Close();
                writer.Close();

                reportBytes = msPdfStream.ToArray();
                msPdfStream.Close();
            }

            return reportBytes;
        }

        #endregion

        #region Private methods

        private Div GetReportContent()
        {
            Div reportDiv = new Div()
            .SetWidth(ContentAvailableWidth)
            .SetMaxWidth(ContentAvailableWidth)
            .SetMargin(0)
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER);

            // Opens with the company block, then the document heading ahead of the identification
            // data.
            reportDiv.Add(DocumentoHelper.Mini.GetIntestazioneDittaMinimalBlock(DataSet.Ditta, ContentAvailableWidth));

            reportDiv.Add(GetIntestazioneDocumentoRctBlock(DataSet, ContentAvailableWidth));
            reportDiv.Add(GetDatiIdentificativiBlock(DataSet, ContentAvailableWidth));
            reportDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            reportDiv.Add(GetDocumentazioneTecnicaBlock(DataSet, ContentAvailableWidth));
            reportDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            reportDiv.Add(GetTrattamentoAcquaBlock(DataSet, ContentAvailableWidth));
            reportDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            reportDiv.Add(GetControlloImpiantoScambiatoriBlock(DataSet, ContentAvailableWidth));
            reportDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            reportDiv.Add(GetControlloScambiatoreBlock(DataSet, ContentAvailableWidth));
            reportDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            // From here some blocks are separated by thin solid lines instead of empty spacers.
            reportDiv.Add(GetCheckListRct3Block(DataSet, ContentAvailableWidth));
            reportDiv.Add(ElementsFactory.GetSolidLineSeparator(0.5f, 6f, 4f));

            reportDiv.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni, DataSet.Raccomandazioni, DataSet.Prescrizioni, ContentAvailableWidth));
            reportDiv.Add(ElementsFactory.GetSolidLineSeparator(0.5f, 6f, 4f));

            reportDiv.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));
            reportDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            reportDiv.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));
            reportDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            reportDiv.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));
            reportDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            reportDiv.Add(GetInfoControlloBlock(DataSet, ContentAvailableWidth));
            reportDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            // Technician and customer signatures share one block.
            reportDiv.Add(DocumentoHelper.Mini.GetFirmaTecnicoFirmaResponsabileImpiantoBlock(DataSet.FirmaTecnico, DataSet.FirmaCliente, ContentAvailableWidth));
            reportDiv.Add(ElementsFactory.GetSolidLineSeparator(0.5f, 6f, 4f));

            // The closing block has no separator after it.
            reportDiv.Add(DocumentoHelper.Mini.GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, ContentAvailableWidth));

            return reportDiv;
        }

        #endregion
    }
}
