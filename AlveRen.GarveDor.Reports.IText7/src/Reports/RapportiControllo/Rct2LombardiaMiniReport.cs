/*
 * Produces a narrow PDF whose single page is sized to its content, and returns the bytes.
 * GetReport builds the content once to measure its height at the usable width. It sizes one page
 * to that height plus margins and an extra allowance, then builds the content again and adds it to
 * a document with those margins. The body reuses the same base-class blocks as the A4 layout, but
 * drops the lettered section headings. It adds its own company header and signature blocks, and
 * uses solid-line separators between some groups.
 */
using System;
using System.IO;
using App.Garvedor.Domain;
using iText.IO.Font;
using iText.IO.Image;
using iText.IO.Util;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using static iText.Layout.Properties.TextAlignment;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Domain.Reports;


namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    public class Rct2LombardiaMiniReport : RctMiniReportBase
    {
        /// <summary>
        /// Added to the computed page height as slack beyond the measured content and the margins.
        /// </summary>
        public const float PageExtraHeight = 15F;
        /// <summary>
        /// GetReport takes the page width from here, while ContentAvailableWidth takes it from
        /// PageSize. Both are 226 and must stay equal, or content would be measured and laid out at
        /// a width that does not match the page.
        /// </summary>
        public const float PageWidth = 226F;
        public const float PageHeight = 1400F;



        /// <summary>
        /// In the code shown, only its width is read, through ContentAvailableWidth.
        /// </summary>
        public static PageSize PageSize = new PageSize(226, 1400);
        public static PageMargins PageMargins = new PageMargins() { Top = 5, Right = 3, Bottom = 12, Left = 3 };


        /// <summary>
        /// 226 minus 3 and 3 gives 220 points, the width every block is built to.
        /// </summary>
        public float ContentAvailableWidth => PageSize.GetWidth() - PageMargins.Left - PageMargins.Right;

        public RapportoControlloReportDataSet DataSet { get; set; }


        public Rct2LombardiaMiniReport(RapportoControlloReportDataSet dataSet)
        {
            // Null data is rejected at construction.
            this.DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }



        public byte[] GetReport()
        {
            var result = Array.Empty<byte>();

            using (var mOutput = new MemoryStream())
            {
                // get page height
                float contentPageHeight = PdfDocumentHelper.GetPageHeightByContent(GetReportContent(), ContentAvailableWidth);
                // Example: content measured at 900 points gives a page height of 900 + 5 + 12 + 15
                // = 932 points.
                var pageSize = new PageSize(Rct2LombardiaMiniReport.PageWidth, contentPageHeight + PageMargins.Top + PageMargins.Bottom + Rct2LombardiaMiniReport.PageExtraHeight);

                PdfWriter pdfWriter = new PdfWriter(mOutput);
                PdfDocument pdfOutput = new PdfDocument(pdfWriter);
                Document document = new Document(pdfOutput, pageSize: pageSize);
                // These margins must match the ones added into the page height above, or the
                // content would no longer fit the computed page.
                document.SetMargins(PageMargins.Top, PageMargins.Right, PageMargins.Bottom, PageMargins.Left);

                // create report content
                document.Add(GetReportContent());

                // Closing the Document completes layout and writes the finished PDF into mOutput
                // before its bytes are copied.
                document.Close();
                pdfOutput.Close();
                pdfWriter.Close();

                result = mOutput.ToArray();
                mOutput.Close();
            }


            return result;
        }



        /// <summary>
        /// Returns a new tree on each call, so GetReport measures one instance and adds another.
        /// </summary>
        private Div GetReportContent()
        {
            Div mainDiv = new Div()
                .SetWidth(ContentAvailableWidth)
                .SetMaxWidth(ContentAvailableWidth)
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            // The company header, in its minimal form, comes ahead of the document title block.
            mainDiv.Add(DocumentoHelper.Mini.GetIntestazioneDittaMinimalBlock(DataSet.Ditta, ContentAvailableWidth));


            // intestazione Rapporto di Controllo dell'efficienza energetica ai sensi del DPR 74/13 Lombardia
            mainDiv.Add(GetIntestazioneDocumentoRctBlock(DataSet, ContentAvailableWidth));

            // Dati identificativi
            mainDiv.Add(GetDatiIdentificativiBlock(DataSet, ContentAvailableWidth));

            // blank
            mainDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            mainDiv.Add(GetDocumentazioneTecnicaBlock(DataSet, ContentAvailableWidth));

            // blank
            mainDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            // Trattamento acqua
            mainDiv.Add(GetTrattamentoAcquaBlock(DataSet, ContentAvailableWidth));

            // blank
            mainDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            // Controllo Impianto Clima
            mainDiv.Add(GetControlloImpiantoClimaBlock(DataSet, ContentAvailableWidth));

            // blank
            mainDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            // Controllo Gruppo Frigo
            mainDiv.Add(GetControlloGruppoFrigoBlock(DataSet, ContentAvailableWidth));

            // blank
            mainDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));



            // Interventi di miglioramento energetico
            mainDiv.Add(GetCheckListClimaBlock(DataSet, ContentAvailableWidth));

            // blank
            mainDiv.Add(ElementsFactory.GetSolidLineSeparator(0.5F, 6, 4));


            // Osservazioni, Prescrizioni, Raccomandazioni
            mainDiv.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni, DataSet.Raccomandazioni, DataSet.Prescrizioni, ContentAvailableWidth));

            // blank
            mainDiv.Add(ElementsFactory.GetSolidLineSeparator(0.5F, 6, 4));

            // Tecnico dichiara
            mainDiv.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));

            // blank
            mainDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            // Idoneità Funzionamento Impianto
            mainDiv.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, ContentAvailableWidth));

            // blank
            mainDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            // Tecnico dichiara
            mainDiv.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, ContentAvailableWidth));

            // blank
            mainDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));


            // Footer block
            mainDiv.Add(GetInfoControlloBlock(DataSet, ContentAvailableWidth));

            // blank
            mainDiv.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth));

            // Firme
            mainDiv.Add(DocumentoHelper.Mini.GetFirmaTecnicoFirmaResponsabileImpiantoBlock(DataSet.FirmaTecnico, DataSet.FirmaCliente, ContentAvailableWidth));

            // blank
            mainDiv.Add(ElementsFactory.GetSolidLineSeparator(0.5F, 6, 4));

            // The final block takes the client's signature, and nothing follows it.
            mainDiv.Add(DocumentoHelper.Mini.GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, ContentAvailableWidth));

            return mainDiv;
        }
    }
}
