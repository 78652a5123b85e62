/*
 * Builds iText layout tables for the sections of an A4 plant control report: a section header with
 * an appliance number, yes/no and yes/no/NC checkbox rows, identification data, technical
 * documentation, water treatment and plant checks. Every method returns a borderless Table with
 * zero margin and padding, nested in borderless cells, so column widths come from the width the
 * caller passes in. The section blocks build their checkbox rows through GetSiNoBlock and
 * GetSiNoNcBlock, passing 1, 2 and 3 as the codes for SI, NO and NC.
 */
using iText.IO.Font.Constants;
using App.Garvedor.Domain;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Reports.IText7.Resources;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Action;
using iText.Kernel.Pdf.Canvas;
using iText.Kernel.Pdf.Canvas.Draw;
using iText.Kernel.Pdf.Extgstate;
using iText.Kernel.Pdf.Filespec;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo;

public abstract partial class RctA4ReportBase
{
    /// <summary>
    /// Splits the width in half: the left half holds the lettered section header and the right half
    /// holds a label, the appliance number above a dotted line, and an empty filler column. For
    /// width 500, each half is 250 and the right subtable's columns are 15, 25 and 250 - 40 = 210,
    /// which adds up to the half width.
    /// </summary>
    public static Table GetSezioneControlloGeneratoreHeader(string lettera, string titolo, string labelNumeroApparecchio, int numeroApparecchio, float width)
    {
        // Both the header and the subtable are sized to this value, so they line up with the two
        // main columns.
        var tableWidthHalf = width / 2;

        // 0: [table][table ]
        //    [    ][  0  ]
        //    [    ][     ]
        var mainTable = new Table([tableWidthHalf, tableWidthHalf])
            .SetMargin(0)
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER);

        mainTable.AddCell(new Cell()
            .Add(GetSezioneHeader(lettera, titolo, tableWidthHalf))
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER)
        );

        // 2: [label ][valore        ]
        var subtable = new Table([15, 25, tableWidthHalf - 40])
            .SetMargin(0)
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER);

        // The label sits in the 15-point column; its minimum height of 11 matches the filler
        // cell's height, so the row keeps the same height.
        subtable.AddCell(new Cell()
            .Add(new Paragraph(labelNumeroApparecchio))
            .SetTextAlignment(TextAlignment.LEFT)
            .SetPadding(0)
            .SetBold()
            .SetFontSize(7)
            .SetMinHeight(11)
            .SetBorder(Border.NO_BORDER)
        );
        // A zero or negative number prints as an empty string, so the dotted underline shows an
        // unfilled field instead of "0".
        subtable.AddCell(new Cell()
            .Add(new Paragraph(numeroApparecchio > 0 ? numeroApparecchio.ToString() : ""))
            .SetTextAlignment(TextAlignment.LEFT)
            .SetPadding(0)
            .SetBold()
            .SetFontSize(7)
            .SetMinHeight(11)
            .SetBorder(Border.NO_BORDER)
            .SetBorderBottom(new DottedBorder(0.5f))
        );
        // The filler cell has no content and takes up the remaining width of the half, so the
        // label and number stay on the left.
        subtable.AddCell(new Cell()
            .SetPadding(0)
            .SetFontSize(7)
            .SetHeight(11)
            .SetBorder(Border.NO_BORDER)
        );

        mainTable.AddCell(new Cell()
            .Add(subtable)
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER)
        );

        return mainTable;
    }

    /// <summary>
    /// The description column gets whatever width the fixed columns leave: 47 = 10 + 12 + 10 + 15
    /// for checkbox, "SI", checkbox, "NO". With width 250 the description column is 203. A box is
    /// ticked only when value equals its code, so a value matching neither code leaves both boxes
    /// empty.
    /// </summary>
    public static Table GetSiNoBlock(string descrizione, int value, int siValue, int noValue, float width)
    {
        var table = new Table([width - 47, 10, 12, 10, 15])
            .SetMargin(0)
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER);
        table.AddCell(GetFormLabelCell(descrizione, 1, 1));
        table.AddCell(GetCellCheckBox(value == siValue));
        table.AddCell(GetFormLabelCell("SI", 1, 1));
        table.AddCell(GetCellCheckBox(value == noValue));
        table.AddCell(GetFormLabelCell("NO", 1, 1));
        return table;
    }

    /// <summary>
    /// Same layout as GetSiNoBlock plus an NC checkbox and label, so the fixed columns add up to 69
    /// = 10 + 12 + 10 + 15 + 10 + 12. With width 250 the description column is 181. As in the
    /// two-option version, the boxes are ticked only on an exact match with their code.
    /// </summary>
    public static Table GetSiNoNcBlock(string descrizione, int value, int siValue, int noValue, int ncValue, float width)
    {
        var table = new Table([width - 69, 10, 12, 10, 15, 10, 12])
            .SetMargin(0)
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER);
        table.AddCell(GetFormLabelCell(descrizione, 1, 1));
        table.AddCell(GetCellCheckBox(value == siValue));
        table.AddCell(GetFormLabelCell("SI", 1, 1));
        table.AddCell(GetCellCheckBox(value == noValue));
        table.AddCell(GetFormLabelCell("NO", 1, 1));
        table.AddCell(GetCellCheckBox(value == ncValue));
        table.AddCell(GetFormLabelCell("NC", 1, 1));
        return table;
    }

    /// <summary>
    /// Stacks the plant address, the person responsible and the maintenance company in one
    /// full-width column, in that order.
    /// </summary>
    public static Table GetDatiIdentificativiBlock(RapportoControlloReportDataSet rct, float width)
    {
        var table = new Table([width])
            .SetMargin(0)
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER);

        table.AddCell(new Cell()
            .Add(GetIndirizzoImpiantoBlock(rct, width))
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER)
        );

        table.AddCell(new Cell()
            .Add(GetResponsabileImpiantoBlock(rct, width))
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER)
        );

        // A null Ditta is replaced with an empty DittaReportDataSet, so the company block still
        // renders, with blank fields.
        table.AddCell(new Cell()
            .Add(GetDittaManutentriceBlock(rct.Ditta ?? new DittaReportDataSet(), width))
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER)
        );

        return table;
    }

    /// <summary>
    /// Lays out four yes/no questions in a two-column grid. Cells fill left to right, so B1_1 and
    /// B1_2 form the first row and B1_3 and B1_4 the second. Each question uses 1 for SI and 2 for
    /// NO.
    /// </summary>
    public static Table GetDocumentazioneTecnicaBlock(RapportoControlloReportDataSet rct, float width)
    {
        // Left cells get this padding on their right and right cells on their left, which leaves a
        // 10-point gap between the two columns.
        var margin = 5f;
        var tableWidthHalf = width / 2;

        var mainTable = new Table([tableWidthHalf, tableWidthHalf])
            .SetMargin(0)
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER);

        mainTable.AddCell(new Cell()
            .Add(GetSiNoBlock(StringResources.field_label_dichiarazione_di_conformita_presente, rct.B1_1, 1, 2, tableWidthHalf))
            .SetPadding(0).SetPaddingRight(margin)
            .SetBorder(Border.NO_BORDER)
        );
        mainTable.AddCell(new Cell()
            .Add(GetSiNoBlock(StringResources.field_label_libretto_impianto, rct.B1_2, 1, 2, tableWidthHalf))
            .SetPadding(0).SetPaddingLeft(margin)
            .SetBorder(Border.NO_BORDER)
        );
        mainTable.AddCell(new Cell()
            .Add(GetSiNoBlock(StringResources.field_label_libretto_uso_e_manutenzione, rct.B1_3, 1, 2, tableWidthHalf))
            .SetPadding(0).SetPaddingRight(margin)
            .SetBorder(Border.NO_BORDER)
        );
        mainTable.AddCell(new Cell()
            .Add(GetSiNoBlock(StringResources.field_label_libretto_compilato_in_tutte_le_sue_parti, rct.B1_4, 1, 2, tableWidthHalf))
            .SetPadding(0).SetPaddingLeft(margin)
            .SetBorder(Border.NO_BORDER)
        );

        return mainTable;
    }

    /// <summary>
    /// The left column of 130 points holds the water hardness; the rest of the width holds a grid
    /// with one row for heating-water treatment and one for domestic hot water.
    /// </summary>
    public static Table GetTrattamentoAcquaBlock(RapportoControlloReportDataSet rct, float width)
    {
        var mainTable = new Table([130, width - 130])
            .SetMargin(0)
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER);

        // 85 + 35 + 10 = 130, so the hardness label, value and unit fill exactly the left column.
        var subtable = new Table([85, 35, 10])
            .SetMargin(0)
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER);
        subtable.AddCell(GetFormLabelCell(StringResources.field_label_durezza_totale_dell_acqua, 1, 1));
        // A null DurezzaAcqua prints an empty field; otherwise the value is formatted with the "N"
        // numeric format and the provider FormatUtility.DoubleFormatInfoDefault.
        subtable.AddCell(GetFormFieldCell(rct.DurezzaAcqua.HasValue ? string.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", rct.DurezzaAcqua) : "", 1, 1));
        subtable.AddCell(GetFormLabelCell(StringResources.simbolo_gradi_francesi, 1, 1));
        mainTable.AddCell(new Cell()
            .Add(subtable)
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER)
        );

        // Eleven columns hold a right-aligned row label followed by five checkbox/label pairs, so
        // exactly eleven cells complete each row.
        subtable = new Table([125, 10, 55, 10, 35, 10, 45, 10, 55, 10, 120])
            .SetMargin(0)
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER);
        subtable.AddCell(GetFormLabelCell(StringResources.field_label_trattamento_acqua_in_riscaldamento, 1, 1)
            .SetTextAlignment(TextAlignment.RIGHT)
        );
        // TrattamentoAcquaRiscaldamentoPresente is a code: 1 ticks "non richiesto" and 2 ticks
        // "assente", while the filtration, softening and chemical-conditioning boxes come from
        // separate booleans and can be ticked together.
        subtable.AddCell(GetCellCheckBox(rct.TrattamentoAcquaRiscaldamentoPresente == 1));
        subtable.AddCell(GetFormLabelCell(StringResources.field_option_label_trattamento_acqua_non_richiesto, 1, 1));
        subtable.AddCell(GetCellCheckBox(rct.TrattamentoAcquaRiscaldamentoPresente == 2));
        subtable.AddCell(GetFormLabelCell(StringResources.field_option_label_trattamento_acqua_assente, 1, 1));
        subtable.AddCell(GetCellCheckBox(rct.TrattamentoAcquaRiscaldamentoFiltrazione));
        subtable.AddCell(GetFormLabelCell(StringResources.field_option_label_trattamento_acqua_filtrazione, 1, 1));
        subtable.AddCell(GetCellCheckBox(rct.TrattamentoAcquaRiscaldamentoAddolcimento));
        subtable.AddCell(GetFormLabelCell(StringResources.field_option_label_trattamento_acqua_addolcimento, 1, 1));
        subtable.AddCell(GetCellCheckBox(rct.TrattamentoAcquaRiscaldamentoCondizionamentoChimico));
        subtable.AddCell(GetFormLabelCell(StringResources.field_option_label_trattamento_acqua_condizionamento_chimico, 1, 1));
        // The previous eleven cells completed the heating row, so this label starts the domestic
        // hot water row, which uses the same code and boolean scheme with the Acs fields.
        subtable.AddCell(GetFormLabelCell(StringResources.field_label_trattamento_acqua_in_acs, 1, 1)
            .SetTextAlignment(TextAlignment.RIGHT)
        );
        subtable.AddCell(GetCellCheckBox(rct.TrattamentoAcquaAcsPresente == 1));
        subtable.AddCell(GetFormLabelCell(StringResources.field_option_label_trattamento_acqua_non_richiesto, 1, 1));
        subtable.AddCell(GetCellCheckBox(rct.TrattamentoAcquaAcsPresente == 2));
        subtable.AddCell(GetFormLabelCell(StringResources.field_option_label_trattamento_acqua_assente, 1, 1));
        subtable.AddCell(GetCellCheckBox(rct.TrattamentoAcquaAcsFiltrazione));
        subtable.AddCell(GetFormLabelCell(StringResources.field_option_label_trattamento_acqua_filtrazione, 1, 1));
        subtable.AddCell(GetCellCheckBox(rct.TrattamentoAcquaAcsAddolcimento));
        subtable.AddCell(GetFormLabelCell(StringResources.field_option_label_trattamento_acqua_addolcimento, 1, 1));
        subtable.AddCell(GetCellCheckBox(rct.TrattamentoAcquaAcsCondizionamentoChimico));
        subtable.AddCell(GetFormLabelCell(StringResources.field_option_label_trattamento_acqua_condizionamento_chimico, 1, 1));
        mainTable.AddCell(new Cell()
            .Add(subtable)
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER)
        );

        return mainTable;
    }

    /// <summary>
    /// Each half of the width holds a single-column subtable of four SI/NO/NC rows, with codes 1, 2
    /// and 3. Rows appear in the order of the calls, not in field-number order: the left column
    /// shows B2_1, B2_4, B2_3, B2_2 and the right shows B3_2, B5_4, B6_1, B5_6. Reordering the
    /// calls moves the rows.
    /// </summary>
    public static Table GetControlloImpiantoTermicoBlock(RapportoControlloReportDataSet rct, float width)
    {
        var margin = 5f;
        var tableWidthHalf = width / 2;

        // 0: [table ][table ]
        //    [  0  ][  0  ]
        //    [     ][     ]
        //    [     ][     ]
        var mainTable = new Table([tableWidthHalf, tableWidthHalf])
            .SetMargin(0)
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER);

        // 1: [table ]
        //    [ 0    ]
        //    [      ]
        //    [      ]
        var subtable = new Table([tableWidthHalf])
            .SetMargin(0)
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER);

        // Each check row is wrapped in its own borderless cell so that rows stack vertically in
        // the single-column subtable.
        subtable.AddCell(new Cell()
            .Add(GetSiNoNcBlock(StringResources.field_label_per_installazione_interna_locale_idoneo, rct.B2_1, 1, 2, 3, tableWidthHalf))
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER)
        );
        subtable.AddCell(new Cell()
            .Add(GetSiNoNcBlock(StringResources.field_label_per_installazione_esterna_generatori_idonei, rct.B2_4, 1, 2, 3, tableWidthHalf))
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER)
        );
        subtable.AddCell(new Cell()
            .Add(GetSiNoNcBlock(StringResources.field_label_aperture_di_ventilazione_aerazione_libere_da_ostruzioni, rct.B2_3, 1, 2, 3, tableWidthHalf))
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER)
        );
        subtable.AddCell(new Cell()
            .Add(GetSiNoNcBlock(StringResources.field_label_adeguate_dimensioni_aperture_di_ventilazione_aerazione, rct.B2_2, 1, 2, 3, tableWidthHalf))
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER)
        );

        // The left subtable gets right padding and the right one gets left padding, which leaves a
        // 10-point gap between the two columns.
        mainTable.AddCell(new Cell()
            .Add(subtable)
            .SetPadding(0).SetPaddingRight(margin)
            .SetBorder(Border.NO_BORDER)
        );

        // The variable is reassigned only after the first subtable has been added to mainTable, so
        // the left column keeps its own instance.
        subtable = new Table([tableWidthHalf])
            .SetMargin(0)
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER);

        subtable.AddCell(new Cell()
            .Add(GetSiNoNcBlock(StringResources.field_label_canale_da_fumo_o_condotti_di_scarico_idonei_esame_visivo, rct.B3_2, 1, 2, 3, tableWidthHalf))
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER)
        );
        subtable.AddCell(new Cell()
            .Add(GetSiNoNcBlock(StringResources.field_label_sistema_di_regolazione_temperatura_ambiente_funzionante, rct.B5_4, 1, 2, 3, tableWidthHalf))
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER)
        );
        subtable.AddCell(new Cell()
            .Add(GetSiNoNcBlock(StringResources.field_label_assenza_di_perdite_di_combustibile_liquido, rct.B6_1, 1, 2, 3, tableWidthHalf))
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER)
        );
        subtable.AddCell(new Cell()
            .Add(GetSiNoNcBlock(StringResources.field_label_idonea_tenuta_dellimpianto_interno_e_raccordi_con_il_generatore, rct.B5_6, 1, 2, 3, tableWidthHalf))
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER)
        );

        mainTable.AddCell(new Cell()
            .Add(subtable)
            .SetPadding(0).SetPaddingLeft(margin)
            .SetBorder(Border.NO_BORDER)
        );

        return mainTable;
    }

    /// <summary>
    /// Uses the same two-column layout as GetControlloImpiantoTermicoBlock, with three rows on the
    /// left and two on the right. It reads the same fields (B2_1, B2_4, B2_3, B3_2, B5_4) but
    /// prints them under different labels, so the meaning of those fields on the page depends on
    /// which of the two blocks the caller renders.
    /// </summary>
    public static Table GetControlloImpiantoClimaBlock(RapportoControlloReportDataSet rct, float width)
    {
        var margin = 5f;
        var tableWidthHalf = width / 2;

        // 0: [table ][table ]
        //    [  0  ][  0  ]
        //    [     ][     ]
        //    [     ][     ]
        var mainTable = new Table([tableWidthHalf, tableWidthHalf])
            .SetMargin(0)
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER);

        // 1: [table ]
        //    [ 0    ]
        //    [      ]
        //    [      ]
        var subtable = new Table([tableWidthHalf])
            .SetMargin(0)
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER);

        // The left column prints B2_1, B2_4 and B2_3 in that order, each using 1, 2 and 3 for SI,
        // NO and NC.
        subtable.AddCell(new Cell()
            .Add(GetSiNoNcBlock(StringResources.field_label_locale_di_installazione_idoneo, rct.B2_1, 1, 2, 3, tableWidthHalf))
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER)
        );
        subtable.AddCell(new Cell()
            .Add(GetSiNoNcBlock(StringResources.field_label_adeguate_dimensioni_aperture_di_ventilazione, rct.B2_4, 1, 2, 3, tableWidthHalf))
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER)
        );
        subtable.AddCell(new Cell()
            .Add(GetSiNoNcBlock(StringResources.field_label_aperture_di_ventilazione_libere_da_ostruzioni, rct.B2_3, 1, 2, 3, tableWidthHalf))
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER)
        );

        mainTable.AddCell(new Cell()
            .Add(subtable)
            .SetPadding(0).SetPaddingRight(margin)
            .SetBorder(Border.NO_BORDER)
        );

        // A new subtable is created for the right column; the left one is already held by its cell
        // in mainTable.
        subtable = new Table([tableWidthHalf])
            .SetMargin(0)
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER);

        // The right column has only two rows, B3_2 and B5_4, so it can end up shorter than the
        // left column.
        subtable.AddCell(new Cell()
            .Add(GetSiNoNcBlock(StringResources.field_label_linee_elettriche_idonee, rct.B3_2, 1, 2, 3, tableWidthHalf))
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER)
        );
        subtable.AddCell(new Cell()
            .Add(GetSiNoNcBlock(StringResources.field_label_coibentazioni_idonee, rct.B5_4, 1, 2, 3, tableWidthHalf))
            .SetPadding(0)
            .SetBorder(Border.NO_BORDER)
        );

        mainTable.AddCell(new Cell()
            .Add(subtable)
            .SetPadding(0).SetPaddingLeft(margin)
            .SetBorder(Border.NO_BORDER)
        );

        return mainTable;
    }
}
