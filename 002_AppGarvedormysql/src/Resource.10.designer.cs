#pragma warning disable 1591

namespace App.Garvedor.mysql {
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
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
