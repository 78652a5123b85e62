/*
 * Produces a narrow single-page PDF of the data set's control report as a byte array. GetReport
 * builds the content once to measure its height at ContentAvailableWidth, then creates a page just
 * tall enough for it and adds a fresh build of the same content. GetReportContent lists the blocks
 * in the same order as Rct2EmiliaRomagnaMiniReport, all drawn from DataSet at one shared width.
 */
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Domain.Reports;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo {
    using iText.Kernel.Geom;
    using iText.Kernel.Pdf;
    using iText.Layout;
    using iText.Layout.Borders;
    using iText.Layout.Element;
    using System;
    using System.IO;
    using global::App.Garvedor.Domain;
    using global::AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;

    public class Rct2ItaliaMiniReport : RctMiniReportBase {
        /// <summary>
        /// Together with the 5-point top and 12-point bottom margins this makes the page 32 points
        /// taller than the measured content.
        /// </summary>
        public const float PageExtraHeight        = 15;
        public const float PageWidth              = 226;
        public const float PageHeight             = 1400;
        /// <summary>
        /// Static and shared across instances; ContentAvailableWidth takes its width from here, so
        /// changing it affects every report of this type.
        /// </summary>
        public static PageSize PageSize           = new PageSize(PageWidth, PageHeight);
        public static PageMargins PageMargins     = new PageMargins { Top = 5, Right = 3, Bottom = 12, Left = 3 };
        /// <summary>
        /// With the defaults, 226 minus 3 and 3 gives 220 points.
        /// </summary>
        public float ContentAvailableWidth => PageSize.GetWidth() - PageMargins.Left - PageMargins.Right;

        public RapportoControlloReportDataSet DataSet { get; set; }

        public Rct2ItaliaMiniReport(RapportoControlloReportDataSet dataSet) {
            // A null data set is rejected here, before any block tries to read it.
            DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }

        public byte[] GetReport() {
            byte[] file = Array.Empty<byte>();

            using (MemoryStream memoryStream = new MemoryStream()) {
                // Measures a build of the content that is thrown away afterwards; the one added
                // below is rebuilt, so both builds must come out the same height for the content
                // to fit on the single page.
                float finalHeight = PdfDocumentHelper.GetPageHeightByContent(GetReportContent(), ContentAvailableWidth);

                // For example, a measured height of 1200 becomes a 226 x 1232 page; content taller
                // than the measurement would continue onto a further page.
                PageSize pageSize = new PageSize(PageWidth, finalHeight + PageMargins.Top + PageMargins.Bottom + PageExtraHeight);

                PdfWriter writer  = new PdfWriter(memoryStream);
                PdfDocument pdf   = new PdfDocument(writer);
                Document document = new Document(pdf, pageSize);
                // These have to be the margins counted in the page height above.
                document.SetMargins(PageMargins.Top, PageMargins.Right, PageMargins.Bottom, PageMargins.Left);

                document.Add(GetReportContent());

                // Closing writes out the finished PDF before the bytes are copied; ToArray keeps
                // working on a MemoryStream that has been closed.
                document.Close();
                pdf.Close();
                writer.Close();

                file = memoryStream.ToArray();
                memoryStream.Close();
            }

            return file;
        }

        private Div GetReportContent() {
            Div div = new Div()
               .SetWidth(ContentAvailableWidth)
               .SetMaxWidth(ContentAvailableWidth)
               .SetMargin(0)
               .SetPadding(0)
               .SetBorder(Border.NO_BORDER);
            // Blocks stack in this fixed order, with spacer divs between data sections and thin
            // separators around observations and before the personal-data notice.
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
            div.Add(ElementsFactory.GetSolidLineSeparator(.5f, 6, 4));
            div.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni, DataSet.Raccomandazioni, DataSet.Prescrizioni, ContentAvailableWidth));
            div.Add(ElementsFactory.GetSolidLineSeparator(.5f, 6, 4));
            div.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
            div.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
            div.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
            div.Add(GetInfoControlloBlock(DataSet, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
            // FirmaCliente is used by both this signature block and the personal-data block that
            // follows.
            div.Add(DocumentoHelper.Mini.GetFirmaTecnicoFirmaResponsabileImpiantoBlock(DataSet.FirmaTecnico, DataSet.FirmaCliente, ContentAvailableWidth));
            div.Add(ElementsFactory.GetSolidLineSeparator(.5f, 6, 4));
            div.Add(DocumentoHelper.Mini.GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, ContentAvailableWidth));

            return div;
        }
    }
}
