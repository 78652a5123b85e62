/*
 * Renders a control report of type Rct2 as an A4 PDF and returns its bytes. GetReport first
 * measures the header table and grows the top margin by that height. It then lays out the body
 * built by GetReportContent twice: once through PdfDocumentHelper to learn the page count, and
 * once into the real document. A nested handler, registered for page starts after the count is
 * known, draws the header on each page with the running page number and that total. Header, body
 * and spacers all share ContentAvailableWidth, so they line up.
 */
using AlveRen.Domain.SeedWork.Enumerations;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Reports.IText7.Resources;
using AlveRen.GarveDor.Domain.Reports;
using iText.Kernel.Geom;
using iText.Kernel.Pdf.Canvas;
using iText.Layout.Borders;
using iText.Layout.Element;
using System;
using System.IO;
using App.Garvedor.Domain;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public class Rct1VenetoA4Report : RctA4ReportBase
	{
		public static PageSize PageSize = PageSize.A4;

		/// <summary>
		/// Width between the side margins, used for the body and the header; with the defaults it
		/// is 595 - 15 - 15 = 565 points. Only Left and Right feed it, so growing the top margin in
		/// GetReport leaves it unchanged.
		/// </summary>
		public float ContentAvailableWidth => PageSize.GetWidth() - EffectiveMargins.Left - EffectiveMargins.Right;
		public float ContentAvailableHeight => PageSize.GetHeight() - EffectiveMargins.Top - EffectiveMargins.Bottom;
		/// <summary>
		/// Total pages found by the measuring pass in GetReport; the page handler prints it in
		/// every header, so it is set before the handler is registered.
		/// </summary>
		public int PageCount { get; protected set; }
		public RapportoControlloReportDataSet DataSet { get; set; }

		/// <summary>
		/// Default margins in points, shared by every instance.
		/// </summary>
		public static PageMargins PageMargins = new PageMargins() { Top = 15, Right = 15, Bottom = 15, Left = 15 };
		/// <summary>
		/// Per-instance copy of the defaults: GetReport adds the header height to Top here, and
		/// because this is a separate object the static PageMargins keep their 15-point values.
		/// </summary>
		public PageMargins EffectiveMargins { get; protected set; } = new PageMargins() { Top = PageMargins.Top, Right = PageMargins.Right, Bottom = PageMargins.Bottom, Left = PageMargins.Left };

        public Rct1VenetoA4Report(RapportoControlloReportDataSet dataSet)
		{
			// Rejects a null data set at construction, since every content block reads from it.
			DataSet =  dataSet ?? throw new ArgumentNullException(nameof(dataSet));
		}

		/// <summary>
		/// Builds the whole PDF in memory and returns its bytes; the steps run in this order
		/// because the margins feed the page count and the count feeds the headers.
		/// </summary>
		public byte[] GetReport()
		{
			byte[] reportBytes = Array.Empty<byte>();

			using (MemoryStream memoryStream = new MemoryStream())
			{
				iText.Kernel.Pdf.PdfWriter pdfWriter = new iText.Kernel.Pdf.PdfWriter(memoryStream);

				iText.Kernel.Pdf.PdfDocument pdfDocument = new iText.Kernel.Pdf.PdfDocument(pdfWriter);

				//https://itextpdf.com/en/resources/examples/itext-7/header-and-footer
				iText.Layout.Document document = new iText.Layout.Document(pdfDocument, PageSize);

				// Page numbers 1 of 1 are enough here, because this table is only measured and
				// never drawn.
				Table headerTable = GetHeaderTable(1, 1);
				// Pushes the body below the header band; a 60-point header makes Top 75, so
				// content starts 75 points below the page top.
				EffectiveMargins.Top += RenderHelper.GetRenderedHeight(headerTable, new iText.Layout.Renderer.DocumentRenderer(document), PageSize);
				document.SetMargins(EffectiveMargins.Top, EffectiveMargins.Right, EffectiveMargins.Bottom, EffectiveMargins.Left);

				// This measuring pass gets its own content tree from GetReportContent, and the
				// real layout below builds another.
				PageCount = PdfDocumentHelper.GetPageCount(PageSize, EffectiveMargins, GetReportContent());

				pdfDocument.AddEventHandler("StartPdfPage", new PageStartEventHandler(document, this));
				
				
				document.Add(GetReportContent());

				// Closing the layout document finishes layout and writes the PDF; the stream is
				// read only after the closes, so the bytes are complete.
				document.Close();

				pdfDocument.Close();
				pdfWriter.Close();

				reportBytes = memoryStream.ToArray();

				memoryStream.Close();
			}

			return reportBytes;
		}

		/// <summary>
		/// Binds the shared header builder to the Rct1 report type, this data set and the content
		/// width.
		/// </summary>
		private Table GetHeaderTable(int currentPage = 1, int pageCount = 1) => GetHeaderTable(RapportoControlloTipoValues.Rct1.Value, DataSet, currentPage, pageCount, this.ContentAvailableWidth);

		/// <summary>
		/// Assembles the body: lettered sections A to F, each a heading plus its block, then the
		/// unlettered closing blocks, with a 2-unit spacer after every block but the last. Each
		/// call returns a new Div, which the two layout passes in GetReport rely on.
		/// </summary>
		private Div GetReportContent( )
		{
			Div divReportContent = new Div()
			.SetWidth(ContentAvailableWidth)
			.SetMaxWidth(ContentAvailableWidth)
			.SetMargin(0)
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER);


			divReportContent.Add(GetSezioneHeader("A", StringResources.fieldset_label_dati_identificativi, this.ContentAvailableWidth));
			divReportContent.Add(GetDatiIdentificativiBlock(this.DataSet, this.ContentAvailableWidth));
			divReportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

			divReportContent.Add(GetSezioneHeader("B", StringResources.fieldset_label_documentazione_tecnica_a_corredo, this.ContentAvailableWidth));
			divReportContent.Add(GetDocumentazioneTecnicaBlock(this.DataSet, this.ContentAvailableWidth));
			divReportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

			divReportContent.Add(GetSezioneHeader("C", StringResources.fieldset_label_trattamento_dell_acqua, this.ContentAvailableWidth));
			divReportContent.Add(GetTrattamentoAcquaBlock(this.DataSet, this.ContentAvailableWidth));
			divReportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

			
			divReportContent.Add(GetSezioneHeader("D", StringResources.fieldset_label_controllo_dell_impianto, this.ContentAvailableWidth));
			divReportContent.Add(GetControlloImpiantoTermicoBlock(this.DataSet, this.ContentAvailableWidth));
			divReportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));


			// Section E uses the generator heading, with label GT and index 0, instead of the
			// plain section heading.
			divReportContent.Add(GetSezioneControlloGeneratoreHeader("E", StringResources.fieldset_label_controllo_e_verifica_energetica_del_gruppo_termico, "GT", 0, this.ContentAvailableWidth));
			divReportContent.Add(GetControlloGruppoTermicoBlock(this.DataSet, this.ContentAvailableWidth));
			divReportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));
			
			divReportContent.Add(GetSezioneHeader("F", StringResources.fieldset_label_interventi_di_miglioramento_energetico, this.ContentAvailableWidth));
			divReportContent.Add(GetCheckListTermicoBlock(this.DataSet, this.ContentAvailableWidth));
			divReportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

			// From here on the blocks take single fields of the data set, or only the width,
			// rather than the whole data set.
			divReportContent.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(this.DataSet.Osservazioni, this.DataSet.Raccomandazioni, this.DataSet.Prescrizioni, ContentAvailableWidth));
			divReportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

			divReportContent.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));
			divReportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

			divReportContent.Add(GetIdoneitaFunzionamentoImpianto(this.DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));
			divReportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

			divReportContent.Add(GetTecnicoDeclinaResponsabilitaBlock(this.DataSet.DataProssimoControllo, ContentAvailableWidth));
			divReportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

			divReportContent.Add(GetInfoControlloFirmeBlock(this.DataSet, ContentAvailableWidth));
			divReportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));


			divReportContent.Add(GetTrattamentoDatiPersonaliBlock(this.DataSet.FirmaCliente, ContentAvailableWidth));

			return divReportContent;
		}


		/// <summary>
		/// Draws the header on each new page and keeps its own page counter across events.
		/// </summary>
		private class PageStartEventHandler : iText.Kernel.Events.IEventHandler
		{
			protected iText.Layout.Document document;
			protected Rct1VenetoA4Report reportInstance;
			/// <summary>
			/// Starts at 1 and advances after each header is drawn, so the Nth page-start event
			/// prints page N.
			/// </summary>
			protected int currentPage = 1;

			public PageStartEventHandler(iText.Layout.Document document, Rct1VenetoA4Report reportInstance)
			{
				this.document = document;
				this.reportInstance = reportInstance;
			}

			public void HandleEvent(iText.Kernel.Events.Event currentEvent)
			{
				iText.Kernel.Events.PdfDocumentEvent docEvent = (iText.Kernel.Events.PdfDocumentEvent)currentEvent;
				iText.Kernel.Pdf.PdfDocument pdfDoc = docEvent.GetDocument();
				var page = docEvent.GetPage();
				// Uses a content stream inserted before the page's existing content, so the header
				// is drawn beneath anything the body places on the page.
				iText.Kernel.Pdf.Canvas.PdfCanvas pdfCanvas = new iText.Kernel.Pdf.Canvas.PdfCanvas(
					page.NewContentStreamBefore(), page.GetResources(), pdfDoc);
				Rectangle pageSize = pdfDoc.GetDefaultPageSize();

				// Rebuilt for each page so it can show the current page number out of the
				// precomputed total.
				Table headerTable = reportInstance.GetHeaderTable(currentPage, reportInstance.PageCount);
				float renderedHeight = RenderHelper.GetRenderedHeight(headerTable, new iText.Layout.Renderer.DocumentRenderer(document), PageSize.A4);
				float width = pageSize.GetWidth() - document.GetRightMargin() - document.GetLeftMargin();
				float x = pageSize.GetX() + document.GetLeftMargin();
				// The header's bottom edge sits at the body's top margin, so it fills the band
				// that the margin reserved. On an 842-point page with Top 75 and a 60-point header
				// it spans 767 to 827, leaving the original 15 points above.
				float y2 = pageSize.GetTop() - document.GetTopMargin();
				Rectangle rectangle = new Rectangle(x, y2, width, renderedHeight);

				iText.Layout.Canvas canvas = new iText.Layout.Canvas(pdfCanvas, rectangle)
					.Add(headerTable);

				// Closing the canvas flushes the header onto the page before the counter moves on.
				canvas.Close();

				currentPage++;
			}
		}
	}
}
