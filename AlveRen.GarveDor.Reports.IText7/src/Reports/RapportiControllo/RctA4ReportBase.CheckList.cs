/*
 * Builds the borderless iText layout tables for the checklist, generator data and maintenance
 * company sections of an A4 control report, reading values from the report data sets passed in.
 * Each public block method creates a one- or two-column outer table of the requested width. Nested
 * tables sit inside padding-free, borderless cells, so they line up with the outer edges. Checkbox
 * rows alternate GetCellCheckBox with a label cell, because iText fills cells left to right and
 * starts a new row once the column count is reached. The methods are static, keep no state between
 * calls and return the table for the caller to place.
 */
using System;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Element;
using App.Garvedor.Domain;
using iText.Layout.Borders;
using iText.Layout.Properties;
using AlveRen.GarveDor.Domain.Reports;
using AlveRen.GarveDor.Reports.IText7.Resources;
using AlveRen.GarveDor.Reports.IText7.Helpers;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public abstract partial class RctA4ReportBase
    {
        /// <summary>
        /// Returns a one-column table with two rows. The first row holds the heading text. The
        /// second holds a two-column grid of four checkboxes, each paired with its label, with
        /// PossibiliInterventiCheck1 to 4 mapped to the rows from top to bottom.
        /// </summary>
        public static Table GetCheckListClimaBlock(RapportoControlloReportDataSet rct, float width)
        {
            Table innerTable = new Table(new float[] { width})
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // A minimum height of 11, rather than a fixed height, lets the long heading wrap onto
            // more lines instead of being cut off.
            innerTable.AddCell(new Cell()
                .Add(new Paragraph("Elenco di possibili interventi, dei quali va valutata la convenienza economica, che qualora applicabili all'impianto, potrebbero comportare un miglioramento della prestazione energetica:"))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetPadding(0)
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER)
            );

            // The first column, 10 wide, holds the checkbox image and the second takes the rest;
            // for a width of 300 the label column is 290, so the two columns add up to the outer
            // width.
            Table checkBoxTable = new Table(new float[] { 10, width - 10 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // Each checkbox is followed at once by its label, so every pair fills one row of the
            // two-column grid; adding a cell out of order would shift every later label onto the
            // wrong checkbox.
            checkBoxTable.AddCell(GetCellCheckBox(rct.PossibiliInterventiCheck1));
            checkBoxTable.AddCell(GetFormLabelCell("La sostituzione di generatori a regolazione on/off, con altri di pari potenza a più radini o a regolazione continua.", 1, 1));
            checkBoxTable.AddCell(GetCellCheckBox(rct.PossibiliInterventiCheck2));
            checkBoxTable.AddCell(GetFormLabelCell("La sostituzione dei sistemi a regolazione on/off, con sistemi programmabili su più livelli di temperatura.", 1, 1));
            checkBoxTable.AddCell(GetCellCheckBox(rct.PossibiliInterventiCheck3));
            checkBoxTable.AddCell(GetFormLabelCell("L'isolamento della rete di distribuzione acqua refrigerante/calda nei locali non climatizzati.", 1, 1));
            checkBoxTable.AddCell(GetCellCheckBox(rct.PossibiliInterventiCheck4));
            checkBoxTable.AddCell(GetFormLabelCell("L'isolamento dei canali di distribuzione aria fredda/calda nei locali non climatizzati.", 1, 1));

            // The grid is wrapped in a padding-free, borderless cell so it sits flush under the
            // heading in the single outer column.
            innerTable.AddCell(new Cell().Add(checkBoxTable).SetPadding(0).SetBorder(Border.NO_BORDER));

            return innerTable;

        }

        /// <summary>
        /// Uses the same four flags as the climate version but with different labels, laid out as
        /// two side-by-side lists: checks 1 and 2 in a left column 220 wide, and checks 3 and 4 in
        /// a right column taking the remaining width.
        /// </summary>
        public static Table GetCheckListScambiatoreBlock(RapportoControlloReportDataSet rct, float width)
        {

            // Gap between the left and right lists, applied only as right padding on the left
            // cell.
            float xDist = 5;
            float innerTable1Width = 220;
            // For a width of 500 the right column is 280.
            float innerTable2Width = width - innerTable1Width; 

            Table itemsV2TableScambiatore = new Table(new float[] { innerTable1Width, innerTable2Width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // The heading spans both columns, so the two checkbox tables sit side by side on the
            // row below it.
            itemsV2TableScambiatore.AddCell(new Cell(1, 2)
                .Add(new Paragraph("Elenco di possibili interventi, dei quali va valutata la convenienza economica, che qualora applicabili all'impianto, potrebbero comportare un miglioramento della prestazione energetica:"))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetPadding(0)
                .SetFontSize(7)
                .SetMinHeight(11)
                .SetBorder(Border.NO_BORDER)
            );

            Table checkBoxTable = new Table(new float[] { 10, width - 10 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            checkBoxTable.AddCell(GetCellCheckBox(rct.PossibiliInterventiCheck1));
            checkBoxTable.AddCell(GetFormLabelCell("L'adozione di valvole termostatiche sui corpi scaldanti.", 1, 1));
            checkBoxTable.AddCell(GetCellCheckBox(rct.PossibiliInterventiCheck2));
            checkBoxTable.AddCell(GetFormLabelCell("L'isolamento della rete di distribuzione nei locali non riscaldati.", 1, 1));

            // The heading spans both columns, so this cell lands in the first column of the second
            // row and the next cell added sits beside it.
            itemsV2TableScambiatore.AddCell(new Cell().Add(checkBoxTable).SetPadding(0).SetPaddingRight(xDist).SetBorder(Border.NO_BORDER));


            // The variable is reused for the right list, whose label column is the right column
            // width less the 10 reserved for the checkbox.
            checkBoxTable = new Table(new float[] { 10, innerTable2Width - 10 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            checkBoxTable.AddCell(GetCellCheckBox(rct.PossibiliInterventiCheck3));
            checkBoxTable.AddCell(GetFormLabelCell("L'introduzione di un sistema di trattamento dell'acqua sanitaria e per riscaldamento ove assente.", 1, 1));
            checkBoxTable.AddCell(GetCellCheckBox(rct.PossibiliInterventiCheck4));
            checkBoxTable.AddCell(GetFormLabelCell("La sostituzione di un sistema on/off con un sistema programmabile su più livelli di temperatura.", 1, 1));

            itemsV2TableScambiatore.AddCell(new Cell().Add(checkBoxTable).SetPadding(0).SetBorder(Border.NO_BORDER));

            return itemsV2TableScambiatore;
        }

        /// <summary>
        /// Stacks five sections, each as its own nested table in a row of a one-column outer table:
        /// generator identity, thermal group type, rated power and use, flue exhaust mode, and fuel
        /// type.
        /// </summary>
        public static Table GetDatiApparecchioTermicoBlock(RapportoControlloReportDataSet rct, float width)
        {
            // uTable
            Table uTable = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            //////////////////////////////////////////////////////////////
            // info generatore table, 1. manifacturer, 2. model,
            // 3. serial number, 4. installation date

            Table itemsTable = new Table(new float[] { 70, width - 70 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // Labels go in a 70-wide column and values in the rest, so the four label/value pairs
            // give four rows.
            itemsTable.AddCell(GetFormLabelCell(StringResources.field_label_fabbricante, 1, 1));
            itemsTable.AddCell(GetFormFieldCell(rct.MarcaNome, 1, 1));

            itemsTable.AddCell(GetFormLabelCell(StringResources.field_label_modello, 1, 1));
            itemsTable.AddCell(GetFormFieldCell(rct.Modello, 1, 1));

            itemsTable.AddCell(GetFormLabelCell(StringResources.field_label_matricola, 1, 1));
            itemsTable.AddCell(GetFormFieldCell(rct.Matricola, 1, 1));

            itemsTable.AddCell(GetFormLabelCell(StringResources.field_label_data_installazione, 1, 1));
            // The installation date is printed as day/month/four-digit year only when it is
            // present and later than DateTime.MinValue; a null value and the minimum value both
            // give an empty field.
            itemsTable.AddCell(GetFormFieldCell(rct.DataInstallazione == null ? "" : (rct.DataInstallazione > DateTime.MinValue ? rct.DataInstallazione?.ToString("dd/MM/yyyy") : ""), 1, 1));

            uTable.AddCell(new Cell().Add(itemsTable).SetPadding(0).SetBorder(Border.NO_BORDER));

            // END info generatore


            //////////////////////////////////////////////////////////////
            // Tipo gruppo termico 1. single apparatus | 2. modular 

            itemsTable.AddCell(GetFormLabelCell(StringResources.field_label_tipo_gruppo_termico, 1, 1));

            // Shared by the two four-column checkbox grids below, which have two 10-wide checkbox
            // columns and two equal label columns; for a width of 300 each label column is 140 and
            // the four columns total 300 again.
            float colWidth = (width - 20) / 2;

            itemsTable = new Table(new float[] { 10, colWidth, 10, colWidth })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // Exactly one box is checked when GruppoTermicoTipo holds 1 to 4, and any other value
            // leaves all four unchecked. With four columns, the first two options fill the first
            // row and the last two the second.
            itemsTable.AddCell(GetCellCheckBox(rct.GruppoTermicoTipo.Value == 1));
            itemsTable.AddCell(GetFormLabelCell(StringResources.field_label_gruppo_termico_singolo, 1, 1));

            itemsTable.AddCell(GetCellCheckBox(rct.GruppoTermicoTipo.Value == 2));
            itemsTable.AddCell(GetFormLabelCell(StringResources.field_label_gruppo_termico_modulare, 1, 1));

            itemsTable.AddCell(GetCellCheckBox(rct.GruppoTermicoTipo.Value == 3));
            itemsTable.AddCell(GetFormLabelCell(StringResources.field_label_gruppo_termico_generatore_aria_calda, 1, 1));

            itemsTable.AddCell(GetCellCheckBox(rct.GruppoTermicoTipo.Value == 4));
            itemsTable.AddCell(GetFormLabelCell(StringResources.field_label_gruppo_termico_tubo_nastro_radiante, 1, 1));

            uTable.AddCell(new Cell().Add(itemsTable).SetPadding(0).SetBorder(Border.NO_BORDER));

            // END Tipo gruppo termico

            //////////////////////////////////////////////////////////////
            // Thermal information

            itemsTable = new Table(new float[] { 70, width - 70 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);


            itemsTable.AddCell(GetFormLabelCell("Pot. term. nom. max al focolare", 1, 1));
            // Power values use the "N" numeric format with FormatUtility.DoubleFormatInfoDefault
            // as the format provider, so group and decimal separators come from it instead of the
            // current culture; a null value gives an empty field.
            itemsTable.AddCell(GetFormFieldCell(rct.PotenzaTermicaFocolareNominale != null ? string.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", rct.PotenzaTermicaFocolareNominale) : "", 1, 1));

            itemsTable.AddCell(GetFormLabelCell("Potenza term. nom. utile", 1, 1));
            itemsTable.AddCell(GetFormFieldCell(rct.PotenzaTermicaNominale != null ? string.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", rct.PotenzaTermicaNominale) : "", 1, 1));

            itemsTable.AddCell(GetFormLabelCell(StringResources.field_label_destinazione_generatore, 1, 1));

            uTable.AddCell(new Cell().Add(itemsTable).SetPadding(0).SetBorder(Border.NO_BORDER));

            itemsTable = new Table(new float[] { 10, colWidth, 10, colWidth })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // The two usage flags are independent, so both, either or neither box can be checked;
            // together they fill a single row of the four-column grid.
            itemsTable.AddCell(GetCellCheckBox(rct.UsoGeneratoreRiscaldamento));
            itemsTable.AddCell(GetFormLabelCell(StringResources.field_label_climatizzazione_invernale, 1, 1));

            itemsTable.AddCell(GetCellCheckBox(rct.UsoGeneratoreProduzioneAcs));
            itemsTable.AddCell(GetFormLabelCell(StringResources.field_label_produzione_acs, 1, 1));

            uTable.AddCell(new Cell().Add(itemsTable).SetPadding(0).SetBorder(Border.NO_BORDER));

            // END Thermal data

            // Evacuazione fumi

            itemsTable = new Table(new float[] { 110, width - 110 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // The right-aligned label with a fixed height of 11 sits in the 110-wide left column,
            // pressed against the checkbox grid on its right.
            itemsTable.AddCell(
                new Cell()
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .Add(new Paragraph(StringResources.field_label_modalita_di_evacuazione_fumi))
                    .SetFontSize(7)
                    .SetHeight(11)
                    .SetBorder(Border.NO_BORDER)
            );

            // Fixed widths totalling 150, independent of the block width, so natural and forced
            // draught share one row.
            Table checkBoxTable = new Table(new float[] { 10, 65, 10, 65 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            checkBoxTable.AddCell(GetCellCheckBox(rct.TiraggioNaturale));
            checkBoxTable.AddCell(GetFormLabelCell(StringResources.field_option_label_tiraggio_naturale, 1, 1));

            checkBoxTable.AddCell(GetCellCheckBox(rct.TiraggioForzato));
            checkBoxTable.AddCell(GetFormLabelCell(StringResources.field_option_label_tiraggio_forzato, 1, 1));

            // The checkbox table takes the right column, beside the right-aligned label.
            itemsTable.AddCell(new Cell().Add(checkBoxTable).SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER));

            uTable.AddCell(new Cell().Add(itemsTable).SetPadding(0).SetBorder(Border.NO_BORDER));

            // END Evacuazione fumi


            //////////////////////////////////////////////////////////////
            // Tipo combustabile 1. GPL | 2. N. Gas | 3. Diesel | 4. Altro 
            itemsTable = new Table(new float[] { 50, 10, 20, 10, 30, 10, 20, 10, 20 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            itemsTable.AddCell(GetFormLabelCell(StringResources.field_label_combustibile, 1, 1));

            // Each fuel box is built from a literal false, so all four print unchecked whatever
            // the data set holds.
            itemsTable.AddCell(GetCellCheckBox(false));
            itemsTable.AddCell(GetFormLabelCell(StringResources.field_option_label_combustibile_gpl, 1, 1));

            itemsTable.AddCell(GetCellCheckBox(false));
            itemsTable.AddCell(GetFormLabelCell(StringResources.field_option_label_combustibile_gas_naturale, 1, 1));

            itemsTable.AddCell(GetCellCheckBox(false));
            itemsTable.AddCell(GetFormLabelCell(StringResources.field_option_label_combustibile_gasolio, 1, 1));

            itemsTable.AddCell(GetCellCheckBox(false));
            itemsTable.AddCell(GetFormLabelCell(StringResources.field_option_label_combustibile_altro, 1, 1));

            uTable.AddCell(new Cell().Add(itemsTable).SetPadding(0).SetBorder(Border.NO_BORDER));

            // END Combustabile

            return uTable;
        }

        /// <summary>
        /// Returns a borderless, padding-free cell holding either the checked or the unchecked
        /// checkbox image, so it fits the 10-wide checkbox columns used in these blocks.
        /// </summary>
        public static Cell GetCellCheckBox(bool isChecked)
        {
            return new Cell()
                .Add(isChecked ? ElementsFactory.GetCheckBoxCheckedImage(8, 1) : ElementsFactory.GetCheckBoxUncheckedImage(8, 1))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);
        }

        /// <summary>
        /// Builds the maintenance company block from a DittaReportDataSet that may be null. The
        /// first row holds the bold heading, company name and VAT number, and the second is split
        /// into address and town halves.
        /// </summary>
        public static Table GetDittaManutentriceBlock(DittaReportDataSet ditta, float width)
        {
            Table uTable = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // "Impresa Manutentrice" nested table

            Table itemsTable = new Table(new float[] { 110, 55, 200, 30, width - 395 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            itemsTable.AddCell(GetFormLabelCell(StringResources.fieldset_label_impresa_manutentrice, 1, 1).SetBold());

            itemsTable.AddCell(GetFormLabelCell(StringResources.field_label_ragione_sociale, 1, 1));
            // Null-conditional access lets a null ditta reach the field cells as null values
            // instead of throwing here.
            itemsTable.AddCell(GetFormFieldCell(ditta?.RagioneSociale, 1, 1));

            itemsTable.AddCell(GetFormLabelCell(StringResources.field_label_p_iva, 1, 1));
            itemsTable.AddCell(GetFormFieldCell(ditta?.PartitaIva?.ToString(), 1, 1));

            uTable.AddCell(new Cell().Add(itemsTable).SetPadding(0).SetBorder(Border.NO_BORDER));

            // END "Impresa Manutentrice"

            // Ubicazione dell'impresa

            float comuneFldWidth = width / 2;

            // Both halves get width / 2, and that same value is passed to the nested address and
            // town builders as their width.
            itemsTable = new Table(new float[] { comuneFldWidth, comuneFldWidth })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // Street and house number go in the left half; postcode, town and province go in the
            // right.
            itemsTable.AddCell(new Cell().Add(GetIndirizzoNumeroCivicoBlock(ditta?.SedeIndirizzo, ditta?.SedeNumeroCivico, comuneFldWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));
            itemsTable.AddCell(new Cell().Add(GetCapComuneProvinciaBlock(ditta?.SedeCap, ditta?.SedeComune, ditta?.SedeProvincia, comuneFldWidth)).SetPadding(0).SetBorder(Border.NO_BORDER));

            uTable.AddCell(new Cell().Add(itemsTable).SetPadding(0).SetBorder(Border.NO_BORDER));

            // END Ubicazione dell'impresa

            return uTable;
        }
    }
}
