/*
 * Renders the control report's data set as a multi-page A4 PDF with a header table redrawn at the
 * top of every page. Before adding content, GetReport measures the header for page 1 of 1 and
 * enlarges the top margin by that height. It then lays out a separate copy of the content to count
 * pages, so each header can get its page number and the total. A nested START_PAGE handler,
 * registered before the content is added, draws the header into the band reserved above the body
 * and advances its own page counter. GetReportContent stacks lettered sections A to F, then
 * improvement notes, declarations, signatures and the personal-data block.
 */
using App.Garvedor.Domain;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Reports.IText7.Resources;
using AlveRen.GarveDor.Domain.Reports;
using iText.Kernel.Events;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using iText.Layout.Renderer;
using System;
using System.IO;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public class Rct1LombardiaA4Report : RctA4ReportBase
    {
        public static PageSize PageSize = PageSize.A4;
        /// <summary>
        /// Base margins on all sides; EffectiveMargins starts from these values, and only its Top
        /// is changed.
        /// </summary>
        public static PageMargins PageMargins = new PageMargins() { Top = 15f, Right = 15f, Bottom = 15f, Left = 15f };
        /// <summary>
        /// A separate object copied from the static values, so enlarging Top in GetReport leaves
        /// the static PageMargins unchanged.
        /// </summary>
        public PageMargins EffectiveMargins { get; protected set; } = new PageMargins() { Top = PageMargins.Top, Right = PageMargins.Right, Bottom = PageMargins.Bottom, Left = PageMargins.Left };
        /// <summary>
        /// A4 is 595 points wide, giving 595 - 15 - 15 = 565; Top does not enter, so the width is
        /// the same before and after the header is measured.
        /// </summary>
        public float ContentAvailableWidth => PageSize.GetWidth() - EffectiveMargins.Left - EffectiveMargins.Right;
        /// <summary>
        /// With a 60-point header, 842 - 75 - 15 = 752 points of body height per page.
        /// </summary>
        public float ContentAvailableHeight => PageSize.GetHeight() - EffectiveMargins.Top - EffectiveMargins.Bottom;
        /// <summary>
        /// Set in GetReport before any content is added, because the page-start handler reads it
        /// for every header.
        /// </summary>
        public int PageCount { get; protected set; }
        public RapportoControlloReportDataSet DataSet { get; set; }

        public Rct1LombardiaA4Report(RapportoControlloReportDataSet dataSet)
        {
            this.DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));


        }

        public byte[] GetReport()
        {
            byte[] data = new byte[] { };

            using (var output = new MemoryStream())
            {
                var writer = new PdfWriter(output);
                var pdfDocument = new PdfDocument(writer);
                var document = new Document(pdfDocument, PageSize);

                // Il Document render deve prima salvare l'altezza dell'header, in tal caso è la seconda pagina, da registrare con l'indice di pagina successivo
                // serve per ottenere l'eventuale margin top da aggiunger prima di impostare i margini nel Document 
                var tempHeaderTable = GetHeaderTable(1, 1);
                // Example: a header rendering 60 points tall turns Top 15 into 75, so the body
                // starts 75 points below the page top.
                EffectiveMargins.Top += RenderHelper.GetRenderedHeight(tempHeaderTable, new DocumentRenderer(document), PageSize);

                // Document margins are set, but a correction may be needed on Document rendering 
                document.SetMargins(EffectiveMargins.Top, EffectiveMargins.Right, EffectiveMargins.Bottom, EffectiveMargins.Left);

                // Counting lays out its own content tree with the final margins. It must come
                // after the margins are set and before the handler is registered, because the
                // handler reads PageCount as soon as pages start.
                PageCount = PdfDocumentHelper.GetPageCount(PageSize, EffectiveMargins, this.GetReportContent());

                // Registered before document.Add so the first page, created during layout, already
                // gets its header.
                pdfDocument.AddEventHandler(PdfDocumentEvent.START_PAGE, new PageStartEventHandler(document, this));

                // A fresh content tree, separate from the one used for counting; both come from
                // the same DataSet.
                document.Add(GetReportContent());
                document.Close();

                pdfDocument.Close();
                writer.Close();

                data = output.ToArray();
                output.Close();
            }

            return data;
        }

        /// <summary>
        /// Calls the inherited header builder with the report type fixed to Rct1 and the width
        /// fixed to the content width.
        /// </summary>
        private Table GetHeaderTable(int currentPage = 1, int pageCount = 1)
        {
            return GetHeaderTable(RapportoControlloTipoValues.Rct1.Value, this.DataSet, currentPage, pageCount, this.ContentAvailableWidth);
        }

        /// <summary>
        /// A new handler is created for each GetReport call, so its counter starts at 1 for every
        /// report; page numbers follow the order in which START_PAGE fires.
        /// </summary>
        private class PageStartEventHandler : IEventHandler
        {
            protected Document document;
            protected Rct1LombardiaA4Report reportInstance;
            protected int currentPage = 1;

            public PageStartEventHandler(Document document, Rct1LombardiaA4Report reportInstance)
            {
                this.document = document;
                this.reportInstance = reportInstance;
            }

            public void HandleEvent(Event currentEvent)
            {
                var docEvent = (PdfDocumentEvent)currentEvent;

                var pdfDoc = docEvent.GetDocument();
                var page = docEvent.GetPage();

                // Writes into a content stream placed before the page's existing streams, so the
                // header is painted beneath the body content.
                PdfCanvas canvas = new PdfCanvas(page.NewContentStreamBefore(), page.GetResources(), pdfDoc);

                var pageSize = (Rectangle)pdfDoc.GetDefaultPageSize();

                // Rebuilt for each page so the header gets this page's number and the total from
                // PageCount.
                var headerTable = this.reportInstance.GetHeaderTable(currentPage, this.reportInstance.PageCount);

                // Measured again because this page's table may differ from the 1-of-1 version used
                // to size the margin.
                float headerTableHeight = RenderHelper.GetRenderedHeight(headerTable, new DocumentRenderer(document), PageSize.A4);
                float width = pageSize.GetWidth() - document.GetRightMargin() - document.GetLeftMargin();
                float x = pageSize.GetX() + document.GetLeftMargin();
                // y is the bottom of the header area. With page top 842 and top margin 75 it is
                // 767, and a 60-point header reaches 827, just below the original 15-point margin.
                float y = pageSize.GetTop() - document.GetTopMargin();

                var pageArea = new Rectangle(x, y, width, headerTableHeight);

                // The layout canvas is confined to the header rectangle; closing it writes the
                // table onto the page.
                var pdfCanvas = new Canvas(canvas, pageArea);
                pdfCanvas
                    .Add(headerTable)
                    .Close();

                // Incremented after drawing, so the next START_PAGE gets the next number.
                currentPage++;
            }
        }

        /// <summary>
        /// GetReport calls this twice, once for counting and once for the document, so both calls
        /// must give the same layout.
        /// </summary>
        private Div GetReportContent()
        {
            var content = new Div()
                .SetWidth(this.ContentAvailableWidth)
                .SetMaxWidth(this.ContentAvailableWidth)
                .SetMargin(0f)
                .SetPadding(0f)
                .SetBorder(Border.NO_BORDER);

            /* Dati identificativi della pratica */
            content.Add(GetSezioneHeader("A", StringResources.fieldset_label_dati_identificativi, this.ContentAvailableWidth));
            content.Add(GetDatiIdentificativiBlock(DataSet, this.ContentAvailableWidth));

            content.Add(ElementsFactory.GetEmptySpacerDiv(this.ContentAvailableWidth));

            /* Documentazione tecnica a corredo */
            content.Add(GetSezioneHeader("B", StringResources.fieldset_label_documentazione_tecnica_a_corredo, this.ContentAvailableWidth));
            content.Add(GetDocumentazioneTecnicaBlock(DataSet, this.ContentAvailableWidth));

            content.Add(ElementsFactory.GetEmptySpacerDiv(this.ContentAvailableWidth));

            /* Trattamento dell'acqua */
            content.Add(GetSezioneHeader("C", StringResources.fieldset_label_trattamento_dell_acqua, this.ContentAvailableWidth));
            content.Add(GetTrattamentoAcquaBlock(DataSet, this.ContentAvailableWidth));

            content.Add(ElementsFactory.GetEmptySpacerDiv(this.ContentAvailableWidth));

            /* Controllo Impianto Termico */
            content.Add(GetSezioneHeader("D", StringResources.fieldset_label_controllo_dell_impianto, this.ContentAvailableWidth));
            content.Add(GetControlloImpiantoTermicoBlock(DataSet, this.ContentAvailableWidth));

            content.Add(ElementsFactory.GetEmptySpacerDiv(this.ContentAvailableWidth));

            /* Controllo e verifica energetica del GTW */
            content.Add(GetSezioneControlloGeneratoreHeader("E", StringResources.fieldset_label_controllo_e_verifica_energetica_del_gruppo_termico, "GT", 0, this.ContentAvailableWidth));
            content.Add(GetControlloGruppoTermicoBlock(DataSet, this.ContentAvailableWidth));

            content.Add(ElementsFactory.GetEmptySpacerDiv(this.ContentAvailableWidth));

            /* Check list controllo e verifica energetica impianto termico */
            content.Add(GetSezioneHeader("F", StringResources.fieldset_label_interventi_di_miglioramento_energetico, this.ContentAvailableWidth));
            content.Add(GetCheckListTermicoBlock(DataSet, this.ContentAvailableWidth));

            content.Add(ElementsFactory.GetEmptySpacerDiv(this.ContentAvailableWidth));

            /* 7. INTERVENTI DI MIGLIORAMENTO DELLA PRESTAZIONE ENERGETICA */
            content.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni, DataSet.Raccomandazioni, DataSet.Prescrizioni, this.ContentAvailableWidth));

            content.Add(ElementsFactory.GetEmptySpacerDiv(this.ContentAvailableWidth));

            /* 8. CONTROLLI E VERIFICHE SULL'IMPIANTO */
            content.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(this.ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(this.ContentAvailableWidth));

            content.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, this.ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(this.ContentAvailableWidth));

            content.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, this.ContentAvailableWidth));

            content.Add(ElementsFactory.GetEmptySpacerDiv(this.ContentAvailableWidth));

            // Control information and signatures come as one block here; the personal-data block
            // below comes from the inherited builder, not a mini helper.
            content.Add(GetInfoControlloFirmeBlock(DataSet, this.ContentAvailableWidth));

            content.Add(ElementsFactory.GetEmptySpacerDiv(this.ContentAvailableWidth));

            content.Add(GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, this.ContentAvailableWidth));

            return content;
        }
    }
}
