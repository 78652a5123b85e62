/*
 * Builds the iText layout tables for the check sections of an A4 control report. Every method is
 * static, takes the report dataset and an available width, and returns a Table for the caller to
 * place on the page. The four check blocks share one layout: an outer table of two equal columns,
 * a header row spanning both columns, then two single-column inner tables of rows drawn by
 * GetSiNoNcBlock. Three of these blocks also end with a full-width measured-values table built by
 * a sibling method. The checklist block instead uses a fixed first column and pairs of checkbox
 * and label cells.
 */
using iText.Layout;
using iText.Kernel.Pdf;
using App.Garvedor.Domain;
using iText.Layout.Element;
using iText.Layout.Borders;
using iText.Layout.Properties;
using AlveRen.GarveDor.Reports.IText7.Resources;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public abstract partial class RctA4ReportBase
    {

		/// <summary>
		/// Opens with a section header marked "D" from GetSezioneHeader, spanning both columns
		/// through Cell(1, 2). Below it are three checks on the left and two on the right, and
		/// there is no measured-values row.
		/// </summary>
		public static iText.Layout.Element.Table GetControlloImpiantoScambiatoriBlock(RapportoControlloReportDataSet rct, float width)
		{
			float innerSpace = 5f;
			// For a width of 500, halfWidth is 250. It sets both outer columns, the single column
			// of each inner table and the width passed to every GetSiNoNcBlock row.
			float halfWidth = width / 2;

			var table = new Table(new float[] { halfWidth, halfWidth })
				.SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);

			table.AddCell(new Cell(1, 2).Add(GetSezioneHeader("D", StringResources.fieldset_label_controllo_dell_impianto, width)).SetPadding(0).SetBorder(Border.NO_BORDER));

			var innerTable = new Table(new float[] { halfWidth })
				.SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);
			
			// Rows appear in call order, not field order: B2_1, then B2_4, then B2_3. Every
			// GetSiNoNcBlock call in this file passes the same 1, 2, 3 arguments after the field
			// value.
			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_locale_di_installazione_idoneo, rct.B2_1, 1, 2, 3, halfWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));
			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_adeguate_dimensioni_aperture_di_ventilazione, rct.B2_4, 1, 2, 3, halfWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));
			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_aperture_di_ventilazione_libere_da_ostruzioni, rct.B2_3, 1, 2, 3, halfWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));

			// The left column gets right padding and the right column gets left padding, so the
			// two inner tables end up 10 points apart in total.
			table.AddCell(new Cell().Add(innerTable).SetPadding(0).SetPaddingRight(innerSpace).SetBorder(Border.NO_BORDER));

			// A new table is needed because the previous instance is already attached to the left
			// cell. Adding rows to it again would change that cell instead of building the right
			// column.
			innerTable = new Table(new float[] { halfWidth })
				.SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);
			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_linee_elettriche_idonee, rct.B3_2, 1, 2, 3, halfWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));
			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_coibentazioni_idonee, rct.B5_4, 1, 2, 3, halfWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));

			table.AddCell(new Cell().Add(innerTable).SetPadding(0).SetPaddingLeft(innerSpace).SetBorder(Border.NO_BORDER));

			return table;
		}

		/// <summary>
		/// Starts with a bold "controlli effettuati" label cell spanning both columns, then six
		/// checks split three and three. It ends with the measured-values table from
		/// GetValoriMisuratiTermicoBlock.
		/// </summary>
		public static iText.Layout.Element.Table GetControlloGruppoTermicoBlock(RapportoControlloReportDataSet rct, float width)
		{
			float innerSpace = 5f;
			float halfWidth = width / 2;

			var table = new Table(new float[] { halfWidth, halfWidth })
				.SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);

			table.AddCell(GetFormLabelCell(StringResources.field_label_controlli_effettuati, 1, 2).SetBold());

			var innerTable = new Table(new float[] { halfWidth })
				.SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);
			
			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_dispositivi_di_comando_e_regolazione_funzionanti_correttamente, rct.B5_5, 1, 2, 3, halfWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));
			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_valvola_di_sicurezza_a_scarico_libero, rct.B5_7, 1, 2, 3, halfWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));
			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_presenza_riflusso_dei_prodotti_della_combustione, rct.B6_3, 1, 2, 3, halfWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));

			table.AddCell(new Cell().Add(innerTable).SetPadding(0).SetPaddingRight(innerSpace).SetBorder(Border.NO_BORDER));

			innerTable = new Table(new float[] { halfWidth })
				.SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);
			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_dispositivi_di_sicurezza_non_manomessi_cortocircuitati, rct.B5_9, 1, 2, 3, halfWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));
			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_controllato_e_pulito_lo_scambiatore_lato_fumi, rct.B5_3, 1, 2, 3, halfWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));
			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_risultati_controllo_secondo_uni_10389_1_conformi_alla_legge, rct.B6_4, 1, 2, 3, halfWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));

			table.AddCell(new Cell().Add(innerTable).SetPadding(0).SetPaddingLeft(innerSpace).SetBorder(Border.NO_BORDER));

			// The measured-values table gets the full width rather than halfWidth, because its
			// cell spans both columns. The 2-point top padding separates it from the check rows
			// above.
			table.AddCell(new Cell(1, 2).Add(GetValoriMisuratiTermicoBlock(rct, width)).SetPadding(0).SetPaddingTop(2).SetBorder(Border.NO_BORDER));

			return table;
		}
        /// <summary>
        /// Uses the same header and the same six checks, in the same order, as the thermal block.
        /// The measured-values row comes from GetValoriMisuratiClimaBlock instead.
        /// </summary>
        public static iText.Layout.Element.Table GetControlloGruppoFrigoBlock(RapportoControlloReportDataSet rct, float width)
        {
            float innerSpace = 5f;
            float halfWidth = width / 2;

            var table = new Table(new float[] { halfWidth, halfWidth })
                .SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);

            table.AddCell(GetFormLabelCell(StringResources.field_label_controlli_effettuati, 1, 2).SetBold());

            var innerTable = new Table(new float[] { halfWidth })
                .SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);

            innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_dispositivi_di_comando_e_regolazione_funzionanti_correttamente, rct.B5_5, 1, 2, 3, halfWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));
            innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_valvola_di_sicurezza_a_scarico_libero, rct.B5_7, 1, 2, 3, halfWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));
            innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_presenza_riflusso_dei_prodotti_della_combustione, rct.B6_3, 1, 2, 3, halfWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell().Add(innerTable).SetPadding(0).SetPaddingRight(innerSpace).SetBorder(Border.NO_BORDER));

            innerTable = new Table(new float[] { halfWidth })
                .SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);
            innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_dispositivi_di_sicurezza_non_manomessi_cortocircuitati, rct.B5_9, 1, 2, 3, halfWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));
            innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_controllato_e_pulito_lo_scambiatore_lato_fumi, rct.B5_3, 1, 2, 3, halfWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));
            innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_risultati_controllo_secondo_uni_10389_1_conformi_alla_legge, rct.B6_4, 1, 2, 3, halfWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));

            // Unlike the thermal block, this right-hand cell has no left padding. The only gap
            // between the columns is the 5-point right padding of the left cell.
            table.AddCell(new Cell().Add(innerTable).SetPadding(0).SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell(1, 2).Add(GetValoriMisuratiClimaBlock(rct, width)).SetPadding(0).SetPaddingTop(2).SetBorder(Border.NO_BORDER));

            return table;
        }

		/// <summary>
		/// Uses the same six checks as the other two control blocks and appends
		/// GetValoriMisuratiScambiatoreBlock. Here the left cell has no right padding and the right
		/// cell carries the 5-point left padding.
		/// </summary>
		public static iText.Layout.Element.Table GetControlloScambiatoreBlock(RapportoControlloReportDataSet rct, float width)
		{
			float innerSpace = 5f;
			float halfWidth = width / 2;

			var table = new Table(new float[] { halfWidth, halfWidth })
				.SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);

			table.AddCell(GetFormLabelCell(StringResources.field_label_controlli_effettuati, 1, 2).SetBold());

			var innerTable = new Table(new float[] { halfWidth })
				.SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);
			
			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_dispositivi_di_comando_e_regolazione_funzionanti_correttamente, rct.B5_5, 1, 2, 3, halfWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));
			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_valvola_di_sicurezza_a_scarico_libero, rct.B5_7, 1, 2, 3, halfWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));
			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_presenza_riflusso_dei_prodotti_della_combustione, rct.B6_3, 1, 2, 3, halfWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));

			table.AddCell(new Cell().Add(innerTable).SetPadding(0).SetBorder(Border.NO_BORDER));

			innerTable = new Table(new float[] { halfWidth })
				.SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);
			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_dispositivi_di_sicurezza_non_manomessi_cortocircuitati, rct.B5_9, 1, 2, 3, halfWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));
			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_controllato_e_pulito_lo_scambiatore_lato_fumi, rct.B5_3, 1, 2, 3, halfWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));
			innerTable.AddCell(new Cell().Add(GetSiNoNcBlock(StringResources.field_label_risultati_controllo_secondo_uni_10389_1_conformi_alla_legge, rct.B6_4, 1, 2, 3, halfWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));

			table.AddCell(new Cell().Add(innerTable).SetPadding(0).SetPaddingLeft(innerSpace).SetBorder(Border.NO_BORDER));

			table.AddCell(new Cell(1, 2).Add(GetValoriMisuratiScambiatoreBlock(rct, width)).SetPadding(0).SetPaddingTop(2).SetBorder(Border.NO_BORDER));

			return table;
		}

		/// <summary>
		/// Lists four improvement options as checkbox rows, two per column, each driven by one of
		/// PossibiliInterventiCheck1 to PossibiliInterventiCheck4. The intro text and labels are
		/// fixed strings rather than resources.
		/// </summary>
		public static iText.Layout.Element.Table GetCheckListTermicoBlock(RapportoControlloReportDataSet rct, float width)
		{
			float innerSpace = 5f;
			float column1Width = 220f;
			// The second column takes whatever width is left after the fixed 220 points. For a
			// width of 500 that is 280, so the caller's width must exceed 220 for the column to be
			// positive.
			float column2Width = width - column1Width;

			var table = new Table(new float[] { column1Width, column2Width })
				.SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);

			// The intro paragraph spans both columns, at font size 7 with a minimum row height of
			// 11 points.
			table.AddCell(new Cell(1, 2).Add(
				new Paragraph("Elenco di possibili interventi, dei quali va valutata la convenienza economica, che qualora applicabili all'impianto, potrebbero comportare un miglioramento della prestazione energetica:"))
				.SetTextAlignment(TextAlignment.LEFT).SetPadding(0).SetFontSize(7).SetMinHeight(11)
				.SetBorder(Border.NO_BORDER));

			// Uses a 10-point checkbox column and a label column: for 220 that is 10 and 210.
			// Cells fill the two columns left to right, so each checkbox must be added directly
			// before its label. An extra or missing cell would shift every following pair.
			var innerTable1 = new Table(new float[] { 10, column1Width - 10 })
				.SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);
			innerTable1.AddCell(GetCellCheckBox(rct.PossibiliInterventiCheck1));
			innerTable1.AddCell(GetFormLabelCell("L'adozione di valvole termostatiche sui corpi scaldanti.", 1, 1));
			innerTable1.AddCell(GetCellCheckBox(rct.PossibiliInterventiCheck2));
			innerTable1.AddCell(GetFormLabelCell("L'isolamento della rete di distribuzione nei locali non riscaldati.", 1, 1));

			table.AddCell(new Cell().Add(innerTable1).SetPadding(0).SetPaddingRight(innerSpace).SetBorder(Border.NO_BORDER));

			// The right inner table is sized from column2Width; for a width of 500 that gives 10
			// and 270.
			innerTable1 = new Table(new float[] { 10, column2Width - 10 })
				.SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);
			
			innerTable1.AddCell(GetCellCheckBox(rct.PossibiliInterventiCheck3));
			innerTable1.AddCell(GetFormLabelCell("L'introduzione di un sistema di trattamento dell'acqua sanitaria e per riscaldamento ove assente.", 1, 1));
			innerTable1.AddCell(GetCellCheckBox(rct.PossibiliInterventiCheck4));
			innerTable1.AddCell(GetFormLabelCell("La sostituzione di un sistema on/off con un sistema programmabile su più livelli di temperatura.", 1, 1));

			// The right cell has no padding, so the 5-point right padding on the left cell is the
			// only gap between the two checkbox lists.
			table.AddCell(new Cell().Add(innerTable1).SetPadding(0).SetBorder(Border.NO_BORDER));

			return table;
		}
	}
}
