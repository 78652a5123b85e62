#pragma warning disable 1591

namespace App.Garvedor.mysql {
	
	
	public partial class Resource {
		
		public partial class Layout {
			
			// aapt resource value: 0x7f0d0000
			public const int abc_action_bar_title_item = 2131558400;
			
			// aapt resource value: 0x7f0d0001
			public const int abc_action_bar_up_container = 2131558401;
			
			// aapt resource value: 0x7f0d0002
			public const int abc_action_menu_item_layout = 2131558402;
			
			// aapt resource value: 0x7f0d0003
			public const int abc_action_menu_layout = 2131558403;
			
			// aapt resource value: 0x7f0d0004
			public const int abc_action_mode_bar = 2131558404;
			
			// aapt resource value: 0x7f0d0005
			public const int abc_action_mode_close_item_material = 2131558405;
			
			// aapt resource value: 0x7f0d0006
			public const int abc_activity_chooser_view = 2131558406;
			
			// aapt resource value: 0x7f0d0007
			public const int abc_activity_chooser_view_list_item = 2131558407;
			
			// aapt resource value: 0x7f0d0008
			public const int abc_alert_dialog_button_bar_material = 2131558408;
			
			// aapt resource value: 0x7f0d0009
			public const int abc_alert_dialog_material = 2131558409;
			
			// aapt resource value: 0x7f0d000a
			public const int abc_alert_dialog_title_material = 2131558410;
			
			// aapt resource value: 0x7f0d000b
			public const int abc_cascading_menu_item_layout = 2131558411;
			
			// aapt resource value: 0x7f0d000c
			public const int abc_dialog_title_material = 2131558412;
			
			// aapt resource value: 0x7f0d000d
			public const int abc_expanded_menu_layout = 2131558413;
			
			// aapt resource value: 0x7f0d000e
			public const int abc_list_menu_item_checkbox = 2131558414;
			
			// aapt resource value: 0x7f0d000f
			public const int abc_list_menu_item_icon = 2131558415;
			
			// aapt resource value: 0x7f0d0010
			public const int abc_list_menu_item_layout = 2131558416;
			
			// aapt resource value: 0x7f0d0011
			public const int abc_list_menu_item_radio = 2131558417;
			
			// aapt resource value: 0x7f0d0012
			public const int abc_popup_menu_header_item_layout = 2131558418;
			
			// aapt resource value: 0x7f0d0013
			public const int abc_popup_menu_item_layout = 2131558419;
			
			// aapt resource value: 0x7f0d0014
			public const int abc_screen_content_include = 2131558420;
			
			// aapt resource value: 0x7f0d0015
			public const int abc_screen_simple = 2131558421;
			
			// aapt resource value: 0x7f0d0016
			public const int abc_screen_simple_overlay_action_mode = 2131558422;
			
			// aapt resource value: 0x7f0d0017
			public const int abc_screen_toolbar = 2131558423;
			
			// aapt resource value: 0x7f0d0018
			public const int abc_search_dropdown_item_icons_2line = 2131558424;
			
			// aapt resource value: 0x7f0d0019
			public const int abc_search_view = 2131558425;
			
			// aapt resource value: 0x7f0d001a
			public const int abc_select_dialog_material = 2131558426;
			
			// aapt resource value: 0x7f0d001b
			public const int abc_tooltip = 2131558427;
			
			// aapt resource value: 0x7f0d001c
			public const int activity_details_appuntamento = 2131558428;
			
			// aapt resource value: 0x7f0d001d
			public const int activity_details_cliente_appuntamento = 2131558429;
			
			// aapt resource value: 0x7f0d001e
			public const int activity_details_scontrino = 2131558430;
			
			// aapt resource value: 0x7f0d001f
			public const int activity_details_scontrino_content = 2131558431;
			
			// aapt resource value: 0x7f0d0020
			public const int activity_details_scontrino_righi_list_item = 2131558432;
			
			// aapt resource value: 0x7f0d0021
			public const int activity_details_scontrino_tab_dati_generali = 2131558433;
			
			// aapt resource value: 0x7f0d0022
			public const int activity_details_scontrino_tab_intervento = 2131558434;
			
			// aapt resource value: 0x7f0d0023
			public const int activity_details_scontrino_tab_righi = 2131558435;
			
			// aapt resource value: 0x7f0d0024
			public const int activity_form_attrezzatura_cantiere = 2131558436;
			
			// aapt resource value: 0x7f0d0025
			public const int activity_form_attrezzatura_cantiere_content = 2131558437;
			
			// aapt resource value: 0x7f0d0026
			public const int activity_form_attrezzatura_content = 2131558438;
			
			// aapt resource value: 0x7f0d0027
			public const int activity_form_cantiere = 2131558439;
			
			// aapt resource value: 0x7f0d0028
			public const int activity_form_cantiere_content = 2131558440;
			
			// aapt resource value: 0x7f0d0029
			public const int activity_form_cantiere_giornata = 2131558441;
			
			// aapt resource value: 0x7f0d002a
			public const int activity_form_cantiere_giornata_content = 2131558442;
			
			// aapt resource value: 0x7f0d002b
			public const int activity_form_cantiere_giornata_lavorazioni_list_item = 2131558443;
			
			// aapt resource value: 0x7f0d002c
			public const int activity_form_cantiere_giornata_tab_dati_generali = 2131558444;
			
			// aapt resource value: 0x7f0d002d
			public const int activity_form_cantiere_giornata_tab_firme = 2131558445;
			
			// aapt resource value: 0x7f0d002e
			public const int activity_form_cantiere_giornata_tab_lavorazioni = 2131558446;
			
			// aapt resource value: 0x7f0d002f
			public const int activity_form_cantiere_giornata_tab_tecnici = 2131558447;
			
			// aapt resource value: 0x7f0d0030
			public const int activity_form_cantiere_giornata_tecnici_list_item = 2131558448;
			
			// aapt resource value: 0x7f0d0031
			public const int activity_form_cantiere_lavorazione = 2131558449;
			
			// aapt resource value: 0x7f0d0032
			public const int activity_form_cantiere_lavorazione_content = 2131558450;
			
			// aapt resource value: 0x7f0d0033
			public const int activity_form_cantiere_lavorazione_dettagli_list_item = 2131558451;
			
			// aapt resource value: 0x7f0d0034
			public const int activity_form_cantiere_lavorazione_tab_checklist = 2131558452;
			
			// aapt resource value: 0x7f0d0035
			public const int activity_form_cantiere_lavorazione_tab_dati_generali = 2131558453;
			
			// aapt resource value: 0x7f0d0036
			public const int activity_form_cantiere_lavorazione_tab_firme = 2131558454;
			
			// aapt resource value: 0x7f0d0037
			public const int activity_form_cantiere_lavorazione_tab_lavorazioni = 2131558455;
			
			// aapt resource value: 0x7f0d0038
			public const int activity_form_cantiere_lavorazione_tab_tecnici = 2131558456;
			
			// aapt resource value: 0x7f0d0039
			public const int activity_form_cantiere_lavorazione_tecnici_list_item = 2131558457;
			
			// aapt resource value: 0x7f0d003a
			public const int activity_form_cliente_appuntamento = 2131558458;
			
			// aapt resource value: 0x7f0d003b
			public const int activity_form_cliente_appuntamento_content = 2131558459;
			
			// aapt resource value: 0x7f0d003c
			public const int activity_form_configurazioni = 2131558460;
			
			// aapt resource value: 0x7f0d003d
			public const int activity_form_configurazioni_content = 2131558461;
			
			// aapt resource value: 0x7f0d003e
			public const int activity_form_ddt_vendita_tab_riepilogo = 2131558462;
			
			// aapt resource value: 0x7f0d003f
			public const int activity_form_email_message = 2131558463;
			
			// aapt resource value: 0x7f0d0040
			public const int activity_form_email_message_attachments_list_item = 2131558464;
			
			// aapt resource value: 0x7f0d0041
			public const int activity_form_email_message_content = 2131558465;
			
			// aapt resource value: 0x7f0d0042
			public const int activity_form_email_message_tab_attachments = 2131558466;
			
			// aapt resource value: 0x7f0d0043
			public const int activity_form_email_message_tab_message = 2131558467;
			
			// aapt resource value: 0x7f0d0044
			public const int activity_form_giornata_cantiere = 2131558468;
			
			// aapt resource value: 0x7f0d0045
			public const int activity_form_giornata_cantiere_content = 2131558469;
			
			// aapt resource value: 0x7f0d0046
			public const int activity_form_icantiere_lavorazione_content = 2131558470;
			
			// aapt resource value: 0x7f0d0047
			public const int activity_form_intervento = 2131558471;
			
			// aapt resource value: 0x7f0d0048
			public const int activity_form_intervento_content = 2131558472;
			
			// aapt resource value: 0x7f0d0049
			public const int activity_form_intervento_dettagli_list_item = 2131558473;
			
			// aapt resource value: 0x7f0d004a
			public const int activity_form_intervento_riepilogo_costi = 2131558474;
			
			// aapt resource value: 0x7f0d004b
			public const int activity_form_intervento_tab_firme = 2131558475;
			
			// aapt resource value: 0x7f0d004c
			public const int activity_form_intervento_tab_intervento = 2131558476;
			
			// aapt resource value: 0x7f0d004d
			public const int activity_form_intervento_tab_ricambi = 2131558477;
			
			// aapt resource value: 0x7f0d004e
			public const int activity_form_intervento_tab_tecnici = 2131558478;
			
			// aapt resource value: 0x7f0d004f
			public const int activity_form_intervento_tecnici_list_item = 2131558479;
			
			// aapt resource value: 0x7f0d0050
			public const int activity_form_ordine_acquisto_tab_riferimenti = 2131558480;
			
			// aapt resource value: 0x7f0d0051
			public const int activity_form_rcm_apparecchio_gas = 2131558481;
			
			// aapt resource value: 0x7f0d0052
			public const int activity_form_rcm_apparecchio_gas_ = 2131558482;
			
			// aapt resource value: 0x7f0d0053
			public const int activity_form_rcm_apparecchio_gas_content = 2131558483;
			
			// aapt resource value: 0x7f0d0054
			public const int activity_form_rcm_apparecchio_gas_impianto = 2131558484;
			
			// aapt resource value: 0x7f0d0055
			public const int activity_form_rcm_apparecchio_gas_tab_apparecchio = 2131558485;
			
			// aapt resource value: 0x7f0d0056
			public const int activity_form_rcm_apparecchio_gas_tab_conclusioni = 2131558486;
			
			// aapt resource value: 0x7f0d0057
			public const int activity_form_rcm_apparecchio_gas_tab_controlli_apparecchio = 2131558487;
			
			// aapt resource value: 0x7f0d0058
			public const int activity_form_rcm_apparecchio_gas_tab_controlli_luogo_installazione = 2131558488;
			
			// aapt resource value: 0x7f0d0059
			public const int activity_form_rcm_apparecchio_gas_tab_controlli_prodotti_combustione = 2131558489;
			
			// aapt resource value: 0x7f0d005a
			public const int activity_form_rcm_apparecchio_gas_tab_documentazione = 2131558490;
			
			// aapt resource value: 0x7f0d005b
			public const int activity_form_rcm_apparecchio_gas_tab_firme = 2131558491;
			
			// aapt resource value: 0x7f0d005c
			public const int activity_form_rcm_apparecchio_gas_tab_impianto = 2131558492;
			
			// aapt resource value: 0x7f0d005d
			public const int activity_form_rcm_apparecchio_gas_tab_rapporto = 2131558493;
			
			// aapt resource value: 0x7f0d005e
			public const int activity_form_rct_1 = 2131558494;
			
			// aapt resource value: 0x7f0d005f
			public const int activity_form_rct_1_content = 2131558495;
			
			// aapt resource value: 0x7f0d0060
			public const int activity_form_rct_1_tab_apparecchio = 2131558496;
			
			// aapt resource value: 0x7f0d0061
			public const int activity_form_rct_1_tab_conclusioni = 2131558497;
			
			// aapt resource value: 0x7f0d0062
			public const int activity_form_rct_1_tab_controlli = 2131558498;
			
			// aapt resource value: 0x7f0d0063
			public const int activity_form_rct_1_tab_impianto = 2131558499;
			
			// aapt resource value: 0x7f0d0064
			public const int activity_form_rct_1_tab_misurazioni = 2131558500;
			
			// aapt resource value: 0x7f0d0065
			public const int activity_form_rct_1_tab_rapporto = 2131558501;
			
			// aapt resource value: 0x7f0d0066
			public const int activity_form_rct_2 = 2131558502;
			
			// aapt resource value: 0x7f0d0067
			public const int activity_form_rct_2_content = 2131558503;
			
			// aapt resource value: 0x7f0d0068
			public const int activity_form_rct_2_tab_apparecchio = 2131558504;
			
			// aapt resource value: 0x7f0d0069
			public const int activity_form_rct_2_tab_conclusioni = 2131558505;
			
			// aapt resource value: 0x7f0d006a
			public const int activity_form_rct_2_tab_controlli = 2131558506;
			
			// aapt resource value: 0x7f0d006b
			public const int activity_form_rct_2_tab_impianto = 2131558507;
			
			// aapt resource value: 0x7f0d006c
			public const int activity_form_rct_2_tab_misurazioni = 2131558508;
			
			// aapt resource value: 0x7f0d006d
			public const int activity_form_rct_2_tab_trattamento_acqua = 2131558509;
			
			// aapt resource value: 0x7f0d006e
			public const int activity_form_rct_3 = 2131558510;
			
			// aapt resource value: 0x7f0d006f
			public const int activity_form_rct_3_content = 2131558511;
			
			// aapt resource value: 0x7f0d0070
			public const int activity_form_rct_3_tab_apparecchio = 2131558512;
			
			// aapt resource value: 0x7f0d0071
			public const int activity_form_rct_3_tab_conclusioni = 2131558513;
			
			// aapt resource value: 0x7f0d0072
			public const int activity_form_rct_3_tab_controlli = 2131558514;
			
			// aapt resource value: 0x7f0d0073
			public const int activity_form_rct_3_tab_impianto = 2131558515;
			
			// aapt resource value: 0x7f0d0074
			public const int activity_form_rct_3_tab_misurazioni = 2131558516;
			
			// aapt resource value: 0x7f0d0075
			public const int activity_form_rct_biomassa = 2131558517;
			
			// aapt resource value: 0x7f0d0076
			public const int activity_form_rct_biomassa_content = 2131558518;
			
			// aapt resource value: 0x7f0d0077
			public const int activity_form_rct_biomassa_tab_apparecchio = 2131558519;
			
			// aapt resource value: 0x7f0d0078
			public const int activity_form_rct_biomassa_tab_conclusioni = 2131558520;
			
			// aapt resource value: 0x7f0d0079
			public const int activity_form_rct_biomassa_tab_controlli = 2131558521;
			
			// aapt resource value: 0x7f0d007a
			public const int activity_form_rct_biomassa_tab_impianto = 2131558522;
			
			// aapt resource value: 0x7f0d007b
			public const int activity_form_rct_biomassa_tab_misurazioni = 2131558523;
			
			// aapt resource value: 0x7f0d007c
			public const int activity_form_rct_biomassa_tab_rapporto = 2131558524;
			
			// aapt resource value: 0x7f0d007d
			public const int activity_form_rct_tab_apparecchio = 2131558525;
			
			// aapt resource value: 0x7f0d007e
			public const int activity_form_rct_tab_consumi = 2131558526;
			
			// aapt resource value: 0x7f0d007f
			public const int activity_form_rct_tab_documentazione = 2131558527;
			
			// aapt resource value: 0x7f0d0080
			public const int activity_form_rct_tab_firme = 2131558528;
			
			// aapt resource value: 0x7f0d0081
			public const int activity_form_rct_tab_impianto = 2131558529;
			
			// aapt resource value: 0x7f0d0082
			public const int activity_form_rct_tab_rapporto = 2131558530;
			
			// aapt resource value: 0x7f0d0083
			public const int activity_form_rct_tab_termoreg_contab = 2131558531;
			
			// aapt resource value: 0x7f0d0084
			public const int activity_form_rct_tab_trattamento_acqua = 2131558532;
			
			// aapt resource value: 0x7f0d0085
			public const int activity_form_scontrino = 2131558533;
			
			// aapt resource value: 0x7f0d0086
			public const int activity_form_scontrino_content = 2131558534;
			
			// aapt resource value: 0x7f0d0087
			public const int activity_form_scontrino_righi_list_item = 2131558535;
			
			// aapt resource value: 0x7f0d0088
			public const int activity_form_scontrino_tab_dati_generali = 2131558536;
			
			// aapt resource value: 0x7f0d0089
			public const int activity_form_scontrino_tab_intervento = 2131558537;
			
			// aapt resource value: 0x7f0d008a
			public const int activity_form_scontrino_tab_righi = 2131558538;
			
			// aapt resource value: 0x7f0d008b
			public const int activity_form_voce_predefinita_scontrino = 2131558539;
			
			// aapt resource value: 0x7f0d008c
			public const int activity_form_voce_predefinita_scontrino_content = 2131558540;
			
			// aapt resource value: 0x7f0d008d
			public const int activity_list_apparecchio = 2131558541;
			
			// aapt resource value: 0x7f0d008e
			public const int activity_list_apparecchio_app_bar = 2131558542;
			
			// aapt resource value: 0x7f0d008f
			public const int activity_list_apparecchio_content = 2131558543;
			
			// aapt resource value: 0x7f0d0090
			public const int activity_list_apparecchio_list_item = 2131558544;
			
			// aapt resource value: 0x7f0d0091
			public const int activity_list_appuntamento = 2131558545;
			
			// aapt resource value: 0x7f0d0092
			public const int activity_list_appuntamento_app_bar = 2131558546;
			
			// aapt resource value: 0x7f0d0093
			public const int activity_list_appuntamento_content = 2131558547;
			
			// aapt resource value: 0x7f0d0094
			public const int activity_list_appuntamento_list_item = 2131558548;
			
			// aapt resource value: 0x7f0d0095
			public const int activity_list_articolo_list_item = 2131558549;
			
			// aapt resource value: 0x7f0d0096
			public const int activity_list_attrezzatura_cantiere_list_item = 2131558550;
			
			// aapt resource value: 0x7f0d0097
			public const int activity_list_cantiere_giornata = 2131558551;
			
			// aapt resource value: 0x7f0d0098
			public const int activity_list_cantiere_giornata_app_bar = 2131558552;
			
			// aapt resource value: 0x7f0d0099
			public const int activity_list_cantiere_giornata_content = 2131558553;
			
			// aapt resource value: 0x7f0d009a
			public const int activity_list_cantiere_giornata_list_item = 2131558554;
			
			// aapt resource value: 0x7f0d009b
			public const int activity_list_cantiere_giornata_merce = 2131558555;
			
			// aapt resource value: 0x7f0d009c
			public const int activity_list_cantiere_giornata_merce_list_item = 2131558556;
			
			// aapt resource value: 0x7f0d009d
			public const int activity_list_cantiere_lavorazione = 2131558557;
			
			// aapt resource value: 0x7f0d009e
			public const int activity_list_cantiere_lavorazione_list_item = 2131558558;
			
			// aapt resource value: 0x7f0d009f
			public const int activity_list_cantiere_list_item = 2131558559;
			
			// aapt resource value: 0x7f0d00a0
			public const int activity_list_cliente_appuntamento = 2131558560;
			
			// aapt resource value: 0x7f0d00a1
			public const int activity_list_cliente_appuntamento_app_bar = 2131558561;
			
			// aapt resource value: 0x7f0d00a2
			public const int activity_list_cliente_appuntamento_content = 2131558562;
			
			// aapt resource value: 0x7f0d00a3
			public const int activity_list_cliente_list_item = 2131558563;
			
			// aapt resource value: 0x7f0d00a4
			public const int activity_list_giornata_cantiere_list_item = 2131558564;
			
			// aapt resource value: 0x7f0d00a5
			public const int activity_list_intervento = 2131558565;
			
			// aapt resource value: 0x7f0d00a6
			public const int activity_list_intervento_app_bar = 2131558566;
			
			// aapt resource value: 0x7f0d00a7
			public const int activity_list_intervento_content = 2131558567;
			
			// aapt resource value: 0x7f0d00a8
			public const int activity_list_intervento_list_item = 2131558568;
			
			// aapt resource value: 0x7f0d00a9
			public const int activity_list_scontrino = 2131558569;
			
			// aapt resource value: 0x7f0d00aa
			public const int activity_list_scontrino_app_bar = 2131558570;
			
			// aapt resource value: 0x7f0d00ab
			public const int activity_list_scontrino_content = 2131558571;
			
			// aapt resource value: 0x7f0d00ac
			public const int activity_list_scontrino_list_item = 2131558572;
			
			// aapt resource value: 0x7f0d00ad
			public const int activity_list_voce_predefinita_scontrino_list_item = 2131558573;
			
			// aapt resource value: 0x7f0d00ae
			public const int activity_main = 2131558574;
			
			// aapt resource value: 0x7f0d00af
			public const int activity_menu = 2131558575;
			
			// aapt resource value: 0x7f0d00b0
			public const int activity_menu_app_bar = 2131558576;
			
			// aapt resource value: 0x7f0d00b1
			public const int activity_menu_card = 2131558577;
			
			// aapt resource value: 0x7f0d00b2
			public const int activity_menu_content = 2131558578;
			
			// aapt resource value: 0x7f0d00b3
			public const int app_bar_main = 2131558579;
			
			// aapt resource value: 0x7f0d00b4
			public const int Assistenza = 2131558580;
			
			// aapt resource value: 0x7f0d00b5
			public const int barra = 2131558581;
			
			// aapt resource value: 0x7f0d00b6
			public const int barra_main = 2131558582;
			
			// aapt resource value: 0x7f0d00b7
			public const int barra_nav = 2131558583;
			
			// aapt resource value: 0x7f0d00b8
			public const int browser_actions_context_menu_page = 2131558584;
			
			// aapt resource value: 0x7f0d00b9
			public const int browser_actions_context_menu_row = 2131558585;
			
			// aapt resource value: 0x7f0d00ba
			public const int configurazioni = 2131558586;
			
			// aapt resource value: 0x7f0d00bb
			public const int configurazioni_barra = 2131558587;
			
			// aapt resource value: 0x7f0d00bc
			public const int configurazioni_main = 2131558588;
			
			// aapt resource value: 0x7f0d00bd
			public const int configurazioni_nav = 2131558589;
			
			// aapt resource value: 0x7f0d00be
			public const int content_main = 2131558590;
			
			// aapt resource value: 0x7f0d00bf
			public const int custom_dialog = 2131558591;
			
			// aapt resource value: 0x7f0d00c0
			public const int design_bottom_navigation_item = 2131558592;
			
			// aapt resource value: 0x7f0d00c1
			public const int design_bottom_sheet_dialog = 2131558593;
			
			// aapt resource value: 0x7f0d00c2
			public const int design_layout_snackbar = 2131558594;
			
			// aapt resource value: 0x7f0d00c3
			public const int design_layout_snackbar_include = 2131558595;
			
			// aapt resource value: 0x7f0d00c4
			public const int design_layout_tab_icon = 2131558596;
			
			// aapt resource value: 0x7f0d00c5
			public const int design_layout_tab_text = 2131558597;
			
			// aapt resource value: 0x7f0d00c6
			public const int design_menu_item_action_area = 2131558598;
			
			// aapt resource value: 0x7f0d00c7
			public const int design_navigation_item = 2131558599;
			
			// aapt resource value: 0x7f0d00c8
			public const int design_navigation_item_header = 2131558600;
			
			// aapt resource value: 0x7f0d00c9
			public const int design_navigation_item_separator = 2131558601;
			
			// aapt resource value: 0x7f0d00ca
			public const int design_navigation_item_subheader = 2131558602;
			
			// aapt resource value: 0x7f0d00cb
			public const int design_navigation_menu = 2131558603;
			
			// aapt resource value: 0x7f0d00cc
			public const int design_navigation_menu_item = 2131558604;
			
			// aapt resource value: 0x7f0d00cd
			public const int design_text_input_end_icon = 2131558605;
			
			// aapt resource value: 0x7f0d00ce
			public const int design_text_input_start_icon = 2131558606;
			
			// aapt resource value: 0x7f0d00cf
			public const int dialog_attachment_info_content = 2131558607;
			
			// aapt resource value: 0x7f0d00d0
			public const int dialog_cantiere_giornata_check = 2131558608;
			
			// aapt resource value: 0x7f0d00d1
			public const int dialog_content_inserisci_email = 2131558609;
			
			// aapt resource value: 0x7f0d00d2
			public const int dialog_filters_list_attrezzatura_cantiere_content = 2131558610;
			
			// aapt resource value: 0x7f0d00d3
			public const int dialog_filters_list_cantiere_content = 2131558611;
			
			// aapt resource value: 0x7f0d00d4
			public const int dialog_filters_list_ddt_vendita_content = 2131558612;
			
			// aapt resource value: 0x7f0d00d5
			public const int dialog_filters_list_giornata_cantiere_content = 2131558613;
			
			// aapt resource value: 0x7f0d00d6
			public const int dialog_filters_list_scontrino_content = 2131558614;
			
			// aapt resource value: 0x7f0d00d7
			public const int dialog_filters_list_voce_predefinita_scontrino_content = 2131558615;
			
			// aapt resource value: 0x7f0d00d8
			public const int dialog_form_cantiere_nota_dettaglio = 2131558616;
			
			// aapt resource value: 0x7f0d00d9
			public const int dialog_form_macchina_aggiornamento_scadenze_content = 2131558617;
			
			// aapt resource value: 0x7f0d00da
			public const int dialog_form_rigo_scontrino = 2131558618;
			
			// aapt resource value: 0x7f0d00db
			public const int dialog_form_set_stato_stampa_scontrino = 2131558619;
			
			// aapt resource value: 0x7f0d00dc
			public const int dialog_form_tecnico_intervento = 2131558620;
			
			// aapt resource value: 0x7f0d00dd
			public const int dialog_select_list_content = 2131558621;
			
			// aapt resource value: 0x7f0d00de
			public const int dialog_select_macchina_content = 2131558622;
			
			// aapt resource value: 0x7f0d00df
			public const int dialog_select_macchina_list_item = 2131558623;
			
			// aapt resource value: 0x7f0d00e0
			public const int dialog_select_macchina_opzioni_aggiornamento_scadenze_content = 2131558624;
			
			// aapt resource value: 0x7f0d00e1
			public const int dialog_select_paged_list_content = 2131558625;
			
			// aapt resource value: 0x7f0d00e2
			public const int dialog_select_report_params = 2131558626;
			
			// aapt resource value: 0x7f0d00e3
			public const int dialog_select_time_range_content = 2131558627;
			
			// aapt resource value: 0x7f0d00e4
			public const int dialog_select_value_display_list_item2 = 2131558628;
			
			// aapt resource value: 0x7f0d00e5
			public const int dialog_signature_content = 2131558629;
			
			// aapt resource value: 0x7f0d00e6
			public const int dialog_signature_date_time_content = 2131558630;
			
			// aapt resource value: 0x7f0d00e7
			public const int dialog_validation_result = 2131558631;
			
			// aapt resource value: 0x7f0d00e8
			public const int dialog_validation_result_list_item = 2131558632;
			
			// aapt resource value: 0x7f0d00e9
			public const int expand_button = 2131558633;
			
			// aapt resource value: 0x7f0d00ea
			public const int Home_Web = 2131558634;
			
			// aapt resource value: 0x7f0d00eb
			public const int image_frame = 2131558635;
			
			// aapt resource value: 0x7f0d00ec
			public const int lay_agenda = 2131558636;
			
			// aapt resource value: 0x7f0d00ed
			public const int lay_sms = 2131558637;
			
			// aapt resource value: 0x7f0d00ee
			public const int lay_sms_dettagli = 2131558638;
			
			// aapt resource value: 0x7f0d00ef
			public const int layAppuntamentoNuovo = 2131558639;
			
			// aapt resource value: 0x7f0d00f0
			public const int layApriWeb = 2131558640;
			
			// aapt resource value: 0x7f0d00f1
			public const int layAvvisi = 2131558641;
			
			// aapt resource value: 0x7f0d00f2
			public const int layAvvisiDettagli = 2131558642;
			
			// aapt resource value: 0x7f0d00f3
			public const int layAvviso = 2131558643;
			
			// aapt resource value: 0x7f0d00f4
			public const int layFirmaIntervento = 2131558644;
			
			// aapt resource value: 0x7f0d00f5
			public const int LayFoto = 2131558645;
			
			// aapt resource value: 0x7f0d00f6
			public const int layInfoCliente = 2131558646;
			
			// aapt resource value: 0x7f0d00f7
			public const int layInfoClienteDettagli = 2131558647;
			
			// aapt resource value: 0x7f0d00f8
			public const int layLGWeb = 2131558648;
			
			// aapt resource value: 0x7f0d00f9
			public const int layListaDDT = 2131558649;
			
			// aapt resource value: 0x7f0d00fa
			public const int layListaDDTDettagli = 2131558650;
			
			// aapt resource value: 0x7f0d00fb
			public const int layListaEsplosi = 2131558651;
			
			// aapt resource value: 0x7f0d00fc
			public const int layListaEsplosiDettagli = 2131558652;
			
			// aapt resource value: 0x7f0d00fd
			public const int layListaFatture = 2131558653;
			
			// aapt resource value: 0x7f0d00fe
			public const int layListaFattureDettagli = 2131558654;
			
			// aapt resource value: 0x7f0d00ff
			public const int layListaNote = 2131558655;
			
			// aapt resource value: 0x7f0d0100
			public const int layListaNoteDettagli = 2131558656;
			
			// aapt resource value: 0x7f0d0101
			public const int layListaPreventivi = 2131558657;
			
			// aapt resource value: 0x7f0d0102
			public const int layListaPreventiviDettagli = 2131558658;
			
			// aapt resource value: 0x7f0d0103
			public const int layListaRicevute = 2131558659;
			
			// aapt resource value: 0x7f0d0104
			public const int layListaRicevuteDettagli = 2131558660;
			
			// aapt resource value: 0x7f0d0105
			public const int layListaRTC = 2131558661;
			
			// aapt resource value: 0x7f0d0106
			public const int layListaRTCDettagli = 2131558662;
			
			// aapt resource value: 0x7f0d0107
			public const int layListaRTCDettagli2 = 2131558663;
			
			// aapt resource value: 0x7f0d0108
			public const int layListaScadenze = 2131558664;
			
			// aapt resource value: 0x7f0d0109
			public const int layListaScadenzeDettagli = 2131558665;
			
			// aapt resource value: 0x7f0d010a
			public const int layListaWeb = 2131558666;
			
			// aapt resource value: 0x7f0d010b
			public const int layListaWebAppuntamenti = 2131558667;
			
			// aapt resource value: 0x7f0d010c
			public const int layListaWebAppuntamentiDettagli = 2131558668;
			
			// aapt resource value: 0x7f0d010d
			public const int layListaWebArchivioPdf = 2131558669;
			
			// aapt resource value: 0x7f0d010e
			public const int layListaWebArchivioPdfFornitori = 2131558670;
			
			// aapt resource value: 0x7f0d010f
			public const int layListaWebDettagli = 2131558671;
			
			// aapt resource value: 0x7f0d0110
			public const int layListaWebInterventi = 2131558672;
			
			// aapt resource value: 0x7f0d0111
			public const int layListaWebInterventiDettagli = 2131558673;
			
			// aapt resource value: 0x7f0d0112
			public const int layListaWebNotifiche = 2131558674;
			
			// aapt resource value: 0x7f0d0113
			public const int layListaWebNotificheDettagli = 2131558675;
			
			// aapt resource value: 0x7f0d0114
			public const int layMessaggio = 2131558676;
			
			// aapt resource value: 0x7f0d0115
			public const int layModificheCliente = 2131558677;
			
			// aapt resource value: 0x7f0d0116
			public const int layNuovoAvviso = 2131558678;
			
			// aapt resource value: 0x7f0d0117
			public const int layProva = 2131558679;
			
			// aapt resource value: 0x7f0d0118
			public const int layRicambi = 2131558680;
			
			// aapt resource value: 0x7f0d0119
			public const int layRicambiDettagli = 2131558681;
			
			// aapt resource value: 0x7f0d011a
			public const int layRtc1 = 2131558682;
			
			// aapt resource value: 0x7f0d011b
			public const int layRtc2 = 2131558683;
			
			// aapt resource value: 0x7f0d011c
			public const int laySchedaCliente = 2131558684;
			
			// aapt resource value: 0x7f0d011d
			public const int laySchedaClienteDettagli = 2131558685;
			
			// aapt resource value: 0x7f0d011e
			public const int laySchedaClienteDettagliFatture = 2131558686;
			
			// aapt resource value: 0x7f0d011f
			public const int laySchedaClienteDettagliInterventi = 2131558687;
			
			// aapt resource value: 0x7f0d0120
			public const int layschedaClientiDettagliInteventi = 2131558688;
			
			// aapt resource value: 0x7f0d0121
			public const int layWebAgendaInterventi = 2131558689;
			
			// aapt resource value: 0x7f0d0122
			public const int layWebAnaClienti = 2131558690;
			
			// aapt resource value: 0x7f0d0123
			public const int layWebAnaClientiDettagli = 2131558691;
			
			// aapt resource value: 0x7f0d0124
			public const int layWebAnaDocumentiClienti = 2131558692;
			
			// aapt resource value: 0x7f0d0125
			public const int layWebAnaDocumentiFornitori = 2131558693;
			
			// aapt resource value: 0x7f0d0126
			public const int layWebAnaFornitori = 2131558694;
			
			// aapt resource value: 0x7f0d0127
			public const int layWebAnaFornitoriDettagli = 2131558695;
			
			// aapt resource value: 0x7f0d0128
			public const int layWebAnaFornitoriGas = 2131558696;
			
			// aapt resource value: 0x7f0d0129
			public const int layWebAnaFornitoriGasDettagli = 2131558697;
			
			// aapt resource value: 0x7f0d012a
			public const int layWebAnagrafiche = 2131558698;
			
			// aapt resource value: 0x7f0d012b
			public const int layWebAnaInstallatori = 2131558699;
			
			// aapt resource value: 0x7f0d012c
			public const int layWebAnaInstallatoriDettagli = 2131558700;
			
			// aapt resource value: 0x7f0d012d
			public const int layWebAssBollini = 2131558701;
			
			// aapt resource value: 0x7f0d012e
			public const int layWebAssBolliniDettagli = 2131558702;
			
			// aapt resource value: 0x7f0d012f
			public const int layWebAssContratti = 2131558703;
			
			// aapt resource value: 0x7f0d0130
			public const int layWebAssContrattiDettagli = 2131558704;
			
			// aapt resource value: 0x7f0d0131
			public const int layWebAssFGAs = 2131558705;
			
			// aapt resource value: 0x7f0d0132
			public const int layWebAssFGAsDettagli = 2131558706;
			
			// aapt resource value: 0x7f0d0133
			public const int layWebAssGaranzia = 2131558707;
			
			// aapt resource value: 0x7f0d0134
			public const int layWebAssGaranziaDettagli = 2131558708;
			
			// aapt resource value: 0x7f0d0135
			public const int layWebAssistenze = 2131558709;
			
			// aapt resource value: 0x7f0d0136
			public const int layWebAssManutenzioni = 2131558710;
			
			// aapt resource value: 0x7f0d0137
			public const int layWebAssManutenzioniDettagli = 2131558711;
			
			// aapt resource value: 0x7f0d0138
			public const int layWebCliente = 2131558712;
			
			// aapt resource value: 0x7f0d0139
			public const int layWebContabilita = 2131558713;
			
			// aapt resource value: 0x7f0d013a
			public const int layWebDocumenti = 2131558714;
			
			// aapt resource value: 0x7f0d013b
			public const int layWebFatturazione = 2131558715;
			
			// aapt resource value: 0x7f0d013c
			public const int layWebMagazzino = 2131558716;
			
			// aapt resource value: 0x7f0d013d
			public const int layWebTabelle = 2131558717;
			
			// aapt resource value: 0x7f0d013e
			public const int lgweb = 2131558718;
			
			// aapt resource value: 0x7f0d013f
			public const int Lista_clienti_Home_Web = 2131558719;
			
			// aapt resource value: 0x7f0d0140
			public const int lista_utenti_template = 2131558720;
			
			// aapt resource value: 0x7f0d0141
			public const int m3_alert_dialog = 2131558721;
			
			// aapt resource value: 0x7f0d0142
			public const int m3_alert_dialog_actions = 2131558722;
			
			// aapt resource value: 0x7f0d0143
			public const int m3_alert_dialog_title = 2131558723;
			
			// aapt resource value: 0x7f0d0144
			public const int m3_auto_complete_simple_item = 2131558724;
			
			// aapt resource value: 0x7f0d0145
			public const int m3_side_sheet_dialog = 2131558725;
			
			// aapt resource value: 0x7f0d0146
			public const int Main = 2131558726;
			
			// aapt resource value: 0x7f0d0147
			public const int MainMenu = 2131558727;
			
			// aapt resource value: 0x7f0d0148
			public const int MainMenuWeb = 2131558728;
			
			// aapt resource value: 0x7f0d0149
			public const int material_chip_input_combo = 2131558729;
			
			// aapt resource value: 0x7f0d014a
			public const int material_clock_display = 2131558730;
			
			// aapt resource value: 0x7f0d014b
			public const int material_clock_display_divider = 2131558731;
			
			// aapt resource value: 0x7f0d014c
			public const int material_clock_period_toggle = 2131558732;
			
			// aapt resource value: 0x7f0d014d
			public const int material_clock_period_toggle_land = 2131558733;
			
			// aapt resource value: 0x7f0d014e
			public const int material_clockface_textview = 2131558734;
			
			// aapt resource value: 0x7f0d014f
			public const int material_clockface_view = 2131558735;
			
			// aapt resource value: 0x7f0d0150
			public const int material_radial_view_group = 2131558736;
			
			// aapt resource value: 0x7f0d0151
			public const int material_textinput_timepicker = 2131558737;
			
			// aapt resource value: 0x7f0d0152
			public const int material_time_chip = 2131558738;
			
			// aapt resource value: 0x7f0d0153
			public const int material_time_input = 2131558739;
			
			// aapt resource value: 0x7f0d0154
			public const int material_timepicker = 2131558740;
			
			// aapt resource value: 0x7f0d0155
			public const int material_timepicker_dialog = 2131558741;
			
			// aapt resource value: 0x7f0d0156
			public const int material_timepicker_textinput_display = 2131558742;
			
			// aapt resource value: 0x7f0d0157
			public const int messaggi_sms = 2131558743;
			
			// aapt resource value: 0x7f0d0158
			public const int messaggi_sms_dettagli = 2131558744;
			
			// aapt resource value: 0x7f0d0159
			public const int mtrl_alert_dialog = 2131558745;
			
			// aapt resource value: 0x7f0d015a
			public const int mtrl_alert_dialog_actions = 2131558746;
			
			// aapt resource value: 0x7f0d015b
			public const int mtrl_alert_dialog_title = 2131558747;
			
			// aapt resource value: 0x7f0d015c
			public const int mtrl_alert_select_dialog_item = 2131558748;
			
			// aapt resource value: 0x7f0d015d
			public const int mtrl_alert_select_dialog_multichoice = 2131558749;
			
			// aapt resource value: 0x7f0d015e
			public const int mtrl_alert_select_dialog_singlechoice = 2131558750;
			
			// aapt resource value: 0x7f0d015f
			public const int mtrl_auto_complete_simple_item = 2131558751;
			
			// aapt resource value: 0x7f0d0160
			public const int mtrl_calendar_day = 2131558752;
			
			// aapt resource value: 0x7f0d0161
			public const int mtrl_calendar_day_of_week = 2131558753;
			
			// aapt resource value: 0x7f0d0162
			public const int mtrl_calendar_days_of_week = 2131558754;
			
			// aapt resource value: 0x7f0d0163
			public const int mtrl_calendar_horizontal = 2131558755;
			
			// aapt resource value: 0x7f0d0164
			public const int mtrl_calendar_month = 2131558756;
			
			// aapt resource value: 0x7f0d0165
			public const int mtrl_calendar_month_labeled = 2131558757;
			
			// aapt resource value: 0x7f0d0166
			public const int mtrl_calendar_month_navigation = 2131558758;
			
			// aapt resource value: 0x7f0d0167
			public const int mtrl_calendar_months = 2131558759;
			
			// aapt resource value: 0x7f0d0168
			public const int mtrl_calendar_vertical = 2131558760;
			
			// aapt resource value: 0x7f0d0169
			public const int mtrl_calendar_year = 2131558761;
			
			// aapt resource value: 0x7f0d016a
			public const int mtrl_layout_snackbar = 2131558762;
			
			// aapt resource value: 0x7f0d016b
			public const int mtrl_layout_snackbar_include = 2131558763;
			
			// aapt resource value: 0x7f0d016c
			public const int mtrl_navigation_rail_item = 2131558764;
			
			// aapt resource value: 0x7f0d016d
			public const int mtrl_picker_actions = 2131558765;
			
			// aapt resource value: 0x7f0d016e
			public const int mtrl_picker_dialog = 2131558766;
			
			// aapt resource value: 0x7f0d016f
			public const int mtrl_picker_fullscreen = 2131558767;
			
			// aapt resource value: 0x7f0d0170
			public const int mtrl_picker_header_dialog = 2131558768;
			
			// aapt resource value: 0x7f0d0171
			public const int mtrl_picker_header_fullscreen = 2131558769;
			
			// aapt resource value: 0x7f0d0172
			public const int mtrl_picker_header_selection_text = 2131558770;
			
			// aapt resource value: 0x7f0d0173
			public const int mtrl_picker_header_title_text = 2131558771;
			
			// aapt resource value: 0x7f0d0174
			public const int mtrl_picker_header_toggle = 2131558772;
			
			// aapt resource value: 0x7f0d0175
			public const int mtrl_picker_text_input_date = 2131558773;
			
			// aapt resource value: 0x7f0d0176
			public const int mtrl_picker_text_input_date_range = 2131558774;
			
			// aapt resource value: 0x7f0d0177
			public const int mtrl_search_bar = 2131558775;
			
			// aapt resource value: 0x7f0d0178
			public const int mtrl_search_view = 2131558776;
			
			// aapt resource value: 0x7f0d0179
			public const int multiline_spinner_dropdown_item = 2131558777;
			
			// aapt resource value: 0x7f0d017a
			public const int Nav_header = 2131558778;
			
			// aapt resource value: 0x7f0d017b
			public const int nav_header_main = 2131558779;
			
			// aapt resource value: 0x7f0d017c
			public const int notification_action = 2131558780;
			
			// aapt resource value: 0x7f0d017d
			public const int notification_action_tombstone = 2131558781;
			
			// aapt resource value: 0x7f0d017e
			public const int notification_template_custom_big = 2131558782;
			
			// aapt resource value: 0x7f0d017f
			public const int notification_template_icon_group = 2131558783;
			
			// aapt resource value: 0x7f0d0180
			public const int notification_template_part_chronometer = 2131558784;
			
			// aapt resource value: 0x7f0d0181
			public const int notification_template_part_time = 2131558785;
			
			// aapt resource value: 0x7f0d0182
			public const int preference = 2131558786;
			
			// aapt resource value: 0x7f0d0183
			public const int preference_category = 2131558787;
			
			// aapt resource value: 0x7f0d0184
			public const int preference_category_material = 2131558788;
			
			// aapt resource value: 0x7f0d0185
			public const int preference_dialog_edittext = 2131558789;
			
			// aapt resource value: 0x7f0d0186
			public const int preference_dropdown = 2131558790;
			
			// aapt resource value: 0x7f0d0187
			public const int preference_dropdown_material = 2131558791;
			
			// aapt resource value: 0x7f0d0188
			public const int preference_information = 2131558792;
			
			// aapt resource value: 0x7f0d0189
			public const int preference_information_material = 2131558793;
			
			// aapt resource value: 0x7f0d018a
			public const int preference_list_fragment = 2131558794;
			
			// aapt resource value: 0x7f0d018b
			public const int preference_material = 2131558795;
			
			// aapt resource value: 0x7f0d018c
			public const int preference_recyclerview = 2131558796;
			
			// aapt resource value: 0x7f0d018d
			public const int preference_widget_checkbox = 2131558797;
			
			// aapt resource value: 0x7f0d018e
			public const int preference_widget_seekbar = 2131558798;
			
			// aapt resource value: 0x7f0d018f
			public const int preference_widget_seekbar_material = 2131558799;
			
			// aapt resource value: 0x7f0d0190
			public const int preference_widget_switch = 2131558800;
			
			// aapt resource value: 0x7f0d0191
			public const int preference_widget_switch_compat = 2131558801;
			
			// aapt resource value: 0x7f0d0192
			public const int select_dialog_item_material = 2131558802;
			
			// aapt resource value: 0x7f0d0193
			public const int select_dialog_multichoice_material = 2131558803;
			
			// aapt resource value: 0x7f0d0194
			public const int select_dialog_singlechoice_material = 2131558804;
			
			// aapt resource value: 0x7f0d0195
			public const int shared_activity_list = 2131558805;
			
			// aapt resource value: 0x7f0d0196
			public const int shared_activity_list_app_bar = 2131558806;
			
			// aapt resource value: 0x7f0d0197
			public const int shared_activity_list_content = 2131558807;
			
			// aapt resource value: 0x7f0d0198
			public const int shared_alert_dialog = 2131558808;
			
			// aapt resource value: 0x7f0d0199
			public const int shared_details_coordinate = 2131558809;
			
			// aapt resource value: 0x7f0d019a
			public const int shared_details_dati_intervento = 2131558810;
			
			// aapt resource value: 0x7f0d019b
			public const int shared_details_impianto_bollino = 2131558811;
			
			// aapt resource value: 0x7f0d019c
			public const int shared_details_impianto_clima_unita_interne = 2131558812;
			
			// aapt resource value: 0x7f0d019d
			public const int shared_details_impianto_codici = 2131558813;
			
			// aapt resource value: 0x7f0d019e
			public const int shared_details_impianto_contratto = 2131558814;
			
			// aapt resource value: 0x7f0d019f
			public const int shared_details_impianto_coordinate = 2131558815;
			
			// aapt resource value: 0x7f0d01a0
			public const int shared_details_impianto_dati_catastali = 2131558816;
			
			// aapt resource value: 0x7f0d01a1
			public const int shared_details_impianto_dati_cliente = 2131558817;
			
			// aapt resource value: 0x7f0d01a2
			public const int shared_details_impianto_dati_contatore = 2131558818;
			
			// aapt resource value: 0x7f0d01a3
			public const int shared_details_impianto_dati_proprietario = 2131558819;
			
			// aapt resource value: 0x7f0d01a4
			public const int shared_details_impianto_dati_responsabile = 2131558820;
			
			// aapt resource value: 0x7f0d01a5
			public const int shared_details_impianto_edificio = 2131558821;
			
			// aapt resource value: 0x7f0d01a6
			public const int shared_details_impianto_generatore = 2131558822;
			
			// aapt resource value: 0x7f0d01a7
			public const int shared_details_impianto_indirizzo = 2131558823;
			
			// aapt resource value: 0x7f0d01a8
			public const int shared_details_impianto_indirizzo2 = 2131558824;
			
			// aapt resource value: 0x7f0d01a9
			public const int shared_details_impianto_scadenze = 2131558825;
			
			// aapt resource value: 0x7f0d01aa
			public const int shared_details_macchina_date_analisi = 2131558826;
			
			// aapt resource value: 0x7f0d01ab
			public const int shared_details_macchina_date_manutenzioni = 2131558827;
			
			// aapt resource value: 0x7f0d01ac
			public const int shared_details_macchina_dati_generici = 2131558828;
			
			// aapt resource value: 0x7f0d01ad
			public const int shared_details_macchina_dati_installazione = 2131558829;
			
			// aapt resource value: 0x7f0d01ae
			public const int shared_details_macchina_generatore = 2131558830;
			
			// aapt resource value: 0x7f0d01af
			public const int shared_details_macchina_scadenze = 2131558831;
			
			// aapt resource value: 0x7f0d01b0
			public const int shared_details_macchina_stato = 2131558832;
			
			// aapt resource value: 0x7f0d01b1
			public const int shared_dialog_filters_list_content = 2131558833;
			
			// aapt resource value: 0x7f0d01b2
			public const int shared_dialog_list_content = 2131558834;
			
			// aapt resource value: 0x7f0d01b3
			public const int shared_form_apparecchio_scadenze = 2131558835;
			
			// aapt resource value: 0x7f0d01b4
			public const int shared_form_firma_cliente = 2131558836;
			
			// aapt resource value: 0x7f0d01b5
			public const int shared_form_firma_tecnico = 2131558837;
			
			// aapt resource value: 0x7f0d01b6
			public const int shared_form_firme_cliente_tecnico = 2131558838;
			
			// aapt resource value: 0x7f0d01b7
			public const int shared_form_impianto_codici = 2131558839;
			
			// aapt resource value: 0x7f0d01b8
			public const int shared_form_impianto_coordinate = 2131558840;
			
			// aapt resource value: 0x7f0d01b9
			public const int shared_form_impianto_dati_catastali = 2131558841;
			
			// aapt resource value: 0x7f0d01ba
			public const int shared_form_impianto_dati_responsabile = 2131558842;
			
			// aapt resource value: 0x7f0d01bb
			public const int shared_form_impianto_indirizzo = 2131558843;
			
			// aapt resource value: 0x7f0d01bc
			public const int shared_form_impianto_indirizzo2 = 2131558844;
			
			// aapt resource value: 0x7f0d01bd
			public const int shared_form_macchina_aggiornamento_scadenze = 2131558845;
			
			// aapt resource value: 0x7f0d01be
			public const int shared_form_macchina_date_analisi = 2131558846;
			
			// aapt resource value: 0x7f0d01bf
			public const int shared_form_macchina_date_manutenzioni = 2131558847;
			
			// aapt resource value: 0x7f0d01c0
			public const int shared_form_macchina_dati_generici = 2131558848;
			
			// aapt resource value: 0x7f0d01c1
			public const int shared_form_macchina_dati_installazione = 2131558849;
			
			// aapt resource value: 0x7f0d01c2
			public const int shared_form_macchina_destinazione_uso_generatore = 2131558850;
			
			// aapt resource value: 0x7f0d01c3
			public const int shared_form_macchina_modalita_evacuazione_fumi = 2131558851;
			
			// aapt resource value: 0x7f0d01c4
			public const int shared_form_macchina_onere_ente = 2131558852;
			
			// aapt resource value: 0x7f0d01c5
			public const int shared_form_macchina_opzioni_aggiornamento_scadenze = 2131558853;
			
			// aapt resource value: 0x7f0d01c6
			public const int shared_form_macchina_sanatoria = 2131558854;
			
			// aapt resource value: 0x7f0d01c7
			public const int shared_form_macchina_stato = 2131558855;
			
			// aapt resource value: 0x7f0d01c8
			public const int shared_form_macchina_trasmissione_rapporto_ente = 2131558856;
			
			// aapt resource value: 0x7f0d01c9
			public const int shared_form_rct_consumi_acqua = 2131558857;
			
			// aapt resource value: 0x7f0d01ca
			public const int shared_form_rct_consumi_combustibile = 2131558858;
			
			// aapt resource value: 0x7f0d01cb
			public const int shared_form_rct_consumi_elettricita = 2131558859;
			
			// aapt resource value: 0x7f0d01cc
			public const int shared_form_rct_consumi_prodotto_acqua = 2131558860;
			
			// aapt resource value: 0x7f0d01cd
			public const int shared_form_rct_controlli_gruppo_frigo = 2131558861;
			
			// aapt resource value: 0x7f0d01ce
			public const int shared_form_rct_controlli_gruppo_termico = 2131558862;
			
			// aapt resource value: 0x7f0d01cf
			public const int shared_form_rct_controlli_impianto_clima = 2131558863;
			
			// aapt resource value: 0x7f0d01d0
			public const int shared_form_rct_controlli_impianto_scambiatori = 2131558864;
			
			// aapt resource value: 0x7f0d01d1
			public const int shared_form_rct_controlli_impianto_termico = 2131558865;
			
			// aapt resource value: 0x7f0d01d2
			public const int shared_form_rct_controlli_impianto_termico_biomassa = 2131558866;
			
			// aapt resource value: 0x7f0d01d3
			public const int shared_form_rct_controlli_locale_installazione = 2131558867;
			
			// aapt resource value: 0x7f0d01d4
			public const int shared_form_rct_controlli_scambiatore = 2131558868;
			
			// aapt resource value: 0x7f0d01d5
			public const int shared_form_rct_data_ora_controllo = 2131558869;
			
			// aapt resource value: 0x7f0d01d6
			public const int shared_form_rct_documentazione = 2131558870;
			
			// aapt resource value: 0x7f0d01d7
			public const int shared_form_rct_onere_bollino = 2131558871;
			
			// aapt resource value: 0x7f0d01d8
			public const int shared_form_rct_oss_rac_pre = 2131558872;
			
			// aapt resource value: 0x7f0d01d9
			public const int shared_form_rct_possibili_interventi_biomassa = 2131558873;
			
			// aapt resource value: 0x7f0d01da
			public const int shared_form_rct_possibili_interventi_clima = 2131558874;
			
			// aapt resource value: 0x7f0d01db
			public const int shared_form_rct_possibili_interventi_scambiatori = 2131558875;
			
			// aapt resource value: 0x7f0d01dc
			public const int shared_form_rct_possibili_interventi_termico = 2131558876;
			
			// aapt resource value: 0x7f0d01dd
			public const int shared_form_rct_rapporto = 2131558877;
			
			// aapt resource value: 0x7f0d01de
			public const int shared_form_rct_tiraggio = 2131558878;
			
			// aapt resource value: 0x7f0d01df
			public const int shared_form_rct_trattamento_acqua_acs = 2131558879;
			
			// aapt resource value: 0x7f0d01e0
			public const int shared_form_rct_trattamento_acqua_raffrescamento = 2131558880;
			
			// aapt resource value: 0x7f0d01e1
			public const int shared_form_rct_trattamento_acqua_riscaldamento = 2131558881;
			
			// aapt resource value: 0x7f0d01e2
			public const int shared_form_rigo_documento_vendita = 2131558882;
			
			// aapt resource value: 0x7f0d01e3
			public const int shared_form_select_intervento = 2131558883;
			
			// aapt resource value: 0x7f0d01e4
			public const int shared_form_seleziona_cliente = 2131558884;
			
			// aapt resource value: 0x7f0d01e5
			public const int shared_form_seleziona_intervento = 2131558885;
			
			// aapt resource value: 0x7f0d01e6
			public const int shared_list_item_cantiere_ico_indirizzo = 2131558886;
			
			// aapt resource value: 0x7f0d01e7
			public const int shared_list_item_cantiere_ico_nome = 2131558887;
			
			// aapt resource value: 0x7f0d01e8
			public const int shared_list_item_cantiere_ico_nr_prot_nome = 2131558888;
			
			// aapt resource value: 0x7f0d01ea
			public const int shared_list_item_cliente_icon_rag_soc = 2131558890;
			
			// aapt resource value: 0x7f0d01e9
			public const int shared_list_item_cliente_ico_rag_soc = 2131558889;
			
			// aapt resource value: 0x7f0d01ee
			public const int shared_list_item_icon_data_nr_doc = 2131558894;
			
			// aapt resource value: 0x7f0d01eb
			public const int shared_list_item_ico_data_nr_doc = 2131558891;
			
			// aapt resource value: 0x7f0d01ec
			public const int shared_list_item_ico_squadra = 2131558892;
			
			// aapt resource value: 0x7f0d01ed
			public const int shared_list_item_ico_tecnico = 2131558893;
			
			// aapt resource value: 0x7f0d01ef
			public const int shared_menu_item_card_view = 2131558895;
			
			// aapt resource value: 0x7f0d01f0
			public const int shared_progress_dialog = 2131558896;
			
			// aapt resource value: 0x7f0d01f1
			public const int shared_seleziona_cantiere = 2131558897;
			
			// aapt resource value: 0x7f0d01f2
			public const int shared_seleziona_cantiere_bottoni = 2131558898;
			
			// aapt resource value: 0x7f0d01f3
			public const int signature_pad_layout = 2131558899;
			
			// aapt resource value: 0x7f0d01f4
			public const int support_simple_spinner_dropdown_item = 2131558900;
			
			// aapt resource value: 0x7f0d01f5
			public const int toolbar = 2131558901;
			
			// aapt resource value: 0x7f0d01f6
			public const int validation_summary = 2131558902;
			
			// aapt resource value: 0x7f0d01f7
			public const int ApparecchioForm = 2131558903;
			
			// aapt resource value: 0x7f0d01f8
			public const int ApriWeb = 2131558904;
			
			// aapt resource value: 0x7f0d01f9
			public const int BaseContainerLayout = 2131558905;
			
			// aapt resource value: 0x7f0d01fa
			public const int CantiereGiornataListItem = 2131558906;
			
			// aapt resource value: 0x7f0d01fb
			public const int CantiereGiornataMerceListItem = 2131558907;
			
			// aapt resource value: 0x7f0d01fc
			public const int CantiereLavorazioneListItem = 2131558908;
			
			// aapt resource value: 0x7f0d01fd
			public const int Cliente = 2131558909;
			
			// aapt resource value: 0x7f0d01fe
			public const int Deatails = 2131558910;
			
			// aapt resource value: 0x7f0d01ff
			public const int DialogContentRigoScontrinoForm = 2131558911;
			
			// aapt resource value: 0x7f0d0200
			public const int FormRctBiomassa = 2131558912;
			
			// aapt resource value: 0x7f0d0201
			public const int GeneralSpinnerItemLayout = 2131558913;
			
			// aapt resource value: 0x7f0d0202
			public const int Layout_elenco_RTC = 2131558914;
			
			// aapt resource value: 0x7f0d0203
			public const int Layout_elenco_lista_preventivi = 2131558915;
			
			// aapt resource value: 0x7f0d0204
			public const int Layout_elenco_lista_ricevute = 2131558916;
			
			// aapt resource value: 0x7f0d0205
			public const int LgWeb = 2131558917;
			
			// aapt resource value: 0x7f0d0206
			public const int ListAllRicambi = 2131558918;
			
			// aapt resource value: 0x7f0d0207
			public const int ListAssBollini = 2131558919;
			
			// aapt resource value: 0x7f0d0208
			public const int ListAssContratti = 2131558920;
			
			// aapt resource value: 0x7f0d0209
			public const int ListAssDdt = 2131558921;
			
			// aapt resource value: 0x7f0d020a
			public const int ListAssFGas = 2131558922;
			
			// aapt resource value: 0x7f0d020b
			public const int ListAssFatture = 2131558923;
			
			// aapt resource value: 0x7f0d020c
			public const int ListAssGaranzia = 2131558924;
			
			// aapt resource value: 0x7f0d020d
			public const int ListAssManutenzioni = 2131558925;
			
			// aapt resource value: 0x7f0d020e
			public const int ListAssNote = 2131558926;
			
			// aapt resource value: 0x7f0d020f
			public const int ListAssPreventivi = 2131558927;
			
			// aapt resource value: 0x7f0d0210
			public const int ListAssRicevute = 2131558928;
			
			// aapt resource value: 0x7f0d0211
			public const int ListInterventi = 2131558929;
			
			// aapt resource value: 0x7f0d0212
			public const int ListViewItemIntervDettagli_Simple = 2131558930;
			
			// aapt resource value: 0x7f0d0213
			public const int ListViewItemIntervDipendenti_Simple = 2131558931;
			
			// aapt resource value: 0x7f0d0214
			public const int ListViewItemScontriniDettagli_Simple = 2131558932;
			
			// aapt resource value: 0x7f0d0215
			public const int ListViewItemStringValue_Simple = 2131558933;
			
			// aapt resource value: 0x7f0d0216
			public const int ListaArchivioPdf = 2131558934;
			
			// aapt resource value: 0x7f0d0217
			public const int ListaArchivioPdfFornitori = 2131558935;
			
			// aapt resource value: 0x7f0d0218
			public const int ListaScadenze = 2131558936;
			
			// aapt resource value: 0x7f0d0219
			public const int ListaWeb = 2131558937;
			
			// aapt resource value: 0x7f0d021a
			public const int ListaWebAppuntamenti = 2131558938;
			
			// aapt resource value: 0x7f0d021b
			public const int PagRTCPDA2 = 2131558939;
			
			// aapt resource value: 0x7f0d021c
			public const int Rct2FormActivityContent = 2131558940;
			
			// aapt resource value: 0x7f0d021d
			public const int ScontrinoListItem = 2131558941;
			
			// aapt resource value: 0x7f0d021e
			public const int SpinnerDisplayTemplate = 2131558942;
			
			// aapt resource value: 0x7f0d021f
			public const int Tabelle = 2131558943;
			
			// aapt resource value: 0x7f0d0220
			public const int activity_MieModificherubrica = 2131558944;
			
			// aapt resource value: 0x7f0d0221
			public const int activity_PagNuovoAvviso = 2131558945;
			
			// aapt resource value: 0x7f0d0222
			public const int activity_appuntamento_details = 2131558946;
			
			// aapt resource value: 0x7f0d0223
			public const int activity_appuntamento_list = 2131558947;
			
			// aapt resource value: 0x7f0d0224
			public const int activity_cantiere_giornata_list = 2131558948;
			
			// aapt resource value: 0x7f0d0225
			public const int activity_cantiere_giornata_merce_list = 2131558949;
			
			// aapt resource value: 0x7f0d0226
			public const int activity_cantiere_lavorazione_list = 2131558950;
			
			// aapt resource value: 0x7f0d0227
			public const int activity_cantierelavorazione_form = 2131558951;
			
			// aapt resource value: 0x7f0d0228
			public const int activity_cantieri_giornate_form = 2131558952;
			
			// aapt resource value: 0x7f0d0229
			public const int activity_cliente_appuntamento_details = 2131558953;
			
			// aapt resource value: 0x7f0d022a
			public const int activity_cliente_appuntamento_list = 2131558954;
			
			// aapt resource value: 0x7f0d022b
			public const int activity_cliente_form = 2131558955;
			
			// aapt resource value: 0x7f0d022c
			public const int activity_form_email = 2131558956;
			
			// aapt resource value: 0x7f0d022d
			public const int activity_form_intervenuti_create_fragment_advanced = 2131558957;
			
			// aapt resource value: 0x7f0d022e
			public const int activity_pagRtc1 = 2131558958;
			
			// aapt resource value: 0x7f0d022f
			public const int activity_pag_ricambi = 2131558959;
			
			// aapt resource value: 0x7f0d0230
			public const int activity_scontrini_list = 2131558960;
			
			// aapt resource value: 0x7f0d0231
			public const int activity_scontrino_form = 2131558961;
			
			// aapt resource value: 0x7f0d0232
			public const int apparecchi_list_row = 2131558962;
			
			// aapt resource value: 0x7f0d0233
			public const int appuntamenti_list_row = 2131558963;
			
			// aapt resource value: 0x7f0d0234
			public const int avvisi_list_row = 2131558964;
			
			// aapt resource value: 0x7f0d0235
			public const int base_list = 2131558965;
			
			// aapt resource value: 0x7f0d0236
			public const int cantiere_giornata_costo_dipendente_form_dialog = 2131558966;
			
			// aapt resource value: 0x7f0d0237
			public const int cantiere_nota_dettaglio_form_dialog = 2131558967;
			
			// aapt resource value: 0x7f0d0238
			public const int clienti_list_row = 2131558968;
			
			// aapt resource value: 0x7f0d0239
			public const int clientiweb_list_row = 2131558969;
			
			// aapt resource value: 0x7f0d023a
			public const int control_blank_modal = 2131558970;
			
			// aapt resource value: 0x7f0d023b
			public const int control_spinner_simple_list_item_single_selected_wrap_content = 2131558971;
			
			// aapt resource value: 0x7f0d023c
			public const int dialog_articolo_select_list_item = 2131558972;
			
			// aapt resource value: 0x7f0d023d
			public const int dialog_attachmentinfo = 2131558973;
			
			// aapt resource value: 0x7f0d023e
			public const int dialog_chip_message_get_text = 2131558974;
			
			// aapt resource value: 0x7f0d023f
			public const int dialog_form_base = 2131558975;
			
			// aapt resource value: 0x7f0d0240
			public const int dialog_mc_aggiornamento_scadenze_fields = 2131558976;
			
			// aapt resource value: 0x7f0d0241
			public const int dialog_mc_target_list_box = 2131558977;
			
			// aapt resource value: 0x7f0d0242
			public const int dialog_message = 2131558978;
			
			// aapt resource value: 0x7f0d0243
			public const int dialog_parent = 2131558979;
			
			// aapt resource value: 0x7f0d0244
			public const int dialog_rigo_intervento_detail_form = 2131558980;
			
			// aapt resource value: 0x7f0d0245
			public const int dialog_select_list_item = 2131558981;
			
			// aapt resource value: 0x7f0d0246
			public const int dialog_signature = 2131558982;
			
			// aapt resource value: 0x7f0d0247
			public const int dialog_signature_date_time = 2131558983;
			
			// aapt resource value: 0x7f0d0248
			public const int form_activity_rct_3 = 2131558984;
			
			// aapt resource value: 0x7f0d0249
			public const int form_cantiere_giornate = 2131558985;
			
			// aapt resource value: 0x7f0d024a
			public const int form_intervento = 2131558986;
			
			// aapt resource value: 0x7f0d024b
			public const int form_rcm_apparecchio_gas_layout = 2131558987;
			
			// aapt resource value: 0x7f0d024c
			public const int fragNuovoAppuntamento = 2131558988;
			
			// aapt resource value: 0x7f0d024d
			public const int layout_WebAnagrafiche = 2131558989;
			
			// aapt resource value: 0x7f0d024e
			public const int layout_pagListaWebInterventi = 2131558990;
			
			// aapt resource value: 0x7f0d024f
			public const int layout_pagListaWebNotifiche = 2131558991;
			
			// aapt resource value: 0x7f0d0250
			public const int layout_webAnaInstallatori = 2131558992;
			
			// aapt resource value: 0x7f0d0251
			public const int layout_webAssBollini = 2131558993;
			
			// aapt resource value: 0x7f0d0252
			public const int layout_webAssContratti = 2131558994;
			
			// aapt resource value: 0x7f0d0253
			public const int layout_webAssFGas = 2131558995;
			
			// aapt resource value: 0x7f0d0254
			public const int list_item_cantiere_lavorazione_dettaglio = 2131558996;
			
			// aapt resource value: 0x7f0d0255
			public const int list_item_cantiere_lavorazione_tecnico = 2131558997;
			
			// aapt resource value: 0x7f0d0256
			public const int list_item_giornata_cantiere_lavorazione = 2131558998;
			
			// aapt resource value: 0x7f0d0257
			public const int list_item_giornata_cantiere_tecnico = 2131558999;
			
			// aapt resource value: 0x7f0d0258
			public const int listview_dettaglisms = 2131559000;
			
			// aapt resource value: 0x7f0d0259
			public const int listview_listesms = 2131559001;
			
			// aapt resource value: 0x7f0d025a
			public const int listview_macchina = 2131559002;
			
			// aapt resource value: 0x7f0d025b
			public const int listview_utenti = 2131559003;
			
			// aapt resource value: 0x7f0d025c
			public const int modal_entityselect_list = 2131559004;
			
			// aapt resource value: 0x7f0d025d
			public const int modal_entityselect_list_item = 2131559005;
			
			// aapt resource value: 0x7f0d025e
			public const int modal_macchina_select_list_item = 2131559006;
			
			// aapt resource value: 0x7f0d025f
			public const int modal_report_params_select = 2131559007;
			
			// aapt resource value: 0x7f0d0260
			public const int modal_time_range_select = 2131559008;
			
			// aapt resource value: 0x7f0d0261
			public const int modal_valuedisplay_select = 2131559009;
			
			// aapt resource value: 0x7f0d0262
			public const int modal_voce_predefinita_scontrino_select_list_item = 2131559010;
			
			// aapt resource value: 0x7f0d0263
			public const int nav_label_avvisi = 2131559011;
			
			// aapt resource value: 0x7f0d0264
			public const int nav_label_avviso = 2131559012;
			
			// aapt resource value: 0x7f0d0265
			public const int nav_label_esplosi = 2131559013;
			
			// aapt resource value: 0x7f0d0266
			public const int nav_label_foto = 2131559014;
			
			// aapt resource value: 0x7f0d0267
			public const int pagAssGaranzia = 2131559015;
			
			// aapt resource value: 0x7f0d0268
			public const int pagAssManutenzioni = 2131559016;
			
			// aapt resource value: 0x7f0d0269
			public const int pagAssistenze = 2131559017;
			
			// aapt resource value: 0x7f0d026a
			public const int pagListaDDT = 2131559018;
			
			// aapt resource value: 0x7f0d026b
			public const int pagListaFatture = 2131559019;
			
			// aapt resource value: 0x7f0d026c
			public const int pagListaNote = 2131559020;
			
			// aapt resource value: 0x7f0d026d
			public const int pagListaWebAnaClienti = 2131559021;
			
			// aapt resource value: 0x7f0d026e
			public const int pagListaWebAnaFornitori = 2131559022;
			
			// aapt resource value: 0x7f0d026f
			public const int pagListaWebAnaFornitoriGas = 2131559023;
			
			// aapt resource value: 0x7f0d0270
			public const int pagWebAgendaInterventi = 2131559024;
			
			// aapt resource value: 0x7f0d0271
			public const int pagWebAnaDocumentiClienti = 2131559025;
			
			// aapt resource value: 0x7f0d0272
			public const int pagWebAnaDocumentiFornitori = 2131559026;
			
			// aapt resource value: 0x7f0d0273
			public const int pagWebContabilita = 2131559027;
			
			// aapt resource value: 0x7f0d0274
			public const int pagWebDocumenti = 2131559028;
			
			// aapt resource value: 0x7f0d0275
			public const int pagWebFatturazione = 2131559029;
			
			// aapt resource value: 0x7f0d0276
			public const int pag_infocliente = 2131559030;
			
			// aapt resource value: 0x7f0d0277
			public const int pag_invio_sms = 2131559031;
			
			// aapt resource value: 0x7f0d0278
			public const int pag_liste_sms = 2131559032;
			
			// aapt resource value: 0x7f0d0279
			public const int pag_mainweb = 2131559033;
			
			// aapt resource value: 0x7f0d027a
			public const int rowRicercaNotifiche = 2131559034;
			
			// aapt resource value: 0x7f0d027b
			public const int rowRicercaRTC = 2131559035;
			
			// aapt resource value: 0x7f0d027c
			public const int rowRicercaRTC2 = 2131559036;
			
			// aapt resource value: 0x7f0d027d
			public const int rowRicercaScadenze = 2131559037;
			
			// aapt resource value: 0x7f0d027e
			public const int rowRicercaWebAppuntamenti = 2131559038;
			
			// aapt resource value: 0x7f0d027f
			public const int rowRicercaWebClienti = 2131559039;
			
			// aapt resource value: 0x7f0d0280
			public const int rowRicercaWebFornitori = 2131559040;
			
			// aapt resource value: 0x7f0d0281
			public const int rowRicercaWebInstallatori = 2131559041;
			
			// aapt resource value: 0x7f0d0282
			public const int rowRicercaWebInterventi = 2131559042;
			
			// aapt resource value: 0x7f0d0283
			public const int rowSchedaCliente = 2131559043;
			
			// aapt resource value: 0x7f0d0284
			public const int rowSchedaClienteInterventi = 2131559044;
			
			// aapt resource value: 0x7f0d0285
			public const int rowSchedaClienteTecnico = 2131559045;
			
			// aapt resource value: 0x7f0d0286
			public const int rowStoricoAssistenza = 2131559046;
			
			// aapt resource value: 0x7f0d0287
			public const int rw_configuraz_form = 2131559047;
			
			// aapt resource value: 0x7f0d0288
			public const int schedacliente = 2131559048;
			
			// aapt resource value: 0x7f0d0289
			public const int spinner_item_top_label_field_sel_tecnico = 2131559049;
			
			// aapt resource value: 0x7f0d028a
			public const int spinner_view_value = 2131559050;
			
			// aapt resource value: 0x7f0d028b
			public const int support_simple_spinner_drop_item = 2131559051;
			
			// aapt resource value: 0x7f0d028c
			public const int validation_result_dialog_row = 2131559052;
			
			// aapt resource value: 0x7f0d028d
			public const int validation_summary_control = 2131559053;
			
			// aapt resource value: 0x7f0d028e
			public const int view_macchine_aggiornamento_scadenze = 2131559054;
			
			// aapt resource value: 0x7f0d028f
			public const int xml_generic_list_res = 2131559055;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
	}
}
#pragma warning restore 1591
