/*
 * Renders a control report dataset as a multi-page A4 PDF and returns its bytes, drawing a header
 * table at the top of every page. GetReport first measures the header and adds its height to the
 * top margin, so body content flows below the band the header will fill. It then counts pages on a
 * separately built content tree. Only after that does it register PageStartEventHandler, which
 * reads PageCount and draws the numbered header as each page starts while the real content is laid
 * out.
 */
using App.Garvedor.Domain;

using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Reports.IText7.Resources;
using AlveRen.GarveDor.Domain.Reports;

using iText.IO.Image;
using iText.Kernel.Colors;
using iText.Kernel.Events;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Layout;
using iText.Layout.Element;
using iText.Layout.Properties;
using iText.Layout.Renderer;

using System;
using System.IO;
using System.Linq;

using static iText.Layout.Borders.Border;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public class RctBiomassaItaliaA4Report : RctA4ReportBase
    {
        /// <summary>
        /// Draws the header for each page as it starts. One instance is registered per GetReport
        /// call, so currentPage numbers pages from 1 in the order START_PAGE events arrive.
        /// </summary>
        private class PageStartEventHandler : IEventHandler
        {
            protected iText.Layout.Document document;
            protected RctBiomassaItaliaA4Report reportInstance;
            protected int currentPage = 1;

            public PageStartEventHandler(iText.Layout.Document document, RctBiomassaItaliaA4Report reportInstance)
            {
                this.document = document;
                this.reportInstance = reportInstance;
            }

            public void HandleEvent(Event currentEvent)
            {
                PdfDocumentEvent evt = (PdfDocumentEvent)currentEvent;
                PdfDocument pdfDoc = evt.GetDocument();
                PdfPage page = evt.GetPage();
                // NewContentStreamBefore places the header in a content stream ahead of the page's
                // own, so body content is painted after it.
                PdfCanvas pdfCanvas = new PdfCanvas(page.NewContentStreamBefore(), page.GetResources(), pdfDoc);
                Rectangle pageSize = pdfDoc.GetDefaultPageSize();

                // Rebuilt with the real page number and the total from GetReport. PageCount must
                // already be set when the first page starts, or the header shows its default of 0.
                Table headerTable = reportInstance.GetHeaderTable(currentPage, reportInstance.PageCount);
                // Measured again here, so the rectangle fits this page's header rather than the
                // page 1 of 1 version measured in GetReport.
                var rH = RenderHelper.GetRenderedHeight(headerTable, new DocumentRenderer(document), iText.Kernel.Geom.PageSize.A4);

                float rW = pageSize.GetWidth() - document.GetRightMargin() - document.GetLeftMargin();
                float x1 = pageSize.GetX() + document.GetLeftMargin();
                // GetTopMargin already includes the header height. With A4 (842 high), the fixed
                // 15 and a 60-point header, y1 = 842 - 75 = 767, so the rectangle spans 767 to
                // 827: the band between the fixed margin and the body.
                float y1 = pageSize.GetTop() - document.GetTopMargin();

                Rectangle headerRect = new Rectangle(x1, y1, rW, rH);

                (new Canvas(pdfCanvas, headerRect))
                    .Add(headerTable)
                    .Close();

                currentPage++;
            }
        }
        
        public static PageSize PageSize = PageSize.A4;
        /// <summary>
        /// Base margins shared by all instances; each instance copies them into EffectiveMargins
        /// when it is constructed.
        /// </summary>
        public static PageMargins PageMargins = new PageMargins
        {
            Top = 15,
            Right = 15,
            Bottom = 15,
            Left = 15,
        };

        /// <summary>
        /// For A4 (595 wide) with 15 on each side this is 565, the width given to the header table
        /// and to every content block.
        /// </summary>
        public float ContentAvailableWidth
        {
            get
            {
                var width = PageSize.GetWidth() - EffectiveMargins.Left - EffectiveMargins.Right;
                return width;
            }
        }

        public float ContentAvailableHeight
        {
            get
            {
                var aHeight = PageSize.GetHeight() - EffectiveMargins.Top - EffectiveMargins.Bottom;
                return aHeight;
            }
        }

        public int PageCount { get; protected set; }
        public RapportoControlloReportDataSet DataSet { get; set; }
        /// <summary>
        /// GetReport grows Top by the header height, which leaves the static PageMargins unchanged.
        /// </summary>
        public PageMargins EffectiveMargins { get; protected set; } = new PageMargins
        {
            Top = PageMargins.Top,
            Right = PageMargins.Right,
            Bottom = PageMargins.Bottom,
            Left = PageMargins.Left
        };

        public RctBiomassaItaliaA4Report(RapportoControlloReportDataSet dataSet)
        {
            DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }

        public byte[] GetReport()
        {
            byte[] result = Array.Empty<byte>();
            using (MemoryStream ms = new MemoryStream())
            {
                PdfWriter writer = new PdfWriter(ms);
                PdfDocument pdf = new PdfDocument(writer);
                iText.Layout.Document the4Document = new iText.Layout.Document(pdf, PageSize);

                //Calcolo altezza header dinamico per EffectiveMargins.Top 
                iText.Layout.Element.Table headerTable = GetHeaderTable();
                // Measured as page 1 of 1 before any page exists. Adding it to the top margin
                // reserves the space the page-start handler later fills.
                EffectiveMargins.Top += RenderHelper.GetRenderedHeight(headerTable, new DocumentRenderer(the4Document), PageSize);
                the4Document.SetMargins(EffectiveMargins.Top, EffectiveMargins.Right, EffectiveMargins.Bottom, EffectiveMargins.Left);

                // Must come after the margins are final, since the count depends on them. It uses
                // its own content tree and runs before the handler, which needs the total while
                // pages are produced.
                PageCount = PdfDocumentHelper.GetPageCount(PageSize, EffectiveMargins, GetReportContent());

                // Registered after PageCount is set and before the content is added, so it fires
                // for every page the Add below creates.
                pdf.AddEventHandler(PdfDocumentEvent.START_PAGE, new PageStartEventHandler(the4Document, this));
                the4Document.Add(GetReportContent());
                the4Document.Close();
                pdf.Close();
                writer.Close();
                result = ms.ToArray();
                ms.Close();
            }
            return result;
        }

        /// <summary>
        /// The defaults give the page 1 of 1 variant used for measuring; the page handler passes
        /// real numbers.
        /// </summary>
        private Table GetHeaderTable(int currentPage = 1, int pageCount = 1)
        {
            return GetHeaderTable(RapportoControlloTipoValues.RctBiomassa.Value, DataSet, currentPage, pageCount, ContentAvailableWidth);
        }
        /// <summary>
        /// Builds a new element tree on each call. Sections A to F get lettered headers, followed
        /// by notes, declarations, suitability, the next-check notice, signatures and the
        /// personal-data block, all at ContentAvailableWidth with spacers between them.
        /// </summary>
        private Div GetReportContent()
        {
            Div content = new Div()
                .SetWidth(ContentAvailableWidth).SetMaxWidth(ContentAvailableWidth)
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(NO_BORDER)
                ;

            content.Add(GetSezioneHeader("A", StringResources.fieldset_label_dati_identificativi, ContentAvailableWidth));
            content.Add(GetDatiIdentificativiBlock(DataSet, ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            content.Add(GetSezioneHeader("B", StringResources.fieldset_label_documentazione_tecnica_a_corredo, ContentAvailableWidth));
            content.Add(GetDocumentazioneTecnicaBlock(DataSet, ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            content.Add(GetSezioneHeader("C", StringResources.fieldset_label_trattamento_dell_acqua, ContentAvailableWidth));
            content.Add(GetTrattamentoAcquaBlock(DataSet, ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            content.Add(GetSezioneHeader("D", StringResources.fieldset_label_controllo_dell_impianto, ContentAvailableWidth));
            content.Add(GetControlloImpiantoTermicoBlock(DataSet, ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            content.Add(GetSezioneControlloGeneratoreHeader("E", StringResources.fieldset_label_controllo_e_verifica_energetica_del_gruppo_termico, "GT", 0, ContentAvailableWidth));
            content.Add(GetControlloGruppoTermicoBlock(DataSet, ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            content.Add(GetSezioneHeader("F", StringResources.fieldset_label_interventi_di_miglioramento_energetico, ContentAvailableWidth));
            content.Add(GetCheckListTermicoBlock(DataSet, ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            content.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni, DataSet.Raccomandazioni, DataSet.Prescrizioni, ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            content.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            content.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            content.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            content.Add(GetInfoControlloFirmeBlock(DataSet, ContentAvailableWidth));
            content.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
            content.Add(GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, ContentAvailableWidth));
            return content;
        }

    }
}
