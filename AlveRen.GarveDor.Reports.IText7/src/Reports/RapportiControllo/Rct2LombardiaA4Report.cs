/*
 * Produces an A4 control-report PDF in memory and returns its bytes. GetReport measures the header
 * once and enlarges the top margin by that height. It counts pages using a separately built
 * content tree. It then registers PageStartEventHandler, which draws a header in the reserved
 * space on every new page, showing the current page and the precomputed total. The body is one Div
 * of lettered sections and closing blocks, built by base-class helpers from DataSet. PageCount
 * must be set before the body is added, because the handler reads it as each page starts.
 */
using System;
using System.IO;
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
using static iText.Layout.Properties.TextAlignment;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Domain.Reports;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using iText.IO.Util;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public class Rct2LombardiaA4Report : RctA4ReportBase
    {

        /// <summary>
        /// These are shared static values. Instances read margins through EffectiveMargins, which
        /// copies them, so per-report changes to the top margin leave this field untouched.
        /// </summary>
        public static PageSize PageSize = PageSize.A4;
        public static PageMargins PageMargins = new PageMargins() { Top = 15, Right = 15, Bottom = 15, Left = 15 };

        /// <summary>
        /// With A4 (595 points wide) and 15-point side margins this gives 565 points; the header
        /// and every body block are sized to it.
        /// </summary>
        public float ContentAvailableWidth => PageSize.GetWidth() - EffectiveMargins.Left - EffectiveMargins.Right;
        /// <summary>
        /// Reads EffectiveMargins.Top, so the value shrinks once GetReport has added the header
        /// height to that margin.
        /// </summary>
        public float ContentAvailableHeight => PageSize.GetHeight() - EffectiveMargins.Top - EffectiveMargins.Bottom;

        public int PageCount { get; protected set; }
        public RapportoControlloReportDataSet DataSet { get; set; }
        /// <summary>
        /// A new PageMargins instance is created here so GetReport can raise Top without altering
        /// the static PageMargins.
        /// </summary>
        public PageMargins EffectiveMargins { get; protected set; } = new PageMargins() { Top = PageMargins.Top, Right = PageMargins.Right, Bottom = PageMargins.Bottom, Left = PageMargins.Left };


        /// <summary>
        /// Draws the header as each page starts. One instance is created per GetReport call, so
        /// currentPage counts that document's pages from 1.
        /// </summary>
        class PageStartEventHandler : IEventHandler
        {
            protected Document document;
            protected Rct2LombardiaA4Report reportInstance;
            protected int currentPage = 1;

            public PageStartEventHandler(Document document, Rct2LombardiaA4Report reportInstance)
            {
                this.document = document;
                this.reportInstance = reportInstance;
            }

            public void HandleEvent(Event currentEvent)
            {
                PdfDocumentEvent docEvent = (PdfDocumentEvent)currentEvent;
                PdfDocument pdfDoc = docEvent.GetDocument();
                PdfPage page = docEvent.GetPage();
                // NewContentStreamBefore places the header in a stream that comes before the
                // page's own content, so body drawing is layered over it.
                PdfCanvas pdfCanvas = new PdfCanvas(page.NewContentStreamBefore(), page.GetResources(), pdfDoc);
                Rectangle pagesize = pdfDoc.GetDefaultPageSize();

                // The table is rebuilt for each page because the page number changes, and its
                // rendered height is measured again.
                var headerTable = reportInstance.GetHeaderTable(currentPage, reportInstance.PageCount);

                float extraHeight = headerTable.GetRenderedHeight(new DocumentRenderer(document), PageSize.A4);


                // Despite its name, x is the content width between the left and right margins.
                float x = pagesize.GetWidth() - document.GetRightMargin() - document.GetLeftMargin();
                float left = pagesize.GetX() + document.GetLeftMargin();
                // document.GetTopMargin() already includes the header height, so top lies below
                // the header band. Example: page height 842 and header 60 give a margin of 75 and
                // top of 767; the rectangle then spans 767 to 827, leaving the original 15 points
                // clear above it.
                float top = pagesize.GetTop() - document.GetTopMargin();

                var headerRectangle = new Rectangle(left, top, x, extraHeight);

                // Closing the Canvas completes its layout onto this page's canvas.
                new Canvas(pdfCanvas, headerRectangle).Add(headerTable).Close();

                // START_PAGE fires once per new page, in order, so incrementing here keeps the
                // printed number in step with the page.
                currentPage++;

            }
        }

        public Rct2LombardiaA4Report(RapportoControlloReportDataSet dataSet)
        {
            // Null data fails at construction rather than later, during layout.
            this.DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }


        public byte[] GetReport()
        {
            var result = Array.Empty<byte>();

            using (var mOutput = new MemoryStream())
            {
                PdfWriter pdfWriter = new PdfWriter(mOutput);
                PdfDocument pdfOutput = new PdfDocument(pdfWriter);
                Document document = new Document(pdfOutput, pageSize: PageSize);



                // get header height
                Table headerTable = GetHeaderTable();
                // The header is measured as page 1 of 1 because the real count is not known yet.
                // Its height raises the top margin so body text starts below the header that the
                // handler draws.
                EffectiveMargins.Top += headerTable.GetRenderedHeight(new DocumentRenderer(document), PageSize);
                // The margins are applied to the Document before any content is added, so layout
                // of the first page already uses them.
                document.SetMargins(EffectiveMargins.Top, EffectiveMargins.Right, EffectiveMargins.Bottom, EffectiveMargins.Left);


                // page count
                PageCount = PdfDocumentHelper.GetPageCount(PageSize, EffectiveMargins, GetReportContent());


                // prepare EventHandler
                pdfOutput.AddEventHandler(PdfDocumentEvent.START_PAGE, new PageStartEventHandler(document, this));

                // create report content
                document.Add(GetReportContent());

                // Closing the Document finishes layout and writes the complete PDF into mOutput,
                // so the bytes are read only after this point.
                document.Close();
                pdfOutput.Close();
                pdfWriter.Close();

                // ToArray copies the finished PDF out before the using block disposes the stream.
                result = mOutput.ToArray();
                mOutput.Close();
            }


            return result;
        }



        /// <summary>
        /// The defaults of 1 and 1 serve the margin measurement in GetReport, while the handler
        /// passes real page numbers. The call delegates to the base overload with the Rct2 type
        /// value and the current content width.
        /// </summary>
        private Table GetHeaderTable(int currentPage = 1, int pageCount = 1)
        {
            return GetHeaderTable(
                RapportoControlloTipoValues.Rct2.Value,
                DataSet,
                currentPage,
                pageCount,
                ContentAvailableWidth);
        }


        /// <summary>
        /// Each call builds a new element tree, so the tree measured for the page count and the
        /// tree added to the document are separate objects. Sections A to F each pair a heading
        /// with a block. They are followed by observations, declarations, suitability, the
        /// next-control date, signatures and privacy, with a spacer Div between consecutive blocks.
        /// </summary>
        private Div GetReportContent()
        {
            Div mainDiv = new Div()
                .SetWidth(ContentAvailableWidth)
                .SetMaxWidth(ContentAvailableWidth)
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // Sezione A
            mainDiv.Add(GetSezioneHeader("A", Resources.StringResources.fieldset_label_dati_identificativi, ContentAvailableWidth));
            mainDiv.Add(GetDatiIdentificativiBlock(DataSet, ContentAvailableWidth));

            // blank
            mainDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            // Sezione B
            mainDiv.Add(GetSezioneHeader("B", Resources.StringResources.fieldset_label_documentazione_tecnica_a_corredo, ContentAvailableWidth));
            mainDiv.Add(GetDocumentazioneTecnicaBlock(DataSet, ContentAvailableWidth));

            // blank
            mainDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            // Sezione C
            mainDiv.Add(GetSezioneHeader("C", Resources.StringResources.fieldset_label_trattamento_dell_acqua, ContentAvailableWidth));
            mainDiv.Add(GetTrattamentoAcquaBlock(DataSet, ContentAvailableWidth));

            // blank
            mainDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));


            // Sezione D
            mainDiv.Add(GetSezioneHeader("D", Resources.StringResources.fieldset_label_controllo_dell_impianto, ContentAvailableWidth));
            mainDiv.Add(GetControlloImpiantoClimaBlock(DataSet, ContentAvailableWidth));

            // blank
            mainDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            // Sezione E
            mainDiv.Add(GetSezioneControlloGeneratoreHeader("E", "CONTROLLO E VERIFICA ENERGETICA DEL GRUPPO FRIGO", "GF", numeroApparecchio: 0, ContentAvailableWidth));
            // Unlike the other sections, section E's heading above uses a literal title and the
            // apparatus number 0 instead of a string resource.
            mainDiv.Add(GetControlloGruppoFrigoBlock(DataSet, ContentAvailableWidth));

            // blank
            mainDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            // Sezione F
            mainDiv.Add(GetSezioneHeader("F", Resources.StringResources.fieldset_label_interventi_di_miglioramento_energetico, ContentAvailableWidth));
            mainDiv.Add(GetCheckListClimaBlock(DataSet, ContentAvailableWidth));

            // blank
            mainDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));


            // Osservazioni, Prescrizioni, Raccomandazioni
            mainDiv.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni, DataSet.Raccomandazioni, DataSet.Prescrizioni, ContentAvailableWidth));

            // blank
            mainDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            // Tecnico dichiara
            mainDiv.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));

            // blank
            mainDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            // Idoneità Funzionamento Impianto
            mainDiv.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));

            // blank
            mainDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            // Tecnico dichiara
            mainDiv.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));

            // blank
            mainDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));


            // Footer block
            mainDiv.Add(GetInfoControlloFirmeBlock(DataSet, ContentAvailableWidth));

            // blank
            mainDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            // This is the final block, and no spacer follows it.
            mainDiv.Add(GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, ContentAvailableWidth));

            return mainDiv;
        }
    }
}
