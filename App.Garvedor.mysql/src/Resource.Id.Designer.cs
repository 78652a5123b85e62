#pragma warning disable 1591

namespace App.Garvedor.mysql {
	
	
	/// <summary>Wrapper class for Resources.</summary>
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
			
			public const int ActionSelectArticolo = 2131364424;
			
			public const int ActionSelectVocePredefinita = 2131364425;
			
			public const int ActivityClienteAppuntamentoDetailsCallCellulareImageView = 2131364426;
			
			public const int ActivityClienteAppuntamentoDetailsCallTelefonoImageView = 2131364427;
			
			public const int ActivityClienteAppuntamentoDetailsCellulareField = 2131364428;
			
			public const int ActivityClienteAppuntamentoDetailsCellulareLayout = 2131364429;
			
			public const int ActivityClienteAppuntamentoDetailsComuneField = 2131364430;
			
			public const int ActivityClienteAppuntamentoDetailsEmailField = 2131364431;
			
			public const int ActivityClienteAppuntamentoDetailsEmailImageView = 2131364432;
			
			public const int ActivityClienteAppuntamentoDetailsEmailLayout = 2131364433;
			
			public const int ActivityClienteAppuntamentoDetailsIndirizzoField = 2131364434;
			
			public const int ActivityClienteAppuntamentoDetailsMapImageView = 2131364435;
			
			public const int ActivityClienteAppuntamentoDetailsModificaButton = 2131364436;
			
			public const int ActivityClienteAppuntamentoDetailsModificatoField = 2131364437;
			
			public const int ActivityClienteAppuntamentoDetailsNonSincronizzatoField = 2131364438;
			
			public const int ActivityClienteAppuntamentoDetailsRagioneSocialeField = 2131364439;
			
			public const int ActivityClienteAppuntamentoDetailsSincronizzatoField = 2131364440;
			
			public const int ActivityClienteAppuntamentoDetailsSmsCellulareImageView = 2131364441;
			
			public const int ActivityClienteAppuntamentoDetailsSmsTelefonoImageView = 2131364442;
			
			public const int ActivityClienteAppuntamentoDetailsTelefonoField = 2131364443;
			
			public const int ActivityClienteAppuntamentoDetailsTelefonoLayout = 2131364444;
			
			public const int ActivityClienteAppuntamentoDetailsWhatsAppCellulareImageView = 2131364445;
			
			public const int ActivityClienteAppuntamentoDetailsWhatsAppTelefonoImageView = 2131364446;
			
			public const int ActivityClienteCellulareImmettiFormField = 2131364447;
			
			public const int ActivityClienteCitofonoformField = 2131364448;
			
			public const int ActivityClienteEmailImmettiFormField = 2131364449;
			
			public const int ActivityClienteFormCapField = 2131364450;
			
			public const int ActivityClienteFormCivicoField = 2131364451;
			
			public const int ActivityClienteFormCodiceDestinatarioSdiField = 2131364452;
			
			public const int ActivityClienteFormCodiceFiscaleField = 2131364453;
			
			public const int ActivityClienteFormComuneField = 2131364454;
			
			public const int ActivityClienteFormIndirizzoParcheggioDifficileField = 2131364455;
			
			public const int ActivityClienteFormIndirizzoParcheggioDifficileNoRadioButton = 2131364456;
			
			public const int ActivityClienteFormIndirizzoParcheggioDifficileYesRadioButton = 2131364457;
			
			public const int ActivityClienteFormIndirizzoZtlField = 2131364458;
			
			public const int ActivityClienteFormIndirizzoZtlNoRadioButton = 2131364459;
			
			public const int ActivityClienteFormIndirizzoZtlYesRadioButton = 2131364460;
			
			public const int ActivityClienteFormIndirkmField = 2131364461;
			
			public const int ActivityClienteFormPartitaIvaField = 2131364462;
			
			public const int ActivityClienteFormProvinciaField = 2131364463;
			
			public const int ActivityClienteFormRagioneSocialeField = 2131364464;
			
			public const int ActivityClienteFormViaField = 2131364465;
			
			public const int ActivityClienteInternoFormField = 2131364466;
			
			public const int ActivityClientePecFormField = 2131364467;
			
			public const int ActivityClientePianoformField = 2131364468;
			
			public const int ActivityClienteScalaformField = 2131364469;
			
			public const int ActivityClienteTelefonoImmettiFormField = 2131364470;
			
			public const int Btnfisso = 2131364471;
			
			public const int ButtonPopupMenu = 2131364472;
			
			public const int ButtonSearchArticolo = 2131364473;
			
			public const int CantiereGiornataCostoDipendente_FieldData = 2131364474;
			
			public const int CantiereGiornataCostoDipendente_FieldFine = 2131364475;
			
			public const int CantiereGiornataCostoDipendente_FieldInizio = 2131364476;
			
			public const int CantiereGiornataCostoDipendente_FieldOreLavorate = 2131364477;
			
			public const int CantiereGiornataCostoDipendente_FieldTecnico = 2131364478;
			
			public const int CantiereNotaDettaglio_ButtonSearchArticolo = 2131364479;
			
			public const int CantiereNotaDettaglio_Codice_Field = 2131364480;
			
			public const int CantiereNotaDettaglio_Descrizione_Field = 2131364481;
			
			public const int CantiereNotaDettaglio_Quantita_Field = 2131364482;
			
			public const int CantiereNotaDettaglio_UnitaDiMisura_Field = 2131364483;
			
			public const int ClienteRagioneSociale = 2131364484;
			
			public const int DdlMacchine = 2131364485;
			
			public const int DdlTipoAppuntamento = 2131364486;
			
			public const int FieldAliquotaIva = 2131364487;
			
			public const int FieldDescrizione = 2131364488;
			
			public const int FieldGiorno = 2131364489;
			
			public const int FieldPrezzo = 2131364490;
			
			public const int FieldPrezzoIvaInclusa = 2131364491;
			
			public const int FieldQuantita = 2131364492;
			
			public const int FieldRepartoId = 2131364493;
			
			public const int FieldTotaleImponibile = 2131364494;
			
			public const int FieldTotaleIva = 2131364495;
			
			public const int FieldTotaleIvaInclusa = 2131364496;
			
			public const int FormRctBiomassaApparecchioFieldset2TiraggioLabel_ = 2131364497;
			
			public const int FormRctBiomassaApparecchioFieldset2Tiraggio_ = 2131364498;
			
			public const int FormRctBiomassaApparecchioFieldset3TipologiaCannaFumariaLabel_ = 2131364499;
			
			public const int FormRctBiomassaApparecchioFieldset3TipologiaCannaFumaria_ = 2131364500;
			
			public const int FormRctBiomassaApparecchioFieldset4GeneratoreDiCalore_ = 2131364501;
			
			public const int FormRctBiomassaApparecchioFieldsetBruciatoreLabel_ = 2131364502;
			
			public const int FormRctBiomassaApparecchioFieldsetBruciatore_ = 2131364503;
			
			public const int FormRctBiomassaFie25AriaComburenteRbDaEsterno_ = 2131364504;
			
			public const int FormRctBiomassaFie25AriaComburenteRbDaLocaleInstallazione_ = 2131364505;
			
			public const int FormRctBiomassaFie25AriaComburenteRg_ = 2131364506;
			
			public const int FormRctBiomassaFie25B1_1RbNo_ = 2131364507;
			
			public const int FormRctBiomassaFie25B1_1RbVuoto_ = 2131364508;
			
			public const int FormRctBiomassaFie25B1_1RbYes_ = 2131364509;
			
			public const int FormRctBiomassaFie25B1_1Rg_ = 2131364510;
			
			public const int FormRctBiomassaFie25B1_2RbNo_ = 2131364511;
			
			public const int FormRctBiomassaFie25B1_2RbVuoto_ = 2131364512;
			
			public const int FormRctBiomassaFie25B1_2RbYes_ = 2131364513;
			
			public const int FormRctBiomassaFie25B1_2Rg_ = 2131364514;
			
			public const int FormRctBiomassaFie25B1_3RbNo_ = 2131364515;
			
			public const int FormRctBiomassaFie25B1_3RbVuoto_ = 2131364516;
			
			public const int FormRctBiomassaFie25B1_3RbYes_ = 2131364517;
			
			public const int FormRctBiomassaFie25B1_3Rg_ = 2131364518;
			
			public const int FormRctBiomassaFie25B1_4RbNo_ = 2131364519;
			
			public const int FormRctBiomassaFie25B1_4RbVuoto_ = 2131364520;
			
			public const int FormRctBiomassaFie25B1_4RbYes_ = 2131364521;
			
			public const int FormRctBiomassaFie25B1_4Rg_ = 2131364522;
			
			public const int FormRctBiomassaFie25B2_1RbNa_ = 2131364523;
			
			public const int FormRctBiomassaFie25B2_1RbNo_ = 2131364524;
			
			public const int FormRctBiomassaFie25B2_1RbVuoto_ = 2131364525;
			
			public const int FormRctBiomassaFie25B2_1RbYes_ = 2131364526;
			
			public const int FormRctBiomassaFie25B2_1Rg_ = 2131364527;
			
			public const int FormRctBiomassaFie25B2_2RbNa_ = 2131364528;
			
			public const int FormRctBiomassaFie25B2_2RbNo_ = 2131364529;
			
			public const int FormRctBiomassaFie25B2_2RbVuoto_ = 2131364530;
			
			public const int FormRctBiomassaFie25B2_2RbYes_ = 2131364531;
			
			public const int FormRctBiomassaFie25B2_2Rg_ = 2131364532;
			
			public const int FormRctBiomassaFie25B2_3RbNa_ = 2131364533;
			
			public const int FormRctBiomassaFie25B2_3RbNo_ = 2131364534;
			
			public const int FormRctBiomassaFie25B2_3RbVuoto_ = 2131364535;
			
			public const int FormRctBiomassaFie25B2_3RbYes_ = 2131364536;
			
			public const int FormRctBiomassaFie25B2_3Rg_ = 2131364537;
			
			public const int FormRctBiomassaFie25B2_4RbNa_ = 2131364538;
			
			public const int FormRctBiomassaFie25B2_4RbNo_ = 2131364539;
			
			public const int FormRctBiomassaFie25B2_4RbVuoto_ = 2131364540;
			
			public const int FormRctBiomassaFie25B2_4RbYes_ = 2131364541;
			
			public const int FormRctBiomassaFie25B2_4Rg_ = 2131364542;
			
			public const int FormRctBiomassaFie25B3_2RbNa_ = 2131364543;
			
			public const int FormRctBiomassaFie25B3_2RbNo_ = 2131364544;
			
			public const int FormRctBiomassaFie25B3_2RbVuoto_ = 2131364545;
			
			public const int FormRctBiomassaFie25B3_2RbYes_ = 2131364546;
			
			public const int FormRctBiomassaFie25B3_2Rg_ = 2131364547;
			
			public const int FormRctBiomassaFie25B5_3RbNa_ = 2131364548;
			
			public const int FormRctBiomassaFie25B5_3RbNo_ = 2131364549;
			
			public const int FormRctBiomassaFie25B5_3RbVuoto_ = 2131364550;
			
			public const int FormRctBiomassaFie25B5_3RbYes_ = 2131364551;
			
			public const int FormRctBiomassaFie25B5_3Rg_ = 2131364552;
			
			public const int FormRctBiomassaFie25B5_4RbNa_ = 2131364553;
			
			public const int FormRctBiomassaFie25B5_4RbNo_ = 2131364554;
			
			public const int FormRctBiomassaFie25B5_4RbVuoto_ = 2131364555;
			
			public const int FormRctBiomassaFie25B5_4RbYes_ = 2131364556;
			
			public const int FormRctBiomassaFie25B5_4Rg_ = 2131364557;
			
			public const int FormRctBiomassaFie25B5_5RbNa_ = 2131364558;
			
			public const int FormRctBiomassaFie25B5_5RbNo_ = 2131364559;
			
			public const int FormRctBiomassaFie25B5_5RbVuoto_ = 2131364560;
			
			public const int FormRctBiomassaFie25B5_5RbYes_ = 2131364561;
			
			public const int FormRctBiomassaFie25B5_5Rg_ = 2131364562;
			
			public const int FormRctBiomassaFie25B5_6RbNa_ = 2131364563;
			
			public const int FormRctBiomassaFie25B5_6RbNo_ = 2131364564;
			
			public const int FormRctBiomassaFie25B5_6RbVuoto_ = 2131364565;
			
			public const int FormRctBiomassaFie25B5_6RbYes_ = 2131364566;
			
			public const int FormRctBiomassaFie25B5_6Rg_ = 2131364567;
			
			public const int FormRctBiomassaFie25B5_7RbNa_ = 2131364568;
			
			public const int FormRctBiomassaFie25B5_7RbNo_ = 2131364569;
			
			public const int FormRctBiomassaFie25B5_7RbVuoto_ = 2131364570;
			
			public const int FormRctBiomassaFie25B5_7RbYes_ = 2131364571;
			
			public const int FormRctBiomassaFie25B5_7Rg_ = 2131364572;
			
			public const int FormRctBiomassaFie25B5_9RbNa_ = 2131364573;
			
			public const int FormRctBiomassaFie25B5_9RbNo_ = 2131364574;
			
			public const int FormRctBiomassaFie25B5_9RbVuoto_ = 2131364575;
			
			public const int FormRctBiomassaFie25B5_9RbYes_ = 2131364576;
			
			public const int FormRctBiomassaFie25B5_9Rg_ = 2131364577;
			
			public const int FormRctBiomassaFie25B6_1RbNa_ = 2131364578;
			
			public const int FormRctBiomassaFie25B6_1RbNo_ = 2131364579;
			
			public const int FormRctBiomassaFie25B6_1RbVuoto_ = 2131364580;
			
			public const int FormRctBiomassaFie25B6_1RbYes_ = 2131364581;
			
			public const int FormRctBiomassaFie25B6_1Rg_ = 2131364582;
			
			public const int FormRctBiomassaFie25B6_3RbNa_ = 2131364583;
			
			public const int FormRctBiomassaFie25B6_3RbNo_ = 2131364584;
			
			public const int FormRctBiomassaFie25B6_3RbVuoto_ = 2131364585;
			
			public const int FormRctBiomassaFie25B6_3RbYes_ = 2131364586;
			
			public const int FormRctBiomassaFie25B6_3Rg_ = 2131364587;
			
			public const int FormRctBiomassaFie25B6_4RbNa_ = 2131364588;
			
			public const int FormRctBiomassaFie25B6_4RbNo_ = 2131364589;
			
			public const int FormRctBiomassaFie25B6_4RbVuoto_ = 2131364590;
			
			public const int FormRctBiomassaFie25B6_4RbYes_ = 2131364591;
			
			public const int FormRctBiomassaFie25B6_4Rg_ = 2131364592;
			
			public const int FormRctBiomassaFie25CO2_ = 2131364593;
			
			public const int FormRctBiomassaFie25COFumiSecchiSenzaAria_ = 2131364594;
			
			public const int FormRctBiomassaFie25CaricamentoCombustibileRbAutomaticoManuale_ = 2131364595;
			
			public const int FormRctBiomassaFie25CaricamentoCombustibileRbAutomatico_ = 2131364596;
			
			public const int FormRctBiomassaFie25CaricamentoCombustibileRbManuale_ = 2131364597;
			
			public const int FormRctBiomassaFie25CaricamentoCombustibileRg_ = 2131364598;
			
			public const int FormRctBiomassaFie25Combustibile_ = 2131364599;
			
			public const int FormRctBiomassaFie25ConsumoCombustibile_ = 2131364600;
			
			public const int FormRctBiomassaFie25ControlloAriaComburenteRbAutomatico_ = 2131364601;
			
			public const int FormRctBiomassaFie25ControlloAriaComburenteRbManuale_ = 2131364602;
			
			public const int FormRctBiomassaFie25ControlloAriaComburenteRbSemiautomatico_ = 2131364603;
			
			public const int FormRctBiomassaFie25ControlloAriaComburenteRg_ = 2131364604;
			
			public const int FormRctBiomassaFie25FornitoreCombustibile_ = 2131364605;
			
			public const int FormRctBiomassaFie25GruppoTermicoTipo_ = 2131364606;
			
			public const int FormRctBiomassaFie25MarcaturaCeeRbNo_ = 2131364607;
			
			public const int FormRctBiomassaFie25MarcaturaCeeRbSi_ = 2131364608;
			
			public const int FormRctBiomassaFie25MarcaturaCeeRg_ = 2131364609;
			
			public const int FormRctBiomassaFie25ModuloTermico_ = 2131364610;
			
			public const int FormRctBiomassaFie25NOx_ = 2131364611;
			
			public const int FormRctBiomassaFie25O2_ = 2131364612;
			
			public const int FormRctBiomassaFie25ParticolatoPrimario_ = 2131364613;
			
			public const int FormRctBiomassaFie25PlaccaCaminoRbNo_ = 2131364614;
			
			public const int FormRctBiomassaFie25PlaccaCaminoRbSi_ = 2131364615;
			
			public const int FormRctBiomassaFie25PlaccaCaminoRg_ = 2131364616;
			
			public const int FormRctBiomassaFie25PotenzaTermicaFocolare_ = 2131364617;
			
			public const int FormRctBiomassaFie25PotenzaTermicaUtile_ = 2131364618;
			
			public const int FormRctBiomassaFie25RendimentoCombustibile_ = 2131364619;
			
			public const int FormRctBiomassaFie25RendimentoCombustioneMinimoLegge_ = 2131364620;
			
			public const int FormRctBiomassaFie25TecnologiaGeneratore_ = 2131364621;
			
			public const int FormRctBiomassaFie25TemperaturaAmbiente_ = 2131364622;
			
			public const int FormRctBiomassaFie25TemperaturaFumi_ = 2131364623;
			
			public const int FormRctBiomassaFie25TiraggioRbAspirazioneForzata_ = 2131364624;
			
			public const int FormRctBiomassaFie25TiraggioRbTuboDiScarico_ = 2131364625;
			
			public const int FormRctBiomassaFie25TiraggioRbVuoto_ = 2131364626;
			
			public const int FormRctBiomassaFie25TiraggioRg_ = 2131364627;
			
			public const int FormRctBiomassaFie25tecnologiaGeneratoreAltroDescrizione_ = 2131364628;
			
			public const int FormRctBiomassaTabLayoutTabApparecchio = 2131364629;
			
			public const int FormRctBiomassaTabLayoutTabControlliDocumentali = 2131364630;
			
			public const int FormRctBiomassaTabLayoutTabControlliMisurazioni = 2131364631;
			
			public const int FormRctBiomassaTabLayoutTabControlliTecnici = 2131364632;
			
			public const int FormRctBiomassaTabLayoutTabFirma = 2131364633;
			
			public const int FormRctBiomassaTabLayoutTabFoto = 2131364634;
			
			public const int FormRctBiomassaTabLayoutTabIntegrazione = 2131364635;
			
			public const int FormRctBiomassaTabLayoutTabNote = 2131364636;
			
			public const int FormRctBiomassaTabLayoutTabRisultatoControlli = 2131364637;
			
			public const int FormRctBiomassaTabLayoutTabStampa = 2131364638;
			
			public const int ImageViewData = 2131364639;
			
			public const int ImageViewOraFine = 2131364640;
			
			public const int ImageViewOraInizio = 2131364641;
			
			public const int IndUbicazione = 2131364642;
			
			public const int IvTipoManutenzione = 2131364643;
			
			public const int LayoutAgenda = 2131364644;
			
			public const int LayoutInterventi = 2131364645;
			
			public const int LayoutNotifiche = 2131364646;
			
			public const int LayoutPDFInterventi = 2131364647;
			
			public const int ListListaScadenze = 2131364648;
			
			public const int ListListaWebAppuntamenti = 2131364649;
			
			public const int ListListaWebInterventi = 2131364650;
			
			public const int ListListaWebNotifiche = 2131364651;
			
			public const int ListWebClienti = 2131364652;
			
			public const int LocaleInstallazione = 2131364653;
			
			public const int ResponsabileRagioneSociale = 2131364654;
			
			public const int ResponsabileTelefono = 2131364655;
			
			public const int TextV_prezzoriv = 2131364656;
			
			public const int TextV_ric_articolo = 2131364657;
			
			public const int TextV_ric_descarticolo = 2131364658;
			
			public const int act_btnEsci = 2131364659;
			
			public const int act_btnSync = 2131364660;
			
			public const int actionExit = 2131364661;
			
			public const int actionSave = 2131364662;
			
			public const int actionSubmit = 2131364663;
			
			public const int action_add = 2131364664;
			
			public const int action_aggiorna = 2131364665;
			
			public const int action_aggiornaScadenzeFab = 2131364666;
			
			public const int action_archivia_crea_nuovo_rct = 2131364667;
			
			public const int action_back_original = 2131364668;
			
			public const int action_cancel = 2131364669;
			
			public const int action_chiudi = 2131364670;
			
			public const int action_closeApp = 2131364671;
			
			public const int action_done = 2131364672;
			
			public const int action_edit_rct1 = 2131364673;
			
			public const int action_elimina_vecchi_scontrini = 2131364674;
			
			public const int action_esci = 2131364675;
			
			public const int action_exit = 2131364676;
			
			public const int action_form_save = 2131364677;
			
			public const int action_form_sincronizza = 2131364678;
			
			public const int action_generate_receipt = 2131364679;
			
			public const int action_home = 2131364680;
			
			public const int action_indietro = 2131364681;
			
			public const int action_logout = 2131364682;
			
			public const int action_menu = 2131364683;
			
			public const int action_open = 2131364684;
			
			public const int action_refresh = 2131364685;
			
			public const int action_reload_list = 2131364686;
			
			public const int action_save_and_openreport = 2131364687;
			
			public const int action_save_and_send = 2131364688;
			
			public const int action_save_and_share = 2131364689;
			
			public const int action_save_report = 2131364690;
			
			public const int action_save_reportAndOpen = 2131364691;
			
			public const int action_save_reportAndShare = 2131364692;
			
			public const int action_save_report_email = 2131364693;
			
			public const int action_save_report_open = 2131364694;
			
			public const int action_save_report_share = 2131364695;
			
			public const int action_savereport = 2131364696;
			
			public const int action_savereportandopen = 2131364697;
			
			public const int action_savereportandsendbyemail = 2131364698;
			
			public const int action_savereportandshare = 2131364699;
			
			public const int action_scheda_accertamento = 2131364700;
			
			public const int action_sendByEmail = 2131364701;
			
			public const int action_sync = 2131364702;
			
			public const int action_syncronize_all = 2131364703;
			
			public const int activity_form_email_account_list = 2131364704;
			
			public const int activity_form_email_fab_send = 2131364705;
			
			public const int activity_form_email_fab_send_layout = 2131364706;
			
			public const int activity_form_email_fab_send_no_reply = 2131364707;
			
			public const int activity_form_email_fab_send_no_reply_layout = 2131364708;
			
			public const int activity_form_email_tab_layout = 2131364709;
			
			public const int activity_form_email_tab_message = 2131364710;
			
			public const int activity_form_email_tab_panel_attachments = 2131364711;
			
			public const int activity_form_email_tab_panel_message = 2131364712;
			
			public const int activity_form_email_tab_panel_message_container = 2131364713;
			
			public const int activity_form_email_tab_recipients_button_add = 2131364714;
			
			public const int activity_form_email_tab_recipients_fieldGroup = 2131364715;
			
			public const int activity_form_email_tab_subject = 2131364716;
			
			public const int activty_form_email_attachments_list = 2131364717;
			
			public const int activty_form_email_fab_attachment_add_new = 2131364718;
			
			public const int adm_leggicontatori = 2131364719;
			
			public const int adm_letture = 2131364720;
			
			public const int all_fab_add_new = 2131364721;
			
			public const int all_list_view = 2131364722;
			
			public const int apparecchio = 2131364723;
			
			public const int apparecchio_anni_garanzia_textView = 2131364724;
			
			public const int apparecchio_anno_costruzione_textView = 2131364725;
			
			public const int apparecchio_codice_produzione_textView = 2131364726;
			
			public const int apparecchio_data_dismissione_textView = 2131364727;
			
			public const int apparecchio_data_installazione_textView = 2131364728;
			
			public const int apparecchio_data_penultima_analisi_textView = 2131364729;
			
			public const int apparecchio_data_penultima_manutenzione_textView = 2131364730;
			
			public const int apparecchio_data_prima_accensione_textView = 2131364731;
			
			public const int apparecchio_data_quartultima_analisi_textView = 2131364732;
			
			public const int apparecchio_data_quartultima_manutenzione_textView = 2131364733;
			
			public const int apparecchio_data_quintultima_manutenzione_textView = 2131364734;
			
			public const int apparecchio_data_scadenza_analisi_textView = 2131364735;
			
			public const int apparecchio_data_scadenza_manutenzione_textView = 2131364736;
			
			public const int apparecchio_data_terzultima_analisi_textView = 2131364737;
			
			public const int apparecchio_data_terzultima_manutenzione_textView = 2131364738;
			
			public const int apparecchio_data_ultima_analisi_textView = 2131364739;
			
			public const int apparecchio_data_ultima_manutenzione_textView = 2131364740;
			
			public const int apparecchio_denominazione_textView = 2131364741;
			
			public const int apparecchio_fieldset_date_analisi_label = 2131364742;
			
			public const int apparecchio_fieldset_date_manutenzioni_label = 2131364743;
			
			public const int apparecchio_fieldset_date_scadenza_label = 2131364744;
			
			public const int apparecchio_fieldset_dati_generali_label = 2131364745;
			
			public const int apparecchio_fieldset_dati_installazione_label = 2131364746;
			
			public const int apparecchio_fieldset_stato_label = 2131364747;
			
			public const int apparecchio_fieldsets_button_collapseAll = 2131364748;
			
			public const int apparecchio_fieldsets_button_expandAll = 2131364749;
			
			public const int apparecchio_installatore_textView = 2131364750;
			
			public const int apparecchio_locale_installazione_textView = 2131364751;
			
			public const int apparecchio_marca_textView = 2131364752;
			
			public const int apparecchio_matricola_textView = 2131364753;
			
			public const int apparecchio_modello_textView = 2131364754;
			
			public const int apparecchio_numero_apparecchio_textView = 2131364755;
			
			public const int apparecchio_stato_textView = 2131364756;
			
			public const int appuntamento_action_back = 2131364757;
			
			public const int autocompleteClientepagWebAnaDocumentiClienti = 2131364758;
			
			public const int autocompleteFornitorepagWebAnaDocumentiFornitori = 2131364759;
			
			public const int backBtnWebAnagrafiche = 2131364760;
			
			public const int basedrawer_button_right = 2131364761;
			
			public const int btnCal = 2131364762;
			
			public const int btnEliminaAvviso = 2131364763;
			
			public const int btnEliminaFirmaClientecantierigiornateform = 2131364764;
			
			public const int btnEliminaFirmaTecniccantierigiornateform = 2131364765;
			
			public const int btnFirmaClientecantierigiornateform = 2131364766;
			
			public const int btnFirmacantierigiornateform = 2131364767;
			
			public const int btnIndietro = 2131364768;
			
			public const int btnMenu = 2131364769;
			
			public const int btnSalvaRtc1 = 2131364770;
			
			public const int btn_ProdTrattamentoAcqua_UnitaDiMisura1 = 2131364771;
			
			public const int btn_ProdTrattamentoAcqua_UnitaDiMisura2 = 2131364772;
			
			public const int btn_calendar2 = 2131364773;
			
			public const int btn_exit = 2131364774;
			
			public const int btn_lista = 2131364775;
			
			public const int btnaggiornacontatore = 2131364776;
			
			public const int btncalendar = 2131364777;
			
			public const int btninoltraWhatsApppredefinito = 2131364778;
			
			public const int btninoltramessaggiopredefinito = 2131364779;
			
			public const int btnsalva = 2131364780;
			
			public const int btnsalvartc = 2131364781;
			
			public const int btntrc = 2131364782;
			
			public const int buttonOptions = 2131364783;
			
			public const int button_intervento = 2131364784;
			
			public const int button_notetecnico = 2131364785;
			
			public const int button_rct = 2131364786;
			
			public const int checkBoxAggiornaScadenzaAnalisi = 2131364787;
			
			public const int checkBoxAggiornaScadenzaBollino = 2131364788;
			
			public const int checkBoxAggiornaScadenzaContratto = 2131364789;
			
			public const int checkBoxAggiornaScadenzaManutenzione = 2131364790;
			
			public const int checkPossibiliInterv1 = 2131364791;
			
			public const int checkPossibiliInterv2 = 2131364792;
			
			public const int checkPossibiliInterv3 = 2131364793;
			
			public const int checkPossibiliInterv4 = 2131364794;
			
			public const int codice2 = 2131364795;
			
			public const int codiceArticoloTextView = 2131364796;
			
			public const int ctlEmail = 2131364797;
			
			public const int ctlFAXaux12 = 2131364798;
			
			public const int ctlTelefono = 2131364799;
			
			public const int ctlcitofono = 2131364800;
			
			public const int ctlpiano = 2131364801;
			
			public const int ctlscala = 2131364802;
			
			public const int dataIntervento = 2131364803;
			
			public const int datac = 2131364804;
			
			public const int descrizioneTextView = 2131364805;
			
			public const int di_invoice_bill_reason_vatcode_field = 2131364806;
			
			public const int dialog_chip_message_get_text_field_text = 2131364807;
			
			public const int dialog_chip_message_get_text_field_text_validation_summary = 2131364808;
			
			public const int displayTextView = 2131364809;
			
			public const int drawerLayout = 2131364810;
			
			public const int drawerLayoutM = 2131364811;
			
			public const int eControlloSottoraffreddamento = 2131364812;
			
			public const int eControlloSurriscaldamento = 2131364813;
			
			public const int eNumcir = 2131364814;
			
			public const int eNumcos = 2131364815;
			
			public const int eRCCliente = 2131364816;
			
			public const int eRCclienteB = 2131364817;
			
			public const int eTCondensa = 2131364818;
			
			public const int eTevapo = 2131364819;
			
			public const int eTingest = 2131364820;
			
			public const int eTingute = 2131364821;
			
			public const int eTuscest = 2131364822;
			
			public const int eTusute = 2131364823;
			
			public const int editTextRCTecnico = 2131364824;
			
			public const int edtDominioMysql = 2131364825;
			
			public const int edtIdDitta = 2131364826;
			
			public const int edtPIva = 2131364827;
			
			public const int edtPasswordMysql = 2131364828;
			
			public const int edtUtenteMysql = 2131364829;
			
			public const int eidappar = 2131364830;
			
			public const int einputapparecchio = 2131364831;
			
			public const int einputbollino = 2131364832;
			
			public const int einputcliente = 2131364833;
			
			public const int etAlleOre = 2131364834;
			
			public const int etBacharach = 2131364835;
			
			public const int etCO2 = 2131364836;
			
			public const int etDalleOre = 2131364837;
			
			public const int etNox = 2131364838;
			
			public const int etOsservazioni = 2131364839;
			
			public const int etPrescrizioni = 2131364840;
			
			public const int etRaccomandazioni = 2131364841;
			
			public const int etTempAmbiente = 2131364842;
			
			public const int etTempFumi = 2131364843;
			
			public const int etTempMandata = 2131364844;
			
			public const int etnom = 2131364845;
			
			public const int exitBtnWebAnagrafiche = 2131364846;
			
			public const int fabM = 2131364847;
			
			public const int fabWeb = 2131364848;
			
			public const int fab_add_righiscontrini = 2131364849;
			
			public const int fab_cantiere_giornata_add_new_tecnico = 2131364850;
			
			public const int fab_cantiere_giornata_salva = 2131364851;
			
			public const int fab_cantiere_giornata_sincronizza = 2131364852;
			
			public const int fabciao = 2131364853;
			
			public const int fie_Combustibile_Acquisti1 = 2131364854;
			
			public const int fie_Combustibile_Acquisti2 = 2131364855;
			
			public const int fie_Combustibile_AnnoFine1 = 2131364856;
			
			public const int fie_Combustibile_AnnoFine2 = 2131364857;
			
			public const int fie_Combustibile_AnnoInizio1 = 2131364858;
			
			public const int fie_Combustibile_AnnoInizio2 = 2131364859;
			
			public const int fie_Combustibile_Combustibile1 = 2131364860;
			
			public const int fie_Combustibile_Combustibile2 = 2131364861;
			
			public const int fie_Combustibile_Consumo1 = 2131364862;
			
			public const int fie_Combustibile_Consumo2 = 2131364863;
			
			public const int fie_Combustibile_LetturaFinale1 = 2131364864;
			
			public const int fie_Combustibile_LetturaFinale2 = 2131364865;
			
			public const int fie_Combustibile_LetturaIniziale1 = 2131364866;
			
			public const int fie_Combustibile_LetturaIniziale2 = 2131364867;
			
			public const int fie_Combustibile_UnitaDiMisura1 = 2131364868;
			
			public const int fie_Combustibile_UnitaDiMisura2 = 2131364869;
			
			public const int fie_Elettricita_AnnoFine1 = 2131364870;
			
			public const int fie_Elettricita_AnnoFine2 = 2131364871;
			
			public const int fie_Elettricita_AnnoInizio1 = 2131364872;
			
			public const int fie_Elettricita_AnnoInizio2 = 2131364873;
			
			public const int fie_Elettricita_Consumo1 = 2131364874;
			
			public const int fie_Elettricita_Consumo2 = 2131364875;
			
			public const int fie_Elettricita_LetturaFinale1 = 2131364876;
			
			public const int fie_Elettricita_LetturaFinale2 = 2131364877;
			
			public const int fie_Elettricita_LetturaIniziale1 = 2131364878;
			
			public const int fie_Elettricita_LetturaIniziale2 = 2131364879;
			
			public const int fie_ProdottoTrattamentoAcqua1 = 2131364880;
			
			public const int fie_ProdottoTrattamentoAcqua2 = 2131364881;
			
			public const int fie_ProdottoTrattamentoAcqua_AltripAusili1 = 2131364882;
			
			public const int fie_ProdottoTrattamentoAcqua_AltripAusili2 = 2131364883;
			
			public const int fie_ProdottoTrattamentoAcqua_AnnoFine1 = 2131364884;
			
			public const int fie_ProdottoTrattamentoAcqua_AnnoFine2 = 2131364885;
			
			public const int fie_ProdottoTrattamentoAcqua_AnnoInizio1 = 2131364886;
			
			public const int fie_ProdottoTrattamentoAcqua_AnnoInizio2 = 2131364887;
			
			public const int fie_ProdottoTrattamentoAcqua_CircuitoAcs1 = 2131364888;
			
			public const int fie_ProdottoTrattamentoAcqua_CircuitoAcs2 = 2131364889;
			
			public const int fie_ProdottoTrattamentoAcqua_Consumo1 = 2131364890;
			
			public const int fie_ProdottoTrattamentoAcqua_Consumo2 = 2131364891;
			
			public const int fie_ProdottoTrattamentoAcqua_ImpiantoTermico1 = 2131364892;
			
			public const int fie_ProdottoTrattamentoAcqua_ImpiantoTermico2 = 2131364893;
			
			public const int fie_ProdottoTrattamentoAcqua_Unita1 = 2131364894;
			
			public const int fie_ProdottoTrattamentoAcqua_Unita2 = 2131364895;
			
			public const int fie_ReintegroAcqua_AnnoFine1 = 2131364896;
			
			public const int fie_ReintegroAcqua_AnnoFine2 = 2131364897;
			
			public const int fie_ReintegroAcqua_AnnoInizio1 = 2131364898;
			
			public const int fie_ReintegroAcqua_AnnoInizio2 = 2131364899;
			
			public const int fie_ReintegroAcqua_Consumo1 = 2131364900;
			
			public const int fie_ReintegroAcqua_Consumo2 = 2131364901;
			
			public const int fie_ReintegroAcqua_LetturaFinale1 = 2131364902;
			
			public const int fie_ReintegroAcqua_LetturaFinale2 = 2131364903;
			
			public const int fie_ReintegroAcqua_LetturaIniziale1 = 2131364904;
			
			public const int fie_ReintegroAcqua_LetturaIniziale2 = 2131364905;
			
			public const int fieldButtonMenu = 2131364906;
			
			public const int fieldDataArrivo = 2131364907;
			
			public const int fieldDataIntervento = 2131364908;
			
			public const int fieldImpianto = 2131364909;
			
			public const int fieldIntervento_AliquotaIva = 2131364910;
			
			public const int fieldIntervento_AnomaliaRiscontrata = 2131364911;
			
			public const int fieldIntervento_BollinoAliquotaIva = 2131364912;
			
			public const int fieldIntervento_BollinoCodiceIvaId = 2131364913;
			
			public const int fieldIntervento_CodiceIvaId = 2131364914;
			
			public const int fieldIntervento_Data = 2131364915;
			
			public const int fieldIntervento_DescrizioneIntervento = 2131364916;
			
			public const int fieldIntervento_FirmaCliente = 2131364917;
			
			public const int fieldIntervento_FirmaTecnico = 2131364918;
			
			public const int fieldIntervento_ImportoAcconto = 2131364919;
			
			public const int fieldIntervento_ImportoBollino = 2131364920;
			
			public const int fieldIntervento_ImportoBollinoIvaInclusa = 2131364921;
			
			public const int fieldIntervento_ImportoDirittoDiChiamata = 2131364922;
			
			public const int fieldIntervento_ImportoDirittoDiChiamataIvaInclusa = 2131364923;
			
			public const int fieldIntervento_ImportoLavoro = 2131364924;
			
			public const int fieldIntervento_ImportoLavoroIvaInclusa = 2131364925;
			
			public const int fieldIntervento_ImportoRicevuta = 2131364926;
			
			public const int fieldIntervento_InterventoSospeso = 2131364927;
			
			public const int fieldIntervento_NumeroProtocollo = 2131364928;
			
			public const int fieldIntervento_OraFine = 2131364929;
			
			public const int fieldIntervento_OraInizio = 2131364930;
			
			public const int fieldIntervento_Saldo = 2131364931;
			
			public const int fieldIntervento_StatoImpianto = 2131364932;
			
			public const int fieldIntervento_TipoAttivita = 2131364933;
			
			public const int fieldIntervento_TipoIncasso = 2131364934;
			
			public const int fieldIntervento_TipoIntervento = 2131364935;
			
			public const int fieldIntervento_TipoPagamento = 2131364936;
			
			public const int fieldIntervento_TotaleDettagli = 2131364937;
			
			public const int fieldLavorazioneDescrizione = 2131364938;
			
			public const int fieldLavorazioneRadioInParte = 2131364939;
			
			public const int fieldLavorazioneRadioNonEseguite = 2131364940;
			
			public const int fieldLavorazioneRadioTotali = 2131364941;
			
			public const int fieldLavorazioneStato = 2131364942;
			
			public const int fieldOraInizioIntervento = 2131364943;
			
			public const int fieldTecnicoDescrizioneCosto = 2131364944;
			
			public const int fieldTecnicoPaymentHours = 2131364945;
			
			public const int fieldTecnicoStartFrom = 2131364946;
			
			public const int fieldTecnicoStartTo = 2131364947;
			
			public const int fieldTecnicoTecnico = 2131364948;
			
			public const int fieldTrattamentoAcquaAcsVuoto = 2131364949;
			
			public const int fieldTrattamentoAcquaRiscaldamentoVuoto = 2131364950;
			
			public const int field_apparecchi_scad_cap = 2131364951;
			
			public const int field_data_esecuzione_intervento = 2131364952;
			
			public const int field_data_richiesta_intervento = 2131364953;
			
			public const int field_data_verifica_analisi_combustione = 2131364954;
			
			public const int field_ora_fine = 2131364955;
			
			public const int field_ora_inizio = 2131364956;
			
			public const int field_scadenza_controllo = 2131364957;
			
			public const int field_scadenza_dichiarazione = 2131364958;
			
			public const int field_search = 2131364959;
			
			public const int flgModificato = 2131364960;
			
			public const int flgNonSincronizzato = 2131364961;
			
			public const int flgSincronizzato = 2131364962;
			
			public const int form_rcm_apparecchio_conclusioni_layout = 2131364963;
			
			public const int form_rcm_apparecchio_controlli_apparecchio_layout = 2131364964;
			
			public const int form_rcm_apparecchio_controlli_evacuazioneprodotticombustione_layout = 2131364965;
			
			public const int form_rcm_apparecchio_controlli_luogo_install_layout = 2131364966;
			
			public const int form_rcm_apparecchio_documentazione_layout = 2131364967;
			
			public const int form_rcm_apparecchio_firme_layout = 2131364968;
			
			public const int form_rcm_apparecchio_gas_tabContainerScrollView = 2131364969;
			
			public const int form_rcm_apparecchio_gas_tabLayout = 2131364970;
			
			public const int form_rcm_apparecchio_general_layout = 2131364971;
			
			public const int form_rcm_apparecchio_impianto_layout = 2131364972;
			
			public const int form_rcm_apparecchio_rapporto_layout = 2131364973;
			
			public const int fragment_scontrini_rigoscontrinoform_listview_righi = 2131364974;
			
			public const int fragment_scontrino_form_tab1 = 2131364975;
			
			public const int fragment_scontrino_form_tab2 = 2131364976;
			
			public const int gg_cantiere_nota_cantiere = 2131364977;
			
			public const int iconParcheggio = 2131364978;
			
			public const int iconTipoApparecchio = 2131364979;
			
			public const int iconTipoChiamata = 2131364980;
			
			public const int iconTipoIntervento = 2131364981;
			
			public const int iconZTL = 2131364982;
			
			public const int iconseq = 2131364983;
			
			public const int idHome = 2131364984;
			
			public const int idImgExit = 2131364985;
			
			public const int idImgPreventivi = 2131364986;
			
			public const int id_toggleButton = 2131364987;
			
			public const int idingranaggio = 2131364988;
			
			public const int imageBitmap = 2131364989;
			
			public const int imageViewOptions = 2131364990;
			
			public const int image_cantiere_giornata_firma_cliente = 2131364991;
			
			public const int image_cantiere_giornata_firma_tecnico = 2131364992;
			
			public const int imgBloccoNotifica = 2131364993;
			
			public const int imgFatture = 2131364994;
			
			public const int imgInterventi = 2131364995;
			
			public const int imgMacchinari = 2131364996;
			
			public const int imgOperazioneInt = 2131364997;
			
			public const int imgPriority = 2131364998;
			
			public const int imgtipoapp = 2131364999;
			
			public const int impiantoFieldsetCntConsumoAcqua = 2131365000;
			
			public const int impiantoFieldsetCntConsumoCombustibile = 2131365001;
			
			public const int impiantoFieldsetCntConsumoElettricita = 2131365002;
			
			public const int impiantoFieldsetCntConsumoProdottoTrattamentoAcqua = 2131365003;
			
			public const int impiantoFieldsetCntDatiCatastali = 2131365004;
			
			public const int impiantoFieldsetCntIndirizzo = 2131365005;
			
			public const int impiantoFieldsetCntResponsabilesLibretto = 2131365006;
			
			public const int impiantoFieldsetCntTermoregolazione = 2131365007;
			
			public const int impiantoFieldsetCntTipologia = 2131365008;
			
			public const int impiantoFieldsetCntTrattamentoAcqua = 2131365009;
			
			public const int impiantoFieldsetCntUsoGeneratore = 2131365010;
			
			public const int impiantoFieldsetLablConsumoAcqua = 2131365011;
			
			public const int impiantoFieldsetLablConsumoCombustibile = 2131365012;
			
			public const int impiantoFieldsetLablConsumoElettricita = 2131365013;
			
			public const int impiantoFieldsetLablConsumoProdottoTrattamentoAcqua = 2131365014;
			
			public const int impiantoFieldsetLablDammiTuttiILink = 2131365015;
			
			public const int impiantoFieldsetLablDatiCatastali = 2131365016;
			
			public const int impiantoFieldsetLablIndirizzo = 2131365017;
			
			public const int impiantoFieldsetLablResponsabilesLibretto = 2131365018;
			
			public const int impiantoFieldsetLablTermoregolazione = 2131365019;
			
			public const int impiantoFieldsetLablTipologia = 2131365020;
			
			public const int impiantoFieldsetLablTrattamentoAcqua = 2131365021;
			
			public const int impiantoFieldsetLablUsoGeneratore = 2131365022;
			
			public const int impiantoFieldsetLinkList = 2131365023;
			
			public const int impianto_contatore_bolletta_codice_fiscale_textView = 2131365024;
			
			public const int impianto_contatore_bolletta_indirizzo_textView = 2131365025;
			
			public const int impianto_contatore_bolletta_intestatario_textView = 2131365026;
			
			public const int impianto_contatore_pdr_textView = 2131365027;
			
			public const int impianto_contatore_pod_textView = 2131365028;
			
			public const int impianto_coordinate_latitudine_textView = 2131365029;
			
			public const int impianto_coordinate_longitudine_textView = 2131365030;
			
			public const int impianto_dati_catastali_foglio_textView = 2131365031;
			
			public const int impianto_dati_catastali_particella_textView = 2131365032;
			
			public const int impianto_dati_catastali_sezione_textView = 2131365033;
			
			public const int impianto_dati_catastali_subalterno_textView = 2131365034;
			
			public const int impianto_dati_generali_codice_catasto_textView = 2131365035;
			
			public const int impianto_dati_generali_data_scadenza_bollino_textView = 2131365036;
			
			public const int impianto_dati_generali_data_scadenza_contratto_textView = 2131365037;
			
			public const int impianto_dati_generali_potenza_termica_max_textView = 2131365038;
			
			public const int impianto_dati_generali_targa_textView = 2131365039;
			
			public const int impianto_disattivato_no = 2131365040;
			
			public const int impianto_disattivato_si = 2131365041;
			
			public const int impianto_fieldset_contatore_content = 2131365042;
			
			public const int impianto_fieldset_contatore_label = 2131365043;
			
			public const int impianto_fieldset_coordinate_geografiche_content = 2131365044;
			
			public const int impianto_fieldset_coordinate_geografiche_label = 2131365045;
			
			public const int impianto_fieldset_dati_catastali_content = 2131365046;
			
			public const int impianto_fieldset_dati_catastali_label = 2131365047;
			
			public const int impianto_fieldset_dati_generali_content = 2131365048;
			
			public const int impianto_fieldset_dati_generali_label = 2131365049;
			
			public const int impianto_fieldset_indirizzo_content = 2131365050;
			
			public const int impianto_fieldset_indirizzo_label = 2131365051;
			
			public const int impianto_fieldset_responsabile_content = 2131365052;
			
			public const int impianto_fieldset_responsabile_label = 2131365053;
			
			public const int impianto_fieldsets_button_collapseAll = 2131365054;
			
			public const int impianto_fieldsets_button_expandAll = 2131365055;
			
			public const int impianto_indirizzo_cap_textView = 2131365056;
			
			public const int impianto_indirizzo_comune_autoCompleteTextView = 2131365057;
			
			public const int impianto_indirizzo_comune_id_textView = 2131365058;
			
			public const int impianto_indirizzo_indirizzo_textView = 2131365059;
			
			public const int impianto_indirizzo_interno_textView = 2131365060;
			
			public const int impianto_indirizzo_numero_civico_textView = 2131365061;
			
			public const int impianto_indirizzo_palazzo_textView = 2131365062;
			
			public const int impianto_indirizzo_piano_textView = 2131365063;
			
			public const int impianto_indirizzo_provincia_textView = 2131365064;
			
			public const int impianto_indirizzo_scala_textView = 2131365065;
			
			public const int impianto_indirizzo_zona_autoCompleteTextView = 2131365066;
			
			public const int impianto_indirizzo_zona_codice_textView = 2131365067;
			
			public const int impianto_responsabile_cap_textView = 2131365068;
			
			public const int impianto_responsabile_codice_fiscale_textView = 2131365069;
			
			public const int impianto_responsabile_cognome_textView = 2131365070;
			
			public const int impianto_responsabile_comune_textView = 2131365071;
			
			public const int impianto_responsabile_indirizzo_textView = 2131365072;
			
			public const int impianto_responsabile_nome_textView = 2131365073;
			
			public const int impianto_responsabile_numero_civico_textView = 2131365074;
			
			public const int impianto_responsabile_partita_iva_textView = 2131365075;
			
			public const int impianto_responsabile_provincia_textView = 2131365076;
			
			public const int impianto_responsabile_ragione_sociale_textView = 2131365077;
			
			public const int impianto_responsabile_telefono_textView = 2131365078;
			
			public const int impianto_responsabile_titolo_textView = 2131365079;
			
			public const int impianto_termoregolazione_contabilizzazione_unitaimmobiliari_a_non_basso_consumo = 2131365080;
			
			public const int impianto_termoregolazione_contabilizzazione_unitaimmobiliari_assente = 2131365081;
			
			public const int impianto_termoregolazione_contabilizzazione_unitaimmobiliari_presente = 2131365082;
			
			public const int impianto_termoregolazione_contabilizzazione_unitaimmobiliari_setZero = 2131365083;
			
			public const int impianto_termoregolazione_corretto_funzionamento_sistemi_no = 2131365084;
			
			public const int impianto_termoregolazione_corretto_funzionamento_sistemi_non_presente = 2131365085;
			
			public const int impianto_termoregolazione_corretto_funzionamento_sistemi_non_verificato = 2131365086;
			
			public const int impianto_termoregolazione_corretto_funzionamento_sistemi_si = 2131365087;
			
			public const int impianto_termoregolazione_distribuzione_operativo = 2131365088;
			
			public const int impianto_termoregolazione_distribuzione_pompe = 2131365089;
			
			public const int impianto_termoregolazione_distribuzione_retiDistribuzione = 2131365090;
			
			public const int impianto_termoregolazione_tipo_contabilizzazione_assente = 2131365091;
			
			public const int impianto_termoregolazione_tipo_contabilizzazione_convenzionale = 2131365092;
			
			public const int impianto_termoregolazione_tipo_contabilizzazione_differenziata = 2131365093;
			
			public const int impianto_termoregolazione_tipo_contabilizzazione_integrata = 2131365094;
			
			public const int impianto_termoregolazione_valvole_termostatiche_assente = 2131365095;
			
			public const int impianto_termoregolazione_valvole_termostatiche_electroniche = 2131365096;
			
			public const int impianto_termoregolazione_valvole_termostatiche_manuali = 2131365097;
			
			public const int impianto_termoregolazione_valvole_termostatiche_termostatiche = 2131365098;
			
			public const int indirizzo = 2131365099;
			
			public const int ineditore = 2131365100;
			
			public const int inputNumero = 2131365101;
			
			public const int input_cantiere_giornata_cantiere = 2131365102;
			
			public const int input_cantiere_giornata_data = 2131365103;
			
			public const int input_cantiere_giornata_lavorazioni_extra = 2131365104;
			
			public const int input_cantiere_giornata_stato = 2131365105;
			
			public const int inputdataintervento = 2131365106;
			
			public const int inputindirizzo = 2131365107;
			
			public const int inputore = 2131365108;
			
			public const int itemCantiereGiornataList = 2131365109;
			
			public const int itemDelete = 2131365110;
			
			public const int itemSaveAndClose = 2131365111;
			
			public const int item_ButtonArrivo = 2131365112;
			
			public const int item_ButtonMenu = 2131365113;
			
			public const int item_LayoutCF = 2131365114;
			
			public const int item_LayoutCL = 2131365115;
			
			public const int item_LayoutInterventoDate = 2131365116;
			
			public const int item_LayoutInterventoProto = 2131365117;
			
			public const int item_LayoutRS = 2131365118;
			
			public const int item_TextAnagraficaCliente = 2131365119;
			
			public const int item_TextAnagraficaIndirizzo = 2131365120;
			
			public const int item_TextArticolo = 2131365121;
			
			public const int item_TextCF = 2131365122;
			
			public const int item_TextCL = 2131365123;
			
			public const int item_TextContabilizza = 2131365124;
			
			public const int item_TextDaStampare = 2131365125;
			
			public const int item_TextData = 2131365126;
			
			public const int item_TextDateTime = 2131365127;
			
			public const int item_TextDescrizioneLavorazione = 2131365128;
			
			public const int item_TextDocumento = 2131365129;
			
			public const int item_TextId = 2131365130;
			
			public const int item_TextIntervento = 2131365131;
			
			public const int item_TextInterventoDate = 2131365132;
			
			public const int item_TextInterventoProto = 2131365133;
			
			public const int item_TextNome = 2131365134;
			
			public const int item_TextOperatore = 2131365135;
			
			public const int item_TextOperatoreOnline = 2131365136;
			
			public const int item_TextOraArrivo = 2131365137;
			
			public const int item_TextQuantita = 2131365138;
			
			public const int item_TextRS = 2131365139;
			
			public const int item_TextStampato = 2131365140;
			
			public const int item_TextStatoSincroOffline = 2131365141;
			
			public const int item_TextStatoSincroOnline = 2131365142;
			
			public const int item_TextStatusInCoda = 2131365143;
			
			public const int item_TextStatusSincro = 2131365144;
			
			public const int item_TextTotale = 2131365145;
			
			public const int item_TextUnitaDiMisura = 2131365146;
			
			public const int ivdao = 2131365147;
			
			public const int ivmodifica = 2131365148;
			
			public const int ivupload = 2131365149;
			
			public const int layoutAgenda = 2131365150;
			
			public const int layoutAnaArchiviDocumentiClienti = 2131365151;
			
			public const int layoutAnaClienti = 2131365152;
			
			public const int layoutAnaFornitori = 2131365153;
			
			public const int layoutAnaFornitoriUtenze = 2131365154;
			
			public const int layoutAnaInstallatori = 2131365155;
			
			public const int layoutApp = 2131365156;
			
			public const int layoutArchiviDocumentiFornitori = 2131365157;
			
			public const int layoutAssistenze = 2131365158;
			
			public const int layoutFatture = 2131365159;
			
			public const int layoutInterventi = 2131365160;
			
			public const int layoutPreventivi = 2131365161;
			
			public const int layoutTasto_ddt = 2131365162;
			
			public const int layoutTasto_note = 2131365163;
			
			public const int layoutTasto_preventivi = 2131365164;
			
			public const int layoutTasto_ricevute = 2131365165;
			
			public const int layoutTasto_scadenze = 2131365166;
			
			public const int layoutTasto_web = 2131365167;
			
			public const int layout_cantiere_giornata_fab_salvasincronizza = 2131365168;
			
			public const int layout_cellulare = 2131365169;
			
			public const int layout_cellulare2 = 2131365170;
			
			public const int layout_citofono = 2131365171;
			
			public const int layout_notediservizio = 2131365172;
			
			public const int layout_notetecnico = 2131365173;
			
			public const int layout_scalapianointerno = 2131365174;
			
			public const int layout_telefono = 2131365175;
			
			public const int layout_telefono2 = 2131365176;
			
			public const int layout_zona = 2131365177;
			
			public const int lblClienteRagSoc = 2131365178;
			
			public const int lblData = 2131365179;
			
			public const int lblId = 2131365180;
			
			public const int lblIntervento_Apparecchio = 2131365181;
			
			public const int lblIntervento_CodiceImpianto = 2131365182;
			
			public const int lblIntervento_Indirizzo = 2131365183;
			
			public const int lblIntervento_Nominativo = 2131365184;
			
			public const int lblModcCliC = 2131365185;
			
			public const int lblOggettoCodiceImpianto = 2131365186;
			
			public const int lblOggettoComuneCapProv = 2131365187;
			
			public const int lblOggettoComuneViaIndirizzo = 2131365188;
			
			public const int lblOggettoIndirizzo = 2131365189;
			
			public const int lblOggettoMarca = 2131365190;
			
			public const int lblOggettoMatricola = 2131365191;
			
			public const int lblOggettoModello = 2131365192;
			
			public const int lblOggettoTargaMatricola = 2131365193;
			
			public const int lblRagSoc = 2131365194;
			
			public const int lblSAconRagioneSociale = 2131365195;
			
			public const int lblScadenzaAnalisi = 2131365196;
			
			public const int lblScadenzaBollino = 2131365197;
			
			public const int lblScadenzaContratto = 2131365198;
			
			public const int lblScadenzaManutenzione = 2131365199;
			
			public const int lblTecMSG = 2131365200;
			
			public const int lblcodicefiscale = 2131365201;
			
			public const int lblmessage = 2131365202;
			
			public const int lblperiodicita = 2131365203;
			
			public const int lblpiva = 2131365204;
			
			public const int lblpiva2 = 2131365205;
			
			public const int lblstazione = 2131365206;
			
			public const int lblstorica = 2131365207;
			
			public const int list = 2131365208;
			
			public const int listListaBollini = 2131365209;
			
			public const int listListaContratti = 2131365210;
			
			public const int listListaFGas = 2131365211;
			
			public const int listListaGaranzia = 2131365212;
			
			public const int listListaManutenzioni = 2131365213;
			
			public const int list_view = 2131365214;
			
			public const int listview_cantiere_giornata_costi_dipendenti = 2131365215;
			
			public const int listview_cantiere_giornata_lavorazioni = 2131365216;
			
			public const int localita = 2131365217;
			
			public const int lstDataAvvisi = 2131365218;
			
			public const int lstDataClientiWeb = 2131365219;
			
			public const int lstDataInterventi = 2131365220;
			
			public const int lstDataRicambi = 2131365221;
			
			public const int lstDataSMS = 2131365222;
			
			public const int lstDataStoricoAssistenzaCliente = 2131365223;
			
			public const int lstDatartc1 = 2131365224;
			
			public const int lstDatartc2 = 2131365225;
			
			public const int lstSchedaCliente = 2131365226;
			
			public const int lst_sms_destinatari_in = 2131365227;
			
			public const int m_Back = 2131365228;
			
			public const int m_aggiorna = 2131365229;
			
			public const int m_drawer_appuntamenti_agenda = 2131365230;
			
			public const int m_drawer_appuntamenti_agendaLV = 2131365231;
			
			public const int m_drawer_attivita = 2131365232;
			
			public const int m_drawer_avvisi = 2131365233;
			
			public const int m_drawer_ddt = 2131365234;
			
			public const int m_drawer_fatture = 2131365235;
			
			public const int m_drawer_home = 2131365236;
			
			public const int m_drawer_lgWeb = 2131365237;
			
			public const int m_drawer_listimpianti = 2131365238;
			
			public const int m_drawer_preventivi = 2131365239;
			
			public const int m_drawer_rapporti = 2131365240;
			
			public const int m_drawer_ricevute = 2131365241;
			
			public const int m_drawer_scadenze = 2131365242;
			
			public const int m_drawer_schermata_principale = 2131365243;
			
			public const int m_drawer_tabelleMob = 2131365244;
			
			public const int m_exit = 2131365245;
			
			public const int menuBack = 2131365246;
			
			public const int menuClose = 2131365247;
			
			public const int menuItem_AggiornaStatoStampa = 2131365248;
			
			public const int menuItem_AttivaStampa = 2131365249;
			
			public const int menuItem_Delete = 2131365250;
			
			public const int menuItem_Edit = 2131365251;
			
			public const int menuItem_Materiali = 2131365252;
			
			public const int menuItem_Save = 2131365253;
			
			public const int menuItem_SaveAndOpen = 2131365254;
			
			public const int menuItem_SaveAndSendByEmail = 2131365255;
			
			public const int menuItem_SaveAndShare = 2131365256;
			
			public const int menuItem_SaveNoAction = 2131365257;
			
			public const int menuItem_Sincronizza = 2131365258;
			
			public const int menuUpdate = 2131365259;
			
			public const int menu_action_scontrino_delete = 2131365260;
			
			public const int menu_action_scontrino_save = 2131365261;
			
			public const int menu_action_scontrino_save_and_archive_open = 2131365262;
			
			public const int menu_action_scontrino_save_and_archive_save = 2131365263;
			
			public const int menu_action_scontrino_save_and_archive_send_by_email = 2131365264;
			
			public const int menu_action_scontrino_save_and_archive_share = 2131365265;
			
			public const int menu_action_scontrino_sincronizza = 2131365266;
			
			public const int menu_action_scontrino_stampa_attiva = 2131365267;
			
			public const int menu_action_search = 2131365268;
			
			public const int menu_action_select = 2131365269;
			
			public const int menu_backBtn = 2131365270;
			
			public const int menu_chiudi = 2131365271;
			
			public const int menu_default_close = 2131365272;
			
			public const int menu_default_reload = 2131365273;
			
			public const int menu_delete = 2131365274;
			
			public const int menu_esci = 2131365275;
			
			public const int menu_fab_save_button = 2131365276;
			
			public const int menu_fab_save_button_layout = 2131365277;
			
			public const int menu_fab_scadenze_button = 2131365278;
			
			public const int menu_fab_scadenze_button_layout = 2131365279;
			
			public const int menu_fab_submit_button_base = 2131365280;
			
			public const int menu_fab_sync_button_base = 2131365281;
			
			public const int menu_fab_sync_button_layout = 2131365282;
			
			public const int menu_file_tabletoftraumi_entry_reload = 2131365283;
			
			public const int menu_file_tabletoftraumi_entry_resetfiltersandreload = 2131365284;
			
			public const int menu_file_tabletoftraumi_entry_showfilter = 2131365285;
			
			public const int menu_form_email_send = 2131365286;
			
			public const int menu_form_email_send_noreply = 2131365287;
			
			public const int menu_home = 2131365288;
			
			public const int menu_indietro = 2131365289;
			
			public const int menu_item_calcola_scadenze = 2131365290;
			
			public const int menu_item_cantiere_giornata_imposta_ore_lavorate = 2131365291;
			
			public const int menu_item_cantiere_giornata_merce_ordine_manuale = 2131365292;
			
			public const int menu_item_close = 2131365293;
			
			public const int menu_item_reload = 2131365294;
			
			public const int menu_item_save = 2131365295;
			
			public const int menu_item_sincronizza = 2131365296;
			
			public const int menu_moreoptions_clear = 2131365297;
			
			public const int menu_moreoptions_edit = 2131365298;
			
			public const int menu_refresh = 2131365299;
			
			public const int menu_toolbar = 2131365300;
			
			public const int mnuBack = 2131365301;
			
			public const int mnuExit = 2131365302;
			
			public const int mnuHome = 2131365303;
			
			public const int modal_entityselect_list = 2131365304;
			
			public const int modal_entityselect_list_button_search = 2131365305;
			
			public const int modal_entityselect_list_field_search = 2131365306;
			
			public const int modal_entityselect_list_item_card_button = 2131365307;
			
			public const int modal_entityselect_list_item_field_0 = 2131365308;
			
			public const int modal_entityselect_list_item_field_1 = 2131365309;
			
			public const int modal_entityselect_list_item_field_2 = 2131365310;
			
			public const int modal_entityselect_list_item_field_merged_icon = 2131365311;
			
			public const int modal_entityselect_list_item_field_unsynched_icon = 2131365312;
			
			public const int modal_entityselect_list_item_label_merged = 2131365313;
			
			public const int modal_macchina_select_list_item_macchina = 2131365314;
			
			public const int modal_report_params_select_button_pdf = 2131365315;
			
			public const int modal_report_params_select_button_pdf_a4 = 2131365316;
			
			public const int modal_report_params_select_field_modello_stampa = 2131365317;
			
			public const int modal_report_params_select_label_modello_stampa = 2131365318;
			
			public const int modal_time_range_select_field_end_time = 2131365319;
			
			public const int modal_time_range_select_field_start_time = 2131365320;
			
			public const int modal_title_menuitem_close = 2131365321;
			
			public const int modal_title_menuitem_delete = 2131365322;
			
			public const int modal_title_menuitem_reload = 2131365323;
			
			public const int modal_title_menuitem_save = 2131365324;
			
			public const int modal_title_menuitem_saveandclose = 2131365325;
			
			public const int modal_title_menuitem_savenew = 2131365326;
			
			public const int modal_valuedisplay_select_button_search = 2131365327;
			
			public const int modal_valuedisplay_select_field_search = 2131365328;
			
			public const int modal_valuedisplay_select_layout_search = 2131365329;
			
			public const int modal_voce_predefinita_scontrino_select_list_item_field_descrizione_ricambio = 2131365330;
			
			public const int modal_voce_predefinita_scontrino_select_list_item_field_ricambio = 2131365331;
			
			public const int mydrawer = 2131365332;
			
			public const int nav_Agenda = 2131365333;
			
			public const int nav_Anagrafica = 2131365334;
			
			public const int nav_Anagrafiche = 2131365335;
			
			public const int nav_Assistenza = 2131365336;
			
			public const int nav_Assistenze = 2131365337;
			
			public const int nav_Contabilita = 2131365338;
			
			public const int nav_Documenti = 2131365339;
			
			public const int nav_Fatturazione = 2131365340;
			
			public const int nav_Magazzino = 2131365341;
			
			public const int nav_RicevuteFiscali = 2131365342;
			
			public const int nav_SmsInviaMasivi = 2131365343;
			
			public const int nav_Tabelle = 2131365344;
			
			public const int nav_adm_datiestrazione = 2131365345;
			
			public const int nav_adm_fattura = 2131365346;
			
			public const int nav_adm_preventivo = 2131365347;
			
			public const int nav_adm_ricevute = 2131365348;
			
			public const int nav_agendaIntervento = 2131365349;
			
			public const int nav_agenda_interventi = 2131365350;
			
			public const int nav_amministrazioneFatturazione = 2131365351;
			
			public const int nav_amministrazione_DDT = 2131365352;
			
			public const int nav_amministrazione_Preventivi = 2131365353;
			
			public const int nav_amministrazione_Scadenziario = 2131365354;
			
			public const int nav_anagrafica_apparecchio = 2131365355;
			
			public const int nav_analisi = 2131365356;
			
			public const int nav_appar = 2131365357;
			
			public const int nav_apparecchi = 2131365358;
			
			public const int nav_apparecchio = 2131365359;
			
			public const int nav_apptcliente = 2131365360;
			
			public const int nav_appunt = 2131365361;
			
			public const int nav_appuntamenti1 = 2131365362;
			
			public const int nav_appuntamento_list = 2131365363;
			
			public const int nav_attivita = 2131365364;
			
			public const int nav_avvisi = 2131365365;
			
			public const int nav_back = 2131365366;
			
			public const int nav_calendario = 2131365367;
			
			public const int nav_calendario_cliente = 2131365368;
			
			public const int nav_client_service_1 = 2131365369;
			
			public const int nav_config = 2131365370;
			
			public const int nav_configs = 2131365371;
			
			public const int nav_create_rct_report = 2131365372;
			
			public const int nav_create_rct_report_and_open = 2131365373;
			
			public const int nav_create_rct_report_and_send_by_email = 2131365374;
			
			public const int nav_create_rct_report_and_share = 2131365375;
			
			public const int nav_esci = 2131365376;
			
			public const int nav_exit = 2131365377;
			
			public const int nav_fatturazioneclienti = 2131365378;
			
			public const int nav_gestione_sito = 2131365379;
			
			public const int nav_giornateCantiere = 2131365380;
			
			public const int nav_giornateIntervento = 2131365381;
			
			public const int nav_home2 = 2131365382;
			
			public const int nav_impostazioni = 2131365383;
			
			public const int nav_indietro = 2131365384;
			
			public const int nav_indietro_chiudi = 2131365385;
			
			public const int nav_inizio1 = 2131365386;
			
			public const int nav_inizio_Ap = 2131365387;
			
			public const int nav_interv_list_rtc = 2131365388;
			
			public const int nav_intervent = 2131365389;
			
			public const int nav_intervento = 2131365390;
			
			public const int nav_intervento_list = 2131365391;
			
			public const int nav_invioavviso = 2131365392;
			
			public const int nav_label_app_attive = 2131365393;
			
			public const int nav_label_app_conserv_e_Manut = 2131365394;
			
			public const int nav_label_avvisi = 2131365395;
			
			public const int nav_label_cerca_clienti = 2131365396;
			
			public const int nav_label_ditta_app_propria = 2131365397;
			
			public const int nav_label_interventi = 2131365398;
			
			public const int nav_lavorazioni_cantieri = 2131365399;
			
			public const int nav_lgweb = 2131365400;
			
			public const int nav_listino = 2131365401;
			
			public const int nav_logout = 2131365402;
			
			public const int nav_mainApp_to_tariffalegale = 2131365403;
			
			public const int nav_mainweb = 2131365404;
			
			public const int nav_operation_tools = 2131365405;
			
			public const int nav_profilo = 2131365406;
			
			public const int nav_recupero_credito = 2131365407;
			
			public const int nav_ricambi = 2131365408;
			
			public const int nav_rtc = 2131365409;
			
			public const int nav_rtc1 = 2131365410;
			
			public const int nav_rubrica_list = 2131365411;
			
			public const int nav_scadenze = 2131365412;
			
			public const int nav_sistemaInformativo = 2131365413;
			
			public const int nav_syncro = 2131365414;
			
			public const int nav_teconline = 2131365415;
			
			public const int nav_updown_1 = 2131365416;
			
			public const int nav_url_sap = 2131365417;
			
			public const int nav_vetrina = 2131365418;
			
			public const int nav_view1 = 2131365419;
			
			public const int nav_view4 = 2131365420;
			
			public const int nav_viewM = 2131365421;
			
			public const int nav_viewWeb = 2131365422;
			
			public const int nav_weblgas = 2131365423;
			
			public const int navigation_view = 2131365424;
			
			public const int navigation_view1 = 2131365425;
			
			public const int nestedScrollView = 2131365426;
			
			public const int opzioni_esci = 2131365427;
			
			public const int opzioni_indietro = 2131365428;
			
			public const int opzioni_quit = 2131365429;
			
			public const int overviewFieldInterventiDettagliDescrizioneArticolo = 2131365430;
			
			public const int overviewFieldInterventiDettagliDescrizioneLavoro = 2131365431;
			
			public const int overviewFieldInterventiDettagliIDArticolo = 2131365432;
			
			public const int overviewFieldInterventiDettagliIdDettaglio = 2131365433;
			
			public const int overviewFieldInterventiDettagliPrezzo = 2131365434;
			
			public const int overviewFieldInterventiDettagliQuantita = 2131365435;
			
			public const int overviewFieldInterventiDettagliQuantitaPrezzo = 2131365436;
			
			public const int pannello = 2131365437;
			
			public const int pausemusic = 2131365438;
			
			public const int pick_ore = 2131365439;
			
			public const int pick_ore2 = 2131365440;
			
			public const int playmusic = 2131365441;
			
			public const int progressBar1 = 2131365442;
			
			public const int quit = 2131365443;
			
			public const int radioButtonModalitaAggiornamentoInteroImpianto = 2131365444;
			
			public const int radioButtonModalitaAggiornamentoMacchinaSingola = 2131365445;
			
			public const int radioGroupModalitaAggiornamento = 2131365446;
			
			public const int radioTermoregCorrettoFunzionamentoSistemiNa = 2131365447;
			
			public const int radioTermoregCorrettoFunzionamentoSistemiNo = 2131365448;
			
			public const int radioTermoregCorrettoFunzionamentoSistemiSi = 2131365449;
			
			public const int radioTermoregCorrettoFunzionamentoSistemiVuoto = 2131365450;
			
			public const int radioTermoregTipoContabilizzazioneDiretta = 2131365451;
			
			public const int radioTermoregTipoContabilizzazioneIndiretta = 2131365452;
			
			public const int radioTermoregTipoContabilizzazioneNa = 2131365453;
			
			public const int radioTermoregTipoContabilizzazioneVuoto = 2131365454;
			
			public const int radioTermoregTipoDistribuzioneOrizzontale = 2131365455;
			
			public const int radioTermoregTipoDistribuzioneVerticale = 2131365456;
			
			public const int radioTermoregTipoDistribuzioneVuoto = 2131365457;
			
			public const int radioTermoregUnitaImmobiliariContabilizzateNa = 2131365458;
			
			public const int radioTermoregUnitaImmobiliariContabilizzateNo = 2131365459;
			
			public const int radioTermoregUnitaImmobiliariContabilizzateSi = 2131365460;
			
			public const int radioTermoregUnitaImmobiliariContabilizzateVuoto = 2131365461;
			
			public const int radioTermoregValvTermostPresentiNa = 2131365462;
			
			public const int radioTermoregValvTermostPresentiNo = 2131365463;
			
			public const int radioTermoregValvTermostPresentiSi = 2131365464;
			
			public const int radioTermoregValvTermostPresentiVuoto = 2131365465;
			
			public const int ragsoc = 2131365466;
			
			public const int rapportoControlloApparecchioLayout_ButtonCollapseFieldsets = 2131365467;
			
			public const int rapportoControlloApparecchioLayout_ButtonExpandFieldsets = 2131365468;
			
			public const int rapportoControlloFirmaLayout_FirmaCliente = 2131365469;
			
			public const int rapportoControlloFirmaLayout_FirmaClienteDelete = 2131365470;
			
			public const int rapportoControlloFirmaLayout_FirmaTecnico = 2131365471;
			
			public const int rapportoControlloFirmaLayout_FirmaTecnicoDelete = 2131365472;
			
			public const int rapportoControlloFirmaLayout_ImageViewFirmaCliente = 2131365473;
			
			public const int rapportoControlloFirmaLayout_ImageViewFirmaTecnico = 2131365474;
			
			public const int rapportoControlloFormField_ButtonApplicaBollino = 2131365475;
			
			public const int rapportoControlloFormField_DataControllo = 2131365476;
			
			public const int rapportoControlloFormField_DataFineControllo = 2131365477;
			
			public const int rapportoControlloFormField_DataInizioControllo = 2131365478;
			
			public const int rapportoControlloFormField_DittaManutentrice = 2131365479;
			
			public const int rapportoControlloFormField_LocaleInstallazione = 2131365480;
			
			public const int rapportoControlloFormField_NBollino = 2131365481;
			
			public const int rapportoControlloFormField_OnlyEdit_Stampa = 2131365482;
			
			public const int rapportoControlloFormField_RapportoDiDisattivazione = 2131365483;
			
			public const int rapportoControlloFormField_RapportoDiDisattivazioneNo = 2131365484;
			
			public const int rapportoControlloFormField_RapportoDiDisattivazioneSi = 2131365485;
			
			public const int rapportoControlloFormField_Stato = 2131365486;
			
			public const int rapportoControlloFormField_TerzoResponsabile = 2131365487;
			
			public const int rapportoControlloFormField_TipoControllo = 2131365488;
			
			public const int rapportoControlloFormField_TipoControllo_AnalisiCombustione = 2131365489;
			
			public const int rapportoControlloFormField_TipoControllo_Manutenzione = 2131365490;
			
			public const int rapportoControlloFormField_TipoOnere = 2131365491;
			
			public const int rapportoControlloFormField_TitoloResponsabilita = 2131365492;
			
			public const int rapportoControlloImpiantoLayout_ButtonCollapseFieldsets = 2131365493;
			
			public const int rapportoControlloImpiantoLayout_ButtonExpandFieldsets = 2131365494;
			
			public const int rapportoControlloImpiantoLayout_ButtonRilevaPosizione = 2131365495;
			
			public const int rapportoControlloImpiantoLayout_ImageButtonDataInstallazioneReset = 2131365496;
			
			public const int rapportoControlloInstalLayout_ImageButtonInstallatoreMore = 2131365497;
			
			public const int rapporto_b1_1 = 2131365498;
			
			public const int rapporto_b1_1_no = 2131365499;
			
			public const int rapporto_b1_1_si = 2131365500;
			
			public const int rapporto_b1_1_vuoto = 2131365501;
			
			public const int rapporto_b1_2 = 2131365502;
			
			public const int rapporto_b1_2_no = 2131365503;
			
			public const int rapporto_b1_2_si = 2131365504;
			
			public const int rapporto_b1_2_vuoto = 2131365505;
			
			public const int rapporto_b1_3 = 2131365506;
			
			public const int rapporto_b1_3_no = 2131365507;
			
			public const int rapporto_b1_3_si = 2131365508;
			
			public const int rapporto_b1_3_vuoto = 2131365509;
			
			public const int rapporto_b2_1 = 2131365510;
			
			public const int rapporto_b2_1_no = 2131365511;
			
			public const int rapporto_b2_1_si = 2131365512;
			
			public const int rapporto_b2_1_vuoto = 2131365513;
			
			public const int rapporto_b2_2 = 2131365514;
			
			public const int rapporto_b2_2_no = 2131365515;
			
			public const int rapporto_b2_2_si = 2131365516;
			
			public const int rapporto_b2_2_vuoto = 2131365517;
			
			public const int rapporto_b2_4 = 2131365518;
			
			public const int rapporto_b2_4_no = 2131365519;
			
			public const int rapporto_b2_4_si = 2131365520;
			
			public const int rapporto_b2_4_vuoto = 2131365521;
			
			public const int rapporto_b3_1 = 2131365522;
			
			public const int rapporto_b3_1_no = 2131365523;
			
			public const int rapporto_b3_1_si = 2131365524;
			
			public const int rapporto_b3_1_vuoto = 2131365525;
			
			public const int rapporto_b3_3 = 2131365526;
			
			public const int rapporto_b3_3_no = 2131365527;
			
			public const int rapporto_b3_3_si = 2131365528;
			
			public const int rapporto_b3_3_vuoto = 2131365529;
			
			public const int rapporto_b3_4 = 2131365530;
			
			public const int rapporto_b3_4_no = 2131365531;
			
			public const int rapporto_b3_4_si = 2131365532;
			
			public const int rapporto_b3_4_vuoto = 2131365533;
			
			public const int rapporto_b3_5 = 2131365534;
			
			public const int rapporto_b3_5_no = 2131365535;
			
			public const int rapporto_b3_5_si = 2131365536;
			
			public const int rapporto_b3_5_vuoto = 2131365537;
			
			public const int rapporto_b3_6 = 2131365538;
			
			public const int rapporto_b3_6_no = 2131365539;
			
			public const int rapporto_b3_6_si = 2131365540;
			
			public const int rapporto_b3_6_vuoto = 2131365541;
			
			public const int rapporto_b4_1 = 2131365542;
			
			public const int rapporto_b4_1_no = 2131365543;
			
			public const int rapporto_b4_1_si = 2131365544;
			
			public const int rapporto_b4_1_vuoto = 2131365545;
			
			public const int rapporto_b4_2 = 2131365546;
			
			public const int rapporto_b4_2_no = 2131365547;
			
			public const int rapporto_b4_2_si = 2131365548;
			
			public const int rapporto_b4_2_vuoto = 2131365549;
			
			public const int rapporto_b4_3 = 2131365550;
			
			public const int rapporto_b4_3_no = 2131365551;
			
			public const int rapporto_b4_3_si = 2131365552;
			
			public const int rapporto_b4_3_vuoto = 2131365553;
			
			public const int rapporto_b4_4 = 2131365554;
			
			public const int rapporto_b4_4_no = 2131365555;
			
			public const int rapporto_b4_4_si = 2131365556;
			
			public const int rapporto_b4_4_vuoto = 2131365557;
			
			public const int rapporto_b5_1 = 2131365558;
			
			public const int rapporto_b5_10 = 2131365559;
			
			public const int rapporto_b5_10_no = 2131365560;
			
			public const int rapporto_b5_10_si = 2131365561;
			
			public const int rapporto_b5_10_vuoto = 2131365562;
			
			public const int rapporto_b5_11 = 2131365563;
			
			public const int rapporto_b5_11_no = 2131365564;
			
			public const int rapporto_b5_11_si = 2131365565;
			
			public const int rapporto_b5_11_vuoto = 2131365566;
			
			public const int rapporto_b5_12 = 2131365567;
			
			public const int rapporto_b5_12_no = 2131365568;
			
			public const int rapporto_b5_12_si = 2131365569;
			
			public const int rapporto_b5_12_vuoto = 2131365570;
			
			public const int rapporto_b5_13 = 2131365571;
			
			public const int rapporto_b5_13_no = 2131365572;
			
			public const int rapporto_b5_13_si = 2131365573;
			
			public const int rapporto_b5_13_vuoto = 2131365574;
			
			public const int rapporto_b5_1_no = 2131365575;
			
			public const int rapporto_b5_1_si = 2131365576;
			
			public const int rapporto_b5_1_vuoto = 2131365577;
			
			public const int rapporto_b5_2 = 2131365578;
			
			public const int rapporto_b5_2_no = 2131365579;
			
			public const int rapporto_b5_2_si = 2131365580;
			
			public const int rapporto_b5_2_vuoto = 2131365581;
			
			public const int rapporto_b5_3 = 2131365582;
			
			public const int rapporto_b5_3_no = 2131365583;
			
			public const int rapporto_b5_3_si = 2131365584;
			
			public const int rapporto_b5_3_vuoto = 2131365585;
			
			public const int rapporto_b5_5 = 2131365586;
			
			public const int rapporto_b5_5_no = 2131365587;
			
			public const int rapporto_b5_5_si = 2131365588;
			
			public const int rapporto_b5_5_vuoto = 2131365589;
			
			public const int rapporto_b5_6 = 2131365590;
			
			public const int rapporto_b5_6_no = 2131365591;
			
			public const int rapporto_b5_6_si = 2131365592;
			
			public const int rapporto_b5_6_vuoto = 2131365593;
			
			public const int rapporto_b5_7 = 2131365594;
			
			public const int rapporto_b5_7_no = 2131365595;
			
			public const int rapporto_b5_7_si = 2131365596;
			
			public const int rapporto_b5_7_vuoto = 2131365597;
			
			public const int rapporto_b5_8 = 2131365598;
			
			public const int rapporto_b5_8_no = 2131365599;
			
			public const int rapporto_b5_8_si = 2131365600;
			
			public const int rapporto_b5_8_vuoto = 2131365601;
			
			public const int rapporto_b5_9 = 2131365602;
			
			public const int rapporto_b5_9_no = 2131365603;
			
			public const int rapporto_b5_9_si = 2131365604;
			
			public const int rapporto_b5_9_vuoto = 2131365605;
			
			public const int rapporto_b6_2 = 2131365606;
			
			public const int rapporto_b6_2_no = 2131365607;
			
			public const int rapporto_b6_2_si = 2131365608;
			
			public const int rapporto_b6_2_vuoto = 2131365609;
			
			public const int rapporto_b6_3 = 2131365610;
			
			public const int rapporto_b6_3_no = 2131365611;
			
			public const int rapporto_b6_3_si = 2131365612;
			
			public const int rapporto_b6_3_vuoto = 2131365613;
			
			public const int rapporto_b6_4 = 2131365614;
			
			public const int rapporto_b6_4_no = 2131365615;
			
			public const int rapporto_b6_4_si = 2131365616;
			
			public const int rapporto_b6_4_vuoto = 2131365617;
			
			public const int rapporto_b6_5 = 2131365618;
			
			public const int rapporto_b6_5_no = 2131365619;
			
			public const int rapporto_b6_5_si = 2131365620;
			
			public const int rapporto_b6_5_vuoto = 2131365621;
			
			public const int rapporto_bollino = 2131365622;
			
			public const int rapporto_bollino_applica_button = 2131365623;
			
			public const int rapporto_data_controllo = 2131365624;
			
			public const int rapporto_data_controllo_manutenzione = 2131365625;
			
			public const int rapporto_delete_firma_cliente_button = 2131365626;
			
			public const int rapporto_delete_firma_tecnico_button = 2131365627;
			
			public const int rapporto_ditta_manutenzione = 2131365628;
			
			public const int rapporto_firma_cliente_button = 2131365629;
			
			public const int rapporto_firma_cliente_imageView = 2131365630;
			
			public const int rapporto_firma_tecnico_button = 2131365631;
			
			public const int rapporto_firma_tecnico_imageView = 2131365632;
			
			public const int rapporto_idoneita_funzionamento_impianto = 2131365633;
			
			public const int rapporto_idoneita_funzionamento_impianto_No = 2131365634;
			
			public const int rapporto_idoneita_funzionamento_impianto_Si = 2131365635;
			
			public const int rapporto_lavori_effettuati_editText = 2131365636;
			
			public const int rapporto_numero_protocollo = 2131365637;
			
			public const int rapporto_numero_protocollo_info_label = 2131365638;
			
			public const int rapporto_ora_fine = 2131365639;
			
			public const int rapporto_ora_fine_button_clear = 2131365640;
			
			public const int rapporto_ora_inizio = 2131365641;
			
			public const int rapporto_ora_inizio_button_clear = 2131365642;
			
			public const int rapporto_osservazioni_editText = 2131365643;
			
			public const int rapporto_possibili_interventi_1_checkbox = 2131365644;
			
			public const int rapporto_possibili_interventi_2_checkbox = 2131365645;
			
			public const int rapporto_possibili_interventi_3_checkbox = 2131365646;
			
			public const int rapporto_possibili_interventi_4_checkbox = 2131365647;
			
			public const int rapporto_prescrizioni_editText = 2131365648;
			
			public const int rapporto_raccomandazioni_editText = 2131365649;
			
			public const int rapporto_scarico_condense_idoneo = 2131365650;
			
			public const int rapporto_scarico_condense_idoneo_no = 2131365651;
			
			public const int rapporto_scarico_condense_idoneo_si = 2131365652;
			
			public const int rapporto_scarico_condense_idoneo_vuoto = 2131365653;
			
			public const int rapporto_tecnico = 2131365654;
			
			public const int rapporto_tipo_onere = 2131365655;
			
			public const int rapporto_verifiche_fabbricante_esito_positivo = 2131365656;
			
			public const int rapporto_verifiche_fabbricante_esito_positivo_no = 2131365657;
			
			public const int rapporto_verifiche_fabbricante_esito_positivo_si = 2131365658;
			
			public const int rapporto_verifiche_fabbricante_esito_positivo_vuoto = 2131365659;
			
			public const int rctApparecchioPanel = 2131365660;
			
			public const int rctB11 = 2131365661;
			
			public const int rctB11No = 2131365662;
			
			public const int rctB11Si = 2131365663;
			
			public const int rctB11Vuoto = 2131365664;
			
			public const int rctB12 = 2131365665;
			
			public const int rctB12No = 2131365666;
			
			public const int rctB12Si = 2131365667;
			
			public const int rctB12Vuoto = 2131365668;
			
			public const int rctB13 = 2131365669;
			
			public const int rctB13No = 2131365670;
			
			public const int rctB13Si = 2131365671;
			
			public const int rctB13Vuoto = 2131365672;
			
			public const int rctB14 = 2131365673;
			
			public const int rctB14No = 2131365674;
			
			public const int rctB14Si = 2131365675;
			
			public const int rctB14Vuoto = 2131365676;
			
			public const int rctB21 = 2131365677;
			
			public const int rctB21Nc = 2131365678;
			
			public const int rctB21No = 2131365679;
			
			public const int rctB21Si = 2131365680;
			
			public const int rctB21Vuoto = 2131365681;
			
			public const int rctB22 = 2131365682;
			
			public const int rctB22Nc = 2131365683;
			
			public const int rctB22No = 2131365684;
			
			public const int rctB22Si = 2131365685;
			
			public const int rctB22Vuoto = 2131365686;
			
			public const int rctB23 = 2131365687;
			
			public const int rctB23Nc = 2131365688;
			
			public const int rctB23No = 2131365689;
			
			public const int rctB23Si = 2131365690;
			
			public const int rctB23Vuoto = 2131365691;
			
			public const int rctB24 = 2131365692;
			
			public const int rctB24Nc = 2131365693;
			
			public const int rctB24No = 2131365694;
			
			public const int rctB24Si = 2131365695;
			
			public const int rctB24Vuoto = 2131365696;
			
			public const int rctB32 = 2131365697;
			
			public const int rctB32Nc = 2131365698;
			
			public const int rctB32No = 2131365699;
			
			public const int rctB32Si = 2131365700;
			
			public const int rctB32Vuoto = 2131365701;
			
			public const int rctB53 = 2131365702;
			
			public const int rctB53Nc = 2131365703;
			
			public const int rctB53No = 2131365704;
			
			public const int rctB53Si = 2131365705;
			
			public const int rctB53Vuoto = 2131365706;
			
			public const int rctB54 = 2131365707;
			
			public const int rctB54Nc = 2131365708;
			
			public const int rctB54No = 2131365709;
			
			public const int rctB54Si = 2131365710;
			
			public const int rctB54Vuoto = 2131365711;
			
			public const int rctB55 = 2131365712;
			
			public const int rctB55Nc = 2131365713;
			
			public const int rctB55No = 2131365714;
			
			public const int rctB55Si = 2131365715;
			
			public const int rctB55Vuoto = 2131365716;
			
			public const int rctB57 = 2131365717;
			
			public const int rctB57Nc = 2131365718;
			
			public const int rctB57No = 2131365719;
			
			public const int rctB57Si = 2131365720;
			
			public const int rctB57Vuoto = 2131365721;
			
			public const int rctB59 = 2131365722;
			
			public const int rctB59Nc = 2131365723;
			
			public const int rctB59No = 2131365724;
			
			public const int rctB59Si = 2131365725;
			
			public const int rctB59Vuoto = 2131365726;
			
			public const int rctB63 = 2131365727;
			
			public const int rctB63Nc = 2131365728;
			
			public const int rctB63No = 2131365729;
			
			public const int rctB63Si = 2131365730;
			
			public const int rctB63Vuoto = 2131365731;
			
			public const int rctB64 = 2131365732;
			
			public const int rctB64Nc = 2131365733;
			
			public const int rctB64No = 2131365734;
			
			public const int rctB64Si = 2131365735;
			
			public const int rctB64Vuoto = 2131365736;
			
			public const int rctBacharach1 = 2131365737;
			
			public const int rctBacharach2 = 2131365738;
			
			public const int rctBacharach3 = 2131365739;
			
			public const int rctCO2 = 2131365740;
			
			public const int rctCOFumiSecchi = 2131365741;
			
			public const int rctCOFumiSecchiSenzaAria = 2131365742;
			
			public const int rctClientePanel = 2131365743;
			
			public const int rctCombustibile = 2131365744;
			
			public const int rctCondensatoriPanel = 2131365745;
			
			public const int rctControlliPanel = 2131365746;
			
			public const int rctDepressioneTemperaturaMandata = 2131365747;
			
			public const int rctDocumentazionePanel = 2131365748;
			
			public const int rctGruppoTermicoTipo = 2131365749;
			
			public const int rctInstallatorePanel = 2131365750;
			
			public const int rctMisurazioniPanel = 2131365751;
			
			public const int rctModelloStampaEmiliaRomagnaPanel = 2131365752;
			
			public const int rctModelloStampaLombardiaPanel = 2131365753;
			
			public const int rctModelloStampaPanel = 2131365754;
			
			public const int rctModuloTermico = 2131365755;
			
			public const int rctNOx = 2131365756;
			
			public const int rctO2 = 2131365757;
			
			public const int rctOsservazioniPanel = 2131365758;
			
			public const int rctPortataCombustibile = 2131365759;
			
			public const int rctPotenzaTermicaFocolare = 2131365760;
			
			public const int rctPotenzaTermicaUtile = 2131365761;
			
			public const int rctRendimentoCombustibile = 2131365762;
			
			public const int rctRendimentoCombustioneMinimoLegge = 2131365763;
			
			public const int rctRispettaIndiceBacharach = 2131365764;
			
			public const int rctRispettaIndiceBacharachNo = 2131365765;
			
			public const int rctRispettaIndiceBacharachSi = 2131365766;
			
			public const int rctRispettaIndiceBacharachVuoto = 2131365767;
			
			public const int rctRispettaLimiteCOFumiSecchi = 2131365768;
			
			public const int rctRispettaLimiteCOFumiSecchiNo = 2131365769;
			
			public const int rctRispettaLimiteCOFumiSecchiSi = 2131365770;
			
			public const int rctRispettaLimiteCOFumiSecchiVuoto = 2131365771;
			
			public const int rctRispettaRendimentoMinimoDiLegge = 2131365772;
			
			public const int rctRispettaRendimentoMinimoDiLeggeNo = 2131365773;
			
			public const int rctRispettaRendimentoMinimoDiLeggeSi = 2131365774;
			
			public const int rctRispettaRendimentoMinimoDiLeggeVuoto = 2131365775;
			
			public const int rctRodOtturatorePanel = 2131365776;
			
			public const int rctRotazionePanel = 2131365777;
			
			public const int rctTabContainerScrollview = 2131365778;
			
			public const int rctTabContainerTabLayout = 2131365779;
			
			public const int rctTecnologiaGeneratore = 2131365780;
			
			public const int rctTemperaturaAmbiente = 2131365781;
			
			public const int rctTemperaturaFumi = 2131365782;
			
			public const int rctTiraggio = 2131365783;
			
			public const int rctTiraggioForzato = 2131365784;
			
			public const int rctTiraggioNaturale = 2131365785;
			
			public const int rctTiraggioVuoto = 2131365786;
			
			public const int rctUnitaDiMisuraPortataCombustibile = 2131365787;
			
			public const int rct_form_tab_01 = 2131365788;
			
			public const int rct_form_tab_02 = 2131365789;
			
			public const int rct_form_tab_03 = 2131365790;
			
			public const int rct_form_tab_04 = 2131365791;
			
			public const int rct_form_tab_05 = 2131365792;
			
			public const int rct_form_tab_06 = 2131365793;
			
			public const int rct_form_tab_07 = 2131365794;
			
			public const int rct_form_tab_08 = 2131365795;
			
			public const int rct_form_tab_09 = 2131365796;
			
			public const int rct_form_tab_apparecchio_0_box_alimentazione_radio_button_01 = 2131365797;
			
			public const int rct_form_tab_apparecchio_0_gruppoFluidoTermovettore = 2131365798;
			
			public const int rct_form_tab_apparecchio_0_gruppoUsoAcquaSanitaria = 2131365799;
			
			public const int rct_form_tab_apparecchio_0_rbtn_metano_radio_button_01 = 2131365800;
			
			public const int rct_form_tab_controlli_0_rbtn_condotte_tracce_corrosione = 2131365801;
			
			public const int rct_form_tab_controlli_0_rbtn_condotte_tracce_corrosione_nc = 2131365802;
			
			public const int rct_form_tab_controlli_0_rbtn_condotte_tracce_corrosione_no = 2131365803;
			
			public const int rct_form_tab_controlli_0_rbtn_condotte_tracce_corrosione_si = 2131365804;
			
			public const int rct_form_tab_controlli_0_rbtn_condotte_tracce_corrosione_vuoto = 2131365805;
			
			public const int rct_form_tab_controlli_0_rbtn_esistenza_regolazioni_climatiche = 2131365806;
			
			public const int rct_form_tab_controlli_0_rbtn_esistenza_regolazioni_climatiche_nc = 2131365807;
			
			public const int rct_form_tab_controlli_0_rbtn_esistenza_regolazioni_climatiche_no = 2131365808;
			
			public const int rct_form_tab_controlli_0_rbtn_esistenza_regolazioni_climatiche_si = 2131365809;
			
			public const int rct_form_tab_controlli_0_rbtn_esistenza_regolazioni_climatiche_vuoto = 2131365810;
			
			public const int rct_form_tab_controlli_0_rbtn_funzionamento_regolazioni_climatiche = 2131365811;
			
			public const int rct_form_tab_controlli_0_rbtn_funzionamento_regolazioni_climatiche_nc = 2131365812;
			
			public const int rct_form_tab_controlli_0_rbtn_funzionamento_regolazioni_climatiche_no = 2131365813;
			
			public const int rct_form_tab_controlli_0_rbtn_funzionamento_regolazioni_climatiche_si = 2131365814;
			
			public const int rct_form_tab_controlli_0_rbtn_funzionamento_regolazioni_climatiche_vuoto = 2131365815;
			
			public const int rct_form_tab_controlli_0_rbtn_scoppio = 2131365816;
			
			public const int rct_form_tab_controlli_0_rbtn_scoppio_nc = 2131365817;
			
			public const int rct_form_tab_controlli_0_rbtn_scoppio_no = 2131365818;
			
			public const int rct_form_tab_controlli_0_rbtn_scoppio_si = 2131365819;
			
			public const int rct_form_tab_controlli_0_rbtn_scoppio_vuoto = 2131365820;
			
			public const int rct_form_tab_controlli_0_rbtn_temporizzatore_circolatore = 2131365821;
			
			public const int rct_form_tab_controlli_0_rbtn_temporizzatore_circolatore_nc = 2131365822;
			
			public const int rct_form_tab_controlli_0_rbtn_temporizzatore_circolatore_no = 2131365823;
			
			public const int rct_form_tab_controlli_0_rbtn_temporizzatore_circolatore_si = 2131365824;
			
			public const int rct_form_tab_controlli_0_rbtn_temporizzatore_circolatore_vuoto = 2131365825;
			
			public const int rct_form_tab_controlli_0_rbtn_termostato_ambiente = 2131365826;
			
			public const int rct_form_tab_controlli_0_rbtn_termostato_ambiente_nc = 2131365827;
			
			public const int rct_form_tab_controlli_0_rbtn_termostato_ambiente_no = 2131365828;
			
			public const int rct_form_tab_controlli_0_rbtn_termostato_ambiente_si = 2131365829;
			
			public const int rct_form_tab_controlli_0_rbtn_termostato_ambiente_vuoto = 2131365830;
			
			public const int rct_form_tab_controlli_0_rbtn_tiraggio_sufficiente_neibile = 2131365831;
			
			public const int rct_form_tab_controlli_0_rbtn_tiraggio_sufficiente_neibile_nc = 2131365832;
			
			public const int rct_form_tab_controlli_0_rbtn_tiraggio_sufficiente_neibile_no = 2131365833;
			
			public const int rct_form_tab_controlli_0_rbtn_tiraggio_sufficiente_neibile_si = 2131365834;
			
			public const int rct_form_tab_controlli_0_rbtn_tiraggio_sufficiente_neibile_vuoto = 2131365835;
			
			public const int rct_form_tab_documenti_0_rbtn_copia_rapporto_efficienza_precedente = 2131365836;
			
			public const int rct_form_tab_documenti_0_rbtn_copia_rapporto_efficienza_precedente_no = 2131365837;
			
			public const int rct_form_tab_documenti_0_rbtn_copia_rapporto_efficienza_precedente_si = 2131365838;
			
			public const int rct_form_tab_documenti_0_rbtn_copia_rapporto_efficienza_precedente_vuoto = 2131365839;
			
			public const int rct_form_tab_documenti_0_rbtn_dichiarazione_conformita = 2131365840;
			
			public const int rct_form_tab_documenti_0_rbtn_dichiarazione_conformita_no = 2131365841;
			
			public const int rct_form_tab_documenti_0_rbtn_dichiarazione_conformita_si = 2131365842;
			
			public const int rct_form_tab_documenti_0_rbtn_dichiarazione_conformita_vuoto = 2131365843;
			
			public const int rct_form_tab_documenti_0_rbtn_manuale_uso_manutenzione = 2131365844;
			
			public const int rct_form_tab_documenti_0_rbtn_manuale_uso_manutenzione_no = 2131365845;
			
			public const int rct_form_tab_documenti_0_rbtn_manuale_uso_manutenzione_si = 2131365846;
			
			public const int rct_form_tab_documenti_0_rbtn_manuale_uso_manutenzione_vuoto = 2131365847;
			
			public const int rct_form_tab_documenti_0_rbtn_scambiatore_calore_condensazioine = 2131365848;
			
			public const int rct_form_tab_documenti_0_rbtn_scambiatore_calore_condensazioine_no = 2131365849;
			
			public const int rct_form_tab_documenti_0_rbtn_scambiatore_calore_condensazioine_si = 2131365850;
			
			public const int rct_form_tab_documenti_0_rbtn_scambiatore_calore_condensazioine_vuoto = 2131365851;
			
			public const int rct_form_tab_lo = 2131365852;
			
			public const int rct_form_tab_misure_0_fld_misure_professionale_potenza_utile_reale = 2131365853;
			
			public const int rct_form_tab_misure_0_fld_misure_professionale_primo_controllo_temperatura_mandata_in = 2131365854;
			
			public const int rct_form_tab_misure_0_fld_misure_professionale_rendimento_combustione = 2131365855;
			
			public const int rct_form_tab_misure_0_fld_misure_professionale_rendimento_minimo_di_legge = 2131365856;
			
			public const int rct_form_tab_misure_0_fld_misure_professionale_secondo_controllo_differenziale_temperatura = 2131365857;
			
			public const int rct_form_tab_misure_0_fld_misure_professionale_secondo_controllo_temperatura_mandata_out = 2131365858;
			
			public const int rct_form_tab_misure_0_fld_misure_professionale_temperatura_mandata_out = 2131365859;
			
			public const int rct_form_tab_sc = 2131365860;
			
			public const int scalaubicazione = 2131365861;
			
			public const int scontrini_form_fab_save = 2131365862;
			
			public const int scontrini_form_fab_save_layout = 2131365863;
			
			public const int scontrini_form_fab_send = 2131365864;
			
			public const int scontrini_form_fab_send_layout = 2131365865;
			
			public const int scontrini_form_fab_submit = 2131365866;
			
			public const int scontrino_cliente_input = 2131365867;
			
			public const int scontrino_codicefiscale_input = 2131365868;
			
			public const int scontrino_codicelotteria_input = 2131365869;
			
			public const int scontrino_form_tablayout = 2131365870;
			
			public const int scontrino_form_tablayout_container_scrollview = 2131365871;
			
			public const int scontrino_idcliente_input = 2131365872;
			
			public const int scontrino_idintervento_input = 2131365873;
			
			public const int scontrino_intervento_input = 2131365874;
			
			public const int scontrino_operatore_Input = 2131365875;
			
			public const int scontrino_stampa_attivata_input = 2131365876;
			
			public const int scontrino_stampa_attivata_input_no = 2131365877;
			
			public const int scontrino_stampa_attivata_input_si = 2131365878;
			
			public const int scontrino_statostampa_input = 2131365879;
			
			public const int scontrino_tipopagamento_input = 2131365880;
			
			public const int scontrino_totale_input = 2131365881;
			
			public const int scontrino_totaleimponibile_input = 2131365882;
			
			public const int scontrino_totaleiva_input = 2131365883;
			
			public const int scrollViewContent = 2131365884;
			
			public const int spinnerListaClienti = 2131365885;
			
			public const int tabContainerScrollView = 2131365886;
			
			public const int tabCostiDipendenti = 2131365887;
			
			public const int tabFirme = 2131365888;
			
			public const int tabIntervento = 2131365889;
			
			public const int tabLayout_firme = 2131365890;
			
			public const int tabPanelApparecchio = 2131365891;
			
			public const int tabPanelConclusione = 2131365892;
			
			public const int tabPanelConfigurazione = 2131365893;
			
			public const int tabPanelControlli = 2131365894;
			
			public const int tabPanelCostiDipendenti = 2131365895;
			
			public const int tabPanelDocumentazione = 2131365896;
			
			public const int tabPanelFirme = 2131365897;
			
			public const int tabPanelGenerali = 2131365898;
			
			public const int tabPanelIntervento = 2131365899;
			
			public const int tabPanelMacchina = 2131365900;
			
			public const int tabPanelMisurazioni = 2131365901;
			
			public const int tabPanelRicambi = 2131365902;
			
			public const int tabPanelTrattamentoAcquaAcs = 2131365903;
			
			public const int tabPanelTrattamentoAcquaRiscaldamento = 2131365904;
			
			public const int tabRicambi = 2131365905;
			
			public const int tab_cantiere_giornata_costi_dipendenti = 2131365906;
			
			public const int tab_cantiere_giornata_dati_generali = 2131365907;
			
			public const int tab_cantiere_giornata_firme = 2131365908;
			
			public const int tab_cantiere_giornata_lavorazioni_svolte = 2131365909;
			
			public const int tablayout_cantiere_giornata = 2131365910;
			
			public const int tablayout_cantiere_giornata_scrollview = 2131365911;
			
			public const int textViewAOra = 2131365912;
			
			public const int textViewApparecchio = 2131365913;
			
			public const int textViewCliente = 2131365914;
			
			public const int textViewDaOra = 2131365915;
			
			public const int textViewDataAnno = 2131365916;
			
			public const int textViewDataGiorno = 2131365917;
			
			public const int textViewDataMese = 2131365918;
			
			public const int textViewDescrizione = 2131365919;
			
			public const int textViewDescrizioneIva = 2131365920;
			
			public const int textViewDescrizioneReparto = 2131365921;
			
			public const int textViewGiorno = 2131365922;
			
			public const int textViewIdReparto = 2131365923;
			
			public const int textViewImponibile = 2131365924;
			
			public const int textViewImporto = 2131365925;
			
			public const int textViewIndirizzo = 2131365926;
			
			public const int textViewIndirizzoCliente = 2131365927;
			
			public const int textViewOreLavorative = 2131365928;
			
			public const int textViewPrezzo = 2131365929;
			
			public const int textViewQuantita = 2131365930;
			
			public const int textViewRicambio = 2131365931;
			
			public const int textViewStringValue = 2131365932;
			
			public const int textViewTecnico = 2131365933;
			
			public const int textViewTitle = 2131365934;
			
			public const int textViewTotaleImponibile = 2131365935;
			
			public const int textViewTotaleIva = 2131365936;
			
			public const int textViewUnitaMisura = 2131365937;
			
			public const int textView_Causale = 2131365938;
			
			public const int textView_Cliente = 2131365939;
			
			public const int textView_DataAnno = 2131365940;
			
			public const int textView_DataGiorno = 2131365941;
			
			public const int textView_DataMese = 2131365942;
			
			public const int textView_Indirizzo = 2131365943;
			
			public const int textView_OraFine = 2131365944;
			
			public const int textView_OraInizio = 2131365945;
			
			public const int textView_Stato = 2131365946;
			
			public const int text_indirizzo = 2131365947;
			
			public const int text_ragsoc = 2131365948;
			
			public const int textanalisi = 2131365949;
			
			public const int textbollino = 2131365950;
			
			public const int textemail = 2131365951;
			
			public const int textinputCheckTrattamAcqAcs_Addolcimento = 2131365952;
			
			public const int textinputCheckTrattamAcqAcs_CondizChimico = 2131365953;
			
			public const int textinputCheckTrattamAcqAcs_Filtrazione = 2131365954;
			
			public const int textinputCheckTrattamAcqRisc_Addolcimento = 2131365955;
			
			public const int textinputCheckTrattamAcqRisc_CondizChimico = 2131365956;
			
			public const int textinputCheckTrattamAcqRisc_Filtrazione = 2131365957;
			
			public const int textinputCondizioanalitaESicurezzaRadioIdoneitaFunzImpiantoNo = 2131365958;
			
			public const int textinputCondizioanalitaESicurezzaRadioIdoneitaFunzImpiantoSi = 2131365959;
			
			public const int textinputCondizionalitaESicurezzaRadioIdoneitaFunzImpiant = 2131365960;
			
			public const int textinputEditTextNumeroProtocollo = 2131365961;
			
			public const int textinputEdittextRapportoControlloUsoGeneratore_Altro = 2131365962;
			
			public const int textinputEdittextRapportoControlloUsoGeneratore_AltroDescrizione = 2131365963;
			
			public const int textinputEdittextRapportoControlloUsoGeneratore_ProduzioneAcs = 2131365964;
			
			public const int textinputEdittextRapportoControlloUsoGeneratore_Raffrescamento = 2131365965;
			
			public const int textinputEdittextRapportoControlloUsoGeneratore_Riscaldamento = 2131365966;
			
			public const int textinputEdittextRapportoControllo_CodiceCatasto = 2131365967;
			
			public const int textinputEdittextRapportoControllo_ComuneImp = 2131365968;
			
			public const int textinputEdittextRapportoControllo_ComuneText = 2131365969;
			
			public const int textinputEdittextRapportoControllo_DataInstallazione = 2131365970;
			
			public const int textinputEdittextRapportoControllo_DataScadBollino = 2131365971;
			
			public const int textinputEdittextRapportoControllo_DataScadenzaAnalComb = 2131365972;
			
			public const int textinputEdittextRapportoControllo_DataScadenzaContratto = 2131365973;
			
			public const int textinputEdittextRapportoControllo_DataScadenzaPuliziaEManut = 2131365974;
			
			public const int textinputEdittextRapportoControllo_IdInstallatore = 2131365975;
			
			public const int textinputEdittextRapportoControllo_IdMarca = 2131365976;
			
			public const int textinputEdittextRapportoControllo_Identificativomatricolaapparecchiatura = 2131365977;
			
			public const int textinputEdittextRapportoControllo_ImpiantoDatiCatastaliFoglio = 2131365978;
			
			public const int textinputEdittextRapportoControllo_ImpiantoDatiCatastaliParticella = 2131365979;
			
			public const int textinputEdittextRapportoControllo_ImpiantoDatiCatastaliSezione = 2131365980;
			
			public const int textinputEdittextRapportoControllo_ImpiantoDatiCatastaliSubalterno = 2131365981;
			
			public const int textinputEdittextRapportoControllo_ImpiantoPdr = 2131365982;
			
			public const int textinputEdittextRapportoControllo_ImpiantoPod = 2131365983;
			
			public const int textinputEdittextRapportoControllo_Indirizzo = 2131365984;
			
			public const int textinputEdittextRapportoControllo_Installatore = 2131365985;
			
			public const int textinputEdittextRapportoControllo_Interno = 2131365986;
			
			public const int textinputEdittextRapportoControllo_Latitudine = 2131365987;
			
			public const int textinputEdittextRapportoControllo_Longitudine = 2131365988;
			
			public const int textinputEdittextRapportoControllo_Marca = 2131365989;
			
			public const int textinputEdittextRapportoControllo_Matricola = 2131365990;
			
			public const int textinputEdittextRapportoControllo_Modello = 2131365991;
			
			public const int textinputEdittextRapportoControllo_NumeroCivico = 2131365992;
			
			public const int textinputEdittextRapportoControllo_Palazzo = 2131365993;
			
			public const int textinputEdittextRapportoControllo_Piano = 2131365994;
			
			public const int textinputEdittextRapportoControllo_PmT = 2131365995;
			
			public const int textinputEdittextRapportoControllo_ProssimoControlloDa = 2131365996;
			
			public const int textinputEdittextRapportoControllo_ResponsabileCap = 2131365997;
			
			public const int textinputEdittextRapportoControllo_ResponsabileCodiceFiscale = 2131365998;
			
			public const int textinputEdittextRapportoControllo_ResponsabileCognome = 2131365999;
			
			public const int textinputEdittextRapportoControllo_ResponsabileComuneId = 2131366000;
			
			public const int textinputEdittextRapportoControllo_ResponsabileComuneNome = 2131366001;
			
			public const int textinputEdittextRapportoControllo_ResponsabileIndirizzo = 2131366002;
			
			public const int textinputEdittextRapportoControllo_ResponsabileNome = 2131366003;
			
			public const int textinputEdittextRapportoControllo_ResponsabileNumeroCivico = 2131366004;
			
			public const int textinputEdittextRapportoControllo_ResponsabilePartitaIVA = 2131366005;
			
			public const int textinputEdittextRapportoControllo_ResponsabileProvincia = 2131366006;
			
			public const int textinputEdittextRapportoControllo_ResponsabileRagioneSociale = 2131366007;
			
			public const int textinputEdittextRapportoControllo_ResponsabileTelefono = 2131366008;
			
			public const int textinputEdittextRapportoControllo_Scala = 2131366009;
			
			public const int textinputEdittextRapportoControllo_TargaCarburante = 2131366010;
			
			public const int textinputEdittextTermoregAltriSistemiTermoreg = 2131366011;
			
			public const int textinputEdittextTrattamentoAcqua_DurezzaAcqua = 2131366012;
			
			public const int textinputLabelInfoProtocollo = 2131366013;
			
			public const int textinputLinearControlTypes = 2131366014;
			
			public const int textinputOssERaccom_Osservazioni = 2131366015;
			
			public const int textinputOssERaccom_Prescrizioni = 2131366016;
			
			public const int textinputOssERaccom_Raccomandazioni = 2131366017;
			
			public const int textinputRadioAcqAcs = 2131366018;
			
			public const int textinputRadioAcqAcs_Assente = 2131366019;
			
			public const int textinputRadioAcqAcs_NonRich = 2131366020;
			
			public const int textinputRadioAcqAcs_Presente = 2131366021;
			
			public const int textinputRadioAcqRisc = 2131366022;
			
			public const int textinputRadioAcqRisc_Assente = 2131366023;
			
			public const int textinputRadioAcqRisc_NonRich = 2131366024;
			
			public const int textinputRadioAcqRisc_Presente = 2131366025;
			
			public const int textinputRadioTermoregCorrettoFunzionamentoSistemi = 2131366026;
			
			public const int textinputRadioTermoregTipoContabilizzazione = 2131366027;
			
			public const int textinputRadioTermoregTipoDistribuzione = 2131366028;
			
			public const int textinputRadioTermoregUnitaImmobiliariContabilizzate = 2131366029;
			
			public const int textinputRadioTermoregValvTermostPresenti = 2131366030;
			
			public const int textmanuten = 2131366031;
			
			public const int textsms = 2131366032;
			
			public const int timebtn1 = 2131366033;
			
			public const int timebtn2 = 2131366034;
			
			public const int tipointerv = 2131366035;
			
			public const int togbt = 2131366036;
			
			public const int toggleChiuso = 2131366037;
			
			public const int toolbar1 = 2131366038;
			
			public const int toolbarBaseContainer = 2131366039;
			
			public const int toolbarFormMenuCloseItem = 2131366040;
			
			public const int toolbarFormMenuDeleteItem = 2131366041;
			
			public const int toolbarFormMenuReloadItem = 2131366042;
			
			public const int toolbarFormMenuSaveItem = 2131366043;
			
			public const int toolbarM = 2131366044;
			
			public const int toolbarWeb = 2131366045;
			
			public const int toolbar_Tab = 2131366046;
			
			public const int toolbarinvio = 2131366047;
			
			public const int txtBollino = 2131366048;
			
			public const int txtCF = 2131366049;
			
			public const int txtCO = 2131366050;
			
			public const int txtCell = 2131366051;
			
			public const int txtCitof = 2131366052;
			
			public const int txtCompenso = 2131366053;
			
			public const int txtDataAvviso = 2131366054;
			
			public const int txtDataBollino = 2131366055;
			
			public const int txtDescrizioneAvviso = 2131366056;
			
			public const int txtErrors = 2131366057;
			
			public const int txtIcCliente = 2131366058;
			
			public const int txtId = 2131366059;
			
			public const int txtIdApp = 2131366060;
			
			public const int txtIdComune = 2131366061;
			
			public const int txtIdDataIntervento = 2131366062;
			
			public const int txtIdzona = 2131366063;
			
			public const int txtInfos = 2131366064;
			
			public const int txtListScadenzeCerca = 2131366065;
			
			public const int txtListWebAppuntamentiCerca = 2131366066;
			
			public const int txtListaBolliniCerca = 2131366067;
			
			public const int txtListaCercaWeb = 2131366068;
			
			public const int txtListaContrattiCerca = 2131366069;
			
			public const int txtListaFGasCerca = 2131366070;
			
			public const int txtListaGaranziaCerca = 2131366071;
			
			public const int txtListaManutenzioniCerca = 2131366072;
			
			public const int txtLocalita = 2131366073;
			
			public const int txtMessage = 2131366074;
			
			public const int txtNomeapp = 2131366075;
			
			public const int txtNumeroC = 2131366076;
			
			public const int txtNuovoAppAnnotazione = 2131366077;
			
			public const int txtNuovoAppChiamataEFFETTUATA = 2131366078;
			
			public const int txtNuovoAppId = 2131366079;
			
			public const int txtNuovoAppIdTecnico = 2131366080;
			
			public const int txtNuovoAppTipo = 2131366081;
			
			public const int txtNuovoAppTxtCausale = 2131366082;
			
			public const int txtPI = 2131366083;
			
			public const int txtRFISPROVA = 2131366084;
			
			public const int txtRagSoc = 2131366085;
			
			public const int txtRagione = 2131366086;
			
			public const int txtResponsabileTelefono = 2131366087;
			
			public const int txtSaldo = 2131366088;
			
			public const int txtScadenza = 2131366089;
			
			public const int txtScadenzaAvviso = 2131366090;
			
			public const int txtScadenzaBollino = 2131366091;
			
			public const int txtScalaapp = 2131366092;
			
			public const int txtSchedaAnalisi = 2131366093;
			
			public const int txtSchedaDescrizioneGI = 2131366094;
			
			public const int txtSchedaImportoGI = 2131366095;
			
			public const int txtSchedaManu = 2131366096;
			
			public const int txtTel = 2131366097;
			
			public const int txtTelefonoappresponsabile = 2131366098;
			
			public const int txtTipoApp = 2131366099;
			
			public const int txtUbiapp = 2131366100;
			
			public const int txtViewDatalistasms = 2131366101;
			
			public const int txtViewMessaggioCliente = 2131366102;
			
			public const int txtViewNomeCliente = 2131366103;
			
			public const int txtViewNomelistasms = 2131366104;
			
			public const int txtViewTelefono = 2131366105;
			
			public const int txtViewdominio = 2131366106;
			
			public const int txtViewpIvaAttivazione = 2131366107;
			
			public const int txtViewpassword = 2131366108;
			
			public const int txtViewuser = 2131366109;
			
			public const int txtWarnings = 2131366110;
			
			public const int txtZone = 2131366111;
			
			public const int txt_anno = 2131366112;
			
			public const int txt_apparecchio = 2131366113;
			
			public const int txt_causale = 2131366114;
			
			public const int txt_chiu = 2131366115;
			
			public const int txt_codCli = 2131366116;
			
			public const int txt_comune = 2131366117;
			
			public const int txt_data = 2131366118;
			
			public const int txt_descrInt = 2131366119;
			
			public const int txt_esito = 2131366120;
			
			public const int txt_fax = 2131366121;
			
			public const int txt_giorno = 2131366122;
			
			public const int txt_importo = 2131366123;
			
			public const int txt_indirizzo = 2131366124;
			
			public const int txt_localita = 2131366125;
			
			public const int txt_mese = 2131366126;
			
			public const int txt_nomeDoc = 2131366127;
			
			public const int txt_nominativo = 2131366128;
			
			public const int txt_numero = 2131366129;
			
			public const int txt_ora = 2131366130;
			
			public const int txt_oraF = 2131366131;
			
			public const int txt_oraI = 2131366132;
			
			public const int txt_oreI1 = 2131366133;
			
			public const int txt_provincia = 2131366134;
			
			public const int txt_ragSoc = 2131366135;
			
			public const int txt_stato = 2131366136;
			
			public const int txt_tecnico = 2131366137;
			
			public const int txt_tel = 2131366138;
			
			public const int txt_telefono = 2131366139;
			
			public const int txt_totale = 2131366140;
			
			public const int txt_web = 2131366141;
			
			public const int txtareaapp = 2131366142;
			
			public const int txtbollino = 2131366143;
			
			public const int txtbollinoapp = 2131366144;
			
			public const int txtcel = 2131366145;
			
			public const int txtcodfis = 2131366146;
			
			public const int txtdatacon = 2131366147;
			
			public const int txtdataddt = 2131366148;
			
			public const int txtiTel = 2131366149;
			
			public const int txtlocinst = 2131366150;
			
			public const int txto2 = 2131366151;
			
			public const int txtpiva = 2131366152;
			
			public const int txtragsoc = 2131366153;
			
			public const int txtrequisiti = 2131366154;
			
			public const int txtresp = 2131366155;
			
			public const int txtscade = 2131366156;
			
			public const int txtscadenza = 2131366157;
			
			public const int txtscanalisiapp = 2131366158;
			
			public const int txtscmanutapp = 2131366159;
			
			public const int txttipoimpi = 2131366160;
			
			public const int txttipomanu = 2131366161;
			
			public const int txttotaleimponibile = 2131366162;
			
			public const int usoGeneratoreAltroDescrLayout = 2131366163;
			
			public const int validation_summary_tabdatigenerali_attivastampa = 2131366164;
			
			public const int validation_summary_tabdatigenerali_codicefiscale = 2131366165;
			
			public const int validation_summary_tabdatigenerali_codicelotteria = 2131366166;
			
			public const int validation_summary_tabdatigenerali_operatore = 2131366167;
			
			public const int validation_summary_tabdatigenerali_statostampa = 2131366168;
			
			public const int validation_summary_tabdatigenerali_tipopagamento = 2131366169;
			
			public const int webView2 = 2131366170;
			
			public const int webViewCalendar = 2131366171;
			
			public const int webagenda = 2131366172;
			
			public const int webartibologici = 2131366173;
			
			public const int webassist = 2131366174;
			
			public const int webcontabilita = 2131366175;
			
			public const int webfatturazione = 2131366176;
			
			public const int webmagazzino = 2131366177;
			
			public const int webniventi = 2131366178;
			
			public const int webtabelle = 2131366179;
			
			public const int webview = 2131366180;
			
			public const int xmlInterventicerca = 2131366181;
			
			public const int xmlListaNote = 2131366182;
			
			public const int xmlToolbarApplication = 2131366183;
			
			public const int xml_list_res = 2131366184;
			
			public const int FormRctBiomassaApparecchioFieldset4GeneratoreDiCaloreLabel_ = 2131366185;
			
			public const int map = 2131366186;
		}
	}
}
#pragma warning restore 1591
