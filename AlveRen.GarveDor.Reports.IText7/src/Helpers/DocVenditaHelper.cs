/*
 * Builds iText 7 tables that list the lines of a sales document, in two layouts for different page
 * sizes. A4.GetRighiBlock makes one flat grid with a header row and one body row per line.
 * Mini.GetRighiBlock makes a six-column outer table with a single row of labels, then one nested
 * table per line, where code and description take their own rows above the values. Both layouts
 * format quantity, price and amount with the "N" format and FormatUtility.DoubleFormatInfoDefault.
 * Both get the line amount from CalcoloPrezziHelper.CalcolaPrezzo rather than reading it from the
 * line, and they return the table without adding it to any document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.GarveDor.Domain.Types.DocumentiCommerciali.DocumentiVendita;
using AlveRen.GarveDor.Reports.IText7.Resources;

namespace AlveRen.GarveDor.Reports.IText7.Helpers
{
    /// <summary>
    /// Stateless container; callers pick a layout by calling through the nested A4 or Mini class,
    /// and both expose the same GetRighiBlock signature.
    /// </summary>
    public static class DocVenditaHelper
    {
        /// <summary>
        /// Wide layout, with every field of a line in its own column on a single row.
        /// </summary>
        public static class A4
        {
            /// <summary>
            /// Returns a table whose label row is added with AddHeaderCell, so iText treats it as
            /// the table header and can repeat it when the table breaks across pages. An empty
            /// sequence gives a table with only the header rows. The second SetBorder call replaces
            /// the first, so the table ends up with a 0.5 pt solid outline.
            /// </summary>
            public static Table GetRighiBlock(
                IEnumerable<IDocumentoVenditaRigoLean> righi,
                float width,
                bool displayCodice = true,
                string header = "")
            {
                // The fixed widths add up to 340 (80 + 30 + 50 + 62 + 28 + 28 + 62), so the
                // description column takes the rest and the columns sum to exactly width. For
                // example, width 540 leaves a description column of 200. A width under 340 makes
                // that column negative. Without the code column the fixed widths add up to 260.
                var table = new Table(displayCodice
                    ? new[] { 80f, width - 340f, 30, 50, 62, 28, 28, 62 }
                    : new[] { width - 260f, 30, 50, 62, 28, 28, 62 })
                    .SetMargin(0)
                    .SetPadding(0)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorder(new SolidBorder(.5f));


                // An optional title row spans every column: 8 with the code column and 7 without.
                // A null or empty header skips it, leaving only the label row.
                if (!string.IsNullOrEmpty(header))
                    table.AddHeaderCell(
                        new Cell(1, displayCodice ? 8 : 7)
                            .Add(new Paragraph(header))
                            .SetTextAlignment(TextAlignment.LEFT)
                            .SetFontSize(8)
                            .SetMinHeight(12)
                            .SetBold()
                            .SetBorder(Border.NO_BORDER)
                            .SetBorderRight(new SolidBorder(.5f))
                            .SetBorderBottom(new SolidBorder(.5f)));

                // The code label is added only when its column exists, so the number of header
                // cells keeps matching the width array chosen above.
                if (displayCodice)
                    table.AddHeaderCell(new Cell()
                        .Add(new Paragraph(StringResources.column_header_codice))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetBold()
                        .SetFontSize(8)
                        .SetMinHeight(12)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorderRight(new SolidBorder(.5f))
                        .SetBorderBottom(new SolidBorder(.5f)));

                // Header cells draw their own right and bottom borders to make the grid's vertical
                // lines and the line under the labels. They are added in the same left-to-right
                // order as the body cells in the loop below.
                table.AddHeaderCell(new Cell()
                    .Add(new Paragraph(StringResources.column_header_descrizione))
                    .SetTextAlignment(TextAlignment.LEFT)
                    .SetBold()
                    .SetFontSize(8)
                    .SetMinHeight(12)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderRight(new SolidBorder(.5f))
                    .SetBorderBottom(new SolidBorder(.5f)));

                table.AddHeaderCell(new Cell()
                    .Add(new Paragraph(StringResources.column_header_um))
                    .SetTextAlignment(TextAlignment.LEFT)
                    .SetBold()
                    .SetFontSize(8)
                    .SetMinHeight(12)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderRight(new SolidBorder(.5f))
                    .SetBorderBottom(new SolidBorder(.5f)));

                // Numeric labels are right-aligned to sit over the right-aligned values in their
                // columns.
                table.AddHeaderCell(new Cell()
                    .Add(new Paragraph(StringResources.column_header_quantita))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetBold()
                    .SetFontSize(8)
                    .SetMinHeight(12)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderRight(new SolidBorder(.5f))
                    .SetBorderBottom(new SolidBorder(.5f)));

                table.AddHeaderCell(new Cell()
                    .Add(new Paragraph(StringResources.column_header_imponibile))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetBold()
                    .SetFontSize(8)
                    .SetMinHeight(12)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderRight(new SolidBorder(.5f))
                    .SetBorderBottom(new SolidBorder(.5f)));

                table.AddHeaderCell(new Cell()
                    .Add(new Paragraph(StringResources.column_header_percentuale_sconto))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetBold()
                    .SetFontSize(8)
                    .SetMinHeight(12)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderRight(new SolidBorder(.5f))
                    .SetBorderBottom(new SolidBorder(.5f)));

                table.AddHeaderCell(new Cell()
                    .Add(new Paragraph(StringResources.column_header_percentuale_iva))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetBold()
                    .SetFontSize(8)
                    .SetMinHeight(12)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderRight(new SolidBorder(.5f))
                    .SetBorderBottom(new SolidBorder(.5f)));

                // The last column gets no right border because the table's own solid outline
                // already closes the right edge.
                table.AddHeaderCell(new Cell()
                    .Add(new Paragraph(StringResources.column_header_importo))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetBold()
                    .SetFontSize(8)
                    .SetMinHeight(12)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderBottom(new SolidBorder(.5f)));

                // Count() is evaluated on each pass and ElementAt(i) fetches by position, so the
                // sequence may be enumerated many times and must yield the same items, in the same
                // order, every time.
                for (var i = 0; i < righi.Count(); i++)
                {
                    var riga = righi.ElementAt(i);

                    Border borderBottom;
                    // Only the final line gets a solid bottom border; the others get dotted ones.
                    // With three lines, i = 0 and 1 are dotted and i = 2 is solid, which closes
                    // the grid under the last row.
                    var lastRow = i == righi.Count() - 1;

                    if (!lastRow)
                        borderBottom = new DottedBorder(0.5f);
                    else
                        borderBottom = new SolidBorder(0.5f);

                    // The body cells must follow the header order exactly: code (if shown),
                    // description, unit, quantity, price, discount, VAT, amount. A null code,
                    // description or unit prints as empty text.
                    if (displayCodice)
                        table.AddCell(new Cell()
                            .Add(new Paragraph(riga.Codice ?? ""))
                            .SetTextAlignment(TextAlignment.LEFT)
                            .SetFontSize(8)
                            .SetMinHeight(12)
                            .SetBorder(Border.NO_BORDER)
                            .SetBorderRight(new SolidBorder(.5f))
                            .SetBorderBottom(borderBottom));

                    table.AddCell(new Cell()
                        .Add(new Paragraph(riga.Descrizione ?? ""))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetFontSize(8)
                        .SetMinHeight(12)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorderRight(new SolidBorder(.5f))
                        .SetBorderBottom(borderBottom));

                    table.AddCell(new Cell()
                        .Add(new Paragraph(riga.UnitaDiMisura ?? ""))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetFontSize(8)
                        .SetMinHeight(12)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorderRight(new SolidBorder(.5f))
                        .SetBorderBottom(borderBottom));

                    // "{0:N}" adds group separators and takes its number of decimals and its
                    // separators from FormatUtility.DoubleFormatInfoDefault rather than from the
                    // current culture.
                    table.AddCell(new Cell()
                        .Add(new Paragraph(string.Format(FormatUtility.DoubleFormatInfoDefault,
                            "{0:N}", riga.Quantita)))
                        .SetTextAlignment(TextAlignment.RIGHT)
                        .SetFontSize(8)
                        .SetMinHeight(12)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorderRight(new SolidBorder(.5f))
                        .SetBorderBottom(borderBottom));

                    table.AddCell(new Cell()
                        .Add(new Paragraph(string.Format(FormatUtility.DoubleFormatInfoDefault,
                            "{0:N}", riga.Prezzo)))
                        .SetTextAlignment(TextAlignment.RIGHT)
                        .SetFontSize(8)
                        .SetMinHeight(12)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorderRight(new SolidBorder(.5f))
                        .SetBorderBottom(borderBottom));


                    // Discount and VAT rate use a plain ToString() without the shared format info,
                    // so they are not formatted like the quantity, price and amount.
                    table.AddCell(new Cell()
                        .Add(new Paragraph(riga.PercentualeSconto.ToString()))
                        .SetTextAlignment(TextAlignment.RIGHT)
                        .SetFontSize(8)
                        .SetMinHeight(12)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorderRight(new SolidBorder(.5f))
                        .SetBorderBottom(borderBottom));

                    table.AddCell(new Cell()
                        .Add(new Paragraph(riga.AliquotaIva.ToString()))
                        .SetTextAlignment(TextAlignment.RIGHT)
                        .SetFontSize(8)
                        .SetMinHeight(12)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorderRight(new SolidBorder(.5f))
                        .SetBorderBottom(borderBottom));

                    // The amount is computed for each line from price, quantity, VAT rate and
                    // discount, in that argument order, so it always matches the inputs printed on
                    // the same row.
                    var importo = CalcoloPrezziHelper.CalcolaPrezzo(riga.Prezzo, riga.Quantita, riga.AliquotaIva, riga.PercentualeSconto);

                    table.AddCell(new Cell()
                        .Add(new Paragraph(string.Format(FormatUtility.DoubleFormatInfoDefault,
                            "{0:N}", importo)))
                        .SetTextAlignment(TextAlignment.RIGHT)
                        .SetFontSize(8)
                        .SetMinHeight(12)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorderBottom(borderBottom));
                }

                // The caller is responsible for adding the table to a document.
                return table;
            }
        }

        /// <summary>
        /// Narrow layout, in which each line becomes a small stacked block so long text does not
        /// need its own wide column.
        /// </summary>
        public static class Mini
        {
            /// <summary>
            /// The labels are added with AddCell, not AddHeaderCell, so they appear once at the top
            /// and are not repeated if the table breaks across pages. Code and description have no
            /// column here; each nested block labels or spans them. An empty sequence gives just
            /// the label row.
            /// </summary>
            public static Table GetRighiBlock(
                IEnumerable<IDocumentoVenditaRigoLean> righi,
                float width,
                bool displayCodice = true,
                string header = "")
            {
                // The four fixed columns take 45 + 45 + 20 + 20 = 130, and the rest is split
                // evenly between the price and amount columns. For example, width 230 gives 50
                // each, so all six columns add up to the full width. A width under 130 makes both
                // negative.
                var remainingWidth = (width - 130) / 2;

                // The outer table has no border of its own; each line block below draws its own
                // solid frame.
                var table = new Table(new[] { 45f, 45f, remainingWidth, 20f, 20f, remainingWidth })
                    .SetMargin(0)
                    .SetPadding(0)
                    .SetBorder(Border.NO_BORDER);


                // The optional title spans all six columns and is the only header cell, so it is
                // the only part repeated across page breaks.
                if (!string.IsNullOrEmpty(header))
                    table.AddHeaderCell(new Cell(1, 6)
                        .Add(new Paragraph(header))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetFontSize(8)
                        .SetMinHeight(12)
                        .SetBold());

                // These six label cells fill exactly one row, in the order unit, quantity, price,
                // discount, VAT, amount. That order matches the value row of each nested table.
                // The second SetBorder replaces NO_BORDER, so each label gets a full solid frame.
                table.AddCell(new Cell()
                    .Add(new Paragraph(StringResources.column_header_um))
                    .SetTextAlignment(TextAlignment.LEFT)
                    .SetFontSize(8)
                    .SetMinHeight(12)
                    .SetBold()
                    .SetBorder(Border.NO_BORDER)
                    .SetBorder(new SolidBorder(.5f)));

                table.AddCell(new Cell()
                    .Add(new Paragraph(StringResources.column_header_qt))
                    .SetFontSize(8)
                    .SetMinHeight(12)
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetBold()
                    .SetBorder(Border.NO_BORDER)
                    .SetBorder(new SolidBorder(.5f)));

                table.AddCell(new Cell()
                    .Add(new Paragraph(StringResources.column_header_imponibile))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetFontSize(8)
                    .SetMinHeight(12)
                    .SetBold()
                    .SetBorder(Border.NO_BORDER)
                    .SetBorder(new SolidBorder(.5f)));

                table.AddCell(new Cell()
                    .Add(new Paragraph(StringResources.column_header_sc))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetFontSize(8)
                    .SetMinHeight(12)
                    .SetBold()
                    .SetBorder(Border.NO_BORDER)
                    .SetBorder(new SolidBorder(.5f)));
           
                table.AddCell(new Cell()
                    .Add(new Paragraph(StringResources.column_header_iva))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetFontSize(8)
                    .SetMinHeight(12)
                    .SetBold()
                    .SetBorder(Border.NO_BORDER)
                    .SetBorder(new SolidBorder(.5f)));

                table.AddCell(new Cell()
                    .Add(new Paragraph(StringResources.column_header_importo))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetFontSize(8)
                    .SetMinHeight(12)
                    .SetBold()
                    .SetBorder(Border.NO_BORDER)
                    .SetBorder(new SolidBorder(.5f)));

                // Unlike the A4 layout, this walks the sequence only once.
                foreach (var riga in righi)
                {
                    // The nested table reuses the outer column widths so its values line up under
                    // the label row. Its widths add up to the full width, which fits the spanning
                    // cell because that cell has zero padding.
                    var miniTable = new Table(new[] { 45f, 45f, remainingWidth, 20f, 20f, remainingWidth })
                        .SetMargin(0)
                        .SetPadding(0)
                        .SetBorder(Border.NO_BORDER);

                    // With the code shown, a bold label cell plus a code cell spanning 5 fill one
                    // row of 6. Without it, the nested block starts directly with the description.
                    if (displayCodice)
                    {
                        miniTable.AddCell(new Cell()
                            .Add(new Paragraph(StringResources.column_header_codice))
                            .SetTextAlignment(TextAlignment.LEFT)
                            .SetFontSize(8)
                            .SetMinHeight(12)
                            .SetBold()
                            .SetBorder(Border.NO_BORDER)
                            .SetBorderBottom(new DottedBorder(.5f))
                            .SetBorderRight(new DottedBorder(.5f)));

                        miniTable.AddCell(new Cell(1, 5)
                            .Add(new Paragraph(riga.Codice ?? ""))
                            .SetTextAlignment(TextAlignment.LEFT)
                            .SetFontSize(8)
                            .SetMinHeight(12)
                            .SetBorder(Border.NO_BORDER)
                            .SetBorderBottom(new DottedBorder(.5f)));
                    }

                    // The description takes a full row of its own, so its length does not affect
                    // the width of the numeric columns.
                    miniTable.AddCell(new Cell(1, 6)
                        .Add(new Paragraph(riga.Descrizione ?? ""))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetFontSize(8)
                        .SetMinHeight(12)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorderBottom(new DottedBorder(.5f)));

                    // The value row has six cells, each with a dotted right border except the
                    // last. None has a bottom border because the outer cell's solid frame closes
                    // the block.
                    miniTable.AddCell(new Cell()
                        .Add(new Paragraph(riga.UnitaDiMisura ?? ""))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetFontSize(8)
                        .SetMinHeight(12)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorderRight(new DottedBorder(.5f)));

                    miniTable.AddCell(new Cell()
                        .Add(new Paragraph(string.Format(FormatUtility.DoubleFormatInfoDefault,
                            "{0:N}", riga.Quantita)))
                        .SetTextAlignment(TextAlignment.RIGHT)
                        .SetFontSize(8)
                        .SetMinHeight(12)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorderRight(new DottedBorder(.5f)));

                    miniTable.AddCell(new Cell()
                        .Add(new Paragraph(string.Format(FormatUtility.DoubleFormatInfoDefault,
                            "{0:N}", riga.Prezzo)))
                        .SetTextAlignment(TextAlignment.RIGHT)
                        .SetFontSize(8)
                        .SetMinHeight(12)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorderRight(new DottedBorder(.5f)));

                    miniTable.AddCell(new Cell()
                        .Add(new Paragraph(riga.PercentualeSconto.ToString()))
                        .SetTextAlignment(TextAlignment.RIGHT)
                        .SetFontSize(8)
                        .SetMinHeight(12)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorderRight(new DottedBorder(.5f)));

                    miniTable.AddCell(new Cell()
                        .Add(new Paragraph(riga.AliquotaIva.ToString()))
                        .SetTextAlignment(TextAlignment.RIGHT)
                        .SetFontSize(8)
                        .SetMinHeight(12)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorderRight(new DottedBorder(.5f)));

                    // Same amount calculation and argument order as in the A4 layout.
                    var importo = CalcoloPrezziHelper.CalcolaPrezzo(riga.Prezzo, riga.Quantita, riga.AliquotaIva, riga.PercentualeSconto);

                    miniTable.AddCell(new Cell()
                        .Add(new Paragraph(string.Format(FormatUtility.DoubleFormatInfoDefault,
                            "{0:N}", importo)))
                        .SetTextAlignment(TextAlignment.RIGHT)
                        .SetFontSize(8)
                        .SetMinHeight(12)
                        .SetBorder(Border.NO_BORDER));

                    // Each nested table goes into one outer cell spanning all six columns, which
                    // gives one outer row per line framed by a solid border.
                    table.AddCell(new Cell(1, 6)
                        .Add(miniTable)
                        .SetPadding(0)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorder(new SolidBorder(.5f)));
                }

                // As with the A4 layout, the caller adds the returned table to the document.
                return table;
            }
        }
    }
}
