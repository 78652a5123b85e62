#pragma warning disable 1591

namespace App.Garvedor.mysql
{
    public partial class Resource {
        
        public partial class Drawable {
            public const int abc_ab_share_pack_mtrl_alpha = 2131230760;
            
            public const int abc_action_bar_item_background_material = 2131230761;
            
            public const int abc_btn_borderless_material = 2131230762;
            
            public const int abc_btn_check_material = 2131230763;
            
            public const int abc_btn_check_material_anim = 2131230764;
            
            public const int abc_btn_check_to_on_mtrl_000 = 2131230765;
            
            public const int abc_btn_check_to_on_mtrl_015 = 2131230766;
            
            public const int abc_btn_colored_material = 2131230767;
            
            public const int abc_btn_default_mtrl_shape = 2131230768;
            
            public const int abc_btn_radio_material = 2131230769;
            
            public const int abc_btn_radio_material_anim = 2131230770;
            
            public const int abc_btn_radio_to_on_mtrl_000 = 2131230771;
            
            public const int abc_btn_radio_to_on_mtrl_015 = 2131230772;
            
            public const int abc_btn_switch_to_on_mtrl_00001 = 2131230773;
            
            public const int abc_btn_switch_to_on_mtrl_00012 = 2131230774;
            
            public const int abc_cab_background_internal_bg = 2131230775;
            
            public const int abc_cab_background_top_material = 2131230776;
            
            public const int abc_cab_background_top_mtrl_alpha = 2131230777;
            
            public const int abc_control_background_material = 2131230778;
            
            public const int abc_dialog_material_background = 2131230779;
            
            public const int abc_edit_text_material = 2131230780;
            
            public const int abc_ic_ab_back_material = 2131230781;
            
            public const int abc_ic_arrow_drop_right_black_24dp = 2131230782;
            
            public const int abc_ic_clear_material = 2131230783;
            
            public const int abc_ic_commit_search_api_mtrl_alpha = 2131230784;
            
            public const int abc_ic_go_search_api_material = 2131230785;
            
            public const int abc_ic_menu_copy_mtrl_am_alpha = 2131230786;
            
            public const int abc_ic_menu_cut_mtrl_alpha = 2131230787;
            
            public const int abc_ic_menu_overflow_material = 2131230788;
            
            public const int abc_ic_menu_paste_mtrl_am_alpha = 2131230789;
            
            public const int abc_ic_menu_selectall_mtrl_alpha = 2131230790;
            
            public const int abc_ic_menu_share_mtrl_alpha = 2131230791;
            
            public const int abc_ic_search_api_material = 2131230792;
            
            public const int abc_ic_voice_search_api_material = 2131230793;
            
            public const int abc_item_background_holo_dark = 2131230794;
            
            public const int abc_item_background_holo_light = 2131230795;
            
            public const int abc_list_divider_material = 2131230796;
            
            public const int abc_list_divider_mtrl_alpha = 2131230797;
            
            public const int abc_list_focused_holo = 2131230798;
            
            public const int abc_list_longpressed_holo = 2131230799;
            
            public const int abc_list_pressed_holo_dark = 2131230800;
            
            public const int abc_list_pressed_holo_light = 2131230801;
            
            public const int abc_list_selector_background_transition_holo_dark = 2131230802;
            
            public const int abc_list_selector_background_transition_holo_light = 2131230803;
            
            public const int abc_list_selector_disabled_holo_dark = 2131230804;
            
            public const int abc_list_selector_disabled_holo_light = 2131230805;
            
            public const int abc_list_selector_holo_dark = 2131230806;
            
            public const int abc_list_selector_holo_light = 2131230807;
            
            public const int abc_menu_hardkey_panel_mtrl_mult = 2131230808;
            
            public const int abc_popup_background_mtrl_mult = 2131230809;
            
            public const int abc_ratingbar_indicator_material = 2131230810;
            
            public const int abc_ratingbar_material = 2131230811;
            
            public const int abc_ratingbar_small_material = 2131230812;
            
            public const int abc_scrubber_control_off_mtrl_alpha = 2131230813;
            
            public const int abc_scrubber_control_to_pressed_mtrl_000 = 2131230814;
            
            public const int abc_scrubber_control_to_pressed_mtrl_005 = 2131230815;
            
            public const int abc_scrubber_primary_mtrl_alpha = 2131230816;
            
            public const int abc_scrubber_track_mtrl_alpha = 2131230817;
            
            public const int abc_seekbar_thumb_material = 2131230818;
            
            public const int abc_seekbar_tick_mark_material = 2131230819;
            
            public const int abc_seekbar_track_material = 2131230820;
            
            public const int abc_spinner_mtrl_am_alpha = 2131230821;
            
            public const int abc_spinner_textfield_background_material = 2131230822;
            
            public const int abc_star_black_48dp = 2131230823;
            
            public const int abc_star_half_black_48dp = 2131230824;
            
            public const int abc_switch_thumb_material = 2131230825;
            
            public const int abc_switch_track_mtrl_alpha = 2131230826;
            
            public const int abc_tab_indicator_material = 2131230827;
            
            public const int abc_tab_indicator_mtrl_alpha = 2131230828;
            
            public const int abc_text_cursor_material = 2131230829;
            
            public const int abc_text_select_handle_left_mtrl = 2131230830;
            
            public const int abc_text_select_handle_middle_mtrl = 2131230831;
            
            public const int abc_text_select_handle_right_mtrl = 2131230832;
            
            public const int abc_textfield_activated_mtrl_alpha = 2131230833;
            
            public const int abc_textfield_default_mtrl_alpha = 2131230834;
            
            public const int abc_textfield_search_activated_mtrl_alpha = 2131230835;
            
            public const int abc_textfield_search_default_mtrl_alpha = 2131230836;
            
            public const int abc_textfield_search_material = 2131230837;
            
            public const int abc_vector_test = 2131230838;
            
            public const int accessoRemoto = 2131230839;
            
            public const int accessoweb = 2131230840;
            
            public const int accessoweb2 = 2131230841;
            
            public const int acquisti = 2131230842;
            
            public const int acquisti2 = 2131230843;
            
            public const int @add = 2131230844;
            
            public const int add_cliente = 2131230845;
            
            public const int agenda = 2131230846;
            
            public const int agenda2 = 2131230847;
            
            public const int agendaappuntamenti = 2131230848;
            
            public const int agendaappuntamenti2 = 2131230849;
            
            public const int agendatelefonica = 2131230850;
            
            public const int agendatelefonica2 = 2131230851;
            
            public const int aggiornamentoDatabase = 2131230852;
            
            public const int aggiornamentoDatabase2 = 2131230853;
            
            public const int allarme = 2131230854;
            
            public const int allegatiH = 2131230855;
            
            public const int allegatiH2 = 2131230856;
            
            public const int allegatiI = 2131230857;
            
            public const int allegatiI2 = 2131230858;
            
            public const int allegatiTecnici = 2131230859;
            
            public const int allegatiTecnici2 = 2131230860;
            
            public const int anagrafiche = 2131230861;
            
            public const int anagrafiche2 = 2131230862;
            
            public const int archivioDocumenti = 2131230863;
            
            public const int archivioDocumenti2 = 2131230864;
            
            public const int articoli = 2131230865;
            
            public const int articoli2 = 2131230866;
            
            public const int articolo = 2131230867;
            
            public const int assistenze = 2131230868;
            
            public const int assistenze2 = 2131230869;
            
            public const int attivazione = 2131230870;
            
            public const int attivazione2 = 2131230871;
            
            public const int autocertificazioni = 2131230872;
            
            public const int autocertificazioni2 = 2131230873;
            
            public const int avd_hide_password = 2131230874;
            
            public const int avd_show_password = 2131230875;
            
            public const int Avvio = 2131230876;
            
            public const int avvisi = 2131230877;
            
            public const int avvisi2 = 2131230878;
            
            public const int badge_item_count = 2131230879;
            
            public const int banche = 2131230880;
            
            public const int banche2 = 2131230881;
            
            public const int bg_badge_danger = 2131230882;
            
            public const int bg_badge_dark = 2131230883;
            
            public const int bg_badge_info = 2131230884;
            
            public const int bg_badge_light = 2131230885;
            
            public const int bg_badge_primary = 2131230886;
            
            public const int bg_badge_secondary = 2131230887;
            
            public const int bg_badge_success = 2131230888;
            
            public const int bg_badge_warning = 2131230889;
            
            public const int bg_control_auto_complete_text = 2131230890;
            
            public const int bg_control_date_picker = 2131230891;
            
            public const int bg_control_ddl = 2131230892;
            
            public const int bg_control_list_item_menu_button = 2131230893;
            
            public const int bg_control_signature_pad = 2131230894;
            
            public const int bg_control_signature_preview = 2131230895;
            
            public const int bg_control_sorting_select = 2131230896;
            
            public const int bg_control_text_input = 2131230897;
            
            public const int bg_control_text_input_disabled = 2131230898;
            
            public const int bg_control_time_picker = 2131230899;
            
            public const int bg_fieldset = 2131230900;
            
            public const int bg_fieldset_dati_acquisto_articolo = 2131230901;
            
            public const int bg_fieldset_dati_vendita_articolo = 2131230902;
            
            public const int bollino = 2131230903;
            
            public const int bollitori2 = 2131230904;
            
            public const int border = 2131230905;
            
            public const int bordiCasellaDx = 2131230906;
            
            public const int bordiCasellaSx = 2131230907;
            
            public const int bottonStyle = 2131230908;
            
            public const int BottonStyleblu = 2131230909;
            
            public const int bottonStyleRosso = 2131230910;
            
            public const int btn_checkbox_checked_mtrl = 2131230911;
            
            public const int btn_checkbox_checked_to_unchecked_mtrl_animation = 2131230912;
            
            public const int btn_checkbox_unchecked_mtrl = 2131230913;
            
            public const int btn_checkbox_unchecked_to_checked_mtrl_animation = 2131230914;
            
            public const int btn_radio_off_mtrl = 2131230915;
            
            public const int btn_radio_off_to_on_mtrl_animation = 2131230916;
            
            public const int btn_radio_on_mtrl = 2131230917;
            
            public const int btn_radio_on_to_off_mtrl_animation = 2131230918;
            
            public const int calcoloBtu = 2131230919;
            
            public const int calcoloBtu2 = 2131230920;
            
            public const int calcoloTubazioneGas = 2131230921;
            
            public const int calcoloTubazioneGas2 = 2131230922;
            
            public const int caldaia = 2131230923;
            
            public const int caldaia2 = 2131230924;
            
            public const int CaldaiaBollitore = 2131230925;
            
            public const int CaldaiaClima = 2131230926;
            
            public const int CaldaiaCLimaSolare = 2131230927;
            
            public const int CaldaiaSolare = 2131230928;
            
            public const int calendar = 2131230929;
            
            public const int calendarclock = 2131230930;
            
            public const int cancel = 2131230931;
            
            public const int cantieri = 2131230932;
            
            public const int cantieri2 = 2131230933;
            
            public const int chiamata2 = 2131230934;
            
            public const int chiamata3 = 2131230935;
            
            public const int chiamata4 = 2131230936;
            
            public const int chiamata5 = 2131230937;
            
            public const int chiamata6 = 2131230938;
            
            public const int chiamata7 = 2131230939;
            
            public const int chiusuraConti = 2131230940;
            
            public const int chiusuraConti2 = 2131230941;
            
            public const int clima = 2131230942;
            
            public const int clima2 = 2131230943;
            
            public const int CLimaSolare = 2131230944;
            
            public const int common_full_open_on_phone = 2131230945;
            
            public const int common_google_signin_btn_icon_dark = 2131230946;
            
            public const int common_google_signin_btn_icon_dark_focused = 2131230947;
            
            public const int common_google_signin_btn_icon_dark_normal = 2131230948;
            
            public const int common_google_signin_btn_icon_dark_normal_background = 2131230949;
            
            public const int common_google_signin_btn_icon_disabled = 2131230950;
            
            public const int common_google_signin_btn_icon_light = 2131230951;
            
            public const int common_google_signin_btn_icon_light_focused = 2131230952;
            
            public const int common_google_signin_btn_icon_light_normal = 2131230953;
            
            public const int common_google_signin_btn_icon_light_normal_background = 2131230954;
            
            public const int common_google_signin_btn_text_dark = 2131230955;
            
            public const int common_google_signin_btn_text_dark_focused = 2131230956;
            
            public const int common_google_signin_btn_text_dark_normal = 2131230957;
            
            public const int common_google_signin_btn_text_dark_normal_background = 2131230958;
            
            public const int common_google_signin_btn_text_disabled = 2131230959;
            
            public const int common_google_signin_btn_text_light = 2131230960;
            
            public const int common_google_signin_btn_text_light_focused = 2131230961;
            
            public const int common_google_signin_btn_text_light_normal = 2131230962;
            
            public const int common_google_signin_btn_text_light_normal_background = 2131230963;
            
            public const int confermaOrdine = 2131230964;
            
            public const int confermaOrdine2 = 2131230965;
            
            public const int contabilizzaDocumenti = 2131230966;
            
            public const int contabilizzaDocumenti2 = 2131230967;
            
            public const int contratti = 2131230968;
            
            public const int contratti2 = 2131230969;
            
            public const int datiDitte = 2131230970;
            
            public const int datiDitte2 = 2131230971;
            
            public const int ddlLayout = 2131230972;
            
            public const int delete = 2131230973;
            
            public const int depositoMerce = 2131230974;
            
            public const int depositoMerce2 = 2131230975;
            
            public const int design_fab_background = 2131230976;
            
            public const int design_ic_visibility = 2131230977;
            
            public const int design_ic_visibility_off = 2131230978;
            
            public const int design_password_eye = 2131230979;
            
            public const int design_snackbar_background = 2131230980;
            
            public const int dichiarazioneNotorieta = 2131230981;
            
            public const int dichiarazioneNotorieta2 = 2131230982;
            
            public const int dichiarazionePotenzialita = 2131230983;
            
            public const int dichiarazionePotenzialita2 = 2131230984;
            
            public const int dichiarazioneProvaTenuta = 2131230985;
            
            public const int dichiarazioneProvaTenuta2 = 2131230986;
            
            public const int dichiarazioneRispondenza = 2131230987;
            
            public const int dichiarazioneRispondenza2 = 2131230988;
            
            public const int dichiarazioneVerificaGas = 2131230989;
            
            public const int dichiarazioniConformita = 2131230990;
            
            public const int dichiarazioniConformita2 = 2131230991;
            
            public const int dipendenti = 2131230992;
            
            public const int dipendenti2 = 2131230993;
            
            public const int dipendentiCantieri = 2131230994;
            
            public const int dipendentiCantieri2 = 2131230995;
            
            public const int directions = 2131230996;
            
            public const int documentoTrasporto = 2131230997;
            
            public const int documentoTrasporto2 = 2131230998;
            
            public const int edit = 2131230999;
            
            public const int edit_nero = 2131231000;
            
            public const int EditDropDownList = 2131231001;
            
            public const int EditInputStyle = 2131231002;
            
            public const int EditSpinner = 2131231003;
            
            public const int EditTextStyle = 2131231004;
            
            public const int email = 2131231005;
            
            public const int emissioneDocumenti = 2131231006;
            
            public const int emissioneDocumenti2 = 2131231007;
            
            public const int esportazioneDati = 2131231008;
            
            public const int esportazioneDati2 = 2131231009;
            
            public const int fab_add = 2131231010;
            
            public const int fatturazioneDifferitaDdt = 2131231011;
            
            public const int fatturazioneDifferitaDdt2 = 2131231012;
            
            public const int fatturazioneDifferitaNotaLavoro = 2131231013;
            
            public const int fatturazioneDifferitaNotaLavoro2 = 2131231014;
            
            public const int fatture = 2131231015;
            
            public const int fatture2 = 2131231016;
            
            public const int fGas = 2131231017;
            
            public const int fGas2 = 2131231018;
            
            public const int formaPulsante = 2131231019;
            
            public const int fornitori = 2131231020;
            
            public const int fornitori2 = 2131231021;
            
            public const int fumetto = 2131231022;
            
            public const int garanziePrimaAccensione = 2131231023;
            
            public const int garanziePrimaAccensione2 = 2131231024;
            
            public const int generaCodiceFiscale = 2131231025;
            
            public const int generaCodiceFiscale2 = 2131231026;
            
            public const int gestioneComuniFrazioni = 2131231027;
            
            public const int gestioneComuniFrazioni2 = 2131231028;
            
            public const int gestioneManutenzioni = 2131231029;
            
            public const int gestioneManutenzioni2 = 2131231030;
            
            public const int gestioneModelliCaldaie = 2131231031;
            
            public const int gestioneModelliCaldaie2 = 2131231032;
            
            public const int gestionePassword = 2131231033;
            
            public const int gestionePassword2 = 2131231034;
            
            public const int gestionescadenze = 2131231035;
            
            public const int gestionescadenze2 = 2131231036;
            
            public const int giacenze = 2131231037;
            
            public const int giacenze2 = 2131231038;
            
            public const int googleg_disabled_color_18 = 2131231039;
            
            public const int googleg_standard_color_18 = 2131231040;
            
            public const int home = 2131231041;
            
            public const int ic_action_content_create = 2131231042;
            
            public const int ic_action_content_save = 2131231043;
            
            public const int ic_admin_panel_settings_48dp_black = 2131231044;
            
            public const int ic_app_menu_email = 2131231045;
            
            public const int ic_arrow_back_black_24 = 2131231046;
            
            public const int ic_arrow_down_24dp = 2131231047;
            
            public const int ic_arrow_drop_down_black_24dp = 2131231048;
            
            public const int ic_arrowhead_down_48dp_black = 2131231049;
            
            public const int ic_arrowhead_up_48dp_black = 2131231050;
            
            public const int ic_barcode_scanner_48dp_black = 2131231051;
            
            public const int ic_box_48dp_black = 2131231052;
            
            public const int ic_browse_48dp_black = 2131231053;
            
            public const int ic_bug_report_48dp_black = 2131231054;
            
            public const int ic_calendar_month_48dp_black = 2131231055;
            
            public const int ic_call_48dp_black = 2131231056;
            
            public const int ic_call_answer = 2131231057;
            
            public const int ic_call_answer_low = 2131231058;
            
            public const int ic_call_answer_video = 2131231059;
            
            public const int ic_call_answer_video_low = 2131231060;
            
            public const int ic_call_decline = 2131231061;
            
            public const int ic_call_decline_low = 2131231062;
            
            public const int ic_chevron_left_48dp_black = 2131231063;
            
            public const int ic_chevron_right_48dp_black = 2131231064;
            
            public const int ic_clear_black_24 = 2131231065;
            
            public const int ic_clock_48dp_black = 2131231066;
            
            public const int ic_clock_black_24dp = 2131231067;
            
            public const int ic_close_48dp_black = 2131231068;
            
            public const int ic_control_add_new = 2131231069;
            
            public const int ic_control_arrowhead_down = 2131231070;
            
            public const int ic_control_arrowhead_up = 2131231071;
            
            public const int ic_control_browse = 2131231072;
            
            public const int ic_control_calendar = 2131231073;
            
            public const int ic_control_call = 2131231074;
            
            public const int ic_control_checkbox_unchecked = 2131231075;
            
            public const int ic_control_chevron_left = 2131231076;
            
            public const int ic_control_chevron_right = 2131231077;
            
            public const int ic_control_clock = 2131231078;
            
            public const int ic_control_close = 2131231079;
            
            public const int ic_control_delete = 2131231080;
            
            public const int ic_control_edit = 2131231081;
            
            public const int ic_control_eye_hide = 2131231082;
            
            public const int ic_control_eye_show = 2131231083;
            
            public const int ic_control_filters = 2131231084;
            
            public const int ic_control_info = 2131231085;
            
            public const int ic_control_mail = 2131231086;
            
            public const int ic_control_media_backward = 2131231087;
            
            public const int ic_control_media_forward = 2131231088;
            
            public const int ic_control_minus = 2131231089;
            
            public const int ic_control_money = 2131231090;
            
            public const int ic_control_more_horizontal = 2131231091;
            
            public const int ic_control_more_vertical = 2131231092;
            
            public const int ic_control_plus = 2131231093;
            
            public const int ic_control_reload = 2131231094;
            
            public const int ic_control_save = 2131231095;
            
            public const int ic_control_search = 2131231096;
            
            public const int ic_control_sort_ascending = 2131231097;
            
            public const int ic_control_sort_descending = 2131231098;
            
            public const int ic_control_sort_direction = 2131231099;
            
            public const int ic_customer_48dp_black = 2131231100;
            
            public const int ic_delete_48dp_black = 2131231101;
            
            public const int ic_dialog_phone = 2131231102;
            
            public const int ic_dialog_warning = 2131231103;
            
            public const int ic_discuss = 2131231104;
            
            public const int ic_dishwasher_48dp_black = 2131231105;
            
            public const int ic_document_48dp_black = 2131231106;
            
            public const int ic_documents_48dp_black = 2131231107;
            
            public const int ic_done = 2131231108;
            
            public const int ic_download_48dp_black = 2131231109;
            
            public const int ic_drive_file_move_ltr_48dp_black = 2131231110;
            
            public const int ic_drive_file_move_rtl_48dp_black = 2131231111;
            
            public const int ic_edit_48dp_black = 2131231112;
            
            public const int ic_email = 2131231113;
            
            public const int ic_error_48dp_black = 2131231114;
            
            public const int ic_euro_48dp_black = 2131231115;
            
            public const int ic_euro_symbol_black_24dp = 2131231116;
            
            public const int ic_exit_48dp_black = 2131231117;
            
            public const int ic_eye_hide_48dp_black = 2131231118;
            
            public const int ic_eye_show_48dp_black = 2131231119;
            
            public const int ic_factory_48dp_black = 2131231120;
            
            public const int ic_filter_48dp_black = 2131231121;
            
            public const int ic_forum_48dp_black = 2131231122;
            
            public const int ic_gas_station_48dp_black = 2131231123;
            
            public const int ic_groups_48dp_black = 2131231124;
            
            public const int ic_hamburger_menu_48dp_black = 2131231125;
            
            public const int ic_help_48dp_black = 2131231126;
            
            public const int ic_home_48dp_black = 2131231127;
            
            public const int ic_info_48dp_black = 2131231128;
            
            public const int ic_keyboard_black_24dp = 2131231129;
            
            public const int ic_location_city_48dp_black = 2131231130;
            
            public const int ic_m3_chip_check = 2131231131;
            
            public const int ic_m3_chip_checked_circle = 2131231132;
            
            public const int ic_m3_chip_close = 2131231133;
            
            public const int ic_magnifying_glass_48dp_black = 2131231134;
            
            public const int ic_mail_48dp_black = 2131231135;
            
            public const int ic_man_at_work_48dp_black = 2131231136;
            
            public const int ic_map_48dp_black = 2131231137;
            
            public const int ic_media_backward_48dp_black = 2131231138;
            
            public const int ic_media_forward_48dp_black = 2131231139;
            
            public const int ic_menu = 2131231140;
            
            public const int ic_menu_camera = 2131231141;
            
            public const int ic_menu_copy_holo_dark = 2131231142;
            
            public const int ic_menu_cut_holo_dark = 2131231143;
            
            public const int ic_menu_gallery = 2131231144;
            
            public const int ic_menu_manage = 2131231145;
            
            public const int ic_menu_paste_holo_dark = 2131231146;
            
            public const int ic_menu_refresh = 2131231147;
            
            public const int ic_menu_save = 2131231148;
            
            public const int ic_menu_search_holo_dark = 2131231149;
            
            public const int ic_menu_send = 2131231150;
            
            public const int ic_menu_share = 2131231151;
            
            public const int ic_menu_slideshow = 2131231152;
            
            public const int ic_minus_48dp_black = 2131231153;
            
            public const int ic_more_horizontal_48dp_black = 2131231154;
            
            public const int ic_more_vertical_48dp_black = 2131231155;
            
            public const int ic_mtrl_checked_circle = 2131231156;
            
            public const int ic_mtrl_chip_checked_black = 2131231157;
            
            public const int ic_mtrl_chip_checked_circle = 2131231158;
            
            public const int ic_mtrl_chip_close_circle = 2131231159;
            
            public const int ic_nodes_48dp_black = 2131231160;
            
            public const int ic_notifications_48dp_black = 2131231161;
            
            public const int ic_paper_plane_48dp_black = 2131231162;
            
            public const int ic_payments_48dp_black = 2131231163;
            
            public const int ic_person_48dp_black = 2131231164;
            
            public const int ic_plus_48dp_black = 2131231165;
            
            public const int ic_price_tag_48dp_black = 2131231166;
            
            public const int ic_printer_48dp_black = 2131231167;
            
            public const int ic_reload_48dp_black = 2131231168;
            
            public const int ic_save_wf_48dp_black = 2131231169;
            
            public const int ic_search_black_24 = 2131231170;
            
            public const int ic_settings_48dp_black = 2131231171;
            
            public const int ic_shopping_cart_48dp_black = 2131231172;
            
            public const int ic_smartphone_48dp_black = 2131231173;
            
            public const int ic_sms_48dp_black = 2131231174;
            
            public const int ic_sort_ascending_48dp_black = 2131231175;
            
            public const int ic_sort_descending_48dp_black = 2131231176;
            
            public const int ic_sort_direction_48dp_black = 2131231177;
            
            public const int ic_support_agent_48dp_black = 2131231178;
            
            public const int ic_sync_48dp_black = 2131231179;
            
            public const int ic_telephone_handset_48dp_black = 2131231180;
            
            public const int ic_ticket_48dp_black = 2131231181;
            
            public const int ic_tools_48dp_black = 2131231182;
            
            public const int ic_trash_can_48dp_black = 2131231183;
            
            public const int ic_tri_state_checkbox_checked_48dp_black = 2131231184;
            
            public const int ic_tri_state_checkbox_intermediate_48dp_black = 2131231185;
            
            public const int ic_tri_state_checkbox_unchecked_48dp_black = 2131231186;
            
            public const int ic_truck_48dp_black = 2131231187;
            
            public const int ic_upload_48dp_black = 2131231188;
            
            public const int ic_validation_summary_error = 2131231189;
            
            public const int ic_validation_summary_info = 2131231190;
            
            public const int ic_validation_summary_warning = 2131231191;
            
            public const int ic_warehouse_48dp_black = 2131231192;
            
            public const int ic_warning_48dp_black = 2131231193;
            
            public const int ic_weather_snowy_48dp_black = 2131231194;
            
            public const int ic_whatsapp_512dp_black = 2131231195;
            
            public const int ic_worker_48dp_black = 2131231196;
            
            public const int icolggas = 2131231197;
            
            public const int Icon = 2131231198;
            
            public const int Iconold = 2131231199;
            
            public const int impianti = 2131231200;
            
            public const int impianti2 = 2131231201;
            
            public const int Impianto = 2131231202;
            
            public const int importaXml = 2131231203;
            
            public const int importaXml2 = 2131231204;
            
            public const int indietro1 = 2131231205;
            
            public const int inserimentiContabili = 2131231206;
            
            public const int inserimentiContabili2 = 2131231207;
            
            public const int Interventi = 2131231208;
            
            public const int Interventi2 = 2131231209;
            
            public const int inventario = 2131231210;
            
            public const int inventario2 = 2131231211;
            
            public const int left = 2131231212;
            
            public const int left2 = 2131231213;
            
            public const int left_icon = 2131231214;
            
            public const int left_icon2 = 2131231215;
            
            public const int lettereMail = 2131231216;
            
            public const int lettereMail2 = 2131231217;
            
            public const int librettoUsoImpianto = 2131231218;
            
            public const int librettoUsoImpianto2 = 2131231219;
            
            public const int licenza = 2131231220;
            
            public const int licenza2 = 2131231221;
            
            public const int liquidazioneIva = 2131231222;
            
            public const int liquidazioneIva2 = 2131231223;
            
            public const int listini = 2131231224;
            
            public const int listini2 = 2131231225;
            
            public const int logAccessi = 2131231226;
            
            public const int logAccessi2 = 2131231227;
            
            public const int logo = 2131231228;
            
            public const int logo2 = 2131231229;
            
            public const int m3_appbar_background = 2131231230;
            
            public const int m3_avd_hide_password = 2131231231;
            
            public const int m3_avd_show_password = 2131231232;
            
            public const int m3_password_eye = 2131231233;
            
            public const int m3_popupmenu_background_overlay = 2131231234;
            
            public const int m3_radiobutton_ripple = 2131231235;
            
            public const int m3_selection_control_ripple = 2131231236;
            
            public const int m3_tabs_background = 2131231237;
            
            public const int m3_tabs_line_indicator = 2131231238;
            
            public const int m3_tabs_rounded_line_indicator = 2131231239;
            
            public const int m3_tabs_transparent_background = 2131231240;
            
            public const int man0 = 2131231241;
            
            public const int man1 = 2131231242;
            
            public const int man2 = 2131231243;
            
            public const int man3 = 2131231244;
            
            public const int man4 = 2131231245;
            
            public const int man5 = 2131231246;
            
            public const int man6 = 2131231247;
            
            public const int man7 = 2131231248;
            
            public const int man8 = 2131231249;
            
            public const int man9 = 2131231250;
            
            public const int manutenzione = 2131231251;
            
            public const int manutenzione2 = 2131231252;
            
            public const int manutenzioneArchivi = 2131231253;
            
            public const int manutenzioneArchivi2 = 2131231254;
            
            public const int material_cursor_drawable = 2131231255;
            
            public const int material_ic_calendar_black_24dp = 2131231256;
            
            public const int material_ic_clear_black_24dp = 2131231257;
            
            public const int material_ic_edit_black_24dp = 2131231258;
            
            public const int material_ic_keyboard_arrow_left_black_24dp = 2131231259;
            
            public const int material_ic_keyboard_arrow_next_black_24dp = 2131231260;
            
            public const int material_ic_keyboard_arrow_previous_black_24dp = 2131231261;
            
            public const int material_ic_keyboard_arrow_right_black_24dp = 2131231262;
            
            public const int material_ic_menu_arrow_down_black_24dp = 2131231263;
            
            public const int material_ic_menu_arrow_up_black_24dp = 2131231264;
            
            public const int materialiCantieri = 2131231265;
            
            public const int meetingConferenze = 2131231266;
            
            public const int meetingConferenze2 = 2131231267;
            
            public const int message = 2131231268;
            
            public const int mezzi = 2131231269;
            
            public const int mezzi2 = 2131231270;
            
            public const int movimentoArticoli = 2131231271;
            
            public const int movimentoArticoli2 = 2131231272;
            
            public const int mtrl_bottomsheet_drag_handle = 2131231273;
            
            public const int mtrl_checkbox_button = 2131231274;
            
            public const int mtrl_checkbox_button_checked_unchecked = 2131231275;
            
            public const int mtrl_checkbox_button_icon = 2131231276;
            
            public const int mtrl_checkbox_button_icon_checked_indeterminate = 2131231277;
            
            public const int mtrl_checkbox_button_icon_checked_unchecked = 2131231278;
            
            public const int mtrl_checkbox_button_icon_indeterminate_checked = 2131231279;
            
            public const int mtrl_checkbox_button_icon_indeterminate_unchecked = 2131231280;
            
            public const int mtrl_checkbox_button_icon_unchecked_checked = 2131231281;
            
            public const int mtrl_checkbox_button_icon_unchecked_indeterminate = 2131231282;
            
            public const int mtrl_checkbox_button_unchecked_checked = 2131231283;
            
            public const int mtrl_dialog_background = 2131231284;
            
            public const int mtrl_dropdown_arrow = 2131231285;
            
            public const int mtrl_ic_arrow_drop_down = 2131231286;
            
            public const int mtrl_ic_arrow_drop_up = 2131231287;
            
            public const int mtrl_ic_cancel = 2131231288;
            
            public const int mtrl_ic_check_mark = 2131231289;
            
            public const int mtrl_ic_checkbox_checked = 2131231290;
            
            public const int mtrl_ic_checkbox_unchecked = 2131231291;
            
            public const int mtrl_ic_error = 2131231292;
            
            public const int mtrl_ic_indeterminate = 2131231293;
            
            public const int mtrl_navigation_bar_item_background = 2131231294;
            
            public const int mtrl_popupmenu_background = 2131231295;
            
            public const int mtrl_popupmenu_background_overlay = 2131231296;
            
            public const int mtrl_switch_thumb = 2131231297;
            
            public const int mtrl_switch_thumb_checked = 2131231298;
            
            public const int mtrl_switch_thumb_checked_pressed = 2131231299;
            
            public const int mtrl_switch_thumb_checked_unchecked = 2131231300;
            
            public const int mtrl_switch_thumb_pressed = 2131231301;
            
            public const int mtrl_switch_thumb_pressed_checked = 2131231302;
            
            public const int mtrl_switch_thumb_pressed_unchecked = 2131231303;
            
            public const int mtrl_switch_thumb_unchecked = 2131231304;
            
            public const int mtrl_switch_thumb_unchecked_checked = 2131231305;
            
            public const int mtrl_switch_thumb_unchecked_pressed = 2131231306;
            
            public const int mtrl_switch_track = 2131231307;
            
            public const int mtrl_switch_track_decoration = 2131231308;
            
            public const int mtrl_tabs_default_indicator = 2131231309;
            
            public const int navigate_left = 2131231310;
            
            public const int navigate_left2 = 2131231311;
            
            public const int navigation_empty_icon = 2131231312;
            
            public const int note = 2131231313;
            
            public const int note2 = 2131231314;
            
            public const int notification_action_background = 2131231315;
            
            public const int notification_bg = 2131231316;
            
            public const int notification_bg_low = 2131231317;
            
            public const int notification_bg_low_normal = 2131231318;
            
            public const int notification_bg_low_pressed = 2131231319;
            
            public const int notification_bg_normal = 2131231320;
            
            public const int notification_bg_normal_pressed = 2131231321;
            
            public const int notification_icon_background = 2131231322;
            
            public const int notification_template_icon_bg = 2131231323;
            
            public const int notification_template_icon_low_bg = 2131231324;
            
            public const int notification_tile_bg = 2131231325;
            
            public const int notifiche = 2131231326;
            
            public const int notifiche2 = 2131231327;
            
            public const int notify_panel_notification_icon_bg = 2131231328;
            
            public const int nuovo = 2131231329;
            
            public const int Offline = 2131231330;
            
            public const int parcheggio = 2131231331;
            
            public const int payment = 2131231332;
            
            public const int pdf = 2131231333;
            
            public const int phone = 2131231334;
            
            public const int piuBianco = 2131231335;
            
            public const int preference_list_divider_material = 2131231336;
            
            public const int presenze = 2131231337;
            
            public const int preventivi = 2131231338;
            
            public const int prezzarioCantieri = 2131231339;
            
            public const int prezzarioCantieri2 = 2131231340;
            
            public const int primaaccenzione = 2131231341;
            
            public const int ProfileImage = 2131231342;
            
            public const int prova = 2131231343;
            
            public const int refresh_nero = 2131231344;
            
            public const int registriIva = 2131231345;
            
            public const int registriIva2 = 2131231346;
            
            public const int registroCantieri = 2131231347;
            
            public const int registroCantieri2 = 2131231348;
            
            public const int registroMezzi = 2131231349;
            
            public const int registroMezzi2 = 2131231350;
            
            public const int ricevute = 2131231351;
            
            public const int ricevute2 = 2131231352;
            
            public const int riparazioni = 2131231353;
            
            public const int salari = 2131231354;
            
            public const int salari2 = 2131231355;
            
            public const int saldoClienti = 2131231356;
            
            public const int saldoClienti2 = 2131231357;
            
            public const int saldoFornitori = 2131231358;
            
            public const int saldoFornitori2 = 2131231359;
            
            public const int sanificazioni = 2131231360;
            
            public const int save = 2131231361;
            
            public const int save_nero = 2131231362;
            
            public const int scadenziario = 2131231363;
            
            public const int scadenziario2 = 2131231364;
            
            public const int scaricoMerce = 2131231365;
            
            public const int scaricoMerce2 = 2131231366;
            
            public const int schedeCarburante = 2131231367;
            
            public const int schedeCarburante2 = 2131231368;
            
            public const int schedeClienti = 2131231369;
            
            public const int schedeClienti2 = 2131231370;
            
            public const int schedeConti = 2131231371;
            
            public const int schedeConti2 = 2131231372;
            
            public const int schedeFornitori = 2131231373;
            
            public const int schedeFornitori2 = 2131231374;
            
            public const int settings = 2131231375;
            
            public const int settings_nero = 2131231376;
            
            public const int side_nav_bar = 2131231377;
            
            public const int signature_pad_background = 2131231378;
            
            public const int sincronizza = 2131231379;
            
            public const int sincronizzaClient = 2131231380;
            
            public const int sincronizzaClient2 = 2131231381;
            
            public const int sincronizzaDati = 2131231382;
            
            public const int sincronizzaDati2 = 2131231383;
            
            public const int sincronizzaMobile = 2131231384;
            
            public const int sincronizzaMobile2 = 2131231385;
            
            public const int sincronizzaSitoweb = 2131231386;
            
            public const int sincronizzaSitoweb2 = 2131231387;
            
            public const int situazioneContabile = 2131231388;
            
            public const int situazioneContabile2 = 2131231389;
            
            public const int solare = 2131231390;
            
            public const int solare2 = 2131231391;
            
            public const int sostituzioneGaranzia = 2131231392;
            
            public const int sostituzioneGaranzia2 = 2131231393;
            
            public const int speech = 2131231394;
            
            public const int speech_n = 2131231395;
            
            public const int stampaBigliettiDaVisita = 2131231396;
            
            public const int stampaBigliettiDaVisita2 = 2131231397;
            
            public const int stampaBuste = 2131231398;
            
            public const int stampaBuste2 = 2131231399;
            
            public const int stampaCcPostali = 2131231400;
            
            public const int stampaCcPostali2 = 2131231401;
            
            public const int stampaPrimaNota = 2131231402;
            
            public const int stampaPrimaNota2 = 2131231403;
            
            public const int statistiche = 2131231404;
            
            public const int statistiche2 = 2131231405;
            
            public const int stufa2 = 2131231406;
            
            public const int syncro = 2131231407;
            
            public const int tabellaStampe = 2131231408;
            
            public const int tabellaStampe2 = 2131231409;
            
            public const int tabelleAssistenza = 2131231410;
            
            public const int tabelleAssistenza2 = 2131231411;
            
            public const int tabelleContabili = 2131231412;
            
            public const int tabelleContabili2 = 2131231413;
            
            public const int tabelleFatturazione = 2131231414;
            
            public const int tabelleFatturazione2 = 2131231415;
            
            public const int tel_nero = 2131231416;
            
            public const int Termico = 2131231417;
            
            public const int test_level_drawable = 2131231418;
            
            public const int Thumbs = 2131231419;
            
            public const int time = 2131231420;
            
            public const int tools_power_drill_48dp_black = 2131231421;
            
            public const int tooltip_frame_dark = 2131231422;
            
            public const int tooltip_frame_light = 2131231423;
            
            public const int trasmissioneDatiBollini = 2131231424;
            
            public const int trasmissioneDatiBollini2 = 2131231425;
            
            public const int VerdeDown = 2131231426;
            
            public const int VerdeDownload = 2131231427;
            
            public const int VerdeHome = 2131231428;
            
            public const int VerdeNext = 2131231429;
            
            public const int VerdePrevious = 2131231430;
            
            public const int watsapps = 2131231431;
            
            public const int web = 2131231432;
            
            public const int webAgenda = 2131231433;
            
            public const int webAgenda2 = 2131231434;
            
            public const int webAnagrafiche = 2131231435;
            
            public const int webAnagrafiche2 = 2131231436;
            
            public const int webArticoli = 2131231437;
            
            public const int webArticoli2 = 2131231438;
            
            public const int webAssistenze = 2131231439;
            
            public const int webAssistenze2 = 2131231440;
            
            public const int webContabilita = 2131231441;
            
            public const int webContabilita2 = 2131231442;
            
            public const int webDocumenti = 2131231443;
            
            public const int webDocumenti2 = 2131231444;
            
            public const int webFatture = 2131231445;
            
            public const int webFatture2 = 2131231446;
            
            public const int webHome = 2131231447;
            
            public const int webHome2 = 2131231448;
            
            public const int webTabelle = 2131231449;
            
            public const int webTabelle2 = 2131231450;
            
            public const int ztl = 2131231451;
            
            public const int MenuHamburger = 2131231452;
            
            public const int alert = 2131231453;
            
            public const int alert_circle_white_96x96 = 2131231454;
            
            public const int alert_icon_alert = 2131231455;
            
            public const int arrow = 2131231456;
            
            public const int backgroundappuntamentolayoutstato = 2131231457;
            
            public const int barbordo = 2131231458;
            
            public const int baseline_menu_white_24 = 2131231459;
            
            public const int baseline_menu_white_24dp = 2131231460;
            
            public const int bruciatore1 = 2131231461;
            
            public const int close_border = 2131231462;
            
            public const int concel = 2131231463;
            
            public const int condizionatore = 2131231464;
            
            public const int customborder = 2131231465;
            
            public const int eldatecID = 2131231466;
            
            public const int fiamma = 2131231467;
            
            public const int fieldset_hide = 2131231468;
            
            public const int fieldset_show = 2131231469;
            
            public const int form_commit_save_ok = 2131231470;
            
            public const int fuoco = 2131231471;
            
            public const int garvedor_icon_menu = 2131231472;
            
            public const int ic__Info24 = 2131231473;
            
            public const int ic_action_alert_yellow = 2131231474;
            
            public const int ic_action_delete = 2131231475;
            
            public const int ic_alert_block_48dp = 2131231476;
            
            public const int ic_alert_light = 2131231477;
            
            public const int ic_app = 2131231478;
            
            public const int ic_chevron_down = 2131231479;
            
            public const int ic_chevron_up = 2131231480;
            
            public const int ic_error_black_24dp = 2131231481;
            
            public const int ic_info_outline_black_24dp = 2131231482;
            
            public const int ic_information = 2131231483;
            
            public const int ic_menu_calcola_scadenze_48dp = 2131231484;
            
            public const int ic_menu_dark_blue = 2131231485;
            
            public const int ic_more_vert_black_24dp = 2131231486;
            
            public const int ic_orizontal_more = 2131231487;
            
            public const int ic_phone_call = 2131231488;
            
            public const int ic_phone_light = 2131231489;
            
            public const int ic_set_status_warning_orange = 2131231490;
            
            public const int ic_support = 2131231491;
            
            public const int ic_warning = 2131231492;
            
            public const int ic_warning_amber_black_24dp = 2131231493;
            
            public const int ic_warning_black_24dp = 2131231494;
            
            public const int icon = 2131231495;
            
            public const int iconAltroIntervento = 2131231496;
            
            public const int iconAssistenza = 2131231497;
            
            public const int iconClimaSplit = 2131231498;
            
            public const int iconCombustione = 2131231499;
            
            public const int iconDiCombustione = 2131231500;
            
            public const int iconDocumentoerrato = 2131231501;
            
            public const int iconEmergenza = 2131231502;
            
            public const int iconGarveDorOriginal = 2131231503;
            
            public const int iconGas = 2131231504;
            
            public const int iconIntegrazionediLibretto = 2131231505;
            
            public const int iconLavoro = 2131231506;
            
            public const int iconManutenzioneordinaria = 2131231507;
            
            public const int iconMessainsicurezza = 2131231508;
            
            public const int iconPhone = 2131231509;
            
            public const int iconPreventivo = 2131231510;
            
            public const int iconProgrammatocliente = 2131231511;
            
            public const int iconRiparazioneConIcua = 2131231512;
            
            public const int iconRiparazionecondiconolimine = 2131231513;
            
            public const int iconRiparazioneconpezzi = 2131231514;
            
            public const int iconRiparazionedapreventivo = 2131231515;
            
            public const int iconSopralluogo = 2131231516;
            
            public const int iconSostituzione = 2131231517;
            
            public const int iconSplitmono = 2131231518;
            
            public const int iconTelefonoinviato = 2131231519;
            
            public const int iconUscita = 2131231520;
            
            public const int icon_alert = 2131231521;
            
            public const int icon_error = 2131231522;
            
            public const int iconseq = 2131231523;
            
            public const int iconsnew = 2131231524;
            
            public const int indietro = 2131231525;
            
            public const int inst = 2131231526;
            
            public const int lg_ico_menu_white = 2131231527;
            
            public const int lgweb_logo = 2131231528;
            
            public const int menu = 2131231529;
            
            public const int my_arrow_back_24dp = 2131231530;
            
            public const int nav_drawer_menu = 2131231531;
            
            public const int person = 2131231532;
            
            public const int rw_border_control = 2131231533;
            
            public const int sidebar = 2131231534;
            
            public const int stat_sys_warning = 2131231535;
            
            public const int state_status_done = 2131231536;
            
            public const int term = 2131231537;
            
            public const int textview = 2131231538;
            
            public const int textview_date = 2131231539;
            
            public const int textview_view = 2131231540;
            
            public const int textviewrounded = 2131231541;
            
            public const int warning = 2131231542;
            
            public const int ic_hamburger_menu = 2131231543;
        }
    }
}
#pragma warning restore 1591
