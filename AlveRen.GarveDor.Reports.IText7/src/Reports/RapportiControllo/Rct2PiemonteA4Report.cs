/*
 * Renders an A4 PDF of an Rct2 control report into a byte array, with a header table drawn at the
 * top of every page that shows the page number and the total. GetReport first measures the header
 * and grows the top margin by its height. It then lays the body out once to count pages, and
 * registers a START_PAGE handler that draws each page's header into the reserved space while the
 * body is added. The body is one Div of lettered sections A to F followed by the closing
 * declaration and signature blocks, all built at the content width.
 */
using App.Garvedor.Domain;
using iText.IO.Font.Constants;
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
using AlveRen.Domain.SeedWork.Enumerations;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Reports.IText7.Resources;
using AlveRen.GarveDor.Domain.Reports;
using System;
using System.IO;
using System.Linq;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public class Rct2PiemonteA4Report : RctA4ReportBase
    {
        public static PageSize PageSize = PageSize.A4;
        /// <summary>
        /// With the default 15pt side margins on A4 (595 wide) this is 595 - 15 - 15 = 565. The
        /// body Div, every block and the header table are built at this width.
        /// </summary>
        public float ContentAvailableWidth => PageSize.GetWidth() - EffectiveMargins.Left - EffectiveMargins.Right;
        /// <summary>
        /// Reads EffectiveMargins.Top, so once GetReport has enlarged the top margin this value is
        /// smaller by the header height.
        /// </summary>
        public float ContentAvailableHeight => PageSize.GetHeight() - EffectiveMargins.Top - EffectiveMargins.Bottom;

        public static PageMargins PageMargins = new PageMargins() { Top = 15, Right = 15, Bottom = 15, Left = 15 };

        /// <summary>
        /// A separate PageMargins object seeded from the static defaults, so GetReport can raise
        /// its Top without changing the shared static PageMargins.
        /// </summary>
        public PageMargins EffectiveMargins { get; protected set; } = new PageMargins() { Top = PageMargins.Top, Right = PageMargins.Right, Bottom = PageMargins.Bottom, Left = PageMargins.Left };

        /// <summary>
        /// Set by GetReport before the page handler is registered; every page header reads it to
        /// print the total.
        /// </summary>
        public int PageCount { get; protected set; }

        public RapportoControlloReportDataSet DataSet { get; set; }

        public byte[] GetReport()
        {
            var bytes = Array.Empty<byte>();
            using (var ms = new MemoryStream())
            {     
                var writer = new PdfWriter(ms);             
                var pdfDo = new PdfDocument(writer);
                var doc = new Document(pdfDo, PageSize);

                var headerTable = GetHeaderTable();

                // Measured with the page-1-of-1 header. Top grows from 15 by the header height,
                // e.g. 15 + 80 = 95, so the body starts below the band the handler later draws
                // into. The addition changes this instance's EffectiveMargins.
                EffectiveMargins.Top += RenderHelper.GetRenderedHeight(headerTable, new DocumentRenderer(doc), PageSize);

                doc.SetMargins(EffectiveMargins.Top, EffectiveMargins.Right, EffectiveMargins.Bottom, EffectiveMargins.Left);

                // Lays out a fresh copy of the body with the final margins to learn how many pages
                // it fills. This must run before doc.Add, so that the handler already has the
                // total when the first page starts.
                PageCount = PdfDocumentHelper.GetPageCount(PageSize, EffectiveMargins, GetReportContent());

                // Registered after the count, so the dry run draws no headers; it fires as each
                // page is started by the Add below.
                pdfDo.AddEventHandler(PdfDocumentEvent.START_PAGE, new PageStartEventHandler(doc, this));

                // A second Div is built here, separate from the one used for the page count.
                doc.Add(GetReportContent());

                // The PDF is complete only after these closes, so the bytes are read from the
                // stream after them.
                doc.Close();             
                pdfDo.Close();
                writer.Close();

                bytes = ms.ToArray();

                ms.Close();
            }
            return bytes;
        }

        public Rct2PiemonteA4Report(RapportoControlloReportDataSet dataSet)
        {
            DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }

        /// <summary>
        /// Draws the header table onto every page as it starts, numbering the pages with its own
        /// counter.
        /// </summary>
        private class PageStartEventHandler : IEventHandler
        {
            protected Document document;
            protected Rct2PiemonteA4Report reportInstance;
            /// <summary>
            /// One-based and incremented at the end of each HandleEvent, so the Nth START_PAGE
            /// event prints page N.
            /// </summary>
            protected int currentPage = 1;

            public PageStartEventHandler(Document document, Rct2PiemonteA4Report reportInstance)
            {
                this.document = document;
                this.reportInstance = reportInstance;
            }

            public void HandleEvent(Event currentEvent)
            {
                PdfDocumentEvent docEvent = (PdfDocumentEvent)currentEvent;
                PdfDocument pdfDocument = docEvent.GetDocument();
                PdfPage page = docEvent.GetPage();

                // The canvas writes into a content stream placed before the page's existing
                // streams, so the header is painted beneath whatever the body draws.
                var pdfCanvas = new PdfCanvas(page.NewContentStreamBefore(), page.GetResources(), pdfDocument);
                var defaultPageSize = (Rectangle)pdfDocument.GetDefaultPageSize();

                var headerTable = reportInstance.GetHeaderTable(currentPage, reportInstance.PageCount);
                var tableHeight = RenderHelper.GetRenderedHeight(headerTable, new DocumentRenderer(this.document), PageSize.A4);
           
                float tableWidth = defaultPageSize.GetWidth() - this.document.GetRightMargin() - this.document.GetLeftMargin();
                float tableX = defaultPageSize.GetX() + this.document.GetLeftMargin();
                // iText rectangles extend upward from their lower-left corner, so the area runs
                // from the top minus the top margin, up by the header height. On A4 (842 tall),
                // with a 95pt top margin and an 80pt header, it spans 747 to 827 and leaves the
                // 15pt base margin above it.
                float tableY = defaultPageSize.GetTop() - this.document.GetTopMargin();

                var tableArea = new Rectangle(tableX, tableY, tableWidth, tableHeight);

                var headerCanvas = new Canvas(pdfCanvas, tableArea);

                headerCanvas.Add(headerTable);
                headerCanvas.Close();
                currentPage++;         
            }
        }

        /// <summary>
        /// The defaults give the page-1-of-1 header that GetReport measures; the handler passes
        /// real page numbers.
        /// </summary>
        private Table GetHeaderTable(int currentPage = 1, int pageCount = 1)
        {
            return GetHeaderTable(RapportoControlloTipoValues.Rct2.Value, DataSet, currentPage, pageCount, ContentAvailableWidth);       
        }

        /// <summary>
        /// Builds the body in print order: sections A to F, each a header, its block and a spacer.
        /// Then come the observations, the functioning declaration, the suitability block, the
        /// next-control block, the signatures and the personal-data block.
        /// </summary>
        private Div GetReportContent()
        {
            var div = new Div()
                .SetWidth(ContentAvailableWidth)
                .SetMaxWidth(ContentAvailableWidth)
                .SetMargin(0f)
                .SetPadding(0f)
                .SetBorder(Border.NO_BORDER);

            div.Add(GetSezioneHeader("A", StringResources.fieldset_label_dati_identificativi, ContentAvailableWidth));
            div.Add(GetDatiIdentificativiBlock(DataSet, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            div.Add(GetSezioneHeader("B", StringResources.fieldset_label_documentazione_tecnica_a_corredo, ContentAvailableWidth));
            div.Add(GetDocumentazioneTecnicaBlock(DataSet, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            div.Add(GetSezioneHeader("C", StringResources.fieldset_label_trattamento_dell_acqua, ContentAvailableWidth));
            div.Add(GetTrattamentoAcquaBlock(DataSet, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            div.Add(GetSezioneHeader("D", StringResources.fieldset_label_controllo_dell_impianto, ContentAvailableWidth));
            div.Add(GetControlloImpiantoClimaBlock(DataSet, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            // Section E uses the generator-control header with a literal title, "GF" and 0 rather
            // than a resource label.
            div.Add(GetSezioneControlloGeneratoreHeader("E", "CONTROLLO E VERIFICA ENERGETICA DEL GRUPPO FRIGO", "GF", 0, ContentAvailableWidth));
            div.Add(GetControlloGruppoFrigoBlock(DataSet, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            div.Add(GetSezioneHeader("F", StringResources.fieldset_label_interventi_di_miglioramento_energetico, ContentAvailableWidth));
            div.Add(GetCheckListClimaBlock(DataSet, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            div.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni, DataSet.Raccomandazioni, DataSet.Prescrizioni, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            div.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            div.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            div.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            div.Add(GetInfoControlloFirmeBlock(DataSet, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            // The last block has no trailing spacer.
            div.Add(GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, ContentAvailableWidth));

            return div;
        }
    }
}
