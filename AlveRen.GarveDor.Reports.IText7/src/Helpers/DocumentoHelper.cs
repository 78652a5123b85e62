/*
 * Builds reusable iText 7 layout pieces for printed documents: company headers with logo, a strip
 * with document type, number, date and page, notes, payment fields, signature boxes and a
 * personal-data consent area. The same kinds of block come in two sets, one for A4 pages and one
 * compact. They differ in logo size, fixed column widths and whether the signature and consent
 * parts sit side by side or stacked. Every method is static, keeps no state and returns a newly
 * built element for the caller to add to its own document; the width argument is the available
 * width in points, from which fixed column widths are subtracted. Labels come from
 * Resources.StringResources, and images come from ElementsFactory, with a placeholder image used
 * when no bytes are given, so the fixed scaling and cell sizes keep the layout's space either way.
 */
using App.Garvedor.Domain;
using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.GarveDor.Domain.Aggregates.Ditte;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlveRen.GarveDor.Reports.IText7.Helpers
{
    /// <summary>
    /// Holds the two block sets as nested static classes, so a caller picks the layout by writing
    /// DocumentoHelper.A4 or DocumentoHelper.Mini before the block name; matching blocks share the
    /// same method names in both sets.
    /// </summary>
    public static class DocumentoHelper
    {
        /// <summary>
        /// Blocks for A4 pages: a larger header logo (240 by 60 points), signatures placed side by
        /// side, and a title strip that includes the page counter.
        /// </summary>
        public static class A4
        {

            /// <summary>
            /// Returns a one-column table with two rows: the notes label, then the notes text;
            /// width is the whole table width in points.
            /// </summary>
            public static Table GetAnnotazioniBlock(
                string? annotazioni, float width)
            {
                // With a single column width, each added cell starts a new row; margin, padding
                // and border are zeroed so the block sits flush against whatever precedes it.
                var table =
                    new Table(new float[] { width })
                        .SetMargin(0)
                        .SetPadding(0)
                        .SetBorder(Border.NO_BORDER);

                table
                    .AddCell(new Cell().Add(new Paragraph(Resources.StringResources.field_label_annotazioni))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetHeight(12)
                        .SetFontSize(8)
                        .SetBorder(Border.NO_BORDER));

                // Null or empty notes become a single space, so the paragraph still has one line
                // and the cell keeps at least its 12-point minimum height instead of collapsing;
                // longer notes make the cell grow downward.
                table.AddCell(new Cell(1, 3)
                    .Add(new Paragraph(!string.IsNullOrEmpty(annotazioni)
                        ? annotazioni : " "))
                    .SetTextAlignment(TextAlignment.LEFT)
                    .SetFontSize(8)
                    .SetBorder(Border.NO_BORDER)
                    .SetMinHeight(12));

                return table;
            }

            /// <summary>
            /// Builds the title strip: the document type on the left, then Numero, Data and Pagina
            /// columns, each with a small label above a bold value. currentPage and pageCount are
            /// only formatted here, so the caller must already know the page total when it builds
            /// the strip.
            /// </summary>
            public static Table GetTipoDocumentoNumeroDataPaginaBlock(
                string? tipoDocumento,
                string? numero,
                DateTime? data,
                int currentPage,
                int pageCount,
                float width)
            {
                // The three right columns are fixed at 120 points and the type column takes the
                // rest; for width 560 that gives 200, 120, 120, 120. A width below 360 leaves the
                // first column at zero or negative width.
                var table = new Table(new float[] { width - 360, 120, 120, 120 });

                // This cell spans two rows, so iText puts the next three cells in row one, columns
                // two to four (the labels), and the following three in row two beside it (the
                // values). Adding, removing or reordering AddCell calls shifts labels and values
                // out of line.
                table.AddCell(
                    new Cell(2, 1).Add(new Paragraph(tipoDocumento ?? ""))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetFontSize(12)
                        .SetHeight(24)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorderRight(new SolidBorder(.5f)));

                // Labels are 7-point text in 11-point rows; the half-point right borders draw the
                // separators between columns, and the Pagina column, the last one, has none.
                table.AddCell(
                    new Cell().Add(new Paragraph(Resources.StringResources.field_label_numero))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetFontSize(7)
                        .SetHeight(11)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorderRight(new SolidBorder(.5f)));

                table.AddCell(new Cell().Add(new Paragraph(Resources.StringResources.field_label_data))
                    .SetTextAlignment(TextAlignment.LEFT)
                        .SetFontSize(7)
                        .SetHeight(11)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderRight(new SolidBorder(.5f)));

                table.AddCell(
                    new Cell().Add(new Paragraph(Resources.StringResources.field_label_pagina))
                        .SetTextAlignment(TextAlignment.RIGHT)
                        .SetFontSize(7)
                        .SetHeight(11)
                        .SetBorder(Border.NO_BORDER));

                // Values are bold 8-point text in 12-point rows, with the same right-border
                // pattern as the labels above them; a null number prints an empty cell.
                table.AddCell(
                    new Cell().Add(new Paragraph(numero ?? ""))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetBold()
                        .SetFontSize(8)
                        .SetHeight(12)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorderRight(new SolidBorder(.5f)));

                // A null date prints an empty string. In a .NET custom format "/" stands for the
                // current culture's date separator, so the separator shown follows the culture the
                // report runs under.
                table.AddCell(
                    new Cell().Add(new Paragraph(data?.ToString("dd/MM/yyyy") ?? ""))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetBold()
                        .SetFontSize(8)
                        .SetHeight(12)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorderRight(new SolidBorder(.5f)));

                // The page resource format receives currentPage as argument 0 and pageCount as
                // argument 1; the text around them comes from the resource string.
                table.AddCell(
                    new Cell().Add(new Paragraph(string.Format(Resources.StringResources.format_x_di_y, currentPage, pageCount)))
                        .SetTextAlignment(TextAlignment.RIGHT)
                        .SetBold()
                        .SetFontSize(8)
                        .SetHeight(12)
                        .SetBorder(Border.NO_BORDER));

                return table;
            }

            /// <summary>
            /// Builds the company header: logo, a small gap, the company name in bold, then one
            /// cell holding every address, tax, contact and registry line separated by newlines.
            /// ditta may be null; every member access here is null-conditional, so a null company
            /// gives the placeholder logo, an empty name and an address line formatted from null
            /// parts. displayAltraSede adds a line for the second site.
            /// </summary>
            public static Table GetIntestazioneDittaBlock(
                                    Dati_Ditta? ditta,
                                    bool displayAltraSede,
                                    float width)
            {
                var table =
                    new Table(new float[] { width })
                        .SetMargin(0)
                        .SetPadding(0)
                        .SetBorder(Border.NO_BORDER);

                // The logo is stored as base64 text; Convert.FromBase64String throws
                // FormatException on text that is not valid base64, which stops the whole block.
                // Null or empty text gives an empty array and therefore the placeholder image.
                var logo = !string.IsNullOrEmpty(ditta?.Logo)
                    ? Convert.FromBase64String(ditta?.Logo)
                    : Array.Empty<byte>();
                // Non-empty bytes are decoded by ElementsFactory; an empty array skips decoding
                // and takes the placeholder, which is then scaled to the same size, so the header
                // height does not depend on whether a logo exists.
                var logoImg = logo.Length > 0
                    ? ElementsFactory.GetImageFromByteArray(logo)
                    : ElementsFactory.GetEmptyImage();
                // ScaleAbsolute sets exactly 240 by 60 points without keeping the aspect ratio, so
                // a logo of any shape fills the same 60-point row.
                logoImg.ScaleAbsolute(240, 60);

                table.AddCell(
                        new Cell()
                            .SetTextAlignment(TextAlignment.LEFT)
                            .Add(logoImg)
                            .SetHeight(60)
                            .SetPadding(0)
                            .SetBorder(Border.NO_BORDER));

                // Empty 5-point row that only adds vertical space between the logo and the name.
                table.AddCell(new Cell()
                    .SetBorder(Border.NO_BORDER)
                    .SetMargin(0)
                    .SetPadding(0)
                    .SetHeight(5));

                // Company name in bold 8-point text on a fixed 12-point row; a null company or
                // name prints an empty row, which keeps the following lines where they are.
                table.AddCell(
                    new Cell()
                        .SetTextAlignment(TextAlignment.LEFT)
                        .Add(new Paragraph(ditta?.Nome_Ditta ?? ""))
                        .SetBold()
                        .SetFontSize(8)
                        .SetHeight(12)
                        .SetBorder(Border.NO_BORDER));

                // The registered-office line always comes first, even when all its parts are
                // empty; it joins the street-and-number text and the city-CAP-province text with "
                // - ".
                var lines = new List<string>
                {
                    $"{Domain.Helpers.FormatHelper.FormatViaNumeroCivico(ditta?.Via, ditta?.Numero)} - {Domain.Helpers.FormatHelper.FormatComuneCapProvincia(ditta?.Cap, ditta?.Sede_Ditta_Citta, ditta?.Provincia)}"
                };

                // The operating-site address is added only when displayAltraSede is true, right
                // after the registered office and before the tax lines.
                if (displayAltraSede)
                {
                    // Looks up the display text for the company's site type among the
                    // TipoAltraSedeValues entries. FirstOrDefault returns a default pair when
                    // nothing matches, and its Value is null, so ?? turns it into "" and the
                    // generic second-site label is printed instead.
                    var descAltraSede = ValueDisplayOptionsHelper.EnumerationClassToDictionary<TipoAltraSedeValues, string>()
                        .FirstOrDefault(x => Equals(x.Key, ditta?.TipoSede)).Value ?? "";
                    lines
                        .Add($"{(!string.IsNullOrEmpty(descAltraSede) ? descAltraSede : Resources.StringResources.field_label_altra_sede)}: " +
                        $"{ Domain.Helpers.FormatHelper.FormatViaNumeroCivico(ditta?.SedeOperativaVia, ditta?.SedeOperativaNr)} - " +
                        $"{Domain.Helpers.FormatHelper.FormatComuneCapProvincia(ditta?.SedeOperativaCap, ditta?.SedeOperativaCitta, ditta?.SedeOperativaPr)}");
                }

                // Optional data is collected in pairs: a pair becomes one line only when at least
                // one of its values is non-blank after Trim, and two present values are joined
                // with " - ". For example, phone " 0123 " with no mobile gives one line made of
                // the phone label, ": " and "0123".
                var subLines = new List<string>();

                // The VAT number is converted to text before trimming so the same non-blank check
                // applies whatever its type; whitespace-only values count as missing.
                if (!string.IsNullOrEmpty(ditta?.Partita_Iva?.ToString()?.Trim()))
                    subLines.Add($"{Resources.StringResources.field_label_p_iva}: {ditta?.Partita_Iva?.ToString().Trim()}");
                if (!string.IsNullOrEmpty(ditta?.CodiceFiscaleDitta?.Trim()))
                    subLines.Add($"{Resources.StringResources.field_label_codice_fiscale}: {ditta?.CodiceFiscaleDitta?.Trim()}");
                if (subLines.Count > 0)
                    lines.Add(String.Join(" - ", subLines));

                // Each pair starts from a fresh list; reusing the previous list would repeat the
                // previous pair's entries on the next line.
                subLines = new List<string>();
                if (!string.IsNullOrEmpty(ditta?.Tel_Ditta?.Trim()))
                    subLines.Add($"{Resources.StringResources.field_label_telefono}: {ditta?.Tel_Ditta?.Trim()}");
                if (!string.IsNullOrEmpty(ditta?.Cellulare?.Trim()))
                    subLines.Add($"{Resources.StringResources.field_label_cellulare}: {ditta?.Cellulare?.Trim()}");
                if (subLines.Count > 0)
                    lines.Add(String.Join(" - ", subLines));

                subLines = new List<string>();
                if (!string.IsNullOrEmpty(ditta?.Fax?.Trim()))
                    subLines.Add($"{Resources.StringResources.field_label_fax}: {ditta?.Fax?.Trim()}");
                if (!string.IsNullOrEmpty(ditta?.Email?.Trim()))
                    subLines.Add($"{Resources.StringResources.field_label_email}: {ditta?.Email?.Trim()}");
                if (subLines.Count > 0)
                    lines.Add(String.Join(" - ", subLines));

                subLines = new List<string>();
                if (!string.IsNullOrEmpty(ditta?.Pec?.Trim()))
                    subLines.Add($"{Resources.StringResources.field_label_pec}: {ditta?.Pec?.Trim()}");
                if (!string.IsNullOrEmpty(ditta?.CodiceDestinatario?.Trim()))
                    subLines.Add($"{Resources.StringResources.field_label_codice_destinatario}: {ditta?.CodiceDestinatario?.Trim()}");
                if (subLines.Count > 0)
                    lines.Add(String.Join(" - ", subLines));

                // The registry line is added only when the registration number is non-blank; Prov
                // fills the first placeholder and the number the second, and a missing province is
                // printed as "".
                var numRea = ditta?.Cciaa_Numero?.Trim() ?? "";
                if (!string.IsNullOrEmpty(numRea))
                    lines.Add(string.Format(Resources.StringResources.format_iscrizione_rea_provincia_di_x_n_y, ditta?.Prov?.Trim() ?? "", numRea));

                // Same pattern for the certification number, with Citta as the place argument.
                var n_Certificazione_Di_Abilitazione = ditta?.N_Certificazione_Di_Abilitazione?.Trim() ?? "";
                if (!string.IsNullOrEmpty(n_Certificazione_Di_Abilitazione))
                    lines.Add(string.Format(Resources.StringResources.format_iscrizione_albo_imprese_artigiane_di_x_n_y, ditta?.Citta?.Trim() ?? "", n_Certificazione_Di_Abilitazione));

                // The F-gas line is the label text followed directly by the trimmed number, with
                // no separator added here; when DataFgas is present, a space and the
                // format_del_data text with the date as dd/MM/yyyy are appended.
                var fgas = ditta?.Fgas?.Trim() ?? "";
                if (!string.IsNullOrEmpty(fgas))
                {
                    var registroFgas = $"{Resources.StringResources.format_iscrizione_registro_fgas_n_x}{fgas}";
                    if (ditta?.DataFgas is not null)
                        registroFgas += $" " +
                            $"{string.Format(Resources.StringResources.format_del_data, (ditta?.DataFgas.ToString("dd/MM/yyyy") ?? ""))}";
                    lines.Add(registroFgas);
                }

                // All collected lines go into one paragraph joined by "\n", so the cell grows with
                // the number of lines present instead of needing a row per line; 11 points is only
                // the minimum height.
                table.AddCell(
                    new Cell()
                        .SetTextAlignment(TextAlignment.LEFT)
                        .Add(new Paragraph(String.Join("\n", lines)))
                        .SetMinHeight(11)
                        .SetFontSize(7)
                        .SetPaddingTop(0)
                        .SetPaddingBottom(0)
                        .SetBorder(Border.NO_BORDER));

                return table;
            }

            /// <summary>
            /// Header variant fed by DittaReportDataSet, where the logo is already raw bytes.
            /// Unlike GetIntestazioneDittaBlock, each part gets its own fixed 12-point row, and
            /// only address, tax codes and phones are shown.
            /// </summary>
            public static Table GetIntestazioneDittaMinimalBlock(
                    DittaReportDataSet ditta,
                    float width)
            {
                var table = new Table(new float[] { width });

                // A null array makes the lifted comparison false, as does an empty one, so both
                // take the placeholder image.
                var logo = ditta?.Logo?.Length > 0
                    ? ElementsFactory.GetImageFromByteArray(ditta?.Logo ?? new byte[] { })
                    : ElementsFactory.GetEmptyImage();
                logo.ScaleAbsolute(240, 60);

                table.AddCell(
                        new Cell()
                            .SetTextAlignment(TextAlignment.LEFT)
                            .Add(logo)
                            .SetHeight(60)
                            .SetPadding(0)
                            .SetBorder(Border.NO_BORDER));

                table.AddCell(new Cell()
                    .SetBorder(Border.NO_BORDER)
                    .SetMargin(0)
                    .SetPadding(0)
                    .SetHeight(5));

                table.AddCell(
                    new Cell()
                        .SetTextAlignment(TextAlignment.LEFT)
                        .Add(new Paragraph(ditta?.RagioneSociale ?? ""))
                        .SetBold()
                        .SetFontSize(8)
                        .SetHeight(12)
                        .SetBorder(Border.NO_BORDER));

                // Street and city parts are joined into a single row with " - ".
                table.AddCell(
                    new Cell()
                        .SetTextAlignment(TextAlignment.LEFT)
                        .Add(new Paragraph(Domain.Helpers.FormatHelper.FormatViaNumeroCivico(ditta.SedeIndirizzo, ditta.SedeNumeroCivico) + " - "
                                         + Domain.Helpers.FormatHelper.FormatComuneCapProvincia(ditta.SedeCap, ditta.SedeComune, ditta.SedeProvincia)))
                        .SetFontSize(8)
                        .SetHeight(12)
                        .SetPaddingTop(0)
                        .SetPaddingBottom(0)
                        .SetBorder(Border.NO_BORDER));

                // Tax and phone pairs follow the same non-blank rule as in
                // GetIntestazioneDittaBlock, but each present pair becomes its own table row, so
                // the table ends up with four to six rows.
                var subLines = new List<string>();
                if (!string.IsNullOrEmpty(ditta.PartitaIva?.ToString().Trim()))
                    subLines.Add(Resources.StringResources.field_label_p_iva + ": " + ditta.PartitaIva?.ToString().Trim());
                if (!string.IsNullOrEmpty(ditta.CodiceFiscale?.Trim()))
                    subLines.Add(Resources.StringResources.field_label_codice_fiscale + ": " + ditta.CodiceFiscale?.Trim());
                // The row is added only when the pair has content, so an empty pair leaves no
                // blank 12-point gap.
                if (subLines.Count > 0)
                    table.AddCell(
                        new Cell()
                            .SetTextAlignment(TextAlignment.LEFT)
                            .Add(new Paragraph(String.Join(" - ", subLines)))
                            .SetFontSize(8)
                            .SetHeight(12)
                            .SetPaddingTop(0)
                            .SetPaddingBottom(0)
                            .SetBorder(Border.NO_BORDER));

                subLines = new List<string>();
                // Telefono is converted with ToString before Trim, then gets the same non-blank
                // check as the other values.
                if (!string.IsNullOrEmpty(ditta.Telefono?.ToString().Trim()))
                    subLines.Add(Resources.StringResources.field_label_telefono + ": " + ditta.Telefono?.ToString().Trim());
                if (!string.IsNullOrEmpty(ditta.Cellulare?.Trim()))
                    subLines.Add(Resources.StringResources.field_label_cellulare + ": " + ditta.Cellulare?.Trim());
                if (subLines.Count > 0)
                    table.AddCell(
                        new Cell()
                            .SetTextAlignment(TextAlignment.LEFT)
                            .Add(new Paragraph(String.Join(" - ", subLines)))
                            .SetFontSize(8)
                            .SetHeight(12)
                            .SetPaddingTop(0)
                            .SetPaddingBottom(0)
                            .SetBorder(Border.NO_BORDER));

                return table;
            }

            /// <summary>
            /// Places the technician's signature on the left and the plant manager's (firmaCliente)
            /// on the right, with an empty middle column taking the remaining width. KeepTogether
            /// asks iText to keep the table on one page so the two signatures are not split across
            /// pages.
            /// </summary>
            public static Table GetFirmaTecnicoFirmaResponsabileImpiantoBlock(
                    byte[]? frimaTecnico,
                    byte[]? firmaCliente,
                    float width)
            {
                // Side columns are fixed at 140 points; for width 560 the middle column is 280.
                var table =
                    new Table(new float[] { 140, width - 280, 140 })
                        .SetMargin(0)
                        .SetPadding(0)
                        .SetBorder(Border.NO_BORDER)
                        .SetKeepTogether(true);

                // Each side holds an A4.GetFirmaBlock table with its image scaled to 140 by 32
                // points.
                table.AddCell(
                    new Cell()
                        .Add(GetFirmaBlock(Resources.StringResources.field_label_firma_tecnico, frimaTecnico, 220, 140, 32))
                        .SetPadding(0)
                        .SetBorder(Border.NO_BORDER));

                // This empty cell only fills the middle column, so the next cell lands in the
                // right-hand column.
                table.AddCell(
                    new Cell()
                        .SetPadding(0)
                        .SetBorder(Border.NO_BORDER));

                table.AddCell(
                    new Cell()
                        .Add(GetFirmaBlock(Resources.StringResources.field_label_firma_responsabile_impianto, firmaCliente, 220, 140, 32))
                        .SetPadding(0)
                        .SetBorder(Border.NO_BORDER));

                return table;

            }

            /// <summary>
            /// Builds one signature box: a bold label row above an image row whose dotted bottom
            /// border serves as the signing line. tableWidth sets both the table column and the
            /// image cell width, and firmaWidth by firmaheight is the exact size the image is
            /// scaled to.
            /// </summary>
            public static Table GetFirmaBlock(
                string label,
                byte[]? firma,
                float tableWidth,
                float firmaWidth,
                float firmaheight)
            {
                var table = new Table(new float[] { tableWidth });

                // Null or zero-length bytes take the placeholder image; otherwise the bytes go to
                // ElementsFactory for decoding.
                var firmaImage = firma?.Length > 0
                    ? ElementsFactory.GetImageFromByteArray(firma)
                    : ElementsFactory.GetEmptyImage();
                firmaImage.ScaleAbsolute(firmaWidth, firmaheight);

                table.AddCell(
                    new Cell()
                        .Add(new Paragraph(label)
                            .SetTextAlignment(TextAlignment.LEFT)
                            .SetFontSize(8)
                            .SetBold())
                        .SetBorder(Border.NO_BORDER));

                // Width, minimum width, height and minimum height are all pinned, so the box keeps
                // its size whether or not a signature image is present.
                table.AddCell(
                    new Cell()
                        .Add(firmaImage)
                        .SetWidth(tableWidth)
                        .SetMinWidth(tableWidth)
                        .SetHeight(firmaheight)
                        .SetMinHeight(firmaheight)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorderBottom(new DottedBorder(.5f)));

                return table;

            }

            /// <summary>
            /// Builds the personal-data consent area: a heading across both columns, then the
            /// consent text on the left and the customer's signature box on the right. KeepTogether
            /// keeps heading, text and signature on the same page.
            /// </summary>
            public static Table GetTrattamentoDatiPersonaliBlock(
               byte[]? firmaCliente,
               float width)
            {
                // The signature column is fixed at 148 points and the text gets the rest; width
                // 560 gives 412 and 148.
                var table =
                   new Table(new float[] { width - 148, 148 })
                       .SetMargin(0)
                       .SetPadding(0)
                       .SetBorder(Border.NO_BORDER)
                       .SetKeepTogether(true);

                // The heading spans both columns, so the next two cells form the second row.
                table.AddCell(
                    new Cell(1, 2)
                    .Add(new Paragraph(Resources.StringResources.fieldset_label_trattamento_dati_personali))
                    .SetTextAlignment(TextAlignment.LEFT)
                    .SetPadding(0)
                    .SetFontSize(7)
                    .SetMinHeight(11)
                    .SetBold()
                    .SetBorder(Border.NO_BORDER));

                // The consent text cell has no fixed height, so long text wraps in the left column
                // and the row height follows it.
                table.AddCell(
                    new Cell()
                        .Add(new Paragraph(Resources.StringResources.accettazione_trattamento_dati_personali))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetPadding(0)
                        .SetFontSize(7)
                        .SetBorder(Border.NO_BORDER));
                // The signature box is 140 points wide, and the 4-point left and right padding
                // fills the 148-point column exactly (140 + 4 + 4 = 148).
                table.AddCell(
                    new Cell()
                        .Add(GetFirmaBlock(Resources.StringResources.field_label_firma, firmaCliente, 140, 140, 32))
                        .SetPadding(0)
                        .SetPaddingRight(4)
                        .SetPaddingLeft(4)
                        .SetBorder(Border.NO_BORDER));

                return table;
            }
        }

        /// <summary>
        /// Compact set: a smaller logo (180 by 40), narrow fixed label and value columns, signature
        /// and consent parts stacked vertically, plus technician and payment blocks that the A4 set
        /// does not have.
        /// </summary>
        public static class Mini
        {
            /// <summary>
            /// Returns a Div rather than a table: the bold document type as a paragraph, then one
            /// row of Numero and Data label and value cells. There is no page counter in this
            /// compact strip.
            /// </summary>
            public static Div GetTipoDocumentoNumeroDataBlock(
                string? tipoDocumento,
                string? numero,
                DateTime? data,
                float width)
            {
                // SetWidth together with SetMaxWidth holds the Div at width points, so a long
                // document type wraps inside it instead of widening it.
                var block = new Div()
                    .SetWidth(width)
                    .SetMaxWidth(width)
                    .SetMargin(0)
                    .SetPadding(0)
                    .SetBorder(Border.NO_BORDER);

                block.Add(new Paragraph(tipoDocumento ?? "")
                    .SetTextAlignment(TextAlignment.LEFT)
                    .SetBold()
                    .SetFontSize(10));

                // The same borderWidth is passed to every label and value cell, so all four cells
                // share one border width.
                float borderWidth = 1;
                // Columns are fixed at 30, 105, 20 and 60 points, 215 in all, whatever width is;
                // cells fill left to right as label, number, label, date.
                var table = new Table(new float[] { 30, 105, 20, 60 });
                table.AddCell(
                        ElementsFactory.GetFormLabelCell(Resources.StringResources.field_label_numero,
                                8, 12,
                                TextAlignment.LEFT,
                                borderWidth,
                                null, 1, 1));


                // Value cells come from ElementsFactory.GetFormFieldCell with the same numeric and
                // alignment arguments as the labels; a null number or date prints an empty field.
                table.AddCell(ElementsFactory.GetFormFieldCell(
                                numero ?? "",
                                8, 12,
                                TextAlignment.LEFT,
                                borderWidth,
                                null, 1, 1));

                table.AddCell(
                            ElementsFactory.GetFormLabelCell(Resources.StringResources.field_label_data,
                                8, 12,
                                TextAlignment.LEFT,
                                borderWidth,
                                null, 1, 1));

                table.AddCell(ElementsFactory.GetFormFieldCell(
                                data?.ToString("dd/MM/yyyy") ?? "",
                                8, 12,
                                TextAlignment.LEFT,
                                borderWidth,
                                null, 1, 1));

                block.Add(table);
                return block;
            }

            /// <summary>
            /// Compact notes block: a bold label, then the text cell with a dotted bottom border,
            /// so the notes sit on a fill-in line.
            /// </summary>
            public static Table GetAnnotazioniBlock(
                string? annotazioni, float width)
            {
                var table =
                    new Table(new float[] { width })
                        .SetMargin(0)
                        .SetPadding(0)
                        .SetBorder(Border.NO_BORDER);

                table
                    .AddCell(new Cell()
                        .SetTextAlignment(TextAlignment.LEFT)
                        .Add(new Paragraph(Resources.StringResources.field_label_annatazioni))
                        .SetHeight(12)
                        .SetBold()
                        .SetFontSize(8)
                        .SetBorder(Border.NO_BORDER));

                // As in the A4 version, empty notes become a single space so the dotted line and
                // the 12-point minimum height still appear.
                table.AddCell(new Cell(1, 3)
                    .Add(new Paragraph(!string.IsNullOrEmpty(annotazioni)
                        ? annotazioni : " "))
                    .SetTextAlignment(TextAlignment.LEFT)
                    .SetFontSize(8)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderBottom(new DottedBorder(.5f))
                    .SetMinHeight(12));

                return table;
            }

            /// <summary>
            /// Compact company header built from Dati_Ditta with the same line rules as
            /// A4.GetIntestazioneDittaBlock: one paragraph of newline-joined lines, pairs shown
            /// only when one of their values is non-blank, and registry and F-gas lines only when
            /// their numbers are present.
            /// </summary>
            public static Table GetIntestazioneDittaBlock(Dati_Ditta ditta,
              bool displayAltraSede, float width)
            {
                var table = new Table(new float[] { width })
                    .SetMargin(0)
                    .SetPadding(0)
                    .SetBorder(Border.NO_BORDER);

                // Same base64 decoding as the A4 header: invalid text throws FormatException, and
                // null or empty text gives the placeholder.
                var logo = !string.IsNullOrEmpty(ditta?.Logo)
                        ? Convert.FromBase64String(ditta?.Logo)
                        : Array.Empty<byte>();
                var logoImg = logo.Length > 0
                    ? ElementsFactory.GetImageFromByteArray(logo)
                    : ElementsFactory.GetEmptyImage();
                // The logo is scaled to exactly 180 by 40 points, smaller than the A4 header's 240
                // by 60, without keeping the aspect ratio.
                logoImg.ScaleAbsolute(180, 40);

                table.AddCell(
                        new Cell(4, 1)
                            .Add(logoImg)
                            .SetTextAlignment(TextAlignment.LEFT)
                            .SetBorder(Border.NO_BORDER));

                table.AddCell(new Cell()
                    .SetBorder(Border.NO_BORDER)
                    .SetMargin(0)
                    .SetPadding(0)
                    .SetHeight(5));

                table.AddCell(
                    new Cell()
                        .Add(new Paragraph(ditta?.Nome_Ditta ?? ""))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetBold()
                        .SetFontSize(8)
                        .SetHeight(12)
                        .SetBorder(Border.NO_BORDER));

                // As in the A4 header, the registered-office address is always the first line.
                var lines = new List<string>
                {
                    $"{Domain.Helpers.FormatHelper.FormatViaNumeroCivico(ditta?.Via, ditta?.Numero)} - {Domain.Helpers.FormatHelper.FormatComuneCapProvincia(ditta?.Cap, ditta?.Sede_Ditta_Citta, ditta?.Provincia)}"
                };

                if (displayAltraSede)
                {
                    // Same site-type lookup as in the A4 header; a type with no matching entry
                    // falls back to the generic second-site label.
                    var descAltraSede = ValueDisplayOptionsHelper.EnumerationClassToDictionary<TipoAltraSedeValues, string>()
                                                            .FirstOrDefault(x => Equals(x.Key, ditta.TipoSede)).Value ?? "";
                    lines
                        .Add($"{(!string.IsNullOrEmpty(descAltraSede) ? descAltraSede : Resources.StringResources.field_label_altra_sede)}: " +
                        $"{Domain.Helpers.FormatHelper.FormatViaNumeroCivico(ditta?.SedeOperativaVia, ditta?.SedeOperativaNr)} - " +
                        $"{Domain.Helpers.FormatHelper.FormatComuneCapProvincia(ditta?.SedeOperativaCap, ditta?.SedeOperativaCitta, ditta?.SedeOperativaPr)}");
                }

                // Same pairing as the A4 header: one line per pair that has at least one non-blank
                // value, with the values joined by " - ".
                var subLines = new List<string>();
                if (!string.IsNullOrEmpty(ditta?.Partita_Iva?.ToString().Trim()))
                    subLines.Add($"{Resources.StringResources.field_label_p_iva}: {ditta?.Partita_Iva?.ToString().Trim()}");
                if (!string.IsNullOrEmpty(ditta?.CodiceFiscaleDitta?.Trim()))
                    subLines.Add($"{Resources.StringResources.field_label_codice_fiscale}: {ditta?.CodiceFiscaleDitta?.Trim()}");
                if (subLines.Count > 0)
                    lines.Add(String.Join(" - ", subLines));

                subLines = new List<string>();
                if (!string.IsNullOrEmpty(ditta?.Tel_Ditta?.ToString().Trim()))
                    subLines.Add($"{Resources.StringResources.field_label_telefono}: {ditta?.Tel_Ditta?.ToString().Trim()}");
                if (!string.IsNullOrEmpty(ditta?.Cellulare?.Trim()))
                    subLines.Add($"{Resources.StringResources.field_label_cellulare}: {ditta?.Cellulare?.Trim()}");
                if (subLines.Count > 0)
                    lines.Add(String.Join(" - ", subLines));

                subLines = new List<string>();
                if (!string.IsNullOrEmpty(ditta?.Fax?.ToString().Trim()))
                    subLines.Add($"{Resources.StringResources.field_label_fax}: {ditta?.Fax?.ToString().Trim()}");
                if (!string.IsNullOrEmpty(ditta?.Email?.Trim()))
                    subLines.Add($"{Resources.StringResources.field_label_email}: {ditta?.Email?.ToString().Trim()}");
                if (subLines.Count > 0)
                    lines.Add(String.Join(" - ", subLines));

                subLines = new List<string>();
                if (!string.IsNullOrEmpty(ditta?.Pec?.ToString().Trim()))
                    subLines.Add($"{Resources.StringResources.field_label_pec}: {ditta?.Pec?.ToString().Trim()}");
                if (!string.IsNullOrEmpty(ditta?.CodiceDestinatario?.Trim()))
                    subLines.Add($"{Resources.StringResources.field_label_codice_destinatario}: {ditta?.CodiceDestinatario?.ToString().Trim()}");
                if (subLines.Count > 0)
                    lines.Add(String.Join(" - ", subLines));

                // The registry and certification lines use Prov and Citta respectively as the
                // place argument, printed as "" when missing.
                var numRea = ditta?.Cciaa_Numero?.Trim() ?? "";
                if (!string.IsNullOrEmpty(numRea))
                    lines.Add(String.Format(Resources.StringResources.format_iscrizione_rea_provincia_di_x_n_y,
                                            ditta?.Prov?.Trim() ?? "", numRea));

                var n_Certificazione_Di_Abilitazione = ditta?.N_Certificazione_Di_Abilitazione?.Trim() ?? "";
                if (!string.IsNullOrEmpty(n_Certificazione_Di_Abilitazione))
                    lines.Add(String.Format(Resources.StringResources.format_iscrizione_albo_imprese_artigiane_di_x_n_y,
                                            ditta?.Citta?.Trim() ?? "", n_Certificazione_Di_Abilitazione));

                // The F-gas number and optional date form one line, built exactly as in the A4
                // header.
                var fgas = ditta?.Fgas?.Trim() ?? "";
                if (!string.IsNullOrEmpty(fgas))
                {
                    var registroFgas = $"{Resources.StringResources.format_iscrizione_registro_fgas_n_x}{fgas}";
                    if (ditta?.DataFgas is not null)
                        registroFgas += $" " +
                            $"{string.Format(Resources.StringResources.format_del_data, (ditta?.DataFgas.ToString("dd/MM/yyyy") ?? ""))}";
                    lines.Add(registroFgas);
                }

                // A single paragraph again, so the header's height follows the number of lines
                // present.
                table.AddCell(
                    new Cell()
                        .SetTextAlignment(TextAlignment.LEFT)
                        .Add(new Paragraph(String.Join("\n", lines)))
                        .SetFontSize(7)
                        .SetMinHeight(11)
                        .SetPaddingTop(0)
                        .SetPaddingBottom(0)
                        .SetBorder(Border.NO_BORDER));

                return table;
            }

            /// <summary>
            /// Compact minimal header from DittaReportDataSet; ditta may be null, and every access
            /// here is null-conditional. Street and city are split over two rows, and the tax and
            /// phone pairs each add a row only when present.
            /// </summary>
            public static Table GetIntestazioneDittaMinimalBlock(DittaReportDataSet? ditta,
                                                                        float width)
            {
                var table = new Table(new float[] { width });

                // A null array makes the lifted comparison false, as does an empty one, so both
                // give the placeholder.
                var logo = ditta?.Logo?.Length > 0
                    ? ElementsFactory.GetImageFromByteArray(ditta?.Logo)
                    : ElementsFactory.GetEmptyImage();

                logo.ScaleAbsolute(180, 40);

                table.AddCell(
                        new Cell(4, 1)
                            .Add(logo)
                            .SetTextAlignment(TextAlignment.LEFT)
                            .SetBorder(Border.NO_BORDER));

                table.AddCell(new Cell(4, 1)
                    .SetBorder(Border.NO_BORDER)
                    .SetHeight(2));

                // The company name cell has zero padding and a fixed 12-point height, like the
                // rows below it.
                table.AddCell(
                   new Cell()
                       .Add(new Paragraph(ditta?.RagioneSociale ?? ""))
                       .SetTextAlignment(TextAlignment.LEFT)
                       .SetBold()
                       .SetFontSize(8)
                       .SetHeight(12)
                        .SetPadding(0)
                       .SetBorder(Border.NO_BORDER));

                // Street and number take one row and CAP, city and province the next, each 12
                // points high with no padding; the A4 minimal header joins them into a single row.
                table.AddCell(
                       new Cell()
                           .Add(new Paragraph(Domain.Helpers.FormatHelper.FormatViaNumeroCivico(ditta?.SedeIndirizzo, ditta?.SedeNumeroCivico)))
                           .SetTextAlignment(TextAlignment.LEFT)
                           .SetFontSize(8)
                           .SetHeight(12)
                           .SetMargin(0)
                           .SetPadding(0)
                           .SetBorder(Border.NO_BORDER));

                table.AddCell(
                    new Cell()
                        .Add(new Paragraph(
                         Domain.Helpers.FormatHelper.FormatComuneCapProvincia(ditta?.SedeCap, ditta?.SedeComune, ditta?.SedeProvincia)))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetFontSize(8)
                        .SetHeight(12)
                        .SetMargin(0)
                        .SetPadding(0)
                        .SetBorder(Border.NO_BORDER));


                // Tax pair: one row only if the VAT number or the fiscal code is non-blank after
                // Trim, with both joined by " - " when both are present.
                var subLines = new List<string>();
                if (!string.IsNullOrEmpty(ditta?.PartitaIva?.ToString().Trim()))
                    subLines.Add(Resources.StringResources.field_label_p_iva + ": " + ditta?.PartitaIva?.ToString().Trim());
                if (!string.IsNullOrEmpty(ditta?.CodiceFiscale?.Trim()))
                    subLines.Add(Resources.StringResources.field_label_codice_fiscale + ": " + ditta?.CodiceFiscale?.Trim());
                if (subLines.Count > 0)
                    table.AddCell(
                        new Cell()
                            .SetTextAlignment(TextAlignment.LEFT)
                            .Add(new Paragraph(String.Join(" - ", subLines)))
                            .SetFontSize(8)
                            .SetHeight(12)
                            .SetMargin(0)
                            .SetPadding(0)
                            .SetBorder(Border.NO_BORDER));

                // Phone pair row, same rule as the tax pair: skipped when both values are blank.
                subLines = new List<string>();
                if (!string.IsNullOrEmpty(ditta?.Telefono?.ToString().Trim()))
                    subLines.Add(Resources.StringResources.field_label_telefono + ": " + ditta?.Telefono?.ToString().Trim());
                if (!string.IsNullOrEmpty(ditta?.Cellulare?.Trim()))
                    subLines.Add(Resources.StringResources.field_label_cellulare + ": " + ditta?.Cellulare?.Trim());
                if (subLines.Count > 0)
                    table.AddCell(
                        new Cell()
                            .SetTextAlignment(TextAlignment.LEFT)
                            .Add(new Paragraph(String.Join(" - ", subLines)))
                            .SetFontSize(8)
                            .SetHeight(12)
                            .SetMargin(0)
                            .SetPadding(0)
                            .SetBorder(Border.NO_BORDER));


                return table;
            }

            /// <summary>
            /// Label and value row for the technician: a 30-point right-aligned bold label, and the
            /// value in the remaining width.
            /// </summary>
            public static Table GetTecnicoBlock(
                string? tecnico,
                float width)
            {
                var table = new Table(new float[] { 30, width - 30 });

                table.AddCell(
                    new Cell()
                        .Add(new Paragraph(Resources.StringResources.field_label_tecnico))
                        .SetTextAlignment(TextAlignment.RIGHT)
                        .SetBold()
                        .SetFontSize(8)
                        .SetHeight(12)
                        .SetBorder(Border.NO_BORDER));

                // Only the value cell has the dotted bottom border, giving a fill-in line; a null
                // name leaves that line empty.
                table.AddCell(
                    new Cell()
                        .Add(new Paragraph(tecnico ?? ""))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetFontSize(8)
                        .SetHeight(12)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorderBottom(new DottedBorder(.5f)));

                return table;
            }
            /// <summary>
            /// Same label and value layout as GetTecnicoBlock, with a 77-point label column for the
            /// payment method.
            /// </summary>
            public static Table GetModalitaPagamentoBlock(string? modalitaPagamento, float width)
            {
                var table = new Table(new float[] { 77, width - 77 });

                table.AddCell(
                    new Cell()
                        .Add(new Paragraph(Resources.StringResources.field_label_modalita_pagamento))
                        .SetTextAlignment(TextAlignment.RIGHT)
                        .SetBold()
                        .SetFontSize(8)
                        .SetHeight(12)
                        .SetBorder(Border.NO_BORDER));

                table.AddCell(
                    new Cell()
                        .Add(new Paragraph(modalitaPagamento ?? ""))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetFontSize(8)
                        .SetHeight(12)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorderBottom(new DottedBorder(.5f)));

                return table;
            }
            /// <summary>
            /// Payment status row: the Importo label, then two checkbox-and-label pairs for paid
            /// and not paid. true checks the first box, false checks the second, and null leaves
            /// both unchecked.
            /// </summary>
            public static Table GetStatoPagamentoBlock(bool? pagato, float width)
            {
                // The five columns add up to width: 40 + 10 + (width/2 − 30) + 10 + (width/2 −
                // 30). For width 300 that gives 40, 10, 120, 10, 120.
                var table = new Table(new float[] { 40, 10, width / 2 - 30, 10, width / 2 - 30 });

                table.AddCell(
                    new Cell()
                        .Add(new Paragraph(Resources.StringResources.field_label_importo + ":"))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetBold()
                        .SetFontSize(10)
                        .SetHeight(14)
                        .SetBorder(Border.NO_BORDER));

                // pagato == true is false both for false and for null, so only an explicit true
                // checks this box; both boxes get the same size arguments.
                table.AddCell(
                    new Cell()
                        .Add(pagato == true ? ElementsFactory.GetCheckBoxCheckedImage(8, 3) : ElementsFactory.GetCheckBoxUncheckedImage(8, 3))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetFontSize(10)
                        .SetBorder(Border.NO_BORDER));

                table.AddCell(
                    new Cell()
                        .Add(new Paragraph(Resources.StringResources.field_option_label_pagato))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetFontSize(10)
                        .SetHeight(14)
                        .SetBorder(Border.NO_BORDER));

                // Likewise, only an explicit false checks the not-paid box.
                table.AddCell(
                    new Cell()
                        .Add(pagato == false ? ElementsFactory.GetCheckBoxCheckedImage(8, 3) : ElementsFactory.GetCheckBoxUncheckedImage(8, 3))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetFontSize(10)
                        .SetBorder(Border.NO_BORDER));

                table.AddCell(
                    new Cell()
                        .Add(new Paragraph(Resources.StringResources.field_option_label_non_pagato))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetFontSize(10)
                        .SetHeight(14)
                        .SetBorder(Border.NO_BORDER));

                return table;
            }

            /// <summary>
            /// Signature box whose image is scaled to width by 55 points; the image cell is pinned
            /// to 200 points wide and 55 high, with a dotted bottom border as the signing line.
            /// </summary>
            public static Table GetFirmaBlock(
                                    string label,
                                    byte[]? firma,
                                    float width)
            {
                var table = new Table(new float[] { width });

                // Null or zero-length bytes take the placeholder image.
                var firmaImage = firma is not null && firma.Length > 0
                    ? ElementsFactory.GetImageFromByteArray(firma)
                    : ElementsFactory.GetEmptyImage();

                firmaImage.ScaleAbsolute(width, 55);

                table.AddCell(
                    new Cell()
                        .Add(new Paragraph(label).SetTextAlignment(TextAlignment.LEFT)
                            .SetFontSize(8)
                            .SetBold())
                        .SetBorder(Border.NO_BORDER));

                table.AddCell(
                    new Cell().Add(firmaImage)
                            .SetWidth(200)
                            .SetMinWidth(200)
                            .SetHeight(55)
                            .SetMinHeight(55)
                            .SetBorder(Border.NO_BORDER)
                            .SetBorderBottom(new DottedBorder(.5f)));

                return table;
            }

            /// <summary>
            /// Overload with an explicit image size: the table is kept together on one page, label
            /// and image cells have no padding, and the image cell is pinned to firmaWidth by
            /// firmaheight. The Mini composites below call this overload through its five
            /// arguments.
            /// </summary>
            public static Table GetFirmaBlock(
                                    string label,
                                    byte[]? firma,
                                    float width,
                                    float firmaWidth,
                                    float firmaheight)
            {
                var table = new Table(new float[] { width })
                    .SetMargin(0)
                    .SetPadding(0)
                    .SetBorder(Border.NO_BORDER)
                    .SetKeepTogether(true);

                var firmaImage = firma is not null && firma.Length > 0
                    ? ElementsFactory.GetImageFromByteArray(firma)
                    : ElementsFactory.GetEmptyImage();

                // The image is scaled to exactly firmaWidth by firmaheight, so every signature
                // occupies the same box whatever its original proportions.
                firmaImage.ScaleAbsolute(firmaWidth, firmaheight);

                table.AddCell(
                    new Cell()
                        .Add(new Paragraph(label)
                            .SetTextAlignment(TextAlignment.LEFT)
                            .SetFontSize(8)
                            .SetBold()
                            .SetPadding(0))
                        .SetPaddingBottom(0)
                        .SetBorder(Border.NO_BORDER));

                // Only the bottom border is drawn, dotted at half a point, as the signing line;
                // with no padding the image rests directly on it.
                table.AddCell(
                    new Cell()
                        .Add(firmaImage)
                        .SetWidth(firmaWidth)
                        .SetMinWidth(firmaWidth)
                        .SetHeight(firmaheight)
                        .SetMinHeight(firmaheight)
                        .SetPadding(0)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorderBottom(new DottedBorder(.5f)));

                return table;
            }

            /// <summary>
            /// Compact version stacks the technician's signature above the plant manager's, each in
            /// a full-width row with a 140 by 32 image, separated by a 5-point spacer; KeepTogether
            /// keeps both on one page.
            /// </summary>
            public static Table GetFirmaTecnicoFirmaResponsabileImpiantoBlock(
                                            byte[]? frimaTecnico,
                                            byte[]? firmaCliente,
                                            float width)
            {
                var table = new Table(new float[] { width })
                    .SetMargin(0)
                    .SetPadding(0)
                    .SetBorder(Border.NO_BORDER)
                    .SetKeepTogether(true);

                // Each inner signature table receives the full width as its column width.
                table.AddCell(
                    new Cell()
                        .Add(GetFirmaBlock(Resources.StringResources.field_label_firma_tecnico, frimaTecnico, width, 140, 32))
                        .SetPadding(0)
                        .SetBorder(Border.NO_BORDER));

                // Empty 5-point row separating the two signatures.
                table.AddCell(new Cell()
                    .SetBorder(Border.NO_BORDER)
                    .SetMargin(0)
                    .SetPadding(0)
                    .SetHeight(5));

                table.AddCell(
                    new Cell()
                        .Add(GetFirmaBlock(Resources.StringResources.field_label_firma_responsabile_impianto, firmaCliente, width, 140, 32))
                        .SetPadding(0)
                        .SetBorder(Border.NO_BORDER));

                return table;
            }

            /// <summary>
            /// Compact consent block: heading, consent text and signature box as three stacked
            /// full-width rows. The outer table does not set KeepTogether; the inner five-argument
            /// signature table does.
            /// </summary>
            public static Table GetTrattamentoDatiPersonaliBlock(
                                            byte[]? firmaCliente,
                                            float width)
            {
                var table = new Table(new float[] { width })
                    .SetMargin(0)
                    .SetPadding(0)
                    .SetBorder(Border.NO_BORDER);

                table.AddCell(
                    new Cell()
                        .Add(new Paragraph(Resources.StringResources.fieldset_label_trattamento_dati_personali))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetFontSize(8)
                        .SetMinHeight(12)
                        .SetBold()
                        .SetBorder(Border.NO_BORDER));

                // The consent text cell has no fixed height, so the row grows with the wrapped
                // text.
                table.AddCell(
                    new Cell()
                        .Add(new Paragraph(Resources.StringResources.accettazione_trattamento_dati_personali))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetFontSize(8)
                        .SetBorder(Border.NO_BORDER));
                // The signature box is the five-argument Mini.GetFirmaBlock, full width with a 140
                // by 32 image.
                table.AddCell(
                    new Cell()
                        .Add(GetFirmaBlock(Resources.StringResources.field_label_firma,
                                firmaCliente, width, 140, 32))
                        .SetPadding(0)
                        .SetBorder(Border.NO_BORDER));

                return table;
            }
        }
    }
}
