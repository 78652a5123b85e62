/*
 * Builds an A4 PDF control report from a RapportoControlloReportDataSet and returns it as a byte
 * array. Each page gets a header table drawn in the top margin. GetReport first measures that
 * header and enlarges the top margin by its height. It then lays the content out once with the
 * same margins to count the pages. Finally it adds the content while PageStartEventHandler draws
 * the header on every new page, passing the current page number and the precomputed total.
 */
using App.Garvedor.Domain;
using iText.Kernel.Events;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Kernel.Utils;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Renderer;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Reports.IText7.Resources;
using AlveRen.GarveDor.Domain.Reports;
using System;
using System.IO;
using System.Linq;
using Document = iText.Layout.Document;
using Rectangle = iText.Kernel.Geom.Rectangle;
using Paragraph = iText.Layout.Element.Paragraph;
namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public class RctBiomassaPiemonteA4Report : RctA4ReportBase
    {
        public static PageSize PageSize = PageSize.A4;
        /// <summary>
        /// Shared by every instance and never changed here; each report copies these values into
        /// EffectiveMargins.
        /// </summary>
        public static PageMargins PageMargins = new PageMargins { Top = 15, Right = 15, Bottom = 15, Left = 15 };
        public float ContentAvailableWidth => PageSize.GetWidth() - EffectiveMargins.Left - EffectiveMargins.Right;
        public float ContentAvailableHeight => PageSize.GetHeight() - EffectiveMargins.Top - EffectiveMargins.Bottom;
        public int PageCount { get; protected set; }
        public RapportoControlloReportDataSet DataSet { get; set; }
        /// <summary>
        /// A new instance copied field by field, so that GetReport's header adjustment changes only
        /// this report's margins and not the static PageMargins.
        /// </summary>
        public PageMargins EffectiveMargins { get; protected set; } = new PageMargins { Top = PageMargins.Top, Right = PageMargins.Right, Bottom = PageMargins.Bottom, Left = PageMargins.Left };
        public RctBiomassaPiemonteA4Report(RapportoControlloReportDataSet dataSet)
        {
            DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }
        public byte[] GetReport()
        {
            byte[] result = Array.Empty<byte>();
            using (var ms = new MemoryStream())
            {
                PdfWriter pdfWriter = new PdfWriter(ms);
                PdfDocument pdf = new PdfDocument(pdfWriter);
                Document doc = new Document(pdf, PageSize);
                //GESTIONE HEADER MULTIPAGINA
                Table header = GetHeaderTable();
                //GESTIONE COSTRUZIONE E GESTIONE MARGINI A TUTTE LE PAGINE
                EffectiveMargins.Top += RenderHelper.GetRenderedHeight(header, new DocumentRenderer(doc), PageSize);
                doc.SetMargins(EffectiveMargins.Top, EffectiveMargins.Right, EffectiveMargins.Bottom, EffectiveMargins.Left);                
                // This must come after the margins are enlarged, because the count is taken with
                // EffectiveMargins. With the 15pt margins it would fit more per page and could
                // report a smaller total than the real layout. GetReportContent builds a separate
                // tree here, distinct from the one added below.
                PageCount = PdfDocumentHelper.GetPageCount(PageSize, EffectiveMargins, GetReportContent());
                // Registered before any content is added, so the handler runs for every page the
                // layout creates, including the first.
                pdf.AddEventHandler(PdfDocumentEvent.START_PAGE, new PageStartEventHandler(doc, this));                
                doc.Add(GetReportContent());
                doc.Close();
                pdf.Close();
                pdfWriter.Close();
                // The bytes are read once the document has been closed and the PDF fully written;
                // MemoryStream.ToArray still works after the stream is closed.
                result = ms.ToArray();
                ms.Close();
            }
            return result;
        }
        /// <summary>
        /// Draws the header on each page as the page begins, using the report's PageCount for the
        /// total.
        /// </summary>
        class PageStartEventHandler : iText.Kernel.Events.IEventHandler
        {
            protected Document document;
            protected RctBiomassaPiemonteA4Report reportInstance;
            /// <summary>
            /// Counts START_PAGE events starting at 1, so it matches the page number only while one
            /// handler instance serves one document.
            /// </summary>
            protected int currentPage = 1;
            public PageStartEventHandler(Document document, RctBiomassaPiemonteA4Report reportInstance)
            {
                this.document = document;
                this.reportInstance = reportInstance;
            }

            public void HandleEvent(iText.Kernel.Events.Event currentEvent)
            {
                PdfDocumentEvent ev = (PdfDocumentEvent)currentEvent;
                PdfDocument pdf = ev.GetDocument();
                PdfPage page = ev.GetPage();
                // NewContentStreamBefore places the header in a stream that comes before the
                // page's own content, so the header is drawn underneath the body.
                PdfCanvas pdfCanvas = new PdfCanvas(page.NewContentStreamBefore(), page.GetResources(), pdf);
                Rectangle pageArea = pdf.GetDefaultPageSize();

                Table header = reportInstance.GetHeaderTable(currentPage, reportInstance.PageCount);
                // The header is measured again with the real page numbers, because its height can
                // differ from the placeholder measured in GetReport.
                float headerHeight = RenderHelper.GetRenderedHeight(header, new DocumentRenderer(document), PageSize.A4);

                float width = pageArea.GetWidth() - document.GetRightMargin() - document.GetLeftMargin();
                float x = pageArea.GetX() + document.GetLeftMargin();
                // Rectangle takes the lower-left corner. On A4 (595x842) with a 60pt header and a
                // 75pt top margin, y = 842 - 75 = 767, and the box spans 767 to 827, which leaves
                // the fixed 15pt above it. The width is 595 - 15 - 15 = 565.
                float y = pageArea.GetTop() - document.GetTopMargin();
                Rectangle position = new Rectangle(x, y, width, headerHeight);
                new Canvas(pdfCanvas, position).Add(header).Close();

                currentPage++;
            }
        }
        /// <summary>
        /// With the defaults it produces the first-page header used for the margin measurement; the
        /// event handler passes the real values instead.
        /// </summary>
        private Table GetHeaderTable(int currentPage = 1, int pageCount = 1)
        {
            return GetHeaderTable(RapportoControlloTipoValues.RctBiomassa.Value, DataSet, currentPage, pageCount, ContentAvailableWidth);
        }
        private Div GetReportContent()
        {
            // The container width is fixed to the area between the side margins (565pt on A4), the
            // same width the header is built with.
            Div container = new Div().SetWidth(ContentAvailableWidth).SetMaxWidth(ContentAvailableWidth).SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);
            container.Add(GetSezioneHeader("A", StringResources.fieldset_label_dati_identificativi, ContentAvailableWidth));
            container.Add(GetDatiIdentificativiBlock(DataSet, ContentAvailableWidth));

            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));


            container.Add(GetSezioneHeader("B", StringResources.fieldset_label_documentazione_tecnica_a_corredo, ContentAvailableWidth));
            container.Add(GetDocumentazioneTecnicaBlock(DataSet, ContentAvailableWidth));

            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            container.Add(GetSezioneHeader("C", StringResources.fieldset_label_trattamento_dell_acqua, ContentAvailableWidth));
            container.Add(GetTrattamentoAcquaBlock(DataSet, ContentAvailableWidth));

            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            container.Add(GetSezioneHeader("D", StringResources.fieldset_label_controllo_dell_impianto, ContentAvailableWidth));
            container.Add(GetControlloImpiantoTermicoBlock(DataSet, ContentAvailableWidth));

            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));


            // Section E uses the generator header variant, which takes the "GT" label and 0 in
            // addition to the letter and title.
            container.Add(GetSezioneControlloGeneratoreHeader("E", StringResources.fieldset_label_controllo_e_verifica_energetica_del_gruppo_termico, "GT", 0, ContentAvailableWidth));
            container.Add(GetControlloGruppoTermicoBlock(DataSet, ContentAvailableWidth));

            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            container.Add(GetSezioneHeader("F", StringResources.fieldset_label_interventi_di_miglioramento_energetico, ContentAvailableWidth));
            container.Add(GetCheckListTermicoBlock(DataSet, ContentAvailableWidth));

            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));


            // From here on the blocks have no lettered section header.
            container.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni, DataSet.Raccomandazioni, DataSet.Prescrizioni, ContentAvailableWidth));

            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            container.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));
            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            container.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));

            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            container.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));

            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            container.Add(GetInfoControlloFirmeBlock(DataSet, ContentAvailableWidth));

            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));


            container.Add(GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, ContentAvailableWidth));

            return container;
        }
    }
}
