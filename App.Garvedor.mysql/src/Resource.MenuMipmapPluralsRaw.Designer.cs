#pragma warning disable 1591

namespace App.Garvedor.mysql {
	public partial class Resource {
		
		public partial class Menu {
			
			// aapt resource value: 0x7f0f0000
			public const int activity_main_drawer = 2131689472;
			
			// aapt resource value: 0x7f0f0001
			public const int Appuntamento_edit = 2131689473;
			
			// aapt resource value: 0x7f0f0002
			public const int configurazioni_draver = 2131689474;
			
			// aapt resource value: 0x7f0f0003
			public const int configurazioni_edit = 2131689475;
			
			// aapt resource value: 0x7f0f0004
			public const int Editmenu = 2131689476;
			
			// aapt resource value: 0x7f0f0005
			public const int home = 2131689477;
			
			// aapt resource value: 0x7f0f0006
			public const int menu = 2131689478;
			
			// aapt resource value: 0x7f0f0007
			public const int menu_activity_cliente = 2131689479;
			
			// aapt resource value: 0x7f0f0008
			public const int menu_activity_details_appuntamento = 2131689480;
			
			// aapt resource value: 0x7f0f0009
			public const int menu_activity_details_cliente_appuntamento = 2131689481;
			
			// aapt resource value: 0x7f0f000a
			public const int menu_activity_form_cantiere = 2131689482;
			
			// aapt resource value: 0x7f0f000b
			public const int menu_activity_form_cantiere_giornata = 2131689483;
			
			// aapt resource value: 0x7f0f000c
			public const int menu_activity_form_cantiere_giornata_tecnici_list_item = 2131689484;
			
			// aapt resource value: 0x7f0f000d
			public const int menu_activity_form_cantiere_lavorazione = 2131689485;
			
			// aapt resource value: 0x7f0f000e
			public const int menu_activity_form_cliente_appuntamento = 2131689486;
			
			// aapt resource value: 0x7f0f000f
			public const int menu_activity_form_configurazioni = 2131689487;
			
			// aapt resource value: 0x7f0f0010
			public const int menu_activity_form_email_message = 2131689488;
			
			// aapt resource value: 0x7f0f0011
			public const int menu_activity_form_email_message_attachments_list_item = 2131689489;
			
			// aapt resource value: 0x7f0f0012
			public const int menu_activity_form_intervento = 2131689490;
			
			// aapt resource value: 0x7f0f0013
			public const int menu_activity_form_intervento_dettagli_list_item = 2131689491;
			
			// aapt resource value: 0x7f0f0014
			public const int menu_activity_form_intervento_tecnici_list_item = 2131689492;
			
			// aapt resource value: 0x7f0f0015
			public const int menu_activity_form_rcm_apparecchio_gas = 2131689493;
			
			// aapt resource value: 0x7f0f0016
			public const int menu_activity_form_rct = 2131689494;
			
			// aapt resource value: 0x7f0f0017
			public const int menu_activity_form_rct_1 = 2131689495;
			
			// aapt resource value: 0x7f0f0018
			public const int menu_activity_form_scontrino = 2131689496;
			
			// aapt resource value: 0x7f0f0019
			public const int menu_activity_form_scontrino_righi_list_item = 2131689497;
			
			// aapt resource value: 0x7f0f001a
			public const int menu_activity_list_apparecchio = 2131689498;
			
			// aapt resource value: 0x7f0f001b
			public const int menu_activity_list_apparecchio_list_item = 2131689499;
			
			// aapt resource value: 0x7f0f001c
			public const int menu_activity_list_cantiere_giornata = 2131689500;
			
			// aapt resource value: 0x7f0f001d
			public const int menu_activity_list_cantiere_giornata_list_item = 2131689501;
			
			// aapt resource value: 0x7f0f001e
			public const int menu_activity_list_cantiere_giornata_merce = 2131689502;
			
			// aapt resource value: 0x7f0f001f
			public const int menu_activity_list_cantiere_giornata_merce_list_item = 2131689503;
			
			// aapt resource value: 0x7f0f0020
			public const int menu_activity_list_cantiere_lavorazione_list_item = 2131689504;
			
			// aapt resource value: 0x7f0f0021
			public const int menu_activity_list_cliente_appuntamento = 2131689505;
			
			// aapt resource value: 0x7f0f0022
			public const int menu_activity_list_cliente_list_item = 2131689506;
			
			// aapt resource value: 0x7f0f0023
			public const int menu_activity_list_intervento = 2131689507;
			
			// aapt resource value: 0x7f0f0024
			public const int menu_activity_list_intervento_list_item = 2131689508;
			
			// aapt resource value: 0x7f0f0025
			public const int menu_activity_list_scontrino = 2131689509;
			
			// aapt resource value: 0x7f0f0026
			public const int menu_activity_list_scontrino_list_item = 2131689510;
			
			// aapt resource value: 0x7f0f0027
			public const int menu_agenda = 2131689511;
			
			// aapt resource value: 0x7f0f0028
			public const int menu_dialog_form_macchina_aggiornamento_scadenze = 2131689512;
			
			// aapt resource value: 0x7f0f0029
			public const int menu_dialog_form_rigo_scontrino_search = 2131689513;
			
			// aapt resource value: 0x7f0f002a
			public const int menu_dialog_paged_list_select = 2131689514;
			
			// aapt resource value: 0x7f0f002b
			public const int menu_fatturazione = 2131689515;
			
			// aapt resource value: 0x7f0f002c
			public const int menu_home = 2131689516;
			
			// aapt resource value: 0x7f0f002d
			public const int menu_lista_appuntamenti = 2131689517;
			
			// aapt resource value: 0x7f0f002e
			public const int menu_main = 2131689518;
			
			// aapt resource value: 0x7f0f002f
			public const int menu_modifiche = 2131689519;
			
			// aapt resource value: 0x7f0f0030
			public const int menu_web = 2131689520;
			
			// aapt resource value: 0x7f0f0032
			public const int menu_webBar = 2131689522;

			// aapt resource value: 0x7f0f0031
			public const int menu_web_online = 2131689521;
			
			// aapt resource value: 0x7f0f0033
			public const int Nav_Appuntamenti = 2131689523;
			
			// aapt resource value: 0x7f0f0034
			public const int nav_esplosi = 2131689524;
			
			// aapt resource value: 0x7f0f0035
			public const int nav_ricerche = 2131689525;
			
			// aapt resource value: 0x7f0f0036
			public const int photo_edit = 2131689526;
			
			// aapt resource value: 0x7f0f0037
			public const int shared_menu_activity_form = 2131689527;
			
			// aapt resource value: 0x7f0f0038
			public const int shared_menu_activity_form_entity = 2131689528;
			
			// aapt resource value: 0x7f0f0039
			public const int shared_menu_activity_form_item = 2131689529;
			
			// aapt resource value: 0x7f0f003a
			public const int shared_menu_activity_list_list_item = 2131689530;
			
			// aapt resource value: 0x7f0f003b
			public const int shared_menu_dialog_form = 2131689531;
			
			// aapt resource value: 0x7f0f003c
			public const int shared_menu_dialog_form_entity = 2131689532;
			
			// aapt resource value: 0x7f0f003d
			public const int shared_menu_entity_select_control = 2131689533;
			
			// aapt resource value: 0x7f0f003e
			public const int web_menu = 2131689534;
			
			// aapt resource value: 0x7f0f003f
			public const int ListItemMenuCantiereGiornata = 2131689535;
			
			// aapt resource value: 0x7f0f0040
			public const int ListItemMenuCantiereGiornataMerce = 2131689536;
			
			// aapt resource value: 0x7f0f0041
			public const int ListItemMenuCantiereLavorazione = 2131689537;
			
			// aapt resource value: 0x7f0f0042
			public const int ListItemMenuOnline = 2131689538;
			
			// aapt resource value: 0x7f0f0043
			public const int ListViewItemIntervDettagli_Context = 2131689539;
			
			// aapt resource value: 0x7f0f0044
			public const int ListViewItemIntervDipendenti_Context = 2131689540;
			
			// aapt resource value: 0x7f0f0045
			public const int ListViewItemScontriniDettagli_Context = 2131689541;
			
			// aapt resource value: 0x7f0f0046
			public const int ListViewItemStringValue_Context = 2131689542;
			
			// aapt resource value: 0x7f0f0047
			public const int ScontrinoRigoVariabileSearchActionsMenu = 2131689543;
			
			// aapt resource value: 0x7f0f0048
			public const int actionBar_empty = 2131689544;
			
			// aapt resource value: 0x7f0f0049
			public const int action_listaweb = 2131689545;
			
			// aapt resource value: 0x7f0f004a
			public const int action_menu = 2131689546;
			
			// aapt resource value: 0x7f0f004b
			public const int activity_content_web_drawer = 2131689547;
			
			// aapt resource value: 0x7f0f004c
			public const int activity_details_menu = 2131689548;
			
			// aapt resource value: 0x7f0f004d
			public const int activity_main_nav_drawer = 2131689549;
			
			// aapt resource value: 0x7f0f004e
			public const int apparecchio_list_item_context_menu = 2131689550;
			
			// aapt resource value: 0x7f0f004f
			public const int barra_web_menu = 2131689551;
			
			// aapt resource value: 0x7f0f0050
			public const int cantiere_giornata = 2131689552;
			
			// aapt resource value: 0x7f0f0051
			public const int clienteMenu = 2131689553;
			
			// aapt resource value: 0x7f0f0052
			public const int cliente_drawer = 2131689554;
			
			// aapt resource value: 0x7f0f0053
			public const int cliente_list_item_context_menu = 2131689555;
			
			// aapt resource value: 0x7f0f0054
			public const int cliente_menu = 2131689556;
			
			// aapt resource value: 0x7f0f0055
			public const int clienti_activity_appuntamento_form = 2131689557;
			
			// aapt resource value: 0x7f0f0056
			public const int drawer_view = 2131689558;
			
			// aapt resource value: 0x7f0f0057
			public const int efficienza_select_list_menu = 2131689559;
			
			// aapt resource value: 0x7f0f0058
			public const int form_intervento = 2131689560;
			
			// aapt resource value: 0x7f0f0059
			public const int form_rcm_apparecchio_gas_menu = 2131689561;
			
			// aapt resource value: 0x7f0f005a
			public const int form_rct_1_menu = 2131689562;
			
			// aapt resource value: 0x7f0f005b
			public const int generale = 2131689563;
			
			// aapt resource value: 0x7f0f005c
			public const int generic_list_item_contextual_menu = 2131689564;
			
			// aapt resource value: 0x7f0f005d
			public const int layout_intervento_lista = 2131689565;
			
			// aapt resource value: 0x7f0f005e
			public const int lgWebMenu = 2131689566;
			
			// aapt resource value: 0x7f0f005f
			public const int main = 2131689567;
			
			// aapt resource value: 0x7f0f0060
			public const int main_activity_actions = 2131689568;
			
			// aapt resource value: 0x7f0f0061
			public const int main_esplosi = 2131689569;
			
			// aapt resource value: 0x7f0f0062
			public const int main_nothing_selected = 2131689570;
			
			// aapt resource value: 0x7f0f0063
			public const int menu_activity_form_cantierelavorazione = 2131689571;
			
			// aapt resource value: 0x7f0f0064
			public const int menu_activity_form_default = 2131689572;
			
			// aapt resource value: 0x7f0f0065
			public const int menu_activity_form_email = 2131689573;
			
			// aapt resource value: 0x7f0f0066
			public const int menu_apparecchio_list = 2131689574;
			
			// aapt resource value: 0x7f0f0067
			public const int menu_archivi = 2131689575;
			
			// aapt resource value: 0x7f0f0068
			public const int menu_cantieri_lavorazioni_list = 2131689576;
			
			// aapt resource value: 0x7f0f0069
			public const int menu_cliente_appuntamento_details = 2131689577;
			
			// aapt resource value: 0x7f0f006a
			public const int menu_cliente_form_2 = 2131689578;
			
			// aapt resource value: 0x7f0f006b
			public const int menu_form = 2131689579;
			
			// aapt resource value: 0x7f0f006c
			public const int menu_form_generic = 2131689580;
			
			// aapt resource value: 0x7f0f006d
			public const int menu_main_drawer = 2131689581;
			
			// aapt resource value: 0x7f0f006e
			public const int menu_main_toolbar = 2131689582;
			
			// aapt resource value: 0x7f0f006f
			public const int menu_moreoptions = 2131689583;
			
			// aapt resource value: 0x7f0f0070
			public const int menu_nav = 2131689584;
			
			// aapt resource value: 0x7f0f0071
			public const int menu_new_item_form = 2131689585;
			
			// aapt resource value: 0x7f0f0072
			public const int menu_nobar = 2131689586;
			
			// aapt resource value: 0x7f0f0073
			public const int menu_principale = 2131689587;
			
			// aapt resource value: 0x7f0f0074
			public const int menu_scontrino_form = 2131689588;
			
			// aapt resource value: 0x7f0f0075
			public const int menu_tool = 2131689589;
			
			// aapt resource value: 0x7f0f0076
			public const int menu_toolbar = 2131689590;
			
			// aapt resource value: 0x7f0f0077
			public const int menu_top = 2131689591;
			
			// aapt resource value: 0x7f0f0078
			public const int modal_title = 2131689592;
			
			// aapt resource value: 0x7f0f0079
			public const int nav_menu = 2131689593;
			
			// aapt resource value: 0x7f0f007a
			public const int nav_menufatture = 2131689594;
			
			// aapt resource value: 0x7f0f007b
			public const int nav_menuge = 2131689595;
			
			// aapt resource value: 0x7f0f007c
			public const int nav_menuweb1 = 2131689596;
			
			// aapt resource value: 0x7f0f007d
			public const int navigation_drawer = 2131689597;
			
			// aapt resource value: 0x7f0f007e
			public const int navigation_drawer_with_argomenti = 2131689598;
			
			// aapt resource value: 0x7f0f007f
			public const int opzioni_menu = 2131689599;
			
			// aapt resource value: 0x7f0f0080
			public const int overflow_menu = 2131689600;
			
			// aapt resource value: 0x7f0f0081
			public const int pag_interventi_list_m = 2131689601;
			
			// aapt resource value: 0x7f0f0082
			public const int rct_form_menu = 2131689602;
			
			// aapt resource value: 0x7f0f0083
			public const int scontrini_list_menu = 2131689603;
			
			// aapt resource value: 0x7f0f0084
			public const int toolbar_form = 2131689604;
			
			// aapt resource value: 0x7f0f0085
			public const int toolbar_menu = 2131689605;
			
			// aapt resource value: 0x7f0f0086
			public const int top_nav_menu = 2131689606;
			
			// aapt resource value: 0x7f0f0087
			public const int top_right_menu = 2131689607;
			
			// aapt resource value: 0x7f0f0088
			public const int top_right_menu_lg = 2131689608;
			
			// aapt resource value: 0x7f0f0089
			public const int view_menu_title_left_three_options = 2131689609;
			
			// aapt resource value: 0x7f0f008a
			public const int web_cliente_menu = 2131689610;
			
			// aapt resource value: 0x7f0f008b
			public const int main_drawer = 2131689611;
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public partial class Mipmap {
			
			// aapt resource value: 0x7f100000
			public const int ic_launcher = 2131755008;
			
			// aapt resource value: 0x7f100001
			public const int ic_launcher_foreground = 2131755009;
			
			// aapt resource value: 0x7f100002
			public const int ic_launcher_round = 2131755010;
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public partial class Raw {
			
			// aapt resource value: 0x7f120000
			public const int what = 2131886080;
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public partial class Plurals {
			
			// aapt resource value: 0x7f110000
			public const int mtrl_badge_content_description = 2131820544;
			static Plurals() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Plurals() {
			}
		}
	}
}
#pragma warning restore 1591
