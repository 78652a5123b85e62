/*
 * Builds the A4 Rct3 report as PDF bytes with iText 7 and repeats a header table at the top of
 * every page. GetReport measures the header once and widens the top margin by that height. It then
 * counts the pages the content will fill and registers PageStartEventHandler before adding the
 * content. The handler calls back into the report for a header table carrying the current page
 * number and PageCount, so PageCount must be set before any content is added. GetReportContent
 * builds a new element tree on every call, so the tree used for counting and the tree written to
 * the document are separate instances.
 */
using System;
using System.Linq;

using System.IO;

using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Kernel.Events;

using iText.Layout;
using iText.Layout.Properties;
using iText.Layout.Element;
using iText.Layout.Borders;
using iText.Layout.Renderer;

using AlveRen.GarveDor.Domain.Reports;
using AlveRen.GarveDor.Reports.IText7.Helpers;

using App.Garvedor.Domain;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public class Rct3LombardiaA4Report : RctA4ReportBase
    {
        /// <summary>
        /// Static and shared by every instance. The margins are 15 on each side, and
        /// EffectiveMargins is built from these values.
        /// </summary>
        public static PageSize PageSize = PageSize.A4;
        public static PageMargins PageMargins = new PageMargins { Top = 15, Right = 15, Bottom = 15, Left = 15 };
        /// <summary>
        /// A separate object copied from the static values, so raising its Top in GetReport leaves
        /// the shared PageMargins untouched. GetReport adds to Top without resetting it.
        /// </summary>
        public PageMargins EffectiveMargins { get; protected set; } = new PageMargins { 
            Top = PageMargins.Top,
            Right = PageMargins.Right,
            Bottom = PageMargins.Bottom,
            Left = PageMargins.Left
        };

        /// <summary>
        /// Width left between the left and right margins, for example 595 - 15 - 15 = 565 for A4.
        /// Every block and the header are laid out to this width.
        /// </summary>
        public float ContentAvailableWidth { get { return PageSize.GetWidth() - EffectiveMargins.Left - EffectiveMargins.Right; } }
        /// <summary>
        /// Uses the effective margins, so the value drops once GetReport has added the header
        /// height to Top.
        /// </summary>
        public float ContentAvailableHeight { get { return PageSize.GetHeight() - EffectiveMargins.Top - EffectiveMargins.Bottom; } }

        /// <summary>
        /// Set in GetReport before content is added. The page-start handler reads it as the total
        /// in each header.
        /// </summary>
        public int PageCount { get; protected set; }

        public RapportoControlloReportDataSet DataSet { get; set; }

        public Rct3LombardiaA4Report(RapportoControlloReportDataSet dataSet)
        {
            // A null data set fails here, before any PDF work starts.
            DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }

        public byte[] GetReport()
        {
            byte[] reportBytes = Array.Empty<byte>();

            using (var memoryReportStream = new MemoryStream())
            {
                // Create writer for Integrity Pdf
                var pdfWriter = new PdfWriter(memoryReportStream);

                // Create document writer and open document
                var pdfDocument = new PdfDocument(pdfWriter);
                // Created with the A4 size only. Margins are applied once the header has been
                // measured.
                var document = new Document(pdfDocument, PageSize);

                //
                // Render header element
                //
                var headerTable = GetHeaderTable();

                // Measures the header as page 1 of 1 and reserves its height above the body. For
                // example, a 60-point header raises Top from 15 to 75, so body content starts 75
                // points below the page top.
                EffectiveMargins.Top += RenderHelper.GetRenderedHeight(headerTable, new DocumentRenderer(document), PageSize);

                // Must run before the page count and before any content is added, so both use the
                // enlarged top margin.
                document.SetMargins(EffectiveMargins.Top, EffectiveMargins.Right, EffectiveMargins.Bottom, EffectiveMargins.Left);

                // Counts with the same page size and margins the document now has, on a fresh
                // content tree. The handler is registered after this line, so PageCount already
                // holds the total when the first page starts.
                PageCount = PdfDocumentHelper.GetPageCount(PageSize, EffectiveMargins, GetReportContent());

                // Adding header event handler
                pdfDocument.AddEventHandler(PdfDocumentEvent.START_PAGE, new PageStartEventHandler(document, this));

                // Add element to document
                document.Add(GetReportContent());


                // The document is closed before the stream is read, so ToArray returns the
                // finished file and not a partial one.
                document.Close();
                pdfDocument.Close();
                pdfWriter.Close();

                // return report bytes
                reportBytes = memoryReportStream.ToArray();

                memoryReportStream.Close();
            }

            return reportBytes;
        }

        /// <summary>
        /// The defaults of page 1 of 1 serve the measuring call in GetReport. The page-start
        /// handler passes the real page number and total.
        /// </summary>
        private Table GetHeaderTable(int currentPage = 1, int pageCount = 1)
        {
            return RctA4ReportBase.GetHeaderTable(
                Domain.Aggregates.RapportiControllo.RapportoControlloTipoValues.Rct3.Value,
                DataSet,
                currentPage,
                pageCount,
                ContentAvailableWidth);
        }

        /// <summary>
        /// Sections A to F each get a lettered heading followed by their block. Unlettered closing
        /// blocks follow, with a spacer of height 2 between every pair of blocks.
        /// </summary>
        private Div GetReportContent()
        {
            Div contentElement = new Div()
                .SetWidth(ContentAvailableWidth)
                .SetMaxWidth(ContentAvailableWidth)
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            contentElement.Add(
                GetSezioneHeader("A",
                    Resources.StringResources.fieldset_label_dati_identificativi,
                    ContentAvailableWidth)
                );

            contentElement.Add(GetDatiIdentificativiBlock(DataSet, ContentAvailableWidth));

            // Spacer Div
            contentElement.Add(
                ElementsFactory.GetEmptySpacerDiv(
                    spacerWidth: ContentAvailableWidth,
                    height: 2));

            contentElement.Add(
                GetSezioneHeader("B",
                    Resources.StringResources.fieldset_label_documentazione_tecnica_a_corredo,
                    ContentAvailableWidth)
                );

            contentElement.Add(GetDocumentazioneTecnicaBlock(DataSet, ContentAvailableWidth));


            // Spacer Div
            contentElement.Add(
                ElementsFactory.GetEmptySpacerDiv(
                    spacerWidth: ContentAvailableWidth,
                    height: 2));


            contentElement.Add(
                GetSezioneHeader("C",
                    Resources.StringResources.fieldset_label_trattamento_dell_acqua,
                    ContentAvailableWidth)
                );

            contentElement.Add(GetTrattamentoAcquaBlock(DataSet, ContentAvailableWidth));

            // Spacer Div
            contentElement.Add(
                ElementsFactory.GetEmptySpacerDiv(
                    spacerWidth: ContentAvailableWidth,
                    height: 2));

            contentElement.Add(
                GetSezioneHeader("D",
                    Resources.StringResources.fieldset_label_controllo_dell_impianto,
                    ContentAvailableWidth)
                );

            contentElement.Add(GetControlloImpiantoScambiatoriBlock(DataSet, ContentAvailableWidth));

            // Spacer Div
            contentElement.Add(
                ElementsFactory.GetEmptySpacerDiv(
                    spacerWidth: ContentAvailableWidth,
                    height: 2));

            // Section E uses a different heading builder, and its title is a literal string
            // instead of a resource.
            contentElement.Add(
                GetSezioneControlloGeneratoreHeader("E",
                    "CONTROLLO E VERIFICA ENERGETICA DELLO SCAMBIATORE",
                    "SC",
                    0,
                    ContentAvailableWidth)
                );

            contentElement.Add(GetControlloScambiatoreBlock(DataSet, ContentAvailableWidth));

            // Spacer Div
            contentElement.Add(
                ElementsFactory.GetEmptySpacerDiv(
                    spacerWidth: ContentAvailableWidth,
                    height: 2));

            contentElement.Add(
                GetSezioneHeader("F",
                    Resources.StringResources.fieldset_label_interventi_di_miglioramento_energetico,
                    ContentAvailableWidth)
                );

            contentElement.Add(GetCheckListScambiatoreBlock(DataSet, ContentAvailableWidth));

            // Spacer Div
            contentElement.Add(
                ElementsFactory.GetEmptySpacerDiv(
                    spacerWidth: ContentAvailableWidth,
                    height: 2));

            // Observations, recommendations and prescriptions are passed as three separate values
            // taken from the data set.
            contentElement.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni,
                DataSet.Raccomandazioni, DataSet.Prescrizioni, ContentAvailableWidth));

            // Spacer Div
            contentElement.Add(
                ElementsFactory.GetEmptySpacerDiv(
                    spacerWidth: ContentAvailableWidth,
                    height: 2));

            contentElement.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));

            // Spacer Div
            contentElement.Add(
                ElementsFactory.GetEmptySpacerDiv(
                    spacerWidth: ContentAvailableWidth,
                    height: 2));

            contentElement.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));

            // Spacer Div
            contentElement.Add(
                ElementsFactory.GetEmptySpacerDiv(
                    spacerWidth: ContentAvailableWidth,
                    height: 2));

            contentElement.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));

            // Spacer Div
            contentElement.Add(
                ElementsFactory.GetEmptySpacerDiv(
                    spacerWidth: ContentAvailableWidth,
                    height: 2));

            contentElement.Add(GetInfoControlloFirmeBlock(DataSet, ContentAvailableWidth));

            // Spacer Div
            contentElement.Add(
                ElementsFactory.GetEmptySpacerDiv(
                    spacerWidth: ContentAvailableWidth,
                    height: 2));

            // The closing block receives only the client signature.
            contentElement.Add(GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, ContentAvailableWidth));

            return contentElement;
        }

        /// <summary>
        /// One instance is created per GetReport call, so its page counter starts at 1 for each
        /// report.
        /// </summary>
        private class PageStartEventHandler : IEventHandler
        {
            protected Document document;
            protected Rct3LombardiaA4Report reportInstance;

            /// <summary>
            /// Counts pages in the order iText starts them, and is raised once per START_PAGE
            /// event.
            /// </summary>
            protected int currentPage = 1;

            public PageStartEventHandler(Document document, Rct3LombardiaA4Report reportInstance)
            {
                this.document = document;
                this.reportInstance = reportInstance;
            }

            public void HandleEvent(Event currentEvent)
            {
                PdfDocumentEvent docEvent = (PdfDocumentEvent)currentEvent;
                PdfDocument pdfDoc = docEvent.GetDocument();
                PdfPage page = docEvent.GetPage();

                // A content stream inserted before the page's existing streams, so the header is
                // drawn first and any body content painted later sits on top where the two
                // overlap.
                PdfCanvas toNewContentStreamBefore = new PdfCanvas(page.NewContentStreamBefore(), page.GetResources(), pdfDoc);
                Rectangle pageSize = pdfDoc.GetDefaultPageSize();
                // The header is rebuilt and re-measured on each page because its page numbers
                // change. It is measured on A4, which matches the report's PageSize.
                Table headerTable = reportInstance.GetHeaderTable(currentPage, reportInstance.PageCount);
                var headerHeight = RenderHelper.GetRenderedHeight(headerTable, new DocumentRenderer(document), PageSize.A4);

                var rectWidth = pageSize.GetWidth() - document.GetRightMargin() - document.GetLeftMargin();
                var rectX = pageSize.GetX() + document.GetLeftMargin();
                // The box starts at the enlarged top margin and rises by the header height. With a
                // 60-point header, Top is 75 and rectY = 842 - 75 = 767, so the header fills 767
                // to 827 and leaves the 15-point page margin above it.
                var rectY = pageSize.GetTop() - document.GetTopMargin();
                Rectangle rectangle = new Rectangle(rectX, rectY, rectWidth, headerHeight);

                new Canvas(toNewContentStreamBefore, rectangle)
                    .Add(headerTable)
                    .Close();

                // Raised after drawing, so the next page's header shows the next number.
                currentPage++;
            }
        }
    }
}
