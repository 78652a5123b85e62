/*
 * Builds the A4 PDF of a biomass control report and returns it as a byte array. GetReport first
 * measures a page-1 header and widens the top margin by its height. It then counts pages on one
 * content tree and adds a second, freshly built tree to the document, so the page total is known
 * before any page starts. A nested START_PAGE handler draws a numbered header into each page's top
 * margin, reading PageCount and GetHeaderTable from the report instance. Body sections come from
 * the base class and are stacked in a fixed order, with small spacers between them.
 */
using App.Garvedor.Domain;
using iText.Kernel.Events;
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
    /// <summary>
    /// Report Rct Biomassa Lombardia in formato A4.
    /// </summary>
    public class RctBiomassaLombardiaA4Report : RctA4ReportBase
    {
        public static PageSize PageSize = PageSize.A4;
        /// <summary>
        /// Base margins of 15 pt on every side. EffectiveMargins copies them when the instance is
        /// created, and only its Top is widened later.
        /// </summary>
        public static PageMargins PageMargins = new PageMargins()
        {
            Top = 15f,
            Right = 15f,
            Bottom = 15f,
            Left = 15f
        };

        /// <summary>
        /// Larghezza disponibile nel contenitore.
        /// </summary>
        public float ContentAvailableWidth => PageSize.GetWidth() - EffectiveMargins.Left - EffectiveMargins.Right;
        
        /// <summary>
        /// Altezza disponibile nel contenitore.
        /// </summary>
        public float ContentAvailableHeight => PageSize.GetHeight() - EffectiveMargins.Top - EffectiveMargins.Bottom;

        /// <summary>
        /// Numero di pagine del report.
        /// </summary>
        public int PageCount { get; protected set; }

        /// <summary>
        /// Dataset dati del report Rct biomassa lombardia.
        /// </summary>
        public RapportoControlloReportDataSet DataSet { get; set; }

        /// <summary>
        /// Margini effettivi della pagina (il margine superiore aumenta dell'altezza dell'header).
        /// </summary>
        public PageMargins EffectiveMargins { get; protected set; } = new PageMargins()
        {
            Top = PageMargins.Top,
            Right = PageMargins.Right,
            Bottom = PageMargins.Bottom,
            Left = PageMargins.Left
        };

        /// <summary>
        /// Costruttore del report.
        /// </summary>
        public RctBiomassaLombardiaA4Report(RapportoControlloReportDataSet dataSet)
        {
            // The section builders read DataSet members directly, so a null dataset is rejected
            // here.
            DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }

        /// <summary>
        /// Ritorna il report corrente.
        /// </summary>
        public byte[] GetReport()
        {
            // Stays empty until the PDF has been fully written to the stream.
            byte[] result = Array.Empty<byte>();
            using (var stream = new MemoryStream())
            {
                PdfWriter writer = new PdfWriter(stream);
                PdfDocument pdf = new PdfDocument(writer);
                // The document starts with the static A4 size, and its margins are set only after
                // the header has been measured.
                Document document = new Document(pdf, PageSize);

                // Calcolo aggiustamento margini
                Table headerTable = GetHeaderTable();
                // Adds the rendered height of a page-1 header to the top margin, so body text
                // starts below the area the page handler draws into. For example, a 60 pt header
                // gives a top margin of 15 + 60 = 75 pt.
                EffectiveMargins.Top += RenderHelper.GetRenderedHeight(headerTable, new DocumentRenderer(document), PageSize);

                // Imposto margini correnti
                document.SetMargins(EffectiveMargins.Top, EffectiveMargins.Right, EffectiveMargins.Bottom, EffectiveMargins.Left);

                // Calcolo numero pagine prima di iniziare la generazione
                PageCount = PdfDocumentHelper.GetPageCount(PageSize, EffectiveMargins, GetReportContent());

                // Aggancio PageStart per l'header di ogni pagina
                pdf.AddEventHandler(PdfDocumentEvent.START_PAGE, new PageStartEventHandler(document, this));

                // Adds a second content tree, built fresh, rather than the one passed to
                // GetPageCount above. PageCount has to be set before this call, because adding
                // content starts pages and each START_PAGE event reads it.
                document.Add(GetReportContent());

                // The document is closed before ToArray so that the pending pages and the end of
                // the PDF are written into the stream first.
                document.Close();
                pdf.Close();
                writer.Close();
                // MemoryStream.ToArray still returns the buffered bytes after the writer has
                // closed the stream.
                result = stream.ToArray();
                stream.Close();
            }
            return result;
        }

        #region Sezioni

        /// <summary>
        /// Tabella dell'header con intestazioni tutte le pagine.
        /// </summary>
        private Table GetHeaderTable(int currentPage = 1, int pageCount = 1)
        {
            // currentPage and pageCount default to 1 so GetReport can measure a header before the
            // real total is known. The page handler passes the actual values.
            return GetHeaderTable(RapportoControlloTipoValues.RctBiomassa.Value, DataSet, currentPage, pageCount, ContentAvailableWidth);
        }

        /// <summary>
        /// Contenuto della pagina di allegato C (RCT).
        /// </summary>
        private Div GetReportContent()
        {
            // The root is fixed to the content width (595 − 15 − 15 = 565 pt on A4) and has no
            // margin, padding or border, so the sections are as wide as the header.
            Div rctRoot = new Div()
                .SetWidth(ContentAvailableWidth)
                .SetMaxWidth(ContentAvailableWidth)
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // Sections A to D each pair a lettered title bar with the matching block built from
            // the dataset.
            rctRoot.Add(GetSezioneHeader("A", StringResources.fieldset_label_dati_identificativi, ContentAvailableWidth));
            rctRoot.Add(GetDatiIdentificativiBlock(DataSet, ContentAvailableWidth));
            
            // A spacer of height 2 separates consecutive sections, and the same spacer follows
            // every block below.
            rctRoot.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, height: 2));
            
            rctRoot.Add(GetSezioneHeader("B", StringResources.fieldset_label_documentazione_tecnica_a_corredo, ContentAvailableWidth));
            rctRoot.Add(GetDocumentazioneTecnicaBlock(DataSet, ContentAvailableWidth));

            rctRoot.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, height: 2));

            rctRoot.Add(GetSezioneHeader("C", StringResources.fieldset_label_trattamento_dell_acqua, ContentAvailableWidth));
            rctRoot.Add(GetTrattamentoAcquaBlock(DataSet, ContentAvailableWidth));

            rctRoot.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, height: 2));

            rctRoot.Add(GetSezioneHeader("D", StringResources.fieldset_label_controllo_dell_impianto, ContentAvailableWidth));
            rctRoot.Add(GetControlloImpiantoTermicoBlock(DataSet, ContentAvailableWidth));


            rctRoot.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, height: 2));

            // Section E uses the generator header variant, called with "GT" and 0, instead of the
            // plain section header.
            rctRoot.Add(GetSezioneControlloGeneratoreHeader("E", StringResources.fieldset_label_controllo_e_verifica_energetica_del_gruppo_termico, "GT", 0, ContentAvailableWidth));
            rctRoot.Add(GetControlloGruppoTermicoBlock(DataSet, ContentAvailableWidth));

            rctRoot.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, height: 2));

            rctRoot.Add(GetSezioneHeader("F", StringResources.fieldset_label_interventi_di_miglioramento_energetico, ContentAvailableWidth));
            rctRoot.Add(GetCheckListTermicoBlock(DataSet, ContentAvailableWidth));

            rctRoot.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, height: 2));

            // From here on the blocks have no lettered title, and each one receives only the
            // dataset members it shows.
            rctRoot.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni, DataSet.Raccomandazioni, DataSet.Prescrizioni, ContentAvailableWidth));

            rctRoot.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, height: 2));

            rctRoot.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));

            rctRoot.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, height: 2));

            rctRoot.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));

            rctRoot.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, height: 2));

            rctRoot.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));

            rctRoot.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, height: 2));

            rctRoot.Add(GetInfoControlloFirmeBlock(DataSet, ContentAvailableWidth));

            rctRoot.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, height: 2));

            rctRoot.Add(GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, ContentAvailableWidth));

            return rctRoot;
        }

        #endregion
        #region Events

        /// <summary>
        /// Evento PageStart per aggiungere l'header su ogni pagina.
        /// </summary>
        private class PageStartEventHandler : IEventHandler
        {
            /// <summary>
            /// Supplies the margins already raised by GetReport, and these margins decide where the
            /// header is placed.
            /// </summary>
            protected Document document;
            protected RctBiomassaLombardiaA4Report reportInstance;
            /// <summary>
            /// Counts START_PAGE events from 1 and is printed as the page number. It is never
            /// reset, so one handler instance serves one document.
            /// </summary>
            protected int currentPage = 1;

            public PageStartEventHandler(Document document, RctBiomassaLombardiaA4Report reportInstance)
            {
                this.document = document;
                this.reportInstance = reportInstance;
            }

            public void HandleEvent(Event currentEvent)
            {
                PdfDocumentEvent docEvent = (PdfDocumentEvent)currentEvent;
                PdfDocument pdfDoc = docEvent.GetDocument();
                PdfPage page = docEvent.GetPage();
                // NewContentStreamBefore puts the header's drawing operators ahead of the page's
                // own content stream, so body content is painted after it.
                PdfCanvas pdfCanvas = new PdfCanvas(page.NewContentStreamBefore(), page.GetResources(), pdfDoc);
                Rectangle pageSize = pdfDoc.GetDefaultPageSize();

                // The header is rebuilt for each page with this page's number and the total
                // counted in GetReport, then measured again for this page.
                Table headerTable = reportInstance.GetHeaderTable(currentPage, reportInstance.PageCount);
                float headerHeight = RenderHelper.GetRenderedHeight(headerTable, new DocumentRenderer(document), PageSize.A4);

                // The width and left edge follow the document margins, so the header is exactly as
                // wide as the content column.
                float contentWidth = pageSize.GetWidth() - document.GetRightMargin() - document.GetLeftMargin();
                float xPos = pageSize.GetX() + document.GetLeftMargin();
                // y is the rectangle's bottom edge at the top of the content area, and the header
                // extends upward into the widened margin. On an 842 pt page with a 75 pt top
                // margin, y = 767, and a 60 pt header spans 767 to 827, leaving the 15 pt base
                // margin above it.
                float yPos = pageSize.GetTop() - document.GetTopMargin();
                Rectangle contentRect = new Rectangle(xPos, yPos, contentWidth, headerHeight);
                new Canvas(pdfCanvas, contentRect)
                    .Add(headerTable)
                    .Close();

                // Advanced after drawing so that the next START_PAGE event prints the following
                // number.
                currentPage++;
            }
        }

        #endregion
    }
}
