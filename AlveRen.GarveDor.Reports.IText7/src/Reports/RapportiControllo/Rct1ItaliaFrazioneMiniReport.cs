/*
 * Renders the report data set as one narrow PDF page whose height is fitted to its content.
 * GetReport builds the content Div once and passes it with the available width to
 * PdfDocumentHelper to measure its height. It then sizes a single page from that height plus the
 * margins and PageExtraHeight, and writes a second build of the same content into it.
 * GetReportContent sets the order of every block, each filled from DataSet and sized to
 * ContentAvailableWidth.
 */
using System;
using System.IO;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using App.Garvedor.Domain;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Element;
using iText.Layout.Borders;
using iText.Layout.Properties;
using AlveRen.GarveDor.Reports.IText7.Resources;
using AlveRen.ReflectionHelpers;
using static AlveRen.GarveDor.Reports.IText7.Helpers.ElementsFactory;
using static AlveRen.GarveDor.Reports.IText7.Helpers.DocumentoHelper.Mini;
using AlveRen.GarveDor.Domain.Reports;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public class Rct1ItaliaFrazioneMiniReport : RctMiniReportBase
    {
        /// <summary>
        /// Points added to the fitted page height beyond the margins; for example, content measured
        /// at 800 gives a page 800 + 5 + 12 + 15 = 832 points tall.
        /// </summary>
        public const float PageExtraHeight = 15f;
        public const float PageWidth = 226F;
        /// <summary>
        /// Within this class only the width of the static PageSize is read, because GetReport works
        /// out its own page height.
        /// </summary>
        public const float PageHeight = 1400F;

        /// <summary>
        /// 226 − 3 − 3 = 220 points; the outer Div and every block are sized to this width.
        /// </summary>
        public float ContentAvailableWidth
        {
            get
            {
                return PageSize.GetWidth() - PageMargins.Left - PageMargins.Right;
            }
        }

        public static PageSize PageSize = new PageSize(PageWidth, PageHeight);

        public static PageMargins PageMargins = new PageMargins
        {
            Top = 5,
            Right = 3,
            Bottom = 12,
            Left = 3
        };

        public RapportoControlloReportDataSet DataSet { get; set; }

        public Rct1ItaliaFrazioneMiniReport(RapportoControlloReportDataSet dataSet)
        {
            // A null data set is rejected up front, so the many DataSet reads in GetReportContent
            // can assume it is present.
            this.DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }

        public byte[] GetReport()
        {
            byte[] returnValue = Array.Empty<byte>();

            using (var memoryStream = new MemoryStream())
            {
                // This content build is used only for measuring, and the height returned for the
                // 220-point width drives the page size.
                float pageHeight = PdfDocumentHelper.GetPageHeightByContent(GetReportContent(), ContentAvailableWidth);

                // The width stays fixed at 226, while the height grows with the content, so the
                // whole report lands on one page.
                var pageSize = new PageSize(PageWidth, pageHeight + PageMargins.Top + PageMargins.Bottom + PageExtraHeight);

                PdfWriter writer = new PdfWriter(memoryStream);
                var pdf = new PdfDocument(writer);

                Document document = new Document(pdf, pageSize);
                // These margins must match the ones used for ContentAvailableWidth, or the written
                // content would wrap differently from what was measured.
                document.SetMargins(PageMargins.Top, PageMargins.Right, PageMargins.Bottom, PageMargins.Left);

                // A fresh content tree is built for the real write instead of reusing the one
                // handed to the measuring call.
                document.Add(GetReportContent());

                document.Close();
                pdf.Close();
                writer.Close();
                // The bytes are copied only after the document, PDF and writer are closed, so the
                // array holds the finished file.
                returnValue = memoryStream.ToArray();
                memoryStream.Close();
            }

            return returnValue;
        }

        private Div GetReportContent()
        {
            // The container is pinned to 220 points with no margin, padding or border, so its
            // children get exactly the width the height was measured at.
            Div outerDiv = new Div().SetWidth(ContentAvailableWidth).SetMaxWidth(ContentAvailableWidth).SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);
            outerDiv.Add(GetIntestazioneDittaMinimalBlock(DataSet.Ditta, ContentAvailableWidth));
            outerDiv.Add(GetIntestazioneDocumentoRctBlock(DataSet, ContentAvailableWidth));
            outerDiv.Add(GetDatiIdentificativiBlock(DataSet, ContentAvailableWidth));
            // Blocks are separated by GetEmptySpacerDiv with argument 2, while solid line
            // separators frame the observations block and the personal-data block.
            outerDiv.Add(GetEmptySpacerDiv(ContentAvailableWidth, 2));
            outerDiv.Add(GetDocumentazioneTecnicaBlock(DataSet, ContentAvailableWidth));
            outerDiv.Add(GetEmptySpacerDiv(ContentAvailableWidth, 2));
            outerDiv.Add(GetTrattamentoAcquaBlock(DataSet, ContentAvailableWidth));
            outerDiv.Add(GetEmptySpacerDiv(ContentAvailableWidth, 2));
            outerDiv.Add(GetControlloImpiantoTermicoBlock(DataSet, ContentAvailableWidth));
            outerDiv.Add(GetEmptySpacerDiv(ContentAvailableWidth, 2));
            outerDiv.Add(GetControlloGruppoTermicoBlock(DataSet, ContentAvailableWidth));
            outerDiv.Add(GetEmptySpacerDiv(ContentAvailableWidth, 2));
            outerDiv.Add(GetCheckListTermicoBlock(DataSet, ContentAvailableWidth));
            outerDiv.Add(GetSolidLineSeparator());
            outerDiv.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni, DataSet.Raccomandazioni, DataSet.Prescrizioni, ContentAvailableWidth));
            outerDiv.Add(GetSolidLineSeparator());
            outerDiv.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));
            outerDiv.Add(GetEmptySpacerDiv(ContentAvailableWidth, 2));
            outerDiv.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));
            outerDiv.Add(GetEmptySpacerDiv(ContentAvailableWidth, 2));
            outerDiv.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));
            outerDiv.Add(GetEmptySpacerDiv(ContentAvailableWidth, 2));
            outerDiv.Add(GetInfoControlloBlock(DataSet, ContentAvailableWidth));
            outerDiv.Add(GetEmptySpacerDiv(ContentAvailableWidth, 2));
            // FirmaCliente feeds both this signature block and the personal-data block at the end.
            outerDiv.Add(GetFirmaTecnicoFirmaResponsabileImpiantoBlock(DataSet.FirmaTecnico, DataSet.FirmaCliente, ContentAvailableWidth));
            outerDiv.Add(GetSolidLineSeparator());
            outerDiv.Add(GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, ContentAvailableWidth));
            return outerDiv;
        }
    }
}
