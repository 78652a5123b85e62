/*
 * Builds a PDF till receipt for an 80 mm thermal printer from a ScontrinoReportDataSet. The layout
 * is one iText Div. It holds, in order, the shop header, a line-item table with a VAT label per
 * line, the totals, the payment block and a footer with the date, document number, optional
 * lottery code or tax code, and the register serial. GetReport calls GetReportContent twice. The
 * first content is only measured so the single page can be sized to fit it. The second is the one
 * laid out on that page, so both builds must produce the same content.
 */
using App.Garvedor.Domain;
using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Reports.IText7.Resources;
using AlveRen.GarveDor.Domain.Aggregates.Scontrini;
using AlveRen.GarveDor.Domain.Reports;
using AlveRen.Parsing;
using iText.IO.Font.Constants;
using iText.Kernel.Colors;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace AlveRen.GarveDor.Reports.IText7.Reports.Scontrini
{
    /// <summary>
    /// Renders one receipt per instance; the data set is fixed at construction and read again on
    /// every GetReportContent call.
    /// </summary>
    public class ScontrinoStripeReport
    {
        /// <summary>
        /// Source of all printed values; the code null-checks only Configurazioni and Righi, and
        /// dereferences the other members directly.
        /// </summary>
        public ScontrinoReportDataSet DataSet { get; private set; }
        /// <summary>
        /// Four VAT departments with Ids 1 to 4; each receipt line finds its rate here by matching
        /// its IdReparto against Id.
        /// </summary>
        protected IEnumerable<RepartoEcr> Reparti { get; private set; } = Array.Empty<RepartoEcr>();
        /// <summary>
        /// With the shared page and margins this is 226 - 3 - 3 = 220 points, which equals 150 + 30
        /// + 40, the receipt column widths used below.
        /// </summary>
        public float ContentAvailableWidth => PageSize.GetWidth() - PageMargins.Left - PageMargins.Right;
        /// <summary>
        /// Only its width is read, through ContentAvailableWidth; GetReport builds its own page
        /// from PageWidth and the measured content height.
        /// </summary>
        public static PageSize PageSize = new PageSize(226, 1400);
        /// <summary>
        /// Added to the measured height on top of the margins, so the page ends a little below the
        /// last printed line.
        /// </summary>
        public const float PageExtraHeight = 15f;
        public const float PageWidth = 226; // 80mm => 1 inch = 72 pt, 1pt = 0,352 mm, 80mm = 226,772729
        public const float PageHeight = 1400;
        /// <summary>
        /// Static and settable, so any change affects every instance and both the measured width
        /// and the page margins.
        /// </summary>
        public static PageMargins PageMargins = new PageMargins
        {
            Top = 5,
            Right = 3,
            Bottom = 12,
            Left = 3
        };
        /// <summary>
        /// Formats amounts with a comma and two decimals and no thousands separator; with "{0:N}",
        /// 1234.5 prints as 1234,50.
        /// </summary>
        public static readonly NumberFormatInfo DoubleFormatInfoDefault = new NumberFormatInfo
        {
            NumberDecimalSeparator = ",",
            NumberDecimalDigits = 2,
            NumberGroupSeparator = ""
        };
        /// <summary>
        /// Each department gets the VAT code configured for it; when Configurazioni is null, all
        /// four get an empty tbIva.
        /// </summary>
        public ScontrinoStripeReport(ScontrinoReportDataSet dataSet)
        {
            this.DataSet = dataSet;
            this.Reparti = new List<RepartoEcr>()
            {
                new RepartoEcr(1, 1.ToString(), this.DataSet.Configurazioni?.Reparto1CodiceIva ?? new tbIva()),
                new RepartoEcr(2, 2.ToString(), this.DataSet.Configurazioni?.Reparto2CodiceIva ?? new tbIva()),
                new RepartoEcr(3, 3.ToString(), this.DataSet.Configurazioni?.Reparto3CodiceIva ?? new tbIva()),
                new RepartoEcr(4, 4.ToString(), this.DataSet.Configurazioni?.Reparto4CodiceIva ?? new tbIva())
            };
        }
        /// <summary>
        /// Produces the finished PDF as bytes; nothing is written outside the in-memory stream.
        /// </summary>
        public byte[] GetReport()
        {
            var result = Array.Empty<byte>();
            using(var memoryStream = new MemoryStream())
            {
                // This first build exists only to be measured at 220 points wide; its Div is not
                // added to the document.
                var reportHeight = PdfDocumentHelper.GetPageHeightByContent(this.GetReportContent(), this.ContentAvailableWidth);
                // The page is exactly as tall as the content plus 5 top, 12 bottom and 15 extra
                // points; for 300 points of content the page is 332 points tall.
                var pageSize = new PageSize(PageWidth, reportHeight + PageMargins.Top + PageMargins.Bottom + ScontrinoStripeReport.PageExtraHeight);
                var writer = new PdfWriter(memoryStream);
                var document = new iText.Kernel.Pdf.PdfDocument(writer);
                var layoutDocument = new iText.Layout.Document(document, pageSize);
                layoutDocument.SetMargins(
                    PageMargins.Top,
                    PageMargins.Right,
                    PageMargins.Bottom,
                    PageMargins.Left
                );
                // A second, freshly built Div is the one laid out on the sized page.
                layoutDocument.Add(this.GetReportContent());
                // Closing the layout document first flushes the content into the PDF document
                // before that is closed in turn.
                layoutDocument.Close();
                document.Close();
                writer.Close();
                // Read only after every PDF object is closed, so the bytes include the full file;
                // MemoryStream.ToArray still works once the stream is closed.
                result = memoryStream.ToArray();
                memoryStream.Close();
            }
            return result;
        }
        /// <summary>
        /// Builds the whole receipt layout without writing anything, so GetReport can call it both
        /// for measuring and for rendering.
        /// </summary>
        public Div GetReportContent()
        {
            Div result = new Div()
                .SetWidth(this.ContentAvailableWidth)
                .SetMaxWidth(this.ContentAvailableWidth)
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // Two equal halves of 110 points; the header cells all span both columns, so this only
            // fixes the table width.
            float[] tableWidthsMaxSpaceAvailable = { this.ContentAvailableWidth / 2, this.ContentAvailableWidth / 2 };
            // Description, VAT label and amount columns, together filling the 220-point content
            // width.
            float[] tableWidthsReceipt = { 150, 30, 40 };
            var dataSet = this.DataSet;
            // Missing lines or configuration become empty values, so a bare data set still renders
            // a header and zero totals.
            var righi = this.DataSet.Righi ?? new List<ScontriniDettagli>();
            var configurazioni = this.DataSet.Configurazioni ?? new ScontriniConfigurazioni();

            result.Add(new Paragraph(configurazioni.RagioneSociale ?? "")
                .SetBold()
                .SetFontSize(10).SetTextAlignment(TextAlignment.CENTER));
            //tabella intestazione
            var intestazione = new Table(tableWidthsMaxSpaceAvailable);
            // Each header cell spans both columns so every value sits on its own centred row; null
            // address parts print as empty lines.
            intestazione.AddCell(new Cell(1, 2).SetBorder(Border.NO_BORDER).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetBold().Add(new Paragraph(configurazioni.Via ?? "")));
            intestazione.AddCell(new Cell(1, 2).SetBorder(Border.NO_BORDER).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetBold().Add(new Paragraph(configurazioni.Comune ?? "")));
            intestazione.AddCell(new Cell(1, 2).SetBorder(Border.NO_BORDER).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetBold().Add(new Paragraph(StringResources.field_label_partita_iva.ToUpper() + ": " + configurazioni.PartitaIva)));
            // The phone row alone uses size 10 text and a fixed 14-point height.
            intestazione.AddCell(new Cell(1, 2).SetBorder(Border.NO_BORDER).SetFontSize(10).SetTextAlignment(TextAlignment.CENTER).SetBold().SetHeight(14f).Add(new Paragraph(StringResources.field_label_tel.ToUpper() + " " + configurazioni.Telefono)));
            intestazione.AddCell(new Cell(1, 2).SetBorder(Border.NO_BORDER).SetTextAlignment(TextAlignment.CENTER).SetBold().SetFontSize(8).Add(new Paragraph(StringResources.document_title_documento_commerciale_di_vendita_o_prestazione.ToUpper())));
            result.Add(intestazione);


            // Running sums for the whole receipt; nota becomes non-empty as soon as any line has a
            // rate of 0 and stays set for the rest.
            var dettagli = new Table(tableWidthsReceipt);
            string nota = "";
            double importo = 0.0;
            double imposta = 0;
            double totale = 0;
            // With no lines, the column heading row and the line table are both left out, and the
            // totals below print 0,00.
            if (righi.Count() > 0)
            {
                dettagli.AddCell(new Cell().SetBorder(Border.NO_BORDER).SetTextAlignment(TextAlignment.LEFT).SetBold().SetFontSize(10).Add(new Paragraph(StringResources.field_label_descrizione.ToUpper())));
                dettagli.AddCell(new Cell().SetBorder(Border.NO_BORDER).SetTextAlignment(TextAlignment.RIGHT).SetBold().SetFontSize(10).Add(new Paragraph(StringResources.field_label_iva.ToUpper())));
                dettagli.AddCell(new Cell().SetBorder(Border.NO_BORDER).SetTextAlignment(TextAlignment.RIGHT).SetBold().SetFontSize(10).Add(new Paragraph(StringResources.field_label_euro.ToUpper())));
                foreach (var rigo in righi)
                {
                    // For a quantity above 1, a full-width row shows the quantity times the unit
                    // price before the description; a quantity of 3 at 0.5 prints 3,00 x 0,50.
                    if (rigo.Quantita > 1)
                    {
                        dettagli.AddCell(new Cell(1, 3).SetBorder(Border.NO_BORDER)
                   .SetTextAlignment(TextAlignment.LEFT).SetBold().SetFontSize(8).Add(
                       new Paragraph(string.Format(DoubleFormatInfoDefault, "{0:N}", rigo.Quantita) + " x " + string.Format(DoubleFormatInfoDefault, "{0:N}", rigo.Prezzo))));
                    }
                    //Descrizione
                    dettagli.AddCell(new Cell().SetBorder(Border.NO_BORDER)
                        .SetTextAlignment(TextAlignment.LEFT).SetBold().SetFontSize(8).Add(
                            new Paragraph(rigo.Descrizione ?? "")));
                    // Looks up the department by the line's IdReparto and parses its rate text as
                    // an integer, with 0 passed to the parser.
                    int aliquotaInt = Parser.ParseInt32(Reparti.FirstOrDefault(x => x.Id == rigo.IdReparto).CodiceIva.Iva, 0);
                    var etichettaIva = "";
                    // A rate of 0 is labelled EE and sets the exemption note printed in the
                    // payment block; other rates print as the number followed by the percent
                    // symbol.
                    if (aliquotaInt == 0)
                    {
                        etichettaIva = "EE";
                        nota = "*EE = ESCLUSA";
                    }
                    else
                    {
                        etichettaIva = aliquotaInt.ToString() + StringResources.simbolo_percentuale;
                    }
                    //Iva
                    dettagli.AddCell(new Cell().SetBorder(Border.NO_BORDER)
                        .SetTextAlignment(TextAlignment.RIGHT).SetBold().SetFontSize(8).Add(
                            new Paragraph(etichettaIva ?? "")));
                    //importo
                    importo = Math.Round(rigo.Quantita * rigo.Prezzo, 2, MidpointRounding.AwayFromZero);
                    // The line amount is rounded half away from zero to 2 decimals before it is
                    // added, so the total is the sum of the printed line amounts.
                    totale += importo;
                    // This is the VAT share of the line, whose amount includes VAT: the amount
                    // times the rate over 100 plus the rate, kept to 4 decimals before summing.
                    // For example, 12,20 at 22 adds 2,2, which prints as 2,20. The total is only
                    // rounded to 2 digits when formatted.
                    imposta += Math.Round(importo * aliquotaInt / (100 + aliquotaInt), 4, MidpointRounding.AwayFromZero);
                    // The rounded line amount is printed in the third column.
                    dettagli.AddCell(new Cell().SetBorder(Border.NO_BORDER)
                        .SetTextAlignment(TextAlignment.RIGHT).SetBold().SetFontSize(8).Add(
                            new Paragraph(string.Format(DoubleFormatInfoDefault, "{0:N}", importo))));
                }
                result.Add(dettagli);
            }

            // Total and VAT-included rows use the same three-column widths as the line table, so
            // the amounts line up under the line amounts.
            var totali = new Table(tableWidthsReceipt);
            totali.AddCell(new Cell(1, 2).SetBorder(Border.NO_BORDER)
                .SetTextAlignment(TextAlignment.LEFT).SetBold().SetFontSize(10).Add(
                    new Paragraph(StringResources.field_label_totale_complessivo.ToUpper())));
            totali.AddCell(new Cell().SetBorder(Border.NO_BORDER)
                       .SetTextAlignment(TextAlignment.RIGHT).SetBold().SetFontSize(10).Add(
                           new Paragraph(string.Format(DoubleFormatInfoDefault, "{0:N}", totale))));
            // The VAT figure is part of the total, not added to it; it is the sum of each line's
            // VAT share.
            totali.AddCell(new Cell(1, 2).SetBorder(Border.NO_BORDER)
                       .SetTextAlignment(TextAlignment.LEFT).SetBold().SetFontSize(8).Add(
                           new Paragraph("DI CUI IVA")));
            totali.AddCell(new Cell().SetBorder(Border.NO_BORDER)
                       .SetTextAlignment(TextAlignment.RIGHT).SetBold().SetFontSize(8).Add(
                           new Paragraph(string.Format(DoubleFormatInfoDefault, "{0:N}", imposta))));
            result.Add(totali);
            var pagamento = new Table(tableWidthsReceipt);

            // MetodoPagamento selects the cheques or electronic payment label; any other value
            // prints as cash.
            var metodoPagamento = DataSet.MetodoPagamento.Value switch
            {
                (int)ScontrinoMetodoPagamentoValues.Assegni => StringResources.value_display_metodo_pagamento_assegni,
                (int)ScontrinoMetodoPagamentoValues.PagamentoElettronico => StringResources.value_display_metodo_pagamento_elettronico,
                _ => StringResources.value_display_metodo_pagamento_contanti,
            };

            pagamento.AddCell(new Cell(1, 2).SetBorder(Border.NO_BORDER)
                .SetTextAlignment(TextAlignment.LEFT).SetBold().SetFontSize(8).Add(
                    new Paragraph(metodoPagamento ?? "")));
            // The amount for the payment method is always the full total.
            pagamento.AddCell(new Cell().SetBorder(Border.NO_BORDER)
                       .SetTextAlignment(TextAlignment.RIGHT).SetBold().SetFontSize(8).Add(
                           new Paragraph(string.Format(DoubleFormatInfoDefault, "{0:N}", totale))));
            pagamento.AddCell(new Cell(1, 2).SetBorder(Border.NO_BORDER)
                       .SetTextAlignment(TextAlignment.LEFT).SetBold().SetFontSize(8).Add(
                           new Paragraph(StringResources.field_label_non_riscosso.ToUpper())));
            // The uncollected and change rows are fixed text and do not depend on the data.
            pagamento.AddCell(new Cell().SetBorder(Border.NO_BORDER)
                       .SetTextAlignment(TextAlignment.RIGHT).SetBold().SetFontSize(8).Add(
                           new Paragraph("0.00")));
            pagamento.AddCell(new Cell(1, 2).SetBorder(Border.NO_BORDER)
                       .SetTextAlignment(TextAlignment.LEFT).SetBold().SetFontSize(8).Add(
                           new Paragraph("RESTO")));
            pagamento.AddCell(new Cell().SetBorder(Border.NO_BORDER)
                       .SetTextAlignment(TextAlignment.RIGHT).SetBold().SetFontSize(8).Add(
                           new Paragraph("0.00")));
            pagamento.AddCell(new Cell(1, 2).SetBorder(Border.NO_BORDER)
                       .SetTextAlignment(TextAlignment.LEFT).SetBold().SetFontSize(8).Add(
                           new Paragraph(StringResources.field_label_importo_pagato.ToUpper())));
            // The amount paid is also the full total.
            pagamento.AddCell(new Cell().SetBorder(Border.NO_BORDER)
                       .SetTextAlignment(TextAlignment.RIGHT).SetBold().SetFontSize(8).Add(
                           new Paragraph(string.Format(DoubleFormatInfoDefault, "{0:N}", totale))));
            // The exemption note gets a full-width row only when at least one line had a rate of
            // 0.
            if (!string.IsNullOrEmpty(nota))
            {
                pagamento.AddCell(new Cell(1, 3).SetBorder(Border.NO_BORDER)
                   .SetTextAlignment(TextAlignment.LEFT).SetBold().SetFontSize(8).Add(
                       new Paragraph(nota ?? "")));
            }
            result.Add(pagamento);

            var intestazione3 = new Table(tableWidthsReceipt);
            // Prints the print timestamp as day-month-year and 24-hour time, or an empty row when
            // there is none.
            intestazione3.AddCell(new Cell(1, 3).SetBorder(Border.NO_BORDER).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetBold().Add(new Paragraph(dataSet.DataOraStampa.HasValue ? dataSet.DataOraStampa.Value.ToString("dd-MM-yyyy HH:mm") : "")));
            intestazione3.AddCell(new Cell(1, 3).SetBorder(Border.NO_BORDER).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetBold().Add(new Paragraph(StringResources.field_label_documento_n.ToUpper() + " " + dataSet.NumeroDocumento)));
            // Only one customer identifier is printed. An 8-character lottery code wins over a
            // 16-character tax code, and values of other lengths are not printed.
            if (dataSet.CodiceLotteria?.Length == 8)
            {
                intestazione3.AddCell(new Cell(1, 3).SetBorder(Border.NO_BORDER).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetBold().Add(new Paragraph(StringResources.field_label_codice_lotteria.ToUpper())));
                intestazione3.AddCell(new Cell(1, 3).SetBorder(Border.NO_BORDER).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetBold().Add(new Paragraph(dataSet.CodiceLotteria ?? "")));
            }
            else if (dataSet.CodiceFiscale?.Length == 16)
            {
                intestazione3.AddCell(new Cell(1, 3).SetBorder(Border.NO_BORDER).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetBold().Add(new Paragraph(StringResources.field_label_codice_fiscale_cliente.ToUpper())));
                intestazione3.AddCell(new Cell(1, 3).SetBorder(Border.NO_BORDER).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetBold().Add(new Paragraph(dataSet.CodiceFiscale ?? "")));
            }
            // The register serial comes from the configuration and prints empty when that is
            // missing.
            intestazione3.AddCell(new Cell(1, 3).SetBorder(Border.NO_BORDER).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetBold().Add(new Paragraph(dataSet.Configurazioni?.Matricola ?? "")));
            // The footer repeats the payment method and total on one row, label over two columns
            // and amount right-aligned in the third.
            intestazione3.AddCell(new Cell(1, 2).SetBorder(Border.NO_BORDER).SetTextAlignment(TextAlignment.LEFT).SetFontSize(8).SetBold().Add(new Paragraph(metodoPagamento ?? "")));
            intestazione3.AddCell(new Cell().SetBorder(Border.NO_BORDER).SetTextAlignment(TextAlignment.RIGHT).SetFontSize(8).SetBold().Add(new Paragraph(string.Format(DoubleFormatInfoDefault, "{0:N}", totale))));

            result.Add(intestazione3);
            return result;
        }
    }
}
