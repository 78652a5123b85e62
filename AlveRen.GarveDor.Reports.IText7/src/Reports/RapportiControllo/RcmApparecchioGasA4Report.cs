/*
 * Builds an A4 gas-appliance control report as PDF bytes with iText 7, laying the report sections
 * out in one tall Div and painting a header on every page. GetReport measures the header once,
 * lowers the top margin by its height, gets the total page count from a separately built copy of
 * the content, and then adds the real content. A START_PAGE handler draws the header on each new
 * page using the shared PageCount and its own page counter, so PageCount must be set before any
 * content is added. The static block builders each take the data set or a value plus a width and
 * return a borderless table.
 */
using App.Garvedor.Domain;

using AlveRen.GarveDor.Domain;
using AlveRen.GarveDor.Reports.IText7.Helpers;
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
using iText.Layout.Font;
using iText.Layout.Renderer;

using System;
using System.IO;
using System.Linq;
using AlveRen.GarveDor.Reports.IText7.Resources;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
	public class RcmApparecchioGasA4Report: RctA4ReportBase
	{
		#region ========== static members ==========
		/// <summary>
		/// Shared by all instances and read by the width and height properties, so changing it
		/// affects every report built afterwards.
		/// </summary>
		public static PageSize PageSize = PageSize.A4;
		/// <summary>
		/// Base margins in points. Each instance copies these values into a new EffectiveMargins
		/// object at construction, so the header adjustment in GetReport does not alter them.
		/// </summary>
		public static PageMargins PageMargins = new()
		{
            Top = 15F,
            Right = 15F,
            Bottom = 15F,
            Left = 15F
        };
        #endregion ========== static members ==========

        #region ========== instance properties ==========
                /// <summary>
                /// Width between the left and right margins. For A4 (595 points wide) with 15-point
                /// margins this is 595 - 15 - 15 = 565, the width every block below is laid out to.
                /// </summary>
                public float ContentAvailableWidth { get => ((Rectangle)PageSize).GetWidth() - EffectiveMargins.Left - EffectiveMargins.Right; }
		/// <summary>
		/// Height between the margins. After GetReport adds a header of, say, 60 points to the top
		/// margin, A4 gives 842 - 75 - 15 = 752.
		/// </summary>
		public float ContentAvailableHeight { get => ((Rectangle)PageSize).GetHeight() - EffectiveMargins.Top - EffectiveMargins.Bottom; }
		/// <summary>
		/// Set by GetReport before content is added, and passed by the page-start handler to the
		/// header builder on every page.
		/// </summary>
		public int PageCount { get; protected set; }
		/// <summary>
		/// Per-instance working margins. GetReport raises Top by the header height so that body
		/// content starts below the header band.
		/// </summary>
		public PageMargins EffectiveMargins { get; protected set; } = new()
		{
			Top = PageMargins.Top,
			Right = PageMargins.Right,
			Bottom = PageMargins.Bottom,
			Left = PageMargins.Left
		};
		#endregion instance properties
		
		#region ========== instance fields ==========
		#endregion instance fields
		
		#region +++++ RapportoControlloReportDataSet +++++
		public RapportoControlloReportDataSet DataSet { get; set; }
		#endregion +++++ RapportoControlloReportDataSet +++++
		
		#region ========== instance constructors ==========
		public RcmApparecchioGasA4Report(RapportoControlloReportDataSet dataSet)
		{
			// Fails fast on a null data set, because the block builders read its fields directly.
			DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
		}
		#endregion ========== instance constructors ==========
		
		#region ========== instance methods ==========
		/// <summary>
		/// Builds the whole PDF in memory and returns its bytes. The steps run in a fixed order:
		/// measure the header, set the margins, count the pages, register the header handler, then
		/// add the content.
		/// </summary>
		public byte[] GetReport()
		{
            byte[] reportBytes = Array.Empty<byte>();

            using (var ms = new MemoryStream())
            {
                var writer = new PdfWriter(ms);
                var pdf = new PdfDocument(writer);
                // The Document lays body content out on A4 pages. Its margins are replaced just
                // below, once the header has been measured.
                var document = new Document(pdf, PageSize);

                // get header height and adjust top margin
                Table headerTable = GetHeaderTable();
                // The header is measured with page numbers 1 of 1. The handler measures each real
                // header again, but the margin reserved here is not changed afterwards, so the
                // band is sized from this first measurement.
                var headerHeight = RenderHelper.GetRenderedHeight(headerTable,
                                                                    new DocumentRenderer(document),
                                                                    PageSize);
                // Reserving the header band inside the top margin keeps body text from overlapping
                // the header that the page handler paints. For example, a 60-point header gives a
                // top margin of 75. The increase stays on the instance, so a later GetReport call
                // on the same object starts from the raised value.
                EffectiveMargins.Top += headerHeight;
                document.SetMargins(EffectiveMargins.Top,
                                    EffectiveMargins.Right,
                                    EffectiveMargins.Bottom,
                                    EffectiveMargins.Left);

                // The page count comes from a separately built content tree laid out with the same
                // page size and margins. It matches the real layout only while both use identical
                // settings.
                PageCount = PdfDocumentHelper.GetPageCount(PageSize,
                                                            EffectiveMargins,
                                                            GetReportContent());

                // Registered after PageCount is known and before content is added. Pages are
                // created while document.Add lays the content out, and each START_PAGE event reads
                // PageCount.
                pdf.AddEventHandler(PdfDocumentEvent.START_PAGE, new PageStartEventHandler(document, this));

                // A fresh Div is built here instead of reusing the one given to the page counter.
                document.Add(GetReportContent());
                // Closing the Document flushes pending layout. The pdf and the writer are then
                // closed so that the stream holds the finished file before ToArray reads it.
                document.Close();

                pdf.Close();

                writer.Close();

                // ToArray copies the buffer, so the returned bytes stay usable after the stream is
                // disposed.
                reportBytes = ms.ToArray();

                ms.Close();
            }

            return reportBytes;
        }

		/// <summary>
		/// The defaults of page 1 of 1 serve the initial measurement. The page handler passes the
		/// real numbers.
		/// </summary>
		private Table GetHeaderTable(int currentPage = 1, int pageCount = 1)
		{
			// Delegates to the base builder with this report's fixed key and the content width, so
			// the header matches the body width.
			return GetHeaderTable("RcmApparecchioGas",
                                    DataSet,
                                    currentPage,
                                    pageCount,
                                    ContentAvailableWidth);
		}

		/// <summary>
		/// Builds the report body in print order. Sections A to F each consist of a lettered
		/// section header, its block and a spacer, followed by the closing blocks and the
		/// signatures. Width and max width are pinned to the content width so nested tables cannot
		/// widen it. GetReport calls this twice, once for counting and once for output.
		/// </summary>
		private Div GetReportContent()
		{
			var div = new Div().SetWidth(ContentAvailableWidth)
								.SetMaxWidth(ContentAvailableWidth)
								.SetMargin(0F)
								.SetPadding(0F)
								.SetBorder(Border.NO_BORDER);

            div.Add(GetSezioneHeader("A", StringResources.fieldset_label_dati_identificativi, ContentAvailableWidth));
			div.Add(GetDatiIdentificativiBlock(DataSet, ContentAvailableWidth));
			div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

			div.Add(GetSezioneHeader("B", StringResources.fieldset_label_apparecchio, ContentAvailableWidth));
			div.Add(GetDatiApparecchioRcmBlock(DataSet, ContentAvailableWidth));
			div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
			
			div.Add(GetSezioneHeader("C", StringResources.fieldset_label_documentazione_tecnica_a_corredo, ContentAvailableWidth));
			div.Add(GetDocumentazioneTecnicaRcmBlock(DataSet, ContentAvailableWidth));
			div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

			div.Add(GetSezioneHeader("D", StringResources.fieldset_label_verifica_luogo_locale_installazione_impianto, ContentAvailableWidth));
			div.Add(GetControlloImpiantoRcmBlock(DataSet, ContentAvailableWidth));
			div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

			div.Add(GetSezioneHeader("E", StringResources.fieldset_label_verifica_evacuazione_prodotti_combustione, ContentAvailableWidth));
			div.Add(GetVerificaProdottiCombustioneRcmBlock(DataSet, ContentAvailableWidth));
			div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

			div.Add(GetSezioneHeader("F", StringResources.fieldset_label_controlli_sull_apparecchio, ContentAvailableWidth));
			div.Add(GetControlliApparecchioRcmBlock(DataSet, ContentAvailableWidth));
			div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

			// No spacer follows this block, so the observations block sits directly beneath it.
			div.Add(GetComponentiInstallatiRcmBlock(DataSet.LavoriEffettuati, ContentAvailableWidth));

            div.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni,
                                                                    DataSet.Raccomandazioni,
                                                                    DataSet.Prescrizioni,
                                                                    ContentAvailableWidth));
			div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));
			
			div.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));
			div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

			div.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));
			div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

			div.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));
			div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

			div.Add(GetInfoControlloFirmeBlock(DataSet, ContentAvailableWidth));
			div.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

			// The last block has no trailing spacer.
			div.Add(GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, ContentAvailableWidth));

			return div;
		}

		/// <summary>
		/// Wraps the shared thermal-appliance block in a one-column borderless table so it lines up
		/// with the other section blocks.
		/// </summary>
		public static Table GetDatiApparecchioRcmBlock(RapportoControlloReportDataSet macchina, float width)
		{
			var table = new Table(new float[] { width })
							.SetMargin(0f)
							.SetPadding(0f)
							.SetBorder(Border.NO_BORDER);

			table.AddCell(new Cell().Add(GetDatiApparecchioTermicoBlock(macchina, width)).SetPadding(0).SetBorder(Border.NO_BORDER));

			return table;
		}

		/// <summary>
		/// Renders a fixed label row followed by a free-text row underlined with a dotted rule.
		/// </summary>
		public static Table GetComponentiInstallatiRcmBlock(string testo, float width)
		{
			var table = new Table(new float[] { width })
								.SetMargin(0f)
								.SetPadding(0f)
								.SetBorder(Border.NO_BORDER);

			table.AddCell(new Cell().Add(new Paragraph(StringResources.field_label_componenti_sostituiti_o_installati))
									.SetTextAlignment(TextAlignment.LEFT)
									.SetPadding(0f)
									.SetHeight(11f)
									.SetFontSize(7f)
									.SetBorder(Border.NO_BORDER));

			// Interpolating a null text yields an empty paragraph. The 11-point minimum height
			// keeps the dotted underline visible in that case.
			table.AddCell(new Cell(1, 3).Add(new Paragraph($"{testo}"))
										.SetTextAlignment(TextAlignment.LEFT)
										.SetPadding(0f)
										.SetFontSize(7f)
										.SetBorder(Border.NO_BORDER)
										.SetBorderBottom(new DottedBorder(0.5F))
										.SetMinHeight(11f));

			return table;
		}

		/// <summary>
		/// Lays out four yes/no answers in a two-column grid. Cells fill left to right, so the
		/// first and third calls land in the left column and the second and fourth in the right.
		/// </summary>
		public static Table GetDocumentazioneTecnicaRcmBlock(RapportoControlloReportDataSet rct, float width)
		{
			float CellMarginRight = 5;
			// Each column gets half the width, for example 565 / 2 = 282.5 points on A4.
			float SubCellWidth = width / 2;

			Table outerTable = new Table(new float[] { SubCellWidth, SubCellWidth })
									.SetMargin(0f)
									.SetPadding(0f)
									.SetBorder(Border.NO_BORDER);
			// Left-column cells pad on the right and right-column cells pad on the left, leaving a
			// 5 + 5 = 10 point gutter between the columns.
			outerTable.AddCell(new Cell().Add(GetSiNoBlock(StringResources.field_label_dichiarazione_di_conformita_presente, rct.B1_1, 1, 2, SubCellWidth))
										.SetPadding(0F)
										.SetPaddingRight(CellMarginRight)
										.SetBorder(Border.NO_BORDER));
			outerTable.AddCell(new Cell().Add(GetSiNoBlock(StringResources.field_label_libretto_impianto_presente, rct.B1_2, 1, 2, SubCellWidth))
							.SetPadding(0F)
							.SetPaddingLeft(CellMarginRight)
							.SetBorder(Border.NO_BORDER));
			outerTable.AddCell(new Cell().Add(GetSiNoBlock(StringResources.field_label_libretto_uso_e_manutenzione_apparecchio_presente, rct.B1_3, 1, 2, SubCellWidth))
										.SetPadding(0f)
										.SetPaddingRight(CellMarginRight)
										.SetBorder(Border.NO_BORDER));
			outerTable.AddCell(new Cell().Add(GetSiNoBlock(StringResources.field_label_libretto_uso_e_manutenzione_impianto_presente, rct.B3_3, 1, 2, SubCellWidth))
										.SetPadding(0f)
										.SetPaddingLeft(CellMarginRight)
										.SetBorder(Border.NO_BORDER));

			return outerTable;
		}

        public static Table GetControlloImpiantoRcmBlock(RapportoControlloReportDataSet rct, float width)
		{
			float CellMarginRight = 5;
			float SubCellWidth = width / 2;

			// Each outer cell holds its own single-column inner table, so the two columns stack
			// their rows independently and may differ in height.
			Table outerTable = new Table(new float[] { SubCellWidth, SubCellWidth })
									.SetMargin(0f)
									.SetPadding(0f)
									.SetBorder(Border.NO_BORDER);

			// Left column: four checks, each rendered by GetSiNoNcBlock with the same trailing
			// arguments.
			Table innerTable = new Table(new float[] { SubCellWidth })
								.SetMargin(0f)
								.SetPadding(0f)
								.SetBorder(Border.NO_BORDER);

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_locale_luogo_di_installazione_idoneo, rct.B2_1, 1, 2, 3, SubCellWidth))
								.SetPadding(0f)
								.SetBorder(Border.NO_BORDER));
			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_requisiti_minimi_sicurezza_uni_7129_uni_10738, rct.B3_1, 1, 2, 3, SubCellWidth))
								.SetPadding(0f)
								.SetBorder(Border.NO_BORDER));
			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_idonea_tenuta_dell_impianto_interno_e_dei_raccordi_con_il_generatore_uni_11137, rct.B5_6, 1, 2, 3, SubCellWidth))
								.SetPadding(0f)
								.SetBorder(Border.NO_BORDER));
			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_idoneita_trattamento_h2o_impianto_uni_8065, rct.B6_5, 1, 2, 3, SubCellWidth))
								.SetPadding(0f)
								.SetBorder(Border.NO_BORDER));

			outerTable.AddCell(new Cell().Add(innerTable)
										.SetPadding(0f)
										.SetPaddingRight(CellMarginRight)
										.SetBorder(Border.NO_BORDER));

			// The variable is reused for the right column. The left inner table is already held by
			// the first outer cell.
			innerTable = new Table(new float[] { SubCellWidth })
									.SetMargin(0f)
									.SetPadding(0f)
									.SetBorder(Border.NO_BORDER);

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_adeguate_dimensioni_aperture_ventilazione, rct.B2_2, 1, 2, 3, SubCellWidth))
									.SetPadding(0f).SetBorder(Border.NO_BORDER));

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_adeguate_dimensioni_aperture_aerazione, rct.B4_2, 1, 2, 3, SubCellWidth))
									.SetPadding(0f)
									.SetBorder(Border.NO_BORDER));

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_scarico_condense_idoneo, rct.ScaricoCondenseIdoneo, 1, 2, 3, SubCellWidth))
								.SetPadding(0f)
								.SetBorder(Border.NO_BORDER));

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_per_installazione_esterna_generatore_idoneo, rct.B2_4, 1, 2, 3, SubCellWidth))
								.SetPadding(0f)
								.SetBorder(Border.NO_BORDER));

			outerTable.AddCell(new Cell().Add(innerTable)
										.SetPadding(0f)
										.SetPaddingLeft(CellMarginRight)
										.SetBorder(Border.NO_BORDER));

			return outerTable;
		}

        /// <summary>
        /// Uses the same two-column pattern, with eight checks in the left inner table and seven in
        /// the right.
        /// </summary>
        public static Table GetControlliApparecchioRcmBlock(RapportoControlloReportDataSet rct, float width)
		{
			float CellMarginRight = 5;
			float SubCellWidth = width / 2;

			Table outerTable = new Table(new float[] { SubCellWidth, SubCellWidth })
									.SetMargin(0f)
									.SetPadding(0f)
									.SetBorder(Border.NO_BORDER);

			Table innerTable = new Table(new float[] { SubCellWidth })
									.SetMargin(0f)
									.SetPadding(0f)
									.SetBorder(Border.NO_BORDER);

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_controllato_e_pulito_lo_scambiatore_lato_fumi, rct.B5_3, 1, 2, 3, SubCellWidth))
										.SetPadding(0f)
										.SetBorder(Border.NO_BORDER));

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_ugelli_del_bruciatore_principale_e_del_bruciatore_pilota_puliti, rct.B5_1, 1, 2, 3, SubCellWidth))
										.SetPadding(0f)
										.SetBorder(Border.NO_BORDER));

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_dispositivo_rompitiraggio_antivento_privo_di_evidenti_tracce_di_deterioramento_ossidazione_o_corrosione, rct.B5_2, 1, 2, 3, SubCellWidth))
										.SetPadding(0f)
										.SetBorder(Border.NO_BORDER));

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_dispositivi_di_comando_e_regolazione_funzionanti_correttamente, rct.B5_8, 1, 2, 3, SubCellWidth))
										.SetPadding(0f)
										.SetBorder(Border.NO_BORDER));

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_dispositivi_di_comando_e_regolazione_funzionanti_correttamente, rct.B5_5, 1, 2, 3, SubCellWidth))
							.SetPadding(0f)
							.SetBorder(Border.NO_BORDER));

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_assenza_di_perdite_od_ossidazioni_raccordi, rct.B5_12, 1, 2, 3, SubCellWidth))
										.SetPadding(0f)
										.SetBorder(Border.NO_BORDER));

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_valvole_di_sicurezza_alla_sovrapressione_a_scarico_libero, rct.B5_7, 1, 2, 3, SubCellWidth))
										.SetPadding(0f)
										.SetBorder(Border.NO_BORDER));

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_verifiche_secondo_istruzioni_del_fabricante_con_esito_positivo, rct.VerificheFabricanteEsitoPositivo, 1, 2, 3, SubCellWidth))
										.SetPadding(0f)
										.SetBorder(Border.NO_BORDER));

			outerTable.AddCell(new Cell().Add(innerTable)
										.SetPadding(0f)
										.SetPaddingRight(CellMarginRight)
										.SetBorder(Border.NO_BORDER));

			// Reused for the right column after the left inner table has been placed in its outer
			// cell.
			innerTable = new Table(new float[] { SubCellWidth })
								.SetMargin(0f)
								.SetPadding(0f)
								.SetBorder(Border.NO_BORDER);

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_vaso_espansione_carico, rct.B5_10, 1, 2, 3, SubCellWidth))
								.SetPadding(0f)
								.SetBorder(Border.NO_BORDER));

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_vaso_dispositivi_di_sicurezza_non_manomessi_o_cortocircuitati, rct.B5_9, 1, 2, 3, SubCellWidth))
									.SetPadding(0f)
									.SetBorder(Border.NO_BORDER));

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_organi_soggetti_a_sollecitazioni_termiche_integri_senza_segni_di_usura_o_di_deformazione, rct.B5_11, 1, 2, 3, SubCellWidth))
									.SetPadding(0f)
									.SetBorder(Border.NO_BORDER));

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_circuito_aria_pulito_e_libero_da_impedimenti, rct.B4_4, 1, 2, 3, SubCellWidth))
									.SetPadding(0f)
									.SetBorder(Border.NO_BORDER));

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_guarnizione_di_accoppiamento_al_generatore_integra, rct.B5_13, 1, 2, 3, SubCellWidth))
									.SetPadding(0f)
									.SetBorder(Border.NO_BORDER));

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_sifone_scarico_condensa_pulito_e_funzionante, rct.B4_3, 1, 2, 3, SubCellWidth))
									.SetPadding(0f)
									.SetBorder(Border.NO_BORDER));

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_assenza_anomalie_o_messaggi_di_errore, rct.B6_2, 1, 2, 3, SubCellWidth))
									.SetPadding(0f)
									.SetBorder(Border.NO_BORDER));

			outerTable.AddCell(new Cell().Add(innerTable)
										.SetPadding(0f)
										.SetPaddingRight(CellMarginRight)
										.SetBorder(Border.NO_BORDER));

			return outerTable;
		}

        /// <summary>
        /// Uses the same two-column pattern, with three checks in each inner table.
        /// </summary>
        public static Table GetVerificaProdottiCombustioneRcmBlock(RapportoControlloReportDataSet rct, float width)
		{
			float CellMarginRight = 5;
			float SubCellWidth = width / 2;

			Table outerTable = new Table(new float[] { SubCellWidth, SubCellWidth })
										.SetMargin(0f)
										.SetPadding(0f)
										.SetBorder(Border.NO_BORDER);

			Table innerTable = new Table(new float[] { SubCellWidth })
										.SetMargin(0f)
										.SetPadding(0f)
										.SetBorder(Border.NO_BORDER);

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_scarico_in_camino_singolo_o_canna_fumaria_collettiva, rct.B3_4, 1, 2, 3, SubCellWidth))
									.SetPadding(0f)
									.SetBorder(Border.NO_BORDER));

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_scarico_direttamente_all_esterno, rct.B3_5, 1, 2, 3, SubCellWidth))
									.SetPadding(0f)
									.SetBorder(Border.NO_BORDER));

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_assenza_di_reflusso_fumi_o_trafilamenti, rct.B6_3, 1, 2, 3, SubCellWidth))
									.SetPadding(0f)
									.SetBorder(Border.NO_BORDER));

			outerTable.AddCell(new Cell().Add(innerTable)
										.SetPadding(0f)
										.SetPaddingRight(CellMarginRight)
										.SetBorder(Border.NO_BORDER));

			// Reused for the second column after the first inner table has been placed in its
			// outer cell.
			innerTable = new Table(new float[] { SubCellWidth })
																.SetMargin(0f)
																.SetPadding(0f)
																.SetBorder(Border.NO_BORDER);

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_apparecchi_a_tiraggio_forzato_con_canna_collettiva_funzionalita_dispositivo_di_non_ritorno, rct.B4_1, 1, 2, 3, SubCellWidth))
									.SetPadding(0f)
									.SetBorder(Border.NO_BORDER));

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_analisi_prodotti_della_combustione_uni_10389_e_tiraggio_se_del_caso_uni_10845, rct.B6_4, 1, 2, 3, SubCellWidth))
									.SetPadding(0f)
									.SetBorder(Border.NO_BORDER));

			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_per_apparecchi_a_tiraggio_forzato_con_condotti_concentrici_verifica_o2_con_esito_positivo, rct.B3_6, 1, 2, 3, SubCellWidth))
									.SetPadding(0f)
									.SetBorder(Border.NO_BORDER));

			outerTable.AddCell(new Cell().Add(innerTable)
										.SetPadding(0f)
										.SetPaddingRight(CellMarginRight)
										.SetBorder(Border.NO_BORDER));

			return outerTable;
		}

        /// <summary>
        /// Paints the header on each page as it starts. It keeps its own running page number, which
        /// begins at 1 and rises once per START_PAGE event, so the numbering depends on each page
        /// firing the event once and in order.
        /// </summary>
        private class PageStartEventHandler: IEventHandler
		{
			protected Document document;
			protected RcmApparecchioGasA4Report reportInstance;
			protected int currentPage = 1;

			public PageStartEventHandler(Document document,
										RcmApparecchioGasA4Report reportInstance)
			{
				this.document = document;
				this.reportInstance = reportInstance;
			}

			public void HandleEvent(Event currentEvent)
			{
				PdfDocumentEvent pdfDocEvent = (PdfDocumentEvent)currentEvent;
				PdfDocument pdfDoc = pdfDocEvent.GetDocument();
				PdfPage page = pdfDocEvent.GetPage();

				// NewContentStreamBefore places the header drawing ahead of the page's existing
				// content in paint order.
				PdfCanvas pdfCanvas = new PdfCanvas(page.NewContentStreamBefore(),
													page.GetResources(), pdfDoc);

				// This is the page size the Document constructor set as the PDF's default, which
				// is A4 here.
				Rectangle pageSize = pdfDoc.GetDefaultPageSize();

				// Rebuilt for each page so that it carries the current page number and the
				// PageCount computed before layout.
				Table headerTable = reportInstance.GetHeaderTable(currentPage, reportInstance.PageCount);

				// Measured again because the real page numbers may change the header height. The
				// rectangle below uses this height, while the reserved margin keeps the first
				// measurement.
				float headerHeight = RenderHelper.GetRenderedHeight(headerTable,
																	new DocumentRenderer(document),
																	PageSize.A4);

				float availableWidth = pageSize.GetWidth() - document.GetRightMargin() - document.GetLeftMargin();
				float rectX = pageSize.GetX() + document.GetLeftMargin();
				// A Rectangle's y is its lower edge, so the band runs upward from the raised top
				// margin. On A4 with a 60-point header, y = 842 - 75 = 767 and the band spans 767
				// to 827, leaving the original 15-point margin above it.
				float rectY = pageSize.GetTop() - document.GetTopMargin();

				Rectangle rect = new Rectangle(rectX,
												rectY,
												availableWidth,
												headerHeight);
                // A Canvas lays the table out inside the fixed rectangle and is closed at once,
                // since it only serves this page.
                new Canvas(pdfCanvas, rect).Add(headerTable)
												.Close();

				// Advanced after drawing so that the next page gets the next number.
				currentPage++;
			}
		}
		#endregion ========== instance methods ==========
	}
}
