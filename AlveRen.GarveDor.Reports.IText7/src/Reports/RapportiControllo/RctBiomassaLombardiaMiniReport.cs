/*
 * Builds a narrow version of the biomass control report, on a page tall enough for all of its
 * content, and returns it as PDF bytes. GetReport first lays out one content tree to measure its
 * height at the content width. It then sizes a 226 pt wide page to that height plus both margins
 * and a fixed extra, and adds a second, freshly built tree to a document of that size. The content
 * reuses the base class blocks without lettered titles. It adds company and document headings at
 * the top and compact signature and personal-data blocks from DocumentoHelper.Mini at the end.
 */
using App.Garvedor.Domain;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using AlveRen.Domain.SeedWork.Enumerations;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Reports.IText7.Resources;
using AlveRen.GarveDor.Domain.Reports;
using System;
using System.IO;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    /// <summary>
    /// Report miniRCT biomassa lombardia.
    /// </summary>
    public class RctBiomassaLombardiaMiniReport : RctMiniReportBase
    {
        /// <summary>
        /// Added on top of the measured content height and both margins when GetReport sizes the
        /// page.
        /// </summary>
        public const float PageExtraHeight = 15f;

        public const float PageWidth = 226f;
        /// <summary>
        /// GetReport builds its own page height from the measured content, so this value only feeds
        /// the static PageSize below.
        /// </summary>
        public const float PageHeight = 1400f;
        

        public static PageSize PageSize = new PageSize(PageWidth, PageHeight);
        
        /// <summary>
        /// Small margins for the narrow page. Left and Right leave 226 − 3 − 3 = 220 pt of content
        /// width.
        /// </summary>
        public static PageMargins PageMargins = new PageMargins()
        {
            Top = 5f,
            Right = 3f,
            Bottom = 12f,
            Left = 3f
        };

        /// <summary>
        /// Larghezza disponibile nel contenitore.
        /// </summary>
        public float ContentAvailableWidth => PageSize.GetWidth() - PageMargins.Left - PageMargins.Right;

        /// <summary>
        /// Dataset dati del report Rct biomassa lombardia.
        /// </summary>
        public RapportoControlloReportDataSet DataSet { get; set; }

        /// <summary>
        /// Costruttore del report.
        /// </summary>
        public RctBiomassaLombardiaMiniReport(RapportoControlloReportDataSet dataSet)
        {
            // The content builders read DataSet members directly, so a null dataset is rejected
            // here.
            DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }

        /// <summary>
        /// Ritorna il report corrente.
        /// </summary>
        public byte[] GetReport()
        {
            byte[] result = Array.Empty<byte>();
            using (var stream = new MemoryStream())
            {
                // Measures a separately built content tree at the 220 pt content width. The tree
                // actually added below is a different instance.
                float pageHeight = PdfDocumentHelper.GetPageHeightByContent(GetReportContent(), ContentAvailableWidth);
                // Example: content measured at 900 pt gives a page 900 + 5 + 12 + 15 = 932 pt tall
                // and 226 pt wide.
                PageSize pageSize = new PageSize(PageWidth, pageHeight + PageMargins.Top + PageMargins.Bottom + PageExtraHeight);

                PdfWriter writer = new PdfWriter(stream);
                PdfDocument pdf = new PdfDocument(writer);
                Document document = new Document(pdf, pageSize);
                // These are the same margins used for the width and height calculations above,
                // which is what lets the content fit the computed page.
                document.SetMargins(PageMargins.Top, PageMargins.Right, PageMargins.Bottom, PageMargins.Left);
                
                document.Add(GetReportContent());

                // The document is closed before the bytes are copied so the PDF is complete.
                // ToArray still works on the MemoryStream after the writer has closed it.
                document.Close();
                pdf.Close();
                writer.Close();
                result = stream.ToArray();
                stream.Close();
            }
            return result;
        }

        #region Sezioni

        /// <summary>
        /// Contenuto della pagina di allegato C (RCT).
        /// </summary>
        private Div GetReportContent()
        {
            // The root is sized to the 220 pt content width and has no margin, padding or border.
            Div documentRoot = new Div()
                .SetWidth(ContentAvailableWidth)
                .SetMaxWidth(ContentAvailableWidth)
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // Unlike the A4 layout, this one opens with a company heading and a document heading,
            // and the sections follow without lettered titles.
            documentRoot.Add(DocumentoHelper.Mini.GetIntestazioneDittaMinimalBlock(DataSet.Ditta, ContentAvailableWidth));
            documentRoot.Add(GetIntestazioneDocumentoRctBlock(DataSet, ContentAvailableWidth));

            documentRoot.Add(GetDatiIdentificativiBlock(DataSet, ContentAvailableWidth));

            documentRoot.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, height: 2));
            documentRoot.Add(GetDocumentazioneTecnicaBlock(DataSet, ContentAvailableWidth));

            documentRoot.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, height: 2));
            documentRoot.Add(GetTrattamentoAcquaBlock(DataSet, ContentAvailableWidth));

            documentRoot.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, height: 2));
            documentRoot.Add(GetControlloImpiantoTermicoBlock(DataSet, ContentAvailableWidth));

            documentRoot.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, height: 2));
            documentRoot.Add(GetControlloGruppoTermicoBlock(DataSet, ContentAvailableWidth));

            documentRoot.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, height: 2));
            documentRoot.Add(GetCheckListTermicoBlock(DataSet, ContentAvailableWidth));

            // Solid separators are placed before and after the notes block, and before the
            // personal-data block, instead of the spacers used elsewhere.
            documentRoot.Add(ElementsFactory.GetSolidLineSeparator(0.5f, 6f, 4f));

            documentRoot.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni, DataSet.Raccomandazioni, DataSet.Prescrizioni, ContentAvailableWidth));

            documentRoot.Add(ElementsFactory.GetSolidLineSeparator(0.5f, 6f, 4f));

            documentRoot.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));

            documentRoot.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, height: 2));

            documentRoot.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));

            documentRoot.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, height: 2));

            documentRoot.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));

            documentRoot.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, height: 2));

            documentRoot.Add(GetInfoControlloBlock(DataSet, ContentAvailableWidth));

            documentRoot.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, height: 2));

            // Both signatures go into one combined block, and FirmaCliente is passed again to the
            // closing personal-data block.
            documentRoot.Add(DocumentoHelper.Mini.GetFirmaTecnicoFirmaResponsabileImpiantoBlock(DataSet.FirmaTecnico, DataSet.FirmaCliente, ContentAvailableWidth));
            
            documentRoot.Add(ElementsFactory.GetSolidLineSeparator(0.5f, 6f, 4f));

            documentRoot.Add(DocumentoHelper.Mini.GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, ContentAvailableWidth));

            return documentRoot;
        }

        #endregion
    }
}
