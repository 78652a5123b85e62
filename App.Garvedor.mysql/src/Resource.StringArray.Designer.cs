#pragma warning disable 1591

namespace App.Garvedor.mysql {
	
	
	/// <summary>
	/// Aggregates all resource definitions.
	/// </summary>
	public partial class Resource {
		
		public partial class String {
			
			public const int ActionCancel = 2131951616;
			
			public const int ActivityFormIntervenutoCreateFragmentAdvanced_name = 2131951617;
			
			public const int ActivityFormIntervenutoTechnicianOnly_calendarTitleData_title = 2131951618;
			
			public const int ActivityFormIntervenutoTechnicianOnly_timeCalendarTitleOraFine_title = 2131951619;
			
			public const int ActivityFormIntervenutoTechnicianOnly_timeCalendarTitleOraInizio_title = 2131951620;
			
			public const int ActivityFormIntervenutoTechnicianOnly_vlidationMessage_valori_registrati = 2131951621;
			
			public const int ClienteSelectListDialog_Title = 2131951622;
			
			public const int Combustibile = 2131951623;
			
			public const int ControlRapportoPerApparecchioGas_CannotBeSavedMessageFormat = 2131951624;
			
			public const int ControlRapportoPerApparecchioGas_ReportCannotBeGeneratedMessage = 2131951625;
			
			public const int FormFieldDefaultEntryUndefined = 2131951626;
			
			public const int FormFieldSelectDefaultEntry = 2131951627;
			
			public const int GruppoTermico = 2131951628;
			
			public const int MacchinaOpzioniAggiornamentoScadenzeSelectDialog_Title = 2131951629;
			
			public const int Matricola = 2131951630;
			
			public const int ModuloTermico = 2131951631;
			
			public const int No = 2131951632;
			
			public const int RapportoControlloTitle11 = 2131951633;
			
			public const int RapportoControlloTitle59 = 2131951634;
			
			public const int SaveFailed = 2131951635;
			
			public const int SaveSuccessful = 2131951636;
			
			public const int ScontrinoRigoFormDialogTitle = 2131951637;
			
			public const int SelectFromListDialog_Title = 2131951638;
			
			public const int ValidationMessageTitleError = 2131951639;
			
			public const int ValidationResultDialog_Title = 2131951640;
			
			public const int VocePredefinitaScontrinoSelectListDialog_Title = 2131951641;
			
			public const int Yes = 2131951642;
			
			public const int act_send_success = 2131951643;
			
			public const int act_share_cliente_send_intervento = 2131951644;
			
			public const int action_aggiorna_scadenze = 2131951645;
			
			public const int action_attivastampa_error_message = 2131951646;
			
			public const int action_attivastampa_success_message = 2131951647;
			
			public const int action_call = 2131951648;
			
			public const int action_call_to_message = 2131951649;
			
			public const int action_cancel = 2131951650;
			
			public const int action_condividi_report_items_chooser_title = 2131951651;
			
			public const int action_create_cliente = 2131951652;
			
			public const int action_edit_cliente = 2131951653;
			
			public const int action_no = 2131951654;
			
			public const int action_save_report_filesaved = 2131951655;
			
			public const int action_scontrino_attiva_stampa_message = 2131951656;
			
			public const int action_share_report_title = 2131951657;
			
			public const int action_sincronizza_error_message = 2131951658;
			
			public const int action_sincronizza_success_message = 2131951659;
			
			public const int action_yes = 2131951660;
			
			public const int actions_message_cancelasklost_msg = 2131951661;
			
			public const int actions_message_confirmation_title = 2131951662;
			
			public const int actions_message_confirmationexit_title = 2131951663;
			
			public const int actions_message_reloaddataasklost_msg = 2131951664;
			
			public const int activity_form_email_tab_attachments_title = 2131951665;
			
			public const int activity_form_rct_1_create_title = 2131951666;
			
			public const int activity_form_rct_1_edit_title = 2131951667;
			
			public const int activity_label_form_chip_recipient_entry = 2131951668;
			
			public const int activity_label_form_message_fail_send = 2131951669;
			
			public const int activity_label_form_message_success_send = 2131951670;
			
			public const int activity_label_form_rct_3 = 2131951671;
			
			public const int activity_label_form_rct_3_edit = 2131951672;
			
			public const int add_servizicontratti_servizi = 2131951673;
			
			public const int aggiorna_scadenze_macchina = 2131951674;
			
			public const int alert_dialog_message__scadenze_calcola_data_manutenzione_not_set = 2131951675;
			
			public const int alert_dialog_title__scadenze_calcola = 2131951676;
			
			public const int alert_message_end_intervention = 2131951677;
			
			public const int alert_message_update_date_of_end_intervention = 2131951678;
			
			public const int alert_ok_Title = 2131951679;
			
			public const int alert_syncing = 2131951680;
			
			public const int alert_wait = 2131951681;
			
			public const int alert_warning_title = 2131951682;
			
			public const int an_error_occurred = 2131951683;
			
			public const int apk_activity_timer_tempocalendar_validationresponse_hasError = 2131951684;
			
			public const int app_message_save_error = 2131951685;
			
			public const int app_message_save_success = 2131951686;
			
			public const int app_name = 2131951687;
			
			public const int apuntamento_no_impianto = 2131951688;
			
			public const int apuntamento_rct_non_disponibile = 2131951689;
			
			public const int attachment_max_count_limit_reached = 2131951690;
			
			public const int attendere = 2131951691;
			
			public const int basedrawer_button_cancel_text = 2131951692;
			
			public const int btnCancel = 2131951693;
			
			public const int btnOk = 2131951694;
			
			public const int btn_cancel = 2131951695;
			
			public const int btn_save = 2131951696;
			
			public const int button_back = 2131951697;
			
			public const int button_cancel = 2131951698;
			
			public const int button_label_cancel = 2131951699;
			
			public const int button_label_ok = 2131951700;
			
			public const int button_no = 2131951701;
			
			public const int button_ok = 2131951702;
			
			public const int button_save = 2131951703;
			
			public const int button_yes = 2131951704;
			
			public const int calcola = 2131951705;
			
			public const int cancel = 2131951706;
			
			public const int cannot_be_empty = 2131951707;
			
			public const int cantiereLavorazioneForm_dateDialogDataOraFine_title = 2131951708;
			
			public const int cantiereLavorazioneForm_dateDialogDataOraInizio_title = 2131951709;
			
			public const int cantiereLavorazioneForm_dateDialogData_title = 2131951710;
			
			public const int cantiereLavorazioneForm_msgConfermareEliminaTecnico = 2131951711;
			
			public const int cantiereLavorazioneForm_msgSalvareFormPrima = 2131951712;
			
			public const int cantiere_giornata_firma_delete_confirm = 2131951713;
			
			public const int cantiere_giornata_firma_delete_confirm_cliente = 2131951714;
			
			public const int cantiere_giornata_firma_title = 2131951715;
			
			public const int cantiere_giornata_firma_title_cliente = 2131951716;
			
			public const int caption_choose_file = 2131951717;
			
			public const int caption_error = 2131951718;
			
			public const int caption_message = 2131951719;
			
			public const int closeDrawer = 2131951720;
			
			public const int close_drawer = 2131951721;
			
			public const int common_google_play_services_install_title = 2131951722;
			
			public const int common_term_emailaccount = 2131951723;
			
			public const int conferma_elimina_firma_cliente = 2131951724;
			
			public const int conferma_elimina_firma_tecnico = 2131951725;
			
			public const int confirm = 2131951726;
			
			public const int confirm_action_button_cancel = 2131951727;
			
			public const int confirm_action_button_proceed = 2131951728;
			
			public const int confirm_delete_firma_cliente = 2131951729;
			
			public const int confirm_delete_firma_tecnico = 2131951730;
			
			public const int confirm_generic_action_deleteheavy_button_label = 2131951731;
			
			public const int confirm_generic_action_deleteheavy_message_template = 2131951732;
			
			public const int confirm_generic_title = 2131951733;
			
			public const int confirm_proceed_button_keep_editing = 2131951734;
			
			public const int confirm_title = 2131951735;
			
			public const int data_inserimento_manutenzione = 2131951736;
			
			public const int default_dialog_no = 2131951737;
			
			public const int default_dialog_title = 2131951738;
			
			public const int default_dialog_yes = 2131951739;
			
			public const int delete_general_message = 2131951740;
			
			public const int delete_signature_cliente_message = 2131951741;
			
			public const int delete_signature_tecnico_message = 2131951742;
			
			public const int deletesignature_label = 2131951743;
			
			public const int di_invoice_bill_reason_add_view_title = 2131951744;
			
			public const int di_lavoro_costo_add_view_title = 2131951745;
			
			public const int di_lavoro_costo_data_lavoro_label = 2131951746;
			
			public const int di_lavoro_costo_ora_fine_label = 2131951747;
			
			public const int di_lavoro_costo_ora_inizio_label = 2131951748;
			
			public const int dial_call_number = 2131951749;
			
			public const int dialog_attachmentinfo = 2131951750;
			
			public const int dialog_button_annulla = 2131952297;
			
			public const int dialog_button_delete_text = 2131951751;
			
			public const int dialog_button_impostazioni = 2131952301;
			
			public const int dialog_button_list_annulla = 2131952316;
			
			public const int dialog_button_si_elimina = 2131952319;
			
			public const int dialog_cancel = 2131951752;
			
			public const int dialog_chip_message_get_text_field_text_invalid_email = 2131951753;
			
			public const int dialog_exit_message = 2131951754;
			
			public const int dialog_exit_title = 2131951755;
			
			public const int dialog_location_configuration = 2131951756;
			
			public const int dialog_message_delete_single = 2131951757;
			
			public const int dialog_message_gps_permission = 2131951758;
			
			public const int dialog_message_ora_arrivo_empty = 2131951759;
			
			public const int dialog_message_ora_arrivo_exist = 2131951760;
			
			public const int dialog_message_replace_single = 2131951761;
			
			public const int dialog_message_sync = 2131951762;
			
			public const int dialog_no = 2131951763;
			
			public const int dialog_ok = 2131951764;
			
			public const int dialog_progress_singleevent_message = 2131951765;
			
			public const int dialog_progress_singleevent_title = 2131951766;
			
			public const int dialog_reload_message = 2131951767;
			
			public const int dialog_reload_title = 2131951768;
			
			public const int dialog_select_installatori_title = 2131951769;
			
			public const int dialog_signature_accept = 2131951770;
			
			public const int dialog_signature_clear = 2131951771;
			
			public const int dialog_signature_sign = 2131951772;
			
			public const int dialog_sobreescrever = 2131951773;
			
			public const int dialog_sobreescrever_data_msg = 2131951774;
			
			public const int dialog_tilte_delete = 2131951775;
			
			public const int dialog_title_attention = 2131951776;
			
			public const int dialog_warning = 2131951777;
			
			public const int dialog_yes = 2131951778;
			
			public const int doingSincronizzazione = 2131951779;
			
			public const int download_agenda = 2131951780;
			
			public const int download_cantieri = 2131951781;
			
			public const int download_collaboratori = 2131951782;
			
			public const int drawerClose = 2131951783;
			
			public const int drawerOpen = 2131951784;
			
			public const int drawer_close = 2131951785;
			
			public const int drawer_open = 2131951786;
			
			public const int durezza_acqua = 2131951787;
			
			public const int email_intervento_body = 2131951788;
			
			public const int email_intervento_subject = 2131951789;
			
			public const int email_report_rct_body = 2131951790;
			
			public const int email_report_rct_subject = 2131951791;
			
			public const int error = 2131951792;
			
			public const int errorInCreaingRctReportMessage = 2131951793;
			
			public const int errorInSavingReportMessage = 2131951794;
			
			public const int error_cliente_save = 2131951795;
			
			public const int error_delete_failed = 2131951796;
			
			public const int error_field_invalid = 2131951797;
			
			public const int error_field_required = 2131951798;
			
			public const int error_field_validation_failed = 2131951799;
			
			public const int error_generate_pdf = 2131951800;
			
			public const int error_generating_report = 2131951801;
			
			public const int error_missing_field = 2131951802;
			
			public const int error_sales_receipt_populate_only_one = 2131951803;
			
			public const int error_save_failed = 2131951804;
			
			public const int error_send_failed = 2131951805;
			
			public const int error_text_low_max_length = 2131951806;
			
			public const int error_unknown_rct_mode = 2131951807;
			
			public const int fields_titolo_responsabilita = 2131951808;
			
			public const int file_save_failed = 2131951809;
			
			public const int file_saved_suceessfully = 2131951810;
			
			public const int form_error_title = 2131951811;
			
			public const int form_intervento_lbl_create = 2131951812;
			
			public const int form_intervento_lbl_edit = 2131951813;
			
			public const int form_rct_2_create_title = 2131951814;
			
			public const int form_rct_2_edit_title = 2131951815;
			
			public const int form_select_null_label = 2131951816;
			
			public const int form_title_intervento_detail = 2131951817;
			
			public const int form_title_rapportocontrollo_create = 2131951818;
			
			public const int form_title_rapportocontrollo_edit = 2131951819;
			
			public const int garvedor_avviso = 2131951820;
			
			public const int generic_appname = 2131951821;
			
			public const int generic_error_getting_data = 2131951822;
			
			public const int generic_error_message_tryagain = 2131951823;
			
			public const int gruppoTermicoTipo = 2131951824;
			
			public const int impianto_scadenza_aggiornata_alert_message = 2131951825;
			
			public const int impianto_scadenza_aggiornata_error_alert_message = 2131951826;
			
			public const int info_deleted = 2131951827;
			
			public const int info_saved = 2131951828;
			
			public const int information_updated_successfully = 2131951829;
			
			public const int insertsignature_label = 2131951830;
			
			public const int item_is_select_me = 2131951831;
			
			public const int label_account = 2131951832;
			
			public const int label_body = 2131951833;
			
			public const int label_climanrcircuiti = 2131951834;
			
			public const int label_codfisr = 2131951835;
			
			public const int label_codice_cliente = 2131951836;
			
			public const int label_cogr = 2131951837;
			
			public const int label_comune = 2131951838;
			
			public const int label_comuner = 2131951839;
			
			public const int label_confirm_no_save = 2131951840;
			
			public const int label_confirm_yes_save = 2131951841;
			
			public const int label_copyccto = 2131951842;
			
			public const int label_copyto = 2131951843;
			
			public const int label_costruttore = 2131951844;
			
			public const int label_data_intervento = 2131951845;
			
			public const int label_dataconsegna = 2131951846;
			
			public const int label_durezza = 2131951847;
			
			public const int label_error = 2131951848;
			
			public const int label_error_generic = 2131951849;
			
			public const int label_false = 2131951850;
			
			public const int label_fiscal_code = 2131951851;
			
			public const int label_imp_termica = 2131951852;
			
			public const int label_indirizzoubicazione = 2131951853;
			
			public const int label_lottery_code = 2131951854;
			
			public const int label_marca = 2131951855;
			
			public const int label_matricola = 2131951856;
			
			public const int label_nome_cognome_tecnico = 2131951857;
			
			public const int label_nomer = 2131951858;
			
			public const int label_numerogeneratori = 2131951859;
			
			public const int label_orario_intervento = 2131951860;
			
			public const int label_partitaivar = 2131951861;
			
			public const int label_portatatermica = 2131951862;
			
			public const int label_pot_nominale = 2131951863;
			
			public const int label_ragionesocialer = 2131951864;
			
			public const int label_recipients = 2131951865;
			
			public const int label_scadenza_manutenzione = 2131951866;
			
			public const int label_scontrino_metodopagamento = 2131951867;
			
			public const int label_select_action = 2131951868;
			
			public const int label_send_email = 2131951869;
			
			public const int label_send_email_with_attachment = 2131951870;
			
			public const int label_sistemi_regolazione = 2131951871;
			
			public const int label_subject = 2131951872;
			
			public const int label_tiporesponsabile = 2131951873;
			
			public const int label_title_data_ora_esecuzione_intervento = 2131951874;
			
			public const int label_title_data_ora_richiesta_intervento = 2131951875;
			
			public const int label_title_orario_fine_intervento = 2131951876;
			
			public const int label_title_orario_inizio_intervento = 2131951877;
			
			public const int label_title_prossimo_controllo = 2131951878;
			
			public const int label_title_scad_cap = 2131951879;
			
			public const int label_title_scadenza_dichiarazione = 2131951880;
			
			public const int label_true = 2131951881;
			
			public const int label_viar = 2131951882;
			
			public const int label_warning = 2131951883;
			
			public const int label_whatsapp_not_installed = 2131951884;
			
			public const int lblPleaseWait = 2131951885;
			
			public const int lbl_action_cancel = 2131951886;
			
			public const int lbl_action_close = 2131951887;
			
			public const int lbl_action_no = 2131951888;
			
			public const int lbl_action_no_continue = 2131951889;
			
			public const int lbl_action_yes = 2131951890;
			
			public const int lbl_action_yes_exit = 2131951891;
			
			public const int lbl_attenzione = 2131951892;
			
			public const int lbl_chiusura = 2131951893;
			
			public const int lbl_form_confirm_exit = 2131951894;
			
			public const int lbl_form_confirm_reload = 2131951895;
			
			public const int lbl_form_validation_error = 2131951896;
			
			public const int lbl_processing_loading = 2131951897;
			
			public const int lbl_processing_saving = 2131951898;
			
			public const int lbldone1 = 2131951899;
			
			public const int mail_body_rcm_apparecchio_gas = 2131951900;
			
			public const int mail_subject_rcm_apparecchio_gas = 2131951901;
			
			public const int message_can_not_open_file = 2131951902;
			
			public const int message_confirm = 2131951903;
			
			public const int message_confirm_title = 2131951904;
			
			public const int message_create_new_rct = 2131951905;
			
			public const int message_delete_failed = 2131951906;
			
			public const int message_delete_success = 2131951907;
			
			public const int message_error_delete = 2131951908;
			
			public const int message_error_save = 2131951909;
			
			public const int message_fileaccesspermission_is_not_allowed = 2131951910;
			
			public const int message_progress_header = 2131951911;
			
			public const int message_receipt_added_error = 2131951912;
			
			public const int message_report_cant_be_created = 2131951913;
			
			public const int message_report_saved_at = 2131951914;
			
			public const int message_running_process = 2131951915;
			
			public const int message_save_before_operations = 2131951916;
			
			public const int message_save_changes = 2131951917;
			
			public const int message_save_error = 2131951918;
			
			public const int message_save_intervento_before_adding_detail = 2131951919;
			
			public const int message_save_report_error = 2131951920;
			
			public const int message_save_report_success = 2131951921;
			
			public const int message_save_success = 2131951922;
			
			public const int message_select_how_to_send_report = 2131951923;
			
			public const int message_set_firma_cliente_error = 2131951924;
			
			public const int message_signature_delete_error = 2131951925;
			
			public const int message_signature_deleted = 2131951926;
			
			public const int message_signature_save_error = 2131951927;
			
			public const int message_signature_saved = 2131951928;
			
			public const int message_success_deleted = 2131951929;
			
			public const int message_success_saved = 2131951930;
			
			public const int message_sync_error = 2131951931;
			
			public const int message_sync_success = 2131951932;
			
			public const int message_unable_to_create_report = 2131951933;
			
			public const int messagebox_attention = 2131951934;
			
			public const int messagebox_no = 2131951935;
			
			public const int messagebox_yes = 2131951936;
			
			public const int messages_download_title = 2131951937;
			
			public const int messages_wait = 2131951938;
			
			public const int missing_required_fields = 2131951939;
			
			public const int mobile_activity_result_error = 2131951940;
			
			public const int modal_buttoncenter_save = 2131951941;
			
			public const int modal_buttonleft_close = 2131951942;
			
			public const int modal_buttonright_saveandclose = 2131951943;
			
			public const int modal_dialogmessage_closeandlosechangesconfirmation = 2131951944;
			
			public const int modal_dialogmessage_deleteconfirmation = 2131951945;
			
			public const int modal_dialogmessage_reloadconfirmation = 2131951946;
			
			public const int modal_dialogtitle_closeandlosechangesconfirmation = 2131951947;
			
			public const int modal_dialogtitle_deleteconfirmation = 2131951948;
			
			public const int modal_dialogtitle_reloadnconfirmation = 2131951949;
			
			public const int modal_message_deleteerror = 2131951950;
			
			public const int modal_message_deletesuccessfull = 2131951951;
			
			public const int modal_message_saveerror = 2131951952;
			
			public const int modal_message_savesuccessfull = 2131951953;
			
			public const int modal_report_params_select_select_default_text = 2131951954;
			
			public const int modal_select_articolo_title = 2131951955;
			
			public const int modal_time_range_select_button_confirm_text = 2131951956;
			
			public const int modal_time_range_select_field_end_time_modal_title = 2131951957;
			
			public const int modal_time_range_select_field_start_time_modal_title = 2131951958;
			
			public const int modal_time_range_select_title = 2131951959;
			
			public const int msg_alert_chiudi_giornata = 2131951960;
			
			public const int msg_alert_delete = 2131951961;
			
			public const int msg_alert_delete_record = 2131951962;
			
			public const int msg_error_delete = 2131951963;
			
			public const int msg_error_delete_1 = 2131951964;
			
			public const int msg_error_require_giornata_1 = 2131951965;
			
			public const int msg_error_save = 2131951966;
			
			public const int msg_error_save_2 = 2131951967;
			
			public const int msg_error_saving_record = 2131951968;
			
			public const int msg_error_sync = 2131951969;
			
			public const int msg_external_storage_access_ask = 2131951970;
			
			public const int msg_external_storage_access_denied = 2131951971;
			
			public const int msg_form_loading = 2131951972;
			
			public const int msg_form_submit = 2131951973;
			
			public const int msg_form_submit_error = 2131951974;
			
			public const int msg_form_submit_success = 2131951975;
			
			public const int msg_form_validation_problems = 2131951976;
			
			public const int msg_form_validation_results = 2131951977;
			
			public const int msg_gps_message = 2131951978;
			
			public const int msg_patience = 2131951979;
			
			public const int msg_phone_call_access_denied = 2131951980;
			
			public const int msg_save_data = 2131951981;
			
			public const int msg_save_error = 2131951982;
			
			public const int msg_save_report_rapportocontrollo_error = 2131951983;
			
			public const int msg_save_report_rapportocontrollo_success = 2131951984;
			
			public const int msg_save_sucess = 2131951985;
			
			public const int msg_sms_access_denied = 2131951986;
			
			public const int msg_success_delete = 2131951987;
			
			public const int msg_success_delete_1 = 2131951988;
			
			public const int msg_success_save_1 = 2131951989;
			
			public const int msg_success_save_2 = 2131951990;
			
			public const int msg_success_save_record = 2131951991;
			
			public const int msg_success_sync = 2131951992;
			
			public const int nav_title_form_cantierelavorazione_create = 2131951993;
			
			public const int nav_title_form_cantierelavorazione_edit = 2131951994;
			
			public const int navigation_drawer_close = 2131951995;
			
			public const int navigation_drawer_open = 2131951996;
			
			public const int no = 2131951997;
			
			public const int nuova_data_scadenza_analisi_macchina = 2131951998;
			
			public const int nuova_data_scadenza_bollino_macchina = 2131951999;
			
			public const int nuova_data_scadenza_contratto_macchina = 2131952000;
			
			public const int nuova_data_scadenza_manutenzione_macchina = 2131952001;
			
			public const int ok = 2131952002;
			
			public const int openDrawer = 2131952003;
			
			public const int open_drawer = 2131952004;
			
			public const int operationInProgressTitle = 2131952005;
			
			public const int operation_error_message = 2131952006;
			
			public const int pd_sottotitolo = 2131952007;
			
			public const int placeholder_opzione_seleziona = 2131952008;
			
			public const int pop_selezione_impianto = 2131952009;
			
			public const int popup_no = 2131952010;
			
			public const int popup_ok = 2131952011;
			
			public const int popup_yes = 2131952012;
			
			public const int pot_termica_effettiva1 = 2131952013;
			
			public const int pot_termica_effettiva2 = 2131952014;
			
			public const int progress_snc_message = 2131952015;
			
			public const int prompt_confirma_sovrascrivi_stampa = 2131952016;
			
			public const int prompt_data = 2131952017;
			
			public const int prompt_time_from = 2131952018;
			
			public const int prompt_time_to = 2131952019;
			
			public const int rapportoControlloMessage13 = 2131952020;
			
			public const int rapportoControlloMessage14 = 2131952021;
			
			public const int rapportoControlloMessage3 = 2131952022;
			
			public const int rapportoControlloMessage4 = 2131952023;
			
			public const int rapportoControlloMessage5 = 2131952024;
			
			public const int rapportoControlloMessage6 = 2131952025;
			
			public const int rapportoControlloMessage7 = 2131952026;
			
			public const int rapportoControlloTitle = 2131952027;
			
			public const int rapportoControlloTitle1 = 2131952028;
			
			public const int rapportoControlloTitle11 = 2131952029;
			
			public const int rapportoControlloTitle13 = 2131952030;
			
			public const int rapportoControlloTitle16 = 2131952031;
			
			public const int rapportoControlloTitle17 = 2131952032;
			
			public const int rapportoControlloTitle18 = 2131952033;
			
			public const int rapportoControlloTitle19 = 2131952034;
			
			public const int rapportoControlloTitle21 = 2131952035;
			
			public const int rapportoControlloTitle23 = 2131952036;
			
			public const int rapportoControlloTitle24 = 2131952037;
			
			public const int rapportoControlloTitle25 = 2131952038;
			
			public const int rapportoControlloTitle30 = 2131952039;
			
			public const int rapportoControlloTitle31 = 2131952040;
			
			public const int rapportoControlloTitle352 = 2131952041;
			
			public const int rapportoControlloTitle353 = 2131952042;
			
			public const int rapportoControlloTitle37 = 2131952043;
			
			public const int rapportoControlloTitle38 = 2131952044;
			
			public const int rapportoControlloTitle4 = 2131952045;
			
			public const int rapportoControlloTitle40 = 2131952046;
			
			public const int rapportoControlloTitle41 = 2131952047;
			
			public const int rapportoControlloTitle440 = 2131952048;
			
			public const int rapportoControlloTitle5 = 2131952049;
			
			public const int rapportoControlloTitle51 = 2131952050;
			
			public const int rapportoControlloTitle52 = 2131952051;
			
			public const int rapportoControlloTitle53 = 2131952052;
			
			public const int rapportoControlloTitle54 = 2131952053;
			
			public const int rapportoControlloTitle73 = 2131952054;
			
			public const int rapportoControlloTitle84 = 2131952055;
			
			public const int rapportoControlloTitle94 = 2131952056;
			
			public const int rctSincronizzaError = 2131952057;
			
			public const int rctSincronizzaOk = 2131952058;
			
			public const int rct_label_portata_combustibile = 2131952059;
			
			public const int rct_sincronizza_comunque = 2131952391;
			
			public const int rct_spinner_default_selected = 2131952060;
			
			public const int rct_spinner_empty_selected = 2131952061;
			
			public const int reader_title_loading = 2131952062;
			
			public const int record_syncronized_error = 2131952063;
			
			public const int record_syncronized_ok = 2131952064;
			
			public const int reportEmailBody = 2131952065;
			
			public const int reportEmailSubject_rapportoIntervento = 2131952066;
			
			public const int reportGenerationProgressTitle = 2131952067;
			
			public const int report_confirm_replace_content = 2131952068;
			
			public const int report_confirm_replace_title = 2131952069;
			
			public const int report_creato_con_successo = 2131952070;
			
			public const int report_email_body_rdl_short = 2131952071;
			
			public const int report_email_intervento_body = 2131952072;
			
			public const int report_email_intervento_subject = 2131952073;
			
			public const int report_email_subject_production_test = 2131952074;
			
			public const int report_label_file_saved = 2131952075;
			
			public const int report_label_save_error = 2131952076;
			
			public const int report_message_getting_dataset = 2131952077;
			
			public const int report_no_data_error = 2131952078;
			
			public const int report_option_open = 2131952079;
			
			public const int report_option_save = 2131952080;
			
			public const int report_option_send_mail = 2131952081;
			
			public const int report_option_share = 2131952082;
			
			public const int report_title = 2131952083;
			
			public const int richiesta_sincronizzazione_parametri_mancanti = 2131952084;
			
			public const int salvataggio_report_confirm_overwrite = 2131952085;
			
			public const int salvataggio_report_errore = 2131952086;
			
			public const int salvataggio_report_header = 2131952087;
			
			public const int salvataggio_report_message = 2131952088;
			
			public const int save = 2131952089;
			
			public const int scontrino_attendi_stampa_scontrino_tentativo_message = 2131952090;
			
			public const int scontrino_attiva_stampa_action_fallito_message = 2131952091;
			
			public const int scontrino_attiva_stampa_action_successo_message = 2131952092;
			
			public const int scontrino_list_action_aggiorna_stato_stampa_popup_fallito_message = 2131952093;
			
			public const int scontrino_list_action_aggiorna_stato_stampa_popup_successo_message = 2131952094;
			
			public const int scontrino_list_action_attiva_stampa_popup_message = 2131952095;
			
			public const int scontrino_list_action_attiva_stampa_popup_senza_righi_message = 2131952096;
			
			public const int scontrino_list_action_delete_popup_message = 2131952097;
			
			public const int scontrino_list_action_edit_popup_da_stampare_message = 2131952098;
			
			public const int scontrino_list_action_edit_popup_stampato_message = 2131952099;
			
			public const int scontrino_list_action_save_report_popup_non_stampato_message = 2131952100;
			
			public const int scontrino_list_action_sincronizza_popup_fallito_message = 2131952101;
			
			public const int scontrino_list_action_sincronizza_popup_successo_message = 2131952102;
			
			public const int scontrino_report_email_body = 2131952103;
			
			public const int scontrino_report_email_subject = 2131952104;
			
			public const int scontrino_report_generate_report_fallito_message = 2131952105;
			
			public const int scontrino_report_load_dataset_fallito_message = 2131952106;
			
			public const int scontrino_report_salva_report_fallito_message = 2131952107;
			
			public const int scontrino_report_salva_report_successo_message = 2131952108;
			
			public const int select2_search_heading = 2131952109;
			
			public const int select2_search_heading_marca = 2131952110;
			
			public const int select_tecnology_generator_null_label = 2131952111;
			
			public const int select_tipology_boiler_null_label = 2131952112;
			
			public const int settings_permissions_title = 2131952549;
			
			public const int shareReport = 2131952113;
			
			public const int share_file_title = 2131952114;
			
			public const int signature_cliente_title_with_date = 2131952115;
			
			public const int signature_dialog_title_firma_cliente = 2131952554;
			
			public const int signature_dialog_title_firma_tecnico = 2131952555;
			
			public const int signature_tecnico_title = 2131952116;
			
			public const int simple_spinner_prompt = 2131952117;
			
			public const int sms_field_message_empty = 2131952118;
			
			public const int sms_field_phone_empty = 2131952119;
			
			public const int sms_popup_whatssapp_not_installed = 2131952120;
			
			public const int snackbar_message_create_fail = 2131952121;
			
			public const int snackbar_message_delete_error = 2131952122;
			
			public const int snackbar_message_delete_ok = 2131952123;
			
			public const int snackbar_message_report_save = 2131952124;
			
			public const int snackbar_message_report_save_error = 2131952125;
			
			public const int snackbar_message_save_only_local = 2131952126;
			
			public const int snackbar_message_success_save = 2131952127;
			
			public const int snackbar_message_syncing_error = 2131952128;
			
			public const int snackbar_message_syncing_ok = 2131952129;
			
			public const int snackbar_operazione_non_eseguita = 2131952130;
			
			public const int snackbar_record_was_saved = 2131952131;
			
			public const int snackbar_record_was_saved_error = 2131952132;
			
			public const int snackbar_signature_saved = 2131952133;
			
			public const int snackbar_signature_saved_error = 2131952134;
			
			public const int snackbar_sincronizzazione_sync_eseguita = 2131952135;
			
			public const int spinner_select_field = 2131952136;
			
			public const int spinner_select_template_select_item_by_gender = 2131952137;
			
			public const int state_save_error = 2131952138;
			
			public const int state_save_success = 2131952139;
			
			public const int successReportSavedMessage = 2131952140;
			
			public const int success_cliente_save = 2131952141;
			
			public const int tabtitle_adynamiclisting_count_template = 2131952142;
			
			public const int tecnologiaGeneratoreGT = 2131952143;
			
			public const int text_caption_button_annulla = 2131952144;
			
			public const int text_caption_button_attendi_stampa_scontrino = 2131952145;
			
			public const int text_caption_button_close = 2131952146;
			
			public const int text_caption_button_elimina = 2131952147;
			
			public const int text_caption_button_no = 2131952148;
			
			public const int text_caption_button_ok = 2131952149;
			
			public const int text_caption_button_yes = 2131952150;
			
			public const int text_caption_domanda_conferma = 2131952151;
			
			public const int text_message_attendi = 2131952152;
			
			public const int text_message_confirm_elimina_vecchi = 2131952153;
			
			public const int text_message_sincronizza = 2131952154;
			
			public const int text_message_warning = 2131952155;
			
			public const int text_scontrino_creating = 2131952156;
			
			public const int text_scontrino_editing = 2131952157;
			
			public const int tipologia_macchina = 2131952158;
			
			public const int title_action_add = 2131952159;
			
			public const int title_action_delete = 2131952160;
			
			public const int title_activity_cantieri_giornate_form_create = 2131952161;
			
			public const int title_activity_cantieri_giornate_form_edit = 2131952162;
			
			public const int title_generate_report = 2131952163;
			
			public const int title_get_report = 2131952164;
			
			public const int title_salva_rct_prima_di_procedere = 2131952165;
			
			public const int txt_field_combustibile = 2131952166;
			
			public const int txt_field_data_firma = 2131952167;
			
			public const int txt_field_unita_di_misura = 2131952168;
			
			public const int validation_Double = 2131952169;
			
			public const int validation_NotEmpty = 2131952170;
			
			public const int validation_NotEmptyGroup = 2131952171;
			
			public const int validation_NotEmptySub = 2131952172;
			
			public const int validation_TitoloPersona = 2131952173;
			
			public const int validation_field_localeinstallazione = 2131952174;
			
			public const int validation_field_must_be_number = 2131952175;
			
			public const int validation_field_must_be_number_or_greater = 2131952176;
			
			public const int validation_save_model_before_performing_operation = 2131952177;
			
			public const int validation_tipo_anagrafica_sconosciuto = 2131952178;
			
			public const int value_home_actions_create_rctb = 2131952179;
			
			public const int value_home_actions_edit_rctb = 2131952180;
			
			public const int value_input_maximporti_overflow = 2131952181;
			
			public const int values_annulla = 2131952182;
			
			public const int values_attenzione = 2131952183;
			
			public const int values_cancel = 2131952184;
			
			public const int values_ok = 2131952185;
			
			public const int wait = 2131952186;
			
			public const int warning_missing_subject = 2131952187;
			
			public const int warning_scontrino_emptyrows_message = 2131952188;
			
			public const int warning_scontrino_transient_disabled_message = 2131952189;
			
			public const int yes = 2131952190;
			
			public const int menu_agenda = 2131952191;
			
			public const int menu_aggiorna = 2131952192;
			
			public const int menu_aggiorna_scadenze = 2131952193;
			
			public const int menu_aggiorna_stato_stampa = 2131952194;
			
			public const int menu_anagrafiche = 2131952195;
			
			public const int menu_analisi = 2131952196;
			
			public const int menu_annulla = 2131952197;
			
			public const int menu_apparecchi = 2131952198;
			
			public const int menu_apparecchi_attivi = 2131952199;
			
			public const int menu_appuntamenti = 2131952200;
			
			public const int menu_apri = 2131952201;
			
			public const int menu_articolo = 2131952202;
			
			public const int menu_assistenze = 2131952203;
			
			public const int menu_attiva_stampa = 2131952204;
			
			public const int menu_avvisi = 2131952205;
			
			public const int menu_azzera_filtri_e_ricarica = 2131952206;
			
			public const int menu_cerca = 2131952207;
			
			public const int menu_chiudi = 2131952208;
			
			public const int menu_clienti = 2131952209;
			
			public const int menu_conservazione_e_manutenzione = 2131952210;
			
			public const int menu_contabilita = 2131952211;
			
			public const int menu_ddt = 2131952212;
			
			public const int menu_ditta = 2131952213;
			
			public const int menu_documenti = 2131952214;
			
			public const int menu_elimina = 2131952215;
			
			public const int menu_elimina_scontrini_vecchi = 2131952216;
			
			public const int menu_esci = 2131952217;
			
			public const int menu_escludi_controlli = 2131952218;
			
			public const int menu_estrazione_dati = 2131952219;
			
			public const int menu_fatto = 2131952220;
			
			public const int menu_fatturazione = 2131952221;
			
			public const int menu_fatture = 2131952222;
			
			public const int menu_filtri = 2131952223;
			
			public const int menu_genera_scontrino = 2131952224;
			
			public const int menu_gestionale_web = 2131952225;
			
			public const int menu_giornate_cantiere = 2131952226;
			
			public const int menu_home = 2131952227;
			
			public const int menu_imposta_ore_lavorate = 2131952228;
			
			public const int menu_impostazioni = 2131952229;
			
			public const int menu_includi_controlli = 2131952230;
			
			public const int menu_indietro = 2131952231;
			
			public const int menu_informazioni = 2131952232;
			
			public const int menu_inizio = 2131952233;
			
			public const int menu_interventi = 2131952234;
			
			public const int menu_invia = 2131952235;
			
			public const int menu_invia_senza_risposta = 2131952236;
			
			public const int menu_lettura_contatori = 2131952237;
			
			public const int menu_listino = 2131952238;
			
			public const int menu_magazzino = 2131952239;
			
			public const int menu_materiali = 2131952240;
			
			public const int menu_modifica = 2131952241;
			
			public const int menu_modifica_rapporto = 2131952242;
			
			public const int menu_nuovo = 2131952243;
			
			public const int menu_ordine_manuale_materiali = 2131952244;
			
			public const int menu_preventivi = 2131952245;
			
			public const int menu_principale = 2131952246;
			
			public const int menu_profilo = 2131952247;
			
			public const int menu_rapporti_di_controllo = 2131952248;
			
			public const int menu_recupero_crediti = 2131952249;
			
			public const int menu_ricarica = 2131952250;
			
			public const int menu_ricevute = 2131952251;
			
			public const int menu_salva = 2131952252;
			
			public const int menu_salva_e_apri_rapporto = 2131952253;
			
			public const int menu_salva_e_chiudi = 2131952254;
			
			public const int menu_salva_e_condividi_rapporto = 2131952255;
			
			public const int menu_salva_e_invia_per_e_mail = 2131952256;
			
			public const int menu_salva_e_nuovo = 2131952257;
			
			public const int menu_salva_rapporto = 2131952258;
			
			public const int menu_scadenze = 2131952259;
			
			public const int menu_seleziona = 2131952260;
			
			public const int menu_sincronizza = 2131952261;
			
			public const int menu_svuota = 2131952262;
			
			public const int menu_tabelle = 2131952263;
			
			public const int menu_voce_predefinita = 2131952264;
			
			public const int activity_label_form_cliente = 2131952265;
			
			public const int activity_label_form_email = 2131952266;
			
			public const int activity_label_form_rcm_apparecchio_gas = 2131952267;
			
			public const int activity_label_form_rct_1 = 2131952268;
			
			public const int activity_label_form_rct_2 = 2131952269;
			
			public const int activity_label_form_rct_biomassa = 2131952270;
			
			public const int activity_label_form_scontrino = 2131952271;
			
			public const int FormTextOptionUnassigned = 2131952272;
			
			public const int rct_TipoInt = 2131952273;
			
			public const int rct_nomecittadino = 2131952274;
			
			public const int rct_onere = 2131952275;
			
			public const int rct_tecnico = 2131952276;
			
			public const int select_comune_dialog_title = 2131952277;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Array {
			
			public const int OpcoesGiorno = 2130903040;
			
			public const int actions_email = 2130903041;
			
			public const int activity_form_email_tab_titles = 2130903042;
			
			public const int activity_form_rct_biomassa_tabs_titles = 2130903043;
			
			public const int array_report_options = 2130903044;
			
			public const int cantierelavorazione_tab_titles = 2130903045;
			
			public const int form_rct_3_tab_titles = 2130903046;
			
			public const int form_scontrini_tabtitles = 2130903047;
			
			public const int form_tab_titles_rct_1 = 2130903048;
			
			public const int input_tabs_rcm_apparecchio_gas = 2130903049;
			
			public const int intervento_sospeso_values_caption = 2130903050;
			
			public const int intervento_stato_impianto = 2130903051;
			
			public const int itemspinnerListaClienti = 2130903052;
			
			public const int rct2_form_lista_tabs = 2130903053;
			
			public const int scontrino_tipo_incasso = 2130903054;
			
			public const int stato_operazione_items_cantiere = 2130903055;
			
			public const int tabs_cantiere_giornata = 2130903056;
			
			public const int tabs_titles_intervento = 2130903057;
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
	}
}
#pragma warning restore 1591
