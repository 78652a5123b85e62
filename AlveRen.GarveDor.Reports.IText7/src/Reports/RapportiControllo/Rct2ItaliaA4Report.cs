/*
 * Renders the data set's control report as an A4 PDF with a header table drawn at the top of every
 * page. GetReport measures the header and enlarges the top margin by its height. It then counts
 * pages from a separate build of the content, registers a page-start handler and adds the content.
 * As each page starts, the handler rebuilds the header with the current page number and PageCount
 * and draws it in the band reserved above the body. The handler reads EffectiveMargins, through
 * the document, and PageCount from the report, so both must be final before document.Add runs.
 */
namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo {
    using iText.Kernel.Events;
    using iText.Kernel.Geom;
    using iText.Kernel.Pdf;
    using iText.Kernel.Pdf.Canvas;
    using iText.Layout;
    using iText.Layout.Borders;
    using iText.Layout.Element;
    using iText.Layout.Renderer;
    using System;
    using System.IO;
    using global::App.Garvedor.Domain;
    using global::AlveRen.Domain.SeedWork.Enumerations;
    using global::AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
    using global::AlveRen.GarveDor.Domain.Reports;
    using global::AlveRen.GarveDor.Reports.IText7.Helpers;
    using global::AlveRen.GarveDor.Reports.IText7.Resources;

    public class Rct2ItaliaA4Report : RctA4ReportBase {
        public static PageSize PageSize        = PageSize.A4;
        public static PageMargins PageMargins  = new PageMargins { Top = 15, Right = 15, Bottom = 15, Left = 15 };

        /// <summary>
        /// With the initial margins the width is 595 - 15 - 15 = 565 points on A4. The height uses
        /// EffectiveMargins too, so it shrinks once the header height is added to Top.
        /// </summary>
        public float ContentAvailableWidth     => PageSize.GetWidth()  - EffectiveMargins.Left - EffectiveMargins.Right;
        public float ContentAvailableHeight    => PageSize.GetHeight() - EffectiveMargins.Top  - EffectiveMargins.Bottom;

        /// <summary>
        /// Set in GetReport before any content is added; the page-start handler passes it into
        /// every header it builds.
        /// </summary>
        public int   PageCount                 { get; protected set; }

        /// <summary>
        /// A separate object initialised from the static PageMargins values, so adding the header
        /// height to Top in GetReport changes only this report's margins.
        /// </summary>
        public PageMargins EffectiveMargins    { get; protected set; } = new PageMargins { Top = PageMargins.Top, Right = PageMargins.Right, Bottom = PageMargins.Bottom, Left = PageMargins.Left };

        public RapportoControlloReportDataSet DataSet { get; set; }

        public Rct2ItaliaA4Report(RapportoControlloReportDataSet dataSet) {
            DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }

        public byte[] GetReport() {
            byte[] file = Array.Empty<byte>();

            using (MemoryStream memoryStream = new MemoryStream()) {
                PdfWriter writer  = new PdfWriter(memoryStream);
                PdfDocument pdf   = new PdfDocument(writer);
                Document document = new Document(pdf,PageSize);

                Table headerTable = GetHeaderTable();
                // Reserves room for the header by adding its height, measured as page 1 of 1, to
                // the 15-point top margin; for example, a 60-point header gives a 75-point top
                // margin.
                EffectiveMargins.Top += RenderHelper.GetRenderedHeight(headerTable, new DocumentRenderer(document), PageSize);

                // This must run before the page count and before the content is added, so that
                // both lay out in the reduced area.
                document.SetMargins(EffectiveMargins.Top, EffectiveMargins.Right, EffectiveMargins.Bottom, EffectiveMargins.Left);

                // Lays out a separate build of the content with the final margins just to get the
                // total; the handler needs this number while the first page is starting, before
                // the real layout is done.
                PageCount = PdfDocumentHelper.GetPageCount(PageSize, EffectiveMargins, GetReportContent());
                // Registered before document.Add so that the first page also gets a header.
                pdf.AddEventHandler(PdfDocumentEvent.START_PAGE, new PageStartEventHandler(document,this));

                // A third build of the content; it must match the counted one, or the totals shown
                // in the headers will not match the real page count.
                document.Add(GetReportContent());

                document.Close();
                pdf.Close();
                writer.Close();

                // The writer is closed first so the PDF is complete; MemoryStream.ToArray still
                // returns the bytes after the stream is closed.
                file = memoryStream.ToArray();
                memoryStream.Close();
            }

            return file;
        }

        /// <summary>
        /// The defaults 1 and 1 serve the initial measurement in GetReport; the handler passes the
        /// real page number and total.
        /// </summary>
        private Table GetHeaderTable(int currentPage = 1, int pageCount = 1) {
            return GetHeaderTable(RapportoControlloTipoValues.Rct2.Value, DataSet, currentPage, pageCount, ContentAvailableWidth);
        }

        private class PageStartEventHandler : IEventHandler {
            protected Document document;
            protected Rct2ItaliaA4Report reportInstance;
            /// <summary>
            /// Starts at 1 and is incremented after each header is drawn, so one handler instance
            /// numbers pages in the order their START_PAGE events fire.
            /// </summary>
            protected int currentPage = 1;

            public PageStartEventHandler(Document document, Rct2ItaliaA4Report reportInstance) {
                this.document       = document;
                this.reportInstance = reportInstance;
            }

            public void HandleEvent(Event currentEvent) {
                PdfDocumentEvent docEvent = (PdfDocumentEvent) currentEvent;
                PdfDocument pdf           = docEvent.GetDocument();
                PdfPage page              = docEvent.GetPage();

                // Draws into a content stream placed before the page's existing streams, so the
                // header sits beneath anything the body later draws on that page.
                PdfCanvas pdfCanvas    = new PdfCanvas(page.NewContentStreamBefore(), page.GetResources(), pdf);
                Rectangle pageSize     = pdf.GetDefaultPageSize();

                Table header           = reportInstance.GetHeaderTable(currentPage,reportInstance.PageCount);
                // Measured again for each page because the header's text changes with the page
                // number.
                float headerHeight     = RenderHelper.GetRenderedHeight(header, new DocumentRenderer(document), PageSize.A4);

                float width            = pageSize.GetWidth() - document.GetRightMargin() - document.GetLeftMargin();
                float x                = pageSize.GetX()     + document.GetLeftMargin();
                // The document's top margin already includes the header height, so this y is the
                // bottom of the reserved band. On an 842-point A4 page with a 75-point top margin
                // it is 767, and a 60-point header then spans 767 to 827, which is 15 points below
                // the page edge.
                float topMargin        = pageSize.GetTop()   - document.GetTopMargin();
                Rectangle firstPageTableArea = new Rectangle(x, topMargin, width, headerHeight);

                new Canvas(pdfCanvas, firstPageTableArea)
                   .Add(header)
                   .Close();

                currentPage++;
            }
        }

        private Div GetReportContent() {
            Div div = new Div()
               .SetWidth(ContentAvailableWidth)
               .SetMaxWidth(ContentAvailableWidth)
               .SetMargin(0)
               .SetPadding(0)
               .SetBorder(Border.NO_BORDER);
            // Sections are lettered A to F by their headers. E uses the generator-style header
            // with a literal title, and the closing blocks after F carry no letter.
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
            div.Add(GetControlloImpiantoClimaBlock(DataSet,ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
            div.Add(GetSezioneControlloGeneratoreHeader("E", "CONTROLLO E VERIFICA ENERGETICA DEL GRUPPO FRIGO", "GF",0, ContentAvailableWidth));
            div.Add(GetControlloGruppoFrigoBlock(DataSet, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
            div.Add(GetSezioneHeader("F", StringResources.fieldset_label_interventi_di_miglioramento_energetico, ContentAvailableWidth));
            div.Add(GetCheckListClimaBlock(DataSet,ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
            div.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni, DataSet.Raccomandazioni, DataSet.Prescrizioni, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
            div.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
            div.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));

            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
            div.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
            // Control info and signatures come from a single combined block here, unlike the
            // separate info and signature blocks in the mini layouts.
            div.Add(GetInfoControlloFirmeBlock(DataSet, ContentAvailableWidth));
            div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
            div.Add(GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, ContentAvailableWidth));

            return div;
        }
    }
}
