/*
 * Builds an A4 PDF of a biomass control report and returns it as a byte array, laying the same
 * body out twice. GetReport first measures the header table and widens the top margin by its
 * height. It then lays the body out in a simulation to learn the page count, and only after that
 * registers a start-of-page handler and adds the real body. The handler reads PageCount and the
 * document margins back from the report, so both must be set before content is added; it then
 * draws a numbered header into the reserved top band of every page. The base-class part adds a
 * seven-column table of measured values and short builders for label and field cells.
 */
#nullable enable
using System;
using System.IO;
using App.Garvedor.Domain;
using AlveRen.Domain.SeedWork.Enumerations;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Reports.IText7.Resources;
using AlveRen.GarveDor.Domain.Reports;
using iText.Kernel.Colors;
using iText.Kernel.Events;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Font;
using iText.Layout.Properties;
using iText.Layout.Renderer;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public class RctBiomassaCompletoA4Report : RctA4ReportBase
    {
        public static PageSize PageSize = PageSize.A4;
        /// <summary>
        /// These are the base 15 pt margins; the top one is only a starting value, because
        /// EffectiveMargins copies them and grows its top by the header height.
        /// </summary>
        public static PageMargins PageMargins = new()
        {
            Top = 15f,
            Right = 15f,
            Bottom = 15f,
            Left = 15f
        };

        /// <summary>
        /// Copied from the static PageMargins when the instance is created, so later changes to the
        /// static field do not reach an existing report; GetReport raises Top on this instance and
        /// the increase stays.
        /// </summary>
        public PageMargins EffectiveMargins { get; protected set; } = new()
        {
            Top = PageMargins.Top,
            Right = PageMargins.Right,
            Bottom = PageMargins.Bottom,
            Left = PageMargins.Left
        };

        /// <summary>
        /// Width between the left and right margins, e.g. 595 − 15 − 15 = 565 pt on A4; every
        /// content block is built with this width.
        /// </summary>
        public float ContentAvailableWidth
        {
            get => PageSize.GetWidth() - EffectiveMargins.Left - EffectiveMargins.Right;
        }

        /// <summary>
        /// Uses the effective top margin, so the value drops by the header height once GetReport
        /// has run.
        /// </summary>
        public float ContentAvailableHeight
        {
            get => PageSize.GetHeight() - EffectiveMargins.Top - EffectiveMargins.Bottom;
        }

        /// <summary>
        /// Total pages found by the layout simulation; the page handler prints it in every header,
        /// so it must be set before the body is added.
        /// </summary>
        public int PageCount { get; protected set; }

        public RapportoControlloReportDataSet DataSet { get; set; }

        public RctBiomassaCompletoA4Report(RapportoControlloReportDataSet dataSet)
        {
            // A null data set is rejected here because every content block and the header read
            // from it.
            DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }

        /// <summary>
        /// Genera il report
        /// </summary>
        /// <returns></returns>
        public byte[] GetReport()
        {
            // On every run that completes, this is overwritten inside the using block, so callers
            // get the rendered bytes and never this empty array.
            byte[] pdfBytes = Array.Empty<byte>();

            using (var pdfMemoryStream = new MemoryStream())
            {
                var pdfWriter = new PdfWriter(pdfMemoryStream);
                var pdfDocument = new PdfDocument(pdfWriter);
                // The Document starts with default margins; the real ones are applied only after
                // the header template has been measured, and the simulation, handler and real body
                // all follow in that order.
                var document = new Document(pdfDocument, PageSize);

                // Carica l'Header del documento per poter poi effettuare i calcoli delle Pagine
                var pageHeaderTemplate = GetHeaderTable();

                // Aumenta il margine superiore del documento per concedere spazio all'Header
                EffectiveMargins.Top += RenderHelper.GetRenderedHeight(pageHeaderTemplate, new DocumentRenderer(document), PageSize);
                // Ora che l'header è stato caricato può impostare effettivamente il margine superiore
                document.SetMargins(EffectiveMargins.Top, EffectiveMargins.Right, EffectiveMargins.Bottom, EffectiveMargins.Left);

                // Dopo aver impostato i margini, effettua una simulazione ed ottiene il numero di pagine necessarie per il Report
                PageCount = PdfDocumentHelper.GetPageCount(PageSize, EffectiveMargins, GetReportContent());

                // Aggiunge l'evento di Pagina che determinerà stile e contenuto delle pagine durante la stampa del report
                pdfDocument.AddEventHandler(PdfDocumentEvent.START_PAGE, new PageStartEventHandler(document, this));


                // Genera il contenuto del documento Adesso che il numero delle pagine è stato determinato
                document.Add(GetReportContent());
                // Closing the Document flushes the layout and finishes the PDF;
                // MemoryStream.ToArray still returns the written bytes after the stream has been
                // closed.
                document.Close();
                pdfDocument.Close();
                pdfWriter.Close();
                pdfBytes = pdfMemoryStream.ToArray();
                pdfMemoryStream.Close();
            }

            return pdfBytes;
        }

        /// <summary>
        /// Paints the header on each page as it starts. Its counter starts at 1 and goes up by one
        /// for each START_PAGE event, so the numbers follow the order in which pages are created.
        /// </summary>
        private class PageStartEventHandler : IEventHandler
        {
            protected Document document;
            protected RctBiomassaCompletoA4Report reportInstance;
            protected int currentPage = 1;

            public PageStartEventHandler(Document document, RctBiomassaCompletoA4Report reportInstance)
            {
                this.document = document;
                this.reportInstance = reportInstance;
            }

            public void HandleEvent(Event currentEvent)
            {
                // The handler is registered only for START_PAGE on a PdfDocument, so the event can
                // be cast to PdfDocumentEvent.
                var docEvent = (PdfDocumentEvent)currentEvent;
                var pdfDoc = docEvent.GetDocument();
                var page = docEvent.GetPage();

                // Page Header
                var pdfCanvas = new PdfCanvas(page.NewContentStreamBefore(), page.GetResources(), pdfDoc);
                // The default page size is the A4 size passed to the Document constructor, so the
                // header geometry matches the body pages.
                var mediaBox = pdfDoc.GetDefaultPageSize();
                // The header is rendered again with the real page number and the simulated total,
                // and measured again; it has to stay within the band reserved by the page-1-of-1
                // template, or it would reach into the body.
                var headerTable = reportInstance.GetHeaderTable(currentPage, reportInstance.PageCount);
                var headerHeight = RenderHelper.GetRenderedHeight(headerTable, new DocumentRenderer(document), PageSize.A4);

                var headerWidth = mediaBox.GetWidth() - document.GetRightMargin() - document.GetLeftMargin();
                var headerXPosition = mediaBox.GetX() + document.GetLeftMargin();
                // This y is the bottom edge of the header box. With a 60 pt header the top margin
                // is 75, so y = 842 − 75 = 767 and the box spans 767 to 827, leaving the base 15
                // pt above it.
                var headerYPosition = mediaBox.GetTop() - document.GetTopMargin();

                var actualHeaderArea = new Rectangle(headerXPosition, headerYPosition, headerWidth, headerHeight);

                // The header is written to a content stream placed before the page's own stream,
                // so it is painted underneath the body; closing the Canvas finishes drawing it on
                // this page.
                new Canvas(pdfCanvas, actualHeaderArea)
                    .Add(headerTable)
                    .Close();

                // Advanced only after drawing, so the first page shows 1 and the next event gets
                // 2.
                currentPage++;
            }
        }

        /// <summary>
        /// Effettua il Render dell'Header del documento
        /// </summary>
        /// <param name="currentPage"></param>
        /// <param name="pageCount"></param>
        /// <returns></returns>
        private Table GetHeaderTable(int currentPage = 1, int pageCount = 1)
        {
            // With the defaults of page 1 of 1 this serves the margin measurement, where only the
            // height matters; the RctBiomassa tipo value selects which variant of the shared
            // header is built.
            return GetHeaderTable(RapportoControlloTipoValues.RctBiomassa.Value, DataSet, currentPage, pageCount, ContentAvailableWidth);
        }

        /// <summary>
        /// Effettua il render del contenuto principale del report
        /// </summary>
        /// <returns></returns>
        private Div GetReportContent()
        {
            // Each call builds a fresh element tree, which lets GetReport give one tree to the
            // page-count simulation and a separate one to the real document.
            var divContenutoPrincipale = new Div()
                .SetWidth(ContentAvailableWidth)
                .SetMaxWidth(ContentAvailableWidth)
                .SetMargin(0).SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // Sezione A Dati indentificativi
            divContenutoPrincipale.Add(GetSezioneHeader("A", StringResources.fieldset_label_dati_identificativi, ContentAvailableWidth));
            divContenutoPrincipale.Add(GetDatiIdentificativiBlock(DataSet, ContentAvailableWidth));
            // A 2 pt empty spacer separates each section from the next one, here and below.
            divContenutoPrincipale.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2f));

            // Sezione B Documentazione Tecnica
            divContenutoPrincipale.Add(GetSezioneHeader("B", StringResources.fieldset_label_documentazione_tecnica_a_corredo, ContentAvailableWidth));
            divContenutoPrincipale.Add(GetDocumentazioneTecnicaBlock(DataSet, ContentAvailableWidth));
            divContenutoPrincipale.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2f));

            // Sezione C Trattamento dell'acqua
            divContenutoPrincipale.Add(GetSezioneHeader("C", StringResources.fieldset_label_trattamento_dell_acqua, ContentAvailableWidth));
            divContenutoPrincipale.Add(GetTrattamentoAcquaBlock(DataSet, ContentAvailableWidth));
            divContenutoPrincipale.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2f));

            // Sezione D Controllo dell'impianto
            divContenutoPrincipale.Add(GetSezioneHeader("D", StringResources.fieldset_label_controllo_dell_impianto, ContentAvailableWidth));
            divContenutoPrincipale.Add(GetControlloImpiantoTermicoBlock(DataSet, ContentAvailableWidth));
            divContenutoPrincipale.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2f));

            // Sezione E Controllo del generatore
            divContenutoPrincipale.Add(GetSezioneControlloGeneratoreHeader("E", StringResources.fieldset_label_controllo_e_verifica_energetica_del_gruppo_termico, "GT", 0, ContentAvailableWidth));
            // Section E is introduced by the generator-specific header, with the "GT" code and
            // index 0, instead of the plain lettered header.
            divContenutoPrincipale.Add(GetControlloGruppoTermicoBlock(DataSet, ContentAvailableWidth));
            divContenutoPrincipale.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2f));

            // Sezione F Interventi di miglioramento energetico
            divContenutoPrincipale.Add(GetSezioneHeader("F", StringResources.fieldset_label_interventi_di_miglioramento_energetico, ContentAvailableWidth));
            divContenutoPrincipale.Add(GetCheckListTermicoBlock(DataSet, ContentAvailableWidth));
            divContenutoPrincipale.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2f));

            // Osservazioni, Raccomandazioni, Prescrizioni
            divContenutoPrincipale.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(
                DataSet.Osservazioni,
                DataSet.Raccomandazioni,
                DataSet.Prescrizioni,
                ContentAvailableWidth));
            divContenutoPrincipale.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2f));

            // Dichiarazione Tecnico
            divContenutoPrincipale.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));
            divContenutoPrincipale.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2f));

            // Idoneità del funzionamento dell'impianto
            divContenutoPrincipale.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));
            divContenutoPrincipale.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2f));

            // Dichiarazione declino
            divContenutoPrincipale.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));
            divContenutoPrincipale.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2f));

            // Firme
            divContenutoPrincipale.Add(GetInfoControlloFirmeBlock(DataSet, ContentAvailableWidth));
            divContenutoPrincipale.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2f));

            // Tratt. Dati personali
            divContenutoPrincipale.Add(GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, ContentAvailableWidth));

            // The last block, on personal data, has no trailing spacer, so the body ends directly
            // after it.
            return divContenutoPrincipale;
        }
    }


    public abstract partial class RctA4ReportBase
    {
        protected RctA4ReportBase()
        {
        }

        /// <summary>
        /// Restituisce la tabella a sette colonne dei valori misurati dello scambiatore: una riga
        /// di etichette e sotto la riga dei valori, nei campi del rapporto in cui li salva il
        /// modulo RCT 3.
        /// </summary>
        /// <param name="rct"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public static Table GetValoriMisuratiScambiatoreBlock(RapportoControlloReportDataSet rct, float width)
        {
            Table tblMain;

            // Seven columns of equal width, e.g. 565 / 7 ≈ 80.7 points each on A4.
            float column = width / 7f;

            // The seven equal columns add up to exactly width, so the table fills the content
            // area.
            tblMain = new Table(new float[] { column, column, column, column, column, column, column });
            // The second SetBorder replaces the first, which leaves a 0.5 pt solid frame around
            // the table.
            tblMain.SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER).SetBorder(new SolidBorder(.5f));

            // Each tuple pairs the printed label and unit with a reading from the data set; label
            // and value rows both iterate this array, so each value sits under its label.
            var valori = new (string Etichetta, double? Valore, string Simbolo)[]
            {
                ("Temp. esterna", rct.TemperaturaFumi, StringResources.simbolo_gradi_celsius),
                ("Temp. mandata primario", rct.TemperaturaAmbiente, StringResources.simbolo_gradi_celsius),
                ("Temp. ritorno primario", rct.O2, StringResources.simbolo_gradi_celsius),
                ("Temp. mandata secondario", rct.COFumiSecchiSenzaAria, StringResources.simbolo_gradi_celsius),
                ("Temp. ritorno secondario", rct.RendimentoCombustione, StringResources.simbolo_gradi_celsius),
                ("Portata fluido primario", rct.CO2, "m³/h"),
                ("Potenza termica", rct.RendimentoCombustioneMinimoDiLegge, StringResources.simbolo_kilowatt),
            };

            // The first row holds the labels; each cell draws only a right border, so the columns
            // are divided inside the table's outer frame.
            foreach (var valore in valori)
            {
                tblMain.AddCell(new Cell()
                    .Add(new Paragraph(valore.Etichetta))
                    .SetTextAlignment(TextAlignment.CENTER)
                    .SetPadding(1)
                    .SetFontSize(6)
                    .SetMinHeight(10)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderRight(new SolidBorder(0.5f)));
            }

            // As in the thermal block, each value is a two-cell sub-table: the number right-aligned
            // against a 20-unit unit cell; a null reading prints as an empty string.
            foreach (var valore in valori)
            {
                // The number gets the column width minus 20, e.g. 80.7 − 20 ≈ 60.7 pt on a 565 pt
                // row, with the unit cell next to it.
                Table tblValore = new Table(new float[] { column - 20f, 20f })
                    .SetMargin(0f)
                    .SetPadding(0f)
                    .SetBorder(Border.NO_BORDER);

                // "{0:N}" with DoubleFormatInfoDefault prints group separators and that format
                // info's default number of decimal digits.
                tblValore.AddCell(new Cell()
                    .Add(new Paragraph(valore.Valore != null ? string.Format(FormatUtility.DoubleFormatInfoDefault, "{0:N}", valore.Valore) : ""))
                    .SetTextAlignment(TextAlignment.RIGHT)
                    .SetPadding(1)
                    .SetBold()
                    .SetFontSize(7)
                    .SetMinHeight(11)
                    .SetBorder(Border.NO_BORDER));

                tblValore.AddCell(new Cell()
                    .Add(new Paragraph(valore.Simbolo))
                    .SetTextAlignment(TextAlignment.LEFT)
                    .SetPadding(1)
                    .SetFontSize(7)
                    .SetMinHeight(11)
                    .SetBorder(Border.NO_BORDER));

                // Zero padding lets the sub-table fill the whole outer cell, whose right border
                // continues the column divider of the label row.
                tblMain.AddCell(new Cell()
                    .Add(tblValore)
                    .SetPadding(0)
                    .SetBorder(Border.NO_BORDER)
                    .SetBorderRight(new SolidBorder(0.5f)));
            }

            return tblMain;
        }

        /// <summary>
        /// Restituisce una Cell con TextAlignment Left e rowSpan/colSpan di default 1
        /// </summary>
        /// <param name="text"></param>
        /// <param name="rowspan"></param>
        /// <param name="colspan"></param>
        /// <returns></returns>

        public static Cell GetFormLabelCell(string text, int rowspan = 1, int colspan = 1)
        {
            // Passes fixed font size, height, alignment, border and padding values to
            // ElementsFactory, so every label cell built here looks the same; only the span can
            // vary.
            return ElementsFactory.GetFormLabelCell(text, 7f, 11f, TextAlignment.LEFT, 0.5f, 1, rowspan, colspan);
        }

        public static Cell GetFormFieldCell(string text, int rowspan = 1, int colspan = 1)
        {
            // Same fixed values as GetFormLabelCell, so labels and fields line up in height and
            // style inside the same row.
            return ElementsFactory.GetFormFieldCell(text, 7f, 11f, TextAlignment.LEFT, 0.5f, 1, rowspan, colspan);
        }
    }
}
