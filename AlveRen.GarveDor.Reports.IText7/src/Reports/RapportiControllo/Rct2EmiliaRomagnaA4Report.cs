/*
 * Produces the Rct2 control report, with climate-system and chiller sections, as an A4 PDF byte
 * array. GetReport measures one header, adds its height to the top margin, and counts pages by
 * laying out a throwaway copy of the body from GetReportContent. It then lays out a fresh copy
 * into the real document while a page-start handler stamps the header with "page N of total" on
 * each page. PageCount is the state passed from the counting pass to the handler, so it must be
 * filled before the handler runs.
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
	public class Rct2EmiliaRomagnaA4Report : RctA4ReportBase
	{
		public static PageSize PageSize = PageSize.A4;

		/// <summary>
		/// Side margins alone decide this width: 595 minus 15 and 15 gives 565 points by default,
		/// and it stays fixed when Top grows.
		/// </summary>
		public float ContentAvailableWidth => PageSize.GetWidth() - EffectiveMargins.Left - EffectiveMargins.Right;
		public float ContentAvailableHeight => PageSize.GetHeight() - EffectiveMargins.Top - EffectiveMargins.Bottom;
		/// <summary>
		/// Filled by the counting pass in GetReport and read by the handler for every header's
		/// total.
		/// </summary>
		public int PageCount { get; protected set; }
		public RapportoControlloReportDataSet DataSet { get; set; }

		/// <summary>
		/// Default margins in points, common to every instance.
		/// </summary>
		public static PageMargins PageMargins = new PageMargins() { Top = 15, Right = 15, Bottom = 15, Left = 15 };
		/// <summary>
		/// Separate object per report, so adding the header height to Top in GetReport does not
		/// touch the static defaults.
		/// </summary>
		public PageMargins EffectiveMargins { get; protected set; } = new PageMargins() { Top = PageMargins.Top, Right = PageMargins.Right, Bottom = PageMargins.Bottom, Left = PageMargins.Left };

		public Rct2EmiliaRomagnaA4Report(RapportoControlloReportDataSet dataSet)
		{
			// A null data set is refused up front because every block reads from it.
			DataSet =  dataSet ?? throw new ArgumentNullException(nameof(dataSet));
		}

		/// <summary>
		/// Writes the PDF into a memory stream and returns its contents. Margins must be final
		/// before counting, and the count before the handler is attached.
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

				// Built only to measure its height, so page numbers 1 of 1 are passed.
				Table headerTable = GetHeaderTable(1, 1);
				// Reserves room for the header: a 50-point header raises Top from 15 to 65 points.
				EffectiveMargins.Top += RenderHelper.GetRenderedHeight(headerTable, new iText.Layout.Renderer.DocumentRenderer(document), PageSize);
				document.SetMargins(EffectiveMargins.Top, EffectiveMargins.Right, EffectiveMargins.Bottom, EffectiveMargins.Left);

				// Counts pages on its own copy of the body; the copy added to the document is
				// built separately below.
				PageCount = PdfDocumentHelper.GetPageCount(PageSize, EffectiveMargins, GetReportContent());

				// Attached after the count so every header gets the final total.
				pdfDocument.AddEventHandler("StartPdfPage", new PageStartEventHandler(document, this));
				
				
				document.Add(GetReportContent());

				// The layout document is closed first so the PDF is fully written before its bytes
				// are copied out of the stream.
				document.Close();

				pdfDocument.Close();
				pdfWriter.Close();

				reportBytes = memoryStream.ToArray();

				memoryStream.Close();
			}

			return reportBytes;
		}

		/// <summary>
		/// Fixes the shared header builder to the Rct2 report type, this data set and the content
		/// width.
		/// </summary>
		private Table GetHeaderTable(int currentPage = 1, int pageCount = 1) => GetHeaderTable(RapportoControlloTipoValues.Rct2.Value, DataSet, currentPage, pageCount, this.ContentAvailableWidth);

		/// <summary>
		/// Lettered sections A through F (heading plus block), then the closing declaration,
		/// suitability, signature and personal-data blocks, with a 2-unit spacer after every block
		/// except the last. A new Div is returned on each call, giving each layout pass its own
		/// tree.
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
			divReportContent.Add(GetControlloImpiantoClimaBlock(this.DataSet, this.ContentAvailableWidth));
			divReportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));


			// Section E title is a literal string, passed with label GF and index 0 to the
			// generator heading.
			divReportContent.Add(GetSezioneControlloGeneratoreHeader("E", "CONTROLLO E VERIFICA ENERGETICA DEL GRUPPO FRIGO", "GF", 0, this.ContentAvailableWidth));
			divReportContent.Add(GetControlloGruppoFrigoBlock(this.DataSet, this.ContentAvailableWidth));
			divReportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

			divReportContent.Add(GetSezioneHeader("F", StringResources.fieldset_label_interventi_di_miglioramento_energetico, this.ContentAvailableWidth));
			divReportContent.Add(GetCheckListClimaBlock(this.DataSet, this.ContentAvailableWidth));
			divReportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

			// Remaining blocks are given individual data-set fields or only the width.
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
		/// Page-start handler that writes the header on each page, counting pages itself.
		/// </summary>
		private class PageStartEventHandler : iText.Kernel.Events.IEventHandler
		{
			protected iText.Layout.Document document;
			protected Rct2EmiliaRomagnaA4Report reportInstance;
			/// <summary>
			/// Incremented after each header is drawn, so page N gets N as its number.
			/// </summary>
			protected int currentPage = 1;

			public PageStartEventHandler(iText.Layout.Document document, Rct2EmiliaRomagnaA4Report reportInstance)
			{
				this.document = document;
				this.reportInstance = reportInstance;
			}

			public void HandleEvent(iText.Kernel.Events.Event currentEvent)
			{
				iText.Kernel.Events.PdfDocumentEvent docEvent = (iText.Kernel.Events.PdfDocumentEvent)currentEvent;
				iText.Kernel.Pdf.PdfDocument pdfDoc = docEvent.GetDocument();
				var page = docEvent.GetPage();
				// New content stream placed ahead of the page's existing streams, so the header
				// lies underneath the body content.
				iText.Kernel.Pdf.Canvas.PdfCanvas pdfCanvas = new iText.Kernel.Pdf.Canvas.PdfCanvas(
					page.NewContentStreamBefore(), page.GetResources(), pdfDoc);
				Rectangle pageSize = pdfDoc.GetDefaultPageSize();

				// A new table per page, carrying the current number and the total from the
				// counting pass.
				Table headerTable = reportInstance.GetHeaderTable(currentPage, reportInstance.PageCount);
				float renderedHeight = RenderHelper.GetRenderedHeight(headerTable, new iText.Layout.Renderer.DocumentRenderer(document), PageSize.A4);
				float width = pageSize.GetWidth() - document.GetRightMargin() - document.GetLeftMargin();
				float x = pageSize.GetX() + document.GetLeftMargin();
				// Bottom of the header rectangle aligns with the top margin, so with Top 65 on an
				// 842-point page a 50-point header fills 777 to 827, below the original 15-point
				// margin.
				float y2 = pageSize.GetTop() - document.GetTopMargin();
				Rectangle rectangle = new Rectangle(x, y2, width, renderedHeight);

				iText.Layout.Canvas canvas = new iText.Layout.Canvas(pdfCanvas, rectangle)
					.Add(headerTable);

				// Flushes the header to the page before the counter advances.
				canvas.Close();

				currentPage++;
			}
		}
	}

}
