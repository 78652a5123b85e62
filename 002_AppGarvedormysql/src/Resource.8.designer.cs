#pragma warning disable 1591

namespace App.Garvedor.mysql {
	
	
	/// <summary>Wrapper class for Resources.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
	public partial class Resource {
		
		public partial class Id {
			
			public const int accelerate = 2131361877;
			
			public const int accessibility_action_clickable_span = 2131361878;
			
			public const int accessibility_custom_action_0 = 2131361879;
			
			public const int accessibility_custom_action_1 = 2131361880;
			
			public const int accessibility_custom_action_10 = 2131361881;
			
			public const int accessibility_custom_action_11 = 2131361882;
			
			public const int accessibility_custom_action_12 = 2131361883;
			
			public const int accessibility_custom_action_13 = 2131361884;
			
			public const int accessibility_custom_action_14 = 2131361885;
			
			public const int accessibility_custom_action_15 = 2131361886;
			
			public const int accessibility_custom_action_16 = 2131361887;
			
			public const int accessibility_custom_action_17 = 2131361888;
			
			public const int accessibility_custom_action_18 = 2131361889;
			
			public const int accessibility_custom_action_19 = 2131361890;
			
			public const int accessibility_custom_action_2 = 2131361891;
			
			public const int accessibility_custom_action_20 = 2131361892;
			
			public const int accessibility_custom_action_21 = 2131361893;
			
			public const int accessibility_custom_action_22 = 2131361894;
			
			public const int accessibility_custom_action_23 = 2131361895;
			
			public const int accessibility_custom_action_24 = 2131361896;
			
			public const int accessibility_custom_action_25 = 2131361897;
			
			public const int accessibility_custom_action_26 = 2131361898;
			
			public const int accessibility_custom_action_27 = 2131361899;
			
			public const int accessibility_custom_action_28 = 2131361900;
			
			public const int accessibility_custom_action_29 = 2131361901;
			
			public const int accessibility_custom_action_3 = 2131361902;
			
			public const int accessibility_custom_action_30 = 2131361903;
			
			public const int accessibility_custom_action_31 = 2131361904;
			
			public const int accessibility_custom_action_4 = 2131361905;
			
			public const int accessibility_custom_action_5 = 2131361906;
			
			public const int accessibility_custom_action_6 = 2131361907;
			
			public const int accessibility_custom_action_7 = 2131361908;
			
			public const int accessibility_custom_action_8 = 2131361909;
			
			public const int accessibility_custom_action_9 = 2131361910;
			
			public const int actionDown = 2131361911;
			
			public const int actionDownUp = 2131361912;
			
			public const int actions = 2131361978;
			
			public const int actionUp = 2131361913;
			
			public const int action_add_new = 2131361914;
			
			public const int action_advanced_search = 2131361915;
			
			public const int action_aggiorna_scadenze = 2131361916;
			
			public const int action_aggiorna_stato_stampa = 2131361917;
			
			public const int action_apri = 2131361918;
			
			public const int action_attiva_stampa = 2131361919;
			
			public const int action_back = 2131361920;
			
			public const int action_bar = 2131361921;
			
			public const int action_bar_activity_content = 2131361922;
			
			public const int action_bar_container = 2131361923;
			
			public const int action_bar_root = 2131361924;
			
			public const int action_bar_spinner = 2131361925;
			
			public const int action_bar_subtitle = 2131361926;
			
			public const int action_bar_title = 2131361927;
			
			public const int action_calcola_scadenze = 2131361928;
			
			public const int action_cerca = 2131361929;
			
			public const int action_cerca_articolo = 2131361930;
			
			public const int action_cerca_voce_predefinita = 2131361931;
			
			public const int action_clear = 2131361932;
			
			public const int action_close = 2131361933;
			
			public const int action_container = 2131361934;
			
			public const int action_context_bar = 2131361935;
			
			public const int action_delete = 2131361936;
			
			public const int action_divider = 2131361937;
			
			public const int action_edit = 2131361938;
			
			public const int action_edit_rct_1 = 2131361939;
			
			public const int action_escludi_controlli = 2131361940;
			
			public const int action_filtri = 2131361941;
			
			public const int action_genera_scontrino = 2131361942;
			
			public const int action_image = 2131361943;
			
			public const int action_imposta_ore_lavorate = 2131361944;
			
			public const int action_includi_controlli = 2131361945;
			
			public const int action_includi_escludi_controlli = 2131361946;
			
			public const int action_info = 2131361947;
			
			public const int action_invia = 2131361948;
			
			public const int action_invia_con_no_reply = 2131361949;
			
			public const int action_lista_impianti = 2131361950;
			
			public const int action_menu_divider = 2131361951;
			
			public const int action_menu_presenter = 2131361952;
			
			public const int action_merce = 2131361953;
			
			public const int action_mode_bar = 2131361954;
			
			public const int action_mode_bar_stub = 2131361955;
			
			public const int action_mode_close_button = 2131361956;
			
			public const int action_rct_report = 2131361957;
			
			public const int action_rct_report_open_file = 2131361958;
			
			public const int action_rct_report_save_file = 2131361959;
			
			public const int action_rct_report_send_file_by_email = 2131361960;
			
			public const int action_rct_report_share_file = 2131361961;
			
			public const int action_reload = 2131361962;
			
			public const int action_report = 2131361963;
			
			public const int action_report_open_file = 2131361964;
			
			public const int action_report_save_file = 2131361965;
			
			public const int action_report_send_file_by_email = 2131361966;
			
			public const int action_report_share_file = 2131361967;
			
			public const int action_reset_filters_and_reload = 2131361968;
			
			public const int action_save = 2131361969;
			
			public const int action_save_and_close = 2131361970;
			
			public const int action_save_and_new = 2131361971;
			
			public const int action_select = 2131361972;
			
			public const int action_settings = 2131361973;
			
			public const int action_sincronizza = 2131361974;
			
			public const int action_submit = 2131361975;
			
			public const int action_text = 2131361976;
			
			public const int action_view = 2131361977;
			
			public const int activity_chooser_view_content = 2131361979;
			
			public const int add = 2131361980;
			
			public const int addNewFab = 2131361981;
			
			public const int addressHorizontalLayout = 2131361982;
			
			public const int addressHorizontalLayout1 = 2131361983;
			
			public const int addressHorizontalLayoutWeb = 2131361984;
			
			public const int addressVerticalLayout = 2131361985;
			
			public const int adjacent = 2131361986;
			
			public const int adjust_height = 2131361987;
			
			public const int adjust_width = 2131361988;
			
			public const int aggiornaScadenzeFab = 2131361989;
			
			public const int aggiornaScadenzeFabLayout = 2131361990;
			
			public const int alertTitle = 2131361991;
			
			public const int aligned = 2131361992;
			
			public const int all = 2131361993;
			
			public const int allStates = 2131361994;
			
			public const int ALT = 2131361792;
			
			public const int always = 2131361995;
			
			public const int alwaysAllow = 2131361996;
			
			public const int alwaysDisallow = 2131361997;
			
			public const int androidx_window_activity_scope = 2131361998;
			
			public const int animateToEnd = 2131361999;
			
			public const int animateToStart = 2131362000;
			
			public const int AnnotazioneHorizontalLayout = 2131361793;
			
			public const int antiClockwise = 2131362001;
			
			public const int anticipate = 2131362002;
			
			public const int apparecchioDataInstallazioneClearButton = 2131362003;
			
			public const int apparecchioDataScadenzaAnalisiClearButton = 2131362004;
			
			public const int apparecchioDataScadenzaBollinoClearButton = 2131362005;
			
			public const int apparecchioDataScadenzaContrattoClearButton = 2131362006;
			
			public const int apparecchioDataScadenzaManutenzioneClearButton = 2131362007;
			
			public const int ApparecchioHorizontalLayout = 2131361794;
			
			public const int apparecchioInstallatoreMoreButton = 2131362008;
			
			public const int apparecchioMarcaMoreButton = 2131362009;
			
			public const int ApriAccensioniLayout = 2131361795;
			
			public const int ApriAgendaLayout = 2131361796;
			
			public const int ApriAgendaLayout1 = 2131361797;
			
			public const int ApriAgendaLayout7 = 2131361798;
			
			public const int ApriAggiornamentoLayout = 2131361799;
			
			public const int ApriAnaArchiviDocumentiClientiLayout = 2131361800;
			
			public const int ApriAnaArchiviDocumentiFornitoriLayout = 2131361801;
			
			public const int ApriAnaClientiLayout = 2131361802;
			
			public const int ApriAnaFornitoriLayout = 2131361803;
			
			public const int ApriAnaFornitoriUtenzeLayout = 2131361804;
			
			public const int ApriAnaInstallatoriLayout = 2131361805;
			
			public const int ApriArchiviPDFInterventiLayout = 2131361806;
			
			public const int ApriAssistenzeLayout = 2131361807;
			
			public const int ApriAssistenzeLayout2 = 2131361808;
			
			public const int ApriAssistenzeLayout3 = 2131361809;
			
			public const int ApriAvvisiLayout = 2131361810;
			
			public const int ApriBolliniLayout = 2131361811;
			
			public const int ApriClientiLayout = 2131361812;
			
			public const int ApriContrattiLayout = 2131361813;
			
			public const int ApriDDTLayout = 2131361814;
			
			public const int ApriDepositoLayout = 2131361815;
			
			public const int ApriFGasLayout = 2131361816;
			
			public const int ApriFattureLayout = 2131361817;
			
			public const int ApriGaranziaLayout = 2131361818;
			
			public const int ApriIntWebLayout = 2131361819;
			
			public const int ApriInterventiLayout = 2131361820;
			
			public const int ApriInterventiLayout1 = 2131361821;
			
			public const int ApriInterventiLayout2 = 2131361822;
			
			public const int ApriInterventiLayout3 = 2131361823;
			
			public const int ApriInterventiLayout4 = 2131361824;
			
			public const int ApriInterventiLayout5 = 2131361825;
			
			public const int ApriInterventiLayout6 = 2131361826;
			
			public const int ApriManutenzioniLayout = 2131361827;
			
			public const int ApriMappaAppuntamentiLayout = 2131361828;
			
			public const int ApriMarcheLayout = 2131361829;
			
			public const int ApriNoteLayout = 2131361830;
			
			public const int ApriNotificheLayout = 2131361831;
			
			public const int ApriPreventiviLayout = 2131361832;
			
			public const int ApriRTCLayout = 2131361833;
			
			public const int ApriRicevuteLayout = 2131361834;
			
			public const int ApriScadenzeLayout = 2131361835;
			
			public const int ApriWebLayout = 2131361836;
			
			public const int ApriWebLayout2 = 2131361837;
			
			public const int arc = 2131362010;
			
			public const int arrivoButton = 2131362011;
			
			public const int asConfigured = 2131362012;
			
			public const int async = 2131362013;
			
			public const int auto = 2131362014;
			
			public const int autoComplete = 2131362015;
			
			public const int autoCompleteToEnd = 2131362016;
			
			public const int autoCompleteToStart = 2131362017;
			
			public const int background_image = 2131362018;
			
			public const int barrier = 2131362019;
			
			public const int baseline = 2131362020;
			
			public const int beginOnFirstDraw = 2131362021;
			
			public const int beginning = 2131362022;
			
			public const int bestChoice = 2131362023;
			
			public const int blocking = 2131362024;
			
			public const int bottom = 2131362025;
			
			public const int bottomToTop = 2131362026;
			
			public const int BOTTOM_END = 2131361838;
			
			public const int BOTTOM_START = 2131361839;
			
			public const int bounce = 2131362027;
			
			public const int bounceBoth = 2131362028;
			
			public const int bounceEnd = 2131362029;
			
			public const int bounceStart = 2131362030;
			
			public const int browser_actions_header_text = 2131362031;
			
			public const int browser_actions_menu_items = 2131362034;
			
			public const int browser_actions_menu_item_icon = 2131362032;
			
			public const int browser_actions_menu_item_text = 2131362033;
			
			public const int browser_actions_menu_view = 2131362035;
			
			public const int btnAggiornaAppuntamenti = 2131362036;
			
			public const int btnAvviaServizio = 2131362037;
			
			public const int btnCheck = 2131362038;
			
			public const int btnElimina = 2131362039;
			
			public const int btnInviaNotifica = 2131362040;
			
			public const int btnLoad = 2131362041;
			
			public const int btnModifica = 2131362042;
			
			public const int btnNuovoAppSalvaAppuntamento = 2131362043;
			
			public const int btnNuovoAppSalvaAvviso = 2131362044;
			
			public const int btnRTC = 2131362045;
			
			public const int btnRispondi = 2131362046;
			
			public const int btnSalva = 2131362047;
			
			public const int btnSave = 2131362048;
			
			public const int btnServizio = 2131362049;
			
			public const int buttonAddNewCantiere = 2131362050;
			
			public const int buttonAddNewIntervento = 2131362051;
			
			public const int buttonAddRecipient = 2131362052;
			
			public const int buttonApparecchioCollapseAllFieldsets = 2131362053;
			
			public const int buttonApparecchioExpandAllFieldsets = 2131362054;
			
			public const int buttonApplicaBollino = 2131362055;
			
			public const int buttonCenter = 2131362056;
			
			public const int buttonClearCantiere = 2131362057;
			
			public const int buttonClearDataAnalisi0 = 2131362058;
			
			public const int buttonClearDataAnalisi1 = 2131362059;
			
			public const int buttonClearDataAnalisi2 = 2131362060;
			
			public const int buttonClearDataAnalisi3 = 2131362061;
			
			public const int buttonClearDataApplicazioneBollino = 2131362062;
			
			public const int buttonClearDataDismissione = 2131362063;
			
			public const int buttonClearDataManutenzione0 = 2131362064;
			
			public const int buttonClearDataManutenzione1 = 2131362065;
			
			public const int buttonClearDataManutenzione2 = 2131362066;
			
			public const int buttonClearDataManutenzione3 = 2131362067;
			
			public const int buttonClearDataManutenzione4 = 2131362068;
			
			public const int buttonClearDataPrimaAccensione = 2131362069;
			
			public const int buttonClearDataSanatoria = 2131362070;
			
			public const int buttonClearDataScadenza = 2131362071;
			
			public const int buttonClearDataScadenzaBollino = 2131362072;
			
			public const int buttonClearDataTaratura = 2131362073;
			
			public const int buttonClearDataTrasmissioneRapportoEnte = 2131362074;
			
			public const int buttonClearDateMax = 2131362075;
			
			public const int buttonClearDateMin = 2131362076;
			
			public const int buttonClearIntervento = 2131362077;
			
			public const int buttonClearOraFineControllo = 2131362078;
			
			public const int buttonClearOraInizioControllo = 2131362079;
			
			public const int buttonDeleteFirmaCliente = 2131362080;
			
			public const int buttonDeleteFirmaTecnico = 2131362081;
			
			public const int buttonEditCantiere = 2131362082;
			
			public const int buttonEditCliente = 2131362083;
			
			public const int buttonEditImpianto = 2131362084;
			
			public const int buttonEditInstallatore = 2131362085;
			
			public const int buttonEditIntervento = 2131362086;
			
			public const int buttonErrors = 2131362087;
			
			public const int buttonFirmaCliente = 2131362088;
			
			public const int buttonFirmaTecnico = 2131362089;
			
			public const int buttonImpiantoCollapseAllFieldsets = 2131362090;
			
			public const int buttonImpiantoExpandAllFieldsets = 2131362091;
			
			public const int buttonInfos = 2131362092;
			
			public const int buttonIntervento = 2131362093;
			
			public const int buttonLeft = 2131362094;
			
			public const int buttonMenu = 2131362095;
			
			public const int buttonModifica = 2131362096;
			
			public const int buttonNoteTecnico = 2131362097;
			
			public const int buttonPanel = 2131362098;
			
			public const int buttonRct = 2131362099;
			
			public const int buttonReportFormatPdfA4 = 2131362100;
			
			public const int buttonReportFormatPdfStrip80mm = 2131362101;
			
			public const int buttonRight = 2131362102;
			
			public const int buttonSearch = 2131362103;
			
			public const int buttonSearchArticolo = 2131362104;
			
			public const int buttonSelectIntervento = 2131362105;
			
			public const int buttonShowDropDownMarca = 2131362106;
			
			public const int buttonShowDropDownModello = 2131362107;
			
			public const int buttonShowDropDownProdottoTrattamentoAcquaBiennio1UnitaDiMisura = 2131362108;
			
			public const int buttonShowDropDownProdottoTrattamentoAcquaBiennio2UnitaDiMisura = 2131362109;
			
			public const int buttonShowDropDownUnitaDiMisura = 2131362110;
			
			public const int buttonSms = 2131362111;
			
			public const int buttonTitleClose = 2131362112;
			
			public const int buttonTitleRight = 2131362113;
			
			public const int buttonWarnings = 2131362114;
			
			public const int buttonWhatsApp = 2131362115;
			
			public const int buttonsContainer = 2131362116;
			
			public const int buttonsLayout = 2131362117;
			
			public const int cache_measures = 2131362118;
			
			public const int callMeasure = 2131362119;
			
			public const int cancel_button = 2131362120;
			
			public const int caption = 2131362121;
			
			public const int carryVelocity = 2131362122;
			
			public const int CausaleHorizontalLayout = 2131361841;
			
			public const int center = 2131362123;
			
			public const int centerCrop = 2131362124;
			
			public const int centerInside = 2131362125;
			
			public const int center_horizontal = 2131362126;
			
			public const int center_vertical = 2131362127;
			
			public const int chain = 2131362128;
			
			public const int chain2 = 2131362129;
			
			public const int chains = 2131362130;
			
			public const int checkbox = 2131362131;
			
			public const int @checked = 2131362132;
			
			public const int chronometer = 2131362133;
			
			public const int circle_center = 2131362134;
			
			public const int clear_label = 2131362135;
			
			public const int clear_text = 2131362136;
			
			public const int clienteMoreButton = 2131362137;
			
			public const int clip_horizontal = 2131362138;
			
			public const int clip_vertical = 2131362139;
			
			public const int clockwise = 2131362140;
			
			public const int closest = 2131362141;
			
			public const int codZona = 2131362142;
			
			public const int Cognome = 2131361842;
			
			public const int collapseActionView = 2131362143;
			
			public const int combustibileFiammaDirettaShowDropDownButton = 2131362144;
			
			public const int combustibileMotoreEndotermicoShowDropDownButton = 2131362145;
			
			public const int compress = 2131362146;
			
			public const int Comune = 2131361843;
			
			public const int confirm_button = 2131362147;
			
			public const int constraint = 2131362148;
			
			public const int container = 2131362149;
			
			public const int content = 2131362150;
			
			public const int contentPanel = 2131362151;
			
			public const int contiguous = 2131362152;
			
			public const int continuousVelocity = 2131362153;
			
			public const int controlliCellulare = 2131362154;
			
			public const int controlliCellulare2 = 2131362155;
			
			public const int controlliEmail = 2131362156;
			
			public const int controlliTelefono = 2131362157;
			
			public const int controlliTelefono2 = 2131362158;
			
			public const int coordinator = 2131362159;
			
			public const int cos = 2131362160;
			
			public const int counterclockwise = 2131362161;
			
			public const int cradle = 2131362162;
			
			public const int CTRL = 2131361840;
			
			public const int currentState = 2131362163;
			
			public const int custom = 2131362164;
			
			public const int customPanel = 2131362165;
			
			public const int cut = 2131362166;
			
			public const int dark = 2131362167;
			
			public const int DataHorizontalLayout = 2131361844;
			
			public const int dataManutenzioneClearButton = 2131362168;
			
			public const int date_picker_actions = 2131362169;
			
			public const int dd = 2131362170;
			
			public const int ddd = 2131362171;
			
			public const int ddlMacchine = 2131362172;
			
			public const int ddlTipoAppuntamento = 2131362173;
			
			public const int ddlTipoRicerca = 2131362174;
			
			public const int decelerate = 2131362175;
			
			public const int decelerateAndComplete = 2131362176;
			
			public const int decor_content_parent = 2131362177;
			
			public const int default_activity_button = 2131362178;
			
			public const int deltaRelative = 2131362179;
			
			public const int dependency_ordering = 2131362180;
			
			public const int description = 2131362181;
			
			public const int design_bottom_sheet = 2131362182;
			
			public const int design_menu_item_action_area = 2131362183;
			
			public const int design_menu_item_action_area_stub = 2131362184;
			
			public const int design_menu_item_text = 2131362185;
			
			public const int design_navigation_view = 2131362186;
			
			public const int dialog_button = 2131362187;
			
			public const int dimensions = 2131362188;
			
			public const int direct = 2131362189;
			
			public const int disableHome = 2131362190;
			
			public const int disableIntraAutoTransition = 2131362191;
			
			public const int disablePostScroll = 2131362192;
			
			public const int disableScroll = 2131362193;
			
			public const int disjoint = 2131362194;
			
			public const int dragAnticlockwise = 2131362195;
			
			public const int dragClockwise = 2131362196;
			
			public const int dragDown = 2131362197;
			
			public const int dragEnd = 2131362198;
			
			public const int dragLeft = 2131362199;
			
			public const int dragRight = 2131362200;
			
			public const int dragStart = 2131362201;
			
			public const int dragUp = 2131362202;
			
			public const int drawer_layout = 2131362203;
			
			public const int dropdown_menu = 2131362204;
			
			public const int eAlleOre = 2131362205;
			
			public const int eBacharac = 2131362206;
			
			public const int eBollino = 2131362207;
			
			public const int eCO = 2131362208;
			
			public const int eCO2 = 2131362209;
			
			public const int eClimaNumeroCircuito = 2131362210;
			
			public const int eClimaSottoraffreddamento = 2131362211;
			
			public const int eClimaSurriscaldamento = 2131362212;
			
			public const int eClimaTCondensa = 2131362213;
			
			public const int eClimaTEvaporazione = 2131362214;
			
			public const int eClimaTIngLatoEst = 2131362215;
			
			public const int eClimaTIngLatoUtente = 2131362216;
			
			public const int eClimaTUscLatoEst = 2131362217;
			
			public const int eClimaTUscLatoUtente = 2131362218;
			
			public const int eDalleOre = 2131362219;
			
			public const int eDataInterv = 2131362220;
			
			public const int eNox = 2131362221;
			
			public const int eO2 = 2131362222;
			
			public const int eOsservazioni = 2131362223;
			
			public const int ePotenzaAssorbita = 2131362224;
			
			public const int ePrescrizioni = 2131362225;
			
			public const int eRaccomandazioni = 2131362226;
			
			public const int eRenConPotNom = 2131362227;
			
			public const int eTemp_Mandata = 2131362228;
			
			public const int easeIn = 2131362229;
			
			public const int easeInOut = 2131362230;
			
			public const int easeOut = 2131362231;
			
			public const int east = 2131362232;
			
			public const int edge = 2131362233;
			
			public const int EditDitta = 2131361845;
			
			public const int edit_query = 2131362234;
			
			public const int edtCerca = 2131362235;
			
			public const int edtCercaClienti = 2131362236;
			
			public const int edtCercaRicambio = 2131362237;
			
			public const int edtDitta = 2131362238;
			
			public const int edtDominio = 2131362239;
			
			public const int edtId = 2131362240;
			
			public const int edtPassword = 2131362241;
			
			public const int edtPiva = 2131362242;
			
			public const int edtUser = 2131362243;
			
			public const int eidApparecchio = 2131362244;
			
			public const int elastic = 2131362245;
			
			public const int emailHorizontalLayout = 2131362246;
			
			public const int emailHorizontalLayout1 = 2131362247;
			
			public const int emailHorizontalLayout2 = 2131362248;
			
			public const int emailHorizontalLayout3 = 2131362249;
			
			public const int emailHorizontalLayout4 = 2131362250;
			
			public const int emailHorizontalLayout5 = 2131362251;
			
			public const int embed = 2131362252;
			
			public const int end = 2131362253;
			
			public const int endToStart = 2131362254;
			
			public const int enterAlways = 2131362255;
			
			public const int enterAlwaysCollapsed = 2131362256;
			
			public const int etemp_amb = 2131362257;
			
			public const int etemp_fumi = 2131362258;
			
			public const int exitUntilCollapsed = 2131362259;
			
			public const int expand_activities_button = 2131362260;
			
			public const int expanded_menu = 2131362261;
			
			public const int fab = 2131362262;
			
			public const int fabAddNewAttachment = 2131362263;
			
			public const int fabAddNewRicambio = 2131362264;
			
			public const int fabAddNewRigo = 2131362265;
			
			public const int fabAddNewTecnico = 2131362266;
			
			public const int fabAvvisi = 2131362267;
			
			public const int fabCliente = 2131362268;
			
			public const int fabInviaSms = 2131362269;
			
			public const int fabLayoutSendEmail = 2131362270;
			
			public const int fabLayoutSendEmailNoReply = 2131362271;
			
			public const int fabNuovoCliente = 2131362272;
			
			public const int fabSalva = 2131362273;
			
			public const int fabSalvaSincronizzaLayout = 2131362274;
			
			public const int fabSave = 2131362275;
			
			public const int fabSendEmail = 2131362276;
			
			public const int fabSendEmailNoReply = 2131362277;
			
			public const int fabSincronizza = 2131362278;
			
			public const int fabSubmit = 2131362279;
			
			public const int fabconfigurazioni = 2131362280;
			
			public const int fade = 2131362281;
			
			public const int fieldAggiornaScadenzaAnalisi = 2131362282;
			
			public const int fieldAggiornaScadenzaBollino = 2131362283;
			
			public const int fieldAggiornaScadenzaContratto = 2131362284;
			
			public const int fieldAggiornaScadenzaManutenzione = 2131362285;
			
			public const int fieldAliquotaIva = 2131362286;
			
			public const int fieldAnniCadenzaAnalisi = 2131362287;
			
			public const int fieldAnniCadenzaBollino = 2131362288;
			
			public const int fieldAnniCadenzaContratto = 2131362289;
			
			public const int fieldAnniCadenzaManutenzione = 2131362290;
			
			public const int fieldAnniGaranzia = 2131362291;
			
			public const int fieldAnno = 2131362292;
			
			public const int fieldAnnotazione = 2131362293;
			
			public const int fieldAnnotazioni = 2131362294;
			
			public const int fieldAnomaliaRiscontrata = 2131362295;
			
			public const int fieldAperto = 2131362296;
			
			public const int fieldApertoNo = 2131362297;
			
			public const int fieldApertoSi = 2131362298;
			
			public const int fieldAppaltoImpianto = 2131362299;
			
			public const int fieldApparecchio = 2131362300;
			
			public const int fieldApparecchioAnniGaranzia = 2131362301;
			
			public const int fieldApparecchioAnnoCostruzione = 2131362302;
			
			public const int fieldApparecchioCodiceProduzione = 2131362303;
			
			public const int fieldApparecchioDataAnalisi1 = 2131362304;
			
			public const int fieldApparecchioDataAnalisi2 = 2131362305;
			
			public const int fieldApparecchioDataAnalisi3 = 2131362306;
			
			public const int fieldApparecchioDataAnalisi4 = 2131362307;
			
			public const int fieldApparecchioDataDismissione = 2131362308;
			
			public const int fieldApparecchioDataInstallazione = 2131362309;
			
			public const int fieldApparecchioDataManutenzione1 = 2131362310;
			
			public const int fieldApparecchioDataManutenzione2 = 2131362311;
			
			public const int fieldApparecchioDataManutenzione3 = 2131362312;
			
			public const int fieldApparecchioDataManutenzione4 = 2131362313;
			
			public const int fieldApparecchioDataManutenzione5 = 2131362314;
			
			public const int fieldApparecchioDataPrimaAccensione = 2131362315;
			
			public const int fieldApparecchioDataScadenzaAnalisi = 2131362316;
			
			public const int fieldApparecchioDataScadenzaBollino = 2131362317;
			
			public const int fieldApparecchioDataScadenzaContratto = 2131362318;
			
			public const int fieldApparecchioDataScadenzaManutenzione = 2131362319;
			
			public const int fieldApparecchioDenominazione = 2131362320;
			
			public const int fieldApparecchioInstallatore = 2131362321;
			
			public const int fieldApparecchioInstallatoreId = 2131362322;
			
			public const int fieldApparecchioLocaleInstallazione = 2131362323;
			
			public const int fieldApparecchioMarca = 2131362324;
			
			public const int fieldApparecchioMarcaId = 2131362325;
			
			public const int fieldApparecchioMatricola = 2131362326;
			
			public const int fieldApparecchioModello = 2131362327;
			
			public const int fieldApparecchioNumeroApparecchio = 2131362328;
			
			public const int fieldApparecchioStato = 2131362329;
			
			public const int fieldAriaComburente = 2131362330;
			
			public const int fieldAriaComburenteDaEsterno = 2131362331;
			
			public const int fieldAriaComburenteDaLocaleInstallazione = 2131362332;
			
			public const int fieldB1_1 = 2131362333;
			
			public const int fieldB1_1No = 2131362334;
			
			public const int fieldB1_1Si = 2131362335;
			
			public const int fieldB1_1Vuoto = 2131362336;
			
			public const int fieldB1_2 = 2131362337;
			
			public const int fieldB1_2No = 2131362338;
			
			public const int fieldB1_2Si = 2131362339;
			
			public const int fieldB1_2Vuoto = 2131362340;
			
			public const int fieldB1_3 = 2131362341;
			
			public const int fieldB1_3No = 2131362342;
			
			public const int fieldB1_3Si = 2131362343;
			
			public const int fieldB1_3Vuoto = 2131362344;
			
			public const int fieldB1_4 = 2131362345;
			
			public const int fieldB1_4No = 2131362346;
			
			public const int fieldB1_4Si = 2131362347;
			
			public const int fieldB1_4Vuoto = 2131362348;
			
			public const int fieldB2_1 = 2131362349;
			
			public const int fieldB2_1Nc = 2131362350;
			
			public const int fieldB2_1No = 2131362351;
			
			public const int fieldB2_1Si = 2131362352;
			
			public const int fieldB2_1Vuoto = 2131362353;
			
			public const int fieldB2_2 = 2131362354;
			
			public const int fieldB2_2Nc = 2131362355;
			
			public const int fieldB2_2No = 2131362356;
			
			public const int fieldB2_2Si = 2131362357;
			
			public const int fieldB2_2Vuoto = 2131362358;
			
			public const int fieldB2_3 = 2131362359;
			
			public const int fieldB2_3Nc = 2131362360;
			
			public const int fieldB2_3No = 2131362361;
			
			public const int fieldB2_3Si = 2131362362;
			
			public const int fieldB2_3Vuoto = 2131362363;
			
			public const int fieldB2_4 = 2131362364;
			
			public const int fieldB2_4Nc = 2131362365;
			
			public const int fieldB2_4No = 2131362366;
			
			public const int fieldB2_4Si = 2131362367;
			
			public const int fieldB2_4Vuoto = 2131362368;
			
			public const int fieldB3_1 = 2131362369;
			
			public const int fieldB3_1Nc = 2131362370;
			
			public const int fieldB3_1No = 2131362371;
			
			public const int fieldB3_1Si = 2131362372;
			
			public const int fieldB3_1Vuoto = 2131362373;
			
			public const int fieldB3_2 = 2131362374;
			
			public const int fieldB3_2Nc = 2131362375;
			
			public const int fieldB3_2No = 2131362376;
			
			public const int fieldB3_2Si = 2131362377;
			
			public const int fieldB3_2Vuoto = 2131362378;
			
			public const int fieldB3_3 = 2131362379;
			
			public const int fieldB3_3No = 2131362380;
			
			public const int fieldB3_3Si = 2131362381;
			
			public const int fieldB3_3Vuoto = 2131362382;
			
			public const int fieldB3_4 = 2131362383;
			
			public const int fieldB3_4Nc = 2131362384;
			
			public const int fieldB3_4No = 2131362385;
			
			public const int fieldB3_4Si = 2131362386;
			
			public const int fieldB3_4Vuoto = 2131362387;
			
			public const int fieldB3_5 = 2131362388;
			
			public const int fieldB3_5Nc = 2131362389;
			
			public const int fieldB3_5No = 2131362390;
			
			public const int fieldB3_5Si = 2131362391;
			
			public const int fieldB3_5Vuoto = 2131362392;
			
			public const int fieldB3_6 = 2131362393;
			
			public const int fieldB3_6Nc = 2131362394;
			
			public const int fieldB3_6No = 2131362395;
			
			public const int fieldB3_6Si = 2131362396;
			
			public const int fieldB3_6Vuoto = 2131362397;
			
			public const int fieldB4_1 = 2131362398;
			
			public const int fieldB4_1Nc = 2131362399;
			
			public const int fieldB4_1No = 2131362400;
			
			public const int fieldB4_1Si = 2131362401;
			
			public const int fieldB4_1Vuoto = 2131362402;
			
			public const int fieldB4_2 = 2131362403;
			
			public const int fieldB4_2Nc = 2131362404;
			
			public const int fieldB4_2No = 2131362405;
			
			public const int fieldB4_2Si = 2131362406;
			
			public const int fieldB4_2Vuoto = 2131362407;
			
			public const int fieldB4_3 = 2131362408;
			
			public const int fieldB4_3Nc = 2131362409;
			
			public const int fieldB4_3No = 2131362410;
			
			public const int fieldB4_3Si = 2131362411;
			
			public const int fieldB4_3Vuoto = 2131362412;
			
			public const int fieldB4_4 = 2131362413;
			
			public const int fieldB4_4Nc = 2131362414;
			
			public const int fieldB4_4No = 2131362415;
			
			public const int fieldB4_4Si = 2131362416;
			
			public const int fieldB4_4Vuoto = 2131362417;
			
			public const int fieldB5_1 = 2131362418;
			
			public const int fieldB5_10 = 2131362419;
			
			public const int fieldB5_10Nc = 2131362420;
			
			public const int fieldB5_10No = 2131362421;
			
			public const int fieldB5_10Si = 2131362422;
			
			public const int fieldB5_10Vuoto = 2131362423;
			
			public const int fieldB5_11 = 2131362424;
			
			public const int fieldB5_11Nc = 2131362425;
			
			public const int fieldB5_11No = 2131362426;
			
			public const int fieldB5_11Si = 2131362427;
			
			public const int fieldB5_11Vuoto = 2131362428;
			
			public const int fieldB5_12 = 2131362429;
			
			public const int fieldB5_12Nc = 2131362430;
			
			public const int fieldB5_12No = 2131362431;
			
			public const int fieldB5_12Si = 2131362432;
			
			public const int fieldB5_12Vuoto = 2131362433;
			
			public const int fieldB5_13 = 2131362434;
			
			public const int fieldB5_13Nc = 2131362435;
			
			public const int fieldB5_13No = 2131362436;
			
			public const int fieldB5_13Si = 2131362437;
			
			public const int fieldB5_13Vuoto = 2131362438;
			
			public const int fieldB5_1Nc = 2131362439;
			
			public const int fieldB5_1No = 2131362440;
			
			public const int fieldB5_1Si = 2131362441;
			
			public const int fieldB5_1Vuoto = 2131362442;
			
			public const int fieldB5_2 = 2131362443;
			
			public const int fieldB5_2Nc = 2131362444;
			
			public const int fieldB5_2No = 2131362445;
			
			public const int fieldB5_2Si = 2131362446;
			
			public const int fieldB5_2Vuoto = 2131362447;
			
			public const int fieldB5_3 = 2131362448;
			
			public const int fieldB5_3Nc = 2131362449;
			
			public const int fieldB5_3No = 2131362450;
			
			public const int fieldB5_3Si = 2131362451;
			
			public const int fieldB5_3Vuoto = 2131362452;
			
			public const int fieldB5_4 = 2131362453;
			
			public const int fieldB5_4Nc = 2131362454;
			
			public const int fieldB5_4No = 2131362455;
			
			public const int fieldB5_4Si = 2131362456;
			
			public const int fieldB5_4Vuoto = 2131362457;
			
			public const int fieldB5_5 = 2131362458;
			
			public const int fieldB5_5Nc = 2131362459;
			
			public const int fieldB5_5No = 2131362460;
			
			public const int fieldB5_5Si = 2131362461;
			
			public const int fieldB5_5Vuoto = 2131362462;
			
			public const int fieldB5_6 = 2131362463;
			
			public const int fieldB5_6Nc = 2131362464;
			
			public const int fieldB5_6No = 2131362465;
			
			public const int fieldB5_6Si = 2131362466;
			
			public const int fieldB5_6Vuoto = 2131362467;
			
			public const int fieldB5_7 = 2131362468;
			
			public const int fieldB5_7Nc = 2131362469;
			
			public const int fieldB5_7No = 2131362470;
			
			public const int fieldB5_7Si = 2131362471;
			
			public const int fieldB5_7Vuoto = 2131362472;
			
			public const int fieldB5_8 = 2131362473;
			
			public const int fieldB5_8Nc = 2131362474;
			
			public const int fieldB5_8No = 2131362475;
			
			public const int fieldB5_8Si = 2131362476;
			
			public const int fieldB5_8Vuoto = 2131362477;
			
			public const int fieldB5_9 = 2131362478;
			
			public const int fieldB5_9Nc = 2131362479;
			
			public const int fieldB5_9No = 2131362480;
			
			public const int fieldB5_9Si = 2131362481;
			
			public const int fieldB5_9Vuoto = 2131362482;
			
			public const int fieldB6_1 = 2131362483;
			
			public const int fieldB6_1Nc = 2131362484;
			
			public const int fieldB6_1No = 2131362485;
			
			public const int fieldB6_1Si = 2131362486;
			
			public const int fieldB6_1Vuoto = 2131362487;
			
			public const int fieldB6_2 = 2131362488;
			
			public const int fieldB6_2Nc = 2131362489;
			
			public const int fieldB6_2No = 2131362490;
			
			public const int fieldB6_2Si = 2131362491;
			
			public const int fieldB6_2Vuoto = 2131362492;
			
			public const int fieldB6_3 = 2131362493;
			
			public const int fieldB6_3Nc = 2131362494;
			
			public const int fieldB6_3No = 2131362495;
			
			public const int fieldB6_3Si = 2131362496;
			
			public const int fieldB6_3Vuoto = 2131362497;
			
			public const int fieldB6_4 = 2131362498;
			
			public const int fieldB6_4Nc = 2131362499;
			
			public const int fieldB6_4No = 2131362500;
			
			public const int fieldB6_4Si = 2131362501;
			
			public const int fieldB6_4Vuoto = 2131362502;
			
			public const int fieldB6_5 = 2131362503;
			
			public const int fieldB6_5Nc = 2131362504;
			
			public const int fieldB6_5No = 2131362505;
			
			public const int fieldB6_5Si = 2131362506;
			
			public const int fieldB6_5Vuoto = 2131362507;
			
			public const int fieldB7 = 2131362508;
			
			public const int fieldB7Raffrescamento = 2131362509;
			
			public const int fieldB7Riscaldamento = 2131362510;
			
			public const int fieldB7Vuoto = 2131362511;
			
			public const int fieldBacharach1 = 2131362512;
			
			public const int fieldBacharach2 = 2131362513;
			
			public const int fieldBacharach3 = 2131362514;
			
			public const int fieldBloccoFatturazione = 2131362515;
			
			public const int fieldBloccoFatturazioneNo = 2131362516;
			
			public const int fieldBloccoFatturazioneSi = 2131362517;
			
			public const int fieldBollino = 2131362518;
			
			public const int fieldBollinoAliquotaIva = 2131362519;
			
			public const int fieldBollinoCodiceIvaId = 2131362520;
			
			public const int fieldCO2 = 2131362521;
			
			public const int fieldCOFumiSecchi = 2131362522;
			
			public const int fieldCOFumiSecchiSenzaAria = 2131362523;
			
			public const int fieldCantiere = 2131362524;
			
			public const int fieldCantiereIndirizzo = 2131362525;
			
			public const int fieldCantiereNome = 2131362526;
			
			public const int fieldCantiereNumeroProtocollo = 2131362527;
			
			public const int fieldCap = 2131362528;
			
			public const int fieldCaricamentoCombustibile = 2131362529;
			
			public const int fieldCaricamentoCombustibileAutomatico = 2131362530;
			
			public const int fieldCaricamentoCombustibileAutomaticoManuale = 2131362531;
			
			public const int fieldCaricamentoCombustibileManuale = 2131362532;
			
			public const int fieldCaricamentoCombustibileVuoto = 2131362533;
			
			public const int fieldCausale = 2131362534;
			
			public const int fieldCellulare = 2131362535;
			
			public const int fieldCellulare2 = 2131362536;
			
			public const int fieldCitofono = 2131362537;
			
			public const int fieldCliente = 2131362538;
			
			public const int fieldClienteCap = 2131362539;
			
			public const int fieldClienteCodiceFiscale = 2131362540;
			
			public const int fieldClienteCodiceZona = 2131362541;
			
			public const int fieldClienteCognome = 2131362542;
			
			public const int fieldClienteComune = 2131362543;
			
			public const int fieldClienteId = 2131362544;
			
			public const int fieldClienteIdComune = 2131362545;
			
			public const int fieldClienteIndirizzo = 2131362546;
			
			public const int fieldClienteNome = 2131362547;
			
			public const int fieldClienteNumeroCivico = 2131362548;
			
			public const int fieldClientePartitaIvaIdCodice = 2131362549;
			
			public const int fieldClientePartitaIvaIdPaese = 2131362550;
			
			public const int fieldClienteProvincia = 2131362551;
			
			public const int fieldClienteRagioneSociale = 2131362552;
			
			public const int fieldClienteTelefono = 2131362553;
			
			public const int fieldClienteZona = 2131362554;
			
			public const int fieldCodice = 2131362555;
			
			public const int fieldCodiceArticolo = 2131362556;
			
			public const int fieldCodiceDestinatarioSdi = 2131362557;
			
			public const int fieldCodiceFiscale = 2131362558;
			
			public const int fieldCodiceImpianto = 2131362559;
			
			public const int fieldCodiceIvaId = 2131362560;
			
			public const int fieldCodiceLotteria = 2131362561;
			
			public const int fieldCombustibile = 2131362562;
			
			public const int fieldCombustibileFiammaDiretta = 2131362563;
			
			public const int fieldCombustibileMotoreEndotermico = 2131362564;
			
			public const int fieldCommittente = 2131362565;
			
			public const int fieldComune = 2131362566;
			
			public const int fieldComuneId = 2131362567;
			
			public const int fieldComunicazione = 2131362568;
			
			public const int fieldComunicazione2 = 2131362569;
			
			public const int fieldConsumoAcquaReintegroBiennio1AnnoFine = 2131362570;
			
			public const int fieldConsumoAcquaReintegroBiennio1AnnoInizio = 2131362571;
			
			public const int fieldConsumoAcquaReintegroBiennio1Consumo = 2131362572;
			
			public const int fieldConsumoAcquaReintegroBiennio1LetturaFinale = 2131362573;
			
			public const int fieldConsumoAcquaReintegroBiennio1LetturaIniziale = 2131362574;
			
			public const int fieldConsumoAcquaReintegroBiennio2AnnoFine = 2131362575;
			
			public const int fieldConsumoAcquaReintegroBiennio2AnnoInizio = 2131362576;
			
			public const int fieldConsumoAcquaReintegroBiennio2Consumo = 2131362577;
			
			public const int fieldConsumoAcquaReintegroBiennio2LetturaFinale = 2131362578;
			
			public const int fieldConsumoAcquaReintegroBiennio2LetturaIniziale = 2131362579;
			
			public const int fieldConsumoCombustibile = 2131362580;
			
			public const int fieldConsumoCombustibileBiennio1Acquisti = 2131362581;
			
			public const int fieldConsumoCombustibileBiennio1AnnoFine = 2131362582;
			
			public const int fieldConsumoCombustibileBiennio1AnnoInizio = 2131362583;
			
			public const int fieldConsumoCombustibileBiennio1Combustibile = 2131362584;
			
			public const int fieldConsumoCombustibileBiennio1Consumo = 2131362585;
			
			public const int fieldConsumoCombustibileBiennio1LetturaFinale = 2131362586;
			
			public const int fieldConsumoCombustibileBiennio1LetturaIniziale = 2131362587;
			
			public const int fieldConsumoCombustibileBiennio1UnitaDiMisura = 2131362588;
			
			public const int fieldConsumoCombustibileBiennio2Acquisti = 2131362589;
			
			public const int fieldConsumoCombustibileBiennio2AnnoFine = 2131362590;
			
			public const int fieldConsumoCombustibileBiennio2AnnoInizio = 2131362591;
			
			public const int fieldConsumoCombustibileBiennio2Combustibile = 2131362592;
			
			public const int fieldConsumoCombustibileBiennio2Consumo = 2131362593;
			
			public const int fieldConsumoCombustibileBiennio2LetturaFinale = 2131362594;
			
			public const int fieldConsumoCombustibileBiennio2LetturaIniziale = 2131362595;
			
			public const int fieldConsumoCombustibileBiennio2UnitaDiMisura = 2131362596;
			
			public const int fieldConsumoElettricitaBiennio1AnnoFine = 2131362597;
			
			public const int fieldConsumoElettricitaBiennio1AnnoInizio = 2131362598;
			
			public const int fieldConsumoElettricitaBiennio1Consumo = 2131362599;
			
			public const int fieldConsumoElettricitaBiennio1LetturaFinale = 2131362600;
			
			public const int fieldConsumoElettricitaBiennio1LetturaIniziale = 2131362601;
			
			public const int fieldConsumoElettricitaBiennio2AnnoFine = 2131362602;
			
			public const int fieldConsumoElettricitaBiennio2AnnoInizio = 2131362603;
			
			public const int fieldConsumoElettricitaBiennio2Consumo = 2131362604;
			
			public const int fieldConsumoElettricitaBiennio2LetturaFinale = 2131362605;
			
			public const int fieldConsumoElettricitaBiennio2LetturaIniziale = 2131362606;
			
			public const int fieldConsumoProdottoTrattamentoAcquaBiennio1 = 2131362607;
			
			public const int fieldConsumoProdottoTrattamentoAcquaBiennio1AltriAusili = 2131362608;
			
			public const int fieldConsumoProdottoTrattamentoAcquaBiennio1AnnoFine = 2131362609;
			
			public const int fieldConsumoProdottoTrattamentoAcquaBiennio1AnnoInizio = 2131362610;
			
			public const int fieldConsumoProdottoTrattamentoAcquaBiennio1CircuitoAcs = 2131362611;
			
			public const int fieldConsumoProdottoTrattamentoAcquaBiennio1CircuitoImpiantoTermico = 2131362612;
			
			public const int fieldConsumoProdottoTrattamentoAcquaBiennio1Consumo = 2131362613;
			
			public const int fieldConsumoProdottoTrattamentoAcquaBiennio1UnitaDiMisura = 2131362614;
			
			public const int fieldConsumoProdottoTrattamentoAcquaBiennio2 = 2131362615;
			
			public const int fieldConsumoProdottoTrattamentoAcquaBiennio2AltriAusili = 2131362616;
			
			public const int fieldConsumoProdottoTrattamentoAcquaBiennio2AnnoFine = 2131362617;
			
			public const int fieldConsumoProdottoTrattamentoAcquaBiennio2AnnoInizio = 2131362618;
			
			public const int fieldConsumoProdottoTrattamentoAcquaBiennio2CircuitoAcs = 2131362619;
			
			public const int fieldConsumoProdottoTrattamentoAcquaBiennio2CircuitoImpiantoTermico = 2131362620;
			
			public const int fieldConsumoProdottoTrattamentoAcquaBiennio2Consumo = 2131362621;
			
			public const int fieldConsumoProdottoTrattamentoAcquaBiennio2UnitaDiMisura = 2131362622;
			
			public const int fieldContabilizzato = 2131362623;
			
			public const int fieldContrattoAttivo = 2131362624;
			
			public const int fieldContrattoCodiceInterno = 2131362625;
			
			public const int fieldContrattoDataInizio = 2131362626;
			
			public const int fieldContrattoDataScadenza = 2131362627;
			
			public const int fieldContrattoDataStipula = 2131362628;
			
			public const int fieldContrattoImporto = 2131362629;
			
			public const int fieldContrattoNumeroInterventiGratuiti = 2131362630;
			
			public const int fieldContrattoNumeroProtocollo = 2131362631;
			
			public const int fieldContrattoRinnovato = 2131362632;
			
			public const int fieldContrattoTipoAbbonamento = 2131362633;
			
			public const int fieldControlloAriaComburente = 2131362634;
			
			public const int fieldControlloAriaComburenteAutomatico = 2131362635;
			
			public const int fieldControlloAriaComburenteManuale = 2131362636;
			
			public const int fieldControlloAriaComburenteSemiautomatico = 2131362637;
			
			public const int fieldData = 2131362638;
			
			public const int fieldDataAnalisi0 = 2131362639;
			
			public const int fieldDataAnalisi1 = 2131362640;
			
			public const int fieldDataAnalisi2 = 2131362641;
			
			public const int fieldDataAnalisi3 = 2131362642;
			
			public const int fieldDataApplicazioneBollino = 2131362643;
			
			public const int fieldDataControllo = 2131362644;
			
			public const int fieldDataDismissione = 2131362645;
			
			public const int fieldDataFineLavori = 2131362646;
			
			public const int fieldDataInizioLavori = 2131362647;
			
			public const int fieldDataManutenzione = 2131362648;
			
			public const int fieldDataManutenzione0 = 2131362649;
			
			public const int fieldDataManutenzione1 = 2131362650;
			
			public const int fieldDataManutenzione2 = 2131362651;
			
			public const int fieldDataManutenzione3 = 2131362652;
			
			public const int fieldDataManutenzione4 = 2131362653;
			
			public const int fieldDataOraArrivo = 2131362654;
			
			public const int fieldDataOraStampa = 2131362655;
			
			public const int fieldDataPrimaAccensione = 2131362656;
			
			public const int fieldDataProssimoControllo = 2131362657;
			
			public const int fieldDataSanatoria = 2131362658;
			
			public const int fieldDataScadenza = 2131362659;
			
			public const int fieldDataScadenzaAnalisi = 2131362660;
			
			public const int fieldDataScadenzaBollino = 2131362661;
			
			public const int fieldDataScadenzaContratto = 2131362662;
			
			public const int fieldDataScadenzaGaranzia = 2131362663;
			
			public const int fieldDataScadenzaManutenzione = 2131362664;
			
			public const int fieldDataTaratura = 2131362665;
			
			public const int fieldDataTrasmissioneRapportoEnte = 2131362666;
			
			public const int fieldDate = 2131362667;
			
			public const int fieldDepressioneCanaleFumo = 2131362668;
			
			public const int fieldDescrizione = 2131362669;
			
			public const int fieldDescrizioneIntervento = 2131362670;
			
			public const int fieldDestinazineUso = 2131362671;
			
			public const int fieldDestinazineUsoCantiere = 2131362672;
			
			public const int fieldDestinazineUsoFgas = 2131362673;
			
			public const int fieldDestinazione = 2131362674;
			
			public const int fieldDisplay = 2131362675;
			
			public const int fieldDittaManutentrice = 2131362676;
			
			public const int fieldDocumentoFatturato = 2131362677;
			
			public const int fieldDocumentoFatturatoNo = 2131362678;
			
			public const int fieldDocumentoFatturatoSi = 2131362679;
			
			public const int fieldDurezzaAcqua = 2131362680;
			
			public const int fieldEmail = 2131362681;
			
			public const int fieldEmailAccountId = 2131362682;
			
			public const int fieldEndTime = 2131362683;
			
			public const int fieldFileName = 2131362684;
			
			public const int fieldFilePath = 2131362685;
			
			public const int fieldFileSize = 2131362686;
			
			public const int fieldFirmaCliente = 2131362687;
			
			public const int fieldFirmaTecnico = 2131362688;
			
			public const int fieldFluidoTermovettore = 2131362689;
			
			public const int fieldFornitoreCombustibile = 2131362690;
			
			public const int fieldFornituraPer = 2131362691;
			
			public const int fieldFunzionamentoImpianto = 2131362692;
			
			public const int fieldFunzionamentoImpiantoNo = 2131362693;
			
			public const int fieldFunzionamentoImpiantoSi = 2131362694;
			
			public const int fieldGiorno = 2131362695;
			
			public const int fieldGruppoTermicoTipo = 2131362696;
			
			public const int fieldId = 2131362697;
			
			public const int fieldIdCantiere = 2131362698;
			
			public const int fieldIdCantiereOffline = 2131362699;
			
			public const int fieldIdCantire = 2131362700;
			
			public const int fieldIdIntervento = 2131362701;
			
			public const int fieldIdRigo = 2131362702;
			
			public const int fieldIdoneitaFunzionamentoImpianto = 2131362703;
			
			public const int fieldIdoneitaFunzionamentoImpiantoNo = 2131362704;
			
			public const int fieldIdoneitaFunzionamentoImpiantoSi = 2131362705;
			
			public const int fieldImpiantoBollettaCodiceFiscale = 2131362706;
			
			public const int fieldImpiantoBollettaIndirizzo = 2131362707;
			
			public const int fieldImpiantoBollettaIntestatario = 2131362708;
			
			public const int fieldImpiantoBollettaPdr = 2131362709;
			
			public const int fieldImpiantoBollettaPod = 2131362710;
			
			public const int fieldImpiantoCap = 2131362711;
			
			public const int fieldImpiantoCodice = 2131362712;
			
			public const int fieldImpiantoCodiceCatasto = 2131362713;
			
			public const int fieldImpiantoCodiceInterno = 2131362714;
			
			public const int fieldImpiantoComune = 2131362715;
			
			public const int fieldImpiantoComuneId = 2131362716;
			
			public const int fieldImpiantoDataApplicazioneBollino = 2131362717;
			
			public const int fieldImpiantoDataScadenzaBollino = 2131362718;
			
			public const int fieldImpiantoDataScadenzaContratto = 2131362719;
			
			public const int fieldImpiantoDatiCatastaliFoglio = 2131362720;
			
			public const int fieldImpiantoDatiCatastaliParticella = 2131362721;
			
			public const int fieldImpiantoDatiCatastaliSezione = 2131362722;
			
			public const int fieldImpiantoDatiCatastaliSubalterno = 2131362723;
			
			public const int fieldImpiantoEdificioCategoria = 2131362724;
			
			public const int fieldImpiantoEdificioDestinazioneUso = 2131362725;
			
			public const int fieldImpiantoEdificioUnitaImmobiliari = 2131362726;
			
			public const int fieldImpiantoImportoOnereEnte = 2131362727;
			
			public const int fieldImpiantoIndirizzo = 2131362728;
			
			public const int fieldImpiantoInterno = 2131362729;
			
			public const int fieldImpiantoLatitudine = 2131362730;
			
			public const int fieldImpiantoLongitudine = 2131362731;
			
			public const int fieldImpiantoNumeroCivico = 2131362732;
			
			public const int fieldImpiantoPalazzo = 2131362733;
			
			public const int fieldImpiantoPdr = 2131362734;
			
			public const int fieldImpiantoPiano = 2131362735;
			
			public const int fieldImpiantoPod = 2131362736;
			
			public const int fieldImpiantoPotenzaTermicaMassima = 2131362737;
			
			public const int fieldImpiantoProvincia = 2131362738;
			
			public const int fieldImpiantoScala = 2131362739;
			
			public const int fieldImpiantoTarga = 2131362740;
			
			public const int fieldImpiantoZona = 2131362741;
			
			public const int fieldImpiantoZonaCodice = 2131362742;
			
			public const int fieldImporto = 2131362743;
			
			public const int fieldImportoAcconto = 2131362744;
			
			public const int fieldImportoBollino = 2131362745;
			
			public const int fieldImportoBollinoIvaInclusa = 2131362746;
			
			public const int fieldImportoDirittoDiChiamata = 2131362747;
			
			public const int fieldImportoDirittoDiChiamataIvaInclusa = 2131362748;
			
			public const int fieldImportoLavori = 2131362749;
			
			public const int fieldImportoLavoriExtra = 2131362750;
			
			public const int fieldImportoLavoro = 2131362751;
			
			public const int fieldImportoLavoroIvaInclusa = 2131362752;
			
			public const int fieldImportoOnereEnte = 2131362753;
			
			public const int fieldImportoRicevuta = 2131362754;
			
			public const int fieldIndirizzo = 2131362755;
			
			public const int fieldIndirizzoKm = 2131362756;
			
			public const int fieldIndirizzoParcheggioDifficile = 2131362757;
			
			public const int fieldIndirizzoParcheggioDifficileNo = 2131362758;
			
			public const int fieldIndirizzoParcheggioDifficileSi = 2131362759;
			
			public const int fieldIndirizzoZtl = 2131362760;
			
			public const int fieldIndirizzoZtlNo = 2131362761;
			
			public const int fieldIndirizzoZtlSi = 2131362762;
			
			public const int fieldInternaEsterna = 2131362763;
			
			public const int fieldInterno = 2131362764;
			
			public const int fieldIntervento = 2131362765;
			
			public const int fieldInterventoData = 2131362766;
			
			public const int fieldInterventoId = 2131362767;
			
			public const int fieldInterventoNumeroProtocollo = 2131362768;
			
			public const int fieldInterventoOraFine = 2131362769;
			
			public const int fieldInterventoOraInizio = 2131362770;
			
			public const int fieldInterventoSospeso = 2131362771;
			
			public const int fieldInterventoStato = 2131362772;
			
			public const int fieldInviato = 2131362773;
			
			public const int fieldItemId = 2131362774;
			
			public const int fieldIva = 2131362775;
			
			public const int fieldKgGas = 2131362776;
			
			public const int fieldKit = 2131362777;
			
			public const int fieldLatitudine = 2131362778;
			
			public const int fieldLavorazioniExtra = 2131362779;
			
			public const int fieldLavoriEffettuati = 2131362780;
			
			public const int fieldLongitudine = 2131362781;
			
			public const int fieldMacchinaDataScadenzaAnalisi = 2131362782;
			
			public const int fieldMacchinaDataScadenzaBollino = 2131362783;
			
			public const int fieldMacchinaDataScadenzaContratto = 2131362784;
			
			public const int fieldMacchinaDataScadenzaManutenzione = 2131362785;
			
			public const int fieldMacchinaIndirizzo = 2131362786;
			
			public const int fieldMacchinaMarca = 2131362787;
			
			public const int fieldMacchinaMatricola = 2131362788;
			
			public const int fieldMacchinaModello = 2131362789;
			
			public const int fieldMarca = 2131362790;
			
			public const int fieldMarcaturaCee = 2131362791;
			
			public const int fieldMarcaturaCeeNo = 2131362792;
			
			public const int fieldMarcaturaCeeSi = 2131362793;
			
			public const int fieldMese = 2131362794;
			
			public const int fieldMesiValidita = 2131362795;
			
			public const int fieldMessage = 2131362796;
			
			public const int fieldMessaggio = 2131362797;
			
			public const int fieldMessaggioCliente = 2131362798;
			
			public const int fieldMetodoPagamento = 2131362799;
			
			public const int fieldMezzoId = 2131362800;
			
			public const int fieldModalitaAggiornamento = 2131362801;
			
			public const int fieldModalitaAggiornamentoInteroImpianto = 2131362802;
			
			public const int fieldModalitaAggiornamentoMacchinaSingola = 2131362803;
			
			public const int fieldModalitaCalcolo = 2131362804;
			
			public const int fieldModalitaCalcoloDataManutenzione = 2131362805;
			
			public const int fieldModalitaCalcoloScadenzePrecedenti = 2131362806;
			
			public const int fieldModalitaEvacuazioneFumi = 2131362807;
			
			public const int fieldModalitaEvacuazioneFumiForzato = 2131362808;
			
			public const int fieldModalitaEvacuazioneFumiNaturale = 2131362809;
			
			public const int fieldModalitaEvacuazioneFumiVuoto = 2131362810;
			
			public const int fieldModello = 2131362811;
			
			public const int fieldModelloPerIso = 2131362812;
			
			public const int fieldModelloStampa = 2131362813;
			
			public const int fieldModificato = 2131362814;
			
			public const int fieldModuloTermico = 2131362815;
			
			public const int fieldMonteOre = 2131362816;
			
			public const int fieldNOx = 2131362817;
			
			public const int fieldNome = 2131362818;
			
			public const int fieldNomeCliente = 2131362819;
			
			public const int fieldNomeCodiceIva = 2131362820;
			
			public const int fieldNomeFile = 2131362821;
			
			public const int fieldNomimativo = 2131362822;
			
			public const int fieldNominativo = 2131362823;
			
			public const int fieldNonInviato = 2131362824;
			
			public const int fieldNonSincronizzato = 2131362825;
			
			public const int fieldNote = 2131362826;
			
			public const int fieldNoteDiServizio = 2131362827;
			
			public const int fieldNoteTecnico = 2131362828;
			
			public const int fieldNumeroApparecchioGruppoTermico = 2131362829;
			
			public const int fieldNumeroAzzeramentoEcr = 2131362830;
			
			public const int fieldNumeroCircuito = 2131362831;
			
			public const int fieldNumeroCivico = 2131362832;
			
			public const int fieldNumeroCommessa = 2131362833;
			
			public const int fieldNumeroDocumento = 2131362834;
			
			public const int fieldNumeroProtocollo = 2131362835;
			
			public const int fieldNuovaDataScadenzaAnalisi = 2131362836;
			
			public const int fieldNuovaDataScadenzaBollino = 2131362837;
			
			public const int fieldNuovaDataScadenzaContratto = 2131362838;
			
			public const int fieldNuovaDataScadenzaManutenzione = 2131362839;
			
			public const int fieldO2 = 2131362840;
			
			public const int fieldOperatore = 2131362841;
			
			public const int fieldOpereDaEseguire = 2131362842;
			
			public const int fieldOra = 2131362843;
			
			public const int fieldOraArrivo = 2131362844;
			
			public const int fieldOraFine = 2131362845;
			
			public const int fieldOraFineControllo = 2131362846;
			
			public const int fieldOraInizio = 2131362847;
			
			public const int fieldOraInizioControllo = 2131362848;
			
			public const int fieldOreLavorate = 2131362849;
			
			public const int fieldOreLavorative = 2131362850;
			
			public const int fieldOreResidue = 2131362851;
			
			public const int fieldOsservazioni = 2131362852;
			
			public const int fieldParticolatoPrimario = 2131362853;
			
			public const int fieldPartitaIva = 2131362854;
			
			public const int fieldPdr = 2131362855;
			
			public const int fieldPec = 2131362856;
			
			public const int fieldPercentualeSconto = 2131362857;
			
			public const int fieldPiano = 2131362858;
			
			public const int fieldPlaccaCamino = 2131362859;
			
			public const int fieldPlaccaCaminoNo = 2131362860;
			
			public const int fieldPlaccaCaminoSi = 2131362861;
			
			public const int fieldPod = 2131362862;
			
			public const int fieldPortataCombustibile = 2131362863;
			
			public const int fieldPortataFluidoPrimario = 2131362864;
			
			public const int fieldPossibiliInterventi1 = 2131362865;
			
			public const int fieldPossibiliInterventi2 = 2131362866;
			
			public const int fieldPossibiliInterventi3 = 2131362867;
			
			public const int fieldPossibiliInterventi4 = 2131362868;
			
			public const int fieldPotenzaAssorbita = 2131362869;
			
			public const int fieldPotenzaFrigNomInRaffrescamento = 2131362870;
			
			public const int fieldPotenzaTermica = 2131362871;
			
			public const int fieldPotenzaTermicaFocolare = 2131362872;
			
			public const int fieldPotenzaTermicaMaxUtile = 2131362873;
			
			public const int fieldPotenzaTermicaNomInRiscaldamento = 2131362874;
			
			public const int fieldPotenzaTermicaUtile = 2131362875;
			
			public const int fieldPrescrizioni = 2131362876;
			
			public const int fieldPrezzo = 2131362877;
			
			public const int fieldPrezzoIvaInclusa = 2131362878;
			
			public const int fieldPrezzoScontato = 2131362879;
			
			public const int fieldPrezzoScontatoIvaInclusa = 2131362880;
			
			public const int fieldPrezzoVenditaIvaInclusa = 2131362881;
			
			public const int fieldPrezzoVenditaNetto = 2131362882;
			
			public const int fieldProprietarioCap = 2131362883;
			
			public const int fieldProprietarioCodFisPartitaIva = 2131362884;
			
			public const int fieldProprietarioComune = 2131362885;
			
			public const int fieldProprietarioIdComune = 2131362886;
			
			public const int fieldProprietarioIndirizzo = 2131362887;
			
			public const int fieldProprietarioNome = 2131362888;
			
			public const int fieldProprietarioNumeroCivico = 2131362889;
			
			public const int fieldProprietarioProvincia = 2131362890;
			
			public const int fieldProprietarioRagioneSociale = 2131362891;
			
			public const int fieldProprietarioRagioneSocialeCognome = 2131362892;
			
			public const int fieldProprietarioTelefono = 2131362893;
			
			public const int fieldProvincia = 2131362894;
			
			public const int fieldQuantita = 2131362895;
			
			public const int fieldRaccomandazioni = 2131362896;
			
			public const int fieldRagioneSociale = 2131362897;
			
			public const int fieldRapportoDiDisattivazione = 2131362898;
			
			public const int fieldRapportoDiDisattivazioneNo = 2131362899;
			
			public const int fieldRapportoDiDisattivazioneSi = 2131362900;
			
			public const int fieldRecipients = 2131362901;
			
			public const int fieldRendimento = 2131362902;
			
			public const int fieldRendimentoCombustibile = 2131362903;
			
			public const int fieldRendimentoCombustioneMinimoLegge = 2131362904;
			
			public const int fieldRendimentoMinimo = 2131362905;
			
			public const int fieldReparto = 2131362906;
			
			public const int fieldRepartoId = 2131362907;
			
			public const int fieldResponsabileCap = 2131362908;
			
			public const int fieldResponsabileCodiceFiscale = 2131362909;
			
			public const int fieldResponsabileCognome = 2131362910;
			
			public const int fieldResponsabileComune = 2131362911;
			
			public const int fieldResponsabileComuneId = 2131362912;
			
			public const int fieldResponsabileIdComune = 2131362913;
			
			public const int fieldResponsabileIndirizzo = 2131362914;
			
			public const int fieldResponsabileNome = 2131362915;
			
			public const int fieldResponsabileNumeroCivico = 2131362916;
			
			public const int fieldResponsabilePartitaIva = 2131362917;
			
			public const int fieldResponsabileProvincia = 2131362918;
			
			public const int fieldResponsabileRagioneSociale = 2131362919;
			
			public const int fieldResponsabileTelefono = 2131362920;
			
			public const int fieldResponsabileTitoloResponsabilita = 2131362921;
			
			public const int fieldRipartenza = 2131362922;
			
			public const int fieldRispettaIndiceBacharach = 2131362923;
			
			public const int fieldRispettaIndiceBacharachNo = 2131362924;
			
			public const int fieldRispettaIndiceBacharachSi = 2131362925;
			
			public const int fieldRispettaIndiceBacharachVuoto = 2131362926;
			
			public const int fieldRispettaLimiteCOFumiSecchi = 2131362927;
			
			public const int fieldRispettaLimiteCOFumiSecchiNo = 2131362928;
			
			public const int fieldRispettaLimiteCOFumiSecchiSi = 2131362929;
			
			public const int fieldRispettaLimiteCOFumiSecchiVuoto = 2131362930;
			
			public const int fieldRispettaRendimentoMinimoDiLegge = 2131362931;
			
			public const int fieldRispettaRendimentoMinimoDiLeggeNo = 2131362932;
			
			public const int fieldRispettaRendimentoMinimoDiLeggeSi = 2131362933;
			
			public const int fieldRispettaRendimentoMinimoDiLeggeVuoto = 2131362934;
			
			public const int fieldSaldo = 2131362935;
			
			public const int fieldSaldoPreventivato = 2131362936;
			
			public const int fieldScadenzaAnalisi = 2131362937;
			
			public const int fieldScadenzaBollino = 2131362938;
			
			public const int fieldScadenzaContratto = 2131362939;
			
			public const int fieldScadenzaManutenzione = 2131362940;
			
			public const int fieldScala = 2131362941;
			
			public const int fieldScaricoCondenseIdoneo = 2131362942;
			
			public const int fieldScaricoCondenseIdoneoNc = 2131362943;
			
			public const int fieldScaricoCondenseIdoneoNo = 2131362944;
			
			public const int fieldScaricoCondenseIdoneoSi = 2131362945;
			
			public const int fieldScaricoCondenseIdoneoVuoto = 2131362946;
			
			public const int fieldSearch = 2131362947;
			
			public const int fieldSeriale = 2131362948;
			
			public const int fieldSincronizzato = 2131362949;
			
			public const int fieldSottoraffrescamento = 2131362950;
			
			public const int fieldSquadra = 2131362951;
			
			public const int fieldStampaAttiva = 2131362952;
			
			public const int fieldStampaAttivata = 2131362953;
			
			public const int fieldStampaAttivataNo = 2131362954;
			
			public const int fieldStampaAttivataSi = 2131362955;
			
			public const int fieldStartTime = 2131362956;
			
			public const int fieldStato = 2131362957;
			
			public const int fieldStatoEseguito = 2131362958;
			
			public const int fieldStatoEseguitoParzialmente = 2131362959;
			
			public const int fieldStatoImpianto = 2131362960;
			
			public const int fieldStatoNonEseguito = 2131362961;
			
			public const int fieldStatoStampa = 2131362962;
			
			public const int fieldSubject = 2131362963;
			
			public const int fieldSurriscaldamento = 2131362964;
			
			public const int fieldTecnico = 2131362965;
			
			public const int fieldTecnologiaGeneratore = 2131362966;
			
			public const int fieldTecnologiaGeneratoreAltroDescrizione = 2131362967;
			
			public const int fieldTelefono = 2131362968;
			
			public const int fieldTelefono2 = 2131362969;
			
			public const int fieldTemperaturaAmbiente = 2131362970;
			
			public const int fieldTemperaturaBulboUmidoAria = 2131362971;
			
			public const int fieldTemperaturaCondensazione = 2131362972;
			
			public const int fieldTemperaturaEsterna = 2131362973;
			
			public const int fieldTemperaturaEvaporazione = 2131362974;
			
			public const int fieldTemperaturaFumi = 2131362975;
			
			public const int fieldTemperaturaIngressoFluidoLatoUtenze = 2131362976;
			
			public const int fieldTemperaturaIngressoFluidoMacchina = 2131362977;
			
			public const int fieldTemperaturaIngressoFluidoSorgenteEsterna = 2131362978;
			
			public const int fieldTemperaturaMandataPrimario = 2131362979;
			
			public const int fieldTemperaturaMandataSecondario = 2131362980;
			
			public const int fieldTemperaturaRitornoPrimario = 2131362981;
			
			public const int fieldTemperaturaRitornoSecondario = 2131362982;
			
			public const int fieldTemperaturaSorgenteIngressoLatoEsterno = 2131362983;
			
			public const int fieldTemperaturaSorgenteUscitaLatoEsterno = 2131362984;
			
			public const int fieldTemperaturaUscitaFluido = 2131362985;
			
			public const int fieldTemperaturaUscitaFluidoLatoUtenze = 2131362986;
			
			public const int fieldTemperaturaUscitaFluidoMacchina = 2131362987;
			
			public const int fieldTemperaturaUscitaFluidoSorgenteEsterna = 2131362988;
			
			public const int fieldTermoregAltriSistemiTermoregolazione = 2131362989;
			
			public const int fieldTermoregCorrettoFunzionamentoSistemi = 2131362990;
			
			public const int fieldTermoregCorrettoFunzionamentoSistemiNa = 2131362991;
			
			public const int fieldTermoregCorrettoFunzionamentoSistemiNo = 2131362992;
			
			public const int fieldTermoregCorrettoFunzionamentoSistemiSi = 2131362993;
			
			public const int fieldTermoregCorrettoFunzionamentoSistemiVuoto = 2131362994;
			
			public const int fieldTermoregTipoContabilizzazione = 2131362995;
			
			public const int fieldTermoregTipoContabilizzazioneDiretta = 2131362996;
			
			public const int fieldTermoregTipoContabilizzazioneIndiretta = 2131362997;
			
			public const int fieldTermoregTipoContabilizzazioneNa = 2131362998;
			
			public const int fieldTermoregTipoContabilizzazioneVuoto = 2131362999;
			
			public const int fieldTermoregTipoDistribuzione = 2131363000;
			
			public const int fieldTermoregTipoDistribuzioneOrizzontale = 2131363001;
			
			public const int fieldTermoregTipoDistribuzioneVerticale = 2131363002;
			
			public const int fieldTermoregTipoDistribuzioneVuoto = 2131363003;
			
			public const int fieldTermoregUnitaImmobiliariContabilizzate = 2131363004;
			
			public const int fieldTermoregUnitaImmobiliariContabilizzateNa = 2131363005;
			
			public const int fieldTermoregUnitaImmobiliariContabilizzateNo = 2131363006;
			
			public const int fieldTermoregUnitaImmobiliariContabilizzateSi = 2131363007;
			
			public const int fieldTermoregUnitaImmobiliariContabilizzateVuoto = 2131363008;
			
			public const int fieldTermoregValvoleTermostatichePresenti = 2131363009;
			
			public const int fieldTermoregValvoleTermostatichePresentiNa = 2131363010;
			
			public const int fieldTermoregValvoleTermostatichePresentiNo = 2131363011;
			
			public const int fieldTermoregValvoleTermostatichePresentiSi = 2131363012;
			
			public const int fieldTermoregValvoleTermostatichePresentiVuoto = 2131363013;
			
			public const int fieldTipoAlimentazione = 2131363014;
			
			public const int fieldTipoApparecchioGas = 2131363015;
			
			public const int fieldTipoAttivita = 2131363016;
			
			public const int fieldTipoAttrezzatura = 2131363017;
			
			public const int fieldTipoBruciatore = 2131363018;
			
			public const int fieldTipoCannaFumaria = 2131363019;
			
			public const int fieldTipoControllo = 2131363020;
			
			public const int fieldTipoControlloAnalisiCombustione = 2131363021;
			
			public const int fieldTipoControlloManutenzione = 2131363022;
			
			public const int fieldTipoFrigo = 2131363023;
			
			public const int fieldTipoFrigoACicloDiCompressioneConMotoreElettrico = 2131363024;
			
			public const int fieldTipoFrigoACicloDiCompressioneConMotoreEndotermico = 2131363025;
			
			public const int fieldTipoFrigoAdAssorbimentoAFiammaDiretta = 2131363026;
			
			public const int fieldTipoFrigoAdAssorbimentoPerRecuperoCalore = 2131363027;
			
			public const int fieldTipoGeneratoreDiCalore = 2131363028;
			
			public const int fieldTipoGruppoTermico = 2131363029;
			
			public const int fieldTipoIncasso = 2131363030;
			
			public const int fieldTipoIntervento = 2131363031;
			
			public const int fieldTipoOnere = 2131363032;
			
			public const int fieldTipoPagamento = 2131363033;
			
			public const int fieldTipoPagamentoId = 2131363034;
			
			public const int fieldTipoScaenza = 2131363035;
			
			public const int fieldTiraggio = 2131363036;
			
			public const int fieldTiraggioForzato = 2131363037;
			
			public const int fieldTiraggioNaturale = 2131363038;
			
			public const int fieldTiraggioVuoto = 2131363039;
			
			public const int fieldTotale = 2131363040;
			
			public const int fieldTotaleCircuiti = 2131363041;
			
			public const int fieldTotaleDettagli = 2131363042;
			
			public const int fieldTotaleImponibile = 2131363043;
			
			public const int fieldTotaleIva = 2131363044;
			
			public const int fieldTotaleIvaInclusa = 2131363045;
			
			public const int fieldTramessoRapportoEnte = 2131363046;
			
			public const int fieldTramessoRapportoEnteNo = 2131363047;
			
			public const int fieldTramessoRapportoEnteSi = 2131363048;
			
			public const int fieldTrattamentoAcquaAcs = 2131363049;
			
			public const int fieldTrattamentoAcquaAcsAddolcimento = 2131363050;
			
			public const int fieldTrattamentoAcquaAcsAssente = 2131363051;
			
			public const int fieldTrattamentoAcquaAcsCondizChimico = 2131363052;
			
			public const int fieldTrattamentoAcquaAcsFiltrazione = 2131363053;
			
			public const int fieldTrattamentoAcquaAcsNonRichiesto = 2131363054;
			
			public const int fieldTrattamentoAcquaAcsPresente = 2131363055;
			
			public const int fieldTrattamentoAcquaRaffrescamento = 2131363056;
			
			public const int fieldTrattamentoAcquaRaffrescamentoAddolcimento = 2131363057;
			
			public const int fieldTrattamentoAcquaRaffrescamentoAssente = 2131363058;
			
			public const int fieldTrattamentoAcquaRaffrescamentoCondizChimico = 2131363059;
			
			public const int fieldTrattamentoAcquaRaffrescamentoFiltrazione = 2131363060;
			
			public const int fieldTrattamentoAcquaRaffrescamentoNonRichiesto = 2131363061;
			
			public const int fieldTrattamentoAcquaRaffrescamentoPresente = 2131363062;
			
			public const int fieldTrattamentoAcquaRiscaldamento = 2131363063;
			
			public const int fieldTrattamentoAcquaRiscaldamentoAddolcimento = 2131363064;
			
			public const int fieldTrattamentoAcquaRiscaldamentoAssente = 2131363065;
			
			public const int fieldTrattamentoAcquaRiscaldamentoCondizChimico = 2131363066;
			
			public const int fieldTrattamentoAcquaRiscaldamentoFiltrazione = 2131363067;
			
			public const int fieldTrattamentoAcquaRiscaldamentoNonRichiesto = 2131363068;
			
			public const int fieldTrattamentoAcquaRiscaldamentoPresente = 2131363069;
			
			public const int fieldUnitaDiMisura = 2131363070;
			
			public const int fieldUnitaDiMisuraPortataCombustibile = 2131363071;
			
			public const int fieldUnitaInterna1Matricola = 2131363072;
			
			public const int fieldUnitaInterna1Modello = 2131363073;
			
			public const int fieldUnitaInterna1Ubicazione = 2131363074;
			
			public const int fieldUnitaInterna2Matricola = 2131363075;
			
			public const int fieldUnitaInterna2Modello = 2131363076;
			
			public const int fieldUnitaInterna2Ubicazione = 2131363077;
			
			public const int fieldUnitaInterna3Matricola = 2131363078;
			
			public const int fieldUnitaInterna3Modello = 2131363079;
			
			public const int fieldUnitaInterna3Ubicazione = 2131363080;
			
			public const int fieldUnitaInterna4Matricola = 2131363081;
			
			public const int fieldUnitaInterna4Modello = 2131363082;
			
			public const int fieldUnitaInterna4Ubicazione = 2131363083;
			
			public const int fieldUsoGeneratoreAltro = 2131363084;
			
			public const int fieldUsoGeneratoreAltroDescrizione = 2131363085;
			
			public const int fieldUsoGeneratoreClimatizzazioneInvernale = 2131363086;
			
			public const int fieldUsoGeneratoreProduzioneAcquaCaldaSanitaria = 2131363087;
			
			public const int fieldUsoGeneratoreProduzioneAcs = 2131363088;
			
			public const int fieldUsoGeneratoreRaffrescamento = 2131363089;
			
			public const int fieldUsoGeneratoreRiscaldamento = 2131363090;
			
			public const int fieldUsoGeneratoreTeleriscaldamento = 2131363091;
			
			public const int fieldVerificheFabricanteEsitoPositivo = 2131363092;
			
			public const int fieldVerificheFabricanteEsitoPositivoNc = 2131363093;
			
			public const int fieldVerificheFabricanteEsitoPositivoNo = 2131363094;
			
			public const int fieldVerificheFabricanteEsitoPositivoSi = 2131363095;
			
			public const int fieldVerificheFabricanteEsitoPositivoVuoto = 2131363096;
			
			public const int fieldZona = 2131363097;
			
			public const int fieldsetAcquaReintegro1 = 2131363098;
			
			public const int fieldsetAcquaReintegro2 = 2131363099;
			
			public const int fieldsetContentApparecchio = 2131363100;
			
			public const int fieldsetContentApparecchioComburenteCombustibile = 2131363101;
			
			public const int fieldsetContentApparecchioDateAnalisi = 2131363102;
			
			public const int fieldsetContentApparecchioDateManutenzioni = 2131363103;
			
			public const int fieldsetContentApparecchioDatiGenerali = 2131363104;
			
			public const int fieldsetContentApparecchioDatiInstallazione = 2131363105;
			
			public const int fieldsetContentApparecchioPompaDiCalore = 2131363106;
			
			public const int fieldsetContentApparecchioScadenze = 2131363107;
			
			public const int fieldsetContentApparecchioTiraggio = 2131363108;
			
			public const int fieldsetContentApparecchioUsoGeneratore = 2131363109;
			
			public const int fieldsetContentBollino = 2131363110;
			
			public const int fieldsetContentBruciatore = 2131363111;
			
			public const int fieldsetContentContratto = 2131363112;
			
			public const int fieldsetContentCoordinateGeografiche = 2131363113;
			
			public const int fieldsetContentDatiCatastali = 2131363114;
			
			public const int fieldsetContentDatiCliente = 2131363115;
			
			public const int fieldsetContentDatiContatore = 2131363116;
			
			public const int fieldsetContentDatiInstallazione = 2131363117;
			
			public const int fieldsetContentDatiProprietario = 2131363118;
			
			public const int fieldsetContentDatiResponsabile = 2131363119;
			
			public const int fieldsetContentEdificio = 2131363120;
			
			public const int fieldsetContentGeneratoreDiCalore = 2131363121;
			
			public const int fieldsetContentImpianto = 2131363122;
			
			public const int fieldsetContentImpiantoBollino = 2131363123;
			
			public const int fieldsetContentImpiantoCliente = 2131363124;
			
			public const int fieldsetContentImpiantoContatore = 2131363125;
			
			public const int fieldsetContentImpiantoContratto = 2131363126;
			
			public const int fieldsetContentImpiantoCoordinateGeografiche = 2131363127;
			
			public const int fieldsetContentImpiantoDatiCatastali = 2131363128;
			
			public const int fieldsetContentImpiantoDatiGenerali = 2131363129;
			
			public const int fieldsetContentImpiantoEdificio = 2131363130;
			
			public const int fieldsetContentImpiantoIndirizzo = 2131363131;
			
			public const int fieldsetContentImpiantoProprietario = 2131363132;
			
			public const int fieldsetContentImpiantoResponsabile = 2131363133;
			
			public const int fieldsetContentIndirizzoImpianto = 2131363134;
			
			public const int fieldsetContentScadenze = 2131363135;
			
			public const int fieldsetContentStato = 2131363136;
			
			public const int fieldsetContentTipologiaCannaFumaria = 2131363137;
			
			public const int fieldsetContentTiraggio = 2131363138;
			
			public const int fieldsetLabelApparecchio = 2131363139;
			
			public const int fieldsetLabelApparecchioComburenteCombustibile = 2131363140;
			
			public const int fieldsetLabelApparecchioDateAnalisi = 2131363141;
			
			public const int fieldsetLabelApparecchioDateManutenzioni = 2131363142;
			
			public const int fieldsetLabelApparecchioDatiGenerali = 2131363143;
			
			public const int fieldsetLabelApparecchioDatiInstallazione = 2131363144;
			
			public const int fieldsetLabelApparecchioGeneratoreDiCalore = 2131363145;
			
			public const int fieldsetLabelApparecchioPompaDiCalore = 2131363146;
			
			public const int fieldsetLabelApparecchioScadenze = 2131363147;
			
			public const int fieldsetLabelApparecchioTiraggio = 2131363148;
			
			public const int fieldsetLabelApparecchioUsoGeneratore = 2131363149;
			
			public const int fieldsetLabelBollino = 2131363150;
			
			public const int fieldsetLabelBruciatore = 2131363151;
			
			public const int fieldsetLabelContratto = 2131363152;
			
			public const int fieldsetLabelCoordinateGeografiche = 2131363153;
			
			public const int fieldsetLabelDatiCatastali = 2131363154;
			
			public const int fieldsetLabelDatiCliente = 2131363155;
			
			public const int fieldsetLabelDatiContatore = 2131363156;
			
			public const int fieldsetLabelDatiInstallazione = 2131363157;
			
			public const int fieldsetLabelDatiProprietario = 2131363158;
			
			public const int fieldsetLabelDatiResponsabile = 2131363159;
			
			public const int fieldsetLabelEdificio = 2131363160;
			
			public const int fieldsetLabelGeneratoreDiCalore = 2131363161;
			
			public const int fieldsetLabelImpianto = 2131363162;
			
			public const int fieldsetLabelImpiantoBollino = 2131363163;
			
			public const int fieldsetLabelImpiantoCliente = 2131363164;
			
			public const int fieldsetLabelImpiantoContatore = 2131363165;
			
			public const int fieldsetLabelImpiantoContratto = 2131363166;
			
			public const int fieldsetLabelImpiantoCoordinateGeografiche = 2131363167;
			
			public const int fieldsetLabelImpiantoDatiCatastali = 2131363168;
			
			public const int fieldsetLabelImpiantoDatiGenerali = 2131363169;
			
			public const int fieldsetLabelImpiantoEdificio = 2131363170;
			
			public const int fieldsetLabelImpiantoIndirizzo = 2131363171;
			
			public const int fieldsetLabelImpiantoProprietario = 2131363172;
			
			public const int fieldsetLabelImpiantoResponsabile = 2131363173;
			
			public const int fieldsetLabelIndirizzoImpianto = 2131363174;
			
			public const int fieldsetLabelScadenze = 2131363175;
			
			public const int fieldsetLabelStato = 2131363176;
			
			public const int fieldsetLabelTipologiaCannaFumaria = 2131363177;
			
			public const int fieldsetLabelTiraggio = 2131363178;
			
			public const int fieldsetProdottoAcqua1 = 2131363179;
			
			public const int fieldsetProdottoAcqua2 = 2131363180;
			
			public const int fill = 2131363181;
			
			public const int fill_horizontal = 2131363182;
			
			public const int fill_vertical = 2131363183;
			
			public const int filled = 2131363184;
			
			public const int filterBloccoFatturazione = 2131363185;
			
			public const int filterCantiereId = 2131363186;
			
			public const int filterDateMax = 2131363187;
			
			public const int filterDateMin = 2131363188;
			
			public const int filterFatturato = 2131363189;
			
			public const int filterMetodoPagamento = 2131363190;
			
			public const int filterOperatore = 2131363191;
			
			public const int filterSearchText = 2131363192;
			
			public const int filterSortFields = 2131363193;
			
			public const int filterStatoStampa = 2131363194;
			
			public const int filterTextSearchCaseSensitive = 2131363195;
			
			public const int filterTextSearchCaseSensitiveNo = 2131363196;
			
			public const int filterTextSearchCaseSensitiveSi = 2131363197;
			
			public const int filterTextSearchFields = 2131363198;
			
			public const int filterTextSearchType = 2131363199;
			
			public const int filterTipoPagamentoId = 2131363200;
			
			public const int filterTrasportoCausale = 2131363201;
			
			public const int fitCenter = 2131363202;
			
			public const int fitEnd = 2131363203;
			
			public const int fitStart = 2131363204;
			
			public const int fitToContents = 2131363205;
			
			public const int fitXY = 2131363206;
			
			public const int @fixed = 2131363207;
			
			public const int flip = 2131363208;
			
			public const int floating = 2131363209;
			
			public const int forever = 2131363210;
			
			public const int fragment_container_view_tag = 2131363211;
			
			public const int frost = 2131363212;
			
			public const int fullscreen_header = 2131363213;
			
			public const int FUNCTION = 2131361846;
			
			public const int getDirectionsActionImageView = 2131363214;
			
			public const int ghost_view = 2131363215;
			
			public const int ghost_view_holder = 2131363216;
			
			public const int gone = 2131363217;
			
			public const int graph = 2131363218;
			
			public const int graph_wrap = 2131363219;
			
			public const int group_divider = 2131363220;
			
			public const int grouping = 2131363221;
			
			public const int groups = 2131363222;
			
			public const int hdnIdAppuntamento = 2131363223;
			
			public const int hdnIdCliente = 2131363224;
			
			public const int hdnIdMacchina = 2131363225;
			
			public const int hdnTipoAppuntamento = 2131363226;
			
			public const int header_title = 2131363227;
			
			public const int hideable = 2131363228;
			
			public const int home = 2131363229;
			
			public const int homeAsUp = 2131363230;
			
			public const int honorRequest = 2131363231;
			
			public const int horizontal_only = 2131363232;
			
			public const int hybrid = 2131363233;
			
			public const int icon = 2131363234;
			
			public const int icon_frame = 2131363235;
			
			public const int icon_group = 2131363236;
			
			public const int icon_only = 2131363237;
			
			public const int IdCliente = 2131361847;
			
			public const int Idcalendario = 2131361848;
			
			public const int Idtime1 = 2131361849;
			
			public const int Idtime2 = 2131361850;
			
			public const int idComune = 2131363238;
			
			public const int ifRoom = 2131363239;
			
			public const int ignore = 2131363240;
			
			public const int ignoreRequest = 2131363241;
			
			public const int image = 2131363242;
			
			public const int ImageAggiornamento = 2131361851;
			
			public const int ImageApparecchi = 2131361852;
			
			public const int ImageArticoli = 2131361853;
			
			public const int ImageDeposito = 2131361854;
			
			public const int ImageProfilo = 2131361855;
			
			public const int ImageProfiloForn = 2131361856;
			
			public const int ImageRtc = 2131361857;
			
			public const int Imageaccessoweb = 2131361858;
			
			public const int Imageagenda = 2131361859;
			
			public const int Imageanagrafiche = 2131361860;
			
			public const int Imageassistenze = 2131361861;
			
			public const int Imageavvisi = 2131361862;
			
			public const int Imageinterventi = 2131361863;
			
			public const int Indirizzo = 2131361864;
			
			public const int META = 2131361865;
			
			public const int MittenteHorizontalLayout = 2131361866;
			
			public const int NO_DEBUG = 2131361867;
			
			public const int Nome = 2131361868;
			
			public const int SHIFT = 2131361869;
			
			public const int SHOW_ALL = 2131361870;
			
			public const int SHOW_PATH = 2131361871;
			
			public const int SHOW_PROGRESS = 2131361872;
			
			public const int SYM = 2131361873;
			
			public const int TOP_END = 2131361874;
			
			public const int TOP_START = 2131361875;
			
			public const int ViewerWeb = 2131361876;
			
			public const int imageView1 = 2131363244;
			
			public const int imageView2 = 2131363245;
			
			public const int imageView3 = 2131363246;
			
			public const int imageView = 2131363243;
			
			public const int imageViewCallCellulare = 2131363247;
			
			public const int imageViewCallCellulare2 = 2131363248;
			
			public const int imageViewCallTelefono = 2131363249;
			
			public const int imageViewCallTelefono2 = 2131363250;
			
			public const int imageViewData = 2131363251;
			
			public const int imageViewEmail = 2131363252;
			
			public const int imageViewMap = 2131363253;
			
			public const int imageViewOraFine = 2131363254;
			
			public const int imageViewOraInizio = 2131363255;
			
			public const int imageViewParcheggio = 2131363256;
			
			public const int imageViewSmsCellulare = 2131363257;
			
			public const int imageViewSmsCellulare2 = 2131363258;
			
			public const int imageViewSmsTelefono = 2131363259;
			
			public const int imageViewSmsTelefono2 = 2131363260;
			
			public const int imageViewTipoChiamata = 2131363261;
			
			public const int imageViewTipoIntervento = 2131363262;
			
			public const int imageViewWhatsAppCellulare = 2131363263;
			
			public const int imageViewWhatsAppCellulare2 = 2131363264;
			
			public const int imageViewWhatsAppTelefono = 2131363265;
			
			public const int imageViewWhatsAppTelefono2 = 2131363266;
			
			public const int imageViewZtl = 2131363267;
			
			public const int imgApriPannello = 2131363268;
			
			public const int imgAssistenza = 2131363269;
			
			public const int imgNuovo = 2131363270;
			
			public const int imgTipo = 2131363271;
			
			public const int immediateStop = 2131363272;
			
			public const int impiantoComuneMoreButton = 2131363273;
			
			public const int included = 2131363274;
			
			public const int indeterminate = 2131363275;
			
			public const int info = 2131363276;
			
			public const int inputGroupTipoControllo = 2131363277;
			
			public const int interventoMoreButton = 2131363278;
			
			public const int invisible = 2131363279;
			
			public const int inward = 2131363280;
			
			public const int is_pooling_container_tag = 2131363281;
			
			public const int italic = 2131363282;
			
			public const int item_touch_helper_previous_elevation = 2131363283;
			
			public const int jumpToEnd = 2131363284;
			
			public const int jumpToStart = 2131363285;
			
			public const int labelEmailErrors = 2131363286;
			
			public const int labelErrors = 2131363287;
			
			public const int labelInfoNumeroProtocollo = 2131363288;
			
			public const int labelInfos = 2131363289;
			
			public const int labelModelloStampa = 2131363290;
			
			public const int labelWarnings = 2131363291;
			
			public const int labeled = 2131363292;
			
			public const int layOutPrincipale = 2131363293;
			
			public const int layout = 2131363294;
			
			public const int layoutAnnotazione = 2131363295;
			
			public const int layoutCantiereIndirizzo = 2131363296;
			
			public const int layoutCausale = 2131363297;
			
			public const int layoutCellulare = 2131363298;
			
			public const int layoutCellulare2 = 2131363299;
			
			public const int layoutCitofono = 2131363300;
			
			public const int layoutEmail = 2131363301;
			
			public const int layoutNoteDiServizio = 2131363302;
			
			public const int layoutNoteTecnico = 2131363303;
			
			public const int layoutScalaPianoInterno = 2131363304;
			
			public const int layoutTelefono = 2131363305;
			
			public const int layoutTelefono2 = 2131363306;
			
			public const int layoutZona = 2131363307;
			
			public const int lblApparecchio = 2131363308;
			
			public const int linListaDDT = 2131363315;
			
			public const int ldl = 2131363309;
			
			public const int left = 2131363310;
			
			public const int leftSpacer = 2131363311;
			
			public const int leftToRight = 2131363312;
			
			public const int legacy = 2131363313;
			
			public const int light = 2131363314;
			
			public const int line1 = 2131363316;
			
			public const int line3 = 2131363317;
			
			public const int linear = 2131363318;
			
			public const int linearLayout1 = 2131363319;
			
			public const int linearLayout10 = 2131363320;
			
			public const int linearLayout11 = 2131363321;
			
			public const int linearLayout2 = 2131363322;
			
			public const int linearLayout25 = 2131363323;
			
			public const int linearLayout26 = 2131363324;
			
			public const int linearLayout3 = 2131363325;
			
			public const int linearLayout4 = 2131363326;
			
			public const int linearLayout5 = 2131363327;
			
			public const int linearLayout6 = 2131363328;
			
			public const int linearLayout7 = 2131363329;
			
			public const int linearLayout8 = 2131363330;
			
			public const int linearLayout9 = 2131363331;
			
			public const int listListaDDT = 2131363332;
			
			public const int listListaFatture = 2131363333;
			
			public const int listListaNote = 2131363334;
			
			public const int listListaPreventivi = 2131363335;
			
			public const int listListaRicevute = 2131363336;
			
			public const int listListaScadenze = 2131363337;
			
			public const int listListaWebAnaClienti = 2131363338;
			
			public const int listListaWebAnaFornitori = 2131363339;
			
			public const int listListaWebAnaFornitoriGas = 2131363340;
			
			public const int listListaWebAnaInstallatori = 2131363341;
			
			public const int listListaWebAppuntamenti = 2131363342;
			
			public const int listListaWebAssBollini = 2131363343;
			
			public const int listListaWebAssContratti = 2131363344;
			
			public const int listListaWebAssFGas = 2131363345;
			
			public const int listListaWebAssGaranzia = 2131363346;
			
			public const int listListaWebAssManutenzioni = 2131363347;
			
			public const int listListaWebInterventi = 2131363348;
			
			public const int listListaWebNotifiche = 2131363349;
			
			public const int listMode = 2131363350;
			
			public const int listView = 2131363351;
			
			public const int listViewApparecchi = 2131363352;
			
			public const int listViewAttachments = 2131363353;
			
			public const int listViewAvvisi = 2131363354;
			
			public const int listViewCheck = 2131363355;
			
			public const int listViewClientiWeb = 2131363356;
			
			public const int listViewDestinatari = 2131363357;
			
			public const int listViewInfoCliente = 2131363358;
			
			public const int listViewInterventi = 2131363359;
			
			public const int listViewLavorazioni = 2131363360;
			
			public const int listViewMessages = 2131363361;
			
			public const int listViewRTC1 = 2131363362;
			
			public const int listViewRTC2 = 2131363363;
			
			public const int listViewRicambi = 2131363364;
			
			public const int listViewRighi = 2131363365;
			
			public const int listViewSMS = 2131363366;
			
			public const int listViewSchedaCliente = 2131363367;
			
			public const int listViewTecnici = 2131363368;
			
			public const int list_item = 2131363369;
			
			public const int locale = 2131363370;
			
			public const int ltr = 2131363371;
			
			public const int lvMain = 2131363372;
			
			public const int m3_side_sheet = 2131363373;
			
			public const int m_Anagrafche = 2131363374;
			
			public const int m_Interventi = 2131363375;
			
			public const int m_agenda = 2131363376;
			
			public const int m_assistenze = 2131363377;
			
			public const int m_fatture = 2131363378;
			
			public const int m_home = 2131363379;
			
			public const int m_interventi = 2131363380;
			
			public const int m_preventivi = 2131363381;
			
			public const int macchinaIndirizzoLayout = 2131363382;
			
			public const int main_content = 2131363383;
			
			public const int marquee = 2131363384;
			
			public const int masked = 2131363385;
			
			public const int match_constraint = 2131363386;
			
			public const int match_parent = 2131363387;
			
			public const int material_clock_display = 2131363388;
			
			public const int material_clock_display_and_toggle = 2131363389;
			
			public const int material_clock_face = 2131363390;
			
			public const int material_clock_hand = 2131363391;
			
			public const int material_clock_level = 2131363392;
			
			public const int material_clock_period_am_button = 2131363393;
			
			public const int material_clock_period_pm_button = 2131363394;
			
			public const int material_clock_period_toggle = 2131363395;
			
			public const int material_hour_text_input = 2131363396;
			
			public const int material_hour_tv = 2131363397;
			
			public const int material_label = 2131363398;
			
			public const int material_minute_text_input = 2131363399;
			
			public const int material_minute_tv = 2131363400;
			
			public const int material_textinput_timepicker = 2131363401;
			
			public const int material_timepicker_cancel_button = 2131363402;
			
			public const int material_timepicker_container = 2131363403;
			
			public const int material_timepicker_mode_button = 2131363404;
			
			public const int material_timepicker_ok_button = 2131363405;
			
			public const int material_timepicker_view = 2131363406;
			
			public const int material_value_index = 2131363407;
			
			public const int matrix = 2131363408;
			
			public const int menuButton = 2131363409;
			
			public const int menu_Aggiornamento = 2131363410;
			
			public const int menu_Chiudi = 2131363411;
			
			public const int menu_Home = 2131363412;
			
			public const int menu_Indietro = 2131363413;
			
			public const int menu_Lg = 2131363414;
			
			public const int menu_Modifiche = 2131363415;
			
			public const int menu_aggiorna = 2131363416;
			
			public const int menu_back = 2131363417;
			
			public const int menu_save = 2131363418;
			
			public const int menu_share = 2131363419;
			
			public const int menu_sincronizza = 2131363420;
			
			public const int menu_web = 2131363421;
			
			public const int message = 2131363422;
			
			public const int messageIcon = 2131363423;
			
			public const int middle = 2131363424;
			
			public const int mini = 2131363425;
			
			public const int month_grid = 2131363426;
			
			public const int month_navigation_bar = 2131363427;
			
			public const int month_navigation_fragment_toggle = 2131363428;
			
			public const int month_navigation_next = 2131363429;
			
			public const int month_navigation_previous = 2131363430;
			
			public const int month_title = 2131363431;
			
			public const int motion_base = 2131363432;
			
			public const int mtrl_anchor_parent = 2131363433;
			
			public const int mtrl_calendar_day_selector_frame = 2131363434;
			
			public const int mtrl_calendar_days_of_week = 2131363435;
			
			public const int mtrl_calendar_frame = 2131363436;
			
			public const int mtrl_calendar_main_pane = 2131363437;
			
			public const int mtrl_calendar_months = 2131363438;
			
			public const int mtrl_calendar_selection_frame = 2131363439;
			
			public const int mtrl_calendar_text_input_frame = 2131363440;
			
			public const int mtrl_calendar_year_selector_frame = 2131363441;
			
			public const int mtrl_card_checked_layer_id = 2131363442;
			
			public const int mtrl_child_content_container = 2131363443;
			
			public const int mtrl_internal_children_alpha_tag = 2131363444;
			
			public const int mtrl_motion_snapshot_view = 2131363445;
			
			public const int mtrl_picker_fullscreen = 2131363446;
			
			public const int mtrl_picker_header = 2131363447;
			
			public const int mtrl_picker_header_selection_text = 2131363448;
			
			public const int mtrl_picker_header_title_and_selection = 2131363449;
			
			public const int mtrl_picker_header_toggle = 2131363450;
			
			public const int mtrl_picker_text_input_date = 2131363451;
			
			public const int mtrl_picker_text_input_range_end = 2131363452;
			
			public const int mtrl_picker_text_input_range_start = 2131363453;
			
			public const int mtrl_picker_title_text = 2131363454;
			
			public const int mtrl_view_tag_bottom_padding = 2131363455;
			
			public const int multiply = 2131363456;
			
			public const int nav_Avvisi = 2131363457;
			
			public const int nav_RTC = 2131363458;
			
			public const int nav_Scadenze = 2131363459;
			
			public const int nav_agenda = 2131363460;
			
			public const int nav_anagrafica = 2131363461;
			
			public const int nav_anagrafiche = 2131363462;
			
			public const int nav_archivi = 2131363463;
			
			public const int nav_assistenze = 2131363464;
			
			public const int nav_cantiere_giornate = 2131363465;
			
			public const int nav_clienti = 2131363466;
			
			public const int nav_configurazioni = 2131363467;
			
			public const int nav_contabilita = 2131363468;
			
			public const int nav_ddt = 2131363469;
			
			public const int nav_delete = 2131363470;
			
			public const int nav_documenti = 2131363471;
			
			public const int nav_fatturazione = 2131363472;
			
			public const int nav_fatture = 2131363473;
			
			public const int nav_home = 2131363474;
			
			public const int nav_interventi = 2131363475;
			
			public const int nav_magazzino = 2131363476;
			
			public const int nav_mappa = 2131363477;
			
			public const int nav_notifiche = 2131363478;
			
			public const int nav_online = 2131363479;
			
			public const int nav_preforma = 2131363480;
			
			public const int nav_preventivi = 2131363481;
			
			public const int nav_ricevute = 2131363482;
			
			public const int nav_send = 2131363483;
			
			public const int nav_setting = 2131363484;
			
			public const int nav_sincronizza = 2131363485;
			
			public const int nav_tabelle = 2131363486;
			
			public const int nav_view = 2131363487;
			
			public const int nav_viewconfigurazioni = 2131363488;
			
			public const int navigation_bar_item_active_indicator_view = 2131363489;
			
			public const int navigation_bar_item_icon_container = 2131363490;
			
			public const int navigation_bar_item_icon_view = 2131363491;
			
			public const int navigation_bar_item_labels_group = 2131363492;
			
			public const int navigation_bar_item_large_label_view = 2131363493;
			
			public const int navigation_bar_item_small_label_view = 2131363494;
			
			public const int navigation_header_container = 2131363495;
			
			public const int never = 2131363496;
			
			public const int neverCompleteToEnd = 2131363497;
			
			public const int neverCompleteToStart = 2131363498;
			
			public const int noScroll = 2131363499;
			
			public const int noState = 2131363500;
			
			public const int none = 2131363501;
			
			public const int normal = 2131363502;
			
			public const int north = 2131363503;
			
			public const int notificaBadge = 2131363504;
			
			public const int notificaBadgeAgendaMain = 2131363505;
			
			public const int notificaBadgeAvvisiMain = 2131363506;
			
			public const int notification_background = 2131363507;
			
			public const int notification_main_column = 2131363508;
			
			public const int notification_main_column_container = 2131363509;
			
			public const int nuovaDataScadenzaAnalisiClearButton = 2131363510;
			
			public const int nuovaDataScadenzaBollinoClearButton = 2131363511;
			
			public const int nuovaDataScadenzaContrattoClearButton = 2131363512;
			
			public const int nuovaDataScadenzaManutenzioneClearButton = 2131363513;
			
			public const int off = 2131363514;
			
			public const int offline = 2131363515;
			
			public const int on = 2131363516;
			
			public const int onInterceptTouchReturnSwipe = 2131363517;
			
			public const int outline = 2131363518;
			
			public const int outward = 2131363519;
			
			public const int overshoot = 2131363520;
			
			public const int packed = 2131363521;
			
			public const int parallax = 2131363522;
			
			public const int parent = 2131363523;
			
			public const int parentPanel = 2131363524;
			
			public const int parentRelative = 2131363525;
			
			public const int parent_matrix = 2131363526;
			
			public const int password_toggle = 2131363527;
			
			public const int path = 2131363528;
			
			public const int pathRelative = 2131363529;
			
			public const int peekHeight = 2131363530;
			
			public const int percent = 2131363531;
			
			public const int phoneHorizontalLayout = 2131363532;
			
			public const int phoneHorizontalLayout1 = 2131363533;
			
			public const int pin = 2131363534;
			
			public const int pnlCollassabile = 2131363535;
			
			public const int pooling_container_listener_holder_tag = 2131363536;
			
			public const int position = 2131363537;
			
			public const int postLayout = 2131363538;
			
			public const int preferences_detail = 2131363539;
			
			public const int preferences_header = 2131363540;
			
			public const int preferences_sliding_pane_layout = 2131363541;
			
			public const int pressed = 2131363542;
			
			public const int progressBarAggiorna = 2131363543;
			
			public const int progressBarAggiornaweb = 2131363544;
			
			public const int progressBarWeb = 2131363545;
			
			public const int progressBarlgWeb = 2131363546;
			
			public const int progress_circular = 2131363547;
			
			public const int progress_dialog_loader = 2131363548;
			
			public const int progress_dialog_message = 2131363549;
			
			public const int progress_horizontal = 2131363550;
			
			public const int radice = 2131363551;
			
			public const int radio = 2131363552;
			
			public const int ratio = 2131363553;
			
			public const int rectangles = 2131363554;
			
			public const int recyclerView = 2131363555;
			
			public const int recycler_view = 2131363556;
			
			public const int report_drawn = 2131363557;
			
			public const int responsabileComuneMoreButton = 2131363558;
			
			public const int reverseSawtooth = 2131363559;
			
			public const int right = 2131363560;
			
			public const int rightSpacer = 2131363561;
			
			public const int rightToLeft = 2131363562;
			
			public const int right_icon = 2131363563;
			
			public const int right_side = 2131363564;
			
			public const int rilevaPosizioneButton = 2131363565;
			
			public const int rloFAB = 2131363566;
			
			public const int rootView = 2131363567;
			
			public const int rounded = 2131363568;
			
			public const int rowCantiereIndirizzo = 2131363569;
			
			public const int rowCliente = 2131363570;
			
			public const int rowCodiceFiscale = 2131363571;
			
			public const int rowCodiceLotteria = 2131363572;
			
			public const int rowIndirizzo = 2131363573;
			
			public const int rowIntervento = 2131363574;
			
			public const int rowStampaAttiva = 2131363575;
			
			public const int row_index_key = 2131363576;
			
			public const int rtl = 2131363577;
			
			public const int satellite = 2131363578;
			
			public const int saveFab = 2131363579;
			
			public const int saveFabLayout = 2131363580;
			
			public const int save_non_transition_alpha = 2131363581;
			
			public const int save_overlay_view = 2131363582;
			
			public const int sawtooth = 2131363583;
			
			public const int scale = 2131363584;
			
			public const int screen = 2131363585;
			
			public const int scroll = 2131363586;
			
			public const int scrollIndicatorDown = 2131363587;
			
			public const int scrollIndicatorUp = 2131363588;
			
			public const int scrollView = 2131363589;
			
			public const int scrollView1 = 2131363590;
			
			public const int scrollable = 2131363591;
			
			public const int searchBarLayout = 2131363592;
			
			public const int search_badge = 2131363593;
			
			public const int search_bar = 2131363594;
			
			public const int search_bar_text_view = 2131363595;
			
			public const int search_button = 2131363596;
			
			public const int search_close_btn = 2131363597;
			
			public const int search_edit_frame = 2131363598;
			
			public const int search_go_btn = 2131363599;
			
			public const int search_mag_icon = 2131363600;
			
			public const int search_plate = 2131363601;
			
			public const int search_src_text = 2131363602;
			
			public const int search_view_background = 2131363603;
			
			public const int search_view_clear_button = 2131363604;
			
			public const int search_view_content_container = 2131363605;
			
			public const int search_view_divider = 2131363606;
			
			public const int search_view_dummy_toolbar = 2131363607;
			
			public const int search_view_edit_text = 2131363608;
			
			public const int search_view_header_container = 2131363609;
			
			public const int search_view_root = 2131363610;
			
			public const int search_view_scrim = 2131363611;
			
			public const int search_view_search_prefix = 2131363612;
			
			public const int search_view_status_bar_spacer = 2131363613;
			
			public const int search_view_toolbar = 2131363614;
			
			public const int search_view_toolbar_container = 2131363615;
			
			public const int search_voice_btn = 2131363616;
			
			public const int secondo = 2131363617;
			
			public const int seekbar = 2131363618;
			
			public const int seekbar_value = 2131363619;
			
			public const int select_dialog_listview = 2131363620;
			
			public const int selected = 2131363621;
			
			public const int selection_type = 2131363622;
			
			public const int sendFab = 2131363623;
			
			public const int sendFabLayout = 2131363624;
			
			public const int sharedValueSet = 2131363625;
			
			public const int sharedValueUnset = 2131363626;
			
			public const int shortcut = 2131363627;
			
			public const int showCustom = 2131363628;
			
			public const int showHome = 2131363629;
			
			public const int showTitle = 2131363630;
			
			public const int signaturePadView = 2131363631;
			
			public const int signatureView = 2131363632;
			
			public const int signature_canvas = 2131363633;
			
			public const int signature_line = 2131363634;
			
			public const int signature_prompt = 2131363635;
			
			public const int sin = 2131363636;
			
			public const int skipCollapsed = 2131363637;
			
			public const int skipped = 2131363638;
			
			public const int slide = 2131363639;
			
			public const int snackbar_action = 2131363640;
			
			public const int snackbar_text = 2131363641;
			
			public const int snap = 2131363642;
			
			public const int snapMargins = 2131363643;
			
			public const int south = 2131363644;
			
			public const int spacer = 2131363645;
			
			public const int special_effects_controller_view_tag = 2131363646;
			
			public const int spinner = 2131363647;
			
			public const int spline = 2131363648;
			
			public const int split_action_bar = 2131363649;
			
			public const int spread = 2131363650;
			
			public const int spread_inside = 2131363651;
			
			public const int spring = 2131363652;
			
			public const int square = 2131363653;
			
			public const int src_atop = 2131363654;
			
			public const int src_in = 2131363655;
			
			public const int src_over = 2131363656;
			
			public const int standard = 2131363657;
			
			public const int start = 2131363658;
			
			public const int startHorizontal = 2131363659;
			
			public const int startToEnd = 2131363660;
			
			public const int startVertical = 2131363661;
			
			public const int staticLayout = 2131363662;
			
			public const int staticPostLayout = 2131363663;
			
			public const int stop = 2131363664;
			
			public const int stretch = 2131363665;
			
			public const int submenuarrow = 2131363666;
			
			public const int submitFab = 2131363667;
			
			public const int submit_area = 2131363668;
			
			public const int supportScrollUp = 2131363669;
			
			public const int svCaselle = 2131363670;
			
			public const int switchWidget = 2131363671;
			
			public const int syncFab = 2131363672;
			
			public const int syncFabLayout = 2131363673;
			
			public const int tAnnotaAvviso = 2131363674;
			
			public const int tAnnotazioneAvviso = 2131363675;
			
			public const int tApparecchioAvviso = 2131363676;
			
			public const int tBAnnota = 2131363677;
			
			public const int tCausaleAvviso = 2131363678;
			
			public const int tCellulare = 2131363679;
			
			public const int tCodiceFiscale = 2131363680;
			
			public const int tComune = 2131363681;
			
			public const int tEmail = 2131363682;
			
			public const int tId = 2131363683;
			
			public const int tIndirizzo = 2131363684;
			
			public const int tIndirizzo2 = 2131363685;
			
			public const int tInterno = 2131363686;
			
			public const int tPIva = 2131363687;
			
			public const int tPartitaIva = 2131363688;
			
			public const int tPiano = 2131363689;
			
			public const int tRag_soc = 2131363690;
			
			public const int tScadenzaAvviso = 2131363691;
			
			public const int tScala = 2131363692;
			
			public const int tTelefono = 2131363693;
			
			public const int tabContainerNestedScrollView = 2131363694;
			
			public const int tabLayout = 2131363695;
			
			public const int tabMode = 2131363696;
			
			public const int tab_apparecchio = 2131363697;
			
			public const int tab_attachments = 2131363698;
			
			public const int tab_checklist = 2131363699;
			
			public const int tab_conclusioni = 2131363700;
			
			public const int tab_consumi = 2131363701;
			
			public const int tab_controlli = 2131363702;
			
			public const int tab_controlli_apparecchio = 2131363703;
			
			public const int tab_controlli_luogo_installazione = 2131363704;
			
			public const int tab_controlli_prodotti_combustione = 2131363705;
			
			public const int tab_dati_generali = 2131363706;
			
			public const int tab_documentazione = 2131363707;
			
			public const int tab_firme = 2131363708;
			
			public const int tab_impianto = 2131363709;
			
			public const int tab_intervento = 2131363710;
			
			public const int tab_lavorazioni = 2131363711;
			
			public const int tab_message = 2131363712;
			
			public const int tab_misurazini = 2131363713;
			
			public const int tab_misurazioni = 2131363714;
			
			public const int tab_rapporto = 2131363715;
			
			public const int tab_responsabile = 2131363716;
			
			public const int tab_ricambi = 2131363717;
			
			public const int tab_righi = 2131363718;
			
			public const int tab_tecnici = 2131363719;
			
			public const int tab_termoreg_contab = 2131363720;
			
			public const int tab_trattamento_acqua = 2131363721;
			
			public const int tag_accessibility_actions = 2131363722;
			
			public const int tag_accessibility_clickable_spans = 2131363723;
			
			public const int tag_accessibility_heading = 2131363724;
			
			public const int tag_accessibility_pane_title = 2131363725;
			
			public const int tag_on_apply_window_listener = 2131363726;
			
			public const int tag_on_receive_content_listener = 2131363727;
			
			public const int tag_on_receive_content_mime_types = 2131363728;
			
			public const int tag_screen_reader_focusable = 2131363729;
			
			public const int tag_state_description = 2131363730;
			
			public const int tag_transition_group = 2131363731;
			
			public const int tag_unhandled_key_event_manager = 2131363732;
			
			public const int tag_unhandled_key_listeners = 2131363733;
			
			public const int tag_window_insets_animation_callback = 2131363734;
			
			public const int tchiuso = 2131363735;
			
			public const int tcitofono = 2131363736;
			
			public const int tcodFis = 2131363737;
			
			public const int telefonoActionImageView = 2131363738;
			
			public const int terrain = 2131363739;
			
			public const int text = 2131363740;
			
			public const int text2 = 2131363741;
			
			public const int textEnd = 2131363742;
			
			public const int textSpacerNoButtons = 2131363743;
			
			public const int textSpacerNoTitle = 2131363744;
			
			public const int textStart = 2131363745;
			
			public const int textTop = 2131363746;
			
			public const int textView = 2131363747;
			
			public const int textView1 = 2131363748;
			
			public const int textView11 = 2131363749;
			
			public const int textView2 = 2131363750;
			
			public const int textView3 = 2131363751;
			
			public const int textView4 = 2131363752;
			
			public const int textView5 = 2131363753;
			
			public const int textViewAnnotazioni = 2131363754;
			
			public const int textViewMessaggio = 2131363755;
			
			public const int textViewTECNICO = 2131363756;
			
			public const int textViewTELEFONO = 2131363757;
			
			public const int text_input_end_icon = 2131363758;
			
			public const int text_input_error_icon = 2131363759;
			
			public const int text_input_start_icon = 2131363760;
			
			public const int textinput_counter = 2131363761;
			
			public const int textinput_error = 2131363762;
			
			public const int textinput_helper_text = 2131363763;
			
			public const int textinput_placeholder = 2131363764;
			
			public const int textinput_prefix_text = 2131363765;
			
			public const int textinput_suffix_text = 2131363766;
			
			public const int time = 2131363767;
			
			public const int tipoMacchinaImageView = 2131363768;
			
			public const int title = 2131363769;
			
			public const int titleDivider = 2131363770;
			
			public const int titleDividerNoCustom = 2131363771;
			
			public const int titleTemplate = 2131363772;
			
			public const int title_template = 2131363773;
			
			public const int toggle = 2131363774;
			
			public const int toolbar = 2131363775;
			
			public const int toolbarconfigurazioni = 2131363776;
			
			public const int top = 2131363777;
			
			public const int topPanel = 2131363778;
			
			public const int topToBottom = 2131363779;
			
			public const int touch_outside = 2131363780;
			
			public const int transitionToEnd = 2131363781;
			
			public const int transitionToStart = 2131363782;
			
			public const int transition_current_scene = 2131363783;
			
			public const int transition_layout_save = 2131363784;
			
			public const int transition_position = 2131363785;
			
			public const int transition_scene_layoutid_cache = 2131363786;
			
			public const int transition_transform = 2131363787;
			
			public const int triangle = 2131363788;
			
			public const int txt = 2131363789;
			
			public const int txt1 = 2131363790;
			
			public const int txt2 = 2131363791;
			
			public const int txt3 = 2131363792;
			
			public const int txt4 = 2131363793;
			
			public const int txt5 = 2131363794;
			
			public const int txt6 = 2131363795;
			
			public const int txt7 = 2131363796;
			
			public const int txtAggiornamento = 2131363797;
			
			public const int txtAnnotaAvviso = 2131363798;
			
			public const int txtAnnotazioneAvviso = 2131363799;
			
			public const int txtAnnotazioneListaWebNotifiche = 2131363800;
			
			public const int txtApparecchio = 2131363801;
			
			public const int txtApparecchioAssBollini = 2131363802;
			
			public const int txtApparecchioListaWebInterventi = 2131363803;
			
			public const int txtArticolo = 2131363804;
			
			public const int txtArticoloLista = 2131363805;
			
			public const int txtBollinoAssBollini = 2131363806;
			
			public const int txtCausaleAppuntamentoWeb = 2131363807;
			
			public const int txtCausaleAvviso = 2131363808;
			
			public const int txtCellulare = 2131363809;
			
			public const int txtCercaWeb = 2131363810;
			
			public const int txtChiuso = 2131363811;
			
			public const int txtCitofono = 2131363812;
			
			public const int txtCliente = 2131363813;
			
			public const int txtClienteAssBollini = 2131363814;
			
			public const int txtClienteAssContratti = 2131363815;
			
			public const int txtClienteAssFGas = 2131363816;
			
			public const int txtClienteAssGaranzia = 2131363817;
			
			public const int txtClienteAssManutenzione = 2131363818;
			
			public const int txtClienteDDT = 2131363819;
			
			public const int txtClienteFattura = 2131363820;
			
			public const int txtClienteListaWebInterventi = 2131363821;
			
			public const int txtClienteNota = 2131363822;
			
			public const int txtClientePreventivo = 2131363823;
			
			public const int txtClienteRicevuta = 2131363824;
			
			public const int txtClienteScadenza = 2131363825;
			
			public const int txtCodFis = 2131363826;
			
			public const int txtCodice = 2131363827;
			
			public const int txtCognome = 2131363828;
			
			public const int txtCompensoAssContratti = 2131363829;
			
			public const int txtComune = 2131363830;
			
			public const int txtComuneApparecchio = 2131363831;
			
			public const int txtComuneAssBollini = 2131363832;
			
			public const int txtComuneAssContratti = 2131363833;
			
			public const int txtComuneAssFGas = 2131363834;
			
			public const int txtComuneAssGaranzia = 2131363835;
			
			public const int txtComuneAssManutenzione = 2131363836;
			
			public const int txtComuneCliente = 2131363837;
			
			public const int txtComuneListaWebInterventi = 2131363838;
			
			public const int txtContatti = 2131363839;
			
			public const int txtData = 2131363840;
			
			public const int txtDataBollAssBollini = 2131363841;
			
			public const int txtDataContAssContratti = 2131363842;
			
			public const int txtDataDDTLista = 2131363843;
			
			public const int txtDataFattura = 2131363844;
			
			public const int txtDataFatturaLista = 2131363845;
			
			public const int txtDataInterv = 2131363846;
			
			public const int txtDataIntervento = 2131363847;
			
			public const int txtDataListaWebInterventi = 2131363848;
			
			public const int txtDataListaWebNotifiche = 2131363849;
			
			public const int txtDataNotaLista = 2131363850;
			
			public const int txtDataPreventivoLista = 2131363851;
			
			public const int txtDataRicevutaLista = 2131363852;
			
			public const int txtDataScadAnalisi = 2131363853;
			
			public const int txtDataScadManu = 2131363854;
			
			public const int txtDataScadenzaListaWebNotifiche = 2131363855;
			
			public const int txtDatalistasms = 2131363856;
			
			public const int txtDenominazioneAssFGas = 2131363857;
			
			public const int txtDesZona = 2131363858;
			
			public const int txtDescrizioneArticolo = 2131363859;
			
			public const int txtDescrizioneArticoloLista = 2131363860;
			
			public const int txtDettagli = 2131363861;
			
			public const int txtEmail = 2131363862;
			
			public const int txtFGasFGas = 2131363863;
			
			public const int txtFattPrev = 2131363864;
			
			public const int txtImportoFattura = 2131363865;
			
			public const int txtImportoFatturaLista = 2131363866;
			
			public const int txtImportoIntervento = 2131363867;
			
			public const int txtImportoNotaLista = 2131363868;
			
			public const int txtImportoPreventivoLista = 2131363869;
			
			public const int txtImportoRicevutaLista = 2131363870;
			
			public const int txtIndUbicazione = 2131363871;
			
			public const int txtIndirizzo = 2131363872;
			
			public const int txtIndirizzoAppuntamentoWeb = 2131363873;
			
			public const int txtIndirizzoAssBollini = 2131363874;
			
			public const int txtIndirizzoAssContratti = 2131363875;
			
			public const int txtIndirizzoAssGaranzia = 2131363876;
			
			public const int txtIndirizzoAssManutenzione = 2131363877;
			
			public const int txtIndirizzoCliente = 2131363878;
			
			public const int txtInterno = 2131363879;
			
			public const int txtLabelBacharac = 2131363880;
			
			public const int txtLabelBollino = 2131363881;
			
			public const int txtLabelCO = 2131363882;
			
			public const int txtLabelData = 2131363883;
			
			public const int txtLabelDitta = 2131363884;
			
			public const int txtLabelDominio = 2131363885;
			
			public const int txtLabelIntervento = 2131363886;
			
			public const int txtLabelRenConPotNom = 2131363887;
			
			public const int txtLabelRenConPotNom1 = 2131363888;
			
			public const int txtLabelTemp_Mandata = 2131363889;
			
			public const int txtLabelco2 = 2131363890;
			
			public const int txtLabeldaOra = 2131363891;
			
			public const int txtLabelo2 = 2131363892;
			
			public const int txtLabelosservazioni = 2131363893;
			
			public const int txtLabelpIva = 2131363894;
			
			public const int txtLabelprescrizioni = 2131363895;
			
			public const int txtLabelraccomandazioni = 2131363896;
			
			public const int txtLabeltempabiente = 2131363897;
			
			public const int txtListaDDTCerca = 2131363898;
			
			public const int txtListaFattureCerca = 2131363899;
			
			public const int txtListaNoteCerca = 2131363900;
			
			public const int txtListaPreventiviCerca = 2131363901;
			
			public const int txtListaRicevuteCerca = 2131363902;
			
			public const int txtListaScadenzeCerca = 2131363903;
			
			public const int txtListaWebAppuntamentiCerca = 2131363904;
			
			public const int txtListaWebInterventiCerca = 2131363905;
			
			public const int txtListaWebNotificheCerca = 2131363906;
			
			public const int txtLocaleInstallazione = 2131363907;
			
			public const int txtMaccAssFGas = 2131363908;
			
			public const int txtMaccAssGaranzia = 2131363909;
			
			public const int txtMaccAssManutenzione = 2131363910;
			
			public const int txtMenuAssistenze = 2131363911;
			
			public const int txtMenuSelezionato = 2131363912;
			
			public const int txtMenuagenda = 2131363913;
			
			public const int txtMenufatture = 2131363914;
			
			public const int txtMenuinterventi = 2131363915;
			
			public const int txtMenupreventivi = 2131363916;
			
			public const int txtMeseAvviso = 2131363917;
			
			public const int txtMeseWeb = 2131363918;
			
			public const int txtMittenteAvviso = 2131363919;
			
			public const int txtMotivoChiamata = 2131363920;
			
			public const int txtNome = 2131363921;
			
			public const int txtNomeCliente = 2131363922;
			
			public const int txtNomeLista = 2131363923;
			
			public const int txtNomimativoAppuntamentoWeb = 2131363924;
			
			public const int txtNotificaListaWebNotifiche = 2131363925;
			
			public const int txtNumDDTLista = 2131363926;
			
			public const int txtNumFattura = 2131363927;
			
			public const int txtNumFatturaLista = 2131363928;
			
			public const int txtNumIntervento = 2131363929;
			
			public const int txtNumNotaLista = 2131363930;
			
			public const int txtNumPreventivoLista = 2131363931;
			
			public const int txtNumRicevutaLista = 2131363932;
			
			public const int txtNumero = 2131363933;
			
			public const int txtNumeroListaWebInterventi = 2131363934;
			
			public const int txtNuovoAppAOra = 2131363935;
			
			public const int txtNuovoAppAnnotazioni = 2131363936;
			
			public const int txtNuovoAppApparecchio = 2131363937;
			
			public const int txtNuovoAppCausale = 2131363938;
			
			public const int txtNuovoAppCliente = 2131363939;
			
			public const int txtNuovoAppDaOra = 2131363940;
			
			public const int txtNuovoAppData = 2131363941;
			
			public const int txtNuovoAppDataQuando = 2131363942;
			
			public const int txtNuovoAppIndirizzo = 2131363943;
			
			public const int txtNuovoAppTecnico = 2131363944;
			
			public const int txtNuovoAppTelefono = 2131363945;
			
			public const int txtNuovoAvvTecnico = 2131363946;
			
			public const int txtNuovoTestoMessaggio = 2131363947;
			
			public const int txtOraData = 2131363948;
			
			public const int txtOraListaWebInterventi = 2131363949;
			
			public const int txtPIva = 2131363950;
			
			public const int txtPagato = 2131363951;
			
			public const int txtPiano = 2131363952;
			
			public const int txtPrezzoVenditaLista = 2131363953;
			
			public const int txtQtPrezzo = 2131363954;
			
			public const int txtQtPrezzolista = 2131363955;
			
			public const int txtQtlista = 2131363956;
			
			public const int txtRag_soc = 2131363957;
			
			public const int txtRagioneSociale = 2131363958;
			
			public const int txtRecapiti = 2131363959;
			
			public const int txtResponsabile = 2131363960;
			
			public const int txtResponsabileAssBollini = 2131363961;
			
			public const int txtResponsabileAssFGas = 2131363962;
			
			public const int txtSaldoContabile = 2131363963;
			
			public const int txtSaldoInterventi = 2131363964;
			
			public const int txtScAnaAssGaranzia = 2131363965;
			
			public const int txtScAnaAssManutenzione = 2131363966;
			
			public const int txtScBolAssBollini = 2131363967;
			
			public const int txtScConAssContratti = 2131363968;
			
			public const int txtScDataFattura = 2131363969;
			
			public const int txtScDataIncasso = 2131363970;
			
			public const int txtScDataScadenza = 2131363971;
			
			public const int txtScImportoFattura = 2131363972;
			
			public const int txtScImportoScadenza = 2131363973;
			
			public const int txtScManAssFGas = 2131363974;
			
			public const int txtScManAssGaranzia = 2131363975;
			
			public const int txtScManAssManutenzione = 2131363976;
			
			public const int txtScNumFattura = 2131363977;
			
			public const int txtScTipo = 2131363978;
			
			public const int txtScadenzaManutenzione = 2131363979;
			
			public const int txtScala = 2131363980;
			
			public const int txtStatoIntervento = 2131363981;
			
			public const int txtTecnico = 2131363982;
			
			public const int txtTecnicoListaWebNotifiche = 2131363983;
			
			public const int txtTecnicoWeb = 2131363984;
			
			public const int txtTelefono = 2131363985;
			
			public const int txtTelefonoresponsabile = 2131363986;
			
			public const int txtTipoAssGaranzia = 2131363987;
			
			public const int txtTipoAssManutenzione = 2131363988;
			
			public const int txtTipoGruppo = 2131363989;
			
			public const int txtTipoManutenzioneAssBollini = 2131363990;
			
			public const int txtVersione = 2131363991;
			
			public const int txtWebAnaClientiCerca = 2131363992;
			
			public const int txtWebAnaDocumentiClientiCerca = 2131363993;
			
			public const int txtWebAnaDocumentiFornitoriCerca = 2131363994;
			
			public const int txtWebAnaFornitoriCerca = 2131363995;
			
			public const int txtWebAnaFornitoriGasCerca = 2131363996;
			
			public const int txtWebAnaIndirizzo = 2131363997;
			
			public const int txtWebAnaIndirizzoFornitore = 2131363998;
			
			public const int txtWebAnaIndirizzoFornitoreGas = 2131363999;
			
			public const int txtWebAnaIndirizzoInstallatore = 2131364000;
			
			public const int txtWebAnaInstallatoriCerca = 2131364001;
			
			public const int txtWebAnaNomeCliente = 2131364002;
			
			public const int txtWebAnaNomeFornitore = 2131364003;
			
			public const int txtWebAnaNomeFornitoreGas = 2131364004;
			
			public const int txtWebAnaNomeInstallatore = 2131364005;
			
			public const int txtWebAssBolliniCerca = 2131364006;
			
			public const int txtWebAssContrattiCerca = 2131364007;
			
			public const int txtWebAssFGasCerca = 2131364008;
			
			public const int txtWebAssGaranziaCerca = 2131364009;
			
			public const int txtWebAssManutenzioniCerca = 2131364010;
			
			public const int txtaOraWeb = 2131364011;
			
			public const int txtannoAvviso = 2131364012;
			
			public const int txtannoWeb = 2131364013;
			
			public const int txtapparecchio = 2131364014;
			
			public const int txtcamioncino = 2131364015;
			
			public const int txtdaOraWeb = 2131364016;
			
			public const int txtdata1 = 2131364017;
			
			public const int txtdata2 = 2131364018;
			
			public const int txtgiornoAvviso = 2131364019;
			
			public const int txtgiornoWeb = 2131364020;
			
			public const int txtidArticoloLista = 2131364021;
			
			public const int txtidLista = 2131364022;
			
			public const int txtidintervento = 2131364023;
			
			public const int txtlabelPassword = 2131364024;
			
			public const int txtlabelUser = 2131364025;
			
			public const int txtmenu1 = 2131364026;
			
			public const int txtmenu2 = 2131364027;
			
			public const int txtmenu3 = 2131364028;
			
			public const int txtmenu4 = 2131364029;
			
			public const int txtmenu5 = 2131364030;
			
			public const int txtmenu6 = 2131364031;
			
			public const int txtmenu9 = 2131364032;
			
			public const int txtscadenzaBollino = 2131364033;
			
			public const int txtscadenzaanalisi = 2131364034;
			
			public const int txtscala = 2131364035;
			
			public const int txtscalaApp = 2131364036;
			
			public const int txttrasmissione = 2131364037;
			
			public const int @unchecked = 2131364038;
			
			public const int uniform = 2131364039;
			
			public const int unlabeled = 2131364040;
			
			public const int up = 2131364041;
			
			public const int useLogo = 2131364042;
			
			public const int usoGeneratoreAltroDescrizioneLayout = 2131364043;
			
			public const int vPIva = 2131364044;
			
			public const int validationStatoStampa = 2131364045;
			
			public const int validationSummaryAcquaProdotto1AltriAusili = 2131364046;
			
			public const int validationSummaryAcquaProdotto2Consumo = 2131364047;
			
			public const int validationSummaryAliquotaIva = 2131364048;
			
			public const int validationSummaryAnalisiCombustione = 2131364049;
			
			public const int validationSummaryAnniCadenzaAnalisi = 2131364050;
			
			public const int validationSummaryAnniCadenzaBollino = 2131364051;
			
			public const int validationSummaryAnniCadenzaContratto = 2131364052;
			
			public const int validationSummaryAnniCadenzaManutenzione = 2131364053;
			
			public const int validationSummaryAnniGaranzia = 2131364054;
			
			public const int validationSummaryAnnotazioni = 2131364055;
			
			public const int validationSummaryAperto = 2131364056;
			
			public const int validationSummaryAppaltoImpianto = 2131364057;
			
			public const int validationSummaryApparecchioDataInstallazione = 2131364058;
			
			public const int validationSummaryApparecchioDataScadenzaAnalisi = 2131364059;
			
			public const int validationSummaryApparecchioDataScadenzaBollino = 2131364060;
			
			public const int validationSummaryApparecchioDataScadenzaContratto = 2131364061;
			
			public const int validationSummaryApparecchioDataScadenzaManutenzione = 2131364062;
			
			public const int validationSummaryApparecchioInstallatoreId = 2131364063;
			
			public const int validationSummaryApparecchioLocaleInstallazione = 2131364064;
			
			public const int validationSummaryApparecchioMarcaId = 2131364065;
			
			public const int validationSummaryApparecchioMatricola = 2131364066;
			
			public const int validationSummaryApparecchioModello = 2131364067;
			
			public const int validationSummaryApparecchioNumeroApparecchio = 2131364068;
			
			public const int validationSummaryB1_1 = 2131364069;
			
			public const int validationSummaryB1_2 = 2131364070;
			
			public const int validationSummaryB1_3 = 2131364071;
			
			public const int validationSummaryB1_4 = 2131364072;
			
			public const int validationSummaryB2_1 = 2131364073;
			
			public const int validationSummaryB2_2 = 2131364074;
			
			public const int validationSummaryB2_3 = 2131364075;
			
			public const int validationSummaryB2_4 = 2131364076;
			
			public const int validationSummaryB3_1 = 2131364077;
			
			public const int validationSummaryB3_2 = 2131364078;
			
			public const int validationSummaryB3_3 = 2131364079;
			
			public const int validationSummaryB3_4 = 2131364080;
			
			public const int validationSummaryB3_5 = 2131364081;
			
			public const int validationSummaryB3_6 = 2131364082;
			
			public const int validationSummaryB4_1 = 2131364083;
			
			public const int validationSummaryB4_2 = 2131364084;
			
			public const int validationSummaryB4_3 = 2131364085;
			
			public const int validationSummaryB4_4 = 2131364086;
			
			public const int validationSummaryB5_1 = 2131364087;
			
			public const int validationSummaryB5_10 = 2131364088;
			
			public const int validationSummaryB5_11 = 2131364089;
			
			public const int validationSummaryB5_12 = 2131364090;
			
			public const int validationSummaryB5_13 = 2131364091;
			
			public const int validationSummaryB5_2 = 2131364092;
			
			public const int validationSummaryB5_3 = 2131364093;
			
			public const int validationSummaryB5_4 = 2131364094;
			
			public const int validationSummaryB5_5 = 2131364095;
			
			public const int validationSummaryB5_6 = 2131364096;
			
			public const int validationSummaryB5_7 = 2131364097;
			
			public const int validationSummaryB5_8 = 2131364098;
			
			public const int validationSummaryB5_9 = 2131364099;
			
			public const int validationSummaryB6_1 = 2131364100;
			
			public const int validationSummaryB6_2 = 2131364101;
			
			public const int validationSummaryB6_3 = 2131364102;
			
			public const int validationSummaryB6_4 = 2131364103;
			
			public const int validationSummaryB6_5 = 2131364104;
			
			public const int validationSummaryB7 = 2131364105;
			
			public const int validationSummaryBacharach = 2131364106;
			
			public const int validationSummaryBloccoFatturazione = 2131364107;
			
			public const int validationSummaryBollino = 2131364108;
			
			public const int validationSummaryCOFumiSecchiSenzaAria = 2131364109;
			
			public const int validationSummaryCantiere = 2131364110;
			
			public const int validationSummaryCap = 2131364111;
			
			public const int validationSummaryCellulare = 2131364112;
			
			public const int validationSummaryCitofono = 2131364113;
			
			public const int validationSummaryCliente = 2131364114;
			
			public const int validationSummaryClienteId = 2131364115;
			
			public const int validationSummaryCo2 = 2131364116;
			
			public const int validationSummaryCoFumiSecchi = 2131364117;
			
			public const int validationSummaryCodice = 2131364118;
			
			public const int validationSummaryCodiceArticolo = 2131364119;
			
			public const int validationSummaryCodiceDestinatarioSdi = 2131364120;
			
			public const int validationSummaryCodiceFiscale = 2131364121;
			
			public const int validationSummaryCodiceIvaId = 2131364122;
			
			public const int validationSummaryCodiceLotteria = 2131364123;
			
			public const int validationSummaryCombustibileFiammaDiretta = 2131364124;
			
			public const int validationSummaryCombustibileMotoreEndotermico = 2131364125;
			
			public const int validationSummaryCommittente = 2131364126;
			
			public const int validationSummaryComune = 2131364127;
			
			public const int validationSummaryComunicazione = 2131364128;
			
			public const int validationSummaryComunicazione2 = 2131364129;
			
			public const int validationSummaryConsumoAcquaReintegroBiennio1AnnoInizio = 2131364130;
			
			public const int validationSummaryConsumoAcquaReintegroBiennio1AnnoInizio2 = 2131364131;
			
			public const int validationSummaryConsumoAcquaReintegroBiennio1Consumo = 2131364132;
			
			public const int validationSummaryConsumoAcquaReintegroBiennio1LetturaFinale = 2131364133;
			
			public const int validationSummaryConsumoAcquaReintegroBiennio1LetturaIniziale = 2131364134;
			
			public const int validationSummaryConsumoAcquaReintegroBiennio2AnnoFine = 2131364135;
			
			public const int validationSummaryConsumoAcquaReintegroBiennio2AnnoInizio = 2131364136;
			
			public const int validationSummaryConsumoAcquaReintegroBiennio2Consumo = 2131364137;
			
			public const int validationSummaryConsumoAcquaReintegroBiennio2LetturaFinale = 2131364138;
			
			public const int validationSummaryConsumoAcquaReintegroBiennio2LetturaIniziale = 2131364139;
			
			public const int validationSummaryConsumoCombustibileBiennio1Acquisti = 2131364140;
			
			public const int validationSummaryConsumoCombustibileBiennio1AnnoFine = 2131364141;
			
			public const int validationSummaryConsumoCombustibileBiennio1AnnoInizio = 2131364142;
			
			public const int validationSummaryConsumoCombustibileBiennio1Combustibile = 2131364143;
			
			public const int validationSummaryConsumoCombustibileBiennio1Consumo = 2131364144;
			
			public const int validationSummaryConsumoCombustibileBiennio1LetturaFinal = 2131364145;
			
			public const int validationSummaryConsumoCombustibileBiennio1LetturaIniziale = 2131364146;
			
			public const int validationSummaryConsumoCombustibileBiennio1UnitaDiMisura = 2131364147;
			
			public const int validationSummaryConsumoCombustibileBiennio2Acquisti = 2131364148;
			
			public const int validationSummaryConsumoCombustibileBiennio2AnnoFine = 2131364149;
			
			public const int validationSummaryConsumoCombustibileBiennio2AnnoInizio = 2131364150;
			
			public const int validationSummaryConsumoCombustibileBiennio2Combustibile = 2131364151;
			
			public const int validationSummaryConsumoCombustibileBiennio2Consumo = 2131364152;
			
			public const int validationSummaryConsumoCombustibileBiennio2LetturaFinale = 2131364153;
			
			public const int validationSummaryConsumoCombustibileBiennio2LetturaIniziale = 2131364154;
			
			public const int validationSummaryConsumoCombustibileBiennio2UnitaDiMisura = 2131364155;
			
			public const int validationSummaryConsumoElettricitaBiennio1AnnoFine = 2131364156;
			
			public const int validationSummaryConsumoElettricitaBiennio1AnnoInizio = 2131364157;
			
			public const int validationSummaryConsumoElettricitaBiennio1Consumo = 2131364158;
			
			public const int validationSummaryConsumoElettricitaBiennio1LetturaFinale = 2131364159;
			
			public const int validationSummaryConsumoElettricitaBiennio1LetturaIniziale = 2131364160;
			
			public const int validationSummaryConsumoElettricitaBiennio2AnnoFine = 2131364161;
			
			public const int validationSummaryConsumoElettricitaBiennio2AnnoInizio = 2131364162;
			
			public const int validationSummaryConsumoElettricitaBiennio2Consumo = 2131364163;
			
			public const int validationSummaryConsumoElettricitaBiennio2LetturaFinale = 2131364164;
			
			public const int validationSummaryConsumoElettricitaBiennio2LetturaIniziale = 2131364165;
			
			public const int validationSummaryConsumoProdottoTrattamentoAcquaBiennio1 = 2131364166;
			
			public const int validationSummaryConsumoProdottoTrattamentoAcquaBiennio1AnnoFine = 2131364167;
			
			public const int validationSummaryConsumoProdottoTrattamentoAcquaBiennio1AnnoInizio = 2131364168;
			
			public const int validationSummaryConsumoProdottoTrattamentoAcquaBiennio1CircuitoAcs = 2131364169;
			
			public const int validationSummaryConsumoProdottoTrattamentoAcquaBiennio1CircuitoImpiantoTermico = 2131364170;
			
			public const int validationSummaryConsumoProdottoTrattamentoAcquaBiennio1Consumo = 2131364171;
			
			public const int validationSummaryConsumoProdottoTrattamentoAcquaBiennio1UnitaDiMisura = 2131364172;
			
			public const int validationSummaryConsumoProdottoTrattamentoAcquaBiennio2 = 2131364173;
			
			public const int validationSummaryConsumoProdottoTrattamentoAcquaBiennio2AltriAusili = 2131364174;
			
			public const int validationSummaryConsumoProdottoTrattamentoAcquaBiennio2AnnoFine = 2131364175;
			
			public const int validationSummaryConsumoProdottoTrattamentoAcquaBiennio2AnnoInizio = 2131364176;
			
			public const int validationSummaryConsumoProdottoTrattamentoAcquaBiennio2CircuitoImpiantoTermico = 2131364177;
			
			public const int validationSummaryConsumoProdottoTrattamentoAcquaBiennio2UnitaDiMisura = 2131364178;
			
			public const int validationSummaryData = 2131364179;
			
			public const int validationSummaryDataAnalisi0 = 2131364180;
			
			public const int validationSummaryDataAnalisi1 = 2131364181;
			
			public const int validationSummaryDataAnalisi2 = 2131364182;
			
			public const int validationSummaryDataAnalisi3 = 2131364183;
			
			public const int validationSummaryDataApplicazioneBollino = 2131364184;
			
			public const int validationSummaryDataControllo = 2131364185;
			
			public const int validationSummaryDataDismissione = 2131364186;
			
			public const int validationSummaryDataFineLavori = 2131364187;
			
			public const int validationSummaryDataInizioLavori = 2131364188;
			
			public const int validationSummaryDataManutenzione = 2131364189;
			
			public const int validationSummaryDataManutenzione0 = 2131364190;
			
			public const int validationSummaryDataManutenzione1 = 2131364191;
			
			public const int validationSummaryDataManutenzione2 = 2131364192;
			
			public const int validationSummaryDataManutenzione3 = 2131364193;
			
			public const int validationSummaryDataManutenzione4 = 2131364194;
			
			public const int validationSummaryDataPrimaAccensione = 2131364195;
			
			public const int validationSummaryDataProssimoControllo = 2131364196;
			
			public const int validationSummaryDataSanatoria = 2131364197;
			
			public const int validationSummaryDataScadenza = 2131364198;
			
			public const int validationSummaryDataScadenzaBollino = 2131364199;
			
			public const int validationSummaryDataTaratura = 2131364200;
			
			public const int validationSummaryDataTrasmissioneRapportoEnte = 2131364201;
			
			public const int validationSummaryDepressioneCanaleFumo = 2131364202;
			
			public const int validationSummaryDescrizione = 2131364203;
			
			public const int validationSummaryDestinazineUso = 2131364204;
			
			public const int validationSummaryDestinazione = 2131364205;
			
			public const int validationSummaryDittaManutentrice = 2131364206;
			
			public const int validationSummaryDocumentoFatturato = 2131364207;
			
			public const int validationSummaryDurezzaAcqua = 2131364208;
			
			public const int validationSummaryEmail = 2131364209;
			
			public const int validationSummaryEmailAccountId = 2131364210;
			
			public const int validationSummaryFirmaCliente = 2131364211;
			
			public const int validationSummaryFirmaTecnico = 2131364212;
			
			public const int validationSummaryFornituraPer = 2131364213;
			
			public const int validationSummaryFunzionamentoImpianto = 2131364214;
			
			public const int validationSummaryIdCantiere = 2131364215;
			
			public const int validationSummaryIdCantiereOffline = 2131364216;
			
			public const int validationSummaryImpiantoCodiceCatasto = 2131364217;
			
			public const int validationSummaryImpiantoComuneId = 2131364218;
			
			public const int validationSummaryImpiantoDatiCatastaliFoglio = 2131364219;
			
			public const int validationSummaryImpiantoDatiCatastaliParticella = 2131364220;
			
			public const int validationSummaryImpiantoDatiCatastaliSezione = 2131364221;
			
			public const int validationSummaryImpiantoDatiCatastaliSubalterno = 2131364222;
			
			public const int validationSummaryImpiantoIndirizzo = 2131364223;
			
			public const int validationSummaryImpiantoInterno = 2131364224;
			
			public const int validationSummaryImpiantoLatitudine = 2131364225;
			
			public const int validationSummaryImpiantoLongitudine = 2131364226;
			
			public const int validationSummaryImpiantoNumeroCivico = 2131364227;
			
			public const int validationSummaryImpiantoPalazzo = 2131364228;
			
			public const int validationSummaryImpiantoPdr = 2131364229;
			
			public const int validationSummaryImpiantoPiano = 2131364230;
			
			public const int validationSummaryImpiantoPod = 2131364231;
			
			public const int validationSummaryImpiantoPotenzaTermicaMassima = 2131364232;
			
			public const int validationSummaryImpiantoPuoFunzionare = 2131364233;
			
			public const int validationSummaryImpiantoScala = 2131364234;
			
			public const int validationSummaryImpiantoTarga = 2131364235;
			
			public const int validationSummaryImportoLavori = 2131364236;
			
			public const int validationSummaryImportoLavoriExtra = 2131364237;
			
			public const int validationSummaryImportoOnereEnte = 2131364238;
			
			public const int validationSummaryIndirizzo = 2131364239;
			
			public const int validationSummaryIndirizzoKm = 2131364240;
			
			public const int validationSummaryInternaEsterna = 2131364241;
			
			public const int validationSummaryInterno = 2131364242;
			
			public const int validationSummaryInterventoId = 2131364243;
			
			public const int validationSummaryKgGas = 2131364244;
			
			public const int validationSummaryKit = 2131364245;
			
			public const int validationSummaryLavoriEffettuati = 2131364246;
			
			public const int validationSummaryManutenzione = 2131364247;
			
			public const int validationSummaryMarca = 2131364248;
			
			public const int validationSummaryMesiValidita = 2131364249;
			
			public const int validationSummaryMessage = 2131364250;
			
			public const int validationSummaryMetodoPagamento = 2131364251;
			
			public const int validationSummaryMezzoId = 2131364252;
			
			public const int validationSummaryModalitaEvacuazioneFumi = 2131364253;
			
			public const int validationSummaryModello = 2131364254;
			
			public const int validationSummaryModelloPerIso = 2131364255;
			
			public const int validationSummaryModuloTermico = 2131364256;
			
			public const int validationSummaryNomeCantiere = 2131364257;
			
			public const int validationSummaryNote = 2131364258;
			
			public const int validationSummaryNox = 2131364259;
			
			public const int validationSummaryNumeroAzzeramento = 2131364260;
			
			public const int validationSummaryNumeroCircuito = 2131364261;
			
			public const int validationSummaryNumeroCivico = 2131364262;
			
			public const int validationSummaryNumeroCommessa = 2131364263;
			
			public const int validationSummaryNumeroDocumento = 2131364264;
			
			public const int validationSummaryNumeroProtocollo = 2131364265;
			
			public const int validationSummaryNuovaDataScadenzaAnalisi = 2131364266;
			
			public const int validationSummaryNuovaDataScadenzaBollino = 2131364267;
			
			public const int validationSummaryNuovaDataScadenzaContratto = 2131364268;
			
			public const int validationSummaryNuovaDataScadenzaManutenzione = 2131364269;
			
			public const int validationSummaryO2 = 2131364270;
			
			public const int validationSummaryOperatore = 2131364271;
			
			public const int validationSummaryOpereDaEseguire = 2131364272;
			
			public const int validationSummaryOra = 2131364273;
			
			public const int validationSummaryOraFine = 2131364274;
			
			public const int validationSummaryOraFineControllo = 2131364275;
			
			public const int validationSummaryOraInizio = 2131364276;
			
			public const int validationSummaryOraInizioControllo = 2131364277;
			
			public const int validationSummaryOreLavorate1 = 2131364278;
			
			public const int validationSummaryOsservazioni = 2131364279;
			
			public const int validationSummaryParcheggioDifficile = 2131364280;
			
			public const int validationSummaryParticolatoPrimario = 2131364281;
			
			public const int validationSummaryPartitaIva = 2131364282;
			
			public const int validationSummaryPdr = 2131364283;
			
			public const int validationSummaryPec = 2131364284;
			
			public const int validationSummaryPercentualeSconto = 2131364285;
			
			public const int validationSummaryPiano = 2131364286;
			
			public const int validationSummaryPod = 2131364287;
			
			public const int validationSummaryPortataCombustibile = 2131364288;
			
			public const int validationSummaryPortataFluidoPrimario = 2131364289;
			
			public const int validationSummaryPossibiliInterventi1 = 2131364290;
			
			public const int validationSummaryPossibiliInterventi2 = 2131364291;
			
			public const int validationSummaryPossibiliInterventi3 = 2131364292;
			
			public const int validationSummaryPossibiliInterventi4 = 2131364293;
			
			public const int validationSummaryPotenzaAssorbita = 2131364294;
			
			public const int validationSummaryPotenzaFirgNomInRaffrescamento = 2131364295;
			
			public const int validationSummaryPotenzaTermica = 2131364296;
			
			public const int validationSummaryPotenzaTermicaNomInRiscaldamento = 2131364297;
			
			public const int validationSummaryPrescrizioni = 2131364298;
			
			public const int validationSummaryPrezzo = 2131364299;
			
			public const int validationSummaryPrezzoIvaInclusa = 2131364300;
			
			public const int validationSummaryPrezzoScontato = 2131364301;
			
			public const int validationSummaryPrezzoScontatoIvaInclusa = 2131364302;
			
			public const int validationSummaryPrezzoVenditaIvaCompresa = 2131364303;
			
			public const int validationSummaryPrezzoVenditaNetto = 2131364304;
			
			public const int validationSummaryProdottoTrattamentoAcquaBiennio2CircuitoAcs = 2131364305;
			
			public const int validationSummaryProvincia = 2131364306;
			
			public const int validationSummaryQuantita = 2131364307;
			
			public const int validationSummaryRaccomandazioni = 2131364308;
			
			public const int validationSummaryRagioneSociale = 2131364309;
			
			public const int validationSummaryRapportoDiDisattivazione = 2131364310;
			
			public const int validationSummaryRecipients = 2131364311;
			
			public const int validationSummaryRendimentoCombustibile = 2131364312;
			
			public const int validationSummaryRendimentoMinimoDiLegge = 2131364313;
			
			public const int validationSummaryReparto = 2131364314;
			
			public const int validationSummaryResponsabileCodiceFiscale = 2131364315;
			
			public const int validationSummaryResponsabileCognome = 2131364316;
			
			public const int validationSummaryResponsabileComuneId = 2131364317;
			
			public const int validationSummaryResponsabileIndirizzo = 2131364318;
			
			public const int validationSummaryResponsabileNome = 2131364319;
			
			public const int validationSummaryResponsabileNumeroCivico = 2131364320;
			
			public const int validationSummaryResponsabilePartitaIva = 2131364321;
			
			public const int validationSummaryResponsabileRagioneSociale = 2131364322;
			
			public const int validationSummaryResponsabileTelefono = 2131364323;
			
			public const int validationSummaryResponsabileTitoloResponsabilita = 2131364324;
			
			public const int validationSummaryRipartenza = 2131364325;
			
			public const int validationSummaryRispettoIndiceBacharach = 2131364326;
			
			public const int validationSummaryRispettoLimiteCOFumiSecchi = 2131364327;
			
			public const int validationSummaryRispettoRendimentoMinimo = 2131364328;
			
			public const int validationSummaryScala = 2131364329;
			
			public const int validationSummaryScaricoCondenseIdoneo = 2131364330;
			
			public const int validationSummarySeriale = 2131364331;
			
			public const int validationSummarySottoraffrescamento = 2131364332;
			
			public const int validationSummaryStampaAttivata = 2131364333;
			
			public const int validationSummaryStato = 2131364334;
			
			public const int validationSummaryStatoStampa = 2131364335;
			
			public const int validationSummarySubject = 2131364336;
			
			public const int validationSummarySurriscaldamento = 2131364337;
			
			public const int validationSummaryTecnico = 2131364338;
			
			public const int validationSummaryTelefono = 2131364339;
			
			public const int validationSummaryTemperaturaAmbiente = 2131364340;
			
			public const int validationSummaryTemperaturaBulbo = 2131364341;
			
			public const int validationSummaryTemperaturaCondensazione = 2131364342;
			
			public const int validationSummaryTemperaturaEsterna = 2131364343;
			
			public const int validationSummaryTemperaturaEvaporazione = 2131364344;
			
			public const int validationSummaryTemperaturaFumi = 2131364345;
			
			public const int validationSummaryTemperaturaIngressoEstInterm = 2131364346;
			
			public const int validationSummaryTemperaturaIngressoLatoEst = 2131364347;
			
			public const int validationSummaryTemperaturaIngressoLatoUtente = 2131364348;
			
			public const int validationSummaryTemperaturaIngressoMacchina = 2131364349;
			
			public const int validationSummaryTemperaturaMandataPrimario = 2131364350;
			
			public const int validationSummaryTemperaturaMandataSecondario = 2131364351;
			
			public const int validationSummaryTemperaturaRitornoPrimario = 2131364352;
			
			public const int validationSummaryTemperaturaRitornoSecondario = 2131364353;
			
			public const int validationSummaryTemperaturaUscitaEstInterm = 2131364354;
			
			public const int validationSummaryTemperaturaUscitaFluido = 2131364355;
			
			public const int validationSummaryTemperaturaUscitaLatoEst = 2131364356;
			
			public const int validationSummaryTemperaturaUscitaLatoUtente = 2131364357;
			
			public const int validationSummaryTemperaturaUscitaMacchina = 2131364358;
			
			public const int validationSummaryTermoregAltriSistemiTermoregolazione = 2131364359;
			
			public const int validationSummaryTermoregCorrettoFunzionamentoSistemi = 2131364360;
			
			public const int validationSummaryTermoregTipoContabilizzazione = 2131364361;
			
			public const int validationSummaryTermoregTipoDistribuzione = 2131364362;
			
			public const int validationSummaryTermoregUnitaImmobiliariContabilizzateS = 2131364363;
			
			public const int validationSummaryTermoregValvoleTermostatichePresenti = 2131364364;
			
			public const int validationSummaryTipoAttrezzatura = 2131364365;
			
			public const int validationSummaryTipoFrigoACicloDiCompressioneConMotoreElettrico = 2131364366;
			
			public const int validationSummaryTipoFrigoACicloDiCompressioneConMotoreEndotermico = 2131364367;
			
			public const int validationSummaryTipoFrigoAdAssorbimentoAFiammaDiretta = 2131364368;
			
			public const int validationSummaryTipoOnere = 2131364369;
			
			public const int validationSummaryTipoPagamentoId = 2131364370;
			
			public const int validationSummaryTotale = 2131364371;
			
			public const int validationSummaryTotaleCircuiti = 2131364372;
			
			public const int validationSummaryTotaleImponibile = 2131364373;
			
			public const int validationSummaryTotaleIva = 2131364374;
			
			public const int validationSummaryTotaleIvaInclusa = 2131364375;
			
			public const int validationSummaryTramessoRapportoEnte = 2131364376;
			
			public const int validationSummaryTrattDurezzaAcquaAcs = 2131364377;
			
			public const int validationSummaryTrattDurezzaAcquaAcsAddolcimento = 2131364378;
			
			public const int validationSummaryTrattDurezzaAcquaAcsCondizChimico = 2131364379;
			
			public const int validationSummaryTrattDurezzaAcquaAcsFiltrazione = 2131364380;
			
			public const int validationSummaryTrattamentoAcquaRaffrescamento = 2131364381;
			
			public const int validationSummaryTrattamentoAcquaRaffrescamentoAddolcimento = 2131364382;
			
			public const int validationSummaryTrattamentoAcquaRaffrescamentoCondizChimico = 2131364383;
			
			public const int validationSummaryTrattamentoAcquaRaffrescamentoFiltrazione = 2131364384;
			
			public const int validationSummaryTrattamentoAcquaRiscaldamento = 2131364385;
			
			public const int validationSummaryTrattamentoAcquaRiscaldamentoAddolcimento = 2131364386;
			
			public const int validationSummaryTrattamentoAcquaRiscaldamentoCondizChimico = 2131364387;
			
			public const int validationSummaryTrattamentoAcquaRiscaldamentoFiltrazione = 2131364388;
			
			public const int validationSummaryUnitaDiMisura = 2131364389;
			
			public const int validationSummaryUnitaDiMisuraPortataCombustibile = 2131364390;
			
			public const int validationSummaryUsoGeneratoreAltro = 2131364391;
			
			public const int validationSummaryUsoGeneratoreAltroDescrizione = 2131364392;
			
			public const int validationSummaryUsoGeneratoreClimatizzazioneEstiva = 2131364393;
			
			public const int validationSummaryUsoGeneratoreClimatizzazioneInvernale = 2131364394;
			
			public const int validationSummaryUsoGeneratoreProduzioneAcs = 2131364395;
			
			public const int validationSummaryVerificheFabricanteEsitoPositivo = 2131364396;
			
			public const int validationSummaryZtl = 2131364397;
			
			public const int vcodFis = 2131364398;
			
			public const int vertical_only = 2131364399;
			
			public const int view_offset_helper = 2131364400;
			
			public const int view_transition = 2131364401;
			
			public const int view_tree_lifecycle_owner = 2131364402;
			
			public const int view_tree_on_back_pressed_dispatcher_owner = 2131364403;
			
			public const int view_tree_saved_state_registry_owner = 2131364404;
			
			public const int view_tree_view_model_store_owner = 2131364405;
			
			public const int visible = 2131364406;
			
			public const int visible_removing_fragment_view_tag = 2131364407;
			
			public const int webView = 2131364408;
			
			public const int webView1 = 2131364409;
			
			public const int webViewBrowser = 2131364410;
			
			public const int west = 2131364411;
			
			public const int wide = 2131364412;
			
			public const int with_icon = 2131364414;
			
			public const int withText = 2131364413;
			
			public const int withinBounds = 2131364415;
			
			public const int wrap = 2131364416;
			
			public const int wrap_content = 2131364417;
			
			public const int wrap_content_constrained = 2131364418;
			
			public const int wvArchivioPdf = 2131364419;
			
			public const int wvArchivioPdfFornitori = 2131364420;
			
			public const int wvLGWeb = 2131364421;
			
			public const int x_left = 2131364422;
			
			public const int x_right = 2131364423;
		}
	}
}
#pragma warning restore 1591
