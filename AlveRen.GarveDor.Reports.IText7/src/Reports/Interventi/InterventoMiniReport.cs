/*
 * Builds a narrow PDF report of a technical intervention with iText and returns it as a byte
 * array. GetReport first calls GetReportContent to have PdfDocumentHelper measure the content
 * height, sizes one page to that height plus margins and a fixed extra, then calls
 * GetReportContent again and lays that second tree out on the page. GetReportContent stacks the
 * private block builders in a fixed order inside one Div, with line separators and spacers between
 * them: header, customer data, appliance data, notes, parts, costs, payment, plant status and
 * signatures. Every block gets its width from ContentAvailableWidth, which reads the static
 * PageSize and PageMargins, and its data from the DataSet and Options set by the constructors.
 */
using App.Garvedor.Domain;
using App.Garvedor.Domain.Reports;
using iText.IO.Font.Constants;
using iText.IO.Image;
using iText.Kernel.Colors;
using iText.Kernel.Events;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using AlveRen.GarveDor.Domain;
using AlveRen.GarveDor.Domain.Aggregates.Macchine;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.GarveDor.Domain.Types;
using AlveRen.GarveDor.Domain.Types.DocumentiCommerciali.DocumentiVendita;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Reports.IText7.Resources;
using AlveRen.GarveDor.Domain.Reports;
using AlveRen.Parsing;
using AlveRen.ReflectionHelpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlveRen.GarveDor.Reports.IText7.Reports.Interventi
{
    using Interventi = App.Garvedor.Domain.Interventi;

    /// <summary>
    /// Holds one data set and one options object. Each GetReport call rebuilds the whole element
    /// tree from them, so changing DataSet or Options between calls changes the next output.
    /// </summary>
    public class InterventoMiniReport
    {
        /// <summary>PageSize da standard definito per i report testuali</summary>
        public static PageSize PageSize = new PageSize(226, 1400);

        /// <summary>PageMargins da standard definito per i report testuali</summary>
        public static PageMargins PageMargins = new PageMargins()
        {
            Top = 5,
            Right = 3,
            Bottom = 12,
            Left = 3,
        };

        /// <summary>Altezza delle pagine da generare in aggiunta al calcolo standard per correggere l'impaginazione</summary>
        public const float PageExtraHeight = 15F;

        /// <summary>Larghezza pagina per le stampe</summary>
        public const float PageWidth = 226;

        /// <summary>Altezza pagina per le stampe</summary>
        public const float PageHeight = 1400;

        /// <summary>Opzioni di default per la generazione della stampa</summary>
        public static readonly InterventoReportOptions OptionsDefault = new InterventoReportOptions()
        {
            DisplayCodiceArticolo = true,
            DisplayGrigliaRighi = true,
            DisplayCostiDipendenti = true,
            DisplayAcconti = true,
        };

        /// <summary>
        /// With the default statics this is 226 - 3 - 3 = 220 user units. GetReport builds the real
        /// page from the PageWidth constant, not from PageSize, so the measured width and the page
        /// width agree only while PageSize keeps the same width as PageWidth.
        /// </summary>
        public float ContentAvailableWidth => PageSize.GetWidth() - PageMargins.Left - PageMargins.Right;

        /// <summary>
        /// The constructors reject null, but this setter accepts any value after construction, and
        /// GetReportContent reads it without a null check.
        /// </summary>
        public InterventoReportDataSet DataSet { get; set; }

        /// <summary>
        /// Only DisplayCodiceArticolo and DisplayCostiDipendenti are read by the content builder
        /// below.
        /// </summary>
        public InterventoReportOptions Options { get; set; }

        public InterventoMiniReport(InterventoReportDataSet dataSet)
        {
            DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
            // This assigns the shared static OptionsDefault instance itself. Setting a property
            // through this report's Options therefore changes the defaults of every report built
            // with this constructor.
            Options = OptionsDefault;
        }

        /// <summary>
        /// The chained this(dataSet) runs first, so a null dataSet throws before options is
        /// checked. The OptionsDefault assigned there is then replaced.
        /// </summary>
        public InterventoMiniReport(InterventoReportDataSet dataSet, InterventoReportOptions options) : this(dataSet)
        {
            Options = options ?? throw new ArgumentNullException(nameof(options));
        }

        /// <summary>
        /// Returns the finished PDF bytes, or a zero-length array when any step throws, because the
        /// exception is swallowed.
        /// </summary>
        public byte[] GetReport()
        {
            // Stays empty unless the whole try block completes, so callers must treat a
            // zero-length result as failure.
            var document = new byte[] { };

            // Any exception raised while measuring, laying out or writing is caught and discarded,
            // leaving document as the empty array.
            try
            {
                using (var stream = new System.IO.MemoryStream())
                {
                    var pageHeight = PdfDocumentHelper.GetPageHeightByContent(GetReportContent(), ContentAvailableWidth);
                    // Example: measured content of 600 gives a page height of 600 + 5 + 12 + 15 =
                    // 632. The width comes from the PageWidth constant.
                    var allPageSize = new PageSize(PageWidth, pageHeight + PageMargins.Top + PageMargins.Bottom + PageExtraHeight);

                    var writer = new iText.Kernel.Pdf.PdfWriter(stream);
                    var pdf = new iText.Kernel.Pdf.PdfDocument(writer);
                    // The document is created with the computed size, so its first page has the
                    // exact height needed by the content.
                    var doc = new iText.Layout.Document(pdf, allPageSize);

                    // These are the same margins that ContentAvailableWidth subtracts, so the
                    // content width used while measuring matches the width available when laying
                    // out.
                    doc.SetMargins(PageMargins.Top, PageMargins.Right, PageMargins.Bottom, PageMargins.Left);

                    // A second call to GetReportContent builds a new tree with the same content
                    // that was just measured.
                    doc.Add(GetReportContent());

                    // The layout document is closed before the bytes are read, because the PDF
                    // structure is written out only when the document is closed.
                    doc.Close();
                    pdf.Close();
                    writer.Close();

                    // ToArray copies every byte written to the stream, whatever its current
                    // position.
                    document = stream.ToArray();

                    stream.Close();
                }
            }
            catch (Exception)
            {
            }

            return document;
        }

        #region Content
        /// <summary>
        /// Builds the full report as one Div of fixed width. Every call creates new elements, which
        /// is why GetReport can call it twice. The order of the Add calls is the top-to-bottom
        /// order of the printout.
        /// </summary>
        private Div GetReportContent()
        {
            var blockWidth = ContentAvailableWidth;
            var doc = new Div()
                .SetWidth(blockWidth).SetMaxWidth(blockWidth)
                .SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);

            // Company header, built by the shared DocumentoHelper.Mini helper.
            doc.Add(DocumentoHelper.Mini.GetIntestazioneDittaMinimalBlock(DataSet.Ditta, blockWidth));

            doc.Add(GetIntestazioneDocumentoBlock(DataSet, blockWidth));

            doc.Add(ElementsFactory.GetSolidLineSeparator(0.5F, 6, 4));

            doc.Add(GetAnagraficaClienteBlock(DataSet.Intervento, blockWidth));

            doc.Add(ElementsFactory.GetSolidLineSeparator(0.5F, 6, 4));

            // A null Macchina is replaced by an empty RapportoControllo, so the appliance block
            // still prints, with empty fields and a type code of 0.
            doc.Add(GetDatiApparecchioBlock(DataSet.Macchina ?? new RapportoControllo(), blockWidth));

            doc.Add(ElementsFactory.GetSolidLineSeparator(0.5F, 6, 4));

            // The reported anomaly fills the "motivo chiamata" field and deslav fills the work
            // description. Null anomaly and notes become empty strings.
            doc.Add(GetAnnotazioniBlock(DataSet.Intervento.AnomaliaRiscontrata ?? "", DataSet.Intervento.Annotazioni ?? "", DataSet.Intervento.deslav, blockWidth));

            doc.Add(ElementsFactory.GetSolidLineSeparator(0.5F, 6, 4));

            // A null Righi makes the ?. expression null and the comparison false, so the parts
            // table and its spacer are skipped when there are no rows, just as they are for an
            // empty list.
            if (DataSet.Righi?.Count > 0)
            {
                // Each detail row is converted into a DocumentoVenditaRigoLean. Every numeric
                // string is parsed with a fallback of 0, so an empty or unparseable value prints
                // as zero instead of failing.
                doc.Add(DocVenditaHelper.Mini.GetRighiBlock(DataSet.Righi.ToList().ConvertAll(x =>
                {
                    var quantitaDouble = ParseHelper.ParseDoubleOrDefault(x.quantita ?? "", 0D);
                    var prezzoDouble = ParseHelper.ParseDoubleOrDefault(x.Importo ?? "", 0D);
                    var scontoDouble = ParseHelper.ParseDoubleOrDefault(x.Sconto ?? "", 0D);
                    // The discount is clamped to 0..100 and turned into the fraction of the price
                    // that is kept. For example, 10 gives 0.9, 150 gives 0 and -5 gives 1.0.
                    var prezzoScontatoPercent = (100 - Math.Clamp(scontoDouble, 0, 100)) / 100;
                    // A negative quantity counts as 0, so the discounted line amount is never
                    // driven negative by the quantity.
                    quantitaDouble = quantitaDouble < 0 ? 0 : quantitaDouble;
                    // Example: a price of 5, a quantity of 2 and a discount of 10 give 5 * 2 * 0.9
                    // = 9.
                    var prezzoScontata = prezzoDouble * quantitaDouble * prezzoScontatoPercent;

                    // The int casts truncate the parsed doubles, so an IVA of "22.9" becomes 22.
                    var item = new DocumentoVenditaRigoLean
                    {
                        Id = x.Id,
                        Codice = x.ricambio ?? "",
                        Descrizione = x.DESLAV ?? "",
                        UnitaDiMisura = x.UM ?? "",
                        Quantita = quantitaDouble,
                        Prezzo = prezzoDouble,
                        PercentualeSconto = scontoDouble,
                        PrezzoScontato = prezzoScontata,
                        AliquotaIva = (int)ParseHelper.ParseDoubleOrDefault(x.IVA ?? "", 0D),
                        ArticoloId = (int)ParseHelper.ParseDoubleOrDefault(x.IDArticolo ?? "", 0D),
                        CodiceIvaId = (int)ParseHelper.ParseDoubleOrDefault(x.Idiva ?? "", 0D)
                    };
                    return item;
                }), blockWidth, Options.DisplayCodiceArticolo, StringResources.table_title_descrizione_materiali_ricambi_impiegati));

                doc.Add(ElementsFactory.GetEmptySpacerDiv(blockWidth, 4));
            }

            if (Options.DisplayCostiDipendenti)
            {
                // Employee costs are printed only when the option is on and there is at least one
                // employee cost entry.
                if (DataSet.CostiDipendenti?.Any() == true)
                {
                    doc.Add(InterventoReportHelper.GetCostiDipendentiBlock(DataSet.CostiDipendenti, blockWidth));

                    // This spacer is added only together with the employee-cost block, so no gap
                    // is left when that block is skipped.
                    doc.Add(ElementsFactory.GetEmptySpacerDiv(blockWidth, 6));
                }
            }

            // The cost block is added unconditionally, so it shows zeros when the intervention has
            // no charges.
            doc.Add(GetCostiInterventoBlock(DataSet.Intervento, blockWidth));

            doc.Add(ElementsFactory.GetEmptySpacerDiv(blockWidth, 6));

            doc.Add(ElementsFactory.GetSolidLineSeparator(0.5F, 6, 4));

            // TipoIncasso is parsed as an integer code, with 0 passed as the fallback for a
            // missing or non-numeric value.
            doc.Add(InterventoReportHelper.GetStatoPagamentoBlock(Parser.ParseInt32(DataSet.Intervento?.TipoIncasso ?? "", 0), blockWidth));

            doc.Add(ElementsFactory.GetSolidLineSeparator(0.5F, 6, 4));

            doc.Add(InterventoReportHelper.GetStatoImpiantoBlock(DataSet.Intervento, blockWidth));

            doc.Add(ElementsFactory.GetSolidLineSeparator(0.5F, 6, 4));

            // A null Firme is replaced by an empty instance, so the signature properties below are
            // read from that instance.
            var firme = DataSet.Firme ?? new Firme();
            // The Base64 check comes before decoding because Convert.FromBase64String throws
            // FormatException on invalid input. A missing or non-Base64 customer signature becomes
            // an empty byte array.
            var firmaClienteBytes = Base64Helper.IsBase64Encoded(firme.FirmaCliente ?? "") ? Convert.FromBase64String(firme.FirmaCliente) : Array.Empty<byte>();
            // The technician signature follows the same rule: an invalid string becomes an empty
            // array instead of being decoded.
            var firmaTecnicoBytes = Base64Helper.IsBase64Encoded(firme.FirmaTecnico) ? Convert.FromBase64String(firme.FirmaTecnico) : Array.Empty<byte>();

            // The customer signature bytes are used twice, here under the personal data block and
            // again in the signature block below.
            doc.Add(DocumentoHelper.Mini.GetTrattamentoDatiPersonaliBlock(firmaClienteBytes, blockWidth));

            doc.Add(ElementsFactory.GetSolidLineSeparator(0.5F, 6, 4));

            // Receives the technician signature first and the customer signature second.
            doc.Add(DocumentoHelper.Mini.GetFirmaTecnicoFirmaResponsabileImpiantoBlock(firmaTecnicoBytes, firmaClienteBytes, blockWidth));

            // The closing spacer is part of the measured content, so it adds 12 units to the
            // computed page height.
            doc.Add(ElementsFactory.GetEmptySpacerDiv(blockWidth, 12));
            return doc;
        }

        /// <summary>
        /// Builds a single-column table, so each label and each field sits on its own row, in the
        /// order: call reason, notes, work description. The labels and fields are built by
        /// ElementsFactory.
        /// </summary>
        private Table GetAnnotazioniBlock(string motivoChiamata, string annotazioni, string descrizoineLavori, float width)
        {
            // The single column spans the full block width.
            var table = new Table(new float[] { width });

            table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_motivo_chiamata));
            // All three fields are built with the same font size, height, alignment and trailing
            // arguments, so they look the same.
            table.AddCell(ElementsFactory.GetFormFieldCell(motivoChiamata ?? "", 8, 12, TextAlignment.LEFT, null, null, 1, 3));

            // A borderless cell 3 units high, with no margin or padding, works as vertical spacing
            // between the label groups.
            table.AddCell(new Cell().SetBorder(Border.NO_BORDER).SetMargin(0).SetPadding(0).SetHeight(3));

            table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_annotazioni));
            table.AddCell(ElementsFactory.GetFormFieldCell(annotazioni ?? "", 8, 12, TextAlignment.LEFT, null, null, 1, 3));

            table.AddCell(new Cell().SetBorder(Border.NO_BORDER).SetMargin(0).SetPadding(0).SetHeight(3));

            table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_descrizione_lavori_controlli_effettuati));
            table.AddCell(ElementsFactory.GetFormFieldCell(descrizoineLavori ?? "", 8, 12, TextAlignment.LEFT, null, null, 1, 3));

            return table;
        }

        /// <summary>
        /// Builds the cost table for labour, call-out fee and sticker, one row each. The values are
        /// computed from the intervention's amount strings through CalcoloPrezziHelper.
        /// </summary>
        private Table GetCostiInterventoBlock(Interventi intervento, float width)
        {
            // The first column takes what is left after the three fixed columns. At width 220 the
            // columns are 70, 65, 20 and 65, which add up to the block width.
            var tablecolumnsData = new float[] { width - 150, 65, 20, 65 };
            var table = new Table(tablecolumnsData);

            // The four header cells fill the first row: title, imponibile, IVA and importo.
            table.AddHeaderCell(new Cell().Add(new Paragraph(StringResources.table_title_costi_intervento)).SetTextAlignment(TextAlignment.LEFT).SetBold().SetFontSize(8).SetHeight(12));
            table.AddHeaderCell(new Cell().Add(new Paragraph(StringResources.column_header_imponibile)).SetTextAlignment(TextAlignment.CENTER).SetBold().SetFontSize(8).SetHeight(12));
            table.AddHeaderCell(new Cell().Add(new Paragraph(StringResources.column_header_iva)).SetTextAlignment(TextAlignment.CENTER).SetBold().SetFontSize(8).SetHeight(12));
            table.AddHeaderCell(new Cell().Add(new Paragraph(StringResources.column_header_importo)).SetTextAlignment(TextAlignment.CENTER).SetBold().SetFontSize(8).SetHeight(12));

            //Calcolo costi intervento
            var aliquotaIva = ParseHelper.ParseDoubleOrDefault(intervento.IVA ?? "", 0);
            // Rate of 0, used only for the sticker. Labour and the call-out fee use the
            // intervention's IVA rate.
            var aliquotaMano = 0;
            // A null or unparseable ImportoLavoro counts as 0.
            var importoManodopera = ParseHelper.ParseDoubleOrDefault(intervento.ImportoLavoro ?? "", 0);
            // The three charges call CalcolaPrezzo and CalcolaIva with the same argument pattern.
            // Only the amount and the rate differ between them.
            var imponibileManodopera = CalcoloPrezziHelper.CalcolaPrezzo(importoManodopera, 1, aliquotaIva, 0, true, 2);
            var ivaManodopera = CalcoloPrezziHelper.CalcolaIva(importoManodopera, 1, aliquotaIva, 0, true, 2);
            var importoChiamata = ParseHelper.ParseDoubleOrDefault(intervento.Importochiamata ?? "", 0);
            var imponibileChiamata = CalcoloPrezziHelper.CalcolaPrezzo(importoChiamata, 1, aliquotaIva, 0, true, 2);
            var ivaChiamata = CalcoloPrezziHelper.CalcolaIva(importoChiamata, 1, aliquotaIva, 0, true, 2);
            var importoBollino = ParseHelper.ParseDoubleOrDefault(intervento.ImportoBollino ?? "", 0);
            // The sticker is priced with aliquotaMano, so its rate column shows 0, whatever the
            // intervention's IVA.
            var imponibileBollino = CalcoloPrezziHelper.CalcolaPrezzo(importoBollino, 1, aliquotaMano, 0, true, 2);
            var ivaBollino = CalcoloPrezziHelper.CalcolaIva(importoBollino, 1, aliquotaMano, 0, true, 2);

            //Imponibile e totali
            
            var rowManoperaImponibile = Math.Round((imponibileManodopera + imponibileChiamata + imponibileBollino), 2, MidpointRounding.AwayFromZero);

            //Righe Tabellari
            table.AddCell(new Cell().Add(new Paragraph(StringResources.field_label_manodopera)).SetTextAlignment(TextAlignment.LEFT).SetFontSize(8).SetHeight(12));
            // The second column prints the amount as parsed and the fourth prints the
            // CalcolaPrezzo result. Both use the "N" format with DoubleFormatInfoDefault, which
            // takes its separators and decimal digits from that provider.
            table.AddCell(new Cell().Add(new Paragraph(string.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", importoManodopera))).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetHeight(12));
            // The rate is printed by plain interpolation, so 22 prints as "22", without decimals
            // or a percent sign.
            table.AddCell(new Cell().Add(new Paragraph($"{aliquotaIva}")).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetHeight(12));
            table.AddCell(new Cell().Add(new Paragraph(string.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", imponibileManodopera))).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetHeight(12));

            table.AddCell(new Cell().Add(new Paragraph(StringResources.field_label_diritto_di_chiamata)).SetTextAlignment(TextAlignment.LEFT).SetFontSize(8).SetHeight(12));
            table.AddCell(new Cell().Add(new Paragraph(string.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", importoChiamata))).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetHeight(12));
            table.AddCell(new Cell().Add(new Paragraph($"{aliquotaIva}")).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetHeight(12));
            table.AddCell(new Cell().Add(new Paragraph(string.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", imponibileChiamata))).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetHeight(12));

            table.AddCell(new Cell().Add(new Paragraph(StringResources.field_label_bollino)).SetTextAlignment(TextAlignment.LEFT).SetFontSize(8).SetHeight(12));
            table.AddCell(new Cell().Add(new Paragraph(string.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", importoBollino))).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetHeight(12));
            // The sticker row always prints 0 as its rate, because aliquotaMano is fixed at 0.
            table.AddCell(new Cell().Add(new Paragraph($"{aliquotaMano}")).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetHeight(12));
            table.AddCell(new Cell().Add(new Paragraph(string.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", imponibileBollino))).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetHeight(12));

            return table;
        }

        /// <summary>
        /// Builds the totals table with three columns (label, value, currency symbol) for taxable
        /// amount, IVA, total, down payment and net amount due. It combines the intervention's
        /// three charges with the totals of the detail rows.
        /// </summary>
        private Table GetTotaliBlock(Interventi intervento, IEnumerable<InterventiDettagli> righi, float width)
        {
            // At width 220 the columns are 110, 110 and 10.
            var tablecolumnsData = new float[] { width / 2F, width / 2F, 10 };
            var table = new Table(tablecolumnsData);

            // IVA and the other amount strings are parsed here without the ?? "" used in
            // GetCostiInterventoBlock.
            double aliquotaIva = ParseHelper.ParseDoubleOrDefault(intervento.IVA, 0);
            int aliquotaMano = 0;

            double importoManodopera = ParseHelper.ParseDoubleOrDefault(intervento.ImportoLavoro, 0);
            var imponibileManodopera = CalcoloPrezziHelper.CalcolaPrezzo(importoManodopera, 1, aliquotaIva, 0, true, 2);
            var ivaManodopera = CalcoloPrezziHelper.CalcolaIva(importoManodopera, 1, aliquotaIva, 0, true, 2);

            double importoChiamata = ParseHelper.ParseDoubleOrDefault(intervento.Importochiamata, 0);
            var imponibileChiamata = CalcoloPrezziHelper.CalcolaPrezzo(importoChiamata, 1, aliquotaIva, 0, true, 2);
            var ivaChiamata = CalcoloPrezziHelper.CalcolaIva(importoChiamata, 1, aliquotaIva, 0, true, 2);

            double importoBollino = ParseHelper.ParseDoubleOrDefault(intervento.ImportoBollino, 0);
            var imponibileBollino = CalcoloPrezziHelper.CalcolaPrezzo(importoBollino, 1, aliquotaMano, 0, true, 2);
            var ivaBollino = CalcoloPrezziHelper.CalcolaIva(importoBollino, 1, aliquotaMano, 0, true, 2);

            // The row totals come from static helpers on Interventi: taxable amount, IVA-inclusive
            // total and IVA. Each gets the same true and 2 arguments.
            var imponibileRighi = Interventi.CalcolaTotaleRighi(righi, true, 2);
            var totaleRighi = Interventi.CalcolaTotaleRighiIvaInclusa(righi, true, 2);
            var ivaRighi = Interventi.CalcolaTotaleIvaRighi(righi, true, 2);

            // A missing or unparseable down payment counts as 0, so the net amount then equals the
            // total.
            double acconto = ParseHelper.ParseDoubleOrDefault(intervento.Acconto, 0);

            // Taxable total: the three charges as parsed plus the taxable total of the rows,
            // rounded half away from zero to 2 decimals, so 0.125 becomes 0.13.
            var rowManoperaImponibile = Math.Round((importoManodopera + importoChiamata + importoBollino + imponibileRighi), 2, MidpointRounding.AwayFromZero);
            // IVA total: the rows' IVA plus the IVA that CalcolaIva computed for each of the three
            // charges.
            var rowManoperaIva = Math.Round((ivaRighi + ivaManodopera + ivaChiamata + ivaBollino), 2, MidpointRounding.AwayFromZero);
            // Grand total: the CalcolaPrezzo results of the three charges plus the IVA-inclusive
            // total of the rows.
            var rowManoperaTotale = Math.Round((imponibileManodopera + imponibileChiamata + imponibileBollino + totaleRighi), 2, MidpointRounding.AwayFromZero);
            // Net due is the total minus the down payment. For example, 122.00 - 50.00 gives
            // 72.00.
            var rowManoperaNetto = Math.Round((rowManoperaTotale - acconto), 2, MidpointRounding.AwayFromZero);
            //Totali
            table.AddCell(new Cell().Add(new Paragraph(StringResources.field_label_totale_imponibile)).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetHeight(12).SetBold().SetBorder(Border.NO_BORDER));
            // Label cells have no border, while value and symbol cells get a dotted bottom rule,
            // so each figure appears on an underlined line.
            table.AddCell(new Cell().Add(new Paragraph(string.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", (rowManoperaImponibile)))).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetHeight(12).SetBorder(Border.NO_BORDER).SetBorderBottom(new DottedBorder(0.5F)));
            table.AddCell(new Cell().Add(new Paragraph(StringResources.simbolo_euro)).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetHeight(12).SetBorder(Border.NO_BORDER).SetBorderBottom(new DottedBorder(0.5F)));

            table.AddCell(new Cell().Add(new Paragraph(StringResources.field_label_totale_iva)).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetHeight(12).SetBold().SetBorder(Border.NO_BORDER));
            table.AddCell(new Cell().Add(new Paragraph(string.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", (rowManoperaIva)))).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetHeight(12).SetBorder(Border.NO_BORDER).SetBorderBottom(new DottedBorder(0.5F)));
            table.AddCell(new Cell().Add(new Paragraph(StringResources.simbolo_euro)).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetHeight(12).SetBorder(Border.NO_BORDER).SetBorderBottom(new DottedBorder(0.5F)));

            // The total row uses font size 10 and height 14 instead of 8 and 12 to stand out. The
            // net-due row below uses the same emphasis.
            table.AddCell(new Cell().Add(new Paragraph(StringResources.field_label_totale)).SetTextAlignment(TextAlignment.CENTER).SetFontSize(10).SetHeight(14).SetBold().SetBorder(Border.NO_BORDER));
            table.AddCell(new Cell().Add(new Paragraph(string.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", (rowManoperaTotale)))).SetTextAlignment(TextAlignment.CENTER).SetFontSize(10).SetHeight(14).SetBold().SetBorder(Border.NO_BORDER).SetBorderBottom(new DottedBorder(0.5F)));
            table.AddCell(new Cell().Add(new Paragraph(StringResources.simbolo_euro)).SetTextAlignment(TextAlignment.CENTER).SetFontSize(10).SetHeight(14).SetBold().SetBorder(Border.NO_BORDER).SetBorderBottom(new DottedBorder(0.5F)));

            //Acconti
            table.AddCell(new Cell().Add(new Paragraph(StringResources.field_label_acconto)).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetHeight(12).SetBold().SetBorder(Border.NO_BORDER));
            table.AddCell(new Cell().Add(new Paragraph(string.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", (acconto)))).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetHeight(12).SetBorder(Border.NO_BORDER).SetBorderBottom(new DottedBorder(0.5F)));
            table.AddCell(new Cell().Add(new Paragraph(StringResources.simbolo_euro)).SetTextAlignment(TextAlignment.CENTER).SetFontSize(8).SetHeight(12).SetBorder(Border.NO_BORDER).SetBorderBottom(new DottedBorder(0.5F)));

            table.AddCell(new Cell().Add(new Paragraph(StringResources.field_label_netto_a_pagare)).SetTextAlignment(TextAlignment.CENTER).SetFontSize(10).SetHeight(14).SetBold().SetBorder(Border.NO_BORDER));
            table.AddCell(new Cell().Add(new Paragraph(string.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", (rowManoperaNetto)))).SetTextAlignment(TextAlignment.CENTER).SetFontSize(10).SetHeight(14).SetBold().SetBorder(Border.NO_BORDER).SetBorderBottom(new DottedBorder(0.5F)));
            table.AddCell(new Cell().Add(new Paragraph(StringResources.simbolo_euro)).SetTextAlignment(TextAlignment.CENTER).SetFontSize(10).SetHeight(14).SetBold().SetBorder(Border.NO_BORDER).SetBorderBottom(new DottedBorder(0.5F)));

            return table;
        }

        /// <summary>
        /// Builds the appliance section: type checkboxes, a row for the "other" type,
        /// identification fields, the tipology, and the draught choice for thermal units only. The
        /// labels and values depend on the type code.
        /// </summary>
        private Div GetDatiApparecchioBlock(RapportoControllo macchina, float width)
        {
            var doc = new Div()
                .SetWidth(width).SetMaxWidth(width)
                .SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);

            // Fixed widths that add up to 220, independent of the width parameter.
            var tableIniziale = new Table(new float[] { 55, 10, 35, 10, 60, 10, 40 });
            tableIniziale.SetMargin(0);
            tableIniziale.SetPadding(0);
            tableIniziale.SetBorder(Border.NO_BORDER);

            // Three codes are parsed as integers with a fallback of 0: the appliance type from
            // TipoManutenzione, the group from GruppoTermico and the generator technology from
            // condensazione.
            var tipoMacchina = Parser.ParseInt32((macchina.TipoManutenzione ?? ""), 0);
            var tiraggio = Parser.ParseInt32((macchina.GruppoTermico ?? ""), 0);
            var condensazione = Parser.ParseInt32((macchina.condensazione ?? ""), 0);

            tableIniziale.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_apparecchio));

            // Each checkbox is checked only when the type code equals its enum value. A code that
            // matches none of these values, such as the 0 from an empty RapportoControllo, leaves
            // every box unchecked.
            tableIniziale.AddCell(new Cell().Add(tipoMacchina == (int)MacchinaTipoValues.Termico ? ElementsFactory.GetCheckBoxCheckedImage() : ElementsFactory.GetCheckBoxUncheckedImage()).SetTextAlignment(TextAlignment.LEFT).SetHeight(12).SetBorder(Border.NO_BORDER));
            tableIniziale.AddCell(new Cell().Add(new Paragraph(StringResources.field_option_label_tipo_apparecchio_termico)).SetTextAlignment(TextAlignment.LEFT).SetFontSize(8).SetHeight(12).SetBorder(Border.NO_BORDER));
            tableIniziale.AddCell(new Cell().Add(tipoMacchina == (int)MacchinaTipoValues.Clima ? ElementsFactory.GetCheckBoxCheckedImage() : ElementsFactory.GetCheckBoxUncheckedImage()).SetTextAlignment(TextAlignment.LEFT).SetHeight(12).SetBorder(Border.NO_BORDER));
            tableIniziale.AddCell(new Cell().Add(new Paragraph(StringResources.field_option_label_clima_refrig)).SetTextAlignment(TextAlignment.LEFT).SetFontSize(8).SetHeight(12).SetBorder(Border.NO_BORDER));
            tableIniziale.AddCell(new Cell().Add(tipoMacchina == (int)MacchinaTipoValues.ImpiantoGenerico ? ElementsFactory.GetCheckBoxCheckedImage() : ElementsFactory.GetCheckBoxUncheckedImage()).SetTextAlignment(TextAlignment.LEFT).SetHeight(12).SetBorder(Border.NO_BORDER));
            tableIniziale.AddCell(new Cell().Add(new Paragraph(StringResources.field_option_label_tipo_apparecchio_impianto)).SetTextAlignment(TextAlignment.LEFT).SetFontSize(8).SetHeight(12).SetBorder(Border.NO_BORDER));

            doc.Add(tableIniziale);

            // The Scambiatori type is shown as the "altro" option, with the exchanger label
            // written in the field next to it. Other types leave that field empty. The widths are
            // 10 + 20 + 190 = 220.
            tableIniziale = new Table(new float[] { 10, 20, 190 });
            tableIniziale.AddCell(new Cell().Add(tipoMacchina == (int)MacchinaTipoValues.Scambiatori ? ElementsFactory.GetCheckBoxCheckedImage() : ElementsFactory.GetCheckBoxUncheckedImage()).SetTextAlignment(TextAlignment.LEFT).SetHeight(12).SetBorder(Border.NO_BORDER));
            tableIniziale.AddCell(new Cell().Add(new Paragraph(StringResources.field_option_label_tipo_apparecchio_altro)).SetTextAlignment(TextAlignment.LEFT).SetFontSize(8).SetHeight(12).SetBorder(Border.NO_BORDER));
            tableIniziale.AddCell(ElementsFactory.GetFormFieldCell(tipoMacchina == (int)MacchinaTipoValues.Scambiatori ? StringResources.field_option_label_tipo_apparecchio_scambiatore : ""));

            doc.Add(tableIniziale);

            // Two columns, 70 and width - 70 (150 at width 220), so each label/field pair takes a
            // full row.
            tableIniziale = new Table(new float[] { 70, width - 70 });
            tableIniziale.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_targa_impianto, textAlignment: TextAlignment.CENTER));
            tableIniziale.AddCell(ElementsFactory.GetFormFieldCell(macchina.Targa ?? ""));
            tableIniziale.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_codice_impianto, textAlignment: TextAlignment.CENTER));
            tableIniziale.AddCell(ElementsFactory.GetFormFieldCell(macchina.CodiceCliente ?? ""));

            tableIniziale.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_costruttore, textAlignment: TextAlignment.CENTER));
            tableIniziale.AddCell(ElementsFactory.GetFormFieldCell(macchina.Marca ?? ""));
            tableIniziale.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_modello, textAlignment: TextAlignment.CENTER));
            tableIniziale.AddCell(ElementsFactory.GetFormFieldCell(macchina.Modello ?? ""));

            tableIniziale.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_matricola, textAlignment: TextAlignment.CENTER));
            tableIniziale.AddCell(ElementsFactory.GetFormFieldCell(macchina.Matricola ?? ""));
            tableIniziale.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_anno_costruzione, textAlignment: TextAlignment.CENTER));
            tableIniziale.AddCell(ElementsFactory.GetFormFieldCell(macchina.Anno ?? ""));

            // For Clima the labels switch to refrigeration power and refrigerant. The values are
            // still read from PotTermUtile and DESC_COMB for every type.
            tableIniziale.AddCell(ElementsFactory.GetFormLabelCell(tipoMacchina == (int)MacchinaTipoValues.Clima ? StringResources.field_label_pot_refr_kw : StringResources.field_label_pot_term_kw, textAlignment: TextAlignment.CENTER));
            tableIniziale.AddCell(ElementsFactory.GetFormFieldCell(macchina.PotTermUtile ?? ""));
            tableIniziale.AddCell(ElementsFactory.GetFormLabelCell(tipoMacchina == (int)MacchinaTipoValues.Clima ? StringResources.field_label_refrigerante : StringResources.field_label_combustibile, textAlignment: TextAlignment.CENTER));
            tableIniziale.AddCell(ElementsFactory.GetFormFieldCell(macchina.DESC_COMB ?? ""));

            tableIniziale.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_data_installazione, textAlignment: TextAlignment.CENTER));
            tableIniziale.AddCell(ElementsFactory.GetFormFieldCell(macchina.DataInstallazione ?? ""));
            tableIniziale.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_ubicazione, textAlignment: TextAlignment.CENTER));
            tableIniziale.AddCell(ElementsFactory.GetFormFieldCell(macchina.LocaleInstallazione ?? ""));

            // Stays empty for every type code other than Termico and Clima.
            var tipologiaMacchina = "";
            
            // For Termico, the group code decides which technology enum the condensazione code is
            // matched against. For Clima, the tipology is the free text in RFISPROVA.
            switch(tipoMacchina)
            {
                case (int)MacchinaTipoValues.Termico:
                    //Biomassa 
                    if (tiraggio == (int)MacchinaTipoGruppoValues.TermicoBiomassa)
                    {
                        // Biomass group: for example, a condensazione code equal to
                        // BiomassaTecnologiaGeneratoreValues.Condensazione prints that value's
                        // display name.
                        switch (condensazione)
                        {
                            // Each stored code shows its own display name. Codes that match
                            // no case leave the tipology empty.
                            case (int)BiomassaTecnologiaGeneratoreValues.Altro:
                                tipologiaMacchina = ReflectionHelper.DataAnnotations.GetEnumDisplayName(BiomassaTecnologiaGeneratoreValues.Altro);
                                break;
                            case (int)BiomassaTecnologiaGeneratoreValues.Tradizionale:
                                tipologiaMacchina = ReflectionHelper.DataAnnotations.GetEnumDisplayName(BiomassaTecnologiaGeneratoreValues.Tradizionale);
                                break;
                            case (int)BiomassaTecnologiaGeneratoreValues.Condensazione:
                                tipologiaMacchina = ReflectionHelper.DataAnnotations.GetEnumDisplayName(BiomassaTecnologiaGeneratoreValues.Condensazione);
                                break;
                            default:
                                tipologiaMacchina = "";
                                break;
                        }
                    }
                    else
                    {
                        // Every other thermal group uses the TermicoTecnologiaGeneratoreValues
                        // codes. An unmatched code prints an empty tipology.
                        switch (condensazione)
                        {
                            case (int)TermicoTecnologiaGeneratoreValues.BassaTemperatura:
                                tipologiaMacchina = ReflectionHelper.DataAnnotations.GetEnumDisplayName(TermicoTecnologiaGeneratoreValues.BassaTemperatura);
                                break;
                            case (int)TermicoTecnologiaGeneratoreValues.CameraStagna:
                                tipologiaMacchina = ReflectionHelper.DataAnnotations.GetEnumDisplayName(TermicoTecnologiaGeneratoreValues.CameraStagna);
                                break;
                            case (int)TermicoTecnologiaGeneratoreValues.CameraAperta:
                                tipologiaMacchina = ReflectionHelper.DataAnnotations.GetEnumDisplayName(TermicoTecnologiaGeneratoreValues.CameraAperta);
                                break;
                            case (int)TermicoTecnologiaGeneratoreValues.Condensazione:
                                tipologiaMacchina = ReflectionHelper.DataAnnotations.GetEnumDisplayName(TermicoTecnologiaGeneratoreValues.Condensazione);
                                break;
                            default:
                                tipologiaMacchina = "";
                                break;
                        }
                    }
                    
                    
                    break;

                case (int)MacchinaTipoValues.Clima:
                    // A null RFISPROVA prints as empty.
                    tipologiaMacchina = macchina.RFISPROVA ?? "";
                    break;
            }
            // The tipology row is added for every type, so it shows an empty field when nothing
            // matched.
            tableIniziale.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_tipologia, textAlignment: TextAlignment.CENTER));
            tableIniziale.AddCell(ElementsFactory.GetFormFieldCell(tipologiaMacchina ?? ""));

            // The draught row exists only for Termico. For other types the table ends after the
            // tipology row.
            if (tipoMacchina == (int)MacchinaTipoValues.Termico)
            {
                tableIniziale.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_tiraggio, textAlignment: TextAlignment.CENTER));

                // Only the exact string "1" means natural draught. Anything else, including null,
                // "0" or " 1", checks the forced option, so exactly one of the two boxes is
                // checked.
                var tiraggioNaturale = ((macchina.tiraggioNat ?? "") == "1");
                
                // 10 + 65 + 10 + 65 = 150, which matches the second column of the outer table at
                // width 220.
                var radioTable = new Table(new float[] { 10, 65, 10, 65 });
                
                radioTable.AddCell(new Cell().Add((tiraggioNaturale ? ElementsFactory.GetCheckBoxCheckedImage() : ElementsFactory.GetCheckBoxUncheckedImage())).SetTextAlignment(TextAlignment.LEFT).SetFontSize(8).SetHeight(12).SetBorder(Border.NO_BORDER));
                radioTable.AddCell(new Cell().Add(new Paragraph(StringResources.field_option_label_tiraggio_naturale)).SetTextAlignment(TextAlignment.LEFT).SetFontSize(8).SetHeight(12).SetBorder(Border.NO_BORDER));
                radioTable.AddCell(new Cell().Add((!tiraggioNaturale ? ElementsFactory.GetCheckBoxCheckedImage() : ElementsFactory.GetCheckBoxUncheckedImage())).SetTextAlignment(TextAlignment.LEFT).SetFontSize(8).SetHeight(12).SetBorder(Border.NO_BORDER));
                radioTable.AddCell(new Cell().Add(new Paragraph(StringResources.field_option_label_tiraggio_forzato)).SetTextAlignment(TextAlignment.LEFT).SetFontSize(8).SetHeight(12).SetBorder(Border.NO_BORDER));
                
                // The nested table is wrapped in a borderless cell with no margin or padding, so
                // it lines up with the other field cells.
                tableIniziale.AddCell(new Cell().Add(radioTable).SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER));
            }
            doc.Add(tableIniziale);

            //Ritorna output
            return doc;
        }

        /// <summary>
        /// Builds the customer block as five stacked tables: name and address,
        /// postcode/town/province, stairway/floor/unit, tax code and VAT number, and phone numbers.
        /// Each field prints empty when its value is null.
        /// </summary>
        private Div GetAnagraficaClienteBlock(Interventi intervento, float width)
        {
            var doc = new Div()
                .SetWidth(width).SetMaxWidth(width)
                .SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);

            //Utente ed indirizzo
            var table = new Table(new float[] { 35, width - 35 });
            // The label column is 35 wide and the value column takes width - 35, which is 185 at
            // width 220.
            table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_utente));
            table.AddCell(ElementsFactory.GetFormFieldCell(intervento?.AnagraficaCliente ?? ""));
            table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_indirizzo));
            // The street and house number are combined by FormatHelper.FormatViaNumeroCivico.
            table.AddCell(ElementsFactory.GetFormFieldCell(FormatHelper.FormatViaNumeroCivico(intervento?.AnagraficaIndirizzo, intervento?.numero)));

            doc.Add(table);

            //CAP, Localita, Provincia
            table = new Table(new float[] { 20, 30, 20, width - 105, 15, 20 });
            // The town column takes width - 105, so at width 220 the columns are 20, 30, 20, 115,
            // 15 and 20, which add up to 220.
            table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_cap));
            table.AddCell(ElementsFactory.GetFormFieldCell(intervento?.AnagraficaCap ?? ""));
            table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_citta));
            table.AddCell(ElementsFactory.GetFormFieldCell(intervento?.AnagraficaComune ?? ""));
            table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_pr));
            table.AddCell(ElementsFactory.GetFormFieldCell(intervento.AnagraficaProvincia ?? ""));
            doc.Add(table);

            //Scala, Piano, Interno
            var moduleWidth = (width - 60) / 3F;
            // Example: (220 - 60) / 3 = 53.33 per value column, plus three 20-wide label columns,
            // gives 220.
            table = new Table(new float[] { 20, moduleWidth, 20, moduleWidth, 20, moduleWidth });
            table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_scala));
            table.AddCell(ElementsFactory.GetFormFieldCell(intervento?.Scala ?? ""));
            table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_piano));
            table.AddCell(ElementsFactory.GetFormFieldCell(intervento?.Piano ?? ""));
            table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_interno));
            table.AddCell(ElementsFactory.GetFormFieldCell(intervento?.Interno ?? ""));
            doc.Add(table);

            //Cod Fis 2 colonne
            moduleWidth = (width - 55) / 2F;
            // Example: (220 - 55) / 2 = 82.5 per value column, and 25 + 82.5 + 30 + 82.5 = 220.
            table = new Table(new float[] { 25, moduleWidth, 30, moduleWidth });
            table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_cf));
            table.AddCell(ElementsFactory.GetFormFieldCell(intervento?.AnagraficaCodiceFiscale ?? ""));
            table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_p_iva));
            table.AddCell(ElementsFactory.GetFormFieldCell(intervento?.AnagraficaPartitaIva ?? ""));
            doc.Add(table);

            //Telefono, Cell 2 colonne
            moduleWidth = (width - 40) / 2F;
            // Example: (220 - 40) / 2 = 90 per value column, next to label columns of 25 and 30.
            table = new Table(new float[] { 25, moduleWidth, 30, moduleWidth });
            table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_tel));
            table.AddCell(ElementsFactory.GetFormFieldCell(intervento?.anagraficaTelefono ?? ""));
            table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_cell));
            table.AddCell(ElementsFactory.GetFormFieldCell(intervento?.anagraficaCellulare ?? ""));
            doc.Add(table);

            //Ritorna output
            return doc;
        }

        /// <summary>
        /// Builds the document header: a bold title, then a four-column table of label/value pairs
        /// for number, dates, times, requester and technician.
        /// </summary>
        private Div GetIntestazioneDocumentoBlock(InterventoReportDataSet dataSet, float width)
        {
            // A null data set or Intervento is replaced by an empty Interventi, so the fields
            // below read that instance's values.
            var intervento = dataSet?.Intervento ?? new Interventi();

            var doc = new Div()
                .SetWidth(width).SetMaxWidth(width)
                .SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);

            doc.Add(new Paragraph(StringResources.document_title_rapporto_di_intervento_tecnico)
                .SetTextAlignment(TextAlignment.LEFT).SetBold().SetFontSize(10));

            // At width 220 each value column is (220 - 100) / 2 = 60, so the columns are 50, 60,
            // 50 and 60.
            var moduleWidth = (width - 100) / 2F;
            // Cells fill the four columns left to right, so each pair of AddCell calls takes half
            // a row.
            var col4Table = new Table(new float[] { 50, moduleWidth, 50, moduleWidth });

            col4Table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_numero, textAlignment: TextAlignment.CENTER));
            col4Table.AddCell(ElementsFactory.GetFormFieldCell(intervento.NrRicevuta));

            col4Table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_data, textAlignment: TextAlignment.CENTER));
            col4Table.AddCell(ElementsFactory.GetFormFieldCell(intervento.data));

            col4Table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_ora_prevista, textAlignment: TextAlignment.CENTER));
            col4Table.AddCell(ElementsFactory.GetFormFieldCell(intervento.OraData ?? ""));

            // A blank label cell and an iText Cell(1, 3), which spans three columns, act as
            // spacing after the expected-time pair.
            col4Table.AddCell(new Cell().Add(new Paragraph(" ")).SetBold().SetHeight(12).SetFontSize(8).SetBorder(Border.NO_BORDER));
            col4Table.AddCell(new Cell(1, 3).Add(new Paragraph("")).SetFontSize(8).SetHeight(12).SetBorder(Border.NO_BORDER));

            col4Table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_ora_inizio, textAlignment: TextAlignment.CENTER));
            col4Table.AddCell(ElementsFactory.GetFormFieldCell(intervento.oreI1 ?? ""));

            col4Table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_ora_fine, textAlignment: TextAlignment.CENTER));
            col4Table.AddCell(ElementsFactory.GetFormFieldCell(intervento.oreI2 ?? ""));

            // The requester is the company name of the linked customer. A null data set or Cliente
            // gives an empty string.
            var richiedente = dataSet?.Cliente?.Rag_Soc ?? "";

            col4Table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_richiesto_da, textAlignment: TextAlignment.CENTER));
            col4Table.AddCell(ElementsFactory.GetFormFieldCell(richiedente ?? "", 8, 12, TextAlignment.LEFT, null, null, 1, 3));

            col4Table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_in_data, textAlignment: TextAlignment.CENTER));
            col4Table.AddCell(ElementsFactory.GetFormFieldCell(intervento.dataChiamata ?? ""));

            col4Table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_alle_ore, textAlignment: TextAlignment.CENTER));
            col4Table.AddCell(ElementsFactory.GetFormFieldCell(intervento.OraChiamata ?? ""));

            col4Table.AddCell(ElementsFactory.GetFormLabelCell(StringResources.field_label_tecnico, textAlignment: TextAlignment.CENTER));
            col4Table.AddCell(ElementsFactory.GetFormFieldCell(intervento.Tecnico ?? "", 8, 12, TextAlignment.LEFT, null, null, 1, 3));
            
            // The table is the last element of the header Div, after the title paragraph.
            doc.Add(col4Table);
            return doc;
        }

        #endregion
    }
}
