/*
 * Builds a multi-page A4 PDF of the control report from a RapportoControlloReportDataSet and
 * returns its bytes. GetReport first measures a header table built for page 1 of 1 and adds its
 * height to the top margin, so every page keeps a band free for the header. It then asks
 * PdfDocumentHelper for the page count of a separate copy of the body, because the START_PAGE
 * handler needs the total before any page exists. As the layout opens each page, the handler draws
 * a header built for that page number and the total inside the reserved band. GetReportContent
 * stacks the lettered sections A to N, with spacers between them.
 */
using System;
using System.IO;
using System.Linq;

using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Kernel.Events;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using iText.Layout.Renderer;

using AlveRen.Domain.SeedWork.Enumerations;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Reports.IText7.Helpers;


namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    /// <summary>
    /// Report Rapporto di Controllo & Manutenzione Impianto Termico
    /// </summary>
    public class Rct1PiemonteA4Report : RctA4ReportBase
    {
        /// <summary>
        /// Shared static page format and base margins. Each instance copies these margins into
        /// EffectiveMargins when it is constructed, so changing the statics only affects reports
        /// created afterwards.
        /// </summary>
        public static iText.Kernel.Geom.PageSize PageSize = iText.Kernel.Geom.PageSize.A4;
        public static Domain.Reports.PageMargins PageMargins = new Domain.Reports.PageMargins()
        {
            Top = 15f,
            Right = 15f,
            Bottom = 15f,
            Left = 15f,
        };


        /// <summary>
        /// Larghezza contenuti pagina rimanente dopo la sottrazione dei margini
        /// </summary>
        public float ContentAvailableWidth
        {
            // A4 is 595 pt wide, so with 15 pt side margins this gives 565 pt. The body Div and
            // the header tables are both fixed to this width.
            get { return PageSize.GetWidth() - EffectiveMargins.Left - EffectiveMargins.Right; }
        }

        public float ContentAvailableHeight
        {
            // Reads EffectiveMargins, so this shrinks once GetReport has added the header height
            // to Top: with a 60 pt header it is 842 − (15 + 60) − 15 = 752.
            get { return PageSize.GetHeight() - EffectiveMargins.Top - EffectiveMargins.Bottom; }
        }

        /// <summary>
        /// Numero totale pagine documento
        /// </summary>
        public int PageCount { get; protected set; }
        public App.Garvedor.Domain.RapportoControlloReportDataSet DataSet { get; set; }

        // effective margins: page margin + sum(intestazione, ) block height
        public Domain.Reports.PageMargins EffectiveMargins { get; protected set; } = new Domain.Reports.PageMargins()
        {
            Top = PageMargins.Top,
            Right = PageMargins.Right,
            Bottom = PageMargins.Bottom,
            Left = PageMargins.Left,
        };

        public Rct1PiemonteA4Report(App.Garvedor.Domain.RapportoControlloReportDataSet dataSet)
        {
            // A null data set fails here, at construction, instead of later inside the section
            // builders, which all read DataSet.
            DataSet = dataSet ?? throw new ArgumentNullException("dataSet");
        }

        public byte[] GetReport()
        {
            byte[] pdfcontent = Array.Empty<byte>();

            using (MemoryStream ms = new MemoryStream())
            {
                PdfWriter writer = new PdfWriter(ms);
                PdfDocument pdfDoc = new PdfDocument(writer);
                Document doc = new Document(pdfDoc, PageSize);

                // This table is built for page 1 of 1 only to measure its height. The headers that
                // are actually drawn are rebuilt for each page by PageStartEventHandler.
                Table headerTable = GetHeaderTable(1, 1);
                // Reserves the header band. With a 60 pt header the top margin becomes 15 + 60 =
                // 75, so the body starts 75 pt below the page edge and the handler draws the
                // header in the 60 pt above it.
                EffectiveMargins.Top += RenderHelper.GetRenderedHeight(headerTable, new DocumentRenderer(doc), PageSize);
                // Must run before any content is added, because the Document lays out every page
                // within these margins.
                doc.SetMargins(EffectiveMargins.Top, EffectiveMargins.Right, EffectiveMargins.Bottom, EffectiveMargins.Left);

                // Get page count
                PageCount = PdfDocumentHelper.GetPageCount(PageSize, EffectiveMargins, GetReportContent());

                // Create page header/footer event
                pdfDoc.AddEventHandler(PdfDocumentEvent.START_PAGE, new PageStartEventHandler(doc, this));

                // GetReportContent returns a new Div on each call, so the tree measured for
                // PageCount and the tree rendered here are separate. Adding it raises the
                // START_PAGE events, which read the PageCount set just above.
                doc.Add(GetReportContent());
                doc.Close();
                pdfDoc.Close();
                writer.Close();

                // ToArray is allowed on a closed MemoryStream, so the bytes can be copied after
                // the iText objects have been closed.
                pdfcontent = ms.ToArray();
                ms.Close();
            }

            return pdfcontent;
        }

        #region Page handling

        /// <summary>
        /// Fixes the report type to Rct1 and the width to ContentAvailableWidth. This way the
        /// header measured in GetReport and the headers drawn by the handler are built the same
        /// way.
        /// </summary>
        private Table GetHeaderTable(int currentPage = 1, int pageCount = 1)
        {
            return GetHeaderTable(
                RapportoControlloTipoValues.Rct1.Value,
                DataSet,
                currentPage, pageCount,
                ContentAvailableWidth);
        }

        /// <summary>
        /// Registered for START_PAGE, so it runs once per page as the layout opens it and numbers
        /// the pages with its own counter.
        /// </summary>
        private class PageStartEventHandler : IEventHandler
        {
            protected Document document;
            protected Rct1PiemonteA4Report reportInstance;
            /// <summary>
            /// Starts at 1 and is incremented after each header is drawn, so it equals the number
            /// of the page being started.
            /// </summary>
            protected int currentPage = 1;

            public PageStartEventHandler(Document document, Rct1PiemonteA4Report reportInstance)
            {
                this.document = document;
                this.reportInstance = reportInstance;
            }

            public void HandleEvent(Event currentEvent)
            {
                PdfDocumentEvent docEvent = (PdfDocumentEvent)currentEvent;
                PdfDocument pdfDoc = docEvent.GetDocument();
                PdfPage page = docEvent.GetPage();

                // NewContentStreamBefore places the header's stream ahead of the page's body
                // content, so the header is drawn underneath anything the body draws.
                PdfCanvas pdfCanvas = new PdfCanvas(page.NewContentStreamBefore(), page.GetResources(), pdfDoc);
                Rectangle pageSize = pdfDoc.GetDefaultPageSize();

                // Rebuilt on every page so it carries this page's number together with the
                // PageCount total computed in GetReport.
                Table headerTable = reportInstance.GetHeaderTable(currentPage, reportInstance.PageCount);

                float availableWidth = (pageSize.GetWidth() - document.GetRightMargin() - document.GetLeftMargin());
                // The height of the table measured for this page becomes the height of the drawing
                // area.
                float availableHeight = RenderHelper.GetRenderedHeight(headerTable, new DocumentRenderer(document), PageSize.A4);
                float calculatedPagePosX = (pageSize.GetX() + document.GetLeftMargin());
                // The document's top margin already includes the header height, so this y is the
                // bottom of the reserved band. On A4 with a 60 pt header, 842 − 75 = 767, and the
                // area spans 767 to 827, ending 15 pt below the top edge.
                float caculatedPagePosY = (pageSize.GetTop() - document.GetTopMargin());
                Rectangle headerArea = new Rectangle(calculatedPagePosX, caculatedPagePosY, availableWidth, availableHeight);

                // The Canvas lays the table out only inside headerArea and is closed at once, so
                // the header takes no part in the body's flow.
                new Canvas(pdfCanvas, headerArea)
                    .Add(headerTable)
                    .Close();

                currentPage++;
            }
        }
        #endregion
        #region Content

        /// <summary>
        /// Both calls made by GetReport produce the same layout as long as DataSet and the side
        /// margins stay unchanged between them.
        /// </summary>
        private Div GetReportContent()
        {
            // Width and max width equal the content width, with no margin, padding or border, so
            // the section blocks size against exactly that width.
            Div reportContent = new Div()
                .SetWidth(ContentAvailableWidth)
                .SetMaxWidth(ContentAvailableWidth)
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // BOX: A - DATI IDENTIFICATIVI
            reportContent.Add(GetSezioneHeader(
                "A",
                Resources.StringResources.fieldset_label_dati_identificativi,
                ContentAvailableWidth));
            // Sections A to F each follow the same pattern: a lettered header, a block built from
            // DataSet, then a spacer. From G on, the blocks are added without a section header
            // call.
            reportContent.Add(GetDatiIdentificativiBlock(DataSet, ContentAvailableWidth));
            reportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            // BOX: B - DOCUMENTAZIONE TECNICA A CORREDO
            reportContent.Add(GetSezioneHeader(
                "B",
                Resources.StringResources.fieldset_label_documentazione_tecnica_a_corredo,
                ContentAvailableWidth));
            reportContent.Add(GetDocumentazioneTecnicaBlock(DataSet, ContentAvailableWidth));
            reportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            // BOX: C - TRATTAMENTO DELL'ACQUA
            reportContent.Add(GetSezioneHeader(
                "C",
                Resources.StringResources.fieldset_label_trattamento_dell_acqua,
                ContentAvailableWidth));
            reportContent.Add(GetTrattamentoAcquaBlock(DataSet, ContentAvailableWidth));
            reportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            // BOX: D - CONTROLLO DELL'IMPIANTO
            reportContent.Add(GetSezioneHeader(
                "D",
                Resources.StringResources.fieldset_label_controllo_dell_impianto,
                ContentAvailableWidth));
            reportContent.Add(GetControlloImpiantoTermicoBlock(DataSet, ContentAvailableWidth));
            reportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            // BOX: E.1 - CONTROLLO E VERIFICA ENERGETICA DEL GRUPPO TERMICO
            reportContent.Add(GetSezioneControlloGeneratoreHeader(
                "E",
                Resources.StringResources.fieldset_label_controllo_e_verifica_energetica_del_gruppo_termico,
                "GT",
                0,
                ContentAvailableWidth));
            // Section E uses its own header builder, which takes two extra arguments besides the
            // letter and label.
            reportContent.Add(GetControlloGruppoTermicoBlock(DataSet, ContentAvailableWidth));
            reportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            // BOX: F - INTERVENTI DI MIGLIORAMENTO ENERGETICO
            reportContent.Add(GetSezioneHeader(
                "F",
                Resources.StringResources.fieldset_label_interventi_di_miglioramento_energetico,
                ContentAvailableWidth));
            reportContent.Add(GetCheckListTermicoBlock(DataSet, ContentAvailableWidth));
            reportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            // BOX: G - OSSERVAZIONI, RACCOMANDAZIONI, PRESCRIZIONI
            reportContent.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(
                DataSet.Osservazioni,
                DataSet.Raccomandazioni,
                DataSet.Prescrizioni,
                ContentAvailableWidth));
            reportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            // BOX: H - DICHIARAZIONE IMPIANTO FUNZIONANTE
            reportContent.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));
            reportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            // BOX: I - IDONEITA FUNZIONAMENTO DELL'IMPIANTO
            reportContent.Add(GetIdoneitaFunzionamentoImpianto(
                DataSet.IdoneitaFunzionamentoImpianto,
                ContentAvailableWidth));
            reportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            // BOX: L - DECLINAZIONE RESPONSABILITA'
            reportContent.Add(GetTecnicoDeclinaResponsabilitaBlock(
                DataSet.DataProssimoControllo,
                ContentAvailableWidth));
            reportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            // BOX: M - DICHIARAZIONE REPORT FIRME COMPILAZIONE
            reportContent.Add(GetInfoControlloFirmeBlock(DataSet, ContentAvailableWidth));
            reportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            // BOX: N - TRATTAMENTO DEI DATI
            reportContent.Add(GetTrattamentoDatiPersonaliBlock(
                DataSet.FirmaCliente,
                ContentAvailableWidth));

            return reportContent;
        }

        #endregion

    }
}
