/*
 * Builds the receipt-width Rct1 report as one PDF page whose height matches its content. GetReport
 * lays out one content tree to measure it at the 220-point content width. It then builds a second
 * tree and writes it onto a 226-point-wide page of that height plus both margins and
 * PageExtraHeight. GetReportContent stacks the company and document headers and the shared blocks
 * of RctMiniReportBase, divided by spacers and thin rules, and ends with the signatures and the
 * personal data block.
 */
using App.Garvedor.Domain;
using iText.IO.Font;
using iText.IO.Image;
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
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Reports.IText7.Resources;
using AlveRen.GarveDor.Domain.Reports;
using System;
using System.IO;
using System.Linq;
using Border = iText.Layout.Borders.Border;
using SolidBorder = iText.Layout.Borders.SolidBorder;
using TextAlignment = iText.Layout.Properties.TextAlignment;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public class Rct1EmiliaRomagnaMiniReport : RctMiniReportBase
    {
        /// <summary>
        /// Slack added together with both margins: content measured at 800 gives a page height of
        /// 800 + 5 + 12 + 15 = 832.
        /// </summary>
        public const float PageExtraHeight = 15;
        public const float PageWidth = 226;
        public const float PageHeight = 1400;
        public static PageSize PageSize = new PageSize(PageWidth, PageHeight);
        public static PageMargins PageMargins = new PageMargins { Top = 5, Right = 3, Bottom = 12, Left = 3 };
        /// <summary>
        /// 226 − 3 − 3 = 220, used for the measuring pass and for every block.
        /// </summary>
        public float ContentAvailableWidth => PageSize.GetWidth() - PageMargins.Left - PageMargins.Right;
        public RapportoControlloReportDataSet DataSet { get; set; }
        public Rct1EmiliaRomagnaMiniReport(RapportoControlloReportDataSet dataSet)
        {
            // Every block in GetReportContent reads DataSet, so a null set is refused here.
            DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }
        public byte[] GetReport()
        {
            var report = Array.Empty<byte>();
            using var ms = new MemoryStream();
            // Measuring pass on its own content tree; only the height is kept.
            var pdfHeight = PdfDocumentHelper.GetPageHeightByContent(GetReportContent(), ContentAvailableWidth);
            var pageSize = new PageSize(PageWidth, pdfHeight + PageMargins.Top +PageMargins.Bottom + PageExtraHeight);
            var writer = new PdfWriter(ms);
            var pdf = new PdfDocument(writer);
            // The page is sized from the measurement, so the content written next fits on a single
            // page.
            var document = new Document(pdf, pageSize);
            document.SetMargins(PageMargins.Top, PageMargins.Right, PageMargins.Bottom, PageMargins.Left);
            // A second tree is built for writing rather than reusing the measured one.
            document.Add(GetReportContent());
            document.Close();
            pdf.Close();
            writer.Close();
            // Bytes are copied after the closes; a closed MemoryStream still returns its contents.
            report = ms.ToArray();
            ms.Close();
            return report;
        }
        /// <summary>
        /// No lettered headers are added here; each section block comes whole from
        /// RctMiniReportBase at the content width.
        /// </summary>
        private Div GetReportContent()
        {
            var container = new Div().SetWidth(ContentAvailableWidth).SetMaxWidth(ContentAvailableWidth).SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);

            //visualizzazione intestazione ditta
            container.Add(DocumentoHelper.Mini.GetIntestazioneDittaMinimalBlock(DataSet.Ditta, ContentAvailableWidth));

            //visualizzazione riquadro intestazione rapporto di controllo
            container.Add(RctMiniReportBase.GetIntestazioneDocumentoRctBlock(DataSet, ContentAvailableWidth));
            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            //visualizzazione documentazione tecnica
            container.Add(RctMiniReportBase.GetDocumentazioneTecnicaBlock(DataSet, ContentAvailableWidth));
            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            container.Add(RctMiniReportBase.GetTrattamentoAcquaBlock(DataSet, ContentAvailableWidth));
            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            container.Add(RctMiniReportBase.GetControlloImpiantoTermicoBlock(DataSet, ContentAvailableWidth));
            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            container.Add(RctMiniReportBase.GetControlloGruppoTermicoBlock(DataSet, ContentAvailableWidth));
            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            container.Add(RctMiniReportBase.GetCheckListTermicoBlock(DataSet, ContentAvailableWidth));
            // Thin rules, rather than spacers, mark the breaks around the notes and before the
            // personal data block.
            container.Add(ElementsFactory.GetSolidLineSeparator(0.5f, 6, 4));

            //osservazioni/raccomandazioni/prescrizioni
            container.Add(RctMiniReportBase.GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni, DataSet.Raccomandazioni, DataSet.Prescrizioni, ContentAvailableWidth));
            container.Add(ElementsFactory.GetSolidLineSeparator(0.5f, 6, 4));
            

            //impianto funzionante
            container.Add(RctMiniReportBase.GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));
            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            container.Add(RctMiniReportBase.GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));
            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            container.Add(RctMiniReportBase.GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));
            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            // Control information and both signatures are separate blocks, and the signatures come
            // from the Mini helper.
            container.Add(RctMiniReportBase.GetInfoControlloBlock(DataSet, ContentAvailableWidth));
            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            container.Add(DocumentoHelper.Mini.GetFirmaTecnicoFirmaResponsabileImpiantoBlock(DataSet.FirmaTecnico, DataSet.FirmaCliente, ContentAvailableWidth));
            container.Add(ElementsFactory.GetSolidLineSeparator(0.5f, 6, 4));

            // FirmaCliente is passed here as well, after the signature block has already used it.
            container.Add(DocumentoHelper.Mini.GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, ContentAvailableWidth));

            return container;
        }
    }
}
