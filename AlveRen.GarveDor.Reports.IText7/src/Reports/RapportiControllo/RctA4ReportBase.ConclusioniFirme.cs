/*
 * Builds the closing part of an A4 control report as iText 7 layout tables: free-text remark
 * blocks, a yes/no operability choice, control date and technician details, signature boxes, a
 * consent paragraph and lettered section headers. Each static method takes the available width in
 * points and returns a zero-margin, borderless Table for the caller to place.
 * GetInfoControlloFirmeBlock and GetTrattamentoDatiPersonaliBlock nest the other builders inside
 * padded cells. They pass each child a width reduced by that padding, so the child table fills its
 * cell exactly.
 */
using App.Garvedor.Domain;
using iText.Kernel.Colors;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using System;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{

    public abstract partial class RctA4ReportBase
    {


        /// <summary>
        /// Returns a one-column table with a fixed 11pt label row above the recommendation text. A
        /// null text becomes an empty paragraph, so the text row still renders at its 11pt minimum
        /// height. Longer text makes the row grow. Its dotted bottom border draws the write-in line
        /// under the text.
        /// </summary>
        public static Table GetRaccomandazioniBlock(string testo, float width)
        {
            var block = new Table(new float[] { width }).SetMargin(0f).SetPadding(0).SetBorder(Border.NO_BORDER);
            block.AddCell(new Cell().Add(new Paragraph(Resources.StringResources.field_label_raccomandazioni))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetPadding(0)
                .SetHeight(11f)
                .SetFontSize(7)
                .SetBorder(Border.NO_BORDER));

            block.AddCell(new Cell(1, 3)
                .Add(new Paragraph(testo ?? ""))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetPadding(0)
                .SetFontSize(7)
                .SetBorder(Border.NO_BORDER)
                .SetBorderBottom(new DottedBorder(.5f))
                .SetMinHeight(11f));

            return block;
        }


        /// <summary>
        /// Same layout as GetRaccomandazioniBlock; only the label resource differs. Keep the two in
        /// step if the styling changes.
        /// </summary>
        public static Table GetPrescrizioniBlock(string testo, float width)
        {
            var block = new Table(new float[] { width }).SetMargin(0f).SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            block.AddCell(new Cell().Add(new Paragraph(Resources.StringResources.field_label_prescrizioni))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetPadding(0)
                .SetHeight(11f)
                .SetFontSize(7)
                .SetBorder(Border.NO_BORDER));

            block.AddCell(new Cell(1, 3)
                .Add(new Paragraph(testo ?? ""))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetPadding(0)
                .SetFontSize(7)
                .SetBorder(Border.NO_BORDER)
                .SetBorderBottom(new DottedBorder(.5f))
                .SetMinHeight(11f));

            return block;
        }

        /// <summary>
        /// The fixed columns hold the label, the two checkboxes and the SI/NO words, and add up to
        /// 170pt. The last column takes width - 170 so the row spans the full width. For example, a
        /// width of 560 leaves a 390pt filler column. KeepTogether stops the row from splitting
        /// across pages.
        /// </summary>
        public static Table GetIdoneitaFunzionamentoImpianto(bool idoneitaFunzionamento, float width)
        {
            var block = new Table(new float[] { 110, 10, 20, 10, 20, width - 170 })
                .SetMargin(0f).SetPadding(0).SetBorder(Border.NO_BORDER)
                .SetKeepTogether(true);

            block.AddCell(new Cell()
                .Add(new Paragraph(Resources.StringResources.field_label_l_impianto_puo_funzionare))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetPadding(0)
                .SetFontSize(8)
                .SetMinHeight(12f)
                .SetBold()
                .SetBorder(Border.NO_BORDER));

            // The SI box is checked only when idoneitaFunzionamento is true. The NO box below uses
            // the negated flag, so exactly one of the two boxes is ever checked.
            block.AddCell(new Cell()
                .Add(idoneitaFunzionamento ?
                    ElementsFactory.GetCheckBoxCheckedImage(8, 2) :
                    ElementsFactory.GetCheckBoxUncheckedImage(8, 2))
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetPadding(0)
                .SetFontSize(7)
                .SetMinHeight(11f)
                .SetBorder(Border.NO_BORDER)
                );

            block.AddCell(new Cell().Add(new Paragraph("SI"))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetPadding(0).SetBold()
                .SetFontSize(8)
                .SetMinHeight(12f)
                .SetBorder(Border.NO_BORDER));

            block.AddCell(new Cell()
                .Add(!idoneitaFunzionamento ?
                    ElementsFactory.GetCheckBoxCheckedImage(8, 2) :
                    ElementsFactory.GetCheckBoxUncheckedImage(8, 2))
                .SetTextAlignment(TextAlignment.RIGHT)
                .SetPadding(0)
                .SetFontSize(8)
                .SetMinHeight(12f)
                .SetBorder(Border.NO_BORDER));

            block.AddCell(new Cell().Add(new Paragraph("NO"))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetPadding(0).SetBold()
                .SetFontSize(8)
                .SetMinHeight(12f)
                .SetBorder(Border.NO_BORDER));

            // This empty cell fills the sixth column so the row has as many cells as the table has
            // columns.
            block.AddCell(new Cell()
                .SetPadding(0)
                .SetFontSize(8)
                .SetMinHeight(12f)
                .SetBorder(Border.NO_BORDER));

            return block;
        }

        /// <summary>
        /// Stacks three rows in an outer one-column table. Each row is its own nested table, so
        /// each row can have its own column split. The rows hold the next recommended intervention
        /// date, the control date with start and end times, and the technician's name.
        /// </summary>
        public static Table GetInfoControlloBlock(RapportoControlloReportDataSet rct, float width)
        {
            var block = new Table(new float[] { width }).SetMargin(0f).SetPadding(0).SetBorder(Border.NO_BORDER);

            var blockimpianto = new Table(new float[] { 200, 50, width - 250 })
                .SetMargin(0f).SetPadding(0).SetBorder(Border.NO_BORDER);
            blockimpianto.AddCell(GetFormLabelCell(
                Resources.StringResources.field_label_si_raccomanda_un_intervento_manutentivo_entro_il, 1)
                .SetBold());
            // A null date and DateTime.MinValue both print as an empty field. Any later date is
            // formatted as dd/MM/yyyy, so an unset value that defaulted to MinValue never appears
            // on the report.
            blockimpianto.AddCell(GetFormFieldCell(
                rct.DataProssimoControllo == null ? "" :
                rct.DataProssimoControllo > DateTime.MinValue ?
                    rct.DataProssimoControllo.Value.ToString("dd/MM/yyyy") : ""
            ));
            // This empty filler cell takes the width - 250 remainder, so the date field stays 50pt
            // wide instead of stretching.
            blockimpianto.AddCell(new Cell().SetBorder(Border.NO_BORDER));
            block.AddCell(new Cell().Add(blockimpianto).SetPadding(0).SetBorder(Border.NO_BORDER));

            // These six columns have fixed widths adding up to 245pt and do not scale with width.
            // The date and time pairs therefore keep the same size on any page width.
            blockimpianto = new Table(new float[] { 50, 50, 35, 40, 30, 40 })
                .SetMargin(0f).SetPadding(0).SetBorder(Border.NO_BORDER);
            blockimpianto.AddCell(GetFormLabelCell(Resources.StringResources.field_label_data_controllo, 1));
            blockimpianto.AddCell(GetFormFieldCell(
                rct.Data == null ? "" : rct.Data > DateTime.MinValue ? rct.Data.Value.ToString("dd/MM/yyyy") : ""
            ));
            blockimpianto.AddCell(GetFormLabelCell(Resources.StringResources.field_label_ora_inizio, 1));
            blockimpianto.AddCell(GetFormFieldCell(rct.OraInizio));
            blockimpianto.AddCell(GetFormLabelCell(Resources.StringResources.field_label_ora_fine, 1));
            blockimpianto.AddCell(GetFormFieldCell(rct.OraFine));
            block.AddCell(new Cell().Add(blockimpianto).SetPadding(0).SetBorder(Border.NO_BORDER));

            blockimpianto = new Table(new float[] { 150, width - 150 })
                .SetMargin(0f).SetPadding(0).SetBorder(Border.NO_BORDER);
            blockimpianto.AddCell(GetFormLabelCell(Resources.StringResources.field_label_tecnico_che_ha_effettuato_il_controllo, 1));
            blockimpianto.AddCell(GetFormFieldCell(rct.TecnicoCognomeNome));
            block.AddCell(new Cell().Add(blockimpianto).SetPadding(0).SetBorder(Border.NO_BORDER));

            return block;
        }

        /// <summary>
        /// Lays out one row with the control info on the left and the technician and site-manager
        /// signatures on the right. Both signature columns have a fixed size, and the info column
        /// takes whatever width is left.
        /// </summary>
        public static Table GetInfoControlloFirmeBlock(RapportoControlloReportDataSet rct, float width)
        {
            var padding = 10;
            // firmaWidth is set so the three columns add back to width: (width - 280 - 30) + 160 +
            // 150 = width; the info column is given firmaWidth minus the right padding so its inner
            // table fits inside the padded cell.
            var firmaWidth = width - 280 - (3 * padding);
            // For a width of 560, the columns are 250, 160 and 150. The info table gets 240. Each
            // signature cell's padding leaves exactly 140pt inside, which matches the width given
            // to GetFirmaBlock.
            var lastCellWidth = 140 + padding;

            var block = new Table(new float[] { firmaWidth, 140 + (padding * 2), lastCellWidth })
               .SetMargin(0f).SetPadding(0).SetBorder(Border.NO_BORDER);

            block.AddCell(new Cell().Add(GetInfoControlloBlock(rct, firmaWidth - padding)).SetPadding(0).SetPaddingRight(padding).SetBorder(Border.NO_BORDER));
            block.AddCell(new Cell()
                .Add(
                    GetFirmaBlock(
                        Resources.StringResources.field_label_firma_tecnico,
                        rct.FirmaTecnico,
                        140, 140, 32)
                    ).SetPadding(0).SetPaddingLeft(padding).SetPaddingRight(padding).SetBorder(Border.NO_BORDER)
            );

            // This last cell pads only on the left, since it sits at the right edge. 150 - 10
            // leaves the same 140pt as the middle cell.
            block.AddCell(new Cell()
                .Add(
                    GetFirmaBlock(
                        Resources.StringResources.field_label_firma_del_responsabile_dell_impianto,
                        rct.FirmaCliente,
                        140, 140, 32)
                    ).SetPadding(0).SetPaddingLeft(padding).SetBorder(Border.NO_BORDER)
            );

            return block;
        }

        /// <summary>
        /// Builds a label row above a signature image row. KeepTogether keeps the label and its
        /// signature on the same page.
        /// </summary>
        public static Table GetFirmaBlock(string label, byte[] firma, float width, float firmaWidth, float firmaHeight)
        {
            var block = new Table(new float[] { width })
               .SetMargin(0f).SetPadding(0).SetBorder(Border.NO_BORDER)
               .SetKeepTogether(true);

            // A null or empty byte array falls back to an empty image. The box keeps its size and
            // bottom line when no signature has been captured.
            Image firmaCliente = firma != null && firma.Length > 0 ?
                ElementsFactory.GetImageFromByteArray(firma) :
                ElementsFactory.GetEmptyImage();
            // ScaleAbsolute sets both dimensions, so a captured signature is stretched to
            // firmaWidth by firmaHeight whatever its own aspect ratio.
            firmaCliente.ScaleAbsolute(firmaWidth, firmaHeight);


            block.AddCell(
                new Cell().Add(
                    new Paragraph(label ?? "")
                    )
                .SetTextAlignment(TextAlignment.LEFT)
                .SetFontSize(7)
                .SetMinHeight(11f)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER)
                );

            // The cell height equals the image height, so the dotted bottom border sits right
            // under the signature and works as the signing line.
            block.AddCell(new Cell()
                .Add(
                    firmaCliente
                )
                .SetWidth(width)
                .SetHeight(firmaHeight)
                .SetMinHeight(firmaHeight)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER)
                .SetBorderBottom(new DottedBorder(.5f))
            );

            return block;
        }

        /// <summary>
        /// Puts the consent title and text on the left and a signature box on the right.
        /// KeepTogether is set on both the outer and inner tables, so the text never separates from
        /// its signature.
        /// </summary>
        public static Table GetTrattamentoDatiPersonaliBlock(byte[] firmaCliente, float width)
        {
            var firmaWidth = 140;
            // 148 is the 140pt signature width plus the 4pt left and 4pt right padding of its
            // cell. For a width of 560, the text column gets 412.
            var firmaCellWidth = 148;
            var block = new Table(new float[] { width - firmaCellWidth, firmaCellWidth })
                .SetMargin(0f).SetPadding(0).SetBorder(Border.NO_BORDER)
                .SetKeepTogether(true);

            var blockdati = new Table(new float[] { width - firmaCellWidth })
                .SetMargin(0f).SetPadding(0).SetBorder(Border.NO_BORDER)
                .SetKeepTogether(true);
            blockdati.AddCell(GetFormLabelCell(Resources.StringResources.fieldset_label_trattamento_dati_personali, 1).SetBold());
            blockdati.AddCell(new Cell().Add(new Paragraph(Resources.StringResources.accettazione_trattamento_dati_personali))
                .SetTextAlignment(TextAlignment.LEFT)
                .SetPadding(0)
                .SetFontSize(7)
                .SetBorder(Border.NO_BORDER));

            block.AddCell(new Cell().Add(blockdati).SetPadding(0).SetBorder(Border.NO_BORDER));


            block.AddCell(new Cell()
                .Add(
                    GetFirmaBlock(
                        Resources.StringResources.fieldt_label_firma,
                        firmaCliente,
                        firmaWidth, firmaWidth, 32)
                    )
                .SetPadding(0)
                .SetPaddingRight(4)
                .SetPaddingLeft(4)
                .SetBorder(Border.NO_BORDER)
            );


            return block;
        }

        /// <summary>
        /// The letter sits in a 10pt cell drawn bold and white on light gray, and the title fills
        /// the remaining width - 10. Null letter or title strings print as empty, but both cells
        /// keep their 11pt minimum height.
        /// </summary>
        public static Table GetSezioneHeader(string lettera, string titolo, float width)
        {
            var table = new Table(new float[] { 10, width - 10 })
                .SetMargin(0f).SetPadding(0).SetBorder(Border.NO_BORDER);

            table.AddCell(new Cell().Add(new Paragraph(lettera ?? ""))
            .SetTextAlignment(TextAlignment.LEFT)
            .SetPadding(0)
            .SetPaddingLeft(2)
            .SetFontSize(7)
            .SetMinHeight(11f)
            .SetBold()
            .SetBorder(Border.NO_BORDER)
            .SetBackgroundColor(ColorConstants.LIGHT_GRAY)
            .SetFontColor(ColorConstants.WHITE)
            );

            table.AddCell(new Cell().Add(new Paragraph(titolo ?? ""))
            .SetTextAlignment(TextAlignment.LEFT)
            .SetPadding(0)
            .SetPaddingLeft(2)
            .SetFontSize(7)
            .SetMinHeight(11f)
            .SetBold()
            .SetBorder(Border.NO_BORDER)
            );

            return table;
        }


    }


}
