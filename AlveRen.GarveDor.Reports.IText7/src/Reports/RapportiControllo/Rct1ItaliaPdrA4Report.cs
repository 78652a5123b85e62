/*
 * Lays out the report data set as a multi-page A4 PDF with a header drawn at the top of every
 * page. GetReport measures the header table, enlarges the top margin by that height, and counts
 * the pages the content will need with those margins. It then registers PageStartEventHandler and
 * adds the content. As each page starts, the handler renders a header for that page number and the
 * stored PageCount into the band the enlarged top margin leaves free. EffectiveMargins and
 * PageCount are the state shared between GetReport and the handler.
 */
using System;
using System.IO;
using System.Linq;
using AlveRen.Domain.SeedWork.Enumerations;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Reports.IText7.Resources;
using iText.Kernel.Events;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Layout.Element;
using iText.Layout;
using iText.Layout.Properties;
using iText.Layout.Renderer;

using App.Garvedor.Domain;


using static AlveRen.GarveDor.Reports.IText7.Helpers.ElementsFactory;
using iText.Layout.Borders;

using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Domain.Reports;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public class Rct1ItaliaPdrA4Report : RctA4ReportBase
    {
        /// <summary>
        /// On A4 (595 points wide) this is 595 − 15 − 15 = 565 points; only the side margins
        /// matter, so the header adjustment to Top does not change it.
        /// </summary>
        public float ContentAvailableWidth
        {
            get
            {
                return PageSize.GetWidth() - EffectiveMargins.Left - EffectiveMargins.Right;
            }
        }

        /// <summary>
        /// The body height left after the top and bottom margins; with a 60-point header, Top
        /// becomes 75 and the height is 842 − 75 − 15 = 752.
        /// </summary>
        public float ContentAvailableHeight
        {
            get
            {
                return PageSize.GetHeight() - EffectiveMargins.Top - EffectiveMargins.Bottom;
            }
        }

        /// <summary>
        /// Set in GetReport before any page is written, so every header can show the total.
        /// </summary>
        public int PageCount { get; protected set; }

        public static PageSize PageSize = PageSize.A4;

        public static PageMargins PageMargins = new PageMargins
        {
            Top = 15,
            Right = 15,
            Bottom = 15,
            Left = 15
        };

        /// <summary>
        /// Starts as a copy of the static PageMargins, so GetReport can raise Top for the header
        /// without changing the shared static values.
        /// </summary>
        public PageMargins EffectiveMargins { get; protected set; } = new PageMargins
        {
            Top = PageMargins.Top,
            Right = PageMargins.Right,
            Bottom = PageMargins.Bottom,
            Left = PageMargins.Left
        };

        public RapportoControlloReportDataSet DataSet { get; set; }

        public Rct1ItaliaPdrA4Report(RapportoControlloReportDataSet dataSet)
        {
            // A null data set is rejected at construction, because the header and content builders
            // read it directly.
            this.DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }

        public byte[] GetReport()
        {
            byte[] returnValue = Array.Empty<byte>();

            using (var memoryStream = new MemoryStream())
            {
                PdfWriter writer = new PdfWriter(memoryStream);
                var pdf = new PdfDocument(writer);
                Document document = new Document(pdf, PageSize);

                var headerTable = GetHeaderTable();
                // The header is measured with default page numbers (1 of 1), before the real page
                // count is known.
                float headerHeight = RenderHelper.GetRenderedHeight(headerTable, new DocumentRenderer(document), PageSize);


                // The body must start below the header; for example, a header 60 points tall moves
                // the top margin from 15 to 75.
                EffectiveMargins.Top = EffectiveMargins.Top + headerHeight;
                // Margins are set before counting pages and before adding content, so both use the
                // same layout area.
                document.SetMargins(EffectiveMargins.Top, EffectiveMargins.Right, EffectiveMargins.Bottom, EffectiveMargins.Left);
                // Counting runs on its own content build with the final margins, so the total
                // matches the real layout as long as the header height does not change.
                this.PageCount = PdfDocumentHelper.GetPageCount(PageSize, EffectiveMargins, GetReportContent());

                // The handler must be registered before Add, because pages are created, and
                // START_PAGE fired, while the content is laid out.
                pdf.AddEventHandler(PdfDocumentEvent.START_PAGE, new PageStartEventHandler(document, this));
                document.Add(GetReportContent());

                document.Close();
                pdf.Close();
                writer.Close();
                // The bytes are read after all PDF objects are closed, so the array holds the
                // complete file.
                returnValue = memoryStream.ToArray();
                memoryStream.Close();
            }

            return returnValue;
        }

        /// <summary>
        /// Draws the header on each new page, reading its margins from the document and its total
        /// from the report's PageCount.
        /// </summary>
        private class PageStartEventHandler : IEventHandler
        {
            protected Document document;
            protected Rct1ItaliaPdrA4Report reportInstance;
            /// <summary>
            /// Starts at 1 and goes up once per START_PAGE event, so it gives the page number only
            /// if the events arrive once per page in order.
            /// </summary>
            protected int currentPage = 1;

            public PageStartEventHandler(Document document, Rct1ItaliaPdrA4Report reportInstance)
            {
                this.document = document;
                this.reportInstance = reportInstance;
            }

            public void HandleEvent(iText.Kernel.Events.Event currentEvent)
            {
                PdfDocumentEvent docEvent = (PdfDocumentEvent)currentEvent;
                PdfDocument pdfDoc = docEvent.GetDocument();
                PdfPage page = docEvent.GetPage();
                // The canvas writes into a content stream placed before the page's own, so the
                // header is drawn underneath the body content.
                PdfCanvas pdfCanvas = new PdfCanvas(page.NewContentStreamBefore(), page.GetResources(), pdfDoc);
                Rectangle pageSize = pdfDoc.GetDefaultPageSize();

                var headerTable = reportInstance.GetHeaderTable(currentPage, reportInstance.PageCount);
                // The header is measured again for this page, because its page-number text may
                // change its height.
                float availableHeight = RenderHelper.GetRenderedHeight(headerTable, new DocumentRenderer(document), PageSize.A4);

                float contentAvailableWidth = pageSize.GetWidth() - document.GetRightMargin() - document.GetLeftMargin();
                float x = pageSize.GetX() + document.GetLeftMargin();
                // y is the bottom of the header band; with a 75-point top margin on the 842-point
                // page, y = 767, and a 60-point header fills 767 to 827, just inside the original
                // 15-point margin.
                float y = pageSize.GetTop() - document.GetTopMargin();
                Rectangle availableArea = new Rectangle(x, y, contentAvailableWidth, availableHeight);

                new Canvas(pdfCanvas, availableArea)
                    .Add(headerTable)
                    .Close();
                // This runs after drawing, so the next START_PAGE gets the following page number.
                currentPage++;
            }
        }

        /// <summary>
        /// The default arguments give the page-1-of-1 header used for the first measurement in
        /// GetReport.
        /// </summary>
        private Table GetHeaderTable(int currentPage = 1, int pageCount = 1)
        {
            // The fixed Rct1 type value selects which header the shared header builder produces.
            return GetHeaderTable(RapportoControlloTipoValues.Rct1.Value, this.DataSet, currentPage, pageCount, ContentAvailableWidth);
        }

        private Div GetReportContent()
        {
            // The container has no margin, padding or border and is held to the 565-point content
            // width.
            Div outerDiv = new Div().SetWidth(ContentAvailableWidth).SetMaxWidth(ContentAvailableWidth).SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);
            // Sections A to F each open with a lettered header; the blocks after F run on without
            // headers and are separated only by spacers.
            outerDiv.Add(GetSezioneHeader("A", StringResources.fieldset_label_dati_identificativi, ContentAvailableWidth));
            outerDiv.Add(GetDatiIdentificativiBlock(this.DataSet, ContentAvailableWidth));
            outerDiv.Add(GetEmptySpacerDiv(ContentAvailableWidth, 2));
            outerDiv.Add(GetSezioneHeader("B", StringResources.fieldset_label_documentazione_tecnica_a_corredo, ContentAvailableWidth));
            outerDiv.Add(GetDocumentazioneTecnicaBlock(DataSet, ContentAvailableWidth));
            outerDiv.Add(GetEmptySpacerDiv(ContentAvailableWidth, 2));
            outerDiv.Add(GetSezioneHeader("C", StringResources.fieldset_label_trattamento_dell_acqua, ContentAvailableWidth));
            outerDiv.Add(GetTrattamentoAcquaBlock(this.DataSet, ContentAvailableWidth));
            outerDiv.Add(GetEmptySpacerDiv(ContentAvailableWidth, 2));
            outerDiv.Add(GetSezioneHeader("D", StringResources.fieldset_label_controllo_dell_impianto, ContentAvailableWidth));
            outerDiv.Add(GetControlloImpiantoTermicoBlock(DataSet, ContentAvailableWidth));
            outerDiv.Add(GetEmptySpacerDiv(ContentAvailableWidth, 2));
            // Section E uses the generator-style header, which takes the extra arguments "GT" and
            // 0 in addition to the letter and label.
            outerDiv.Add(GetSezioneControlloGeneratoreHeader("E", StringResources.fieldset_label_controllo_e_verifica_energetica_del_gruppo_termico, "GT", 0, ContentAvailableWidth));
            outerDiv.Add(GetControlloGruppoTermicoBlock(DataSet, ContentAvailableWidth));
            outerDiv.Add(GetEmptySpacerDiv(ContentAvailableWidth, 2));
            outerDiv.Add(GetSezioneHeader("F", StringResources.fieldset_label_interventi_di_miglioramento_energetico, ContentAvailableWidth));
            outerDiv.Add(GetCheckListTermicoBlock(DataSet, ContentAvailableWidth));
            outerDiv.Add(GetEmptySpacerDiv(ContentAvailableWidth, 2));
            outerDiv.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni, DataSet.Raccomandazioni, DataSet.Prescrizioni, ContentAvailableWidth));
            outerDiv.Add(GetEmptySpacerDiv(ContentAvailableWidth, 2));
            outerDiv.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));
            outerDiv.Add(GetEmptySpacerDiv(ContentAvailableWidth, 2));
            outerDiv.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));
            outerDiv.Add(GetEmptySpacerDiv(ContentAvailableWidth, 2));
            outerDiv.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));
            outerDiv.Add(GetEmptySpacerDiv(ContentAvailableWidth, 2));
            // A single block carries both the control information and the signatures.
            outerDiv.Add(GetInfoControlloFirmeBlock(DataSet, ContentAvailableWidth));
            outerDiv.Add(GetEmptySpacerDiv(ContentAvailableWidth, 2));
            outerDiv.Add(GetTrattamentoDatiPersonaliBlock(this.DataSet.FirmaCliente, ContentAvailableWidth));

            return outerDiv;
        }
    }
}
