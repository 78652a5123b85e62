/*
 * Renders a control report dataset as an A4 PDF in memory and returns its bytes, with a header
 * table drawn at the top of every page. GetReport measures the header for page 1 of 1 and adds its
 * height to the top margin. It then lays out the body once to compute PageCount, registers a
 * page-start handler, and adds a freshly built body. The handler uses PageCount and its own page
 * counter to build each page's header and draws it into the band that the larger top margin leaves
 * free. PageCount must be set before the body is added, because the handler reads it on every page
 * start.
 */
using System;
using System.IO;
using App.Garvedor.Domain;
using AlveRen.Domain.SeedWork.Enumerations;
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

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo;

public class Rct1ItaliaA4Report : RctA4ReportBase
{
    #region Public Properties

    /// <summary>
    /// Static and public, so changing it affects every instance; the page-start handler measures
    /// against PageSize.A4 directly rather than this field.
    /// </summary>
    public static PageSize PageSize = PageSize.A4;

    /// <summary>
    /// Base margins in points. Each instance copies them into EffectiveMargins when it is created,
    /// so a later change here reaches only instances created afterwards.
    /// </summary>
    public static PageMargins PageMargins = new PageMargins { Top = 15F, Right = 15F, Bottom = 15F, Left = 15F };

    /// <summary>
    /// Starts as a copy of the static margins. GetReport adds the measured header height to Top, so
    /// after a call Top is the base 15 plus the header band.
    /// </summary>
    public PageMargins EffectiveMargins { get; protected set; } = new PageMargins
    {
        Top = PageMargins.Top,
        Right = PageMargins.Right,
        Bottom = PageMargins.Bottom,
        Left = PageMargins.Left
    };

    /// <summary>
    /// With A4 at 595 points wide and 15-point side margins this is 565; it is the width given to
    /// the body, to every block and to the header table.
    /// </summary>
    public float ContentAvailableWidth => PageSize.GetWidth() - EffectiveMargins.Left - EffectiveMargins.Right;

    /// <summary>
    /// Shrinks once GetReport enlarges Top: for an 842-point A4 page and a 60-point header it drops
    /// from 812 to 752.
    /// </summary>
    public float ContentAvailableHeight => PageSize.GetHeight() - EffectiveMargins.Top - EffectiveMargins.Bottom;

    /// <summary>
    /// Set by GetReport before any page is started, so the page-start handler can pass the total to
    /// every header it builds.
    /// </summary>
    public int PageCount { get; protected set; }

    public RapportoControlloReportDataSet DataSet { get; set; }

    #endregion

    #region Constructors

    public Rct1ItaliaA4Report(RapportoControlloReportDataSet dataSet)
    {
        // Rejects a null dataset up front, because the header and every content block read from
        // it.
        DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Builds the whole PDF in a MemoryStream and returns a copy of its bytes; any exception during
    /// layout propagates out of this method.
    /// </summary>
    public byte[] GetReport()
    {
        var bytes = Array.Empty<Byte>();

        using (var memoryStream = new MemoryStream())
        {
            var writer = new PdfWriter(memoryStream);
            var pdfDocument = new PdfDocument(writer);
            var document = new Document(pdfDocument, PageSize);

            // Only the height of this page-1-of-1 header is used here; the headers actually drawn
            // are built later by the handler with the real page numbers.
            var headerTable = GetHeaderTable(1, 1);

            // Reserving the header height inside the top margin keeps body content out of the band
            // where the handler draws the header, e.g. a 60-point header gives a 75-point top
            // margin.
            EffectiveMargins.Top += RenderHelper.GetRenderedHeight(
                headerTable,
                new DocumentRenderer(document),
                PageSize);
            document.SetMargins(
                EffectiveMargins.Top,
                EffectiveMargins.Right,
                EffectiveMargins.Bottom,
                EffectiveMargins.Left);

            // Lays out a separate body tree with the enlarged margins to count pages; this must
            // run before the handler is registered and the body is added, since the handler reads
            // PageCount on every page start.
            PageCount = PdfDocumentHelper.GetPageCount(PageSize, EffectiveMargins, GetReportContent());

            // page events handlers
            pdfDocument.AddEventHandler(PdfDocumentEvent.START_PAGE, new PageStartEventHandler(document, this));

            // content
            document.Add(GetReportContent());
            // Closing the document finishes layout and writes the PDF into the stream, so ToArray
            // below sees the complete file; MemoryStream.ToArray still works after the stream is
            // closed.
            document.Close();
            pdfDocument.Close();
            writer.Close();
            bytes = memoryStream.ToArray();
            memoryStream.Close();
        }

        return bytes;
    }

    #endregion

    #region Private Content Methods

    /// <summary>
    /// Fixes the report type to Rct1 and the width to the content width, then delegates to the
    /// base-class builder; the defaults give page 1 of 1.
    /// </summary>
    private Table GetHeaderTable(int currentPage = 1, int pageCount = 1)
    {
        return GetHeaderTable(
            RapportoControlloTipoValues.Rct1.Value,
            DataSet,
            currentPage,
            pageCount,
            ContentAvailableWidth);
    }

    /// <summary>
    /// Builds the body as one borderless Div of content width: sections A to F, each with its
    /// header, then the remaining blocks without section headers, with a spacer between blocks. It
    /// is called twice per report, so counting and rendering use distinct element trees.
    /// </summary>
    private Div GetReportContent()
    {
        var result = new Div()
            .SetWidth(ContentAvailableWidth)
            .SetMaxWidth(ContentAvailableWidth)
            .SetMargin(0)
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER);

        result.Add(GetSezioneHeader(
            "A",
            StringResources.fieldset_label_dati_identificativi,
            ContentAvailableWidth));
        result.Add(GetDatiIdentificativiBlock(DataSet, ContentAvailableWidth));
        result.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
        result.Add(GetSezioneHeader(
            "B",
            StringResources.fieldset_label_documentazione_tecnica_a_corredo,
            ContentAvailableWidth));
        result.Add(GetDocumentazioneTecnicaBlock(DataSet, ContentAvailableWidth));
        result.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
        result.Add(GetSezioneHeader(
            "C",
            StringResources.fieldset_label_trattamento_dell_acqua,
            ContentAvailableWidth));
        result.Add(GetTrattamentoAcquaBlock(DataSet, ContentAvailableWidth));
        result.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
        result.Add(GetSezioneHeader(
            "D",
            StringResources.fieldset_label_controllo_dell_impianto,
            ContentAvailableWidth));
        result.Add(GetControlloImpiantoTermicoBlock(DataSet, ContentAvailableWidth));
        result.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
        // Section E uses the generator-style header, which takes the extra "GT" and 0 arguments
        // besides the letter and title.
        result.Add(GetSezioneControlloGeneratoreHeader(
            "E",
            StringResources.fieldset_label_controllo_e_verifica_energetica_del_gruppo_termico,
            "GT",
            0,
            ContentAvailableWidth));
        result.Add(GetControlloGruppoTermicoBlock(DataSet, ContentAvailableWidth));
        result.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
        result.Add(GetSezioneHeader(
            "F",
            StringResources.fieldset_label_interventi_di_miglioramento_energetico,
            ContentAvailableWidth));
        result.Add(GetCheckListTermicoBlock(DataSet, ContentAvailableWidth));
        result.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
        // Passes the three text fields individually rather than the whole dataset.
        result.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(
            DataSet.Osservazioni,
            DataSet.Raccomandazioni,
            DataSet.Prescrizioni,
            ContentAvailableWidth));
        result.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
        result.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));
        result.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
        result.Add(GetIdoneitaFunzionamentoImpianto(
            DataSet.IdoneitaFunzionamentoImpianto,
            ContentAvailableWidth));
        result.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
        result.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));
        result.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
        result.Add(GetInfoControlloFirmeBlock(DataSet, ContentAvailableWidth));
        result.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
        result.Add(GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, ContentAvailableWidth));

        return result;
    }

    #endregion

    #region EventHandlers

    /// <summary>
    /// One instance is created per GetReport call, and it keeps its own page counter, so headers
    /// are numbered by the order in which iText raises START_PAGE.
    /// </summary>
    private class PageStartEventHandler : IEventHandler
    {
        #region Locals

        protected Document document;
        protected Rct1ItaliaA4Report reportInstance;

        /// <summary>
        /// Number of the page the next START_PAGE event belongs to; starts at 1 and rises by one
        /// per event.
        /// </summary>
        protected int currentPage = 1;

        #endregion

        #region Constructors

        public PageStartEventHandler(Document document, Rct1ItaliaA4Report reportInstance)
        {
            this.document = document;
            this.reportInstance = reportInstance;
        }

        #endregion

        #region IEventHandler Implementation

        public void HandleEvent(Event currentEvent)
        {
            PdfDocumentEvent docEvent = (PdfDocumentEvent)currentEvent;

            var pdfDoc = docEvent.GetDocument();
            var page = docEvent.GetPage();
            var pageSize = (Rectangle)pdfDoc.GetDefaultPageSize();
            // NewContentStreamBefore places the header drawing ahead of the page's body content,
            // so the body paints over it wherever they overlap.
            var canvas = new PdfCanvas(
                page.NewContentStreamBefore(),
                page.GetResources(),
                pdfDoc);

            // Built with the real page number and the PageCount that GetReport computed before the
            // body was added.
            Table headerTable = reportInstance.GetHeaderTable(currentPage, reportInstance.PageCount);
            float headerRenderedHeight = RenderHelper.GetRenderedHeight(
                headerTable,
                new DocumentRenderer(document),
                PageSize.A4);

            float availableWidth = pageSize.GetWidth() - document.GetRightMargin() - document.GetLeftMargin();
            float availableHeight = headerRenderedHeight;
            float x = pageSize.GetX() + document.GetLeftMargin();
            // The rectangle's bottom edge lies one top margin below the page top and it extends
            // upward by the header height; e.g. with a 60-point header, 842 - 75 = 767 up to 827,
            // just below the 15-point base margin.
            float y = pageSize.GetTop() - document.GetTopMargin();
            Rectangle rect = new Rectangle(x, y, availableWidth, availableHeight);


            new Canvas(canvas, rect)
                .Add(headerTable)
                .Close();

            // Advanced after drawing, so the next START_PAGE event gets the next page number.
            currentPage += 1;
        }

        #endregion
    }

    #endregion
}
