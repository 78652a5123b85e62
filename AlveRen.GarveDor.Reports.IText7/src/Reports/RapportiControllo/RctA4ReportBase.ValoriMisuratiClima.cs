/*
 * Lays out the climate measured-values section of a control report as one iText table and returns
 * it to the caller, which places it in the document. The sizing is driven by the width passed in,
 * and the values are read from one report data set. Cells are added in strict left-to-right order,
 * so the nine label cells fill the first row and the nine value cells wrap into the second row.
 * Each value cell wraps a small two-column table that puts the formatted number beside a unit
 * symbol taken from the string resources. A missing value prints as an empty string rather than
 * failing.
 */
using AlveRen.GarveDor.Reports.IText7.Helpers;
using App.Garvedor.Domain;
using iText.Kernel.Geom;
using iText.Layout;
using iText.Layout.Element;
using iText.Layout.Properties;
using iText.Layout.Borders;
using Image = iText.Layout.Element.Image;
using Table = iText.Layout.Element.Table;
using static AlveRen.GarveDor.Reports.IText7.Resources.StringResources;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public abstract partial class RctA4ReportBase
    {
        /// <summary>
        /// Builds a nine-column grid: one header row of labels, then a row of measured values
        /// beneath it. Each measured value's cell holds a nested table that pairs the number with
        /// its unit symbol; the last cell holds the circuit number.
        /// </summary>
        public static Table GetValoriMisuratiClimaBlock(RapportoControlloReportDataSet rct, float width)
        {
            // Splits the available width into nine equal columns: a width of 540 gives 60 per
            // column. A width of zero gives zero-width columns instead of an error.
            float unit = width / 9;
            // The nine equal widths fix how many cells make up one row. The second SetBorder call
            // is the one that sticks, so the grid ends up with a thin 0.5 solid outline around it.
            var t = new Table(new float[]{unit,unit,unit,unit,unit,unit,unit,unit,unit})
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER)
            .SetBorder(new SolidBorder(0.5f));
            // The first header cell. Every header uses 6-point centred text with a minimum height
            // of 10 and no border except a 0.5 right rule. That rule draws the vertical divider
            // between this column and the next.
            t.AddCell(new Cell()
                .Add(new Paragraph("Surriscald."))
                .SetTextAlignment(TextAlignment.CENTER)
                .SetPadding(1)
                .SetFontSize(6)
                .SetMinHeight(10)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));
            // The position of each header sets which column it labels. Reordering any header means
            // reordering the matching value cell below in the same way, or labels and numbers will
            // no longer line up.
            t.AddCell(new Cell()
                .Add(new Paragraph("Sottoraffresc."))
                .SetTextAlignment(TextAlignment.CENTER)
                .SetPadding(1)
                .SetFontSize(6)
                .SetMinHeight(10)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));
            t.AddCell(new Cell()
                .Add(new Paragraph("T. condensazione"))
                .SetTextAlignment(TextAlignment.CENTER)
                .SetPadding(1)
                .SetFontSize(6)
                .SetMinHeight(10)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));
            t.AddCell(new Cell()
                .Add(new Paragraph("T. evaporazione"))
                .SetTextAlignment(TextAlignment.CENTER)
                .SetPadding(1)
                .SetFontSize(6)
                .SetMinHeight(10)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));
            t.AddCell(new Cell()
                .Add(new Paragraph("T. ing. lato est."))
                .SetTextAlignment(TextAlignment.CENTER)
                .SetPadding(1)
                .SetFontSize(6)
                .SetMinHeight(10)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));
            t.AddCell(new Cell()
                .Add(new Paragraph("T. uscita lato est."))
                .SetTextAlignment(TextAlignment.CENTER)
                .SetPadding(1)
                .SetFontSize(6)
                .SetMinHeight(10)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));
            t.AddCell(new Cell()
                .Add(new Paragraph("T. ing. lato utente"))
                .SetTextAlignment(TextAlignment.CENTER)
                .SetPadding(1)
                .SetFontSize(6)
                .SetMinHeight(10)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));
            t.AddCell(new Cell()
                .Add(new Paragraph("T. uscita lato utente"))
                .SetTextAlignment(TextAlignment.CENTER)
                .SetPadding(1)
                .SetFontSize(6)
                .SetMinHeight(10)
                .SetBorder(Border.NO_BORDER)
                .SetBorderRight(new SolidBorder(0.5f)));
            // The ninth and last header has no right rule, because the table's own outline already
            // closes that edge. Adding this cell completes the first row, so the next AddCell on t
            // starts the value row.
            t.AddCell(new Cell()
                .Add(new Paragraph("N° circuito"))
                .SetTextAlignment(TextAlignment.CENTER)
                .SetPadding(1)
                .SetFontSize(6)
                .SetMinHeight(10)
                .SetBorder(Border.NO_BORDER)
                );

            // The nested table pairs a number column of width unit with a fixed 20-wide column for
            // the unit symbol. Its margin, padding and border are all cleared so it adds no extra
            // frame inside the outer cell.
            var t2 = new Table(new float[] { unit, 20 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);
                // A null measurement gives an empty paragraph, so the cell still holds its place
                // in the row. Its minimum height of 11 keeps the row from collapsing. A present
                // value is formatted with "N", which takes its decimal digits and separators from
                // the shared format info. The number is bold and right-aligned so it sits against
                // the unit symbol to its right.
                t2.AddCell(new Cell().Add(new Paragraph((rct.Surriscaldamento.HasValue ? rct.Surriscaldamento.Value.ToString("N", FormatUtility.DoubleFormatInfoDefault) : "")))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetPadding(1)
                    .SetBold()
                    .SetFontSize(7)
                    .SetMinHeight(11)
                    .SetBorder(Border.NO_BORDER));
                // The symbol is left-aligned so it hugs the right-aligned number in the
                // neighbouring column. Like the first measurement, the second one also uses the
                // Kelvin symbol; the later six use Celsius.
                t2.AddCell(new Cell().Add(new Paragraph(simbolo_gradi_kelvin))
                    .SetTextAlignment(TextAlignment.LEFT)
                    .SetPadding(1)
                    .SetFontSize(7)
                    .SetMinHeight(11)
                    .SetBorder(Border.NO_BORDER));
                // Wraps the finished nested table as the first value cell, under the first header.
                // Padding is zero so the inner table fills the cell, and the right rule continues
                // the header's column divider down into the value row.
                t.AddCell(new Cell().Add(t2)
                    .SetPadding(0)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderRight(new SolidBorder(0.5f)));

            // The variable t2 is reused for each measurement. This only works because the previous
            // inner table has already been handed to t before the variable is reassigned to a new
            // table.
            t2 = new Table(new float[] { unit, 20 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);
                // Same null-to-empty rule and "N" formatting as the first value, applied to the
                // second measurement.
                t2.AddCell(new Cell().Add(new Paragraph((rct.Sottoraffrescamento.HasValue ? rct.Sottoraffrescamento.Value.ToString("N", FormatUtility.DoubleFormatInfoDefault) : "")))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetPadding(1)
                    .SetBold()
                    .SetFontSize(7)
                    .SetMinHeight(11)
                    .SetBorder(Border.NO_BORDER));
                t2.AddCell(new Cell().Add(new Paragraph(simbolo_gradi_kelvin))
                    .SetTextAlignment(TextAlignment.LEFT)
                    .SetPadding(1)
                    .SetFontSize(7)
                    .SetMinHeight(11)
                    .SetBorder(Border.NO_BORDER));
                t.AddCell(new Cell().Add(t2)
                    .SetPadding(0)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderRight(new SolidBorder(0.5f)));

            t2 = new Table(new float[] { unit, 20 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);
                // From here on the symbol changes to Celsius. The pattern of number cell, symbol
                // cell and wrapping cell is otherwise identical.
                t2.AddCell(new Cell().Add(new Paragraph((rct.TemperaturaCondensazione.HasValue ? rct.TemperaturaCondensazione.Value.ToString("N", FormatUtility.DoubleFormatInfoDefault) : "")))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetPadding(1)
                    .SetBold()
                    .SetFontSize(7)
                    .SetMinHeight(11)
                    .SetBorder(Border.NO_BORDER));
                t2.AddCell(new Cell().Add(new Paragraph(simbolo_gradi_celsius))
                    .SetTextAlignment(TextAlignment.LEFT)
                    .SetPadding(1)
                    .SetFontSize(7)
                    .SetMinHeight(11)
                    .SetBorder(Border.NO_BORDER));
                // Third value cell, placed under "T. condensazione". Its right rule continues that
                // column's divider.
                t.AddCell(new Cell().Add(t2)
                    .SetPadding(0)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderRight(new SolidBorder(0.5f)));
            
            t2 = new Table(new float[] { unit, 20 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);
                t2.AddCell(new Cell().Add(new Paragraph((rct.TemperaturaEvaporazione.HasValue ? rct.TemperaturaEvaporazione.Value.ToString("N", FormatUtility.DoubleFormatInfoDefault) : "")))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetPadding(1)
                    .SetBold()
                    .SetFontSize(7)
                    .SetMinHeight(11)
                    .SetBorder(Border.NO_BORDER));
                t2.AddCell(new Cell().Add(new Paragraph(simbolo_gradi_celsius))
                    .SetTextAlignment(TextAlignment.LEFT)
                    .SetPadding(1)
                    .SetFontSize(7)
                    .SetMinHeight(11)
                    .SetBorder(Border.NO_BORDER));
                t.AddCell(new Cell().Add(t2)
                    .SetPadding(0)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderRight(new SolidBorder(0.5f)));            
            
            // The next four inner tables repeat the same structure for the external-side and
            // user-side inlet and outlet readings. They appear in the same order as their four
            // headers.
            t2 = new Table(new float[] { unit, 20 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);
                // If this value is null the cell is left blank. The unit symbol beside it is still
                // printed.
                t2.AddCell(new Cell().Add(new Paragraph((rct.TemperaturaSorgenteIngressoLatoEsterno.HasValue ? rct.TemperaturaSorgenteIngressoLatoEsterno.Value.ToString("N", FormatUtility.DoubleFormatInfoDefault) : "")))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetPadding(1)
                    .SetBold()
                    .SetFontSize(7)
                    .SetMinHeight(11)
                    .SetBorder(Border.NO_BORDER));
                t2.AddCell(new Cell().Add(new Paragraph(simbolo_gradi_celsius))
                    .SetTextAlignment(TextAlignment.LEFT)
                    .SetPadding(1)
                    .SetFontSize(7)
                    .SetMinHeight(11)
                    .SetBorder(Border.NO_BORDER));
                t.AddCell(new Cell().Add(t2)
                    .SetPadding(0)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderRight(new SolidBorder(0.5f)));           
            
            t2 = new Table(new float[] { unit, 20 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);
                t2.AddCell(new Cell().Add(new Paragraph((rct.TemperaturaSorgenteUscitaLatoEsterno.HasValue ? rct.TemperaturaSorgenteUscitaLatoEsterno.Value.ToString("N", FormatUtility.DoubleFormatInfoDefault) : "")))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetPadding(1)
                    .SetBold()
                    .SetFontSize(7)
                    .SetMinHeight(11)
                    .SetBorder(Border.NO_BORDER));
                t2.AddCell(new Cell().Add(new Paragraph(simbolo_gradi_celsius))
                    .SetTextAlignment(TextAlignment.LEFT)
                    .SetPadding(1)
                    .SetFontSize(7)
                    .SetMinHeight(11)
                    .SetBorder(Border.NO_BORDER));
                t.AddCell(new Cell().Add(t2)
                    .SetPadding(0)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderRight(new SolidBorder(0.5f)));    
            
            t2 = new Table(new float[] { unit, 20 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);
                // This is the seventh value cell, sitting in the column labelled "T. ing. lato
                // utente".
                t2.AddCell(new Cell().Add(new Paragraph((rct.TemperaturaIngressoFluidoLatoUtenze.HasValue ? rct.TemperaturaIngressoFluidoLatoUtenze.Value.ToString("N", FormatUtility.DoubleFormatInfoDefault) : "")))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetPadding(1)
                    .SetBold()
                    .SetFontSize(7)
                    .SetMinHeight(11)
                    .SetBorder(Border.NO_BORDER));
                t2.AddCell(new Cell().Add(new Paragraph(simbolo_gradi_celsius))
                    .SetTextAlignment(TextAlignment.LEFT)
                    .SetPadding(1)
                    .SetFontSize(7)
                    .SetMinHeight(11)
                    .SetBorder(Border.NO_BORDER));
                t.AddCell(new Cell().Add(t2)
                    .SetPadding(0)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderRight(new SolidBorder(0.5f)));

            t2 = new Table(new float[] { unit, 20 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);
                t2.AddCell(new Cell().Add(new Paragraph((rct.TemperaturaUscitaFluidoLatoUtenze.HasValue ? rct.TemperaturaUscitaFluidoLatoUtenze.Value.ToString("N", FormatUtility.DoubleFormatInfoDefault) : "")))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetPadding(1)
                    .SetBold()
                    .SetFontSize(7)
                    .SetMinHeight(11)
                    .SetBorder(Border.NO_BORDER));
                t2.AddCell(new Cell().Add(new Paragraph(simbolo_gradi_celsius))
                    .SetTextAlignment(TextAlignment.LEFT)
                    .SetPadding(1)
                    .SetFontSize(7)
                    .SetMinHeight(11)
                    .SetBorder(Border.NO_BORDER));
                // The eighth value cell is the last one with a right rule. It separates the final
                // temperature from the circuit number column.
                t.AddCell(new Cell().Add(t2)
                    .SetPadding(0)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderRight(new SolidBorder(0.5f)));

            // The circuit number, under "N° circuito", has no unit and, like its header, no right
            // border.
            t.AddCell(new Cell().Add(new Paragraph(rct.ClimaNumeroCircuito.ToString()))
                .SetTextAlignment(TextAlignment.CENTER)
                .SetPadding(1)
                .SetBold()
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER));

            // Returns the table with exactly two rows of nine cells each. The caller is
            // responsible for adding it to a document or container.
            return t;
        }
    }
}
