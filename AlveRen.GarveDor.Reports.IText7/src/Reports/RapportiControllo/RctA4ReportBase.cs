/*
 * Builds the iText layout tables that form the page header and the closing text blocks of A4
 * control reports. GetHeaderTable puts together a one-column outer table. Its first row is a
 * two-column table with the company logo on the left and, on the right, a document block chosen by
 * the report type string. Its second row is the company details line from
 * GetIntestazioneDittaBlock. The remaining static methods each return a self-contained one-column
 * table for the caller to place. No state is shared between calls. Every call creates new
 * elements, so the page numbers have to be supplied each time the header is built.
 */
using App.Garvedor.Domain;
using iText.Layout.Element;
using iText.Layout.Properties;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Reports.IText7.Resources;
using AlveRen.GarveDor.Domain.Types.Indirizzi;
using iText.Layout.Borders;
using AlveRen.Parsing;
using AlveRen.ReflectionHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using iText.Layout;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public abstract partial class RctA4ReportBase
    {
        /// <summary>
        /// Page header for one page. The page counter is baked into the returned table, so a header
        /// built for page 2 of 5 cannot be reused on another page.
        /// </summary>
        static public Table GetHeaderTable(string tipo, RapportoControlloReportDataSet rct, int currentPage, int pageCount, float width)
        {
            // Splits the available width evenly between logo and document block. For example, a
            // width of 500 gives two 250-point columns, and 250 is also the width passed to the
            // document block.
            var columnWidth = width / 2;

            // The outer table has a single column, so each AddCell below starts a new row. Its
            // bottom border draws the rule that separates the header from the page body.
            var intestazione = new Table(new float[] { width })
                            .SetMargin(0)
                            .SetMarginBottom(2)
                            .SetPadding(0)
                            .SetBorder(Border.NO_BORDER)
                            .SetBorderBottom(new SolidBorder(0.5f));

            var intestazione1 = new Table(new float[] { columnWidth, columnWidth })
                                            .SetMargin(0)
                                            .SetPadding(0)
                                            .SetBorder(Border.NO_BORDER);


            // A missing company is replaced with an empty dataset, so the logo check and
            // GetIntestazioneDittaBlock never dereference a null Ditta. In that case the company
            // line shows only an empty bold name plus whatever the helpers return for empty
            // fields.
            var ditta = rct.Ditta ?? new DittaReportDataSet();
            // A null or zero-length logo becomes an empty image instead of being skipped. The left
            // cell therefore still exists, and the document block stays in the right-hand column.
            var logo = (ditta.Logo != null && ditta.Logo.Length > 0) ? ElementsFactory.GetImageFromByteArray(ditta.Logo) : ElementsFactory.GetEmptyImage();
            // Scales to a fixed 240 by 60 box whatever the source proportions are, matching the
            // 60-point cell height set just below.
            logo.ScaleAbsolute(240, 60);
            intestazione1.AddCell(new Cell().Add(logo)
                                    .SetTextAlignment(TextAlignment.LEFT)
                                    .SetPadding(0)
                                    .SetHeight(60)
                                    .SetBorder(Border.NO_BORDER));


            // Default right-hand block. It is kept when tipo matches none of the branches below,
            // so an unknown type yields an empty right column rather than an error.
            var intestazione2 = new Table(new float[] { columnWidth })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);


            // Plain string equality against each type constant's Value, so the match is
            // case-sensitive and a null tipo falls through to the empty default.
            if (tipo == RapportoControlloTipoValues.Rct1.Value)
            {
                // Each RCT branch differs only in the title and conformity description resources
                // it passes. The protocol number and page counter are forwarded unchanged.
                intestazione2 = GetIntestazioneDocumentoRctBlock(StringResources.document_title_rct_1, StringResources.modello_conforme_allegato_ii_art_2_dm_10_febbraio_2014, rct.NumeroProtocollo, currentPage, pageCount, columnWidth);
            }
            else if (tipo == RapportoControlloTipoValues.Rct2.Value)
            {
                intestazione2 = GetIntestazioneDocumentoRctBlock(StringResources.document_title_rct_2, StringResources.modello_conforme_allegato_iii_art_2_dm_10_febbraio_2014, rct.NumeroProtocollo, currentPage, pageCount, columnWidth);
            }
            else if (tipo == RapportoControlloTipoValues.Rct3.Value)
            {
                intestazione2 = GetIntestazioneDocumentoRctBlock(StringResources.document_title_rct_3, StringResources.modello_conforme_allegato_iii_d_art_2_dm_10_febbraio_2014, rct.NumeroProtocollo, currentPage, pageCount, columnWidth);
            }
            else if (tipo == RapportoControlloTipoValues.RctBiomassa.Value)
            {
                intestazione2 = GetIntestazioneDocumentoRctBlock(StringResources.document_title_rct_1, StringResources.modello_conforme_allegato_ii_art_2_dm_10_febbraio_2014, rct.NumeroProtocollo, currentPage, pageCount, columnWidth);
            }
            else if (tipo == "RcmApparecchioGas")
            {
                // Matched by a string literal rather than a type constant. This block has only a
                // title and the protocol row, with no description or instruction rows.
                intestazione2 = GetIntestazioneDocumentoRcmApparecchioGasBlock(rct.NumeroProtocollo, currentPage, pageCount, columnWidth);
            }


            // The logo was added first, so this cell becomes the second column of intestazione1.
            // Swapping the two AddCell calls would swap the sides.
            intestazione1.AddCell(new Cell().Add(intestazione2).SetPadding(0).SetBorder(Border.NO_BORDER));
            intestazione.AddCell(new Cell().Add(intestazione1).SetBorder(Border.NO_BORDER).SetPadding(0));
            // Added after the logo row, so in the one-column outer table the company line sits
            // below logo and title and spans the full width.
            intestazione.AddCell(new Cell().Add(GetIntestazioneDittaBlock(ditta, width)).SetBorder(Border.NO_BORDER).SetPadding(0));


            return intestazione;
        }


        /// <summary>
        /// Renders the company as one paragraph: the bold RagioneSociale followed by the non-empty
        /// detail parts joined with " - ". ditta is dereferenced without a null check, so callers
        /// must pass an instance, as GetHeaderTable does.
        /// </summary>
        static public Table GetIntestazioneDittaBlock(DittaReportDataSet ditta, float width)
        {
            var block = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0);

            var indirizzo = IndirizzoHelper.FormatViaNumeroCivico(ditta.SedeIndirizzo, ditta.SedeNumeroCivico);
            var comuneCapProv = IndirizzoHelper.FormatComuneCapProvincia(ditta.SedeComune, ditta.SedeCap, ditta.SedeProvincia);
            // Collects the detail parts in a fixed order: address, town line, VAT number, tax
            // code, phone, mobile. An empty part is left out entirely instead of leaving a doubled
            // separator.
            var l = new List<string>();
            if (!string.IsNullOrEmpty(indirizzo)) l.Add(indirizzo);
            if (!string.IsNullOrEmpty(comuneCapProv)) l.Add(comuneCapProv);
            // PartitaIva, Telefono and Cellulare go through ToString and Trim before the emptiness
            // test, so whitespace-only values are dropped. The trimmed text is what gets printed
            // after its resource label.
            if (!string.IsNullOrEmpty(ditta.PartitaIva?.ToString().Trim())) l.Add(StringResources.field_label_p_iva + ": " + ditta.PartitaIva?.ToString().Trim());
            if (!string.IsNullOrEmpty(ditta.CodiceFiscale?.Trim())) l.Add(StringResources.field_label_cf + ": " + ditta.CodiceFiscale?.Trim());
            if (!string.IsNullOrEmpty(ditta.Telefono?.ToString().Trim())) l.Add(StringResources.field_label_tel + ": " + ditta.Telefono?.ToString().Trim());
            if (!string.IsNullOrEmpty(ditta.Cellulare?.ToString().Trim())) l.Add(StringResources.field_label_cell + ": " + ditta.Cellulare?.ToString().Trim());


            // Starts from an empty paragraph at 6 points with a fixed 10-point height, and appends
            // the company name as a bold Text run. A null name becomes an empty run.
            var intestazioneDitta = new Paragraph("")
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(6)
                .SetHeight(10)
                .SetBorder(Border.NO_BORDER)
                .Add(new Text(ditta.RagioneSociale ?? "").SetBold());


            // The leading " - " is added only when at least one part exists, so a company with
            // only a name shows no dangling separator. Example: a name, one address and one phone
            // give name - address - phone label: number.
            if (l.Count > 0)
            {
                intestazioneDitta.Add(new Text(" - " + String.Join(" - ", l)));
            }

            block.AddCell(new Cell().Add(intestazioneDitta).SetPadding(0).SetBorder(Border.NO_BORDER));

            return block;
        }

        /// <summary>
        /// Stacks four rows in one column: bold title, conformity description, the fixed compiling
        /// instructions, and a protocol row holding the number and page counter.
        /// </summary>
        static public Table GetIntestazioneDocumentoRctBlock(string titolo, string descrizione, string numeroProtocollo, int currentPage, int pageCount, float width)
        {
            // Base sizes for the small text rows. The title uses fontSize + 3 and minHeight + 3,
            // that is 8-point text in a row at least 12 high.
            float fontSize = 5;
            float minHeight = 9;
            var block = new Table(new float[] { width })
                            .SetMargin(0)
                            .SetPadding(0)
                            .SetBorder(Border.NO_BORDER);

            block.AddCell(new Cell().Add(new Paragraph(titolo ?? ""))
                                    .SetTextAlignment(TextAlignment.LEFT)
                                    .SetBold()
                                    .SetPadding(0)
                                    .SetFontSize(fontSize + 3)
                                    .SetMinHeight(minHeight + 3)
                                    .SetBorder(Border.NO_BORDER));

            block.AddCell(new Cell().Add(new Paragraph(descrizione ?? ""))
                                    .SetTextAlignment(TextAlignment.LEFT)
                                    .SetPadding(0)
                                    .SetFontSize(fontSize)
                                    .SetMinHeight(minHeight)
                                    .SetBorder(Border.NO_BORDER));

            block.AddCell(new Cell().Add(new Paragraph(StringResources.istruzioni_compilazine_rapporto_controllo))
                                     .SetTextAlignment(TextAlignment.LEFT)
                                     .SetPadding(0)
                                     .SetFontSize(fontSize)
                                     .SetMinHeight(minHeight)
                                     .SetBorder(Border.NO_BORDER));



            // Three columns: 60 for the label, 60 for the protocol number, and the rest for the
            // page counter. With the 250-point width from GetHeaderTable, the counter gets 130.
            var divProt = new Table(new float[] { 60, 60, width - 120 });
            divProt.AddCell(new Cell().Add(new Paragraph(StringResources.field_label_numero))
                                         .SetTextAlignment(TextAlignment.LEFT)
                                         .SetPadding(0)
                                         .SetFontSize(7)
                                         .SetHeight(minHeight + 2)
                                         .SetBorder(Border.NO_BORDER));



            // The dotted bottom border under the number acts as a fill-in line and is drawn even
            // when the protocol number is null and the cell is empty.
            divProt.AddCell(new Cell().Add(new Paragraph(numeroProtocollo ?? ""))
                                    .SetTextAlignment(TextAlignment.LEFT)
                                    .SetPadding(0)
                                    .SetBold()
                                    .SetFontSize(7)
                                    .SetHeight(minHeight + 2)
                                    .SetBorder(Border.NO_BORDER)
                                    .SetBorderBottom(new DottedBorder(0.5f)));

            // Fills the page-counter format resource with currentPage and then pageCount as its
            // two arguments, right-aligned in the widest column.
            divProt.AddCell(new Cell().Add(new Paragraph( string.Format(StringResources.format_pagina_x_di_y, currentPage, pageCount)))
                                        .SetTextAlignment(TextAlignment.RIGHT)
                                        .SetPadding(0)
                                        .SetFontSize(7)
                                        .SetHeight(minHeight + 2)
                                        .SetBorder(Border.NO_BORDER));


            // The 2-point top and bottom padding sets the protocol row apart from the instruction
            // text above and the header rule below.
            block.AddCell(new Cell().Add(divProt)
                                    .SetPadding(0)
                                    .SetPaddingTop(2)
                                    .SetPaddingBottom(2)
                                    .SetBorder(Border.NO_BORDER));
            return block;
        }

        /// <summary>
        /// Gas appliance variant. It has the same protocol row as the RCT block but only a fixed
        /// title row above it, taken from resources instead of a parameter.
        /// </summary>
        static public Table GetIntestazioneDocumentoRcmApparecchioGasBlock(string numeroProtocollo, int currentPage, int pageCount, float width)
        {
            float fontSize = 5;
            float minHeight = 9;
            var block = new Table(new float[] { width })
                            .SetMargin(0)
                            .SetPadding(0)
                            .SetBorder(Border.NO_BORDER);

            block.AddCell(new Cell().Add(new Paragraph(StringResources.document_title_rcm_apparecchio_gas_35_kw))
                                     .SetTextAlignment(TextAlignment.LEFT)
                                     .SetBold()
                                     .SetPadding(0)
                                     .SetFontSize(fontSize+3)
                                     .SetMinHeight(minHeight+3)
                                     .SetBorder(Border.NO_BORDER));



            // fontSize + 2 gives 7 points, the same size as the literal 7 used in the RCT protocol
            // row, so both header variants look alike.
            var divProt = new Table(new float[] { 60, 60, width - 120 });
            divProt.AddCell(new Cell().Add(new Paragraph(StringResources.field_label_numero))
                                     .SetTextAlignment(TextAlignment.LEFT)
                                     .SetPadding(0)
                                     .SetFontSize(fontSize+2)
                                     .SetHeight(minHeight + 2)
                                     .SetBorder(Border.NO_BORDER));


            divProt.AddCell(new Cell().Add(new Paragraph(numeroProtocollo ?? ""))
                        .SetTextAlignment(TextAlignment.LEFT)
                        .SetPadding(0)
                        .SetBold()
                        .SetFontSize(fontSize+2)
                        .SetHeight(minHeight + 2)
                        .SetBorder(Border.NO_BORDER)
                        .SetBorderBottom(new DottedBorder(0.5f)));

            divProt.AddCell(new Cell().Add(new Paragraph(string.Format(StringResources.format_pagina_x_di_y, currentPage, pageCount)))
                                        .SetTextAlignment(TextAlignment.RIGHT)
                                        .SetPadding(0)
                                        .SetFontSize(fontSize + 2)
                                        .SetHeight(minHeight + 2)
                                        .SetBorder(Border.NO_BORDER));


            block.AddCell(new Cell().Add(divProt)
                                   .SetPadding(0)
                                   .SetPaddingTop(2)
                                   .SetPaddingBottom(2)
                                   .SetBorder(Border.NO_BORDER));
            return block;
        }

        /// <summary>
        /// A one-row table holding the fixed statement text at 7 points with a minimum height of
        /// 11.
        /// </summary>
        static public Table GetTecnicoDichiaraImpiantoFunzionanteBlock(float width)
        {
            var dichiara = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);


            dichiara.AddCell(new Cell().Add(new Paragraph(StringResources.tecnico_dichiara_apparecchio_puo_funzionare))
                                    .SetTextAlignment(TextAlignment.LEFT)
                                    .SetPadding(0)
                                    .SetFontSize(7)
                                    .SetMinHeight(11)
                                    .SetBorder(Border.NO_BORDER));

            return dichiara;
        }

        /// <summary>
        /// A one-row table holding the fixed disclaimer resource at 7 points with a minimum height
        /// of 11.
        /// </summary>
        static public Table GetTecnicoDeclinaResponsabilitaBlock(DateTime? dataScadenzaManutenzione, float width)
        {
            var issues = new Table(new float[] { width })
                                    .SetMargin(0)
                                    .SetPadding(0)
                                    .SetBorder(Border.NO_BORDER);


            issues.AddCell(new Cell().Add(new Paragraph(StringResources.tecnico_declina_responsabilita_sinistri_derivanti_da_manomissioni))
                                    .SetTextAlignment(TextAlignment.LEFT)
                                    .SetPadding(0)
                                    .SetFontSize(7)
                                    .SetMinHeight(11)
                                    .SetBorder(Border.NO_BORDER));
            return issues;
        }

        /// <summary>
        /// Stacks the three note sections in one column at the full width passed in, each built by
        /// its own block method.
        /// </summary>
        static public Table GetOsservazioniRaccomandazioniPrescrizioniBlock(string osservazioni, string raccomandazioni, string prescrizioni, float width)
        {
            var table = new Table(new float[] { width })
                                .SetMargin(0)
                                .SetPadding(0)
                                .SetBorder(Border.NO_BORDER);

            
            table.AddCell(new Cell().Add(GetOsservazioniBlock(osservazioni, width))
                                   .SetBorder(Border.NO_BORDER)
                                   .SetMargin(0)
                                   .SetPadding(0));

            // An empty spacer row, 3 points high, placed between sections. The same spacer is
            // repeated before the last section.
            table.AddCell(new Cell().SetBorder(Border.NO_BORDER).SetMargin(0).SetPadding(0).SetHeight(3));

            table.AddCell(new Cell().Add(GetRaccomandazioniBlock(raccomandazioni, width))
                                    .SetBorder(Border.NO_BORDER)
                                    .SetMargin(0)
                                    .SetPadding(0));

            table.AddCell(new Cell().SetBorder(Border.NO_BORDER).SetMargin(0).SetPadding(0).SetHeight(3));

            table.AddCell(new Cell().Add(GetPrescrizioniBlock(prescrizioni, width))
                                .SetBorder(Border.NO_BORDER)
                                .SetMargin(0)
                                .SetPadding(0));
            return table;
        }

        /// <summary>
        /// Label row at a fixed 11-point height, then the text row with a dotted bottom border.
        /// </summary>
        static public Table GetOsservazioniBlock(string testo, float width)
        {
            var block = new Table(new float[] { width })
                            .SetMargin(0)
                            .SetPadding(0)
                            .SetBorder(Border.NO_BORDER);

            block.AddCell(new Cell().Add(new Paragraph(StringResources.field_label_osservazioni))
                                    .SetTextAlignment(TextAlignment.LEFT)
                                    .SetPadding(0)
                                    .SetHeight(11)
                                    .SetFontSize(7)
                                    .SetBorder(Border.NO_BORDER));


            // A null text becomes an empty paragraph. The minimum height of 11 still leaves a
            // dotted line to write on, and longer text lets the row grow.
            block.AddCell(new Cell(1, 3).Add(new Paragraph(testo ?? ""))
                                        .SetTextAlignment(TextAlignment.LEFT)
                                        .SetPadding(0)
                                        .SetFontSize(7)
                                        .SetBorder(Border.NO_BORDER)
                                        .SetBorderBottom(new DottedBorder(0.5f))
                                        .SetMinHeight(11));

            return block;
        }
    }
}
