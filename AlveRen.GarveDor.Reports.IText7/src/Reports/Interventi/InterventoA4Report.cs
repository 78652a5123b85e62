/*
 * Produces a multi-page A4 PDF work report from an InterventoReportDataSet with iText 7 and
 * returns its bytes. GetReport first lays out a page-1-of-1 header to measure its height and
 * pushes the top margin down by that amount. It then lays out the body once through
 * PdfDocumentHelper.GetPageCount to learn the number of pages. Next it registers
 * PageStartEventHandler, which draws a header with the real page number into the reserved band of
 * each new page, and adds a freshly built body. The body is a stack of bordered blocks from the
 * private Get...Block methods and shared helpers, separated by 4-point spacers and sized from
 * ContentAvailableWidth.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using iText.Kernel.Events;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Layout;
using iText.Layout.Element;
using iText.Layout.Properties;
using iText.Layout.Renderer;
using iText.Layout.Borders;
using AlveRen.GarveDor.Reports.IText7.Resources;
using AlveRen.GarveDor.Domain.Reports;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.Parsing;
using App.Garvedor.Domain.Reports;

namespace AlveRen.GarveDor.Reports.IText7.Reports.Interventi {
	/// <summary>
	/// Each instance holds one data set and one options object. GetReport writes EffectiveMargins
	/// and PageCount on the instance, and the header handler reads them back while the document is
	/// laid out.
	/// </summary>
	public class InterventoA4Report {
		/// <summary>
		/// Static and writable, so a change affects every instance. GetReport passes it to the
		/// Document and to the page count pass, while the header handler measures with PageSize.A4
		/// directly.
		/// </summary>
		public static PageSize PageSize = PageSize.A4;

		/// <summary>
		/// Base margins in points. EffectiveMargins copies these values when an instance is
		/// created, so later edits here reach only instances created afterwards. GetReport always
		/// recomputes the effective top as this Top plus the header height.
		/// </summary>
		public static PageMargins PageMargins = new PageMargins() {
			Top = 25f,
			Right = 15f,
			Bottom = 20f,
			Left = 15f,
		};

		/// <summary>
		/// Default options taken by the one-argument constructor. DisplayCodiceArticolo is passed
		/// to the righi table, and DisplayCostiDipendenti decides whether the employee cost block
		/// appears.
		/// </summary>
		public static readonly InterventoReportOptions OptionsDefault = new InterventoReportOptions() {
			DisplayCodiceArticolo = true,

			DisplayGrigliaRighi = true,
			DisplayCostiDipendenti = true,
			DisplayAcconti = true,
		};

		/// <summary>
		/// Width between the left and right effective margins. With A4 (595 points wide) and
		/// 15-point side margins it is 595 - 15 - 15 = 565, and every block width in the body and
		/// header is derived from it.
		/// </summary>
		public float ContentAvailableWidth {
			get {
				return PageSize.GetWidth() - EffectiveMargins.Left - EffectiveMargins.Right;
			}
		}

		/// <summary>
		/// EffectiveMargins.Top is set to the top margin plus the header height inside GetReport,
		/// so this value shrinks once the report has been built.
		/// </summary>
		public float ContentAvailableHeight {
			get {
				// On A4 (842 points high) this is 842 - 25 - 20 = 797 before GetReport runs, and
				// 797 minus the measured header height afterwards.
				return PageSize.GetHeight() - EffectiveMargins.Top - EffectiveMargins.Bottom;
			}
		}

		/// <summary>
		/// Total pages, set by GetReport before the header handler is registered. The handler
		/// prints it as the total in every page header, so it must hold the right value before
		/// content is added.
		/// </summary>
		public int PageCount { get; protected set; }

		public InterventoReportDataSet DataSet { get; set; }
		public InterventoReportOptions Options { get; set; }

		/// <summary>
		/// Per-instance margins handed to the iText Document. Only Top is changed, by GetReport.
		/// Left and Right feed ContentAvailableWidth and the header placement.
		/// </summary>
		public PageMargins EffectiveMargins { get; protected set; } = new PageMargins() {
			Top = PageMargins.Top,
			Right = PageMargins.Right,
			Bottom = PageMargins.Bottom,
			Left = PageMargins.Left,
		};

		/// <summary>
		/// Rejects a null data set, and Options starts as OptionsDefault.
		/// </summary>
		public InterventoA4Report(InterventoReportDataSet dataSet) {
			DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));

			Options = OptionsDefault;
		}

		/// <summary>
		/// Chains to the first constructor, so a null data set is rejected before a null options
		/// object is checked.
		/// </summary>
		public InterventoA4Report(InterventoReportDataSet dataSet, InterventoReportOptions options) : this(dataSet) {
			Options = options ?? throw new ArgumentNullException(nameof(options));
		}

		/// <summary>
		/// Draws the page header at the start of each page. currentPage starts at 1 and grows by
		/// one for each START_PAGE event, so the printed numbers follow the order in which pages
		/// are started.
		/// </summary>
		private class PageStartEventHandler : IEventHandler {
			protected Document document;
			protected InterventoA4Report reportInstance;
			protected int currentPage = 1;

			public PageStartEventHandler(Document document, InterventoA4Report reportInstance) {
				this.document = document;
				this.reportInstance = reportInstance;
			}

			/// <summary>
			/// Casts without checking, so it expects only PdfDocumentEvent instances, as registered
			/// for START_PAGE in GetReport.
			/// </summary>
			public void HandleEvent(Event currentEvent) {
				var docEvent = (PdfDocumentEvent)currentEvent;
				var pdfDoc = docEvent.GetDocument();
				var page = docEvent.GetPage();

				// Writes into a new content stream placed before the page's own content, so the
				// header is painted first and anything the body draws on that page lies over it.
				var canvas = new PdfCanvas(page.NewContentStreamBefore(), page.GetResources(), pdfDoc);
				var pageSize = pdfDoc.GetDefaultPageSize();
				// Built with the live page number and reportInstance.PageCount, so each page gets
				// its own header table.
				var header = reportInstance.GetHeaderTable(currentPage, reportInstance.PageCount);

				// Measured again for this page, using PageSize.A4 rather than the report's
				// PageSize field.
				var headerRenderingHeight = RenderHelper.GetRenderedHeight(header, new DocumentRenderer(document), PageSize.A4);

				// Side margins come from the Document, which holds EffectiveMargins, so the header
				// is exactly as wide as the body.
				var availableWidth = pageSize.GetWidth() - document.GetRightMargin() - document.GetLeftMargin();
				var left = pageSize.GetX() + document.GetLeftMargin();
				// The Document top margin is EffectiveMargins.Top, that is 25 plus the header
				// height h. The rectangle's bottom therefore sits at top - 25 - h, and being h
				// tall it reaches up to top - 25, which is exactly the band GetReport reserved
				// above the body. On A4 with h = 80 the header spans y = 737 to 817.
				var y = pageSize.GetTop() - document.GetTopMargin();
				var rectangle = new Rectangle(left, y, availableWidth, headerRenderingHeight);
				// Canvas lays the table out inside the rectangle, and Close finishes drawing on
				// this page before the next page starts.
				new Canvas(canvas, rectangle)
					.Add(header)
					.Close();

				// Advanced only after drawing, so the first page prints 1.
				currentPage++;
			}
		}

		/// <summary>
		/// Returns the finished PDF bytes. If any step throws, the catch block discards the
		/// exception and the initial empty array is returned instead.
		/// </summary>
		public byte[] GetReport() {
			var report = new byte[0];

			try {
				using (var ms = new MemoryStream()) {
					// Initialize PDF writer
					var writer = new PdfWriter(ms);

					// Initialize PDF document
					var pdf = new PdfDocument(writer);

					// Initialize document
					var document = new Document(pdf, PageSize);

					// The header is laid out with page 1 of 1 only to measure its height. Real
					// page numbers do not exist yet, because PageCount is computed later from the
					// margins this height sets.
					var testHeaderTable = GetHeaderTable(1, 1);
					var headerHeight = RenderHelper.GetRenderedHeight(testHeaderTable, new DocumentRenderer(document), PageSize);
					// Pushes the body down by the header height so body content starts below the
					// band where PageStartEventHandler draws. The value is recomputed from the
					// static base on each call, so calling GetReport twice does not add the height
					// twice.
					EffectiveMargins.Top = PageMargins.Top + headerHeight;

					// Must run before the page count pass and before any content is added, because
					// both lay out the body inside these margins.
					document.SetMargins(EffectiveMargins.Top, EffectiveMargins.Right, EffectiveMargins.Bottom, EffectiveMargins.Left);

					// A separate body tree is built and laid out here only to count pages under
					// the same margins. The result must be in place before the handler is added,
					// because the first header reads it. The real body is a second
					// GetReportContent tree, so both builds must yield the same layout for the
					// count to match the pages actually produced.
					PageCount = PdfDocumentHelper.GetPageCount(PageSize, EffectiveMargins, GetReportContent());

					// Add header handler
					pdf.AddEventHandler(PdfDocumentEvent.START_PAGE, new PageStartEventHandler(document, this));

					// Add content
					document.Add(GetReportContent());

					// Close the document
					document.Close();
					// Close the docstream
					pdf.Close();
					// Close the writer
					writer.Close();

					// Read after the document, PDF and writer are all closed, so the stream holds
					// the complete file. MemoryStream.ToArray still returns the bytes once the
					// stream is closed.
					report = ms.ToArray();

					ms.Close();
				}
			}
			catch (Exception) {

			}

			return report;
		}
		/// <summary>
		/// Builds the whole body as one Div of width ContentAvailableWidth. Blocks come in a fixed
		/// order: customer data, notes, appliance data, the optional righi and employee cost
		/// tables, cost summary, payment state, plant state, personal data consent with the
		/// customer signature, and the signature row. A 4-point spacer follows each block except
		/// the last.
		/// </summary>
		private Div GetReportContent() {
			var contentDiv = new Div()
			.SetWidth(ContentAvailableWidth)
			.SetMaxWidth(ContentAvailableWidth)
			.SetMargin(0)
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER);

			// halfAvailableWidth is the full width less 8, matching the 4-point left and right
			// padding of the bordered wrappers below. With 565 available, the inner blocks get
			// 557.
			var halfAvailableWidth = ContentAvailableWidth - 8;
			// Each bordered wrapper first clears the border and then sets a 0.5-point solid one.
			// Padding is 4 points on the left, right and bottom, and 0 on top.
			contentDiv.Add(new Div()
				.Add(GetAnagraficaClienteBlock(DataSet.Intervento, halfAvailableWidth))
				.SetWidth(ContentAvailableWidth)
				.SetMaxWidth(ContentAvailableWidth)
				.SetMargin(0)
				.SetPadding(0)
				.SetPaddingBottom(4)
				.SetPaddingRight(4)
				.SetPaddingLeft(4)
				.SetBorder(Border.NO_BORDER)
				.SetBorder(new SolidBorder(.5f))
			);

			contentDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 4));

			// The motivoChiamata parameter of the notes block is filled from AnomaliaRiscontrata,
			// and the works description is filled from deslav.
			contentDiv.Add(new Div()
				.Add(GetAnnotazioniBlock(DataSet.Intervento.TipoIntervento, DataSet.Intervento.AnomaliaRiscontrata, DataSet.Intervento.Annotazioni, DataSet.Intervento.deslav, halfAvailableWidth))
				.SetWidth(ContentAvailableWidth)
				.SetMaxWidth(ContentAvailableWidth)
				.SetMargin(0)
				.SetPadding(0)
				.SetPaddingBottom(4)
				.SetPaddingRight(4)
				.SetPaddingLeft(4)
				.SetBorder(Border.NO_BORDER)
				.SetBorder(new SolidBorder(.5f))
			);

			contentDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 4));

			// A missing Macchina is replaced by an empty object, so the appliance block still
			// renders, with blank fields.
			contentDiv.Add(new Div()
				.Add(GetDatiApparecchioBlock((DataSet.Macchina ?? new()), halfAvailableWidth))
				.SetWidth(ContentAvailableWidth)
				.SetMaxWidth(ContentAvailableWidth)
				.SetMargin(0)
				.SetPadding(0)
				.SetPaddingBottom(4)
				.SetPaddingRight(4)
				.SetPaddingLeft(4)
				.SetBorder(Border.NO_BORDER)
				.SetBorder(new SolidBorder(.5f))
			);

			contentDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 4));

			// The null-conditional Count yields null for a missing list, and null > 0 is false, so
			// the table is skipped both for a null Righi and for an empty one.
			if (DataSet.Righi?.Count > 0) {
				contentDiv.Add(
					Helpers.DocVenditaHelper.A4.GetRighiBlock(
						DataSet.Righi.Select(x => {
							// Fields are coalesced to empty text before parsing, so null values
							// reach the parser as empty strings.
							double originalQuantita = Domain.Helpers.ParseHelper.ParseDoubleOrDefault(x.quantita ?? "");
							double prezzo = Domain.Helpers.ParseHelper.ParseDoubleOrDefault(x.Importo ?? "");
							double sconto = Domain.Helpers.ParseHelper.ParseDoubleOrDefault(x.Sconto ?? "");

							// The discount is clamped to 0..100 and turned into a multiplier.
							// Sconto 20 gives (100 - 20) / 100 = 0.8, sconto 150 gives 0, and a
							// negative sconto gives 1.
							var multiplePiecesDiscount = (100.0 - Math.Clamp(sconto, 0.0, 100.0)) / 100.0;

							// Negative quantities count as zero, so such a line adds nothing to
							// PrezzoScontato.
							originalQuantita = originalQuantita < 0.0 ? 0.0 : originalQuantita;

							// Line total after discount. For example, prezzo 10, quantity 3 and
							// sconto 20 give 10 * 3 * 0.8 = 24.
							double prezzoScontato = prezzo * originalQuantita * multiplePiecesDiscount;

							// PercentualeSconto keeps the parsed value without the clamp applied
							// above. The (int) casts on IVA, IDArticolo and Idiva drop any
							// fraction, so 22.9 becomes 22.
							return new AlveRen.GarveDor.Domain.Types.DocumentiCommerciali.DocumentiVendita.DocumentoVenditaRigoLean() {
								Id = x.Id,
								Codice = x.ricambio ?? "",
								Descrizione = x.DESLAV ?? "",
								UnitaDiMisura = x.UM ?? "",
								Quantita = originalQuantita,
								Prezzo = prezzo,
								PercentualeSconto = sconto,
								PrezzoScontato = prezzoScontato,
								AliquotaIva = (int)(Domain.Helpers.ParseHelper.ParseDoubleOrDefault(x.IVA ?? "")),

								ArticoloId = (int)(Domain.Helpers.ParseHelper.ParseDoubleOrDefault(x.IDArticolo ?? "")),
								CodiceIvaId = (int)(Domain.Helpers.ParseHelper.ParseDoubleOrDefault(x.Idiva ?? "")),
							};
						}).ToList(),
						ContentAvailableWidth,
						Options.DisplayCodiceArticolo,
						StringResources.table_title_descrizione_materiali_ricambi_impiegati
					)
				);

				contentDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 4));
			}

			// The employee cost block needs both the option enabled and at least one entry.
			// Otherwise neither the block nor its spacer is added.
			if (Options.DisplayCostiDipendenti) {
				if (DataSet.CostiDipendenti?.Count > 0) {
					contentDiv.Add(InterventoReportHelper.GetCostiDipendentiBlock(DataSet.CostiDipendenti, ContentAvailableWidth));
					contentDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 4));
				}
			}

			// Always added, whether or not any righi exist.
			contentDiv.Add(GetRiepilogoCostiBlock(DataSet.Intervento, DataSet.Righi, DataSet.CodiciIva, ContentAvailableWidth));

			contentDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 4));

			// The payment state block gets TipoIncasso parsed to an integer. Unlike its
			// neighbours, this wrapper sets no padding.
			contentDiv.Add(new Div()
				.Add(InterventoReportHelper.GetStatoPagamentoBlock(Parser.ParseInt32(DataSet.Intervento.TipoIncasso), halfAvailableWidth))
				.SetWidth(ContentAvailableWidth)
				.SetMaxWidth(ContentAvailableWidth)
				.SetMargin(0)
				.SetBorder(Border.NO_BORDER)
				.SetBorder(new SolidBorder(.5f))
			);

			contentDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 4));

			contentDiv.Add(
				new Div()
				.Add(InterventoReportHelper.GetStatoImpiantoBlock(DataSet.Intervento, halfAvailableWidth))
				.SetWidth(ContentAvailableWidth)
				.SetMaxWidth(ContentAvailableWidth)
				.SetMargin(0)
				.SetPadding(0)
				.SetPaddingBottom(4)
				.SetPaddingRight(4)
				.SetPaddingLeft(4)
				.SetBorder(Border.NO_BORDER)
				.SetBorder(new SolidBorder(.5f))
			);

			contentDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 4));

			// A missing Firme object becomes an empty one, so its signature fields read as null.
			var f = (DataSet.Firme ?? new());
			// Each signature is decoded only when the Base64 check passes. Otherwise an empty
			// array is passed on to the blocks below.
			var customerSignatureByteArray = Domain.Helpers.Base64Helper.IsBase64Encoded(f.FirmaCliente ?? "") ? Convert.FromBase64String(f.FirmaCliente) : [];
			var technicianSignatureByteArray = Domain.Helpers.Base64Helper.IsBase64Encoded(f.FirmaTecnico) ? Convert.FromBase64String(f.FirmaTecnico) : [];

			contentDiv.Add(
				new Div()
				.Add(Helpers.DocumentoHelper.A4.GetTrattamentoDatiPersonaliBlock(customerSignatureByteArray, halfAvailableWidth))
				.SetWidth(ContentAvailableWidth)
				.SetMaxWidth(ContentAvailableWidth)
				.SetMargin(0)
				.SetPadding(0)
				.SetPaddingBottom(4)
				.SetPaddingRight(4)
				.SetPaddingLeft(4)
				.SetBorder(Border.NO_BORDER)
				.SetBorder(new SolidBorder(.5f))
			);

			contentDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 4));


			// The customer signature bytes are used twice: once in the consent block above and
			// once here beside the technician signature.
			contentDiv.Add(Helpers.DocumentoHelper.A4.GetFirmaTecnicoFirmaResponsabileImpiantoBlock(technicianSignatureByteArray, customerSignatureByteArray, ContentAvailableWidth));


			return contentDiv;
		}

		/// <summary>
		/// Two-column table with a 70-point label column and the rest of width for the value. Label
		/// cells have a fixed 12-point height, while value cells have a 12-point minimum, so long
		/// notes wrap and grow the row. The last label is left-aligned and the other three are
		/// right-aligned.
		/// </summary>
		private Table GetAnnotazioniBlock(
			string tipoIntervento,
			string motivoChiamata,
			string annotazioni,
			string descrizoineLavori,
			float width
		) {
			var table = new Table([70, width - 70])
				.SetMargin(0)
				.SetPadding(0)
				.SetBorder(Border.NO_BORDER)
				;

			table.AddCell(new Cell()
				.SetTextAlignment(TextAlignment.RIGHT)
				.Add(new Paragraph(StringResources.field_label_tipo_intervento))
				.SetBold()
				.SetHeight(12)
				.SetFontSize(8)
				.SetBorder(Border.NO_BORDER)
			);

			table.AddCell(new Cell()
				.Add(new Paragraph(tipoIntervento ?? ""))
				.SetTextAlignment(TextAlignment.LEFT)
				.SetFontSize(8)
				.SetBorder(Border.NO_BORDER)
				.SetBorderBottom(new DottedBorder(.5f))
				.SetMinHeight(12.0f)
			);

			table.AddCell(new Cell()
				.SetTextAlignment(TextAlignment.RIGHT)
				.Add(new Paragraph(StringResources.field_label_motivo_chiamata))
				.SetBold()
				.SetHeight(12)
				.SetFontSize(8)
				.SetBorder(Border.NO_BORDER)
			);

			table.AddCell(new Cell()
				.Add(new Paragraph(motivoChiamata ?? ""))
				.SetTextAlignment(TextAlignment.LEFT)
				.SetFontSize(8)
				.SetBorder(Border.NO_BORDER)
				.SetBorderBottom(new DottedBorder(.5f))
				.SetMinHeight(12.0f)
			);

			table.AddCell(new Cell()
				.SetTextAlignment(TextAlignment.RIGHT)
				.Add(new Paragraph(StringResources.field_label_annotazioni))
				.SetBold()
				.SetHeight(12)
				.SetFontSize(8)
				.SetBorder(Border.NO_BORDER)
			);

			table.AddCell(new Cell()
				.Add(new Paragraph(annotazioni ?? ""))
				.SetTextAlignment(TextAlignment.LEFT)
				.SetFontSize(8)
				.SetBorder(Border.NO_BORDER)
				.SetBorderBottom(new DottedBorder(.5f))
				.SetMinHeight(12.0f)
			);

			table.AddCell(new Cell()
				.SetTextAlignment(TextAlignment.LEFT)
				.Add(new Paragraph(StringResources.field_label_descrizione_lavori))
				.SetBold()
				.SetHeight(12)
				.SetFontSize(8)
				.SetBorder(Border.NO_BORDER)
			);

			table.AddCell(new Cell()
				.Add(new Paragraph(descrizoineLavori ?? ""))
				.SetTextAlignment(TextAlignment.LEFT)
				.SetFontSize(8)
				.SetBorder(Border.NO_BORDER)
				.SetBorderBottom(new DottedBorder(.5f))
				.SetMinHeight(12.0f)
			);

			return table;
		}

		/// <summary>
		/// Places the intervention cost table and the totals table side by side in two equal
		/// columns of width / 2. Each child is given the full width, and the totals come from
		/// InterventoReportHelper with the same inputs.
		/// </summary>
		private Table GetRiepilogoCostiBlock(App.Garvedor.Domain.Interventi intervento, IEnumerable<App.Garvedor.Domain.InterventiDettagli> righi, IEnumerable<App.Garvedor.Domain.tbIva> codiciIva, float width) {
			var halfWidthCell = width / 2f;

			var table = new Table([halfWidthCell, halfWidthCell])
			.SetMargin(0)
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			;

			table.AddCell(new Cell()
				.Add(GetCostiInterventoBlock(intervento, righi, codiciIva, width))
				.SetPadding(0)
				.SetBorder(Border.NO_BORDER)
			);

			table.AddCell(new Cell()
				.Add(InterventoReportHelper.GetRiepilogoTotaliBlock(intervento, righi, codiciIva, width))
				.SetPadding(0)
				.SetBorder(Border.NO_BORDER)
			);

			return table;
		}

		/// <summary>
		/// Used both for the one-off height measurement in GetReport and for every page header, so
		/// any change here changes the reserved top band. The outer single-column table holds a
		/// two-column row (company block and document block, each half the content width) and then
		/// an empty 10-point row that leaves a gap above the body.
		/// </summary>
		private Table GetHeaderTable(int currentPage = 1, int pageCount = 1) {
			var halfAvailableWidth = ContentAvailableWidth / 2;

			var table = new Table([ContentAvailableWidth])
			.SetPadding(0)
			.SetMargin(0)
			.SetBorder(Border.NO_BORDER)
			;

			var headerTable = new Table([halfAvailableWidth, halfAvailableWidth])
			.SetPadding(0)
			.SetMargin(0)
			.SetBorder(Border.NO_BORDER)
			;

			headerTable.AddCell(new Cell()
				.Add(DocumentoHelper.A4.GetIntestazioneDittaMinimalBlock(DataSet.Ditta, halfAvailableWidth))
				.SetPadding(0)
				.SetBorder(Border.NO_BORDER)
			);

			headerTable.AddCell(new Cell()
				.Add(GetIntestazioneDocumentoBlock(DataSet, currentPage, pageCount, halfAvailableWidth))
				.SetPadding(0)
				.SetBorder(Border.NO_BORDER)
			);

			table.AddCell(new Cell()
				.Add(headerTable)
				.SetPadding(0)
				.SetBorder(Border.NO_BORDER)
			);

			table.AddCell(new Cell()
				.SetBorder(Border.NO_BORDER)
				.SetMargin(0)
				.SetPadding(0)
				.SetHeight(10)
			);
			return table;
		}

		/// <summary>
		/// Document part of the header: the title with the page counter, then rows of label cells
		/// and dotted-underlined value cells. A null data set, Intervento or Cliente falls back to
		/// an empty object for the i and c fields, but the number cell reads DataSet.Intervento
		/// directly. Each row's column widths add up to width.
		/// </summary>
		private Div GetIntestazioneDocumentoBlock(InterventoReportDataSet dataSet, int currentPage, int pageCount, float width) {
			var i = (dataSet?.Intervento ?? new());
			var c = (dataSet?.Cliente ?? new());

			var div = new Div()
			.SetMargin(0)
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			;

			var t = new Table([width - 100f, 100f])
			.SetMargin(0)
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			;
			// The title and the page counter share one row, and the counter column is fixed at 100
			// points.
			t.AddCell(new Cell()
			.Add(new Paragraph(StringResources.document_title_rapporto_di_intervento_tecnico))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetBold()
			.SetFontSize(12f)
			.SetHeight(16)
			.SetBorder(Border.NO_BORDER)
			);
			// format_pagina_x_di_y receives currentPage and then pageCount. During the measuring
			// call in GetReport both are 1.
			t.AddCell(new Cell()
			.Add(new Paragraph(String.Format(StringResources.format_pagina_x_di_y, currentPage, pageCount)))
			.SetTextAlignment(TextAlignment.RIGHT)
			.SetFontSize(8f)
			.SetHeight(16)
			.SetBorder(Border.NO_BORDER)
			);
			div.Add(t);

			// Labels of 50 and 25 points plus two equal value columns. With width 282.5 (half of
			// 565), each value column is (282.5 - 75) / 2 = 103.75.
			var fourColumnsWidth = (width - 75) / 2;

			t = new Table([50, fourColumnsWidth, 25, fourColumnsWidth])
			.SetMargin(0)
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			;
			t.AddCell(new Cell()
			.Add(new Paragraph(StringResources.field_label_numero))
			.SetTextAlignment(TextAlignment.RIGHT)
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			t.AddCell(new Cell()
			.Add(new Paragraph(DataSet.Intervento.NrRicevuta ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);
			t.AddCell(new Cell()
			.Add(new Paragraph(StringResources.field_label_data))
			.SetTextAlignment(TextAlignment.RIGHT)
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			t.AddCell(new Cell()
			.Add(new Paragraph(i.data ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);
			div.Add(t);

			// Labels of 50, 40 and 40 points leave three equal value columns, each about (282.5 -
			// 130) / 3 = 50.83 wide.
			fourColumnsWidth = (width - (40 + 40 + 50)) / 3;
			t = new Table([50, fourColumnsWidth, 40, fourColumnsWidth, 40, fourColumnsWidth])
			.SetMargin(0)
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			;
			t.AddCell(new Cell()
			.Add(new Paragraph(StringResources.field_label_ora_prevista))
			.SetTextAlignment(TextAlignment.RIGHT)
			.SetBold()
			.SetHeight(12)
			.SetFontSize(8f)
			.SetBorder(Border.NO_BORDER)
			);
			t.AddCell(new Cell()
			.Add(new Paragraph(i.OraData ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);

			t.AddCell(new Cell()
			.Add(new Paragraph(StringResources.field_label_ora_inizio))
			.SetTextAlignment(TextAlignment.RIGHT)
			.SetBold()
			.SetHeight(12)
			.SetFontSize(8f)
			.SetBorder(Border.NO_BORDER)
			);
			t.AddCell(new Cell()
			.Add(new Paragraph(i.oreI1 ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);

			t.AddCell(new Cell()
			.Add(new Paragraph(StringResources.field_label_ora_fine))
			.SetTextAlignment(TextAlignment.RIGHT)
			.SetBold()
			.SetHeight(12)
			.SetFontSize(8f)
			.SetBorder(Border.NO_BORDER)
			);
			t.AddCell(new Cell()
			.Add(new Paragraph(i.oreI2 ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);
			div.Add(t);

			// One 50-point label, with the value column taking the rest.
			var twoColumnsWidth = width - 50;
			t = new Table([50, twoColumnsWidth])
			.SetMargin(0)
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			;
			t.AddCell(new Cell()
			.Add(new Paragraph(StringResources.field_label_richiesto_da))
			.SetTextAlignment(TextAlignment.RIGHT)
			.SetBold()
			.SetHeight(12)
			.SetFontSize(8f)
			.SetBorder(Border.NO_BORDER)
			);
			t.AddCell(new Cell()
			.Add(new Paragraph(c?.Rag_Soc ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);
			div.Add(t);

			fourColumnsWidth = (width - 75) / 2;
			t = new Table([50, fourColumnsWidth, 25, fourColumnsWidth])
			.SetMargin(0)
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			;

			t.AddCell(new Cell()
			.Add(new Paragraph(StringResources.field_label_in_data))
			.SetTextAlignment(TextAlignment.RIGHT)
			.SetBold()
			.SetHeight(12)
			.SetFontSize(8f)
			.SetBorder(Border.NO_BORDER)
			);
			t.AddCell(new Cell()
			.Add(new Paragraph(i.dataChiamata ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);
			t.AddCell(new Cell()
			.Add(new Paragraph(StringResources.field_label_alle_ore))
			.SetTextAlignment(TextAlignment.RIGHT)
			.SetBold()
			.SetHeight(12)
			.SetFontSize(8f)
			.SetBorder(Border.NO_BORDER)
			);
			t.AddCell(new Cell()
			.Add(new Paragraph(i.OraChiamata ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);
			div.Add(t);

			twoColumnsWidth = width - 50;
			t = new Table([50, twoColumnsWidth])
			.SetMargin(0)
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			;
			t.AddCell(new Cell()
			.Add(new Paragraph(StringResources.field_label_tecnico))
			.SetTextAlignment(TextAlignment.RIGHT)
			.SetBold()
			.SetHeight(12)
			.SetFontSize(8f)
			.SetPaddingBottom(0)
			.SetBorder(Border.NO_BORDER)
			);
			t.AddCell(new Cell()
			.Add(new Paragraph(i.Tecnico ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetPaddingBottom(0)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);
			div.Add(t);

			return div;
		}

		/// <summary>
		/// Customer block as a two-column table of nested tables, filled left then right: utente |
		/// cf and p_iva, indirizzo | cap, citta and pr, scala, piano and interno | tel and cell. A
		/// last row spans both columns and holds the contact-type check boxes, the Referente value
		/// and the owner.
		/// </summary>
		private Table GetAnagraficaClienteBlock(App.Garvedor.Domain.Interventi intervento, float width) {
			var halfWidthCell = width / 2f;

			var mainTable = new Table([halfWidthCell, halfWidthCell])
			.SetPadding(0)
			.SetMargin(0)
			.SetBorder(Border.NO_BORDER)
			;

			// halfWidthCell is width / 2, and each nested table's columns are chosen to fill it,
			// here 35 + (halfWidthCell - 35).
			var leftUpperTable = new Table([35f, halfWidthCell - 35])
			.SetMargin(0)
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			;
			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(StringResources.field_label_utente))
			.SetTextAlignment(TextAlignment.RIGHT)
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(intervento?.AnagraficaCliente ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);
			mainTable.AddCell(new Cell()
				.Add(leftUpperTable)
				.SetPadding(0)
				.SetBorder(Border.NO_BORDER)
			);

			// Columns of 25 and 30 points plus two value columns of (halfWidthCell - 55) / 2 fill
			// the half. With width 557, halfWidthCell is 278.5 and each value column is 111.75.
			leftUpperTable = new Table([25, (halfWidthCell - 55) / 2, 30, (halfWidthCell - 55) / 2])
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			;
			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(StringResources.field_label_cf))
			.SetTextAlignment(TextAlignment.RIGHT)
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(intervento?.AnagraficaCodiceFiscale ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);
			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(StringResources.field_label_p_iva))
			.SetTextAlignment(TextAlignment.RIGHT)
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(intervento?.AnagraficaPartitaIva ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);
			mainTable.AddCell(new Cell()
				.Add(leftUpperTable)
				.SetPadding(0)
				.SetBorder(Border.NO_BORDER)
			);

			leftUpperTable = new Table([35f, halfWidthCell - 35])
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			;
			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(StringResources.field_label_indirizzo))
			.SetTextAlignment(TextAlignment.RIGHT)
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			// Street and house number are joined by FormatHelper, and both parts are read
			// null-conditionally.
			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(Domain.Helpers.FormatHelper.FormatViaNumeroCivico(intervento?.AnagraficaIndirizzo, intervento?.AnagraficaNumero)))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);
			mainTable.AddCell(new Cell()
				.Add(leftUpperTable)
				.SetPadding(0)
				.SetBorder(Border.NO_BORDER)
			);

			leftUpperTable = new Table([25, 30, 20, halfWidthCell - 100, 15, 20])
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			;
			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(StringResources.field_label_cap))
			.SetTextAlignment(TextAlignment.RIGHT)
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(intervento.AnagraficaCap ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);

			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(StringResources.field_label_citta))
			.SetTextAlignment(TextAlignment.RIGHT)
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(intervento?.AnagraficaComune ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);

			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(StringResources.field_label_pr))
			.SetTextAlignment(TextAlignment.RIGHT)
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(intervento?.AnagraficaProvincia ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);

			mainTable.AddCell(new Cell()
				.Add(leftUpperTable)
				.SetPadding(0)
				.SetBorder(Border.NO_BORDER)
			);

			// Three 35-point labels leave (halfWidthCell - 105) / 3 for each value, about 57.83
			// with halfWidthCell 278.5.
			var step = (halfWidthCell - 105) / 3f;
			leftUpperTable = new Table([35, step, 35, step, 35, step])
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			;

			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(StringResources.field_label_scala))
			.SetTextAlignment(TextAlignment.RIGHT)
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(intervento?.Scala ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);

			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(StringResources.field_label_piano))
			.SetTextAlignment(TextAlignment.RIGHT)
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(intervento?.Piano ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);

			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(StringResources.field_label_interno))
			.SetTextAlignment(TextAlignment.RIGHT)
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(intervento?.Interno ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);

			mainTable.AddCell(new Cell()
				.Add(leftUpperTable)
				.SetPadding(0)
				.SetBorder(Border.NO_BORDER)
			);

			// Labels of 25 and 20 points leave two equal value columns of (halfWidthCell - 45) /
			// 2, that is 116.75 with halfWidthCell 278.5.
			leftUpperTable = new Table([25, (halfWidthCell - 45) / 2, 20, (halfWidthCell - 45) / 2])
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			;
			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(StringResources.field_label_tel))
			.SetTextAlignment(TextAlignment.RIGHT)
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(intervento?.anagraficaTelefono ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);

			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(StringResources.field_label_cell))
			.SetTextAlignment(TextAlignment.RIGHT)
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(intervento?.anagraficaCellulare ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);

			mainTable.AddCell(new Cell()
				.Add(leftUpperTable)
				.SetPadding(0)
				.SetBorder(Border.NO_BORDER)
			);

			// Spans the whole width. Three 10-point boxes and three 45-point labels take 165
			// points, the owner label takes 40, and two value columns take (width - 205) / 2 each,
			// so 165 + 40 + (width - 205) = width.
			leftUpperTable = new Table([10, 45, 10, 45, 10, 45, (width - 205) / 2, 40, (width - 205) / 2])
			.SetMargin(0)
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			;
			// tipoReferenteInt values 1, 2 and 3 tick the referente, committente and installatore
			// boxes. Any other value leaves all three empty.
			var tipoReferenteInt = Parser.ParseInt32(intervento.TipoReferente ?? "", 1);
			leftUpperTable.AddCell(new Cell()
			.Add(tipoReferenteInt == 1 ? ElementsFactory.GetCheckBoxCheckedImage() : ElementsFactory.GetCheckBoxUncheckedImage())
			.SetTextAlignment(TextAlignment.LEFT)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			leftUpperTable.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.LEFT)
			.Add(new Paragraph(StringResources.field_label_referente))
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			leftUpperTable.AddCell(new Cell()
			.Add(tipoReferenteInt == 2 ? ElementsFactory.GetCheckBoxCheckedImage() : ElementsFactory.GetCheckBoxUncheckedImage())
			.SetTextAlignment(TextAlignment.LEFT)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			leftUpperTable.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.LEFT)
			.Add(new Paragraph(StringResources.field_label_committente))
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			leftUpperTable.AddCell(new Cell()
			.Add(tipoReferenteInt == 3 ? ElementsFactory.GetCheckBoxCheckedImage() : ElementsFactory.GetCheckBoxUncheckedImage())
			.SetTextAlignment(TextAlignment.LEFT)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			leftUpperTable.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.LEFT)
			.Add(new Paragraph(StringResources.field_label_installatore))
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(intervento.Referente ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);
			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(StringResources.field_label_proprietario))
			.SetTextAlignment(TextAlignment.RIGHT)
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			leftUpperTable.AddCell(new Cell()
			.Add(new Paragraph(intervento.Proprietario ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);

			// Cell(1, 2) makes this row span both columns of mainTable.
			mainTable.AddCell(new Cell(1, 2)
				.Add(leftUpperTable)
				.SetPadding(0)
				.SetBorder(Border.NO_BORDER)
			);

			return mainTable;
		}

		/// <summary>
		/// Five-column cost table: label, imponibile, percentuale_iva, importo_iva and importo. The
		/// four numeric columns take a fixed 330 points and the label takes the rest, 235 with
		/// width 565. SetKeepTogether asks iText to move the table to the next page rather than
		/// split it. Header cells keep iText's default cell borders.
		/// </summary>
		private Table GetCostiInterventoBlock(App.Garvedor.Domain.Interventi intervento, IEnumerable<App.Garvedor.Domain.InterventiDettagli> righi, IEnumerable<App.Garvedor.Domain.tbIva> codiciIva, float width) {
			var table = new Table([width - 330, 90f, 60f, 90f, 90f])
			.SetMargin(0)
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new SolidBorder(0.5f))
			.SetKeepTogether(true)
			;

			// Intestazione

			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.LEFT)
			.Add(new Paragraph(StringResources.field_label_costi_intervento))
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(StringResources.field_label_imponibile))
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(StringResources.field_label_percentuale_iva))
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(StringResources.field_label_importo_iva))
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(StringResources.field_label_importo))
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			);

			// importoLavoro and importoChiamata share the intervention IVA rate. The bollino uses
			// its own rate, looked up from codiciIva by IdIvaBollino.
			double iva = Domain.Helpers.ParseHelper.ParseDoubleOrDefault(intervento.IVA ?? "");
			double aliquotaIvaBollino = Helpers.InterventoReportHelper.GetAliquotaIvaBollinoByIdOrDefault(Parser.ParseInt32(intervento.IdIvaBollino, 0), codiciIva);

			double importoLavoro = Domain.Helpers.ParseHelper.ParseDoubleOrDefault(intervento.ImportoLavoro ?? "");
			// For each of the three charges, the parsed amount is printed in the imponibile
			// column, the CalcolaIva result in the importo_iva column and the CalcolaPrezzo result
			// in the importo column. Both calls receive the same arguments.
			double importoLavoroScorporo = Domain.Helpers.CalcoloPrezziHelper.CalcolaPrezzo(importoLavoro, 1, iva, 0, true);
			double importoLavoroScorporoIva = Domain.Helpers.CalcoloPrezziHelper.CalcolaIva(importoLavoro, 1, iva, 0, true);

			double importoChiamata = Domain.Helpers.ParseHelper.ParseDoubleOrDefault(intervento.Importochiamata ?? "");
			double importoChiamataScorporo = Domain.Helpers.CalcoloPrezziHelper.CalcolaPrezzo(importoChiamata, 1, iva, 0, true);
			double importoChiamataScorporoIva = Domain.Helpers.CalcoloPrezziHelper.CalcolaIva(importoChiamata, 1, iva, 0, true);

			double importoBollino = Domain.Helpers.ParseHelper.ParseDoubleOrDefault(intervento.ImportoBollino ?? "");
			double importoBollinoScorporo = Domain.Helpers.CalcoloPrezziHelper.CalcolaPrezzo(importoBollino, 1, aliquotaIvaBollino, 0, true);
			double importoBollinoScorporoIva = Domain.Helpers.CalcoloPrezziHelper.CalcolaIva(importoBollino, 1, aliquotaIvaBollino, 0, true);

			// Righi totals come from three static methods on Interventi, each called with true.
			// They fill the last row: totaleImporto in the imponibile column, totaleIva in the
			// importo_iva column, totaleImportoIva in the importo column, and an empty rate cell.
			double totaleImporto = App.Garvedor.Domain.Interventi.CalcolaTotaleRighi(righi, true);
			double totaleImportoIva = App.Garvedor.Domain.Interventi.CalcolaTotaleRighiIvaInclusa(righi, true);
			double totaleIva = App.Garvedor.Domain.Interventi.CalcolaTotaleIvaRighi(righi, true);

			// Manodopera
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.LEFT)
			.Add(new Paragraph(StringResources.field_label_manodopera))
			.SetFontSize(8f)
			.SetHeight(12)
			);
			// Amounts use the "N" format with FormatUtility.DoubleFormatInfoDefault, which gives
			// group separators and that format info's number of decimal digits.
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(String.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", importoLavoro)))
			.SetFontSize(8f)
			.SetHeight(12)
			);
			// The rate is printed with plain ToString, so it follows the current culture rather
			// than DoubleFormatInfoDefault.
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(iva.ToString()))
			.SetFontSize(8f)
			.SetHeight(12)
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(String.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", importoLavoroScorporoIva)))
			.SetFontSize(8f)
			.SetHeight(12)
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(String.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", importoLavoroScorporo)))
			.SetFontSize(8f)
			.SetHeight(12)
			);

			// Diritto di chiamata
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.LEFT)
			.Add(new Paragraph(StringResources.field_label_diritto_di_chiamata))
			.SetFontSize(8f)
			.SetHeight(12)
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(String.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", importoChiamata)))
			.SetFontSize(8f)
			.SetHeight(12)
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(iva.ToString()))
			.SetFontSize(8f)
			.SetHeight(12)
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(String.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", importoChiamataScorporoIva)))
			.SetFontSize(8f)
			.SetHeight(12)
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(String.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", importoChiamataScorporo)))
			.SetFontSize(8f)
			.SetHeight(12)
			);

			// Bollino CO
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.LEFT)
			.Add(new Paragraph(StringResources.field_label_bollino))
			.SetFontSize(8f)
			.SetHeight(12)
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(String.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", importoBollino)))
			.SetFontSize(8f)
			.SetHeight(12)
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(aliquotaIvaBollino.ToString()))
			.SetFontSize(8f)
			.SetHeight(12)
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(String.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", importoBollinoScorporoIva)))
			.SetFontSize(8f)
			.SetHeight(12)
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(String.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", importoBollinoScorporo)))
			.SetFontSize(8f)
			.SetHeight(12)
			);

			// Voci e ricambi
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.LEFT)
			.Add(new Paragraph(StringResources.table_title_voci_e_ricambi))
			.SetFontSize(8f)
			.SetHeight(12)
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(String.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", totaleImporto)))
			.SetFontSize(8f)
			.SetHeight(12)
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(""))
			.SetFontSize(8f)
			.SetHeight(12)
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(String.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", totaleIva)))
			.SetFontSize(8f)
			.SetHeight(12)
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(String.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", totaleImportoIva)))
			.SetFontSize(8f)
			.SetHeight(12)
			);

			return table;
		}

		/// <summary>
		/// Appliance block: a single-column master table that stacks five rows, each a nested table
		/// sized from width. TipoManutenzione selects the ticked box, the tipologia text, the power
		/// and fuel labels, and whether the tiraggio choice appears. The caller replaces a missing
		/// macchina with an empty object.
		/// </summary>
		private Table GetDatiApparecchioBlock(App.Garvedor.Domain.RapportoControllo macchina, float width) {
			var tipoManutenzioneByte = Parser.ParseByte(macchina.TipoManutenzione ?? "");
			var tecnologiaGeneratoreInt = Parser.ParseInt32(macchina.GruppoTermico ?? "");
			var condensazione = Parser.ParseInt32(macchina.condensazione ?? "");

			var tableMaster = new Table([width])
			.SetPadding(0)
			.SetMargin(0)
			.SetBorder(Border.NO_BORDER)
			;

			// Apparecchio

			Table table = new Table([55, 10, 40, 10, 90, 10, 45, 10, 25, width - 285])
			.SetMargin(0)
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			;
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.LEFT)
			.Add(new Paragraph(StringResources.field_label_apparecchio))
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			// The box order does not follow the values: 1 ticks the first box, 3 the second, 2 the
			// third and 4 the fourth.
			table.AddCell(new Cell()
			.Add(tipoManutenzioneByte == 1 ? ElementsFactory.GetCheckBoxCheckedImage() : ElementsFactory.GetCheckBoxUncheckedImage())
			.SetTextAlignment(TextAlignment.LEFT)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.LEFT)
			.Add(new Paragraph(StringResources.field_option_label_tipo_apparecchio_termico))
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			table.AddCell(new Cell()
			.Add((tipoManutenzioneByte == 3) ? ElementsFactory.GetCheckBoxCheckedImage() : ElementsFactory.GetCheckBoxUncheckedImage())
			.SetTextAlignment(TextAlignment.LEFT)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.LEFT)
			.Add(new Paragraph(StringResources.field_option_label_clima_refrig))
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			table.AddCell(new Cell()
			.Add((tipoManutenzioneByte == 2) ? ElementsFactory.GetCheckBoxCheckedImage() : ElementsFactory.GetCheckBoxUncheckedImage())
			.SetTextAlignment(TextAlignment.LEFT)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.LEFT)
			.Add(new Paragraph(StringResources.field_option_label_tipo_apparecchio_impianto))
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			table.AddCell(new Cell()
			.Add((tipoManutenzioneByte == 4) ? ElementsFactory.GetCheckBoxCheckedImage() : ElementsFactory.GetCheckBoxUncheckedImage())
			.SetTextAlignment(TextAlignment.LEFT)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.LEFT)
			.Add(new Paragraph(StringResources.field_option_label_tipo_apparecchio_altro))
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			// The trailing value cell shows the scambiatore text only when type 4 (the last box)
			// is ticked, and is blank otherwise.
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.LEFT)
			.Add(new Paragraph((tipoManutenzioneByte == 4) ? StringResources.field_option_label_tipo_apparecchio_scambiatore : ""))
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);
			tableMaster.AddCell(new Cell()
			.Add(table)
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			);

			// Labels of 60, 65 and 40 points (165 in all) leave three equal value columns. With
			// width 557, each is about (557 - 165) / 3 = 130.67.
			var sixColumnsWidth = (width - 165) / 3;
			table = new Table([60, sixColumnsWidth, 65, sixColumnsWidth, 40, sixColumnsWidth])
			.SetMargin(0)
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			;
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.LEFT)
			.Add(new Paragraph(StringResources.field_label_targa_impianto))
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			table.AddCell(new Cell()
			.Add(new Paragraph(macchina.Targa ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(StringResources.field_label_codice_impianto))
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			table.AddCell(new Cell()
			.Add(new Paragraph(macchina.CodiceCliente ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);

			var tipologiaText = "";
			// Only types 1 and 3 set tipologiaText, and any other type leaves the cell blank.
			switch (tipoManutenzioneByte) {
				// Termico
				case 1:
					// For type 1, GruppoTermico 7 maps condensazione through the biomass enum, and
					// any other GruppoTermico maps it through the termico enum. A condensazione
					// value that matches no member of the chosen enum gives an empty string.
					// Display names come from the enum members' data annotations through
					// ReflectionHelper.
					if (tecnologiaGeneratoreInt == 7) {
						tipologiaText = condensazione switch {
							(int)(AlveRen.GarveDor.Domain.Aggregates.Macchine.BiomassaTecnologiaGeneratoreValues.Condensazione) => ReflectionHelpers.ReflectionHelper.DataAnnotations.GetEnumDisplayName(AlveRen.GarveDor.Domain.Aggregates.Macchine.BiomassaTecnologiaGeneratoreValues.Condensazione),
							(int)(AlveRen.GarveDor.Domain.Aggregates.Macchine.BiomassaTecnologiaGeneratoreValues.Tradizionale) => ReflectionHelpers.ReflectionHelper.DataAnnotations.GetEnumDisplayName(AlveRen.GarveDor.Domain.Aggregates.Macchine.BiomassaTecnologiaGeneratoreValues.Tradizionale),
							(int)(AlveRen.GarveDor.Domain.Aggregates.Macchine.BiomassaTecnologiaGeneratoreValues.Altro) => ReflectionHelpers.ReflectionHelper.DataAnnotations.GetEnumDisplayName(AlveRen.GarveDor.Domain.Aggregates.Macchine.BiomassaTecnologiaGeneratoreValues.Altro),
							_ => ""
						};
					}
					else {
						tipologiaText = condensazione switch {
							(int)(AlveRen.GarveDor.Domain.Aggregates.Macchine.TermicoTecnologiaGeneratoreValues.CameraStagna) => ReflectionHelpers.ReflectionHelper.DataAnnotations.GetEnumDisplayName(AlveRen.GarveDor.Domain.Aggregates.Macchine.TermicoTecnologiaGeneratoreValues.CameraStagna),
							(int)(AlveRen.GarveDor.Domain.Aggregates.Macchine.TermicoTecnologiaGeneratoreValues.Condensazione) => ReflectionHelpers.ReflectionHelper.DataAnnotations.GetEnumDisplayName(AlveRen.GarveDor.Domain.Aggregates.Macchine.TermicoTecnologiaGeneratoreValues.Condensazione),
							(int)(AlveRen.GarveDor.Domain.Aggregates.Macchine.TermicoTecnologiaGeneratoreValues.CameraAperta) => ReflectionHelpers.ReflectionHelper.DataAnnotations.GetEnumDisplayName(AlveRen.GarveDor.Domain.Aggregates.Macchine.TermicoTecnologiaGeneratoreValues.CameraAperta),
							(int)(AlveRen.GarveDor.Domain.Aggregates.Macchine.TermicoTecnologiaGeneratoreValues.BassaTemperatura) => ReflectionHelpers.ReflectionHelper.DataAnnotations.GetEnumDisplayName(AlveRen.GarveDor.Domain.Aggregates.Macchine.TermicoTecnologiaGeneratoreValues.BassaTemperatura),
							_ => ""
						};
					}
					break;
				// Frigorifero
				case 3:
					// For type 3 the raw RFISPROVA field is shown, or a blank when it is null.
					tipologiaText = macchina.RFISPROVA ?? "";
					break;
			}
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(StringResources.field_label_tipologia))
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			table.AddCell(new Cell()
			.Add(new Paragraph(tipologiaText))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);
			tableMaster.AddCell(new Cell()
			.Add(table)
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			);

			// Three 40-point labels leave about (557 - 120) / 3 = 145.67 for each value column.
			sixColumnsWidth = (width - 120) / 3;
			table = new Table([40, sixColumnsWidth, 40, sixColumnsWidth, 40, sixColumnsWidth])
			.SetMargin(0)
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			;
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.LEFT)
			.Add(new Paragraph(StringResources.field_label_costruttore))
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			table.AddCell(new Cell()
			.Add(new Paragraph(macchina.Marca ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(StringResources.field_label_modello))
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			table.AddCell(new Cell()
			.Add(new Paragraph(macchina.Modello ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(StringResources.field_label_matricola))
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			table.AddCell(new Cell()
			.Add(new Paragraph(macchina.Matricola ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);
			tableMaster.AddCell(new Cell()
			.Add(table)
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			);

			// The fixed columns total 425 points, and the last value column takes width - 425,
			// which is 132 with width 557.
			table = new Table([55, 55, 70, 50, 70, 75, 50, width - 425])
			.SetMargin(0)
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			;
			// Type 3 switches the power label to the refrigerating one. Every other type,
			// including an unparsed one, gets the thermal label.
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.LEFT)
			.Add(new Paragraph(tipoManutenzioneByte == 3 ? StringResources.field_label_pot_refr_kw : StringResources.field_label_pot_term_kw))
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			// The value is always PotTermUtile, whichever label is shown beside it.
			table.AddCell(new Cell()
			.Add(new Paragraph(macchina.PotTermUtile ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(StringResources.field_label_anno_costruzione))
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			table.AddCell(new Cell()
			.Add(new Paragraph(macchina.Anno ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(StringResources.field_label_data_installazione))
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			table.AddCell(new Cell()
			.Add(new Paragraph(macchina.DataInstallazione ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);
			// Same switch as the power label: type 3 shows the refrigerante label and the others
			// the combustibile label. The value is always DESC_COMB.
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.RIGHT)
			.Add(new Paragraph(tipoManutenzioneByte == 3 ? StringResources.field_label_refrigerante : StringResources.field_label_combustibile))
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			table.AddCell(new Cell()
			.Add(new Paragraph(macchina.DESC_COMB ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);
			tableMaster.AddCell(new Cell()
			.Add(table)
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			);

			sixColumnsWidth = (width - 120) / 3;
			table = new Table([40, sixColumnsWidth, 40, sixColumnsWidth, 40, sixColumnsWidth])
			.SetMargin(0)
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			;
			table.AddCell(new Cell()
			.SetTextAlignment(TextAlignment.LEFT)
			.Add(new Paragraph(StringResources.field_label_ubicazione))
			.SetBold()
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			);
			table.AddCell(new Cell()
			.Add(new Paragraph(macchina.LocaleInstallazione ?? ""))
			.SetTextAlignment(TextAlignment.LEFT)
			.SetFontSize(8f)
			.SetHeight(12)
			.SetBorder(Border.NO_BORDER)
			.SetBorderBottom(new DottedBorder(.5f))
			);

			// The six-column row must always be completed after the two ubicazione cells. Type 1
			// adds a label cell plus a 3-column span (2 + 1 + 3 = 6), and other types add one
			// blank 4-column span.
			if (tipoManutenzioneByte == 1) {

				table.AddCell(new Cell()
				.SetTextAlignment(TextAlignment.RIGHT)
				.Add(new Paragraph(StringResources.field_label_tiraggio))
				.SetBold()
				.SetFontSize(8f)
				.SetHeight(12)
				.SetBorder(Border.NO_BORDER)
				);

				// tiraggioFor is true only when tiraggioNat is exactly "1". True ticks the
				// tiraggio_naturale box, and anything else, null included, ticks tiraggio_forzato.
				var tiraggioFor = macchina.tiraggioNat == "1" ? true : false;
				var tiraggioForInner = new Table([10, 45, 10, 45])
				.SetPadding(0)
				.SetMargin(0)
				.SetBorder(Border.NO_BORDER)
				;
				tiraggioForInner.AddCell(new Cell()
				.Add(tiraggioFor ? ElementsFactory.GetCheckBoxCheckedImage() : ElementsFactory.GetCheckBoxUncheckedImage())
				.SetTextAlignment(TextAlignment.LEFT)
				.SetFontSize(8f)
				.SetHeight(12)
				.SetBorder(Border.NO_BORDER)
				);
				tiraggioForInner.AddCell(new Cell()
				.SetTextAlignment(TextAlignment.LEFT)
				.Add(new Paragraph(StringResources.field_option_label_tiraggio_naturale))
				.SetFontSize(8f)
				.SetHeight(12)
				.SetBorder(Border.NO_BORDER)
				);
				tiraggioForInner.AddCell(new Cell()
				.Add(!tiraggioFor ? ElementsFactory.GetCheckBoxCheckedImage() : ElementsFactory.GetCheckBoxUncheckedImage())
				.SetTextAlignment(TextAlignment.LEFT)
				.SetFontSize(8f)
				.SetHeight(12)
				.SetBorder(Border.NO_BORDER)
				);
				tiraggioForInner.AddCell(new Cell()
				.SetTextAlignment(TextAlignment.LEFT)
				.Add(new Paragraph(StringResources.field_option_label_tiraggio_forzato))
				.SetFontSize(8f)
				.SetHeight(12)
				.SetBorder(Border.NO_BORDER)
				);
				table.AddCell(new Cell(1, 3)
				.Add(tiraggioForInner)
				.SetPadding(0)
				.SetMargin(0)
				.SetBorder(Border.NO_BORDER)
				);
			}
			else {
				table.AddCell(new Cell(1, 4)
				.SetPadding(0)
				.SetMargin(0)
				.SetBorder(Border.NO_BORDER)
				);
			}

			tableMaster.AddCell(new Cell()
			.Add(table)
			.SetPadding(0)
			.SetBorder(Border.NO_BORDER)
			);
			return tableMaster;
		}
	}
}
