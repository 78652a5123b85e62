/*
 * Builds iText 7 table blocks for an intervention report: a totals summary, a staff time sheet, a
 * payment status line and a checklist of the system's state after the work. Each public static
 * method takes domain data plus an available width and returns a standalone Table for the caller
 * to place in the document. No method keeps state between calls. Amounts and rates are parsed with
 * ParseDoubleOrDefault and a 0.0 fallback, so the totals run on doubles and are rounded to two
 * decimals only at the end. A separate lookup returns a VAT rate for an id, falling back to the
 * entry whose nature is N1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Garvedor.Domain;
using iText.IO.Image;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Reports.IText7.Resources;
using AlveRen.Parsing;
using AlveRen.ReflectionHelpers;

namespace AlveRen.GarveDor.Reports.IText7.Helpers
{
    /// <summary>
    /// Holds only static methods and no fields, so the blocks can be built independently and in any
    /// order.
    /// </summary>
    public static class InterventoReportHelper
    {
        /// <summary>
        /// Resolves a stamp VAT rate. A nonzero id is matched against Idiva as a string, so id 5
        /// finds the entry whose Idiva is "5". When id is 0 or nothing matches, the first entry
        /// with Natura "N1" supplies the rate. When that is missing too, the result is 0.0. The
        /// collection may be enumerated up to twice, once per lookup.
        /// </summary>
        public static double GetAliquotaIvaBollinoByIdOrDefault(int id, IEnumerable<tbIva> codiciIva)
        {
            var aliquotaIVA = 0.0;
            // Zero means no id here, so the search is skipped rather than looking for an Idiva of
            // "0".
            var result = id != 0
                ? codiciIva.FirstOrDefault(x => x.Idiva == id.ToString())
                : null;

            // The fallback is looked up even when result was found; only the if/else below decides
            // which one is used.
            var nonImponibile = codiciIva.FirstOrDefault(x => x.Natura == "N1");

            if (result != null)
            {
                // A null Iva is replaced with an empty string before parsing, with 0.0 passed as
                // the fallback value.
                aliquotaIVA = AlveRen.GarveDor.Domain.Helpers.ParseHelper.ParseDoubleOrDefault(result.Iva ?? "", 0.0);
            }
            else if (nonImponibile != null)
            {
                aliquotaIVA = AlveRen.GarveDor.Domain.Helpers.ParseHelper.ParseDoubleOrDefault(nonImponibile.Iva ?? "", 0.0);
            }

            return aliquotaIVA;
        }

        /// <summary>
        /// Builds the five-row totals summary: taxable total, VAT, total, deposit and net amount
        /// due. Each row is a bold label cell, a value cell and a euro-symbol cell. They are added
        /// left to right, so the three-column table wraps them into rows. Adding, removing or
        /// reordering a cell shifts every row after it.
        /// </summary>
        public static Table GetRiepilogoTotaliBlock(Interventi intervento, IEnumerable<App.Garvedor.Domain.InterventiDettagli> righi, IEnumerable<tbIva> codiciIva, float width)
        {
            // Two equal halves of width plus a fixed 10pt column for the currency symbol, so the
            // table is 10pt wider than width.
            var tabellaTotale = new Table(new[] { width / 2, width / 2, 10f });

            var aliquotaIVALavoro = ParseHelper.ParseDoubleOrDefault(intervento.IVA, 0.0);
            // The rate is looked up directly, not through GetAliquotaIvaBollinoByIdOrDefault, so
            // there is no N1 fallback. When no Idiva matches IdIvaBollino, the stamp rate is 0.0.
            var aliquotaIVABollino = ParseHelper.ParseDoubleOrDefault(codiciIva.FirstOrDefault(x => x.Idiva == intervento.IdIvaBollino)?.Iva ?? "", 0.0);

            var importoLavoro = ParseHelper.ParseDoubleOrDefault(intervento.ImportoLavoro, 0.0);
            // Quantity 1 treats each fixed amount as a single unit at its rate. The CalcolaPrezzo
            // result feeds totale and the CalcolaIva result feeds totaleIVA below.
            var importoLavoroEsclusoIVA = CalcoloPrezziHelper.CalcolaPrezzo(importoLavoro, 1, aliquotaIVALavoro);
            var ivaImportoLavoro = CalcoloPrezziHelper.CalcolaIva(importoLavoro, 1, aliquotaIVALavoro);

            var importoChiamata = ParseHelper.ParseDoubleOrDefault(intervento.Importochiamata, 0.0);
            // The call-out fee uses the work rate, aliquotaIVALavoro, rather than a rate of its
            // own.
            var importoChiamataEsclusoIVA = CalcoloPrezziHelper.CalcolaPrezzo(importoChiamata, 1, aliquotaIVALavoro);
            var ivaImportoChiamata = CalcoloPrezziHelper.CalcolaIva(importoChiamata, 1, aliquotaIVALavoro);

            var importoBollino = ParseHelper.ParseDoubleOrDefault(intervento.ImportoBollino, 0.0);
            var importoBollinoEsclusoIVA = CalcoloPrezziHelper.CalcolaPrezzo(importoBollino, 1, aliquotaIVABollino);
            var ivaImportoBollino = CalcoloPrezziHelper.CalcolaIva(importoBollino, 1, aliquotaIVABollino);

            // The three line totals come from separate helpers. They are
            // summed into the matching total below.
            var importoRighi = Interventi.CalcolaTotaleRighi(righi);
            var importoRighiEsclusoIVA = Interventi.CalcolaTotaleRighiIvaInclusa(righi);
            var ivaImportoRighi = Interventi.CalcolaTotaleIvaRighi(righi);

            // The deposit is printed as parsed, without rounding, and is subtracted only from the
            // already rounded total.
            var acconto = ParseHelper.ParseDoubleOrDefault(intervento.Acconto, 0.0);

            // Each sum is rounded once, at the end, to two decimals with midpoints away from zero.
            // For example, 0.125 becomes 0.13, where banker's rounding would give 0.12.
            double totaleImponibile = Math.Round(importoLavoro + importoChiamata + importoBollino + importoRighi, 2, MidpointRounding.AwayFromZero);
            double totaleIVA = Math.Round(ivaImportoRighi + ivaImportoLavoro + ivaImportoChiamata + ivaImportoBollino, 2, MidpointRounding.AwayFromZero);
            double totale = Math.Round(importoLavoroEsclusoIVA + importoChiamataEsclusoIVA + importoBollinoEsclusoIVA + importoRighiEsclusoIVA, 2, MidpointRounding.AwayFromZero);
            // Net due is the rounded total minus the deposit, for example 122.00 - 50.00 = 72.00.
            // A deposit larger than the total gives a negative balance, which is printed as it is.
            double saldo = Math.Round(totale - acconto, 2, MidpointRounding.AwayFromZero);

            // Rows use 8pt text in 12pt cells, except the total and net-due rows, which use bold
            // 10pt text in 14pt cells.
            tabellaTotale.AddCell(new Cell()
                .Add(new Paragraph(StringResources.field_label_totale_imponibile))
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBold()
                .SetBorder(Border.NO_BORDER));

            // The N format groups thousands and takes its decimal settings from
            // FormatUtility.DoubleFormatInfoDefault. Value and symbol cells carry a dotted 0.5pt
            // bottom rule that the label cells lack, so only the figure is underlined.
            tabellaTotale.AddCell(new Cell()
                    .Add(new Paragraph(String.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", totaleImponibile)))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetFontSize(8)
                    .SetHeight(12)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderBottom(new DottedBorder(0.5f)));

            tabellaTotale.AddCell(new Cell()
                    .Add(new Paragraph(StringResources.simbolo_euro))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetFontSize(8)
                    .SetHeight(12)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderBottom(new DottedBorder(0.5f)));

            tabellaTotale.AddCell(new Cell()
                .Add(new Paragraph(StringResources.field_label_totale_iva))
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBold()
                .SetBorder(Border.NO_BORDER));

            tabellaTotale.AddCell(new Cell()
                    .Add(new Paragraph(String.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", totaleIVA)))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetFontSize(8)
                    .SetHeight(12)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderBottom(new DottedBorder(0.5f)));

            tabellaTotale.AddCell(new Cell()
                    .Add(new Paragraph(StringResources.simbolo_euro))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetFontSize(8)
                    .SetHeight(12)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderBottom(new DottedBorder(0.5f)));

            // In the total row both the value and the symbol are bold, unlike in the smaller rows
            // above it.
            tabellaTotale.AddCell(new Cell()
                .Add(new Paragraph(StringResources.field_label_totale))
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetFontSize(10)
                .SetHeight(14)
                .SetBold()
                .SetBorder(Border.NO_BORDER));

            tabellaTotale.AddCell(new Cell()
                    .Add(new Paragraph(String.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", totale)))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetFontSize(10)
                    .SetHeight(14)
                    .SetBold()
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderBottom(new DottedBorder(0.5f)));

            tabellaTotale.AddCell(new Cell()
                    .Add(new Paragraph(StringResources.simbolo_euro))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetFontSize(10)
                    .SetHeight(14)
                    .SetBold()
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderBottom(new DottedBorder(0.5f)));

            tabellaTotale.AddCell(new Cell()
                .Add(new Paragraph(StringResources.field_label_acconto))
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBold()
                .SetBorder(Border.NO_BORDER));

            tabellaTotale.AddCell(new Cell()
                    .Add(new Paragraph(String.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", acconto)))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetFontSize(8)
                    .SetHeight(12)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderBottom(new DottedBorder(0.5f)));

            tabellaTotale.AddCell(new Cell()
                    .Add(new Paragraph(StringResources.simbolo_euro))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetFontSize(8)
                    .SetHeight(12)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderBottom(new DottedBorder(0.5f)));

            tabellaTotale.AddCell(new Cell()
                .Add(new Paragraph(StringResources.field_label_netto_a_pagare))
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetFontSize(10)
                .SetHeight(14)
                .SetBold()
                .SetBorder(Border.NO_BORDER));

            tabellaTotale.AddCell(new Cell()
                    .Add(new Paragraph(String.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", saldo)))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetFontSize(10)
                    .SetHeight(14)
                    .SetBold()
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderBottom(new DottedBorder(0.5f)));

            tabellaTotale.AddCell(new Cell()
                    .Add(new Paragraph(StringResources.simbolo_euro))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetFontSize(10)
                    .SetHeight(14)
                    .SetBold()
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderBottom(new DottedBorder(0.5f)));

            return tabellaTotale;
        }

        /// <summary>
        /// Builds a staff time table with one row per entry: name, start time, end time and hours
        /// worked. Start and end are printed as stored; only the hours column is computed. An empty
        /// sequence yields a table with just the header row.
        /// </summary>
        public static Table GetCostiDipendentiBlock(IEnumerable<InterventiDipendenti> costiDipendenti, float width)
        {
            // Three 30pt columns hold the times and the rest of width goes to the name, so width
            // must exceed 90 for the name column to stay positive.
            var result = new Table(new float[] {
                width-90f,
                30f,
                30f,
                30f
            });

            // Cells added with AddHeaderCell form the table header, which iText repeats at the top
            // of each page the table spans.
            result.AddHeaderCell(new Cell()
                    .SetTextAlignment(TextAlignment.LEFT)
                    .Add(new Paragraph(StringResources.column_header_dipendente))
                    .SetBold()
                    .SetFontSize(8)
                    .SetHeight(12));

            result.AddHeaderCell(new Cell()
                    .SetTextAlignment(TextAlignment.LEFT)
                    .Add(new Paragraph(StringResources.column_header_da_ora))
                    .SetBold()
                    .SetFontSize(8)
                    .SetHeight(12));

            result.AddHeaderCell(new Cell()
                    .SetTextAlignment(TextAlignment.LEFT)
                    .Add(new Paragraph(StringResources.column_header_a_ora))
                    .SetBold()
                    .SetFontSize(8)
                    .SetHeight(12));

            result.AddHeaderCell(new Cell()
                    .SetTextAlignment(TextAlignment.LEFT)
                    .Add(new Paragraph(StringResources.column_header_totale))
                    .SetBold()
                    .SetFontSize(8)
                    .SetHeight(12));

            // Each iteration appends exactly four cells, one per column, which keeps every
            // employee on its own row.
            foreach (var costoDipendente in costiDipendenti)
            {
                // The name cell sets only a minimum height, so a long name can wrap onto more
                // lines; the other cells are fixed at 12pt. A null name prints as an empty cell.
                result.AddCell(new Cell()
                    .Add(new Paragraph(costoDipendente.Tecnico ?? ""))
                    .SetTextAlignment(TextAlignment.LEFT)
                    .SetFontSize(8)
                    .SetMinHeight(12));

                // daOra and aOra are printed as the stored strings, with null shown as an empty
                // cell.
                result.AddCell(new Cell()
                    .Add(new Paragraph(costoDipendente.daOra ?? ""))
                    .SetTextAlignment(TextAlignment.LEFT)
                    .SetFontSize(8)
                    .SetHeight(12));

                result.AddCell(new Cell()
                    .Add(new Paragraph(costoDipendente.aOra ?? ""))
                    .SetTextAlignment(TextAlignment.LEFT)
                    .SetFontSize(8)
                    .SetHeight(12));

                // Worked hours come back as a decimal number of hours, unrounded so no minute is
                // lost, and are turned into a TimeSpan for display, so 1.5 becomes 1 hour 30
                // minutes.
                var totalOreLavorate = FormatHelper.FormatTime(TimeSpan.FromHours(Interventi.CalcolaOreLavorate(costoDipendente, false)), null, "");

                result.AddCell(new Cell()
                    .Add(new Paragraph(totalOreLavorate))
                    .SetTextAlignment(TextAlignment.LEFT)
                    .SetFontSize(8)
                    .SetHeight(12));
            };

            return result;
        }

        /// <summary>
        /// Builds a single line that pairs the amount label with a payment state chosen by
        /// tipoIncasso.
        /// </summary>
        public static Table GetStatoPagamentoBlock(int tipoIncasso, float width)
        {
            // Codes 0 to 4 pick not paid, cash, POS, cheque and other. Any other code, negative or
            // above 4, also falls back to the other label.
            var statoIntervento = (tipoIncasso == 0 ? StringResources.field_option_label_tipo_incasso_non_pagato
                : tipoIncasso == 1 ? StringResources.field_option_label_tipo_incasso_pagato_contanti
                : tipoIncasso == 2 ? StringResources.field_option_label_tipo_incasso_pagato_pos
                : tipoIncasso == 3 ? StringResources.field_option_label_tipo_incasso_pagato_assegno
                : tipoIncasso == 4 ? StringResources.field_option_label_tipo_incasso_pagato_altro
                : StringResources.field_option_label_tipo_incasso_pagato_altro);

            // A fixed 40pt label column plus the remaining width for the state, so the table spans
            // exactly width.
            var result = new Table(new float[] {
                40f,
                width - 40f
            })
            .SetBorder(Border.NO_BORDER);

            // The colon is appended here rather than being part of the resource string.
            result.AddCell(new Cell()
                .SetTextAlignment(TextAlignment.LEFT)
                .Add(new Paragraph(StringResources.field_label_importo + ":"))
                .SetBold()
                .SetFontSize(10)
                .SetHeight(14)
                .SetBorder(Border.NO_BORDER));

            result.AddCell(new Cell()
                .Add(new Paragraph(statoIntervento))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(10)
                .SetHeight(14)
                .SetBorder(Border.NO_BORDER));

            return result;
        }

        /// <summary>
        /// Builds the post-intervention checklist: a heading across both columns, then four rows of
        /// checkbox image and statement. The state comes from ContrattoSiNo parsed as an integer.
        /// The checkbox whose position, 1 to 4, equals that state is drawn checked and the others
        /// unchecked.
        /// </summary>
        public static Table GetStatoImpiantoBlock(Interventi intervento, float width)
        {
            // A 15pt checkbox column plus a text column of the full width. SetKeepTogether asks
            // iText to move the whole block to the next page rather than split it.
            var result = new Table(new[] { 15f, width })
                .SetMargin(0f)
                .SetBorder(Border.NO_BORDER)
                .SetKeepTogether(true);


            // With 0 passed as the fallback, a missing or unparsable value lands on 0, which the
            // next line treats like an absent state.
            var statiImpianto = Parser.ParseInt32(intervento.ContrattoSiNo, 0);

            // 0 is mapped to 1, so an intervention without a state shows the fully working box
            // checked. A value such as 5 or -1 checks no box at all.
            statiImpianto = statiImpianto == 0 ? 1 : statiImpianto;

            // Cell(1, 2) spans one row and two columns, so the heading fills the width and the
            // checkbox rows start on a fresh row.
            result.AddCell(new Cell(1, 2)
                .SetTextAlignment(TextAlignment.LEFT)
                .Add(new Paragraph("Dopo l'intervento, l'impianto:"))
                .SetBold()
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER)
            );

            result.AddCell(new Cell()
                .SetTextAlignment(TextAlignment.RIGHT)
                .Add(statiImpianto == 1 ? ElementsFactory.GetCheckBoxCheckedImage() : ElementsFactory.GetCheckBoxUncheckedImage())
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER)
            );

            result.AddCell(new Cell()
                .Add(new Paragraph("E' stato lasciato perfettamente funzionante."))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER)
            );

            // Unlike the other checkbox cells, this one sets no minimum height, so its row height
            // comes from the image and the text beside it.
            result.AddCell(new Cell()
                .SetTextAlignment(TextAlignment.RIGHT)
                .Add(statiImpianto == 2 ? ElementsFactory.GetCheckBoxCheckedImage() : ElementsFactory.GetCheckBoxUncheckedImage())
                .SetFontSize(8)
                .SetBorder(Border.NO_BORDER)
            );

            // The statement is built from Text runs so that the key word and the note reference
            // can be bold inside a single paragraph.
            result.AddCell(new Cell()
                .Add(new Paragraph("E' stato lasciato funzionante, tuttavia sono state rilevate ")
                    .Add(new Text("carenze")
                        .SetBold()
                    )
                    .Add(new Text(" non eliminate, tali da compromettere il funzionamento e l'efficienza dell'impianto così come idicato nelle note a cui l'utente o il responsabile dell'impianto deve provvedere in breve tempo ")
                    )
                    .Add(new Text("(1 - Vedi annotazioni)")
                        .SetBold()
                    )
                    .Add(new Text("."))
                )
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER)
            );

            result.AddCell(new Cell()
                .SetTextAlignment(TextAlignment.RIGHT)
                .Add(statiImpianto == 3 ? ElementsFactory.GetCheckBoxCheckedImage() : ElementsFactory.GetCheckBoxUncheckedImage())
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER)
            );

            result.AddCell(new Cell()
                .Add(new Paragraph("Funziona provvisoriamente in attesa di interventi successivi."))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER)
            );

            result.AddCell(new Cell()
                .SetTextAlignment(TextAlignment.RIGHT)
                .Add(statiImpianto == 4 ? ElementsFactory.GetCheckBoxCheckedImage() : ElementsFactory.GetCheckBoxUncheckedImage())
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER)
            );

            // Like the second row, this row's text refers the reader to the annotations for the
            // reason.
            result.AddCell(new Cell()
                .Add(new Paragraph("E' lasciato non funzionante per: ")
                    .Add(new Text("(1 - Vedi annotazioni)")
                        .SetBold()
                    )
                    .Add(new Text("."))
                )
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER)
            );

            return result;
        }
    }
}
