/*
 * Produces an A4 PDF for a control report dataset, built in memory and returned as bytes, with a
 * header table drawn on each page. GetReport first enlarges the top margin by the height of a
 * page-1-of-1 header. It then counts pages by laying out one body tree, hooks a page-start
 * handler, and renders a second, freshly built body tree. The handler builds each header from its
 * running page counter and the stored PageCount and paints it into the reserved band above the
 * body. That is why PageCount has to be assigned before the body is added.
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

public class Rct1ItaliaFrazioneA4Report : RctA4ReportBase
{
    #region Public Properties

    /// <summary>
    /// Public static, so an assignment here changes the page size for all instances; the nested
    /// handler measures headers against PageSize.A4 instead of this field.
    /// </summary>
    public static PageSize PageSize = PageSize.A4;

    /// <summary>
    /// Margins in points that each new instance copies into EffectiveMargins, so changing them
    /// later affects only instances created after the change.
    /// </summary>
    public static PageMargins PageMargins = new PageMargins { Top = 15F, Right = 15F, Bottom = 15F, Left = 15F };

    /// <summary>
    /// A per-instance copy of the base margins whose Top grows by the header height inside
    /// GetReport, e.g. 15 becomes 75 with a 60-point header.
    /// </summary>
    public PageMargins EffectiveMargins { get; protected set; } = new PageMargins
    {
        Top = PageMargins.Top,
        Right = PageMargins.Right,
        Bottom = PageMargins.Bottom,
        Left = PageMargins.Left
    };

    /// <summary>
    /// 595 - 15 - 15 = 565 points on A4; the same width is used for the body Div, its blocks and
    /// the header table.
    /// </summary>
    public float ContentAvailableWidth => PageSize.GetWidth() - EffectiveMargins.Left - EffectiveMargins.Right;

    /// <summary>
    /// Reflects the enlarged Top after GetReport runs: 842 - 75 - 15 = 752 with a 60-point header.
    /// </summary>
    public float ContentAvailableHeight => PageSize.GetHeight() - EffectiveMargins.Top - EffectiveMargins.Bottom;

    /// <summary>
    /// Written once per GetReport call, before rendering starts, and read by the page-start handler
    /// for every header.
    /// </summary>
    public int PageCount { get; protected set; }

    public RapportoControlloReportDataSet DataSet { get; set; }

    #endregion

    #region Constructors

    public Rct1ItaliaFrazioneA4Report(RapportoControlloReportDataSet dataSet)
    {
        // Fails immediately on a null dataset, since the header and all blocks are built from it.
        DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Writes the PDF into a MemoryStream and returns a copy of its contents; exceptions raised
    /// during layout are not caught here.
    /// </summary>
    public byte[] GetReport()
    {
        var bytes = Array.Empty<Byte>();

        using (var memoryStream = new MemoryStream())
        {
            var writer = new PdfWriter(memoryStream);
            var pdfDocument = new PdfDocument(writer);
            var document = new Document(pdfDocument, PageSize);

            // Measured at page 1 of 1 only to size the header band; each drawn header is rebuilt
            // by the handler with its own page number.
            var headerTable = GetHeaderTable(1, 1);

            // Adding the header height to the top margin pushes the body down so it starts below
            // the band the handler paints the header into.
            EffectiveMargins.Top += RenderHelper.GetRenderedHeight(
                headerTable,
                new DocumentRenderer(document),
                PageSize);
            document.SetMargins(
                EffectiveMargins.Top,
                EffectiveMargins.Right,
                EffectiveMargins.Bottom,
                EffectiveMargins.Left);

            // Uses its own body tree and the enlarged margins to count pages; it must run before
            // the handler is attached and the body is added, because every header needs the total.
            PageCount = PdfDocumentHelper.GetPageCount(PageSize, EffectiveMargins, GetReportContent());

            // page events handlers
            pdfDocument.AddEventHandler(PdfDocumentEvent.START_PAGE, new PageStartEventHandler(document, this));

            // content
            document.Add(GetReportContent());
            // Completing the document flushes the laid-out pages into the stream before ToArray
            // copies them; ToArray is valid on a MemoryStream after Close.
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
    /// Supplies the Rct1 report type and the content width to the base-class header builder;
    /// without arguments it builds page 1 of 1.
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
    /// Assembles the body as one borderless, unpadded Div of content width, holding headed sections
    /// A through F and then the blocks that have no section header, with a spacer after each block
    /// but the last. GetReport calls it twice, giving separate trees for counting and rendering.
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
        // Section E is headed by the generator-style header, which takes "GT" and 0 in addition to
        // the letter and title.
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
        // Only the three text fields are handed over, not the whole dataset.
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
    /// Created once per GetReport call, with a page counter that follows the order of START_PAGE
    /// events rather than reading a page number from the event.
    /// </summary>
    private class PageStartEventHandler : IEventHandler
    {
        #region Locals

        protected Document document;
        protected Rct1ItaliaFrazioneA4Report reportInstance;

        /// <summary>
        /// Page number for the next START_PAGE event, starting at 1.
        /// </summary>
        protected int currentPage = 1;

        #endregion

        #region Constructors

        public PageStartEventHandler(Document document, Rct1ItaliaFrazioneA4Report reportInstance)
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
            // A content stream inserted before the existing ones makes the header a bottom layer
            // that body content is drawn on top of.
            var canvas = new PdfCanvas(
                page.NewContentStreamBefore(),
                page.GetResources(),
                pdfDoc);

            // Uses the current counter and the PageCount that GetReport stored before adding the
            // body.
            Table headerTable = reportInstance.GetHeaderTable(currentPage, reportInstance.PageCount);
            float headerRenderedHeight = RenderHelper.GetRenderedHeight(
                headerTable,
                new DocumentRenderer(document),
                PageSize.A4);

            float availableWidth = pageSize.GetWidth() - document.GetRightMargin() - document.GetLeftMargin();
            float availableHeight = headerRenderedHeight;
            float x = pageSize.GetX() + document.GetLeftMargin();
            // Rectangle y is its bottom edge, so the header fills from the top margin line up by
            // its own height: 767 to 827 on A4 with a 75-point top margin and a 60-point header.
            float y = pageSize.GetTop() - document.GetTopMargin();
            Rectangle rect = new Rectangle(x, y, availableWidth, availableHeight);


            new Canvas(canvas, rect)
                .Add(headerTable)
                .Close();

            // Incremented only after the header is drawn, so each page gets the next number in
            // sequence.
            currentPage += 1;
        }

        #endregion
    }

    #endregion
}
