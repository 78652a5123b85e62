/*
 * Builds a narrow, single-page PDF of a gas appliance check from the
 * RapportoControlloReportDataSet held by the instance. GetReport calls GetReportContent twice. The
 * first tree is only measured by PdfDocumentHelper to get its height at the 220-point content
 * width. The second tree is written onto a page of that height plus the margins and
 * PageExtraHeight. GetReportContent stacks the company and document headers, identification data,
 * sections B to F, works and notes, declarations, signatures and the personal data block, with
 * spacers and rules between them. The checks of sections C to F go through GetControlliRcmBlock,
 * which turns (label, value) pairs into one row each.
 */
using App.Garvedor.Domain;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using AlveRen.GarveDor.Domain.Reports;
using AlveRen.GarveDor.Reports.IText7.Helpers;
using AlveRen.GarveDor.Reports.IText7.Resources;
using System;
using System.IO;

namespace AlveRen.GarveDor.Reports.IText7.Reports.RapportiControllo
{
    /// <summary>
    /// Receipt-width variant of the gas appliance report: the sections of the A4 report, one check
    /// a line, on a single page as tall as its content.
    /// </summary>
    public class RcmApparecchioGasMiniReport : RctMiniReportBase
    {
        /// <summary>
        /// Slack added in GetReport to the measured content height, together with the top and
        /// bottom margins.
        /// </summary>
        public const float PageExtraHeight = 15;
        public const float PageWidth = 226;
        public const float PageHeight = 1400;
        public RapportoControlloReportDataSet DataSet { get; set; }
        public static PageSize PageSize = new PageSize(PageWidth, PageHeight);
        public static PageMargins PageMargins = new PageMargins { Top = 5, Right = 3, Bottom = 12, Left = 3 };
        /// <summary>
        /// 226 − 3 − 3 = 220 points. Every block in GetReportContent is laid out at this width, and
        /// the measuring pass in GetReport uses the same value, so the measured height matches what
        /// is written. It reads the static PageSize and PageMargins, so changing either at run time
        /// affects every instance.
        /// </summary>
        public float ContentAvailableWidth => PageSize.GetWidth() - PageMargins.Left - PageMargins.Right;
        public RcmApparecchioGasMiniReport(RapportoControlloReportDataSet dataSet)
        {
            // GetReportContent dereferences DataSet for every block, so a null set is refused
            // here.
            DataSet = dataSet ?? throw new ArgumentNullException(nameof(dataSet));
        }
        /// <summary>
        /// Two passes, as the other strip reports: the content is measured at the content width,
        /// then written onto a page sized to fit it.
        /// </summary>
        public byte[] GetReport()
        {
            var report = Array.Empty<byte>();
            // Any failure while writing is passed on to the caller.
            try
            {
                using var ms = new MemoryStream();
                // First pass: a separate content tree is measured at the content width, and only
                // its height is kept.
                float pageHeight = PdfDocumentHelper.GetPageHeightByContent(GetReportContent(), ContentAvailableWidth);
                // Page height is content + 5 top + 12 bottom + 15 extra. For example, content
                // measured at 900 gives a 226 × 932 page, sized so the content written next fills
                // a single page.
                var pageSize = new PageSize(PageWidth, pageHeight + PageMargins.Top + PageMargins.Bottom + PageExtraHeight);
                var writer = new PdfWriter(ms);
                var pdf = new PdfDocument(writer);
                // The third argument turns off immediate flushing, so laid-out pages are held
                // until the document is closed.
                var document = new Document(pdf, pageSize, false);
                document.SetMargins(PageMargins.Top, PageMargins.Right, PageMargins.Bottom, PageMargins.Left);
                // Second pass: GetReportContent builds a new tree for writing rather than reusing
                // the measured one.
                document.Add(GetReportContent());
                document.Close();
                pdf.Close();
                writer.Close();
                // The bytes are copied only after document, PDF and writer are closed; a closed
                // MemoryStream still returns its contents.
                report = ms.ToArray();
                ms.Close();
            }
            catch (Exception)
            {
                throw;
            }
            return report;
        }

        /// <summary>
        /// Builds the whole report as one fixed-width Div with no margin, padding or border, so its
        /// height is just the sum of its blocks. It runs once per pass in GetReport, and both
        /// passes must produce the same content for the measured height to hold.
        /// </summary>
        private Div GetReportContent()
        {
            var width = ContentAvailableWidth;
            var content = new Div().SetWidth(width).SetMaxWidth(width).SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);

            // The company header and document header come first and carry no section letter; the
            // lettered sections start at B.
            content.Add(DocumentoHelper.Mini.GetIntestazioneDittaMinimalBlock(DataSet.Ditta, width));
            content.Add(GetIntestazioneDocumentoRctBlock(DataSet, width));
            content.Add(GetDatiIdentificativiBlock(DataSet, width));
            content.Add(ElementsFactory.GetEmptySpacerDiv(width));

            // Section B uses the shared appliance block rather than GetControlliRcmBlock.
            content.Add(GetSezioneHeader("B", StringResources.fieldset_label_apparecchio, width));
            content.Add(GetDatiApparecchioTermicoBlock(DataSet, width));
            content.Add(ElementsFactory.GetEmptySpacerDiv(width));

            // Section C passes nc as false, so its rows offer SI and NO only. Sections D, E and F
            // pass true and also show NC.
            content.Add(GetControlliRcmBlock("C", StringResources.fieldset_label_documentazione_tecnica_a_corredo, false, width,
                (StringResources.field_label_dichiarazione_di_conformita_presente, DataSet.B1_1),
                (StringResources.field_label_libretto_impianto_presente, DataSet.B1_2),
                (StringResources.field_label_libretto_uso_e_manutenzione_apparecchio_presente, DataSet.B1_3),
                (StringResources.field_label_libretto_uso_e_manutenzione_impianto_presente, DataSet.B3_3)));
            content.Add(ElementsFactory.GetEmptySpacerDiv(width));

            // Each pair becomes one row, in the order listed here, which differs from the order of
            // the DataSet codes.
            content.Add(GetControlliRcmBlock("D", StringResources.fieldset_label_verifica_luogo_locale_installazione_impianto, true, width,
                (StringResources.field_label_locale_luogo_di_installazione_idoneo, DataSet.B2_1),
                (StringResources.field_label_requisiti_minimi_sicurezza_uni_7129_uni_10738, DataSet.B3_1),
                (StringResources.field_label_idonea_tenuta_dell_impianto_interno_e_dei_raccordi_con_il_generatore_uni_11137, DataSet.B5_6),
                (StringResources.field_label_idoneita_trattamento_h2o_impianto_uni_8065, DataSet.B6_5),
                (StringResources.field_label_adeguate_dimensioni_aperture_ventilazione, DataSet.B2_2),
                (StringResources.field_label_adeguate_dimensioni_aperture_aerazione, DataSet.B4_2),
                (StringResources.field_label_scarico_condense_idoneo, DataSet.ScaricoCondenseIdoneo),
                (StringResources.field_label_per_installazione_esterna_generatore_idoneo, DataSet.B2_4)));
            content.Add(ElementsFactory.GetEmptySpacerDiv(width));

            content.Add(GetControlliRcmBlock("E", StringResources.fieldset_label_verifica_evacuazione_prodotti_combustione, true, width,
                (StringResources.field_label_scarico_in_camino_singolo_o_canna_fumaria_collettiva, DataSet.B3_4),
                (StringResources.field_label_scarico_direttamente_all_esterno, DataSet.B3_5),
                (StringResources.field_label_assenza_di_reflusso_fumi_o_trafilamenti, DataSet.B6_3),
                (StringResources.field_label_apparecchi_a_tiraggio_forzato_con_canna_collettiva_funzionalita_dispositivo_di_non_ritorno, DataSet.B4_1),
                (StringResources.field_label_analisi_prodotti_della_combustione_uni_10389_e_tiraggio_se_del_caso_uni_10845, DataSet.B6_4),
                (StringResources.field_label_per_apparecchi_a_tiraggio_forzato_con_condotti_concentrici_verifica_o2_con_esito_positivo, DataSet.B3_6)));
            content.Add(ElementsFactory.GetEmptySpacerDiv(width));

            content.Add(GetControlliRcmBlock("F", StringResources.fieldset_label_controlli_sull_apparecchio, true, width,
                (StringResources.field_label_controllato_e_pulito_lo_scambiatore_lato_fumi, DataSet.B5_3),
                (StringResources.field_label_ugelli_del_bruciatore_principale_e_del_bruciatore_pilota_puliti, DataSet.B5_1),
                (StringResources.field_label_dispositivo_rompitiraggio_antivento_privo_di_evidenti_tracce_di_deterioramento_ossidazione_o_corrosione, DataSet.B5_2),
                (StringResources.field_label_dispositivi_di_comando_e_regolazione_funzionanti_correttamente, DataSet.B5_8),
                (StringResources.field_label_dispositivi_di_comando_e_regolazione_funzionanti_correttamente, DataSet.B5_5),
                (StringResources.field_label_assenza_di_perdite_od_ossidazioni_raccordi, DataSet.B5_12),
                (StringResources.field_label_valvole_di_sicurezza_alla_sovrapressione_a_scarico_libero, DataSet.B5_7),
                (StringResources.field_label_verifiche_secondo_istruzioni_del_fabricante_con_esito_positivo, DataSet.VerificheFabricanteEsitoPositivo),
                (StringResources.field_label_vaso_espansione_carico, DataSet.B5_10),
                (StringResources.field_label_vaso_dispositivi_di_sicurezza_non_manomessi_o_cortocircuitati, DataSet.B5_9),
                (StringResources.field_label_organi_soggetti_a_sollecitazioni_termiche_integri_senza_segni_di_usura_o_di_deformazione, DataSet.B5_11),
                (StringResources.field_label_circuito_aria_pulito_e_libero_da_impedimenti, DataSet.B4_4),
                (StringResources.field_label_guarnizione_di_accoppiamento_al_generatore_integra, DataSet.B5_13),
                (StringResources.field_label_sifone_scarico_condensa_pulito_e_funzionante, DataSet.B4_3),
                (StringResources.field_label_assenza_anomalie_o_messaggi_di_errore, DataSet.B6_2)));
            // Thin rule closing the checks, before the works, notes and declarations.
            content.Add(ElementsFactory.GetSolidLineSeparator(0.5f));

            // A one-column table, so the label cell and the field cell stack vertically, with the
            // text of LavoriEffettuati under its label.
            var componenti = new Table(new float[] { width }).SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);
            componenti.AddCell(GetFormLabelCell(StringResources.field_label_componenti_sostituiti_o_installati));
            componenti.AddCell(GetFormFieldCell(DataSet.LavoriEffettuati));
            content.Add(componenti);
            // Observations, recommendations and prescriptions go in as three separate values to
            // one shared block.
            content.Add(GetOsservazioniRaccomandazioniPrescrizioniBlock(DataSet.Osservazioni, DataSet.Raccomandazioni, DataSet.Prescrizioni, width));
            content.Add(ElementsFactory.GetSolidLineSeparator(0.5f));

            content.Add(GetTecnicoDichiaraImpiantoFunzionanteBlock(width));
            content.Add(ElementsFactory.GetEmptySpacerDiv(width));
            content.Add(GetIdoneitaFunzionamentoImpianto(DataSet.IdoneitaFunzionamentoImpianto, width));
            content.Add(ElementsFactory.GetEmptySpacerDiv(width));
            content.Add(GetTecnicoDeclinaResponsabilitaBlock(DataSet.DataProssimoControllo, width));
            content.Add(ElementsFactory.GetEmptySpacerDiv(width));
            content.Add(GetInfoControlloBlock(DataSet, width));
            content.Add(ElementsFactory.GetEmptySpacerDiv(width));
            // Both signatures come next, then the personal data block, which reads FirmaCliente
            // again.
            content.Add(DocumentoHelper.Mini.GetFirmaTecnicoFirmaResponsabileImpiantoBlock(DataSet.FirmaTecnico, DataSet.FirmaCliente, width));
            content.Add(ElementsFactory.GetSolidLineSeparator(0.5f));
            content.Add(DocumentoHelper.Mini.GetTrattamentoDatiPersonaliBlock(DataSet.FirmaCliente, width));

            return content;
        }

        /// <summary>
        /// A lettered section and its checks, one a line: SI is 1, NO 2 and, with nc, NC 3.
        /// </summary>
        private static Table GetControlliRcmBlock(string lettera, string titolo, bool nc, float width, params (string Descrizione, int Valore)[] controlli)
        {
            // A single column as wide as the content, with no border, so each added cell is a
            // full-width row.
            var result = new Table(new float[] { width }).SetMargin(0).SetPadding(0).SetBorder(Border.NO_BORDER);
            // The section header is the first row; with an empty controlli array the table holds
            // only this header.
            result.AddCell(new Cell().Add(GetSezioneHeader(lettera, titolo, width)).SetPadding(0).SetBorder(Border.NO_BORDER));
            foreach (var (descrizione, valore) in controlli)
            {
                // Every row gets the same codes 1, 2 and 3; valore is compared against them by
                // whichever helper nc selects.
                result.AddCell(new Cell()
                    .Add(nc ? GetSiNoNcBlock(descrizione, valore, 1, 2, 3, width) : GetSiNoBlock(descrizione, valore, 1, 2, width))
                    .SetPadding(0)
                    .SetBorder(Border.NO_BORDER));
            }
            return result;
        }
    }
}
