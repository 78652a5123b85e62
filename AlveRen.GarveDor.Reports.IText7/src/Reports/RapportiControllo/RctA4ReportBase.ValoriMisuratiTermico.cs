/*
 * Builds a PDF table block that shows flue-gas and combustion measurements as two rows of eight
 * equal columns: a row of small centred labels, then a row of values. Every value column except
 * the last holds a nested two-column table. Its wider left cell has the bold number, or nothing
 * when the value is null, and its fixed right cell has the unit symbol from the string resources.
 * The last column holds a five-cell nested table that shows three Bacharach readings separated by
 * slashes. The method only builds and returns the iText element, and the caller places it in the
 * document.
 */
using AlveRen.GarveDor.Reports.IText7.Helpers;

using System.Linq.Expressions;

using App.Garvedor.Domain;
using AlveRen.GarveDor.Domain;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using iText.Kernel.Colors;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public abstract partial class RctA4ReportBase
    {
        #region Tabella con misurazioni termico

        /// <summary>
        /// Static, so it reads nothing from a report instance; everything comes from the data set
        /// and the width passed in. Width is in the same layout units that iText uses for the
        /// column widths, and it is split evenly across the eight columns.
        /// </summary>
        public static Table GetValoriMisuratiTermicoBlock(RapportoControlloReportDataSet rct, float width)
        {
            // With width 400, each column is 50 wide. The nested tables below carve fixed 20- and
            // 7-wide cells out of this value, so width must exceed 160 for the value cells to keep
            // a positive width.
            float columnWidth = width / 8;

            // Eight cells make one row, so the eight label cells below form the first row and the
            // eight value cells form the second. The last SetBorder call wins, giving the whole
            // block a 0.5 solid outline.
            Table tblBlock = new Table(new float[]
                {
                    columnWidth,
                    columnWidth,
                    columnWidth,
                    columnWidth,
                    columnWidth,
                    columnWidth,
                    columnWidth,
                    columnWidth
                })
                .SetMargin(0f)
                .SetPadding(0f)
                .SetBorder(Border.NO_BORDER)
                .SetBorder(new SolidBorder(0.5f));

            // Each label cell draws only a right border, and the outer outline supplies the rest.
            // The last label's right edge therefore lies on the outline. Font 6 with a minimum
            // height of 10 keeps the label row compact even when a label is short.
            tblBlock.AddCell(new Cell()
                .Add(new Paragraph(Resources.StringResources.field_label_temp_fumi))
                .SetTextAlignment(TextAlignment.CENTER)
                .SetPadding(1)
                .SetFontSize(6)
                .SetMinHeight(10)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));

            tblBlock.AddCell(new Cell()
                .Add(new Paragraph(Resources.StringResources.field_label_temp_aria_comburente))
                .SetTextAlignment(TextAlignment.CENTER)
                .SetPadding(1)
                .SetFontSize(6)
                .SetMinHeight(10)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));

            tblBlock.AddCell(new Cell()
                .Add(new Paragraph(Resources.StringResources.field_label_o2))
                .SetTextAlignment(TextAlignment.CENTER)
                .SetPadding(1)
                .SetFontSize(6)
                .SetMinHeight(10)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));

            tblBlock.AddCell(new Cell()
                .Add(new Paragraph(Resources.StringResources.field_label_co2))
                .SetTextAlignment(TextAlignment.CENTER)
                .SetPadding(1)
                .SetFontSize(6)
                .SetMinHeight(10)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));

            tblBlock.AddCell(new Cell()
                .Add(new Paragraph(Resources.StringResources.field_label_co_corretto))
                .SetTextAlignment(TextAlignment.CENTER)
                .SetPadding(1)
                .SetFontSize(6)
                .SetMinHeight(10)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));

            tblBlock.AddCell(new Cell()
                .Add(new Paragraph(Resources.StringResources.field_label_rend_combustione))
                .SetTextAlignment(TextAlignment.CENTER)
                .SetPadding(1)
                .SetFontSize(6)
                .SetMinHeight(10)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));

            tblBlock.AddCell(new Cell()
                .Add(new Paragraph(Resources.StringResources.field_label_rendimento_minimo))
                .SetTextAlignment(TextAlignment.CENTER)
                .SetPadding(1)
                .SetFontSize(6)
                .SetMinHeight(10)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));

            // This is the eighth label and completes the first row, so the next cell added to
            // tblBlock starts the value row.
            tblBlock.AddCell(new Cell()
                .Add(new Paragraph(Resources.StringResources.field_label_indice_di_bacharach))
                .SetTextAlignment(TextAlignment.CENTER)
                .SetPadding(1)
                .SetFontSize(6)
                .SetMinHeight(10)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));

            #region Colonna 1

            // With columnWidth 50, the split is 30 for the number and 20 for the unit, so the
            // nested table exactly fills its outer column. The outer cell uses zero padding so the
            // inner widths are not squeezed.
            Table tblGradi = new Table(new float[] { columnWidth - 20f, 20f })
                .SetMargin(0f)
                .SetPadding(0f)
                .SetBorder(Border.NO_BORDER);

            // The "N" format takes its decimal digit count, decimal separator and group separator
            // from the provider passed in, not from the thread culture. A null value gives an
            // empty paragraph, and the minimum height of 11 keeps the row the same height as
            // filled cells.
            tblGradi.AddCell(new Cell()
                .Add(new Paragraph(rct.TemperaturaFumi != null ? string.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", rct.TemperaturaFumi) : ""))
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetPadding(1)
                .SetBold()
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER));

            // The unit cell is left-aligned and the number cell is right-aligned, so the number
            // sits tight against its symbol across the column boundary.
            tblGradi.AddCell(new Cell()
                .Add(new Paragraph(Resources.StringResources.simbolo_gradi_celsius))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetPadding(1)
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER));

            // Wrapping the nested table in a cell with only a right border gives the value row the
            // same vertical dividers as the label row above it.
            tblBlock.AddCell(new Cell()
                .Add(tblGradi)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));

            #endregion

            #region Colonna 2

            // The tblGradi variable is reassigned to a fresh table for each column. The previous
            // table is already held by the cell it was added to, so reusing the variable does not
            // change earlier columns.
            tblGradi = new Table(new float[] { columnWidth - 20f, 20f })
                .SetMargin(0f)
                .SetPadding(0f)
                .SetBorder(Border.NO_BORDER);

            tblGradi.AddCell(new Cell()
                .Add(new Paragraph(rct.TemperaturaAmbiente != null ? string.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", rct.TemperaturaAmbiente) : ""))
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetPadding(1)
                .SetBold()
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER));

            tblGradi.AddCell(new Cell()
                .Add(new Paragraph(Resources.StringResources.simbolo_gradi_celsius))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetPadding(1)
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER));

            tblBlock.AddCell(new Cell()
                .Add(tblGradi)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));

            #endregion

            #region Colonna 3

            // Columns 3, 4, 6 and 7 use the percent symbol, columns 1 and 2 use the Celsius
            // symbol, and column 5 uses the ppm symbol. The numeric part is formatted the same way
            // in every column.
            tblGradi = new Table(new float[] { columnWidth - 20f, 20f })
                .SetMargin(0f)
                .SetPadding(0f)
                .SetBorder(Border.NO_BORDER);

            tblGradi.AddCell(new Cell()
                .Add(new Paragraph(rct.O2 != null ? string.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", rct.O2) : ""))
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetPadding(1)
                .SetBold()
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER));

            tblGradi.AddCell(new Cell()
                .Add(new Paragraph(Resources.StringResources.simbolo_percentuale))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetPadding(1)
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER));

            tblBlock.AddCell(new Cell()
                .Add(tblGradi)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));

            #endregion

            #region Colonna 4

            tblGradi = new Table(new float[] { columnWidth - 20f, 20f })
                .SetMargin(0f)
                .SetPadding(0f)
                .SetBorder(Border.NO_BORDER);

            tblGradi.AddCell(new Cell()
                .Add(new Paragraph(rct.CO2 != null ? string.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", rct.CO2) : ""))
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetPadding(1)
                .SetBold()
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER));

            tblGradi.AddCell(new Cell()
                .Add(new Paragraph(Resources.StringResources.simbolo_percentuale))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetPadding(1)
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER));

            tblBlock.AddCell(new Cell()
                .Add(tblGradi)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));

            #endregion

            #region Colonna 5

            tblGradi = new Table(new float[] { columnWidth - 20f, 20f })
                .SetMargin(0f)
                .SetPadding(0f)
                .SetBorder(Border.NO_BORDER);

            // This column follows the same null-to-blank and "N" formatting rule as the others;
            // only the source property and the ppm unit differ.
            tblGradi.AddCell(new Cell()
                .Add(new Paragraph(rct.COFumiSecchi != null ? string.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", rct.COFumiSecchi) : ""))
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetPadding(1)
                .SetBold()
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER));

            tblGradi.AddCell(new Cell()
                .Add(new Paragraph(Resources.StringResources.simbolo_ppm))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetPadding(1)
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER));

            tblBlock.AddCell(new Cell()
                .Add(tblGradi)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));

            #endregion

            #region Colonna 6

            tblGradi = new Table(new float[] { columnWidth - 20f, 20f })
                .SetMargin(0f)
                .SetPadding(0f)
                .SetBorder(Border.NO_BORDER);

            tblGradi.AddCell(new Cell()
                .Add(new Paragraph(rct.RendimentoCombustione != null ? string.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", rct.RendimentoCombustione) : ""))
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetPadding(1)
                .SetBold()
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER));

            tblGradi.AddCell(new Cell()
                .Add(new Paragraph(Resources.StringResources.simbolo_percentuale))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetPadding(1)
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER));

            tblBlock.AddCell(new Cell()
                .Add(tblGradi)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));

            #endregion

            #region Colonna 7

            tblGradi = new Table(new float[] { columnWidth - 20f, 20f })
                .SetMargin(0f)
                .SetPadding(0f)
                .SetBorder(Border.NO_BORDER);

            // This is the last column that uses the number-plus-unit layout. The eighth column
            // below uses a different inner structure.
            tblGradi.AddCell(new Cell()
                .Add(new Paragraph(rct.RendimentoCombustioneMinimoDiLegge != null ? string.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", rct.RendimentoCombustioneMinimoDiLegge) : ""))
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetPadding(1)
                .SetBold()
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER));

            tblGradi.AddCell(new Cell()
                .Add(new Paragraph(Resources.StringResources.simbolo_percentuale))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetPadding(1)
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER));

            tblBlock.AddCell(new Cell()
                .Add(tblGradi)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));

            #endregion

            #region Colonna 8

            // Two 7-wide slash cells are taken out of the column, and the rest is shared by three
            // readings. With columnWidth 50, each reading cell is (50 - 14) / 3 = 12, and 12 + 7 +
            // 12 + 7 + 12 = 50.
            float columnWidthInnerCell = (columnWidth - 14f) / 3;
            // The widths alternate reading, separator, reading, separator, reading. The cells must
            // therefore be added in that order, or a reading would land in a 7-wide cell.
            tblGradi = new Table(new float[] { columnWidthInnerCell, 7f, columnWidthInnerCell, 7f, columnWidthInnerCell })
                .SetMargin(0f)
                .SetPadding(0f)
                .SetBorder(Border.NO_BORDER);

            // The three readings come from this one object; each reading can be null on its own,
            // and a null reading leaves its cell blank.
            MisurazioniBacharach misurazioni = rct.MisurazioniBacharach;

            // "D3" pads an integer to at least three digits: 5 becomes "005" and 42 becomes "042".
            // Values with more digits are not cut, so 1234 stays "1234". The readings are centred
            // rather than right-aligned because each one has its own small cell.
            tblGradi.AddCell(new Cell()
                .Add(new Paragraph(misurazioni.Misurazione1 != null ? misurazioni.Misurazione1.Value.ToString("D3") : ""))
                .SetTextAlignment(TextAlignment.CENTER)
                .SetPadding(1)
                .SetBold()
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER));

            // The slash is written even when the readings on either side are null, so an empty
            // measurement still shows as " / / ".
            tblGradi.AddCell(new Cell()
                .Add(new Paragraph("/"))
                .SetTextAlignment(TextAlignment.CENTER)
                .SetPadding(1)
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER));

            tblGradi.AddCell(new Cell()
                .Add(new Paragraph(misurazioni.Misurazione2 != null ? misurazioni.Misurazione2.Value.ToString("D3") : ""))
                .SetTextAlignment(TextAlignment.CENTER)
                .SetPadding(1)
                .SetBold()
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER));

            tblGradi.AddCell(new Cell()
                .Add(new Paragraph("/"))
                .SetTextAlignment(TextAlignment.CENTER)
                .SetPadding(1)
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER));

            tblGradi.AddCell(new Cell()
                .Add(new Paragraph(misurazioni.Misurazione3 != null ? misurazioni.Misurazione3.Value.ToString("D3") : ""))
                .SetTextAlignment(TextAlignment.CENTER)
                .SetPadding(1)
                .SetBold()
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER));

            // This adds the sixteenth cell to tblBlock, which completes the value row. This cell's
            // right border also coincides with the outer outline, as with the last label.
            tblBlock.AddCell(new Cell()
                .Add(tblGradi)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));

            #endregion

            // The table is returned unattached to any document; the caller still decides its
            // position and whether it may split across pages.
            return tblBlock;
        }

        #endregion

        }
}
