/*
 * Builds the A4 PDF of the RCT3 control report and returns its bytes. GetReport renders the header
 * table once to measure its height and adds that height to the top margin, so body content starts
 * below a reserved header band. It then lays out the content with those margins to learn the total
 * page count. Next it registers a page-start handler that draws the header, numbered "page x of
 * y", into that band on every new page. Finally it adds the content.
 */
using App.Garvedor.Domain;
using AlveRen.GarveDor.Domain;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Reports.IText7.Resources;
using AlveRen.GarveDor.Domain.Reports;
using iText.IO.Image;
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
using System.Linq;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public class Rct3ItaliaA4Report : RctA4ReportBase
    {
        public static PageSize PageSize = PageSize.A4;
        public static PageMargins PageMargins = new PageMargins() { Top = 15, Right = 15, Bottom = 15, Left = 15 };

        /// <summary>
        /// Starts as its own instance holding values copied from the static PageMargins, so raising
        /// Top in GetReport leaves the shared defaults unchanged.
        /// </summary>
        public PageMargins EffectiveMargins { get; protected set; } = new PageMargins() { Top = PageMargins.Top, Right = PageMargins.Right, Bottom = PageMargins.Bottom, Left = PageMargins.Left };
        /// <summary>
        /// With A4 (595 points wide) and 15-point side margins this is 595 - 15 - 15 = 565 points,
        /// the width given to every block and to the header.
        /// </summary>
        public float ContentAvailableWidth => PageSize.GetWidth() - EffectiveMargins.Left - EffectiveMargins.Right;
        /// <summary>
        /// Reflects the current EffectiveMargins, so once GetReport has added the header height to
        /// Top this shrinks; before that it is 842 - 15 - 15 = 812.
        /// </summary>
        public float ContentAvailableHeight => PageSize.GetHeight() - EffectiveMargins.Top - EffectiveMargins.Bottom;

        /// <summary>
        /// Stays 0 until GetReport computes it; the page handler reads it as the "of y" total.
        /// </summary>
        public int PageCount { get; protected set; } = default;
        public RapportoControlloReportDataSet DataSet { get; set; }

        public Rct3ItaliaA4Report(RapportoControlloReportDataSet dataSet)
        {
            DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }

        public byte[] GetReport()
        {
            byte[] reportBytes = Array.Empty<byte>();

            using (var msPdfStream = new System.IO.MemoryStream())
            {
                PdfWriter writer = new PdfWriter(msPdfStream);
                PdfDocument pdf = new PdfDocument(writer);
                Document document = new Document(pdf, PageSize);

                //Calcolo altezza Header
                Table headerTable = GetHeaderTable();
                // The header is measured with the default page numbers 1 and 1. Each call of
                // GetReport adds this height to EffectiveMargins.Top again.
                this.EffectiveMargins.Top += RenderHelper.GetRenderedHeight(headerTable, new DocumentRenderer(document), PageSize);

                // Margins must be applied before counting pages so the count uses the same content
                // area the real layout will use.
                document.SetMargins(EffectiveMargins.Top, EffectiveMargins.Right, EffectiveMargins.Bottom, EffectiveMargins.Left);
                // A separate content Div is built for the count, not the one later added to the
                // document.
                PageCount = PdfDocumentHelper.GetPageCount(Rct3ItaliaA4Report.PageSize, EffectiveMargins, GetReportContent());

                // Registered after PageCount is known and before content is added, so every page
                // created by the content gets a header with the final total.
                pdf.AddEventHandler(PdfDocumentEvent.START_PAGE, new PageStartEventHandler(document, this));
                document.Add(GetReportContent());

                // Closing the document flushes the layout into the writer; the bytes are read from
                // the MemoryStream only after all three are closed.
                document.Close();
                pdf.Close();
                writer.Close();

                reportBytes = msPdfStream.ToArray();
                msPdfStream.Close();
            }

            return reportBytes;
        }

        /// <summary>
        /// The defaults 1 and 1 serve the height measurement in GetReport; the page handler passes
        /// real values.
        /// </summary>
        private Table GetHeaderTable(int currentPage = 1, int pageCount = 1)
        {
            string rapportoTipo = RapportoControlloTipoValues.Rct3.Value;
            return RctA4ReportBase.GetHeaderTable(rapportoTipo, DataSet, currentPage, pageCount, ContentAvailableWidth);
        }

        private Div GetReportContent()
        {
            Div reportDiv = new Div()
                .SetWidth(ContentAvailableWidth)
                .SetMaxWidth(ContentAvailableWidth)
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // Sections A to F appear in order, each with a lettered header and followed by a
            // 2-unit spacer.
            reportDiv.Add(RctA4ReportBase.GetSezioneHeader("A", StringResources.fieldset_label_dati_identificativi, ContentAvailableWidth));
            reportDiv.Add(RctA4ReportBase.GetDatiIdentificativiBlock(DataSet, ContentAvailableWidth));
            reportDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            reportDiv.Add(RctA4ReportBase.GetSezioneHeader("B", StringResources.fieldset_label_documentazione_tecnica_a_corredo, ContentAvailableWidth));
            reportDiv.Add(RctA4ReportBase.GetDocumentazioneTecnicaBlock(DataSet, ContentAvailableWidth));
            reportDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            reportDiv.Add(RctA4ReportBase.GetSezioneHeader("C", StringResources.fieldset_label_trattamento_dell_acqua, ContentAvailableWidth));
            reportDiv.Add(RctA4ReportBase.GetTrattamentoAcquaBlock(DataSet, ContentAvailableWidth));
            reportDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            reportDiv.Add(RctA4ReportBase.GetSezioneHeader("D", StringResources.fieldset_label_controllo_dell_impianto, ContentAvailableWidth));
            reportDiv.Add(RctA4ReportBase.GetControlloImpiantoScambiatoriBlock(DataSet, ContentAvailableWidth));
            reportDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            // Section E uses the generator-style header with fixed title text, the label "SC" and
            // index 0.
            reportDiv.Add(RctA4ReportBase.GetSezioneControlloGeneratoreHeader("E", "CONTROLLO E VERIFICA ENERGETICA DELLO SCAMBIATORE", "SC", 0, ContentAvailableWidth));
            reportDiv.Add(RctA4ReportBase.GetControlloScambiatoreBlock(DataSet, ContentAvailableWidth));
            reportDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            reportDiv.Add(RctA4ReportBase.GetSezioneHeader("F", StringResources.fieldset_label_interventi_di_miglioramento_energetico, ContentAvailableWidth));
            reportDiv.Add(RctA4ReportBase.GetCheckListScambiatoreBlock(DataSet, ContentAvailableWidth));
            reportDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            reportDiv.Add(RctA4ReportBase.GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni, DataSet.Raccomandazioni, DataSet.Prescrizioni, ContentAvailableWidth));
            reportDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            reportDiv.Add(RctA4ReportBase.GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));
            reportDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            reportDiv.Add(RctA4ReportBase.GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));
            reportDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            reportDiv.Add(RctA4ReportBase.GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));
            reportDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            reportDiv.Add(RctA4ReportBase.GetInfoControlloFirmeBlock(DataSet, ContentAvailableWidth));
            reportDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            // The closing block has no spacer after it.
            reportDiv.Add(RctA4ReportBase.GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, ContentAvailableWidth));

            return reportDiv;
        }

        /// <summary>
        /// One instance is created per GetReport call, and its counter numbers pages in the order
        /// START_PAGE events fire.
        /// </summary>
        private class PageStartEventHandler : IEventHandler
        {
            protected Document document { get; set; }
            protected Rct3ItaliaA4Report reportInstance { get; set; }
            protected int currentPage { get; set; } = 1;

            public PageStartEventHandler(Document document, Rct3ItaliaA4Report reportInstance)
            {
                this.document = document;
                this.reportInstance = reportInstance;
            }

            public void HandleEvent(Event currentEvent)
            {
                var eventArgs = (PdfDocumentEvent)currentEvent;
                PdfDocument pdf = eventArgs.GetDocument();
                PdfPage page = eventArgs.GetPage();

                // Drawing into a content stream placed before the page's own stream puts the
                // header under whatever body content the page later receives.
                var canvas = new PdfCanvas(page.NewContentStreamBefore(), page.GetResources(), pdf);
                Rectangle pageSize = pdf.GetDefaultPageSize();

                Table headerTable = reportInstance.GetHeaderTable(currentPage, reportInstance.PageCount);

                // Measured at A4 size to match the measurement that set the top margin.
                float tableHeight = RenderHelper.GetRenderedHeight(headerTable, new DocumentRenderer(document), PageSize.A4);

                float tableWidth = pageSize.GetWidth() - document.GetRightMargin() - document.GetLeftMargin();
                float x = pageSize.GetX() + document.GetLeftMargin();
                // The rectangle's y is its lower edge, at the top margin line. With a header
                // height h, top margin = 15 + h, so y = 842 - 15 - h and the box reaches up to
                // 827, just inside the fixed 15-point margin.
                float y = pageSize.GetTop() - document.GetTopMargin();
                Rectangle pageRectangle = new Rectangle(x, y, tableWidth, tableHeight);

                new Canvas(canvas, pageRectangle)
                    .Add(headerTable)
                    .Close();

                //Pag x of y
                currentPage++;
            }
        }
    }

}
