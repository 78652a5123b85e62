/*
 * Lays out the control report's data set as one PDF page 226 points wide, with a height worked out
 * from the content. GetReport first has the content tree measured at the 220-point content width.
 * It then sizes a single page to that height plus margins and adds a second, freshly built tree to
 * a document of that size. GetReportContent lists the inherited section builders in a fixed order,
 * separated by spacers and rules, all reading DataSet.
 */
using App.Garvedor.Domain;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Domain.Reports;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using System;
using System.IO;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public class Rct1LombardiaMiniReport : RctMiniReportBase
    {
        /// <summary>
        /// Spare points below the content: the final height is measured content + 5 + 12 + 15.
        /// </summary>
        public const float PageExtraHeight = 15;
        public const float PageWidth = 226f;
        /// <summary>
        /// Only the static PageSize uses this; the real page height is recomputed from the content
        /// in GetReport.
        /// </summary>
        public const float PageHeight = 1400f;
        public static PageSize PageSize = new PageSize(PageWidth, PageHeight);
        public static PageMargins PageMargins = new PageMargins() { Top = 5f, Right = 3f, Bottom = 12f, Left = 3f };
        /// <summary>
        /// Resolves to 220 points (226 minus 3 on each side) and is shared by measuring and
        /// rendering.
        /// </summary>
        public float ContentAvailableWidth => PageSize.GetWidth() - PageMargins.Left - PageMargins.Right;
        public RapportoControlloReportDataSet DataSet { get; set; }

        public Rct1LombardiaMiniReport(RapportoControlloReportDataSet dataSet)
        {
            // The data set is required; null throws immediately.
            this.DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }

        public byte[] GetReport()
        {
            byte[] data = new byte[] { };

            using (var output = new MemoryStream())
            {
                // The tree measured here is not the one rendered; GetReportContent returns a new
                // tree on every call.
                var pageHeight = PdfDocumentHelper.GetPageHeightByContent(this.GetReportContent(), this.ContentAvailableWidth);
                // Example: 1,200 points of content give a 226 × 1,232 point page.
                var pageSize = new PageSize(PageWidth, pageHeight + PageMargins.Top + PageMargins.Bottom + PageExtraHeight);

                var writer = new PdfWriter(output);
                var pdfDocument = new PdfDocument(writer);

                // Because the page is exactly as tall as the measured content plus margins, the
                // report stays on one page while layout matches the measurement.
                var document = new Document(pdfDocument, pageSize);

                // Document margins are set, but a correction may be needed on Document rendering 
                document.SetMargins(PageMargins.Top, PageMargins.Right, PageMargins.Bottom, PageMargins.Left);

                document.Add(this.GetReportContent());
                // Everything must be closed before reading the stream, since closing completes the
                // PDF output.
                document.Close();

                pdfDocument.Close();
                writer.Close();

                // Copies the completed PDF out of the memory stream as the method's result.
                data = output.ToArray();
                output.Close();
            }

            return data;
        }

        /// <summary>
        /// Returns a new borderless 220-point container, with no margin or padding, holding the
        /// sections in order.
        /// </summary>
        private Div GetReportContent()
        {
            var content = new Div()
                .SetWidth(this.ContentAvailableWidth)
                .SetMaxWidth(this.ContentAvailableWidth)
                .SetMargin(0f)
                .SetPadding(0f)
                .SetBorder(Border.NO_BORDER);

            // Ditta
            content.Add(DocumentoHelper.Mini.GetIntestazioneDittaMinimalBlock(DataSet.Ditta, this.ContentAvailableWidth));

            // Intestazione
            content.Add(GetIntestazioneDocumentoRctBlock(DataSet, this.ContentAvailableWidth));

            // Dati identificativi
            content.Add(GetDatiIdentificativiBlock(DataSet, this.ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(this.ContentAvailableWidth));

            // Documentazione tecnica
            content.Add(GetDocumentazioneTecnicaBlock(DataSet, this.ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(this.ContentAvailableWidth));

            // Trattamento dell'acqua
            content.Add(GetTrattamentoAcquaBlock(DataSet, this.ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(this.ContentAvailableWidth));

            // Controllo Impianto Termico
            content.Add(GetControlloImpiantoTermicoBlock(DataSet, this.ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(this.ContentAvailableWidth));

            // Controllo Gruppo Termico
            content.Add(GetControlloGruppoTermicoBlock(DataSet, this.ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(this.ContentAvailableWidth));

            // CheckListTermico
            content.Add(GetCheckListTermicoBlock(DataSet, this.ContentAvailableWidth));
            // Later sections are divided by 0.5-point solid lines rather than blank spacers.
            content.Add(ElementsFactory.GetSolidLineSeparator(0.5f));

            /*
              4. INTERVENTI DI MIGLIORAMENTO DELLA PRESTAZIONE ENERGETICA
            */
            content.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni, DataSet.Raccomandazioni, DataSet.Prescrizioni, this.ContentAvailableWidth));
            content.Add(ElementsFactory.GetSolidLineSeparator(0.5f));

            /*
                5. CONTROLLI E VERIFICHE SULL'IMPIANTO
            */
            content.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(this.ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(this.ContentAvailableWidth));

            // These blocks get one DataSet value each, not the whole data set.
            content.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, this.ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(this.ContentAvailableWidth));

            content.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, this.ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(this.ContentAvailableWidth));
            content.Add(GetInfoControlloBlock(DataSet, this.ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(this.ContentAvailableWidth));
            // Both signatures go into one block; the client's signature is reused by the
            // personal-data block that closes the page.
            content.Add(DocumentoHelper.Mini.GetFirmaTecnicoFirmaResponsabileImpiantoBlock(DataSet.FirmaTecnico, DataSet.FirmaCliente, this.ContentAvailableWidth));

            content.Add(ElementsFactory.GetSolidLineSeparator(0.5f));
            content.Add(DocumentoHelper.Mini.GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, this.ContentAvailableWidth));

            return content;
        }

    }
}
