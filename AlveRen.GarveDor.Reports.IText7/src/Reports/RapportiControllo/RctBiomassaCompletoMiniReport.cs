/*
 * Builds a narrow single-page PDF of the biomass control report, with the page height fitted to
 * the content. GetReport first lays out one copy of the body to measure its height at the content
 * width. It then sizes the page from that height plus the margins and a fixed extra, and adds a
 * second copy of the same body to the real document. The body follows the same block sequence as
 * the A4 report, but without lettered section headers, and adds the company heading, line
 * separators and a combined signature block.
 */
#nullable enable
using System;
using System.IO;
using App.Garvedor.Domain;
using AlveRen.Domain.SeedWork.Enumerations;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Reports.IText7.Resources;
using AlveRen.GarveDor.Domain.Reports;
using iText.Kernel.Colors;
using iText.Kernel.Events;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using iText.Layout.Renderer;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public class RctBiomassaCompletoMiniReport : RctMiniReportBase
    {
        /// <summary>
        /// Slack added beyond the measured content and the margins, so that the single page has
        /// room for the last block.
        /// </summary>
        public const float PageExtraHeight = 15;
        public const float PageWidth = 226;
        /// <summary>
        /// Used only by the static PageSize, where its width drives ContentAvailableWidth;
        /// GetReport builds its own page with a computed height.
        /// </summary>
        public const float PageHeight = 1400;

        public static PageSize PageSize = new(PageWidth, PageHeight);

        public static PageMargins PageMargins = new()
        {
            Top = 5f,
            Right = 3f,
            Bottom = 12f,
            Left = 3f,
        };

        /// <summary>
        /// With 226 pt pages and 3 pt side margins this gives 226 − 3 − 3 = 220 pt for every block.
        /// </summary>
        public float ContentAvailableWidth
        {
            get => PageSize.GetWidth() - PageMargins.Left - PageMargins.Right;
        }

        public RapportoControlloReportDataSet DataSet { get; set; }

        public RctBiomassaCompletoMiniReport(RapportoControlloReportDataSet dataSet)
        {
            // A null data set is rejected at once because every block reads from it.
            DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }

        /// <summary>
        /// Genera il report
        /// </summary>
        /// <returns></returns>
        public byte[] GetReport()
        {
            byte[] pdfBytes = Array.Empty<byte>();

            using (var pdfMemoryStream = new MemoryStream())
            {
                // The measuring pass gets its own content tree; for example, 900 pt of content
                // gives a page 900 + 5 + 12 + 15 = 932 pt high.
                var documentHeight = PdfDocumentHelper.GetPageHeightByContent(GetReportContent(), ContentAvailableWidth);
                var pageSize = new PageSize(PageWidth, documentHeight + PageMargins.Top + PageMargins.Bottom + PageExtraHeight);

                var pdfWriter = new PdfWriter(pdfMemoryStream);
                var pdfDocument = new PdfDocument(pdfWriter);
                // The Document receives the computed size instead of the static PageSize, so the
                // whole body fits on one page.
                var document = new Document(pdfDocument, pageSize);

                // These margins must match the ones added to the page height, or the measured
                // content would no longer fit on the page.
                document.SetMargins(PageMargins.Top, PageMargins.Right, PageMargins.Bottom, PageMargins.Left);

                // Genera il contenuto del documento adesso che l'altezza della pagina è stata determinata
                document.Add(GetReportContent());
                // Closing the Document finishes the PDF; ToArray still returns the bytes after the
                // MemoryStream has been closed.
                document.Close();
                pdfDocument.Close();
                pdfWriter.Close();
                pdfBytes = pdfMemoryStream.ToArray();
                pdfMemoryStream.Close();
            }

            return pdfBytes;
        }

        private Div GetReportContent()
        {
            // Each call returns a new tree, which lets GetReport measure one copy and render
            // another.
            var divContenutoPrincipale = new Div()
                .SetWidth(ContentAvailableWidth)
                .SetMaxWidth(ContentAvailableWidth)
                .SetMargin(0).SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // Sezione A Dati indentificativi
            divContenutoPrincipale.Add(DocumentoHelper.Mini.GetIntestazioneDittaMinimalBlock(DataSet.Ditta, ContentAvailableWidth));
            // The company heading comes first and the document heading after it, both at the full
            // content width.
            divContenutoPrincipale.Add(GetIntestazioneDocumentoRctBlock(DataSet, ContentAvailableWidth));
            divContenutoPrincipale.Add(GetDatiIdentificativiBlock(DataSet, ContentAvailableWidth));
            divContenutoPrincipale.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2f));

            // Sezione B Documentazione Tecnica
            divContenutoPrincipale.Add(GetDocumentazioneTecnicaBlock(DataSet, ContentAvailableWidth));
            divContenutoPrincipale.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2f));

            // Sezione C Trattamento dell'acqua
            divContenutoPrincipale.Add(GetTrattamentoAcquaBlock(DataSet, ContentAvailableWidth));
            divContenutoPrincipale.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2f));

            // Sezione D Controllo dell'impianto
            divContenutoPrincipale.Add(GetControlloImpiantoTermicoBlock(DataSet, ContentAvailableWidth));
            divContenutoPrincipale.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2f));

            // Sezione E Controllo del generatore
            divContenutoPrincipale.Add(GetControlloGruppoTermicoBlock(DataSet, ContentAvailableWidth));
            divContenutoPrincipale.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2f));

            // Sezione F Interventi di miglioramento energetico
            divContenutoPrincipale.Add(GetCheckListTermicoBlock(DataSet, ContentAvailableWidth));
            // Thin solid lines, rather than spacers, frame the observations, recommendations and
            // prescriptions block.
            divContenutoPrincipale.Add(ElementsFactory.GetSolidLineSeparator(0.5f, 6, 4));
            divContenutoPrincipale.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(
                DataSet.Osservazioni,
                DataSet.Raccomandazioni,
                DataSet.Prescrizioni,
                ContentAvailableWidth));
            divContenutoPrincipale.Add(ElementsFactory.GetSolidLineSeparator(0.5f, 6, 4));


            // Dichiarazione Tecnico
            divContenutoPrincipale.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));
            divContenutoPrincipale.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2f));

            // Idoneità del funzionamento dell'impianto
            divContenutoPrincipale.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));
            divContenutoPrincipale.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2f));

            // Dichiarazione declino
            divContenutoPrincipale.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));
            divContenutoPrincipale.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2f));

            // Firme
            divContenutoPrincipale.Add(GetInfoControlloBlock(DataSet, ContentAvailableWidth));
            divContenutoPrincipale.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2f));

            // The technician's and the client's signatures are passed together into one block.
            divContenutoPrincipale.Add(DocumentoHelper.Mini.GetFirmaTecnicoFirmaResponsabileImpiantoBlock(DataSet.FirmaTecnico, DataSet.FirmaCliente, ContentAvailableWidth));

            // Tratt. Dati personali
            divContenutoPrincipale.Add(ElementsFactory.GetSolidLineSeparator(0.5f, 6, 4));
            // The client signature is passed to the personal-data block as well, after a final
            // separator line.
            divContenutoPrincipale.Add(DocumentoHelper.Mini.GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, ContentAvailableWidth));

            return divContenutoPrincipale;
        }
    }
}
