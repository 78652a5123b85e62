/*
 * Renders the same control report dataset as one narrow PDF page whose height is fitted to its
 * content, and returns the bytes. GetReport lays out one content tree only to measure its height.
 * It then sizes a 226-wide page to that height plus the margins and a fixed extra, and adds a
 * second, fresh tree to it. The blocks follow the A4 order without lettered section headers, open
 * with a compact company heading, and use solid line separators around the notes and privacy text.
 */
using App.Garvedor.Domain;

using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Reports.IText7.Resources;
using AlveRen.GarveDor.Domain.Reports;
using iText.IO.Image;
using iText.Kernel.Colors;
using iText.Kernel.Events;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Layout;
using iText.Layout.Element;
using iText.Layout.Properties;
using System;
using System.IO;
using static iText.Layout.Borders.Border;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public class RctBiomassaItaliaMiniReport : RctMiniReportBase
    {
        
        /// <summary>
        /// Only its width is read, by ContentAvailableWidth; the page actually written is sized in
        /// GetReport.
        /// </summary>
        public static PageSize PageSize = new PageSize(226f, 1400f);
        public static PageMargins PageMargins = new PageMargins
        {
            Top = 5,
            Right = 3,
            Bottom = 12,
            Left = 3,
        };
        /// <summary>
        /// Added below the measured content on top of the top and bottom margins.
        /// </summary>
        public const float PageExtraHeight = 15;
        public const float PageWidth = 226f;
        public const float PageHeight = 1400f;
        public float ContentAvailableWidth
        {
            get
            {
                // 226 - 3 - 3 = 220, the width used both for measuring and for every block.
                var width = PageSize.GetWidth() - PageMargins.Left - PageMargins.Right;
                return width;
            }
        }

        public RapportoControlloReportDataSet DataSet { get; set; }

        public RctBiomassaItaliaMiniReport(RapportoControlloReportDataSet dataSet)
        {
            DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }

        public byte[] GetReport()
        {
            byte[] result = Array.Empty<byte>();
            using (MemoryStream ms = new MemoryStream())
            {
                // Measured on a throwaway tree at the 220 content width. A content height of 900
                // gives a page of 900 + 5 + 12 + 15 = 932.
                float pageHeightByContent = PdfDocumentHelper.GetPageHeightByContent(GetReportContent(), ContentAvailableWidth);
                PageSize pageSize = new PageSize(PageWidth, pageHeightByContent + PageMargins.Top + PageMargins.Bottom + PageExtraHeight);
                PdfWriter writer = new PdfWriter(ms);
                PdfDocument pdf = new PdfDocument(writer);
                iText.Layout.Document the4Document = new iText.Layout.Document(pdf, pageSize);

                // These are the same margins used in the page-height sum above, so the content
                // fits on the single page.
                the4Document.SetMargins(PageMargins.Top, PageMargins.Right, PageMargins.Bottom, PageMargins.Left);
                the4Document.Add(GetReportContent());
                the4Document.Close();
                pdf.Close();
                writer.Close();
                result = ms.ToArray();
                ms.Close();
            }
            return result;
        }

        /// <summary>
        /// Returns a new tree on each call, because GetReport needs one for measuring and another
        /// for output.
        /// </summary>
        private Div GetReportContent()
        {
            Div content = new Div()
                .SetWidth(ContentAvailableWidth).SetMaxWidth(ContentAvailableWidth)
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(NO_BORDER)
                ;

            content.Add(DocumentoHelper.Mini.GetIntestazioneDittaMinimalBlock(DataSet.Ditta, ContentAvailableWidth));
            content.Add(GetIntestazioneDocumentoRctBlock(DataSet, ContentAvailableWidth));
            content.Add(GetDatiIdentificativiBlock(DataSet, ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            content.Add(GetDocumentazioneTecnicaBlock(DataSet, ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            content.Add(GetTrattamentoAcquaBlock(DataSet, ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            content.Add(GetControlloImpiantoTermicoBlock(DataSet, ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            content.Add(GetControlloGruppoTermicoBlock(DataSet, ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            content.Add(GetCheckListTermicoBlock(DataSet, ContentAvailableWidth));
            content.Add(ElementsFactory.GetSolidLineSeparator(0.5f, 6, 4));

            content.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni, DataSet.Raccomandazioni, DataSet.Prescrizioni, ContentAvailableWidth));
            content.Add(ElementsFactory.GetSolidLineSeparator(0.5f, 6, 4));

            content.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            content.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));

            content.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            content.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));

            content.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            // Control info and signatures are separate blocks here, unlike the combined block of
            // the A4 layout; the signatures and privacy text come from DocumentoHelper.Mini.
            content.Add(GetInfoControlloBlock(DataSet, ContentAvailableWidth));

            content.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            content.Add(DocumentoHelper.Mini.GetFirmaTecnicoFirmaResponsabileImpiantoBlock(DataSet.FirmaTecnico, DataSet.FirmaCliente, ContentAvailableWidth));

            content.Add(ElementsFactory.GetSolidLineSeparator(0.5f, 6, 4));
            content.Add(DocumentoHelper.Mini.GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, ContentAvailableWidth));
            return content;
        }

    }
}
