/*
 * Builds the iText layout pieces of a printed control report: a header Div, section tables with
 * titles, yes/no/NC check rows, address and responsible-party forms, water treatment options,
 * improvement check lists, a measurement grid and closing declarations. The methods keep no state.
 * Each takes the report data set or plain values plus a width in points, and returns a newly built
 * element that the caller adds to its own document in whatever order it needs. Larger blocks are
 * made by nesting smaller ones inside borderless, zero-padding cells of a one-column table. The
 * width given at the top therefore flows down unchanged, and each inner table splits it into fixed
 * and derived columns. Stored answers are integer codes or booleans, drawn by choosing a checked
 * or unchecked box image for each option, while text fields go through two helpers that give label
 * and value cells one shared style.
 */
namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    using System;
    using App.Garvedor.Domain;    

    using iText.IO.Image;    
    using iText.Layout.Borders;    
    using iText.Layout.Element;    
    using iText.Layout.Properties;    

    using AlveRen.GarveDor.Reports.IText7.Resources;

    using iText.Kernel.Colors;
    using AlveRen.GarveDor.Reports.IText7.Helpers;

    /// <summary>
    /// Holds only static factory methods and no fields, so nothing is shared between calls. Each
    /// call builds new iText elements from scratch. Being abstract, the class is used through its
    /// static members rather than instantiated.
    /// </summary>
    public abstract class RctMiniReportBase
    {    
        /// <summary>
        /// Assembles the top-of-report header in a fixed order. First come two leading paragraphs
        /// (bold 10 then 8), then the compilation instructions, then the right-aligned page label,
        /// and last the protocol-number row. The Div is pinned to exactly the given width so the
        /// nested tables built with the same width line up with its edges.
        /// </summary>
        public static Div GetIntestazioneDocumentoRctBlock(RapportoControlloReportDataSet rct, float width)
        {            
            // Setting both width and max width stops the Div from growing past the page column
            // when a child is wider. Zero margin and padding keep the nested content flush with
            // the other blocks on the page.
            var result = new Div()
                .SetWidth(width)
                .SetMaxWidth(width)
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            var campo = "";
            result.Add(new Paragraph(campo)
                .SetBold()
                .SetTextAlignment(TextAlignment.LEFT)                
                .SetFontSize(10));

            var ditta = "";
            result.Add(new Paragraph(ditta)
                .SetTextAlignment(TextAlignment.LEFT)                
                .SetFontSize(8));

            // The instruction table is built with the same width as the Div, so it fills the
            // header exactly. It is added before the number row, so the instructions print above
            // it.
            result.Add(GetInfoCompilazioneRctBlock(width));

            // Splits the width into three columns whose sum is exactly width: 50 + c + (c + 50) =
            // 2c + 100 = width. For example, width 500 gives c = 200 and columns 50, 200 and 250.
            var c = (width - 100f) / 2f;
            var table = new Table(new float[] { 50, c, c + 50f });
            // Calls ElementsFactory directly with only size and alignment arguments, unlike the
            // class's own GetFormLabelCell and GetFormFieldCell helpers, which also pass 0.5f and
            // 1. These two cells can therefore differ in style from the other form cells in the
            // report.
            table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_numero, 8, 12, TextAlignment.LEFT));
            // NumeroProtocollo fills the cell next to the label. Cells fill the table left to
            // right, so this pair takes the first two of the three columns in the row.
            table.AddCell(ElementsFactory.GetFormFieldCell(rct.NumeroProtocollo, 8, 12, TextAlignment.LEFT));

            // The format string is filled with the fixed arguments 1 and 1, not with a real page
            // count. The paragraph is added before the table, so the page label sits above the
            // number row even though the table was built first.
            result.Add(new Paragraph(string.Format(StringResources.format_pagina_x_di_y, 1, 1))
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetFontSize(8)
                .SetBold());

            result.Add(table);

            return result;
        }

        /// <summary>
        /// Returns a one-column table holding a single borderless cell with the instruction text.
        /// Font size 7 makes it the smallest text in this class, and the 11-point minimum height
        /// keeps an empty or one-line text from collapsing. Longer text can still grow the row.
        /// </summary>
        public static Table GetInfoCompilazioneRctBlock(float width)
        {
            var result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            result.AddCell(new Cell(1, 4)
                .Add(new Paragraph(StringResources.istruzioni_compilazine_rapporto_controllo))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetPadding(0)
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER));

            return result;
        }

        /// <summary>
        /// Produces a single-row table with the fixed declaration that the appliance can be put
        /// into service. The wording is hard-coded rather than taken from resources, so editing it
        /// means changing this literal.
        /// </summary>
        public static Table GetTecnicoDichiaraImpiantoFunzionanteBlock(float width)
        {
            var result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            result.AddCell(new Cell(1, 4)
                .Add(new Paragraph("Il tecnico dichiara, in riferimento ai punti A, B, C, D, E (sopra menzionati), che l'apparecchio può essere messo in servizio ed usato normalmente ai fini dell'efficienza energetica senza compromettere la sicurezza delle persone, degli animali e dei beni."))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));

            return result;
        }

        /// <summary>
        /// Returns a one-column table, so each cell added below becomes its own row: the disclaimer
        /// paragraph, the bold recommendation line, then the due date. A null or unset date still
        /// yields the date row, only empty.
        /// </summary>
        public static Table GetTecnicoDeclinaResponsabilitaBlock(DateTime? dataScadenzaManutenzione, float width)
        {
            var result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            result.AddCell(new Cell(1, 4)
                .Add(new Paragraph("Il tecnico declina altresì ogni responsabilità per sinistri a persone, animali o cose derivanti da manomissioni dell'impianto o dell'apparechhio da parte di terzi, ovvero da carenze di manutenzione successiva. In presenza di carenze riscontrate e non eliminate, il responsabile dell'impanto si impegna, entro breve tempo, a provvedere alla loro risoluzione dandone notizia all'operatore incaricato."))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));

            // SetHeight fixes this row at 12 points instead of setting a minimum. This keeps the
            // caption line and the date line below it at a steady height, unlike the disclaimer,
            // which may wrap.
            result.AddCell(new Cell(1, 4)
                .SetTextAlignment(TextAlignment.LEFT)
                .Add(new Paragraph("Si raccomanda un intervento manutentivo entro il"))
                .SetBold()
                .SetHeight(12f)
                .SetFontSize(8)
                .SetBorder(Border.NO_BORDER));

            // The date is printed only when it has a value strictly greater than
            // DateTime.MinValue. Both null and the default DateTime therefore give an empty
            // string. In a .NET custom format the "/" is replaced by the current culture's date
            // separator, so the output depends on the thread culture. The dotted bottom border
            // draws a fill-in line even when the text is empty.
            result.AddCell(new Cell(1, 4)
                .SetTextAlignment(TextAlignment.LEFT)
                .Add(new Paragraph(dataScadenzaManutenzione.HasValue && dataScadenzaManutenzione > DateTime.MinValue ? dataScadenzaManutenzione.Value.ToString("dd/MM/yyyy") : ""))
                .SetFontSize(8)
                .SetHeight(12f)
                .SetBorder(Border.NO_BORDER)
                .SetBorderBottom(new DottedBorder(0.5f)));

            return result;
        }

        /// <summary>
        /// Stacks three text blocks vertically in a single column, in the order observations,
        /// recommendations, prescriptions. A 3-point empty spacer row separates each pair. Each
        /// block is built with the same width and placed in a zero-padding borderless cell, so the
        /// inner label and field cells span the whole width.
        /// </summary>
        public static Table GetOsservazioniRaccomandazioniPrescrizioniBlock(string osservazioni, string raccomandazioni, string prescrizioni, float width)
        {
            var result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            result.AddCell(new Cell()
               .Add(GetOsservazioniBlock(osservazioni, width))
                .SetBorder(Border.NO_BORDER)
                .SetMargin(0)
                .SetPadding(0));

            // Spacer row: an empty cell with a fixed height of 3 separates the observations block
            // from the recommendations block without drawing a border.
            result.AddCell(new Cell()
                .SetBorder(Border.NO_BORDER)
                .SetMargin(0)
                .SetPadding(0)
                .SetHeight(3));

            result.AddCell(new Cell()
                .Add(GetRaccomandazioniBlock(raccomandazioni, width))
                .SetBorder(Border.NO_BORDER)
                .SetMargin(0)
                .SetPadding(0));

            result.AddCell(new Cell()
                .SetBorder(Border.NO_BORDER)
                .SetMargin(0)
                .SetPadding(0)
                .SetHeight(3));
            result.AddCell(new Cell()
                .Add(GetPrescrizioniBlock(prescrizioni, width))
                .SetBorder(Border.NO_BORDER)
                .SetMargin(0)
                .SetPadding(0));

            return result;
        }

        /// <summary>
        /// Two cells in a one-column table give two rows: the label above, and the free text below
        /// across the full width.
        /// </summary>
        public static Table GetOsservazioniBlock(string testo, float width)
        {
            var result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            result.AddCell(GetFormLabelCell(StringResources.field_label_osservazioni));

            // The text is passed to the field helper as received. The recommendations block below
            // replaces null with an empty string before passing it on; this block and the
            // prescriptions block do not.
            result.AddCell(GetFormFieldCell(testo));

            return result;
        }

        public static Table GetRaccomandazioniBlock(string testo, float width)
        {
            var result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            result.AddCell(GetFormLabelCell(StringResources.field_label_raccomandazioni));

            // The null-coalescing here means a missing recommendation always reaches the field
            // helper as an empty string rather than null.
            result.AddCell(GetFormFieldCell(testo ?? ""));

            return result;
        }

        /// <summary>
        /// Same two-row shape as the observations block: a label row, then the prescription text
        /// row. Only the label resource differs.
        /// </summary>
        public static Table GetPrescrizioniBlock(string testo, float width)
        {
            var result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            result.AddCell(GetFormLabelCell(StringResources.field_label_prescrizioni));

            result.AddCell(GetFormFieldCell(testo));

            return result;
        }

        /// <summary>
        /// Builds one row that marks whether the plant can operate. The boolean checks either the
        /// box before SI or the box before NO, never both and never neither, because the two
        /// conditions are exact opposites.
        /// </summary>
        public static Table GetIdoneitaFunzionamentoImpianto(bool idoneitaFunzionamento, float width)
        {
            // Column widths sum to the width: (width − 60) + 10 + 20 + 10 + 20 = width. With width
            // 500 the label gets 440 points. SetKeepTogether asks iText to move the whole table to
            // the next page rather than split it.
            var result = new Table(new float[] { width - 60f, 10f, 20f, 10f, 20f })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER)
                .SetKeepTogether(true);

            // Both images are made once from the embedded checkbox resources, scaled to 8×8 points
            // and pushed down 3 points. Each one is then handed to exactly one of the two box
            // cells, since the ternaries pick complementary images.
            var check = new Image(ImageDataFactory.Create(ImageResources.CheckBoxChecked)).ScaleAbsolute(8f, 8f).SetMarginTop(3f);
            var unchecked_ = new Image(ImageDataFactory.Create(ImageResources.CheckBoxUnchecked)).ScaleAbsolute(8f, 8f).SetMarginTop(3f);

            result.AddCell(GetFormLabelCell(StringResources.field_label_l_impianto_puo_funzionare));
            // The box is right-aligned so it sits next to the left-aligned "SI" text in the
            // following 20-point column.
            result.AddCell(new Cell()
                .Add(idoneitaFunzionamento ? check : unchecked_)
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));
            // SI and NO here are bold at size 10 with a 14-point minimum height. That is larger
            // than the 8-point SI/NO text used by the check rows further down.
            result.AddCell(new Cell()
               .Add(new Paragraph("SI"))
               .SetTextAlignment(TextAlignment.LEFT)
               .SetBold()
               .SetFontSize(10)
               .SetMinHeight(14)
               .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(!idoneitaFunzionamento ? check : unchecked_)
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
               .Add(new Paragraph("NO"))
               .SetTextAlignment(TextAlignment.LEFT)
               .SetBold()
               .SetFontSize(10)
               .SetMinHeight(14)
               .SetBorder(Border.NO_BORDER));

            return result;
        }

        /// <summary>
        /// Lays out three rows in a one-column table: the control date, then start and end time
        /// side by side, then the technician label. After that comes a fourth row with the
        /// technician's name, because each cell added straight to the one-column table is its own
        /// row.
        /// </summary>
        public static Table GetInfoControlloBlock(RapportoControlloReportDataSet rct, float width)
        {
            var result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // The 55-point label column plus width − 55 for the value always sum to the width.
            var table = new Table(new float[] { 55f, width - 55f })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            table.AddCell(GetFormLabelCell(StringResources.field_label_data_controllo));

            // The same date rule as the maintenance date: the date is shown only when set and
            // later than DateTime.MinValue, otherwise an empty value cell is drawn. The dd/MM/yyyy
            // pattern uses the culture's date separator.
            table.AddCell(GetFormFieldCell(rct.Data.HasValue && rct.Data > DateTime.MinValue ? rct.Data.Value.ToString("dd/MM/yyyy") : ""));

            result.AddCell(new Cell()
                        .Add(table)
                        .SetPadding(0)
                        .SetBorder(Border.NO_BORDER));

            // Start and end times share one row: two 40-point labels plus two equal value columns.
            // 40 + c + 40 + c = width, so width 400 gives c = 160.
            var c = (width - 80f) / 2f;
            
            // Reusing the variable for a new table is safe here because the previous table has
            // already been added to its cell above.
            table = new Table(new float[] { 40, c, 40, c })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            table.AddCell(GetFormLabelCell(StringResources.field_label_ora_inizio));
            table.AddCell(GetFormFieldCell(rct.OraInizio));
            table.AddCell(GetFormLabelCell(StringResources.field_label_ora_fine));
            table.AddCell(GetFormFieldCell(rct.OraFine));
            result.AddCell(new Cell()
                .Add(table)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            // Added straight to the one-column result, the label and the technician name take two
            // separate rows instead of sharing one.
            result.AddCell(GetFormLabelCell(StringResources.field_label_tecnico_che_ha_effettuato_il_controllo));
            result.AddCell(GetFormFieldCell(rct.TecnicoCognomeNome));

            return result;
        }

        /// <summary>
        /// Returns a two-column title strip: a 15-point lettered tab and the title in the remaining
        /// width − 15 points. The section builders below put it as their first row, so the letter
        /// passed in is the section marker the reader sees.
        /// </summary>
        public static Table GetSezioneHeader(string lettera, string titolo, float width)
        {
            var result = new Table(new float[] { 15f, width - 15f })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // The letter cell gets a light gray background with white bold text, which sets the
            // tab apart from the plain bold title beside it.
            result.AddCell(new Cell()
                .Add(new Paragraph(lettera))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBold()
                .SetBorder(Border.NO_BORDER)
                .SetBackgroundColor(ColorConstants.LIGHT_GRAY)
                .SetFontColor(ColorConstants.WHITE));
            result.AddCell(new Cell()
                .Add(new Paragraph(titolo))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBold()
                .SetBorder(Border.NO_BORDER));

            return result;
        }

        /// <summary>
        /// Draws one yes/no question row. The box before SI is checked when value equals siValue,
        /// and the box before NO when value equals noValue. With the codes 1 and 2 used by the
        /// callers, a value of 0 or any other code leaves both boxes unchecked.
        /// </summary>
        public static Table GetSiNoBlock(string descrizione, int value, int siValue, int noValue, float width)
        {
            // The fixed columns add up to 47 (10 + 12 + 10 + 15), so the description gets width −
            // 47 and the row totals exactly width. Widening any box or text column means lowering
            // that 47 offset by the same amount.
            var result = new Table(new float[] { width - 47f, 10f, 12f, 10f, 15f  })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // The box images are nudged down only 1 point here, against 3 in the operate-or-not
            // row, to match the 8-point text and 12-point rows of this layout.
            var check = new Image(ImageDataFactory.Create(ImageResources.CheckBoxChecked)).ScaleAbsolute(8f, 8f).SetMarginTop(1f);
            var unchecked_ = new Image(ImageDataFactory.Create(ImageResources.CheckBoxUnchecked)).ScaleAbsolute(8f, 8f).SetMarginTop(1f);

            result.AddCell(new Cell()
                .Add(new Paragraph(descrizione))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));

            // Left and right padding are zeroed on the box and label cells so that 8-point images
            // and short words fit inside the narrow 10- and 12-point columns.
            result.AddCell(new Cell()
                .Add(value == siValue ? check : unchecked_)
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetPaddingRight(0)
                .SetPaddingLeft(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(new Paragraph("SI"))
                .SetTextAlignment(TextAlignment.LEFT)

                .SetFontSize(8) 
                .SetMinHeight(12)
                .SetPaddingRight(0)
                .SetPaddingLeft(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(value == noValue ? check : unchecked_)
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetPaddingRight(0)
                .SetPaddingLeft(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
               .Add(new Paragraph("NO"))
               .SetTextAlignment(TextAlignment.LEFT)
               .SetFontSize(8)
               .SetMinHeight(12)
               .SetPaddingRight(0)
               .SetPaddingLeft(0)
               .SetBorder(Border.NO_BORDER));

            return result;
        }

        /// <summary>
        /// Works like the yes/no row but adds a third NC option, checked when value equals ncValue.
        /// Callers pass 1, 2 and 3, so for example a stored value of 3 checks only the NC box and 2
        /// checks only NO.
        /// </summary>
        public static Table GetSiNoNcBlock(string descrizione, int value, int siValue, int noValue, int ncValue, float width)
        {
            // The six fixed columns add up to 69 (10 + 12 + 10 + 15 + 10 + 12), so the description
            // gets width − 69. With width 500 the question text has 431 points.
            var result = new Table(new float[] { width - 69f, 10f, 12f, 10f, 15f, 10f, 12f })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            var check = new Image(ImageDataFactory.Create(ImageResources.CheckBoxChecked)).ScaleAbsolute(8f, 8f).SetMarginTop(1f);
            var unchecked_ = new Image(ImageDataFactory.Create(ImageResources.CheckBoxUnchecked)).ScaleAbsolute(8f, 8f).SetMarginTop(1f);

            result.AddCell(new Cell()
                .Add(new Paragraph(descrizione))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));

            result.AddCell(new Cell()
                .Add(value == siValue ? check : unchecked_)
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetPaddingRight(0)
                .SetPaddingLeft(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(new Paragraph("SI"))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetPaddingRight(0)
                .SetPaddingLeft(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(value == noValue ? check : unchecked_)
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetPaddingRight(0)
                .SetPaddingLeft(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
               .Add(new Paragraph("NO"))
               .SetTextAlignment(TextAlignment.LEFT)
               .SetFontSize(8)
               .SetMinHeight(12)
               .SetPaddingRight(0)
               .SetPaddingLeft(0)
               .SetBorder(Border.NO_BORDER));
            // The third box and its label are added last, so NC always appears at the right end of
            // the row after SI and NO.
            result.AddCell(new Cell()
                .Add(value == ncValue ? check : unchecked_)
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetPaddingRight(0)
                .SetPaddingLeft(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
               .Add(new Paragraph("NC"))
               .SetTextAlignment(TextAlignment.LEFT)
               .SetFontSize(8)
               .SetMinHeight(12)
               .SetPaddingRight(0)
               .SetPaddingLeft(0)
               .SetBorder(Border.NO_BORDER));


            return result;
        }

        /// <summary>
        /// Assembles section A: the header strip, the plant address, the responsible party, then
        /// the maintenance company. Each sits in its own borderless, zero-padding row of a
        /// one-column table.
        /// </summary>
        public static Table GetDatiIdentificativiBlock(RapportoControlloReportDataSet rct, float width)
        {

            // A missing company is replaced by an empty data set before it is passed down. The
            // company block then receives an object whose properties are simply unset rather than
            // a null reference.
            var ditta = rct.Ditta ?? new DittaReportDataSet();

            var table = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);
            table.AddCell(new Cell()
                .Add(GetSezioneHeader("A", StringResources.fieldset_label_dati_identificativi, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            table.AddCell( new Cell()
                .Add(GetIndirizzoImpiantoBlock(rct, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            table.AddCell(new Cell()
                .Add(GetResponsabileImpiantoBlock(rct, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            table.AddCell( new Cell()
                .Add(GetDittaManutentriceBlock(ditta, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            return table;
        }

        /// <summary>
        /// Assembles section B: the header, then four yes/no rows about the technical documents,
        /// read from B1_1 to B1_4. Each uses code 1 for SI and 2 for NO.
        /// </summary>
        public static Table GetDocumentazioneTecnicaBlock(RapportoControlloReportDataSet rct, float width)
        {
            var result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);
            result.AddCell(new Cell()
                .Add(GetSezioneHeader("B", StringResources.fieldset_label_documentazione_tecnica_a_corredo, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoBlock(StringResources.field_label_dichiarazione_di_conformita_presente, rct.B1_1, 1, 2, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell( new Cell()
                .Add(GetSiNoBlock(StringResources.field_label_libretto_impianto, rct.B1_2, 1, 2, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell( new Cell()
                .Add(GetSiNoBlock(StringResources.field_label_libretto_uso_e_manutenzione, rct.B1_3, 1, 2, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoBlock(StringResources.field_label_libretto_compilato_in_tutte_le_sue_parti, rct.B1_4, 1, 2, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            return result;
        }

        /// <summary>
        /// Assembles section C from nested tables. First the water hardness value with its unit
        /// symbol, then for heating and for domestic hot water in turn a two-option presence row
        /// followed by a row of three treatment flags. The checkbox images are created once and
        /// reused by every box in the method.
        /// </summary>
        public static Table GetTrattamentoAcquaBlock(RapportoControlloReportDataSet rct, float width)
        {
            var result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);
            result.AddCell(new Cell()
                .Add(GetSezioneHeader("C", StringResources.fieldset_label_trattamento_dell_acqua, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            // This table uses fixed widths of 95, 40 and 10 points that do not depend on width, so
            // the hardness line stays 145 points wide whatever width the section gets.
            var table = new Table(new float[] { 95f, 40f, 10f })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);
            table.AddCell(GetFormLabelCell(StringResources.field_label_durezza_totale_dell_acqua));
            // The hardness value is formatted with a comma as the decimal separator and no group
            // separator. For example, 12.5 becomes 12,5. A null value becomes an empty string
            // through the null-conditional call and the coalescing operator.
            table.AddCell(GetFormLabelCell(rct.DurezzaAcqua?.ToString(new System.Globalization.NumberFormatInfo { NumberDecimalSeparator = ",", NumberDecimalDigits = 2, NumberGroupSeparator = "" }) ?? ""));
            table.AddCell( new Cell()
                .Add(new Paragraph(StringResources.simbolo_gradi_francesi))
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));
            
            result.AddCell( new Cell()
                .Add(table)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            // Presence row for heating treatment: a 90-point label, followed by a cell spanning
            // two columns that holds the option sub-table.
            table = new Table(new float[] { 90f, width - 90f })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);
            var check = new Image(ImageDataFactory.Create(ImageResources.CheckBoxChecked)).ScaleAbsolute(8f, 8f).SetMarginTop(1f);
            var unchecked_ = new Image(ImageDataFactory.Create(ImageResources.CheckBoxUnchecked)).ScaleAbsolute(8f, 8f).SetMarginTop(1f);

            table.AddCell(GetFormLabelCell(StringResources.field_label_tratt_in_riscaldamento));
            // The sub-table uses fixed widths 10, 60, 10 and 40, so the two options (box plus
            // text, twice) take 120 points no matter how wide the section is.
            var subTable = new Table(new float[] { 10f, 60f, 10f, 40f })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // Presence is a code rather than a flag. 1 checks the first option and 2 checks the
            // second, while any other value leaves both boxes unchecked.
            subTable.AddCell(new Cell()
                .Add(rct.TrattamentoAcquaRiscaldamentoPresente == 1 ? check : unchecked_)
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));           
            subTable.AddCell(new Cell()
                .Add(new Paragraph(StringResources.field_option_label_trattamento_acqua_non_richiesto))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));
            
            subTable.AddCell(new Cell()
                .Add(rct.TrattamentoAcquaRiscaldamentoPresente == 2 ? check : unchecked_)
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));
            
            subTable.AddCell(new Cell()
                .Add(new Paragraph(StringResources.field_option_label_trattamento_acqua_assente))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));
            table.AddCell(new Cell(1, 2)
                .Add(subTable)
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            
            result.AddCell( new Cell()
                .Add(table)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            // The treatment flags row has three box/text pairs. The fixed parts add up to 140 (10
            // + 50 + 10 + 60 + 10), and the last text column takes width − 140, so the row fills
            // the section width.
            table = new Table(new float[] { 10f, 50f, 10f, 60f, 10f, width - 140f })
               .SetMargin(0)
               .SetPadding(0)
               .SetBorder(Border.NO_BORDER);

            // Filtration, softening and chemical conditioning are separate booleans, so any
            // combination of the three boxes can be checked at once, unlike the presence codes
            // above.
            table.AddCell(new Cell()
             .Add(rct.TrattamentoAcquaRiscaldamentoFiltrazione ? check : unchecked_)
             .SetTextAlignment(TextAlignment.LEFT)
             .SetFontSize(8)
             .SetHeight(12)
             .SetBorder(Border.NO_BORDER));
            
            table.AddCell(new Cell()
                .Add(new Paragraph(StringResources.field_option_label_trattamento_acqua_filtrazione))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
             .Add(rct.TrattamentoAcquaRiscaldamentoAddolcimento ? check : unchecked_)
             .SetTextAlignment(TextAlignment.LEFT)
             .SetFontSize(8)
             .SetHeight(12)
             .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
                .Add(new Paragraph(StringResources.field_option_label_trattamento_acqua_addolcimento))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));

             table.AddCell(new Cell()
             .Add(rct.TrattamentoAcquaRiscaldamentoCondizionamentoChimico ? check : unchecked_)
             .SetTextAlignment(TextAlignment.LEFT)
             .SetFontSize(8)
             .SetHeight(12)
             .SetBorder(Border.NO_BORDER));
            table.AddCell(new Cell()
                .Add(new Paragraph(StringResources.field_option_label_trattamento_acqua_condiz_chimico))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));


            result.AddCell(new Cell()
                .Add(table)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            // The domestic hot water rows repeat the heating layout exactly, but read the Acs
            // properties. Any change to widths or options should be made in both halves to keep
            // them aligned.
            table = new Table(new float[] { 90f, width - 90f })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            table.AddCell(GetFormLabelCell(StringResources.field_label_tratt_in_acs));
            subTable = new Table(new float[] { 10f, 60f, 10f, 40f })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // TrattamentoAcquaAcsPresente uses the same codes as the heating presence: 1 for the
            // first option, 2 for the second.
            subTable.AddCell(new Cell()
                .Add(rct.TrattamentoAcquaAcsPresente == 1 ? check : unchecked_)
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));
            
            subTable.AddCell(new Cell()
                .Add(new Paragraph(StringResources.field_option_label_trattamento_acqua_non_richiesto))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));

            
            subTable.AddCell(new Cell()
                .Add(rct.TrattamentoAcquaAcsPresente == 2 ? check : unchecked_)
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));

            subTable.AddCell(new Cell()
                .Add(new Paragraph(StringResources.field_option_label_trattamento_acqua_assente))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));
            table.AddCell(new Cell(1, 2)
                .Add(subTable)
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            
            result.AddCell( new Cell()
                .Add(table)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            table = new Table(new float[] { 10f, 50f, 10f, 60f, 10f, width - 140f })
               .SetMargin(0)
               .SetPadding(0)
               .SetBorder(Border.NO_BORDER);

            table.AddCell(new Cell()
                .Add(rct.TrattamentoAcquaAcsFiltrazione ? check : unchecked_)
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));
            
            table.AddCell(new Cell()
                .Add(new Paragraph(StringResources.field_option_label_trattamento_acqua_filtrazione))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
                .Add(rct.TrattamentoAcquaAcsAddolcimento ? check : unchecked_)
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
                .Add(new Paragraph(StringResources.field_option_label_trattamento_acqua_addolcimento))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
                .Add(rct.TrattamentoAcquaAcsCondizionamentoChimico ? check : unchecked_)
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
                .Add(new Paragraph(StringResources.field_option_label_trattamento_acqua_condiz_chimico))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));

            result.AddCell( new Cell()
                .Add(table)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));


            return result;
                    
        }

        /// <summary>
        /// Builds the appliance data table and a bold caption. Below them are six yes/no/NC check
        /// rows read from B5_5, B5_9, B5_7, B5_3, B6_3 and B6_4 in that order, each with codes 1, 2
        /// and 3. This method has no section header; the caller is expected to place one if needed.
        /// </summary>
        public static Table GetControlloGruppoTermicoBlock(RapportoControlloReportDataSet rct, float width)
        {
            var result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // The appliance identification (maker, model, serial number, installation date) comes
            // first, so the checks below are read against that unit.
            result.AddCell(new Cell()
                .Add(GetDatiApparecchioTermicoBlock(rct, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            // Caption row with a fixed height of 12, placed between the appliance data and the
            // check rows.
            result.AddCell(new Cell()
                .Add(new Paragraph(StringResources.field_label_controlli_effettuati))
                .SetFontSize(8)
                .SetHeight(12)
                .SetBold()
                .SetBorder(Border.NO_BORDER));
            // The row order here does not follow the numeric order of the B properties. Reordering
            // rows changes only their printed position, not which property feeds which question.
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock(StringResources.field_label_dispositivi_di_comando_e_regolazione_funzionanti_correttamente, rct.B5_5, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock(StringResources.field_label_dispositivi_di_sicurezza_non_manomessi_cortocircuitati, rct.B5_9, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock(StringResources.field_label_valvola_di_sicurezza_a_scarico_libero, rct.B5_7, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock(StringResources.field_label_controllato_e_pulito_lo_scambiatore_lato_fumi, rct.B5_3, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock(StringResources.field_label_presenza_riflusso_dei_prodotti_della_combustione, rct.B6_3, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock(StringResources.field_label_risultati_controllo_secondo_uni_10389_1_conformi_alla_legge, rct.B6_4, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            return result;
        }

        /// <summary>
        /// Produces the same rows, in the same order and from the same properties, as the thermal
        /// group block above. Any edit to one list has to be mirrored here for the two reports to
        /// stay in step.
        /// </summary>
        public static Table GetControlloGruppoFrigoBlock(RapportoControlloReportDataSet rct, float width)
        {
            var result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            result.AddCell(new Cell()
                .Add(GetDatiApparecchioTermicoBlock(rct, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell( new Cell()
                .Add(new Paragraph(StringResources.field_label_controlli_effettuati))
                .SetFontSize(8)
                .SetHeight(12)
                .SetBold()
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock(StringResources.field_label_dispositivi_di_comando_e_regolazione_funzionanti_correttamente, rct.B5_5, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock(StringResources.field_label_dispositivi_di_sicurezza_non_manomessi_cortocircuitati, rct.B5_9, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock(StringResources.field_label_valvola_di_sicurezza_a_scarico_libero, rct.B5_7, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock(StringResources.field_label_controllato_e_pulito_lo_scambiatore_lato_fumi, rct.B5_3, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock(StringResources.field_label_presenza_riflusso_dei_prodotti_della_combustione, rct.B6_3, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock(StringResources.field_label_risultati_controllo_secondo_uni_10389_1_conformi_alla_legge, rct.B6_4, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            return result;
        }

        /// <summary>
        /// Emits the same appliance data and the same six check rows as the thermal and
        /// refrigeration group blocks, all driven by the same B5 and B6 properties.
        /// </summary>
        public static Table GetControlloScambiatoreBlock(RapportoControlloReportDataSet rct, float width)
        {

            var result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);
            result.AddCell(new Cell()
                .Add(GetDatiApparecchioTermicoBlock(rct, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(new Paragraph(StringResources.field_label_controlli_effettuati))
                .SetFontSize(8)
                .SetHeight(12)
                .SetBold()
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock(StringResources.field_label_dispositivi_di_comando_e_regolazione_funzionanti_correttamente, rct.B5_5, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock(StringResources.field_label_dispositivi_di_sicurezza_non_manomessi_cortocircuitati, rct.B5_9, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock(StringResources.field_label_valvola_di_sicurezza_a_scarico_libero, rct.B5_7, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock(StringResources.field_label_controllato_e_pulito_lo_scambiatore_lato_fumi, rct.B5_3, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock(StringResources.field_label_presenza_riflusso_dei_prodotti_della_combustione, rct.B6_3, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock(StringResources.field_label_risultati_controllo_secondo_uni_10389_1_conformi_alla_legge, rct.B6_4, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            return result;
        }

        /// <summary>
        /// Builds section D: the header, then eight yes/no/NC rows with hard-coded Italian
        /// questions. They read B2_1, B2_4, B2_3, B2_2, B3_2, B5_4, B6_1 and B5_6 in that printed
        /// order, each with codes 1 for SI, 2 for NO and 3 for NC.
        /// </summary>
        public static Table GetControlloImpiantoTermicoBlock(RapportoControlloReportDataSet rct, float width)
        {
            var result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);
            result.AddCell(new Cell()
                .Add(GetSezioneHeader("D", StringResources.fieldset_label_controllo_dell_impianto, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            // The question text is a literal here, unlike the group check rows, which take their
            // labels from StringResources.
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock("Per installazione interna: locale idoneo", rct.B2_1, 1, 2, 3, width))

                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock("Per installazione esterna: generatori idonei", rct.B2_4, 1, 2, 3, width))

                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock("Aperture di ventilazione/aerazione libere da ostruzioni", rct.B2_3, 1, 2, 3, width))

                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock("Adeguate dimensioni aperture di ventilazione/aerazione", rct.B2_2, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock("Canale da fumo o condotti di scarico idonei (esame visivo)", rct.B3_2, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock("Sistema di regolazione temperatura ambiente funzionante", rct.B5_4, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock("Assenza di perdite di combustibile liquido", rct.B6_1, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock("Idonea tenuta dell'impianto interno e raccordi  con il generatore", rct.B5_6, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            return result;
        }

        /// <summary>
        /// Gives the same eight section D rows, with the same texts and properties, as the thermal
        /// plant block. Only the method name differs, so callers for the climate report get an
        /// identical table.
        /// </summary>
        public static Table GetControlloImpiantoClimaBlock(RapportoControlloReportDataSet rct, float width)
        {
            var result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);
            result.AddCell(new Cell()
                .Add(GetSezioneHeader("D", StringResources.fieldset_label_controllo_dell_impianto, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock("Per installazione interna: locale idoneo", rct.B2_1, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock("Per installazione esterna: generatori idonei", rct.B2_4, 1, 2, 3, width))

                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock("Aperture di ventilazione/aerazione libere da ostruzioni", rct.B2_3, 1, 2, 3, width))

                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock("Adeguate dimensioni aperture di ventilazione/aerazione", rct.B2_2, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock("Canale da fumo o condotti di scarico idonei (esame visivo)", rct.B3_2, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock("Sistema di regolazione temperatura ambiente funzionante", rct.B5_4, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock("Assenza di perdite di combustibile liquido", rct.B6_1, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock("Idonea tenuta dell'impianto interno e raccordi  con il generatore", rct.B5_6, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            return result;
        }

        /// <summary>
        /// Another copy of the section D plant checks, with the same questions, properties and
        /// codes as the two methods above.
        /// </summary>
        public static Table GetControlloImpiantoScambiatoriBlock(RapportoControlloReportDataSet rct, float width)
        {
            var result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);
            result.AddCell(new Cell()
                .Add(GetSezioneHeader("D", StringResources.fieldset_label_controllo_dell_impianto, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock("Per installazione interna: locale idoneo", rct.B2_1, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock("Per installazione esterna: generatori idonei", rct.B2_4, 1, 2, 3, width))

                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock("Aperture di ventilazione/aerazione libere da ostruzioni", rct.B2_3, 1, 2, 3, width))

                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock("Adeguate dimensioni aperture di ventilazione/aerazione", rct.B2_2, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock("Canale da fumo o condotti di scarico idonei (esame visivo)", rct.B3_2, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock("Sistema di regolazione temperatura ambiente funzionante", rct.B5_4, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(GetSiNoNcBlock("Assenza di perdite di combustibile liquido", rct.B6_1, 1, 2, 3, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell( new Cell()
                .Add(GetSiNoNcBlock("Idonea tenuta dell'impianto interno e raccordi  con il generatore", rct.B5_6, 1, 2, 3, width))

                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            return result;
        }

        /// <summary>
        /// Builds section F for the thermal report: header, intro paragraph, then four check rows.
        /// PossibiliInterventiCheck1 to 4 are bound in order to the four thermal-specific
        /// suggestions printed beside them.
        /// </summary>
        public static Table GetCheckListTermicoBlock(RapportoControlloReportDataSet rct, float width)
        {
            var result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // The checked and unchecked images are created once per call and reused by all four
            // rows of the list.
            var check = new Image(ImageDataFactory.Create(ImageResources.CheckBoxChecked)).ScaleAbsolute(8f, 8f).SetMarginTop(1f);
            var unchecked_ = new Image(ImageDataFactory.Create(ImageResources.CheckBoxUnchecked)).ScaleAbsolute(8f, 8f).SetMarginTop(1f);

            result.AddCell(new Cell()
                .Add(GetSezioneHeader("F", StringResources.fieldset_label_interventi_di_miglioramento_energetico, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                      .Add(new Paragraph("Elenco di possibili interventi, dei quali va valutata la convenienza economica, che qualora applicabili all'impianto, potrebbero comportare un miglioramento della prestazione energetica:"))
                       .SetTextAlignment(TextAlignment.LEFT)
                       .SetFontSize(8)
                       .SetMinHeight(12)
                       .SetBorder(Border.NO_BORDER));

            // A 10-point box column beside a text column of width − 10. Cells alternate box, text,
            // so each suggestion takes one row of the two-column table.
            var table = new Table(new float[] { 10f, width - 10f })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // Each box reflects one boolean. The list is independent, so any number of the four
            // suggestions can be checked at once.
            table.AddCell(new Cell()
              .Add(rct.PossibiliInterventiCheck1 ? check : unchecked_)
              .SetTextAlignment(TextAlignment.RIGHT)
              .SetFontSize(8)
              .SetMinHeight(12)
              .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
                .Add(new Paragraph("L'adozione di valvole termostatiche sui corpi scaldanti."))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
              .Add(rct.PossibiliInterventiCheck2 ? check : unchecked_)
              .SetTextAlignment(TextAlignment.RIGHT)
              .SetFontSize(8)
              .SetMinHeight(12)
              .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
                .Add(new Paragraph("L'isolamento della rete di distribuzione nei locali non riscaldati."))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
              .Add(rct.PossibiliInterventiCheck3 ? check : unchecked_)
              .SetTextAlignment(TextAlignment.RIGHT)
              .SetFontSize(8)
              .SetMinHeight(12)
              .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
                .Add(new Paragraph("L'introduzione di un sistema di trattamento dell'acqua sanitaria e per riscaldamento ove assente."))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
              .Add(rct.PossibiliInterventiCheck4 ? check : unchecked_)
              .SetTextAlignment(TextAlignment.RIGHT)
              .SetFontSize(8)
              .SetMinHeight(12)
              .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
                .Add(new Paragraph("La sostituzione di un sistema on/off con un sistema programmabile su più livelli di temperatura."))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));

            result.AddCell(new Cell()
                      .Add(table)
                       .SetPadding(0)
                       .SetBorder(Border.NO_BORDER));


            return result;
        }

        /// <summary>
        /// Same layout as the thermal check list, but the four flags print beside climate-specific
        /// suggestions. The meaning of PossibiliInterventiCheck1 to 4 therefore depends on which
        /// list builder the report uses.
        /// </summary>
        public static Table GetCheckListClimaBlock(RapportoControlloReportDataSet rct, float width)
        {
            var result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            var check = new Image(ImageDataFactory.Create(ImageResources.CheckBoxChecked)).ScaleAbsolute(8f, 8f).SetMarginTop(1f);
            var unchecked_ = new Image(ImageDataFactory.Create(ImageResources.CheckBoxUnchecked)).ScaleAbsolute(8f, 8f).SetMarginTop(1f);

            result.AddCell(new Cell()
                .Add(GetSezioneHeader("F", StringResources.fieldset_label_interventi_di_miglioramento_energetico, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                    .Add(new Paragraph("Elenco di possibili interventi, dei quali va valutata la convenienza economica, che qualora applicabili all'impianto, potrebbero comportare un miglioramento della prestazione energetica:"))
                     .SetTextAlignment(TextAlignment.LEFT)
                     .SetFontSize(8)
                     .SetMinHeight(12)
                     .SetBorder(Border.NO_BORDER));

            var table = new Table(new float[] { 10f, width - 10f })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // PossibiliInterventiCheck1 here marks the first climate suggestion. The same flag
            // marks the thermostatic-valve suggestion in the thermal list.
            table.AddCell( new Cell()
                .Add(rct.PossibiliInterventiCheck1 ? check : unchecked_)
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
                .Add(new Paragraph("La sostituzione di generatori a regolazione on/ off, con altri di pari potenza a più radini o a regolazione continua."))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
                .Add(rct.PossibiliInterventiCheck2 ? check : unchecked_)
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
                .Add(new Paragraph("La sostituzione dei sistemi a regolazione on/ off, con sistemi programmabili su più livelli di temperatura."))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
                .Add(rct.PossibiliInterventiCheck3 ? check : unchecked_)
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
                .Add(new Paragraph("L'isolamento della rete di distribuzione acqua refrigerante/calda nei locali non climatizzati."))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
                .Add(rct.PossibiliInterventiCheck4 ? check : unchecked_)
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
                .Add(new Paragraph("L'isolamento dei canali di distribuzione aria fredda/calda nei locali non climatizzati."))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                      .Add(table)
                       .SetPadding(0)
                       .SetBorder(Border.NO_BORDER));


            return result;
        }

        /// <summary>
        /// A third variant of section F with its own four suggestion texts, again bound in order to
        /// PossibiliInterventiCheck1 to 4. Its first text repeats the thermal list's first item.
        /// </summary>
        public static Table GetCheckListRct3Block(RapportoControlloReportDataSet rct, float width)
        {
            var result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            var check = new Image(ImageDataFactory.Create(ImageResources.CheckBoxChecked)).ScaleAbsolute(8f, 8f).SetMarginTop(1f);
            var unchecked_ = new Image(ImageDataFactory.Create(ImageResources.CheckBoxUnchecked)).ScaleAbsolute(8f, 8f).SetMarginTop(1f);

            result.AddCell(new Cell()
                .Add(GetSezioneHeader("F", StringResources.fieldset_label_interventi_di_miglioramento_energetico, width))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                    .Add(new Paragraph("Elenco di possibili interventi, dei quali va valutata la convenienza economica, che qualora applicabili all'impianto, potrebbero comportare un miglioramento della prestazione energetica:"))
                     .SetTextAlignment(TextAlignment.LEFT)
                     .SetFontSize(8)
                     .SetMinHeight(12)
                     .SetBorder(Border.NO_BORDER));

            var table = new Table(new float[] { 10f, width - 10f })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            table.AddCell(new Cell()
                .Add(rct.PossibiliInterventiCheck1 ? check : unchecked_)
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
                .Add(new Paragraph("L'adozione di valvole termostatiche sui corpi scaldanti."))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
                .Add(rct.PossibiliInterventiCheck2 ? check : unchecked_)
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
                .Add(new Paragraph("Verifica coerenza tra parametri della curva climatica impost. sulla centralina ed i valori di temperatura ambiente."))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
                 .Add(rct.PossibiliInterventiCheck3 ? check : unchecked_)
                 .SetTextAlignment(TextAlignment.RIGHT)
                 .SetFontSize(8)
                 .SetMinHeight(12)
                 .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
                .Add(new Paragraph("Verifica presenza perdita di acqua."))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
                .Add(rct.PossibiliInterventiCheck4 ? check : unchecked_)
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell()
                .Add(new Paragraph("Installazione di adeguato involucro di coinbentazione per lo scambiatore se presente"))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                      .Add(table)                      
                       .SetPadding(0)
                       .SetBorder(Border.NO_BORDER));


            return result;
        }

        /// <summary>
        /// Returns a one-column wrapper around a two-column grid with a 70-point label and width −
        /// 70 for the value. Its four label/value pairs produce four rows: maker, model, serial
        /// number and installation date.
        /// </summary>
        public static Table GetDatiApparecchioTermicoBlock(RapportoControlloReportDataSet rct, float width)
        {
            var result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            var table = new Table(new float[] { 70,  width - 70 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            table.AddCell(GetFormLabelCell(StringResources.field_label_fabbricante));
            // The first field reads rct directly. The next lines use null-conditional access,
            // which gives null rather than throwing for a null property chain once past this
            // point.
            table.AddCell(GetFormFieldCell(rct.MarcaNome));
            table.AddCell(GetFormLabelCell(StringResources.field_label_modello));
            table.AddCell(GetFormFieldCell(rct?.Modello));
            table.AddCell(GetFormLabelCell(StringResources.field_label_matricola));
            table.AddCell(GetFormFieldCell(rct?.Matricola));
            table.AddCell(GetFormLabelCell(StringResources.field_label_data_installazione));
            // The installation date is printed in dd/MM/yyyy or left empty when null. Unlike the
            // control and maintenance dates, a DateTime.MinValue here is not filtered out.
            table.AddCell(GetFormFieldCell(rct?.DataInstallazione?.ToString("dd/MM/yyyy") ?? ""));


            result.AddCell(new Cell()
                       .Add(table)
                       .SetPadding(0)
                       .SetBorder(Border.NO_BORDER));

            return result;
        }


        /// <summary>
        /// Draws a blank measurement grid for hand filling. Four equal columns hold label/value
        /// pairs, two per row, so the ten measures give twenty cells and five rows. The value cells
        /// carry no data, only an empty paragraph above a dotted line.
        /// </summary>
        public static Table GetMisurazioniTermico(RapportoControlloReportDataSet rct, float width)
        {
            // Each column gets a quarter of the width. For example, width 480 gives four 120-point
            // columns.
            var x = width / 4f;
            var result = new Table(new float[] { x, x, x, x })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);
            // Labels are bold and right-aligned so they sit against the dotted value line to their
            // right. Their fixed 12-point height keeps every grid row the same height.
            result.AddCell(new Cell()
                .SetTextAlignment(TextAlignment.RIGHT)
                .Add(new Paragraph("Depressione del canale da fumo"))
                .SetFontSize(8)
                .SetHeight(12f)
                .SetBold()
                .SetBorder(Border.NO_BORDER));

            // An empty paragraph with a 0.5-point dotted bottom border draws the write-in line for
            // the measure labelled in the cell before it.
            result.AddCell(new Cell()
                .Add(new Paragraph(""))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12f)
                .SetBorder(Border.NO_BORDER)
                .SetBorderBottom(new DottedBorder(0.5f)));

            result.AddCell(new Cell()
                .SetTextAlignment(TextAlignment.RIGHT)
                .Add(new Paragraph("Modulo termico"))
                .SetFontSize(8)
                .SetHeight(12f)
                .SetBold()
                .SetBorder(Border.NO_BORDER));

            result.AddCell(new Cell()
                .Add(new Paragraph(""))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12f)
                .SetBorder(Border.NO_BORDER)
                .SetBorderBottom(new DottedBorder(0.5f)));
            result.AddCell(new Cell()
                .SetTextAlignment(TextAlignment.RIGHT)
                .Add(new Paragraph("Temperatura fumi"))
                .SetFontSize(8)
                .SetHeight(12f)
                .SetBold()
                .SetBorder(Border.NO_BORDER));

            result.AddCell(new Cell()
                .Add(new Paragraph(""))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12f)
                .SetBorder(Border.NO_BORDER)
                .SetBorderBottom(new DottedBorder(0.5f)));
            result.AddCell(new Cell()
                .SetTextAlignment(TextAlignment.RIGHT)
                .Add(new Paragraph("Temperatura aria comburente"))
                .SetFontSize(8)
                .SetHeight(12f)
                .SetBold()
                .SetBorder(Border.NO_BORDER));

            result.AddCell(new Cell()
                .Add(new Paragraph(""))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12f)
                .SetBorder(Border.NO_BORDER)
                .SetBorderBottom(new DottedBorder(0.5f)));
            result.AddCell(new Cell()
                .SetTextAlignment(TextAlignment.RIGHT)
                .Add(new Paragraph("O2"))
                .SetFontSize(8)
                .SetHeight(12f)
                .SetBold()
                .SetBorder(Border.NO_BORDER));

            result.AddCell(new Cell()
                .Add(new Paragraph(""))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12f)
                .SetBorder(Border.NO_BORDER)
                .SetBorderBottom(new DottedBorder(0.5f)));
            result.AddCell(new Cell()
                .SetTextAlignment(TextAlignment.RIGHT)
                .Add(new Paragraph("CO2"))
                .SetFontSize(8)
                .SetHeight(12f)
                .SetBold()
                .SetBorder(Border.NO_BORDER));

            result.AddCell(new Cell()
                .Add(new Paragraph(""))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12f)
                .SetBorder(Border.NO_BORDER)
                .SetBorderBottom(new DottedBorder(0.5f)));
            result.AddCell(new Cell()
                .SetTextAlignment(TextAlignment.RIGHT)
                .Add(new Paragraph("Bacharach"))
                .SetFontSize(8)
                .SetHeight(12f)
                .SetBold()
                .SetBorder(Border.NO_BORDER));

            result.AddCell(new Cell()
                .Add(new Paragraph(""))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12f)
                .SetBorder(Border.NO_BORDER)
                .SetBorderBottom(new DottedBorder(0.5f)));
            result.AddCell(new Cell()
                .SetTextAlignment(TextAlignment.RIGHT)
                .Add(new Paragraph("CO Corretto"))
                .SetFontSize(8)
                .SetHeight(12f)
                .SetBold()
                .SetBorder(Border.NO_BORDER));

            result.AddCell(new Cell()
                .Add(new Paragraph(""))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12f)
                .SetBorder(Border.NO_BORDER)
                .SetBorderBottom(new DottedBorder(0.5f)));
            result.AddCell(new Cell()
                .SetTextAlignment(TextAlignment.RIGHT)
                .Add(new Paragraph("Rendimento combustione"))
                .SetFontSize(8)
                .SetHeight(12f)
                .SetBold()
                .SetBorder(Border.NO_BORDER));

            result.AddCell(new Cell()
                .Add(new Paragraph(""))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12f)
                .SetBorder(Border.NO_BORDER)
                .SetBorderBottom(new DottedBorder(0.5f)));
            result.AddCell(new Cell()
                .SetTextAlignment(TextAlignment.RIGHT)
                .Add(new Paragraph("Rendimento minimo"))
                .SetFontSize(8)
                .SetHeight(12f)
                .SetBold()
                .SetBorder(Border.NO_BORDER));

            result.AddCell(new Cell()
                .Add(new Paragraph(""))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12f)
                .SetBorder(Border.NO_BORDER)
                .SetBorderBottom(new DottedBorder(0.5f)));

            return result;
        }

        /// <summary>
        /// Builds the maintenance company part: a bold caption, the company name row, then the
        /// street/number and postcode/town/province rows. Null-conditional access lets a null
        /// company pass null values down instead of throwing.
        /// </summary>
        public static Table GetDittaManutentriceBlock(DittaReportDataSet ditta, float width)
        {
            var result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);
            result.AddCell(new Cell()
                .Add(new Paragraph(StringResources.fieldset_label_impresa_manutentrice))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBold()
                .SetBorder(Border.NO_BORDER));


            // Label column of 40 points, and the name gets the remaining width − 40.
            var table = new Table(new float[] { 40,  width-40 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            table.AddCell(GetFormLabelCell(StringResources.field_label_rag_soc));
            table.AddCell(GetFormFieldCell(ditta?.RagioneSociale));
            result.AddCell(new Cell()
                      .Add(table)
                       .SetPadding(0)
                       .SetBorder(Border.NO_BORDER));

            // The shared address builders are used here with the company's headquarters fields.
            // The plant and the responsible party use the same two builders, so the three address
            // layouts match.
            result.AddCell(new Cell()
                      .Add(GetIndirizzoNumeroCivicoBlock(ditta?.SedeIndirizzo, ditta?.SedeNumeroCivico, width))
                       .SetPadding(0)
                       .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                      .Add(GetCapComuneProvinciaBlock(ditta?.SedeCap, ditta?.SedeComune, ditta?.SedeProvincia, width))
                       .SetPadding(0)
                       .SetBorder(Border.NO_BORDER));

            return result;
        }

        /// <summary>
        /// Builds the responsible-party part in order: the caption, the title-of-responsibility
        /// choice spread over two rows of boxes, then surname, name and company name, the address
        /// rows, tax code and VAT number side by side, and finally the telephone number.
        /// </summary>
        public static Table GetResponsabileImpiantoBlock(RapportoControlloReportDataSet rct, float width)
        {
            var result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);
            result.AddCell(new Cell()
                .Add(new Paragraph(StringResources.fieldset_label_responsabile_dell_impianto))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetMinHeight(12)
                .SetBold()
                .SetBorder(Border.NO_BORDER));

            var table = new Table(new float[] { 100, width - 100 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            table.AddCell(GetFormLabelCell(StringResources.field_label_titolo_di_responsabilita));
            var check = new Image(ImageDataFactory.Create(ImageResources.CheckBoxChecked)).ScaleAbsolute(8f, 8f).SetMarginTop(1f);
            var unchecked_ = new Image(ImageDataFactory.Create(ImageResources.CheckBoxUnchecked)).ScaleAbsolute(8f, 8f).SetMarginTop(1f);

            // The first two options sit in a fixed 150-point sub-table (10 + 65 + 10 + 65), placed
            // beside the 100-point label.
            var subTable = new Table(new float[] { 10, 65f, 10, 65f })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // ResponsabileTitoloResponsabilita must have a value, because .Value on an empty
            // Nullable throws InvalidOperationException. Each of the four box cells reads it, and
            // a value other than 1 to 4 leaves all four boxes unchecked.
            subTable.AddCell(new Cell()
                .Add(rct.ResponsabileTitoloResponsabilita.Value == 1 ? check : unchecked_)
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));
            subTable.AddCell(new Cell()
                .Add(new Paragraph(StringResources.field_option_label_titolo_responsabilita_proprietario))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));
            // The codes are not in screen order. 1 checks the box in front of the proprietario
            // label and 3 the one in front of occupante on the first row, while 4 and 2 are used
            // on the second row.
            subTable.AddCell(new Cell()
                .Add(rct.ResponsabileTitoloResponsabilita.Value == 3 ? check : unchecked_)
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));
            subTable.AddCell( new Cell()
                .Add(new Paragraph(StringResources.field_option_label_titolo_responsabilita_occupante))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));

            table.AddCell(new Cell(1, 2)
                .Add(subTable)
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                      .Add(table)
                       .SetPadding(0)
                       .SetBorder(Border.NO_BORDER));

            // The second row of options uses fixed widths adding to 220 points. The box for code 4
            // precedes the amministratore condominio label and the box for code 2 precedes the
            // terzo responsabile label.
            table = new Table(new float[] { 10, 110, 10, 90 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            table.AddCell(new Cell()
                .Add(rct.ResponsabileTitoloResponsabilita.Value == 4 ? check : unchecked_)
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));
            table.AddCell(new Cell()
                .Add(new Paragraph(StringResources.field_option_label_titolo_responsabilita_amministratore_condominio))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));
            table.AddCell(new Cell()
                .Add(rct.ResponsabileTitoloResponsabilita.Value == 2 ? check : unchecked_)
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));
            table.AddCell(new Cell()
                .Add(new Paragraph(StringResources.field_option_label_titolo_responsabilita_terzo_responsabile))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(8)
                .SetHeight(12)
                .SetBorder(Border.NO_BORDER));
            result.AddCell(new Cell()
                .Add(table)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            // A 35-point label column beside the value column. The three label/value pairs for
            // surname, name and company name stack as three rows.
            table = new Table(new float[] { 35, width - 35 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            table.AddCell(GetFormLabelCell(StringResources.field_label_cognome));
            table.AddCell(GetFormFieldCell(rct.ResponsabileCognome));
            

            table.AddCell(GetFormLabelCell( StringResources.field_label_nome));
            table.AddCell(GetFormFieldCell(rct.ResponsabileNome));

            
            table.AddCell(GetFormLabelCell(StringResources.field_label_rag_soc));
            table.AddCell(GetFormFieldCell(rct.ResponsabileRagioneSociale));



            result.AddCell(new Cell()
                      .Add(table)
                       .SetPadding(0)
                       .SetBorder(Border.NO_BORDER));

            result.AddCell(new Cell()
                      .Add(GetIndirizzoNumeroCivicoBlock(rct.ResponsabileIndirizzoVia, rct.ResponsabileIndirizzoNumeroCivico, width))
                       .SetPadding(0)
                       .SetBorder(Border.NO_BORDER));

            result.AddCell(new Cell()
                      .Add(GetCapComuneProvinciaBlock(rct.ResponsabileIndirizzoComuneCap, rct.ResponsabileIndirizzoComuneNome, rct.ResponsabileIndirizzoComuneProvincia, width))
                       .SetPadding(0)
                       .SetBorder(Border.NO_BORDER));

            // Tax code and VAT number share one row: labels of 25 and 30 points, with two equal
            // value columns. 25 + c + 30 + c = width, so width 455 gives c = 200.
            var c = (width - 55f) / 2f;
            table = new Table(new float[] { 25, c, 30, c })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            table.AddCell(GetFormLabelCell(StringResources.field_label_cf));
            table.AddCell(GetFormFieldCell(rct.ResponsabileCodiceFiscale));
            table.AddCell(GetFormLabelCell(StringResources.field_label_p_iva));
            table.AddCell(GetFormFieldCell(rct.ResponsabilePartitaIva));
           
            result.AddCell(new Cell()
                      .Add(table)
                       .SetPadding(0)
                       .SetBorder(Border.NO_BORDER));

            // The telephone row uses a narrow 20-point label and gives width − 20 to the number.
            table = new Table(new float[] { 20, width - 20 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            table.AddCell(GetFormLabelCell(StringResources.field_label_tel));
            table.AddCell(GetFormFieldCell(rct.ResponsabileTelefono));

            result.AddCell(new Cell()
                      .Add(table)
                       .SetPadding(0)
                       .SetBorder(Border.NO_BORDER));

            return result;
        }

        /// <summary>
        /// Builds the plant address in three rows: street and number, postcode/town/province, then
        /// stair, floor and unit in one row of three label/value pairs.
        /// </summary>
        public static Table GetIndirizzoImpiantoBlock(RapportoControlloReportDataSet rct, float width)
        {
            var result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            result.AddCell(new Cell()
                      .Add(GetIndirizzoNumeroCivicoBlock(rct.IndirizzoVia, rct.IndirizzoNumeroCivico, width))
                       .SetPadding(0)
                       .SetBorder(Border.NO_BORDER));

            result.AddCell(new Cell()
                      .Add(GetCapComuneProvinciaBlock(rct.IndirizzoComuneCap, rct.IndirizzoComuneNome, rct.IndirizzoComuneProvincia, width))
                       .SetPadding(0)
                       .SetBorder(Border.NO_BORDER));

            // The three labels take 20 points each and the values share what is left equally. 60 +
            // 3c = width, so width 360 gives c = 100.
            var c = (width - 60f) / 3f;
            var table = new Table(new float[] { 20, c, 20, c, 20, c })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            table.AddCell(GetFormLabelCell(StringResources.field_label_scala));
            table.AddCell(GetFormFieldCell(rct.IndirizzoScala));
            table.AddCell(GetFormLabelCell(StringResources.field_label_piano));
            table.AddCell(GetFormFieldCell(rct.IndirizzoPiano));            
            table.AddCell(GetFormLabelCell(StringResources.field_label_interno));
            table.AddCell(GetFormFieldCell(rct.IndirizzoInterno));
            result.AddCell(new Cell()
                      .Add(table)
                       .SetPadding(0)
                       .SetBorder(Border.NO_BORDER));

            return result;
        }

        /// <summary>
        /// One row of street and house number. It is shared by the plant, responsible-party and
        /// company address blocks, so a layout change here affects all three.
        /// </summary>
        public static Table GetIndirizzoNumeroCivicoBlock(string indirizzo, string numeroCivico, float width)
        {
            // The fixed columns 35, 10 and 40 add up to 85, so the street value gets width − 85
            // and the row equals width. For example, width 500 leaves 415 points for the street.
            var result = new Table(new float[] { 35, width - 85, 10, 40 })
                    .SetMargin(0)
                    .SetPadding(0)
                    .SetBorder(Border.NO_BORDER);

            result.AddCell(GetFormLabelCell(StringResources.field_label_indirizzo));
            result.AddCell(GetFormFieldCell(indirizzo));
            result.AddCell(GetFormLabelCell(StringResources.field_label_n));
            result.AddCell(GetFormFieldCell(numeroCivico));

            return result;
        }

        /// <summary>
        /// One row of postcode, town and province, shared by the same three address blocks as the
        /// street row.
        /// </summary>
        public static Table GetCapComuneProvinciaBlock(string cap, string comune, string provincia, float width)
        {
            // The fixed columns 20, 30, 20, 15 and 20 add up to 105, so the town value gets width
            // − 105 and the six columns fill the width exactly.
            var result = new Table(new float[] { 20, 30, 20, width - 105, 15, 20 })
                    .SetMargin(0)
                    .SetPadding(0)
                    .SetBorder(Border.NO_BORDER);

            result.AddCell(GetFormLabelCell(StringResources.field_label_cap));
            result.AddCell(GetFormFieldCell(cap));
            result.AddCell(GetFormLabelCell(StringResources.field_label_comune));
            result.AddCell(GetFormFieldCell(comune));
            result.AddCell(GetFormLabelCell(StringResources.field_label_pr));
            result.AddCell(GetFormFieldCell(provincia));

            return result;
        }
        /// <summary>
        /// Passes the fixed arguments 8, 12, TextAlignment.LEFT, 0.5f and 1 to ElementsFactory, so
        /// every label cell built through this helper shares one style. No call in this class
        /// passes rowspan or colspan, so each such cell spans one row and one column.
        /// </summary>
        public static Cell GetFormLabelCell(string text, int rowspan = 1, int colspan = 1)
        {
            return ElementsFactory.GetFormLabelCell(text, 8, 12, TextAlignment.LEFT, 0.5f, 1, rowspan, colspan);
        }
        /// <summary>
        /// The value-cell twin of the label helper, with the same fixed arguments. Changing them
        /// here restyles every form value cell built by this class at once.
        /// </summary>
        public static Cell GetFormFieldCell(string text, int rowspan = 1, int colspan = 1)
        {
            return ElementsFactory.GetFormFieldCell(text, 8, 12, TextAlignment.LEFT, 0.5f, 1, rowspan, colspan);
        }
    };
}
