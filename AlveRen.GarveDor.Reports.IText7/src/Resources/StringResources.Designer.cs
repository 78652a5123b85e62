// Strings the reports print (labels, titles, formats); values in StringResources.resx.
namespace AlveRen.GarveDor.Reports.IText7.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class StringResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal StringResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlveRen.GarveDor.Reports.IText7.Resources.StringResources", typeof(StringResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string accettazione_trattamento_dati_personali {
            get {
                return ResourceManager.GetString("accettazione_trattamento_dati_personali", resourceCulture);
            }
        }
        
        public static string column_header_a_ora {
            get {
                return ResourceManager.GetString("column_header_a_ora", resourceCulture);
            }
        }
        
        public static string column_header_codice {
            get {
                return ResourceManager.GetString("column_header_codice", resourceCulture);
            }
        }
        
        public static string column_header_da_ora {
            get {
                return ResourceManager.GetString("column_header_da_ora", resourceCulture);
            }
        }
        
        public static string column_header_descrizione {
            get {
                return ResourceManager.GetString("column_header_descrizione", resourceCulture);
            }
        }
        
        public static string column_header_dipendente {
            get {
                return ResourceManager.GetString("column_header_dipendente", resourceCulture);
            }
        }
        
        public static string column_header_imponibile {
            get {
                return ResourceManager.GetString("column_header_imponibile", resourceCulture);
            }
        }
        
        public static string column_header_importo {
            get {
                return ResourceManager.GetString("column_header_importo", resourceCulture);
            }
        }
        
        public static string column_header_iva {
            get {
                return ResourceManager.GetString("column_header_iva", resourceCulture);
            }
        }
        
        public static string column_header_percentuale_iva {
            get {
                return ResourceManager.GetString("column_header_percentuale_iva", resourceCulture);
            }
        }
        
        public static string column_header_percentuale_sconto {
            get {
                return ResourceManager.GetString("column_header_percentuale_sconto", resourceCulture);
            }
        }
        
        public static string column_header_qt {
            get {
                return ResourceManager.GetString("column_header_qt", resourceCulture);
            }
        }
        
        public static string column_header_quantita {
            get {
                return ResourceManager.GetString("column_header_quantita", resourceCulture);
            }
        }
        
        public static string column_header_sc {
            get {
                return ResourceManager.GetString("column_header_sc", resourceCulture);
            }
        }
        
        public static string column_header_totale {
            get {
                return ResourceManager.GetString("column_header_totale", resourceCulture);
            }
        }
        
        public static string column_header_um {
            get {
                return ResourceManager.GetString("column_header_um", resourceCulture);
            }
        }
        
        public static string document_title_documento_commerciale_di_vendita_o_prestazione {
            get {
                return ResourceManager.GetString("document_title_documento_commerciale_di_vendita_o_prestazione", resourceCulture);
            }
        }
        
        public static string document_title_rapporto_di_intervento_tecnico {
            get {
                return ResourceManager.GetString("document_title_rapporto_di_intervento_tecnico", resourceCulture);
            }
        }
        
        public static string document_title_rcm_apparecchio_gas_35_kw {
            get {
                return ResourceManager.GetString("document_title_rcm_apparecchio_gas_35_kw", resourceCulture);
            }
        }
        
        public static string document_title_rct_1 {
            get {
                return ResourceManager.GetString("document_title_rct_1", resourceCulture);
            }
        }
        
        public static string document_title_rct_2 {
            get {
                return ResourceManager.GetString("document_title_rct_2", resourceCulture);
            }
        }
        
        public static string document_title_rct_3 {
            get {
                return ResourceManager.GetString("document_title_rct_3", resourceCulture);
            }
        }
        
        public static string field_label_acconto {
            get {
                return ResourceManager.GetString("field_label_acconto", resourceCulture);
            }
        }
        
        public static string field_label_adeguate_dimensioni_aperture_aerazione {
            get {
                return ResourceManager.GetString("field_label_adeguate_dimensioni_aperture_aerazione", resourceCulture);
            }
        }
        
        public static string field_label_adeguate_dimensioni_aperture_di_ventilazione {
            get {
                return ResourceManager.GetString("field_label_adeguate_dimensioni_aperture_di_ventilazione", resourceCulture);
            }
        }
        
        public static string field_label_adeguate_dimensioni_aperture_di_ventilazione_aerazione {
            get {
                return ResourceManager.GetString("field_label_adeguate_dimensioni_aperture_di_ventilazione_aerazione", resourceCulture);
            }
        }
        
        public static string field_label_adeguate_dimensioni_aperture_ventilazione {
            get {
                return ResourceManager.GetString("field_label_adeguate_dimensioni_aperture_ventilazione", resourceCulture);
            }
        }
        
        public static string field_label_alle_ore {
            get {
                return ResourceManager.GetString("field_label_alle_ore", resourceCulture);
            }
        }
        
        public static string field_label_altra_sede {
            get {
                return ResourceManager.GetString("field_label_altra_sede", resourceCulture);
            }
        }
        
        public static string field_label_analisi_prodotti_della_combustione_uni_10389_e_tiraggio_se_del_caso_uni_10845 {
            get {
                return ResourceManager.GetString("field_label_analisi_prodotti_della_combustione_uni_10389_e_tiraggio_se_del_caso_uni_10845", resourceCulture);
            }
        }
        
        public static string field_label_annatazioni {
            get {
                return ResourceManager.GetString("field_label_annatazioni", resourceCulture);
            }
        }
        
        public static string field_label_anno_costruzione {
            get {
                return ResourceManager.GetString("field_label_anno_costruzione", resourceCulture);
            }
        }
        
        public static string field_label_annotazioni {
            get {
                return ResourceManager.GetString("field_label_annotazioni", resourceCulture);
            }
        }
        
        public static string field_label_aperture_di_ventilazione_aerazione_libere_da_ostruzioni {
            get {
                return ResourceManager.GetString("field_label_aperture_di_ventilazione_aerazione_libere_da_ostruzioni", resourceCulture);
            }
        }
        
        public static string field_label_aperture_di_ventilazione_libere_da_ostruzioni {
            get {
                return ResourceManager.GetString("field_label_aperture_di_ventilazione_libere_da_ostruzioni", resourceCulture);
            }
        }
        
        public static string field_label_apparecchi_a_tiraggio_forzato_con_canna_collettiva_funzionalita_dispositivo_di_non_ritorno {
            get {
                return ResourceManager.GetString("field_label_apparecchi_a_tiraggio_forzato_con_canna_collettiva_funzionalita_dispositivo_di_non_ritorno", resourceCulture);
            }
        }
        
        public static string field_label_apparecchio {
            get {
                return ResourceManager.GetString("field_label_apparecchio", resourceCulture);
            }
        }
        
        public static string field_label_assenza_anomalie_o_messaggi_di_errore {
            get {
                return ResourceManager.GetString("field_label_assenza_anomalie_o_messaggi_di_errore", resourceCulture);
            }
        }
        
        public static string field_label_assenza_di_perdite_di_combustibile_liquido {
            get {
                return ResourceManager.GetString("field_label_assenza_di_perdite_di_combustibile_liquido", resourceCulture);
            }
        }
        
        public static string field_label_assenza_di_perdite_od_ossidazioni_raccordi {
            get {
                return ResourceManager.GetString("field_label_assenza_di_perdite_od_ossidazioni_raccordi", resourceCulture);
            }
        }
        
        public static string field_label_assenza_di_reflusso_fumi_o_trafilamenti {
            get {
                return ResourceManager.GetString("field_label_assenza_di_reflusso_fumi_o_trafilamenti", resourceCulture);
            }
        }
        
        public static string field_label_bollino {
            get {
                return ResourceManager.GetString("field_label_bollino", resourceCulture);
            }
        }
        
        public static string field_label_canale_da_fumo_o_condotti_di_scarico_idonei_esame_visivo {
            get {
                return ResourceManager.GetString("field_label_canale_da_fumo_o_condotti_di_scarico_idonei_esame_visivo", resourceCulture);
            }
        }
        
        public static string field_label_cap {
            get {
                return ResourceManager.GetString("field_label_cap", resourceCulture);
            }
        }
        
        public static string field_label_cell {
            get {
                return ResourceManager.GetString("field_label_cell", resourceCulture);
            }
        }
        
        public static string field_label_cellulare {
            get {
                return ResourceManager.GetString("field_label_cellulare", resourceCulture);
            }
        }
        
        public static string field_label_cf {
            get {
                return ResourceManager.GetString("field_label_cf", resourceCulture);
            }
        }
        
        public static string field_label_circuito_aria_pulito_e_libero_da_impedimenti {
            get {
                return ResourceManager.GetString("field_label_circuito_aria_pulito_e_libero_da_impedimenti", resourceCulture);
            }
        }
        
        public static string field_label_citta {
            get {
                return ResourceManager.GetString("field_label_citta", resourceCulture);
            }
        }
        
        public static string field_label_climatizzazione_invernale {
            get {
                return ResourceManager.GetString("field_label_climatizzazione_invernale", resourceCulture);
            }
        }
        
        public static string field_label_co2 {
            get {
                return ResourceManager.GetString("field_label_co2", resourceCulture);
            }
        }
        
        public static string field_label_co_corretto {
            get {
                return ResourceManager.GetString("field_label_co_corretto", resourceCulture);
            }
        }
        
        public static string field_label_codice_destinatario {
            get {
                return ResourceManager.GetString("field_label_codice_destinatario", resourceCulture);
            }
        }
        
        public static string field_label_codice_fiscale {
            get {
                return ResourceManager.GetString("field_label_codice_fiscale", resourceCulture);
            }
        }
        
        public static string field_label_codice_fiscale_cliente {
            get {
                return ResourceManager.GetString("field_label_codice_fiscale_cliente", resourceCulture);
            }
        }
        
        public static string field_label_codice_impianto {
            get {
                return ResourceManager.GetString("field_label_codice_impianto", resourceCulture);
            }
        }
        
        public static string field_label_codice_lotteria {
            get {
                return ResourceManager.GetString("field_label_codice_lotteria", resourceCulture);
            }
        }
        
        public static string field_label_cognome {
            get {
                return ResourceManager.GetString("field_label_cognome", resourceCulture);
            }
        }
        
        public static string field_label_coibentazioni_idonee {
            get {
                return ResourceManager.GetString("field_label_coibentazioni_idonee", resourceCulture);
            }
        }
        
        public static string field_label_combustibile {
            get {
                return ResourceManager.GetString("field_label_combustibile", resourceCulture);
            }
        }
        
        public static string field_label_committente {
            get {
                return ResourceManager.GetString("field_label_committente", resourceCulture);
            }
        }
        
        public static string field_label_componenti_sostituiti_o_installati {
            get {
                return ResourceManager.GetString("field_label_componenti_sostituiti_o_installati", resourceCulture);
            }
        }
        
        public static string field_label_comune {
            get {
                return ResourceManager.GetString("field_label_comune", resourceCulture);
            }
        }
        
        public static string field_label_controllato_e_pulito_lo_scambiatore_lato_fumi {
            get {
                return ResourceManager.GetString("field_label_controllato_e_pulito_lo_scambiatore_lato_fumi", resourceCulture);
            }
        }
        
        public static string field_label_controlli_effettuati {
            get {
                return ResourceManager.GetString("field_label_controlli_effettuati", resourceCulture);
            }
        }
        
        public static string field_label_costi_intervento {
            get {
                return ResourceManager.GetString("field_label_costi_intervento", resourceCulture);
            }
        }
        
        public static string field_label_costruttore {
            get {
                return ResourceManager.GetString("field_label_costruttore", resourceCulture);
            }
        }
        
        public static string field_label_data {
            get {
                return ResourceManager.GetString("field_label_data", resourceCulture);
            }
        }
        
        public static string field_label_data_controllo {
            get {
                return ResourceManager.GetString("field_label_data_controllo", resourceCulture);
            }
        }
        
        public static string field_label_data_installazione {
            get {
                return ResourceManager.GetString("field_label_data_installazione", resourceCulture);
            }
        }
        
        public static string field_label_descrizione {
            get {
                return ResourceManager.GetString("field_label_descrizione", resourceCulture);
            }
        }
        
        public static string field_label_descrizione_lavori {
            get {
                return ResourceManager.GetString("field_label_descrizione_lavori", resourceCulture);
            }
        }
        
        public static string field_label_descrizione_lavori_controlli_effettuati {
            get {
                return ResourceManager.GetString("field_label_descrizione_lavori_controlli_effettuati", resourceCulture);
            }
        }
        
        public static string field_label_destinazione_generatore {
            get {
                return ResourceManager.GetString("field_label_destinazione_generatore", resourceCulture);
            }
        }
        
        public static string field_label_di_potenza_termica_nominale_totale_max {
            get {
                return ResourceManager.GetString("field_label_di_potenza_termica_nominale_totale_max", resourceCulture);
            }
        }
        
        public static string field_label_dichiarazione_di_conformita_presente {
            get {
                return ResourceManager.GetString("field_label_dichiarazione_di_conformita_presente", resourceCulture);
            }
        }
        
        public static string field_label_diritto_di_chiamata {
            get {
                return ResourceManager.GetString("field_label_diritto_di_chiamata", resourceCulture);
            }
        }
        
        public static string field_label_dispositivi_di_comando_e_regolazione_funzionanti_correttamente {
            get {
                return ResourceManager.GetString("field_label_dispositivi_di_comando_e_regolazione_funzionanti_correttamente", resourceCulture);
            }
        }
        
        public static string field_label_dispositivi_di_sicurezza_non_manomessi_cortocircuitati {
            get {
                return ResourceManager.GetString("field_label_dispositivi_di_sicurezza_non_manomessi_cortocircuitati", resourceCulture);
            }
        }
        
        public static string field_label_dispositivo_rompitiraggio_antivento_privo_di_evidenti_tracce_di_deterioramento_ossidazione_o_corrosione {
            get {
                return ResourceManager.GetString("field_label_dispositivo_rompitiraggio_antivento_privo_di_evidenti_tracce_di_deterioramento_ossidazione_o_corrosione", resourceCulture);
            }
        }
        
        public static string field_label_documento_n {
            get {
                return ResourceManager.GetString("field_label_documento_n", resourceCulture);
            }
        }
        
        public static string field_label_durezza_totale_dell_acqua {
            get {
                return ResourceManager.GetString("field_label_durezza_totale_dell_acqua", resourceCulture);
            }
        }
        
        public static string field_label_email {
            get {
                return ResourceManager.GetString("field_label_email", resourceCulture);
            }
        }
        
        public static string field_label_euro {
            get {
                return ResourceManager.GetString("field_label_euro", resourceCulture);
            }
        }
        
        public static string field_label_fabbricante {
            get {
                return ResourceManager.GetString("field_label_fabbricante", resourceCulture);
            }
        }
        
        public static string field_label_fax {
            get {
                return ResourceManager.GetString("field_label_fax", resourceCulture);
            }
        }
        
        public static string field_label_firma {
            get {
                return ResourceManager.GetString("field_label_firma", resourceCulture);
            }
        }
        
        public static string field_label_firma_del_responsabile_dell_impianto {
            get {
                return ResourceManager.GetString("field_label_firma_del_responsabile_dell_impianto", resourceCulture);
            }
        }
        
        public static string field_label_firma_responsabile_impianto {
            get {
                return ResourceManager.GetString("field_label_firma_responsabile_impianto", resourceCulture);
            }
        }
        
        public static string field_label_firma_tecnico {
            get {
                return ResourceManager.GetString("field_label_firma_tecnico", resourceCulture);
            }
        }
        
        public static string field_label_gruppo_termico_generatore_aria_calda {
            get {
                return ResourceManager.GetString("field_label_gruppo_termico_generatore_aria_calda", resourceCulture);
            }
        }
        
        public static string field_label_gruppo_termico_modulare {
            get {
                return ResourceManager.GetString("field_label_gruppo_termico_modulare", resourceCulture);
            }
        }
        
        public static string field_label_gruppo_termico_singolo {
            get {
                return ResourceManager.GetString("field_label_gruppo_termico_singolo", resourceCulture);
            }
        }
        
        public static string field_label_gruppo_termico_tubo_nastro_radiante {
            get {
                return ResourceManager.GetString("field_label_gruppo_termico_tubo_nastro_radiante", resourceCulture);
            }
        }
        
        public static string field_label_guarnizione_di_accoppiamento_al_generatore_integra {
            get {
                return ResourceManager.GetString("field_label_guarnizione_di_accoppiamento_al_generatore_integra", resourceCulture);
            }
        }
        
        public static string field_label_idonea_tenuta_dell_impianto_interno_e_dei_raccordi_con_il_generatore_uni_11137 {
            get {
                return ResourceManager.GetString("field_label_idonea_tenuta_dell_impianto_interno_e_dei_raccordi_con_il_generatore_uni_11137", resourceCulture);
            }
        }
        
        public static string field_label_idonea_tenuta_dellimpianto_interno_e_raccordi_con_il_generatore {
            get {
                return ResourceManager.GetString("field_label_idonea_tenuta_dellimpianto_interno_e_raccordi_con_il_generatore", resourceCulture);
            }
        }
        
        public static string field_label_idoneita_trattamento_h2o_impianto_uni_8065 {
            get {
                return ResourceManager.GetString("field_label_idoneita_trattamento_h2o_impianto_uni_8065", resourceCulture);
            }
        }
        
        public static string field_label_imponibile {
            get {
                return ResourceManager.GetString("field_label_imponibile", resourceCulture);
            }
        }
        
        public static string field_label_importo {
            get {
                return ResourceManager.GetString("field_label_importo", resourceCulture);
            }
        }
        
        public static string field_label_importo_iva {
            get {
                return ResourceManager.GetString("field_label_importo_iva", resourceCulture);
            }
        }
        
        public static string field_label_importo_pagato {
            get {
                return ResourceManager.GetString("field_label_importo_pagato", resourceCulture);
            }
        }
        
        public static string field_label_in_data {
            get {
                return ResourceManager.GetString("field_label_in_data", resourceCulture);
            }
        }
        
        public static string field_label_indice_di_bacharach {
            get {
                return ResourceManager.GetString("field_label_indice_di_bacharach", resourceCulture);
            }
        }
        
        public static string field_label_indirizzo {
            get {
                return ResourceManager.GetString("field_label_indirizzo", resourceCulture);
            }
        }
        
        public static string field_label_installatore {
            get {
                return ResourceManager.GetString("field_label_installatore", resourceCulture);
            }
        }
        
        public static string field_label_interno {
            get {
                return ResourceManager.GetString("field_label_interno", resourceCulture);
            }
        }
        
        public static string field_label_iva {
            get {
                return ResourceManager.GetString("field_label_iva", resourceCulture);
            }
        }
        
        public static string field_label_l_impianto_puo_funzionare {
            get {
                return ResourceManager.GetString("field_label_l_impianto_puo_funzionare", resourceCulture);
            }
        }
        
        public static string field_label_libretto_compilato_in_tutte_le_sue_parti {
            get {
                return ResourceManager.GetString("field_label_libretto_compilato_in_tutte_le_sue_parti", resourceCulture);
            }
        }
        
        public static string field_label_libretto_impianto {
            get {
                return ResourceManager.GetString("field_label_libretto_impianto", resourceCulture);
            }
        }
        
        public static string field_label_libretto_impianto_presente {
            get {
                return ResourceManager.GetString("field_label_libretto_impianto_presente", resourceCulture);
            }
        }
        
        public static string field_label_libretto_uso_e_manutenzione {
            get {
                return ResourceManager.GetString("field_label_libretto_uso_e_manutenzione", resourceCulture);
            }
        }
        
        public static string field_label_libretto_uso_e_manutenzione_apparecchio_presente {
            get {
                return ResourceManager.GetString("field_label_libretto_uso_e_manutenzione_apparecchio_presente", resourceCulture);
            }
        }
        
        public static string field_label_libretto_uso_e_manutenzione_impianto_presente {
            get {
                return ResourceManager.GetString("field_label_libretto_uso_e_manutenzione_impianto_presente", resourceCulture);
            }
        }
        
        public static string field_label_linee_elettriche_idonee {
            get {
                return ResourceManager.GetString("field_label_linee_elettriche_idonee", resourceCulture);
            }
        }
        
        public static string field_label_locale_di_installazione_idoneo {
            get {
                return ResourceManager.GetString("field_label_locale_di_installazione_idoneo", resourceCulture);
            }
        }
        
        public static string field_label_locale_luogo_di_installazione_idoneo {
            get {
                return ResourceManager.GetString("field_label_locale_luogo_di_installazione_idoneo", resourceCulture);
            }
        }
        
        public static string field_label_manodopera {
            get {
                return ResourceManager.GetString("field_label_manodopera", resourceCulture);
            }
        }
        
        public static string field_label_matricola {
            get {
                return ResourceManager.GetString("field_label_matricola", resourceCulture);
            }
        }
        
        public static string field_label_modalita_di_evacuazione_fumi {
            get {
                return ResourceManager.GetString("field_label_modalita_di_evacuazione_fumi", resourceCulture);
            }
        }
        
        public static string field_label_modalita_pagamento {
            get {
                return ResourceManager.GetString("field_label_modalita_pagamento", resourceCulture);
            }
        }
        
        public static string field_label_modello {
            get {
                return ResourceManager.GetString("field_label_modello", resourceCulture);
            }
        }
        
        public static string field_label_motivo_chiamata {
            get {
                return ResourceManager.GetString("field_label_motivo_chiamata", resourceCulture);
            }
        }
        
        public static string field_label_n {
            get {
                return ResourceManager.GetString("field_label_n", resourceCulture);
            }
        }
        
        public static string field_label_netto_a_pagare {
            get {
                return ResourceManager.GetString("field_label_netto_a_pagare", resourceCulture);
            }
        }
        
        public static string field_label_nome {
            get {
                return ResourceManager.GetString("field_label_nome", resourceCulture);
            }
        }
        
        public static string field_label_non_riscosso {
            get {
                return ResourceManager.GetString("field_label_non_riscosso", resourceCulture);
            }
        }
        
        public static string field_label_numero {
            get {
                return ResourceManager.GetString("field_label_numero", resourceCulture);
            }
        }
        
        public static string field_label_o2 {
            get {
                return ResourceManager.GetString("field_label_o2", resourceCulture);
            }
        }
        
        public static string field_label_ora_fine {
            get {
                return ResourceManager.GetString("field_label_ora_fine", resourceCulture);
            }
        }
        
        public static string field_label_ora_inizio {
            get {
                return ResourceManager.GetString("field_label_ora_inizio", resourceCulture);
            }
        }
        
        public static string field_label_ora_prevista {
            get {
                return ResourceManager.GetString("field_label_ora_prevista", resourceCulture);
            }
        }
        
        public static string field_label_organi_soggetti_a_sollecitazioni_termiche_integri_senza_segni_di_usura_o_di_deformazione {
            get {
                return ResourceManager.GetString("field_label_organi_soggetti_a_sollecitazioni_termiche_integri_senza_segni_di_usura_o_di_deformazione", resourceCulture);
            }
        }
        
        public static string field_label_osservazioni {
            get {
                return ResourceManager.GetString("field_label_osservazioni", resourceCulture);
            }
        }
        
        public static string field_label_p_iva {
            get {
                return ResourceManager.GetString("field_label_p_iva", resourceCulture);
            }
        }
        
        public static string field_label_pagina {
            get {
                return ResourceManager.GetString("field_label_pagina", resourceCulture);
            }
        }
        
        public static string field_label_partita_iva {
            get {
                return ResourceManager.GetString("field_label_partita_iva", resourceCulture);
            }
        }
        
        public static string field_label_pec {
            get {
                return ResourceManager.GetString("field_label_pec", resourceCulture);
            }
        }
        
        public static string field_label_per_apparecchi_a_tiraggio_forzato_con_condotti_concentrici_verifica_o2_con_esito_positivo {
            get {
                return ResourceManager.GetString("field_label_per_apparecchi_a_tiraggio_forzato_con_condotti_concentrici_verifica_o2_con_esito_positivo", resourceCulture);
            }
        }
        
        public static string field_label_per_installazione_esterna_generatore_idoneo {
            get {
                return ResourceManager.GetString("field_label_per_installazione_esterna_generatore_idoneo", resourceCulture);
            }
        }
        
        public static string field_label_per_installazione_esterna_generatori_idonei {
            get {
                return ResourceManager.GetString("field_label_per_installazione_esterna_generatori_idonei", resourceCulture);
            }
        }
        
        public static string field_label_per_installazione_interna_locale_idoneo {
            get {
                return ResourceManager.GetString("field_label_per_installazione_interna_locale_idoneo", resourceCulture);
            }
        }
        
        public static string field_label_percentuale_iva {
            get {
                return ResourceManager.GetString("field_label_percentuale_iva", resourceCulture);
            }
        }
        
        public static string field_label_piano {
            get {
                return ResourceManager.GetString("field_label_piano", resourceCulture);
            }
        }
        
        public static string field_label_pot_refr_kw {
            get {
                return ResourceManager.GetString("field_label_pot_refr_kw", resourceCulture);
            }
        }
        
        public static string field_label_pot_term_kw {
            get {
                return ResourceManager.GetString("field_label_pot_term_kw", resourceCulture);
            }
        }
        
        public static string field_label_pr {
            get {
                return ResourceManager.GetString("field_label_pr", resourceCulture);
            }
        }
        
        public static string field_label_prescrizioni {
            get {
                return ResourceManager.GetString("field_label_prescrizioni", resourceCulture);
            }
        }
        
        public static string field_label_presenza_riflusso_dei_prodotti_della_combustione {
            get {
                return ResourceManager.GetString("field_label_presenza_riflusso_dei_prodotti_della_combustione", resourceCulture);
            }
        }
        
        public static string field_label_produzione_acs {
            get {
                return ResourceManager.GetString("field_label_produzione_acs", resourceCulture);
            }
        }
        
        public static string field_label_proprietario {
            get {
                return ResourceManager.GetString("field_label_proprietario", resourceCulture);
            }
        }
        
        public static string field_label_raccomandazioni {
            get {
                return ResourceManager.GetString("field_label_raccomandazioni", resourceCulture);
            }
        }
        
        public static string field_label_rag_soc {
            get {
                return ResourceManager.GetString("field_label_rag_soc", resourceCulture);
            }
        }
        
        public static string field_label_ragione_sociale {
            get {
                return ResourceManager.GetString("field_label_ragione_sociale", resourceCulture);
            }
        }
        
        public static string field_label_referente {
            get {
                return ResourceManager.GetString("field_label_referente", resourceCulture);
            }
        }
        
        public static string field_label_refrigerante {
            get {
                return ResourceManager.GetString("field_label_refrigerante", resourceCulture);
            }
        }
        
        public static string field_label_rend_combustione {
            get {
                return ResourceManager.GetString("field_label_rend_combustione", resourceCulture);
            }
        }
        
        public static string field_label_rendimento_minimo {
            get {
                return ResourceManager.GetString("field_label_rendimento_minimo", resourceCulture);
            }
        }
        
        public static string field_label_requisiti_minimi_sicurezza_uni_7129_uni_10738 {
            get {
                return ResourceManager.GetString("field_label_requisiti_minimi_sicurezza_uni_7129_uni_10738", resourceCulture);
            }
        }
        
        public static string field_label_richiesto_da {
            get {
                return ResourceManager.GetString("field_label_richiesto_da", resourceCulture);
            }
        }
        
        public static string field_label_risultati_controllo_secondo_uni_10389_1_conformi_alla_legge {
            get {
                return ResourceManager.GetString("field_label_risultati_controllo_secondo_uni_10389_1_conformi_alla_legge", resourceCulture);
            }
        }
        
        public static string field_label_scala {
            get {
                return ResourceManager.GetString("field_label_scala", resourceCulture);
            }
        }
        
        public static string field_label_scarico_condense_idoneo {
            get {
                return ResourceManager.GetString("field_label_scarico_condense_idoneo", resourceCulture);
            }
        }
        
        public static string field_label_scarico_direttamente_all_esterno {
            get {
                return ResourceManager.GetString("field_label_scarico_direttamente_all_esterno", resourceCulture);
            }
        }
        
        public static string field_label_scarico_in_camino_singolo_o_canna_fumaria_collettiva {
            get {
                return ResourceManager.GetString("field_label_scarico_in_camino_singolo_o_canna_fumaria_collettiva", resourceCulture);
            }
        }
        
        public static string field_label_si_raccomanda_un_intervento_manutentivo_entro_il {
            get {
                return ResourceManager.GetString("field_label_si_raccomanda_un_intervento_manutentivo_entro_il", resourceCulture);
            }
        }
        
        public static string field_label_sifone_scarico_condensa_pulito_e_funzionante {
            get {
                return ResourceManager.GetString("field_label_sifone_scarico_condensa_pulito_e_funzionante", resourceCulture);
            }
        }
        
        public static string field_label_sistema_di_regolazione_temperatura_ambiente_funzionante {
            get {
                return ResourceManager.GetString("field_label_sistema_di_regolazione_temperatura_ambiente_funzionante", resourceCulture);
            }
        }
        
        public static string field_label_targa_impianto {
            get {
                return ResourceManager.GetString("field_label_targa_impianto", resourceCulture);
            }
        }
        
        public static string field_label_tecnico {
            get {
                return ResourceManager.GetString("field_label_tecnico", resourceCulture);
            }
        }
        
        public static string field_label_tecnico_che_ha_effettuato_il_controllo {
            get {
                return ResourceManager.GetString("field_label_tecnico_che_ha_effettuato_il_controllo", resourceCulture);
            }
        }
        
        public static string field_label_tel {
            get {
                return ResourceManager.GetString("field_label_tel", resourceCulture);
            }
        }
        
        public static string field_label_telefono {
            get {
                return ResourceManager.GetString("field_label_telefono", resourceCulture);
            }
        }
        
        public static string field_label_temp_aria_comburente {
            get {
                return ResourceManager.GetString("field_label_temp_aria_comburente", resourceCulture);
            }
        }
        
        public static string field_label_temp_fumi {
            get {
                return ResourceManager.GetString("field_label_temp_fumi", resourceCulture);
            }
        }
        
        public static string field_label_tipo_gruppo_termico {
            get {
                return ResourceManager.GetString("field_label_tipo_gruppo_termico", resourceCulture);
            }
        }
        
        public static string field_label_tipo_intervento {
            get {
                return ResourceManager.GetString("field_label_tipo_intervento", resourceCulture);
            }
        }
        
        public static string field_label_tipologia {
            get {
                return ResourceManager.GetString("field_label_tipologia", resourceCulture);
            }
        }
        
        public static string field_label_tiraggio {
            get {
                return ResourceManager.GetString("field_label_tiraggio", resourceCulture);
            }
        }
        
        public static string field_label_titolo_di_responsabilita {
            get {
                return ResourceManager.GetString("field_label_titolo_di_responsabilita", resourceCulture);
            }
        }
        
        public static string field_label_totale {
            get {
                return ResourceManager.GetString("field_label_totale", resourceCulture);
            }
        }
        
        public static string field_label_totale_complessivo {
            get {
                return ResourceManager.GetString("field_label_totale_complessivo", resourceCulture);
            }
        }
        
        public static string field_label_totale_imponibile {
            get {
                return ResourceManager.GetString("field_label_totale_imponibile", resourceCulture);
            }
        }
        
        public static string field_label_totale_iva {
            get {
                return ResourceManager.GetString("field_label_totale_iva", resourceCulture);
            }
        }
        
        public static string field_label_tratt_in_acs {
            get {
                return ResourceManager.GetString("field_label_tratt_in_acs", resourceCulture);
            }
        }
        
        public static string field_label_tratt_in_riscaldamento {
            get {
                return ResourceManager.GetString("field_label_tratt_in_riscaldamento", resourceCulture);
            }
        }
        
        public static string field_label_trattamento_acqua_in_acs {
            get {
                return ResourceManager.GetString("field_label_trattamento_acqua_in_acs", resourceCulture);
            }
        }
        
        public static string field_label_trattamento_acqua_in_riscaldamento {
            get {
                return ResourceManager.GetString("field_label_trattamento_acqua_in_riscaldamento", resourceCulture);
            }
        }
        
        public static string field_label_ubicazione {
            get {
                return ResourceManager.GetString("field_label_ubicazione", resourceCulture);
            }
        }
        
        public static string field_label_ugelli_del_bruciatore_principale_e_del_bruciatore_pilota_puliti {
            get {
                return ResourceManager.GetString("field_label_ugelli_del_bruciatore_principale_e_del_bruciatore_pilota_puliti", resourceCulture);
            }
        }
        
        public static string field_label_utente {
            get {
                return ResourceManager.GetString("field_label_utente", resourceCulture);
            }
        }
        
        public static string field_label_valvola_di_sicurezza_a_scarico_libero {
            get {
                return ResourceManager.GetString("field_label_valvola_di_sicurezza_a_scarico_libero", resourceCulture);
            }
        }
        
        public static string field_label_valvole_di_sicurezza_alla_sovrapressione_a_scarico_libero {
            get {
                return ResourceManager.GetString("field_label_valvole_di_sicurezza_alla_sovrapressione_a_scarico_libero", resourceCulture);
            }
        }
        
        public static string field_label_vaso_dispositivi_di_sicurezza_non_manomessi_o_cortocircuitati {
            get {
                return ResourceManager.GetString("field_label_vaso_dispositivi_di_sicurezza_non_manomessi_o_cortocircuitati", resourceCulture);
            }
        }
        
        public static string field_label_vaso_espansione_carico {
            get {
                return ResourceManager.GetString("field_label_vaso_espansione_carico", resourceCulture);
            }
        }
        
        public static string field_label_verifiche_secondo_istruzioni_del_fabricante_con_esito_positivo {
            get {
                return ResourceManager.GetString("field_label_verifiche_secondo_istruzioni_del_fabricante_con_esito_positivo", resourceCulture);
            }
        }
        
        public static string field_option_label_clima_refrig {
            get {
                return ResourceManager.GetString("field_option_label_clima_refrig", resourceCulture);
            }
        }
        
        public static string field_option_label_combustibile_altro {
            get {
                return ResourceManager.GetString("field_option_label_combustibile_altro", resourceCulture);
            }
        }
        
        public static string field_option_label_combustibile_gas_naturale {
            get {
                return ResourceManager.GetString("field_option_label_combustibile_gas_naturale", resourceCulture);
            }
        }
        
        public static string field_option_label_combustibile_gasolio {
            get {
                return ResourceManager.GetString("field_option_label_combustibile_gasolio", resourceCulture);
            }
        }
        
        public static string field_option_label_combustibile_gpl {
            get {
                return ResourceManager.GetString("field_option_label_combustibile_gpl", resourceCulture);
            }
        }
        
        public static string field_option_label_non_pagato {
            get {
                return ResourceManager.GetString("field_option_label_non_pagato", resourceCulture);
            }
        }
        
        public static string field_option_label_pagato {
            get {
                return ResourceManager.GetString("field_option_label_pagato", resourceCulture);
            }
        }
        
        public static string field_option_label_tipo_apparecchio_altro {
            get {
                return ResourceManager.GetString("field_option_label_tipo_apparecchio_altro", resourceCulture);
            }
        }
        
        public static string field_option_label_tipo_apparecchio_impianto {
            get {
                return ResourceManager.GetString("field_option_label_tipo_apparecchio_impianto", resourceCulture);
            }
        }
        
        public static string field_option_label_tipo_apparecchio_scambiatore {
            get {
                return ResourceManager.GetString("field_option_label_tipo_apparecchio_scambiatore", resourceCulture);
            }
        }
        
        public static string field_option_label_tipo_apparecchio_termico {
            get {
                return ResourceManager.GetString("field_option_label_tipo_apparecchio_termico", resourceCulture);
            }
        }
        
        public static string field_option_label_tipo_incasso_non_pagato {
            get {
                return ResourceManager.GetString("field_option_label_tipo_incasso_non_pagato", resourceCulture);
            }
        }
        
        public static string field_option_label_tipo_incasso_pagato_altro {
            get {
                return ResourceManager.GetString("field_option_label_tipo_incasso_pagato_altro", resourceCulture);
            }
        }
        
        public static string field_option_label_tipo_incasso_pagato_assegno {
            get {
                return ResourceManager.GetString("field_option_label_tipo_incasso_pagato_assegno", resourceCulture);
            }
        }
        
        public static string field_option_label_tipo_incasso_pagato_contanti {
            get {
                return ResourceManager.GetString("field_option_label_tipo_incasso_pagato_contanti", resourceCulture);
            }
        }
        
        public static string field_option_label_tipo_incasso_pagato_pos {
            get {
                return ResourceManager.GetString("field_option_label_tipo_incasso_pagato_pos", resourceCulture);
            }
        }
        
        public static string field_option_label_tiraggio_forzato {
            get {
                return ResourceManager.GetString("field_option_label_tiraggio_forzato", resourceCulture);
            }
        }
        
        public static string field_option_label_tiraggio_naturale {
            get {
                return ResourceManager.GetString("field_option_label_tiraggio_naturale", resourceCulture);
            }
        }
        
        public static string field_option_label_titolo_responsabilita_amministratore_condominio {
            get {
                return ResourceManager.GetString("field_option_label_titolo_responsabilita_amministratore_condominio", resourceCulture);
            }
        }
        
        public static string field_option_label_titolo_responsabilita_occupante {
            get {
                return ResourceManager.GetString("field_option_label_titolo_responsabilita_occupante", resourceCulture);
            }
        }
        
        public static string field_option_label_titolo_responsabilita_proprietario {
            get {
                return ResourceManager.GetString("field_option_label_titolo_responsabilita_proprietario", resourceCulture);
            }
        }
        
        public static string field_option_label_titolo_responsabilita_terzo_responsabile {
            get {
                return ResourceManager.GetString("field_option_label_titolo_responsabilita_terzo_responsabile", resourceCulture);
            }
        }
        
        public static string field_option_label_trattamento_acqua_addolcimento {
            get {
                return ResourceManager.GetString("field_option_label_trattamento_acqua_addolcimento", resourceCulture);
            }
        }
        
        public static string field_option_label_trattamento_acqua_assente {
            get {
                return ResourceManager.GetString("field_option_label_trattamento_acqua_assente", resourceCulture);
            }
        }
        
        public static string field_option_label_trattamento_acqua_condiz_chimico {
            get {
                return ResourceManager.GetString("field_option_label_trattamento_acqua_condiz_chimico", resourceCulture);
            }
        }
        
        public static string field_option_label_trattamento_acqua_condizionamento_chimico {
            get {
                return ResourceManager.GetString("field_option_label_trattamento_acqua_condizionamento_chimico", resourceCulture);
            }
        }
        
        public static string field_option_label_trattamento_acqua_filtrazione {
            get {
                return ResourceManager.GetString("field_option_label_trattamento_acqua_filtrazione", resourceCulture);
            }
        }
        
        public static string field_option_label_trattamento_acqua_non_richiesto {
            get {
                return ResourceManager.GetString("field_option_label_trattamento_acqua_non_richiesto", resourceCulture);
            }
        }
        
        public static string fieldset_label_apparecchio {
            get {
                return ResourceManager.GetString("fieldset_label_apparecchio", resourceCulture);
            }
        }
        
        public static string fieldset_label_controlli_sull_apparecchio {
            get {
                return ResourceManager.GetString("fieldset_label_controlli_sull_apparecchio", resourceCulture);
            }
        }
        
        public static string fieldset_label_controllo_dell_impianto {
            get {
                return ResourceManager.GetString("fieldset_label_controllo_dell_impianto", resourceCulture);
            }
        }
        
        public static string fieldset_label_controllo_e_verifica_energetica_del_gruppo_termico {
            get {
                return ResourceManager.GetString("fieldset_label_controllo_e_verifica_energetica_del_gruppo_termico", resourceCulture);
            }
        }
        
        public static string fieldset_label_dati_identificativi {
            get {
                return ResourceManager.GetString("fieldset_label_dati_identificativi", resourceCulture);
            }
        }
        
        public static string fieldset_label_documentazione_tecnica_a_corredo {
            get {
                return ResourceManager.GetString("fieldset_label_documentazione_tecnica_a_corredo", resourceCulture);
            }
        }
        
        public static string fieldset_label_impianto {
            get {
                return ResourceManager.GetString("fieldset_label_impianto", resourceCulture);
            }
        }
        
        public static string fieldset_label_impresa_manutentrice {
            get {
                return ResourceManager.GetString("fieldset_label_impresa_manutentrice", resourceCulture);
            }
        }
        
        public static string fieldset_label_interventi_di_miglioramento_energetico {
            get {
                return ResourceManager.GetString("fieldset_label_interventi_di_miglioramento_energetico", resourceCulture);
            }
        }
        
        public static string fieldset_label_responsabile_dell_impianto {
            get {
                return ResourceManager.GetString("fieldset_label_responsabile_dell_impianto", resourceCulture);
            }
        }
        
        public static string fieldset_label_trattamento_dati_personali {
            get {
                return ResourceManager.GetString("fieldset_label_trattamento_dati_personali", resourceCulture);
            }
        }
        
        public static string fieldset_label_trattamento_dell_acqua {
            get {
                return ResourceManager.GetString("fieldset_label_trattamento_dell_acqua", resourceCulture);
            }
        }
        
        public static string fieldset_label_verifica_evacuazione_prodotti_combustione {
            get {
                return ResourceManager.GetString("fieldset_label_verifica_evacuazione_prodotti_combustione", resourceCulture);
            }
        }
        
        public static string fieldset_label_verifica_luogo_locale_installazione_impianto {
            get {
                return ResourceManager.GetString("fieldset_label_verifica_luogo_locale_installazione_impianto", resourceCulture);
            }
        }
        
        public static string fieldt_label_firma {
            get {
                return ResourceManager.GetString("fieldt_label_firma", resourceCulture);
            }
        }
        
        public static string format_del_data {
            get {
                return ResourceManager.GetString("format_del_data", resourceCulture);
            }
        }
        
        public static string format_iscrizione_albo_imprese_artigiane_di_x_n_y {
            get {
                return ResourceManager.GetString("format_iscrizione_albo_imprese_artigiane_di_x_n_y", resourceCulture);
            }
        }
        
        public static string format_iscrizione_rea_provincia_di_x_n_y {
            get {
                return ResourceManager.GetString("format_iscrizione_rea_provincia_di_x_n_y", resourceCulture);
            }
        }
        
        public static string format_iscrizione_registro_fgas_n_x {
            get {
                return ResourceManager.GetString("format_iscrizione_registro_fgas_n_x", resourceCulture);
            }
        }
        
        public static string format_pagina_x_di_y {
            get {
                return ResourceManager.GetString("format_pagina_x_di_y", resourceCulture);
            }
        }
        
        public static string format_x_di_y {
            get {
                return ResourceManager.GetString("format_x_di_y", resourceCulture);
            }
        }
        
        public static string istruzioni_compilazine_rapporto_controllo {
            get {
                return ResourceManager.GetString("istruzioni_compilazine_rapporto_controllo", resourceCulture);
            }
        }
        
        public static string modello_conforme_allegato_ii_art_2_dm_10_febbraio_2014 {
            get {
                return ResourceManager.GetString("modello_conforme_allegato_ii_art_2_dm_10_febbraio_2014", resourceCulture);
            }
        }
        
        public static string modello_conforme_allegato_iii_art_2_dm_10_febbraio_2014 {
            get {
                return ResourceManager.GetString("modello_conforme_allegato_iii_art_2_dm_10_febbraio_2014", resourceCulture);
            }
        }
        
        public static string modello_conforme_allegato_iii_d_art_2_dm_10_febbraio_2014 {
            get {
                return ResourceManager.GetString("modello_conforme_allegato_iii_d_art_2_dm_10_febbraio_2014", resourceCulture);
            }
        }
        
        public static string simbolo_euro {
            get {
                return ResourceManager.GetString("simbolo_euro", resourceCulture);
            }
        }
        
        public static string simbolo_gradi_celsius {
            get {
                return ResourceManager.GetString("simbolo_gradi_celsius", resourceCulture);
            }
        }
        
        public static string simbolo_gradi_francesi {
            get {
                return ResourceManager.GetString("simbolo_gradi_francesi", resourceCulture);
            }
        }
        
        public static string simbolo_gradi_kelvin {
            get {
                return ResourceManager.GetString("simbolo_gradi_kelvin", resourceCulture);
            }
        }
        
        public static string simbolo_kilowatt {
            get {
                return ResourceManager.GetString("simbolo_kilowatt", resourceCulture);
            }
        }
        
        public static string simbolo_percentuale {
            get {
                return ResourceManager.GetString("simbolo_percentuale", resourceCulture);
            }
        }
        
        public static string simbolo_ppm {
            get {
                return ResourceManager.GetString("simbolo_ppm", resourceCulture);
            }
        }
        
        public static string table_title_costi_intervento {
            get {
                return ResourceManager.GetString("table_title_costi_intervento", resourceCulture);
            }
        }
        
        public static string table_title_descrizione_materiali_ricambi_impiegati {
            get {
                return ResourceManager.GetString("table_title_descrizione_materiali_ricambi_impiegati", resourceCulture);
            }
        }
        
        public static string table_title_voci_e_ricambi {
            get {
                return ResourceManager.GetString("table_title_voci_e_ricambi", resourceCulture);
            }
        }
        
        public static string tecnico_declina_responsabilita_sinistri_derivanti_da_manomissioni {
            get {
                return ResourceManager.GetString("tecnico_declina_responsabilita_sinistri_derivanti_da_manomissioni", resourceCulture);
            }
        }
        
        public static string tecnico_dichiara_apparecchio_puo_funzionare {
            get {
                return ResourceManager.GetString("tecnico_dichiara_apparecchio_puo_funzionare", resourceCulture);
            }
        }
        
        public static string value_display_metodo_pagamento_assegni {
            get {
                return ResourceManager.GetString("value_display_metodo_pagamento_assegni", resourceCulture);
            }
        }
        
        public static string value_display_metodo_pagamento_contanti {
            get {
                return ResourceManager.GetString("value_display_metodo_pagamento_contanti", resourceCulture);
            }
        }
        
        public static string value_display_metodo_pagamento_elettronico {
            get {
                return ResourceManager.GetString("value_display_metodo_pagamento_elettronico", resourceCulture);
            }
        }
    }
}
