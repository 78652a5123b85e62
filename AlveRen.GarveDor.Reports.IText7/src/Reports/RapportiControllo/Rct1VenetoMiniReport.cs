/*
 * Renders the control report as one narrow PDF whose height follows its content, and returns the
 * bytes. Its page sizes, margins, content and block order are identical to Rct1PiemonteMiniReport
 * line for line. GetReport first lays out a throwaway body at 220 pt to learn its height. It then
 * builds a page of that height plus margins and PageExtraHeight, and adds a second, freshly built
 * body. The body runs from the company and document heading through the report blocks down to the
 * signatures and the data-processing block.
 */
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;

using AlveRen.Domain.SeedWork.Enumerations;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Reports.IText7.Helpers;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    /// <summary>
    /// Report Rapporto di Controllo & Manutenzione Impianto Termico
    /// Report "mini"
    /// </summary>
    public class Rct1VenetoMiniReport : RctMiniReportBase
    {
        /// <summary>
        /// We need to compute the page bottom margin and thus it's height
        /// This extra height will ensure good margin between page bottom margin and 3rd fieldset
        /// </summary>
        public const float PageExtraHeight = 15;
        public const float PageWidth = 226;
        public const float PageHeight = 1400;

        /// <summary>
        /// Of this size only the width is read in this class, through ContentAvailableWidth. The
        /// written page gets its height from the measured content instead.
        /// </summary>
        public static iText.Kernel.Geom.PageSize PageSize = new iText.Kernel.Geom.PageSize(226, 1400);
        /// <summary>
        /// Applied to the document as they stand; the top 5 and bottom 12 are also added into the
        /// computed page height.
        /// </summary>
        public static Domain.Reports.PageMargins PageMargins = new Domain.Reports.PageMargins()
        {
            Top = 5,
            Right = 3,
            Bottom = 12,
            Left = 3,
        };

        /// <summary>
        /// Larghezza contenuti pagina rimanente dopo la sottrazione dei margini
        /// </summary>
        public float ContentAvailableWidth
        {
            // 226 − 3 − 3 = 220 pt. This is both the width the helper measures at and the width
            // the body Div is fixed to.
            get { return PageSize.GetWidth() - PageMargins.Left - PageMargins.Right; }
        }

        public App.Garvedor.Domain.RapportoControlloReportDataSet DataSet { get; set; }

        public Rct1VenetoMiniReport(App.Garvedor.Domain.RapportoControlloReportDataSet dataSet)
        {
            // Rejects a null data set at construction; every block below reads from DataSet.
            DataSet = dataSet ?? throw new System.ArgumentNullException("dataSet");
        }

        public byte[] GetReport()
        {
            byte[] pdfcontent = System.Array.Empty<byte>();

            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                // get page height per content
                float pageContentHeight = PdfDocumentHelper.GetPageHeightByContent(GetReportContent(), ContentAvailableWidth);
                // For example, 800 pt of measured content gives 800 + 5 + 12 + 15 = 832 pt.
                // PageWidth and the PageSize field are both 226 wide.
                PageSize customPageSize = new PageSize(PageWidth, pageContentHeight + PageMargins.Top + PageMargins.Bottom + PageExtraHeight);

                PdfWriter writer = new PdfWriter(ms);
                PdfDocument pdfDoc = new PdfDocument(writer);
                Document doc = new Document(pdfDoc, customPageSize);
                // Because these margins were added into the height above, the space left for
                // content is the measured height plus 15 pt.
                doc.SetMargins(PageMargins.Top, PageMargins.Right, PageMargins.Bottom, PageMargins.Left);

                // A new Div is added here; the one used for measuring is not reused.
                doc.Add(GetReportContent());
                doc.Close();
                pdfDoc.Close();
                writer.Close();

                // A closed MemoryStream still allows ToArray, so the bytes are copied after the
                // iText objects are closed.
                pdfcontent = ms.ToArray();
                ms.Close();
            }

            return pdfcontent;
        }

        #region Content

        /// <summary>
        /// Each call returns a separate tree, and the two calls in GetReport agree as long as
        /// DataSet does not change in between.
        /// </summary>
        private Div GetReportContent()
        {
            Div reportContent = new Div()
                .SetWidth(ContentAvailableWidth)
                .SetMaxWidth(ContentAvailableWidth)
                .SetMargin(0)
                .SetPadding(0)
                .SetBorder(Border.NO_BORDER);

            #region HEADER AREA
            // Intestazione Ditta
            reportContent.Add(DocumentoHelper.Mini.GetIntestazioneDittaMinimalBlock(
                DataSet.Ditta,
                ContentAvailableWidth));
            // Dati dell'impianto termico e documento + Intestazione documento ecc
            reportContent.Add(GetIntestazioneDocumentoRctBlock(DataSet, ContentAvailableWidth));
            #endregion

            // No lettered section headers are added; the heading area above identifies the
            // document.
            reportContent.Add(GetDatiIdentificativiBlock(DataSet, ContentAvailableWidth));
            reportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            reportContent.Add(GetDocumentazioneTecnicaBlock(DataSet, ContentAvailableWidth));
            reportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            reportContent.Add(GetTrattamentoAcquaBlock(DataSet, ContentAvailableWidth));
            reportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            reportContent.Add(GetControlloImpiantoTermicoBlock(DataSet, ContentAvailableWidth));
            reportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            reportContent.Add(GetControlloGruppoTermicoBlock(DataSet, ContentAvailableWidth));
            reportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            reportContent.Add(GetCheckListTermicoBlock(DataSet, ContentAvailableWidth));
            // A solid line, not a spacer, follows the checklist, the observations and the
            // signature block.
            reportContent.Add(ElementsFactory.GetSolidLineSeparator(0.5f, 6, 4));

            reportContent.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(
                DataSet.Osservazioni,
                DataSet.Raccomandazioni,
                DataSet.Prescrizioni,
                ContentAvailableWidth));
            reportContent.Add(ElementsFactory.GetSolidLineSeparator(0.5f, 6, 4));

            reportContent.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(ContentAvailableWidth));
            reportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            reportContent.Add(GetIdoneitaFunzionamentoImpianto(
                DataSet.IdoneitaFunzionamentoImpianto,
                ContentAvailableWidth));
            reportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            reportContent.Add(GetTecnicoDeclinaResponsabilitaBlock(
                DataSet.DataProssimoControllo,
                ContentAvailableWidth));
            reportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            // This block holds only the control info; the signatures come separately in the
            // footer.
            reportContent.Add(GetInfoControlloBlock(DataSet, ContentAvailableWidth));
            reportContent.Add(ElementsFactory.GetEmptySpacerDiv(ContentAvailableWidth, 2));

            #region FOOTER AREA

            reportContent.Add(DocumentoHelper.Mini.GetFirmaTecnicoFirmaResponsabileImpiantoBlock(
                DataSet.FirmaTecnico,
                DataSet.FirmaCliente,
                ContentAvailableWidth));
            reportContent.Add(ElementsFactory.GetSolidLineSeparator(0.5f, 6, 4));

            // Receives FirmaCliente, which the signature block above also uses.
            reportContent.Add(DocumentoHelper.Mini.GetTrattamentoDatiPersonaliBlock(
                DataSet.FirmaCliente,
                ContentAvailableWidth));

            #endregion

            return reportContent;
        }

        #endregion
    }
}
