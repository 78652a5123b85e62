/*
 * Builds the iText layout tables for two sections of an A4 control report: the person responsible
 * for the plant, and the plant itself with its address. Each section is a one-column outer table
 * whose rows are nested, borderless, unpadded sub-tables. Label cells come from GetFormLabelCell
 * and value cells from GetFormFieldCell. Both section builders reuse GetIndirizzoNumeroCivicoBlock
 * and GetCapComuneProvinciaBlock, passing them half the section width. Most column widths are
 * fixed point offsets subtracted from the given width, so the width must exceed those fixed sums
 * for the remaining columns to stay positive.
 */
using App.Garvedor.Domain;
using iText.IO.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Splitting;
using iText.Layout.Properties;
using AlveRen.GarveDor.Domain;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Reports.IText7.Resources;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public abstract partial class RctA4ReportBase
    {
        /// <summary>
        /// Stacks four rows into the outer table: the responsibility-title checkboxes, then
        /// surname, name and company name, then tax code, VAT number and phone, and finally the
        /// street and town address split into two halves.
        /// </summary>
        public static Table GetResponsabileImpiantoBlock(RapportoControlloReportDataSet rct, float width)
        {
            Table result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // Ten columns hold the section label, the title label and four checkbox/option pairs,
            // which is exactly the ten cells added below, so they fill one row. The fixed widths
            // sum to 460, and the last column takes the rest; for example, width 500 leaves 40.
            Table blockTable = new Table(new float[] { 110, 90, 10, 55, 10, 55, 10, 110, 10, width - 460 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            blockTable.AddCell(GetFormLabelCell(StringResources.fieldset_label_responsabile_dell_impianto, 1, 1)
                .SetBold());
            blockTable.AddCell(GetFormLabelCell(StringResources.field_label_titolo_di_responsabilita, 1, 1));


            // Each checkbox is ticked by comparing the same ResponsabileTitoloResponsabilita value
            // with a fixed code, so at most one is ticked. The display order uses codes 1, 3, 4,
            // 2, which is not numeric order.
            blockTable.AddCell(GetCellCheckBox(rct.ResponsabileTitoloResponsabilita.Value == 1));
            blockTable.AddCell(GetFormLabelCell(StringResources.field_option_label_titolo_responsabilita_proprietario, 1, 1));

            blockTable.AddCell(GetCellCheckBox(rct.ResponsabileTitoloResponsabilita.Value == 3));
            blockTable.AddCell(GetFormLabelCell(StringResources.field_option_label_titolo_responsabilita_occupante, 1, 1));

            blockTable.AddCell(GetCellCheckBox(rct.ResponsabileTitoloResponsabilita.Value == 4));
            blockTable.AddCell(GetFormLabelCell(StringResources.field_option_label_titolo_responsabilita_amministratore_condominio, 1, 1));

            blockTable.AddCell(GetCellCheckBox(rct.ResponsabileTitoloResponsabilita.Value == 2));
            blockTable.AddCell(GetFormLabelCell(StringResources.field_option_label_titolo_responsabilita_terzo_responsabile, 1, 1));

            // Wrapping each sub-table in a borderless, unpadded cell keeps the nested rows flush
            // with the outer table's edges.
            result.AddCell(new Cell()
                .Add(blockTable)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            // The columns here sum to 4 × cellWidth, which is the full width. For example, width
            // 520 gives 30, 100, 25, 105, 55, 205, so surname and name take a quarter each and
            // company name takes half.
            float cellWidth = width / 4;

            blockTable = new Table(new float[] { 30, cellWidth - 30, 25, cellWidth - 25, 55, cellWidth * 2 - 55 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            blockTable.AddCell(GetFormLabelCell(StringResources.field_label_cognome, 1, 1));
            blockTable.AddCell(GetFormFieldCell(rct.ResponsabileCognome, 1, 1));

            blockTable.AddCell(GetFormLabelCell(StringResources.field_label_nome, 1, 1));
            blockTable.AddCell(GetFormFieldCell(rct.ResponsabileNome, 1, 1));

            blockTable.AddCell(GetFormLabelCell(StringResources.field_label_ragione_sociale, 1, 1));
            blockTable.AddCell(GetFormFieldCell(rct.ResponsabileRagioneSociale, 1, 1));

            result.AddCell(new Cell()
                .Add(blockTable)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            // The three label columns (25 + 30 + 25) take 80 points, and the three value columns
            // share the rest equally; width 560 gives 160 each.
            cellWidth = ((width - 80) / 3);

            blockTable = new Table(new float[] { 25, cellWidth, 30, cellWidth, 25, cellWidth })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            blockTable.AddCell(GetFormLabelCell(StringResources.field_label_cf, 1, 1));
            blockTable.AddCell(GetFormFieldCell(rct.ResponsabileCodiceFiscale, 1, 1));

            blockTable.AddCell(GetFormLabelCell(StringResources.field_label_p_iva, 1, 1));
            blockTable.AddCell(GetFormFieldCell(rct.ResponsabilePartitaIva, 1, 1));

            blockTable.AddCell(GetFormLabelCell(StringResources.field_label_tel, 1, 1));
            blockTable.AddCell(GetFormFieldCell(rct.ResponsabileTelefono, 1, 1));

            result.AddCell(new Cell()
                .Add(blockTable)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            // The address row is split in half: the street and house number go on the left, and
            // the postcode, town and province go on the right.
            cellWidth = width / 2;
            blockTable = new Table(new float[] { cellWidth, cellWidth })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            blockTable.AddCell(new Cell()
                .Add(GetIndirizzoNumeroCivicoBlock(rct.ResponsabileIndirizzoVia, rct.ResponsabileIndirizzoNumeroCivico, cellWidth))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            blockTable.AddCell(new Cell()
                .Add(GetCapComuneProvinciaBlock(rct.ResponsabileIndirizzoComuneCap, rct.ResponsabileIndirizzoComuneNome, rct.ResponsabileIndirizzoComuneProvincia, cellWidth))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            result.AddCell(new Cell()
                .Add(blockTable)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            return result;
        }

        /// <summary>
        /// Fills a two-column grid with four cells, giving two rows. The first row holds the plant
        /// label with its rated power on the left and the street address on the right. The second
        /// row holds the postcode, town and province on the left and the staircase, floor and unit
        /// on the right.
        /// </summary>
        public static Table GetIndirizzoImpiantoBlock(RapportoControlloReportDataSet rct, float width)
        {
            Table result = new Table(new float[] { width })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            float cellWidth = width / 2;
            Table blockTable = new Table(new float[] { cellWidth, cellWidth })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // The label, power caption and kW symbol columns take 60 + 150 + 30 = 240 points, and
            // the value column gets the rest of the half width. For example, width 560 gives
            // cellWidth 280 and a 40-point value column.
            Table tempBlockTable = new Table(new float[] { 60, 150, cellWidth - 240, 30 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            tempBlockTable.AddCell(GetFormLabelCell(StringResources.fieldset_label_impianto, 1, 1)
                .SetBold());
            tempBlockTable.AddCell(GetFormLabelCell(StringResources.field_label_di_potenza_termica_nominale_totale_max, 1, 1));
            // A null power prints as an empty field. Otherwise it uses the standard "N" number
            // format with DoubleFormatInfoDefault, which supplies the group separators and decimal
            // digits.
            tempBlockTable.AddCell(GetFormFieldCell(rct.PotenzaTermicaNominale != null ? string.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", rct.PotenzaTermicaNominale) : "", 1, 1));
            tempBlockTable.AddCell(GetFormLabelCell(StringResources.simbolo_kilowatt, 1, 1));

            blockTable.AddCell(new Cell()
                .Add(tempBlockTable)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            blockTable.AddCell(new Cell()
                .Add(GetIndirizzoNumeroCivicoBlock(rct.IndirizzoVia, rct.IndirizzoNumeroCivico, cellWidth))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            blockTable.AddCell(new Cell()
                .Add(GetCapComuneProvinciaBlock(rct.IndirizzoComuneCap, rct.IndirizzoComuneNome, rct.IndirizzoComuneProvincia, cellWidth))
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            // Uses three 20-point label columns, each followed by a value column that takes a
            // third of what is left of width.
            cellWidth = (width - 60) / 3;
            tempBlockTable = new Table(new float[] { 20, cellWidth, 20, cellWidth, 20, cellWidth })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            tempBlockTable.AddCell(GetFormLabelCell(StringResources.field_label_scala, 1, 1));
            tempBlockTable.AddCell(GetFormFieldCell(rct.IndirizzoScala, 1, 1));

            tempBlockTable.AddCell(GetFormLabelCell(StringResources.field_label_piano, 1, 1));
            tempBlockTable.AddCell(GetFormFieldCell(rct.IndirizzoPiano, 1, 1));

            tempBlockTable.AddCell(GetFormLabelCell(StringResources.field_label_interno, 1, 1));
            tempBlockTable.AddCell(GetFormFieldCell(rct.IndirizzoInterno, 1, 1));

            blockTable.AddCell(new Cell()
                .Add(tempBlockTable)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            result.AddCell(new Cell()
                .Add(blockTable)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER));

            return result;
        }

        /// <summary>
        /// The label, "n." label and house-number columns take 30 + 10 + 40 = 80 points, and the
        /// street value gets the rest. For example, width 280 leaves 200 for the street.
        /// </summary>
        public static Table GetIndirizzoNumeroCivicoBlock(string indirizzo, string numeroCivico, float width)
        {
            Table result = new Table(new float[] { 30, width - 80, 10, 40 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            result.AddCell(GetFormLabelCell(StringResources.field_label_indirizzo, 1, 1));
            result.AddCell(GetFormFieldCell(indirizzo, 1, 1));

            result.AddCell(GetFormLabelCell(StringResources.field_label_n, 1, 1));
            result.AddCell(GetFormFieldCell(numeroCivico, 1, 1));

            return result;
        }

        /// <summary>
        /// The fixed columns (postcode label 20, postcode 30, town label 20, province label 15,
        /// province 20) sum to 105, and the town name gets the rest. For example, width 280 leaves
        /// 175.
        /// </summary>
        public static Table GetCapComuneProvinciaBlock(string cap, string comune, string provincia, float width)
        {
            Table result = new Table(new float[] { 20, 30, 20, width - 105, 15, 20 })
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            result.AddCell(GetFormLabelCell(StringResources.field_label_cap, 1, 1));
            result.AddCell(GetFormFieldCell(cap, 1, 1));

            result.AddCell(GetFormLabelCell(StringResources.field_label_comune, 1, 1));
            result.AddCell(GetFormFieldCell(comune, 1, 1));

            result.AddCell(GetFormLabelCell(StringResources.field_label_pr, 1, 1));
            result.AddCell(GetFormFieldCell(provincia, 1, 1));

            return result;
        }
    }
}
