/*
 * Builds a multi-page A4 PDF of an Rct1 check report from a RapportoControlloReportDataSet, with a
 * header table at the top of every page. GetReport first measures the header and widens the top
 * margin by its height. It then counts pages by laying out a separate content tree and registers
 * PageStartEventHandler, which draws the header with the current page number and PageCount as each
 * page starts. Only after that does it add the content. The handler reads PageCount and the
 * document margins, so both must be set before content is added. GetReportContent stacks sections
 * A to F and the closing blocks.
 */
using App.Garvedor.Domain;
using iText.IO.Image;
using iText.Kernel.Events;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Layout;
using iText.Layout.Element;
using iText.Layout.Borders;
using iText.Layout.Properties;
using iText.Layout.Renderer;
using System.IO;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Reports.IText7.Resources;
using AlveRen.GarveDor.Domain.Reports;
using static iText.Kernel.Font.PdfFontFactory;
using TextAlignment = iText.Layout.Properties.TextAlignment;
using System;
using iText.Kernel.Font;
using iText.IO.Font;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public class Rct1EmiliaRomagnaA4Report : RctA4ReportBase
    {
        public static PageSize PageSize = PageSize.A4;
        /// <summary>
        /// Base 15-point margins on all sides. They are static and shared, so they are copied into
        /// EffectiveMargins rather than changed.
        /// </summary>
        public static PageMargins PageMargins = new PageMargins { Top = 15, Right = 15, Bottom = 15, Left = 15 };
        /// <summary>
        /// Uses EffectiveMargins; GetReport changes only Top, so on A4 this is 595 − 15 − 15 = 565
        /// points.
        /// </summary>
        public float ContentAvailableWidth => PageSize.GetWidth() - EffectiveMargins.Left - EffectiveMargins.Right;
        /// <summary>
        /// Shrinks as the header grows: a 60-point header gives a top margin of 75 and 842 − 75 −
        /// 15 = 752.
        /// </summary>
        public float ContentAvailableHeight => PageSize.GetHeight() - EffectiveMargins.Top - EffectiveMargins.Bottom;
        /// <summary>
        /// Set in GetReport before any content is added; the page handler reads it for every
        /// header.
        /// </summary>
        public int PageCount { get; protected set; }
        /// <summary>
        /// A per-instance copy of PageMargins, so raising Top for the header leaves the static
        /// values alone. Top is raised in place, so the increase stays on the instance after
        /// GetReport returns.
        /// </summary>
        public PageMargins EffectiveMargins { get; protected set; } = new PageMargins
        {
            Top = PageMargins.Top,
            Right = PageMargins.Right,
            Bottom = PageMargins.Bottom,
            Left = PageMargins.Left
        };
        public RapportoControlloReportDataSet DataSet { get; set; }
        public Rct1EmiliaRomagnaA4Report(RapportoControlloReportDataSet dataSet)
        {
            DataSet = dataSet ?? throw new System.ArgumentNullException(nameof(dataSet));
        }
        public byte[] GetReport()
        {
            var report = Array.Empty<byte>();
            using var ms = new MemoryStream();
            var writer = new PdfWriter(ms);
            var pdf = new PdfDocument(writer);
            var document = new Document(pdf, PageSize);
            var headerTable = GetHeaderTable();
            // The header is measured once as page 1 of 1, and its height is added to the top
            // margin, reserving the band the handler draws into. For example, 15 + 60 = 75.
            EffectiveMargins.Top += RenderHelper.GetRenderedHeight(headerTable, new DocumentRenderer(document), PageSize.A4);

            //imposto le proprietà del documento dimensioni pagina e margini
            document.SetMargins(EffectiveMargins.Top, EffectiveMargins.Right, EffectiveMargins.Bottom, EffectiveMargins.Left);
            //conto il numero di pagine
            PageCount = PdfDocumentHelper.GetPageCount(PageSize, EffectiveMargins, GetReportContent());
            //aggiungo l'evento intestazione per le singole pagine
            var pdfEventHandler = new PageStartEventHandler(document, this);
            // Registered before document.Add so the first page already gets its header.
            pdf.AddEventHandler(PdfDocumentEvent.START_PAGE, pdfEventHandler);

            //inserisco il corpo del documento
            document.Add(GetReportContent());
            // Closing the document ends layout; the bytes are read from the stream only after
            // document, PDF and writer are all closed.
            document.Close();
            pdf.Close();
            writer.Close();
            report = ms.ToArray();
            ms.Close();
            return report;
        }
        /// <summary>
        /// Defaults to page 1 of 1, the form used for measuring; the base helper receives the Rct1
        /// type value and the content width.
        /// </summary>
        private Table GetHeaderTable(Int32 currentPage = 1, Int32 pageCount = 1)
        {
            return RctA4ReportBase.GetHeaderTable(RapportoControlloTipoValues.Rct1.Value, DataSet, currentPage, pageCount, ContentAvailableWidth);
        }

        /// <summary>
        /// Draws the header on each new page. It keeps its own page counter starting at 1 that is
        /// never reset, so one instance serves one document.
        /// </summary>
        private class PageStartEventHandler : IEventHandler
        {
            protected Document document;
            protected Rct1EmiliaRomagnaA4Report reportInstance;
            protected int currentPage;
            public PageStartEventHandler(Document document, Rct1EmiliaRomagnaA4Report reportInstance)
            {
                this.document = document;
                this.reportInstance = reportInstance;
                this.currentPage = 1;
            }

            public void HandleEvent(Event currentEvent)
            {
                PdfDocumentEvent docEvent = (PdfDocumentEvent)currentEvent;
                PdfDocument pdfDoc = docEvent.GetDocument();
                PdfPage page = docEvent.GetPage();
                // NewContentStreamBefore puts the header in a stream ahead of the page's content,
                // so it is drawn beneath that content.
                PdfCanvas pdfCanvas = new PdfCanvas(page.NewContentStreamBefore(), page.GetResources(), pdfDoc);
                Rectangle pageSize = pdfDoc.GetDefaultPageSize();
                // PageCount is read here, so it must already hold the final count when pages
                // start.
                var table = reportInstance.GetHeaderTable(currentPage, reportInstance.PageCount);

                // The height is measured again for this page's table rather than taken from
                // GetReport.
                var tableHeight = RenderHelper.GetRenderedHeight(table, new DocumentRenderer(document), PageSize.A4);

                var tableWidth = pageSize.GetWidth() - document.GetRightMargin() - document.GetLeftMargin();
                var leftTableStartpPoint = pageSize.GetX() + document.GetLeftMargin();
                // This is the bottom edge of the header rectangle: the document's top margin
                // already includes the header height. On A4 with a 75-point margin, tableY = 842 −
                // 75 = 767, and a 60-point header reaches 827, 15 below the page top.
                var tableY = pageSize.GetTop() - document.GetTopMargin();

                var headerRect = new Rectangle(leftTableStartpPoint, tableY, tableWidth, tableHeight);
                new Canvas(pdfCanvas, headerRect)
                    .Add(table)
                    .Close();

                // Advances once per START_PAGE event, so the number shown follows the order in
                // which pages are started.
                currentPage++;
            }
        }
        /// <summary>
        /// A fixed-width Div holding sections A to F, each followed by a spacer, then the closing
        /// blocks. It is built once for page counting and once for writing.
        /// </summary>
        private Div GetReportContent()
        {
            var container = new Div().SetWidth(ContentAvailableWidth).SetMaxWidth(ContentAvailableWidth).SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);
            //visualizzazione sezione dati identificativi
            container.Add(GetSezioneHeader("A", AlveRen.GarveDor.Reports.IText7.Resources.StringResources.fieldset_label_dati_identificativi, ContentAvailableWidth));
            container.Add(GetDatiIdentificativiBlock(DataSet, ContentAvailableWidth));
            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            //visualizzazione documentazione
            container.Add(GetSezioneHeader("B", AlveRen.GarveDor.Reports.IText7.Resources.StringResources.fieldset_label_documentazione_tecnica_a_corredo, ContentAvailableWidth));
            container.Add(GetDocumentazioneTecnicaBlock(DataSet, ContentAvailableWidth));
            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            //trattamenti acqua
            container.Add(GetSezioneHeader("C", AlveRen.GarveDor.Reports.IText7.Resources.StringResources.fieldset_label_trattamento_dell_acqua, ContentAvailableWidth));
            container.Add(GetTrattamentoAcquaBlock(DataSet, ContentAvailableWidth));
            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            //controllo impianti
            container.Add(GetSezioneHeader("D", AlveRen.GarveDor.Reports.IText7.Resources.StringResources.fieldset_label_controllo_dell_impianto, ContentAvailableWidth));
            container.Add(GetControlloImpiantoTermicoBlock(DataSet, ContentAvailableWidth));
            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            //controllo generatori/gruppi
            container.Add(GetSezioneControlloGeneratoreHeader("E", AlveRen.GarveDor.Reports.IText7.Resources.StringResources.fieldset_label_controllo_e_verifica_energetica_del_gruppo_termico, "GT", 0, ContentAvailableWidth));
            container.Add(GetControlloGruppoTermicoBlock(DataSet, ContentAvailableWidth));
            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            //interventi di miglioramento energetico
            container.Add(GetSezioneHeader("F", AlveRen.GarveDor.Reports.IText7.Resources.StringResources.fieldset_label_interventi_di_miglioramento_energetico, ContentAvailableWidth));
            container.Add(GetCheckListTermicoBlock(DataSet, ContentAvailableWidth));
            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            //osservazioni/raccomandazioni/prescrizioni
            container.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni, DataSet.Raccomandazioni, DataSet.Prescrizioni, ContentAvailableWidth));
            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            //impianto funzionante
            container.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));
            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            //idoneità
            container.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));
            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            //declina responsabilità + data prossimo controllo
            container.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));
            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            // Control information and signatures come as one block here, while the strip reports
            // add them separately.
            container.Add(GetInfoControlloFirmeBlock(DataSet, ContentAvailableWidth));
            container.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            //trattamento dati personali
            container.Add(GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, ContentAvailableWidth));

            return container;
        }
    }
}
