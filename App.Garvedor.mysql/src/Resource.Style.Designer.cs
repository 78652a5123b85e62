#pragma warning disable 1591

namespace App.Garvedor.mysql {
    
    
    public partial class Resource {
        
        public partial class Style {
            
            public const int AlertDialog_AppCompat = 2132017152;
            
            public const int AlertDialog_AppCompat_Light = 2132017153;
            
            public const int Animation_AppCompat_Dialog = 2132017154;
            
            public const int Animation_AppCompat_DropDownUp = 2132017155;
            
            public const int Animation_AppCompat_Tooltip = 2132017156;
            
            public const int Animation_Design_BottomSheetDialog = 2132017157;
            
            public const int Animation_Material3_BottomSheetDialog = 2132017158;
            
            public const int Animation_Material3_SideSheetDialog = 2132017159;
            
            public const int Animation_MaterialComponents_BottomSheetDialog = 2132017160;
            
            public const int AppTheme = 2132017161;
            
            public const int AppTheme_AppBarOverlay = 2132017162;
            
            public const int AppTheme_NoActionBar = 2132017163;
            
            public const int AppTheme_PopupOverlay = 2132017164;
            
            public const int badge = 2132018291;
            
            public const int badge_danger = 2132018292;
            
            public const int badge_dark = 2132018293;
            
            public const int badge_info = 2132018294;
            
            public const int badge_light = 2132018295;
            
            public const int badge_primary = 2132018296;
            
            public const int badge_secondary = 2132018297;
            
            public const int badge_success = 2132018298;
            
            public const int badge_warning = 2132018299;
            
            public const int BasePreferenceThemeOverlay = 2132017437;
            
            public const int Base_AlertDialog_AppCompat = 2132017165;
            
            public const int Base_AlertDialog_AppCompat_Light = 2132017166;
            
            public const int Base_Animation_AppCompat_Dialog = 2132017167;
            
            public const int Base_Animation_AppCompat_DropDownUp = 2132017168;
            
            public const int Base_Animation_AppCompat_Tooltip = 2132017169;
            
            public const int Base_CardView = 2132017170;
            
            public const int Base_DialogWindowTitleBackground_AppCompat = 2132017172;
            
            public const int Base_DialogWindowTitle_AppCompat = 2132017171;
            
            public const int Base_MaterialAlertDialog_MaterialComponents_Title_Icon = 2132017173;
            
            public const int Base_MaterialAlertDialog_MaterialComponents_Title_Panel = 2132017174;
            
            public const int Base_MaterialAlertDialog_MaterialComponents_Title_Text = 2132017175;
            
            public const int Base_TextAppearance_AppCompat = 2132017176;
            
            public const int Base_TextAppearance_AppCompat_Body1 = 2132017177;
            
            public const int Base_TextAppearance_AppCompat_Body2 = 2132017178;
            
            public const int Base_TextAppearance_AppCompat_Button = 2132017179;
            
            public const int Base_TextAppearance_AppCompat_Caption = 2132017180;
            
            public const int Base_TextAppearance_AppCompat_Display1 = 2132017181;
            
            public const int Base_TextAppearance_AppCompat_Display2 = 2132017182;
            
            public const int Base_TextAppearance_AppCompat_Display3 = 2132017183;
            
            public const int Base_TextAppearance_AppCompat_Display4 = 2132017184;
            
            public const int Base_TextAppearance_AppCompat_Headline = 2132017185;
            
            public const int Base_TextAppearance_AppCompat_Inverse = 2132017186;
            
            public const int Base_TextAppearance_AppCompat_Large = 2132017187;
            
            public const int Base_TextAppearance_AppCompat_Large_Inverse = 2132017188;
            
            public const int Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2132017189;
            
            public const int Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2132017190;
            
            public const int Base_TextAppearance_AppCompat_Medium = 2132017191;
            
            public const int Base_TextAppearance_AppCompat_Medium_Inverse = 2132017192;
            
            public const int Base_TextAppearance_AppCompat_Menu = 2132017193;
            
            public const int Base_TextAppearance_AppCompat_SearchResult = 2132017194;
            
            public const int Base_TextAppearance_AppCompat_SearchResult_Subtitle = 2132017195;
            
            public const int Base_TextAppearance_AppCompat_SearchResult_Title = 2132017196;
            
            public const int Base_TextAppearance_AppCompat_Small = 2132017197;
            
            public const int Base_TextAppearance_AppCompat_Small_Inverse = 2132017198;
            
            public const int Base_TextAppearance_AppCompat_Subhead = 2132017199;
            
            public const int Base_TextAppearance_AppCompat_Subhead_Inverse = 2132017200;
            
            public const int Base_TextAppearance_AppCompat_Title = 2132017201;
            
            public const int Base_TextAppearance_AppCompat_Title_Inverse = 2132017202;
            
            public const int Base_TextAppearance_AppCompat_Tooltip = 2132017203;
            
            public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Menu = 2132017204;
            
            public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2132017205;
            
            public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2132017206;
            
            public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Title = 2132017207;
            
            public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2132017208;
            
            public const int Base_TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2132017209;
            
            public const int Base_TextAppearance_AppCompat_Widget_ActionMode_Title = 2132017210;
            
            public const int Base_TextAppearance_AppCompat_Widget_Button = 2132017211;
            
            public const int Base_TextAppearance_AppCompat_Widget_Button_Borderless_Colored = 2132017212;
            
            public const int Base_TextAppearance_AppCompat_Widget_Button_Colored = 2132017213;
            
            public const int Base_TextAppearance_AppCompat_Widget_Button_Inverse = 2132017214;
            
            public const int Base_TextAppearance_AppCompat_Widget_DropDownItem = 2132017215;
            
            public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Header = 2132017216;
            
            public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Large = 2132017217;
            
            public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Small = 2132017218;
            
            public const int Base_TextAppearance_AppCompat_Widget_Switch = 2132017219;
            
            public const int Base_TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2132017220;
            
            public const int Base_TextAppearance_Material3_Search = 2132017221;
            
            public const int Base_TextAppearance_MaterialComponents_Badge = 2132017222;
            
            public const int Base_TextAppearance_MaterialComponents_Button = 2132017223;
            
            public const int Base_TextAppearance_MaterialComponents_Headline6 = 2132017224;
            
            public const int Base_TextAppearance_MaterialComponents_Subtitle2 = 2132017225;
            
            public const int Base_TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2132017226;
            
            public const int Base_TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2132017227;
            
            public const int Base_TextAppearance_Widget_AppCompat_Toolbar_Title = 2132017228;
            
            public const int Base_ThemeOverlay_AppCompat = 2132017270;
            
            public const int Base_ThemeOverlay_AppCompat_ActionBar = 2132017271;
            
            public const int Base_ThemeOverlay_AppCompat_Dark = 2132017272;
            
            public const int Base_ThemeOverlay_AppCompat_Dark_ActionBar = 2132017273;
            
            public const int Base_ThemeOverlay_AppCompat_Dialog = 2132017274;
            
            public const int Base_ThemeOverlay_AppCompat_Dialog_Alert = 2132017275;
            
            public const int Base_ThemeOverlay_AppCompat_Light = 2132017276;
            
            public const int Base_ThemeOverlay_Material3_AutoCompleteTextView = 2132017277;
            
            public const int Base_ThemeOverlay_Material3_BottomSheetDialog = 2132017278;
            
            public const int Base_ThemeOverlay_Material3_Dialog = 2132017279;
            
            public const int Base_ThemeOverlay_Material3_SideSheetDialog = 2132017280;
            
            public const int Base_ThemeOverlay_Material3_TextInputEditText = 2132017281;
            
            public const int Base_ThemeOverlay_MaterialComponents_Dialog = 2132017282;
            
            public const int Base_ThemeOverlay_MaterialComponents_Dialog_Alert = 2132017283;
            
            public const int Base_ThemeOverlay_MaterialComponents_Dialog_Alert_Framework = 2132017284;
            
            public const int Base_ThemeOverlay_MaterialComponents_Light_Dialog_Alert_Framework = 2132017285;
            
            public const int Base_ThemeOverlay_MaterialComponents_MaterialAlertDialog = 2132017286;
            
            public const int Base_Theme_AppCompat = 2132017229;
            
            public const int Base_Theme_AppCompat_CompactMenu = 2132017230;
            
            public const int Base_Theme_AppCompat_Dialog = 2132017231;
            
            public const int Base_Theme_AppCompat_DialogWhenLarge = 2132017235;
            
            public const int Base_Theme_AppCompat_Dialog_Alert = 2132017232;
            
            public const int Base_Theme_AppCompat_Dialog_FixedSize = 2132017233;
            
            public const int Base_Theme_AppCompat_Dialog_MinWidth = 2132017234;
            
            public const int Base_Theme_AppCompat_Light = 2132017236;
            
            public const int Base_Theme_AppCompat_Light_DarkActionBar = 2132017237;
            
            public const int Base_Theme_AppCompat_Light_Dialog = 2132017238;
            
            public const int Base_Theme_AppCompat_Light_DialogWhenLarge = 2132017242;
            
            public const int Base_Theme_AppCompat_Light_Dialog_Alert = 2132017239;
            
            public const int Base_Theme_AppCompat_Light_Dialog_FixedSize = 2132017240;
            
            public const int Base_Theme_AppCompat_Light_Dialog_MinWidth = 2132017241;
            
            public const int Base_Theme_Material3_Dark = 2132017243;
            
            public const int Base_Theme_Material3_Dark_BottomSheetDialog = 2132017244;
            
            public const int Base_Theme_Material3_Dark_Dialog = 2132017245;
            
            public const int Base_Theme_Material3_Dark_SideSheetDialog = 2132017246;
            
            public const int Base_Theme_Material3_Light = 2132017247;
            
            public const int Base_Theme_Material3_Light_BottomSheetDialog = 2132017248;
            
            public const int Base_Theme_Material3_Light_Dialog = 2132017249;
            
            public const int Base_Theme_Material3_Light_SideSheetDialog = 2132017250;
            
            public const int Base_Theme_MaterialComponents = 2132017251;
            
            public const int Base_Theme_MaterialComponents_Bridge = 2132017252;
            
            public const int Base_Theme_MaterialComponents_CompactMenu = 2132017253;
            
            public const int Base_Theme_MaterialComponents_Dialog = 2132017254;
            
            public const int Base_Theme_MaterialComponents_DialogWhenLarge = 2132017259;
            
            public const int Base_Theme_MaterialComponents_Dialog_Alert = 2132017255;
            
            public const int Base_Theme_MaterialComponents_Dialog_Bridge = 2132017256;
            
            public const int Base_Theme_MaterialComponents_Dialog_FixedSize = 2132017257;
            
            public const int Base_Theme_MaterialComponents_Dialog_MinWidth = 2132017258;
            
            public const int Base_Theme_MaterialComponents_Light = 2132017260;
            
            public const int Base_Theme_MaterialComponents_Light_Bridge = 2132017261;
            
            public const int Base_Theme_MaterialComponents_Light_DarkActionBar = 2132017262;
            
            public const int Base_Theme_MaterialComponents_Light_DarkActionBar_Bridge = 2132017263;
            
            public const int Base_Theme_MaterialComponents_Light_Dialog = 2132017264;
            
            public const int Base_Theme_MaterialComponents_Light_DialogWhenLarge = 2132017269;
            
            public const int Base_Theme_MaterialComponents_Light_Dialog_Alert = 2132017265;
            
            public const int Base_Theme_MaterialComponents_Light_Dialog_Bridge = 2132017266;
            
            public const int Base_Theme_MaterialComponents_Light_Dialog_FixedSize = 2132017267;
            
            public const int Base_Theme_MaterialComponents_Light_Dialog_MinWidth = 2132017268;
            
            public const int Base_V14_ThemeOverlay_Material3_BottomSheetDialog = 2132017304;
            
            public const int Base_V14_ThemeOverlay_Material3_SideSheetDialog = 2132017305;
            
            public const int Base_V14_ThemeOverlay_MaterialComponents_BottomSheetDialog = 2132017306;
            
            public const int Base_V14_ThemeOverlay_MaterialComponents_Dialog = 2132017307;
            
            public const int Base_V14_ThemeOverlay_MaterialComponents_Dialog_Alert = 2132017308;
            
            public const int Base_V14_ThemeOverlay_MaterialComponents_MaterialAlertDialog = 2132017309;
            
            public const int Base_V14_Theme_Material3_Dark = 2132017287;
            
            public const int Base_V14_Theme_Material3_Dark_BottomSheetDialog = 2132017288;
            
            public const int Base_V14_Theme_Material3_Dark_Dialog = 2132017289;
            
            public const int Base_V14_Theme_Material3_Dark_SideSheetDialog = 2132017290;
            
            public const int Base_V14_Theme_Material3_Light = 2132017291;
            
            public const int Base_V14_Theme_Material3_Light_BottomSheetDialog = 2132017292;
            
            public const int Base_V14_Theme_Material3_Light_Dialog = 2132017293;
            
            public const int Base_V14_Theme_Material3_Light_SideSheetDialog = 2132017294;
            
            public const int Base_V14_Theme_MaterialComponents = 2132017295;
            
            public const int Base_V14_Theme_MaterialComponents_Bridge = 2132017296;
            
            public const int Base_V14_Theme_MaterialComponents_Dialog = 2132017297;
            
            public const int Base_V14_Theme_MaterialComponents_Dialog_Bridge = 2132017298;
            
            public const int Base_V14_Theme_MaterialComponents_Light = 2132017299;
            
            public const int Base_V14_Theme_MaterialComponents_Light_Bridge = 2132017300;
            
            public const int Base_V14_Theme_MaterialComponents_Light_DarkActionBar_Bridge = 2132017301;
            
            public const int Base_V14_Theme_MaterialComponents_Light_Dialog = 2132017302;
            
            public const int Base_V14_Theme_MaterialComponents_Light_Dialog_Bridge = 2132017303;
            
            public const int Base_V14_Widget_MaterialComponents_AutoCompleteTextView = 2132017310;
            
            public const int Base_V21_ThemeOverlay_AppCompat_Dialog = 2132017319;
            
            public const int Base_V21_ThemeOverlay_Material3_BottomSheetDialog = 2132017320;
            
            public const int Base_V21_ThemeOverlay_Material3_SideSheetDialog = 2132017321;
            
            public const int Base_V21_ThemeOverlay_MaterialComponents_BottomSheetDialog = 2132017322;
            
            public const int Base_V21_Theme_AppCompat = 2132017311;
            
            public const int Base_V21_Theme_AppCompat_Dialog = 2132017312;
            
            public const int Base_V21_Theme_AppCompat_Light = 2132017313;
            
            public const int Base_V21_Theme_AppCompat_Light_Dialog = 2132017314;
            
            public const int Base_V21_Theme_MaterialComponents = 2132017315;
            
            public const int Base_V21_Theme_MaterialComponents_Dialog = 2132017316;
            
            public const int Base_V21_Theme_MaterialComponents_Light = 2132017317;
            
            public const int Base_V21_Theme_MaterialComponents_Light_Dialog = 2132017318;
            
            public const int Base_V22_Theme_AppCompat = 2132017323;
            
            public const int Base_V22_Theme_AppCompat_Light = 2132017324;
            
            public const int Base_V23_Theme_AppCompat = 2132017325;
            
            public const int Base_V23_Theme_AppCompat_Light = 2132017326;
            
            public const int Base_V24_Theme_Material3_Dark = 2132017327;
            
            public const int Base_V24_Theme_Material3_Dark_Dialog = 2132017328;
            
            public const int Base_V24_Theme_Material3_Light = 2132017329;
            
            public const int Base_V24_Theme_Material3_Light_Dialog = 2132017330;
            
            public const int Base_V26_Theme_AppCompat = 2132017331;
            
            public const int Base_V26_Theme_AppCompat_Light = 2132017332;
            
            public const int Base_V26_Widget_AppCompat_Toolbar = 2132017333;
            
            public const int Base_V28_Theme_AppCompat = 2132017334;
            
            public const int Base_V28_Theme_AppCompat_Light = 2132017335;
            
            public const int Base_V7_ThemeOverlay_AppCompat_Dialog = 2132017340;
            
            public const int Base_V7_Theme_AppCompat = 2132017336;
            
            public const int Base_V7_Theme_AppCompat_Dialog = 2132017337;
            
            public const int Base_V7_Theme_AppCompat_Light = 2132017338;
            
            public const int Base_V7_Theme_AppCompat_Light_Dialog = 2132017339;
            
            public const int Base_V7_Widget_AppCompat_AutoCompleteTextView = 2132017341;
            
            public const int Base_V7_Widget_AppCompat_EditText = 2132017342;
            
            public const int Base_V7_Widget_AppCompat_Toolbar = 2132017343;
            
            public const int Base_Widget_AppCompat_ActionBar = 2132017344;
            
            public const int Base_Widget_AppCompat_ActionBar_Solid = 2132017345;
            
            public const int Base_Widget_AppCompat_ActionBar_TabBar = 2132017346;
            
            public const int Base_Widget_AppCompat_ActionBar_TabText = 2132017347;
            
            public const int Base_Widget_AppCompat_ActionBar_TabView = 2132017348;
            
            public const int Base_Widget_AppCompat_ActionButton = 2132017349;
            
            public const int Base_Widget_AppCompat_ActionButton_CloseMode = 2132017350;
            
            public const int Base_Widget_AppCompat_ActionButton_Overflow = 2132017351;
            
            public const int Base_Widget_AppCompat_ActionMode = 2132017352;
            
            public const int Base_Widget_AppCompat_ActivityChooserView = 2132017353;
            
            public const int Base_Widget_AppCompat_AutoCompleteTextView = 2132017354;
            
            public const int Base_Widget_AppCompat_Button = 2132017355;
            
            public const int Base_Widget_AppCompat_ButtonBar = 2132017361;
            
            public const int Base_Widget_AppCompat_ButtonBar_AlertDialog = 2132017362;
            
            public const int Base_Widget_AppCompat_Button_Borderless = 2132017356;
            
            public const int Base_Widget_AppCompat_Button_Borderless_Colored = 2132017357;
            
            public const int Base_Widget_AppCompat_Button_ButtonBar_AlertDialog = 2132017358;
            
            public const int Base_Widget_AppCompat_Button_Colored = 2132017359;
            
            public const int Base_Widget_AppCompat_Button_Small = 2132017360;
            
            public const int Base_Widget_AppCompat_CompoundButton_CheckBox = 2132017363;
            
            public const int Base_Widget_AppCompat_CompoundButton_RadioButton = 2132017364;
            
            public const int Base_Widget_AppCompat_CompoundButton_Switch = 2132017365;
            
            public const int Base_Widget_AppCompat_DrawerArrowToggle = 2132017366;
            
            public const int Base_Widget_AppCompat_DrawerArrowToggle_Common = 2132017367;
            
            public const int Base_Widget_AppCompat_DropDownItem_Spinner = 2132017368;
            
            public const int Base_Widget_AppCompat_EditText = 2132017369;
            
            public const int Base_Widget_AppCompat_ImageButton = 2132017370;
            
            public const int Base_Widget_AppCompat_Light_ActionBar = 2132017371;
            
            public const int Base_Widget_AppCompat_Light_ActionBar_Solid = 2132017372;
            
            public const int Base_Widget_AppCompat_Light_ActionBar_TabBar = 2132017373;
            
            public const int Base_Widget_AppCompat_Light_ActionBar_TabText = 2132017374;
            
            public const int Base_Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2132017375;
            
            public const int Base_Widget_AppCompat_Light_ActionBar_TabView = 2132017376;
            
            public const int Base_Widget_AppCompat_Light_PopupMenu = 2132017377;
            
            public const int Base_Widget_AppCompat_Light_PopupMenu_Overflow = 2132017378;
            
            public const int Base_Widget_AppCompat_ListMenuView = 2132017379;
            
            public const int Base_Widget_AppCompat_ListPopupWindow = 2132017380;
            
            public const int Base_Widget_AppCompat_ListView = 2132017381;
            
            public const int Base_Widget_AppCompat_ListView_DropDown = 2132017382;
            
            public const int Base_Widget_AppCompat_ListView_Menu = 2132017383;
            
            public const int Base_Widget_AppCompat_PopupMenu = 2132017384;
            
            public const int Base_Widget_AppCompat_PopupMenu_Overflow = 2132017385;
            
            public const int Base_Widget_AppCompat_PopupWindow = 2132017386;
            
            public const int Base_Widget_AppCompat_ProgressBar = 2132017387;
            
            public const int Base_Widget_AppCompat_ProgressBar_Horizontal = 2132017388;
            
            public const int Base_Widget_AppCompat_RatingBar = 2132017389;
            
            public const int Base_Widget_AppCompat_RatingBar_Indicator = 2132017390;
            
            public const int Base_Widget_AppCompat_RatingBar_Small = 2132017391;
            
            public const int Base_Widget_AppCompat_SearchView = 2132017392;
            
            public const int Base_Widget_AppCompat_SearchView_ActionBar = 2132017393;
            
            public const int Base_Widget_AppCompat_SeekBar = 2132017394;
            
            public const int Base_Widget_AppCompat_SeekBar_Discrete = 2132017395;
            
            public const int Base_Widget_AppCompat_Spinner = 2132017396;
            
            public const int Base_Widget_AppCompat_Spinner_Underlined = 2132017397;
            
            public const int Base_Widget_AppCompat_TextView = 2132017398;
            
            public const int Base_Widget_AppCompat_TextView_SpinnerItem = 2132017399;
            
            public const int Base_Widget_AppCompat_Toolbar = 2132017400;
            
            public const int Base_Widget_AppCompat_Toolbar_Button_Navigation = 2132017401;
            
            public const int Base_Widget_Design_TabLayout = 2132017402;
            
            public const int Base_Widget_Material3_ActionBar_Solid = 2132017403;
            
            public const int Base_Widget_Material3_ActionMode = 2132017404;
            
            public const int Base_Widget_Material3_BottomNavigationView = 2132017405;
            
            public const int Base_Widget_Material3_CardView = 2132017406;
            
            public const int Base_Widget_Material3_Chip = 2132017407;
            
            public const int Base_Widget_Material3_CollapsingToolbar = 2132017408;
            
            public const int Base_Widget_Material3_CompoundButton_CheckBox = 2132017409;
            
            public const int Base_Widget_Material3_CompoundButton_RadioButton = 2132017410;
            
            public const int Base_Widget_Material3_CompoundButton_Switch = 2132017411;
            
            public const int Base_Widget_Material3_ExtendedFloatingActionButton = 2132017412;
            
            public const int Base_Widget_Material3_ExtendedFloatingActionButton_Icon = 2132017413;
            
            public const int Base_Widget_Material3_FloatingActionButton = 2132017414;
            
            public const int Base_Widget_Material3_FloatingActionButton_Large = 2132017415;
            
            public const int Base_Widget_Material3_FloatingActionButton_Small = 2132017416;
            
            public const int Base_Widget_Material3_Light_ActionBar_Solid = 2132017417;
            
            public const int Base_Widget_Material3_MaterialCalendar_NavigationButton = 2132017418;
            
            public const int Base_Widget_Material3_Snackbar = 2132017419;
            
            public const int Base_Widget_Material3_TabLayout = 2132017420;
            
            public const int Base_Widget_Material3_TabLayout_OnSurface = 2132017421;
            
            public const int Base_Widget_Material3_TabLayout_Secondary = 2132017422;
            
            public const int Base_Widget_MaterialComponents_AutoCompleteTextView = 2132017423;
            
            public const int Base_Widget_MaterialComponents_CheckedTextView = 2132017424;
            
            public const int Base_Widget_MaterialComponents_Chip = 2132017425;
            
            public const int Base_Widget_MaterialComponents_MaterialCalendar_HeaderToggleButton = 2132017426;
            
            public const int Base_Widget_MaterialComponents_MaterialCalendar_NavigationButton = 2132017427;
            
            public const int Base_Widget_MaterialComponents_PopupMenu = 2132017428;
            
            public const int Base_Widget_MaterialComponents_PopupMenu_ContextMenu = 2132017429;
            
            public const int Base_Widget_MaterialComponents_PopupMenu_ListPopupWindow = 2132017430;
            
            public const int Base_Widget_MaterialComponents_PopupMenu_Overflow = 2132017431;
            
            public const int Base_Widget_MaterialComponents_Slider = 2132017432;
            
            public const int Base_Widget_MaterialComponents_Snackbar = 2132017433;
            
            public const int Base_Widget_MaterialComponents_TextInputEditText = 2132017434;
            
            public const int Base_Widget_MaterialComponents_TextInputLayout = 2132017435;
            
            public const int Base_Widget_MaterialComponents_TextView = 2132017436;
            
            public const int button = 2132018300;
            
            public const int button_add_new = 2132018301;
            
            public const int button_app_compat_add_new = 2132018302;
            
            public const int button_app_compat_delete = 2132018303;
            
            public const int button_app_compat_edit = 2132018304;
            
            public const int button_app_compat_save = 2132018305;
            
            public const int button_app_compat_search = 2132018306;
            
            public const int button_delete = 2132018307;
            
            public const int button_edit = 2132018308;
            
            public const int button_filters = 2132018309;
            
            public const int button_input_append = 2132018310;
            
            public const int button_input_append_add_new = 2132018311;
            
            public const int button_input_append_browse = 2132018312;
            
            public const int button_input_append_clear = 2132018313;
            
            public const int button_input_append_edit = 2132018314;
            
            public const int button_input_append_email = 2132018315;
            
            public const int button_input_append_filters = 2132018316;
            
            public const int button_input_append_info = 2132018317;
            
            public const int button_input_append_more_horizontal = 2132018318;
            
            public const int button_input_append_more_vertical = 2132018319;
            
            public const int button_input_append_refresh = 2132018320;
            
            public const int button_input_append_save = 2132018321;
            
            public const int button_input_append_search = 2132018322;
            
            public const int button_input_append_show_dropdown = 2132018323;
            
            public const int button_pagination = 2132018324;
            
            public const int button_primary = 2132018325;
            
            public const int button_save = 2132018326;
            
            public const int button_search = 2132018327;
            
            public const int button_select = 2132018328;
            
            public const int CardView = 2132017438;
            
            public const int CardView_Dark = 2132017439;
            
            public const int CardView_Light = 2132017440;
            
            public const int fab = 2132018329;
            
            public const int fab_AddNew = 2132018330;
            
            public const int fab_Calendar = 2132018331;
            
            public const int fab_Edit = 2132018332;
            
            public const int fab_Menu = 2132018333;
            
            public const int fab_Print = 2132018334;
            
            public const int fab_Save = 2132018335;
            
            public const int fab_Send = 2132018336;
            
            public const int fab_Submit = 2132018337;
            
            public const int fab_Sync = 2132018338;
            
            public const int fab_title = 2132018339;
            
            public const int FontTheme = 2132017441;
            
            public const int FontThemeImportante = 2132017442;
            
            public const int form = 2132018340;
            
            public const int form_control = 2132018341;
            
            public const int form_control_check_box = 2132018342;
            
            public const int form_control_chip_group = 2132018343;
            
            public const int form_control_date_picker = 2132018344;
            
            public const int form_control_ddl = 2132018345;
            
            public const int form_control_image_preview = 2132018346;
            
            public const int form_control_input_auto_complete_text = 2132018347;
            
            public const int form_control_input_select = 2132018348;
            
            public const int form_control_input_text = 2132018349;
            
            public const int form_control_input_text_area = 2132018374;
            
            public const int form_control_input_text_cap = 2132018350;
            
            public const int form_control_input_text_codice_abi = 2132018351;
            
            public const int form_control_input_text_codice_cab = 2132018352;
            
            public const int form_control_input_text_codice_cin = 2132018353;
            
            public const int form_control_input_text_codice_destinatario = 2132018354;
            
            public const int form_control_input_text_codice_fiscale = 2132018355;
            
            public const int form_control_input_text_codice_lotteria = 2132018356;
            
            public const int form_control_input_text_codice_paese = 2132018357;
            
            public const int form_control_input_text_codice_sia = 2132018358;
            
            public const int form_control_input_text_day = 2132018359;
            
            public const int form_control_input_text_disabled = 2132018360;
            
            public const int form_control_input_text_email = 2132018361;
            
            public const int form_control_input_text_iban = 2132018362;
            
            public const int form_control_input_text_ip_address = 2132018363;
            
            public const int form_control_input_text_money = 2132018364;
            
            public const int form_control_input_text_money_disabled = 2132018365;
            
            public const int form_control_input_text_month = 2132018366;
            
            public const int form_control_input_text_number = 2132018367;
            
            public const int form_control_input_text_number_decimal = 2132018368;
            
            public const int form_control_input_text_partita_iva = 2132018369;
            
            public const int form_control_input_text_password = 2132018370;
            
            public const int form_control_input_text_phone = 2132018371;
            
            public const int form_control_input_text_provincia = 2132018372;
            
            public const int form_control_input_text_year = 2132018373;
            
            public const int form_control_radio = 2132018375;
            
            public const int form_control_signature_pad = 2132018376;
            
            public const int form_control_signature_preview = 2132018377;
            
            public const int form_control_sorting_select = 2132018378;
            
            public const int form_control_time_picker = 2132018379;
            
            public const int form_data_text = 2132018380;
            
            public const int form_error_label = 2132018381;
            
            public const int form_fieldset = 2132018382;
            
            public const int form_fieldset_borderless = 2132018383;
            
            public const int form_hr = 2132018384;
            
            public const int form_info_label = 2132018385;
            
            public const int form_label = 2132018386;
            
            public const int form_label_collapse_expand = 2132018387;
            
            public const int form_label_vertical = 2132018388;
            
            public const int form_legend = 2132018389;
            
            public const int form_legend_collapse_expand = 2132018390;
            
            public const int form_validation_summary = 2132018391;
            
            public const int form_validation_summary_errors = 2132018392;
            
            public const int form_validation_summary_infos = 2132018393;
            
            public const int form_validation_summary_warnings = 2132018394;
            
            public const int form_warning_label = 2132018395;
            
            public const int list = 2132018396;
            
            public const int list_item = 2132018397;
            
            public const int list_item_container = 2132018398;
            
            public const int list_item_icon = 2132018399;
            
            public const int list_item_icon_md = 2132018400;
            
            public const int list_item_icon_sm = 2132018401;
            
            public const int list_item_menu_button = 2132018403;
            
            public const int list_item_menu_button2 = 2132018402;
            
            public const int list_item_text = 2132018404;
            
            public const int list_item_text_data_field = 2132018405;
            
            public const int list_item_text_data_field_highlight = 2132018406;
            
            public const int list_item_text_fieldset_label = 2132018407;
            
            public const int list_item_text_label = 2132018408;
            
            public const int MaterialAlertDialog_Material3 = 2132017443;
            
            public const int MaterialAlertDialog_Material3_Animation = 2132017444;
            
            public const int MaterialAlertDialog_Material3_Body_Text = 2132017445;
            
            public const int MaterialAlertDialog_Material3_Body_Text_CenterStacked = 2132017446;
            
            public const int MaterialAlertDialog_Material3_Title_Icon = 2132017447;
            
            public const int MaterialAlertDialog_Material3_Title_Icon_CenterStacked = 2132017448;
            
            public const int MaterialAlertDialog_Material3_Title_Panel = 2132017449;
            
            public const int MaterialAlertDialog_Material3_Title_Panel_CenterStacked = 2132017450;
            
            public const int MaterialAlertDialog_Material3_Title_Text = 2132017451;
            
            public const int MaterialAlertDialog_Material3_Title_Text_CenterStacked = 2132017452;
            
            public const int MaterialAlertDialog_MaterialComponents = 2132017453;
            
            public const int MaterialAlertDialog_MaterialComponents_Body_Text = 2132017454;
            
            public const int MaterialAlertDialog_MaterialComponents_Picker_Date_Calendar = 2132017455;
            
            public const int MaterialAlertDialog_MaterialComponents_Picker_Date_Spinner = 2132017456;
            
            public const int MaterialAlertDialog_MaterialComponents_Title_Icon = 2132017457;
            
            public const int MaterialAlertDialog_MaterialComponents_Title_Icon_CenterStacked = 2132017458;
            
            public const int MaterialAlertDialog_MaterialComponents_Title_Panel = 2132017459;
            
            public const int MaterialAlertDialog_MaterialComponents_Title_Panel_CenterStacked = 2132017460;
            
            public const int MaterialAlertDialog_MaterialComponents_Title_Text = 2132017461;
            
            public const int MaterialAlertDialog_MaterialComponents_Title_Text_CenterStacked = 2132017462;
            
            public const int Platform_AppCompat = 2132017463;
            
            public const int Platform_AppCompat_Light = 2132017464;
            
            public const int Platform_MaterialComponents = 2132017465;
            
            public const int Platform_MaterialComponents_Dialog = 2132017466;
            
            public const int Platform_MaterialComponents_Light = 2132017467;
            
            public const int Platform_MaterialComponents_Light_Dialog = 2132017468;
            
            public const int Platform_ThemeOverlay_AppCompat = 2132017469;
            
            public const int Platform_ThemeOverlay_AppCompat_Dark = 2132017470;
            
            public const int Platform_ThemeOverlay_AppCompat_Light = 2132017471;
            
            public const int Platform_V21_AppCompat = 2132017472;
            
            public const int Platform_V21_AppCompat_Light = 2132017473;
            
            public const int Platform_V25_AppCompat = 2132017474;
            
            public const int Platform_V25_AppCompat_Light = 2132017475;
            
            public const int Platform_Widget_AppCompat_Spinner = 2132017476;
            
            public const int Preference = 2132017477;
            
            public const int PreferenceCategoryTitleTextStyle = 2132017499;
            
            public const int PreferenceFragment = 2132017500;
            
            public const int PreferenceFragmentList = 2132017502;
            
            public const int PreferenceFragmentList_Material = 2132017503;
            
            public const int PreferenceFragment_Material = 2132017501;
            
            public const int PreferenceSummaryTextStyle = 2132017504;
            
            public const int PreferenceThemeOverlay = 2132017505;
            
            public const int PreferenceThemeOverlay_v14 = 2132017506;
            
            public const int PreferenceThemeOverlay_v14_Material = 2132017507;
            
            public const int Preference_Category = 2132017478;
            
            public const int Preference_Category_Material = 2132017479;
            
            public const int Preference_CheckBoxPreference = 2132017480;
            
            public const int Preference_CheckBoxPreference_Material = 2132017481;
            
            public const int Preference_DialogPreference = 2132017482;
            
            public const int Preference_DialogPreference_EditTextPreference = 2132017483;
            
            public const int Preference_DialogPreference_EditTextPreference_Material = 2132017484;
            
            public const int Preference_DialogPreference_Material = 2132017485;
            
            public const int Preference_DropDown = 2132017486;
            
            public const int Preference_DropDown_Material = 2132017487;
            
            public const int Preference_Information = 2132017488;
            
            public const int Preference_Information_Material = 2132017489;
            
            public const int Preference_Material = 2132017490;
            
            public const int Preference_PreferenceScreen = 2132017491;
            
            public const int Preference_PreferenceScreen_Material = 2132017492;
            
            public const int Preference_SeekBarPreference = 2132017493;
            
            public const int Preference_SeekBarPreference_Material = 2132017494;
            
            public const int Preference_SwitchPreference = 2132017495;
            
            public const int Preference_SwitchPreferenceCompat = 2132017497;
            
            public const int Preference_SwitchPreferenceCompat_Material = 2132017498;
            
            public const int Preference_SwitchPreference_Material = 2132017496;
            
            public const int RtlOverlay_DialogWindowTitle_AppCompat = 2132017508;
            
            public const int RtlOverlay_Widget_AppCompat_ActionBar_TitleItem = 2132017509;
            
            public const int RtlOverlay_Widget_AppCompat_DialogTitle_Icon = 2132017510;
            
            public const int RtlOverlay_Widget_AppCompat_PopupMenuItem = 2132017511;
            
            public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_InternalGroup = 2132017512;
            
            public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_Shortcut = 2132017513;
            
            public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_SubmenuArrow = 2132017514;
            
            public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_Text = 2132017515;
            
            public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_Title = 2132017516;
            
            public const int RtlOverlay_Widget_AppCompat_SearchView_MagIcon = 2132017522;
            
            public const int RtlOverlay_Widget_AppCompat_Search_DropDown = 2132017517;
            
            public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Icon1 = 2132017518;
            
            public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Icon2 = 2132017519;
            
            public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Query = 2132017520;
            
            public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Text = 2132017521;
            
            public const int RtlUnderlay_Widget_AppCompat_ActionButton = 2132017523;
            
            public const int RtlUnderlay_Widget_AppCompat_ActionButton_Overflow = 2132017524;
            
            public const int ShapeAppearanceOverlay_Material3_Button = 2132017565;
            
            public const int ShapeAppearanceOverlay_Material3_Chip = 2132017566;
            
            public const int ShapeAppearanceOverlay_Material3_Corner_Bottom = 2132017567;
            
            public const int ShapeAppearanceOverlay_Material3_Corner_Left = 2132017568;
            
            public const int ShapeAppearanceOverlay_Material3_Corner_Right = 2132017569;
            
            public const int ShapeAppearanceOverlay_Material3_Corner_Top = 2132017570;
            
            public const int ShapeAppearanceOverlay_Material3_FloatingActionButton = 2132017571;
            
            public const int ShapeAppearanceOverlay_Material3_NavigationView_Item = 2132017572;
            
            public const int ShapeAppearanceOverlay_Material3_SearchBar = 2132017573;
            
            public const int ShapeAppearanceOverlay_Material3_SearchView = 2132017574;
            
            public const int ShapeAppearanceOverlay_MaterialAlertDialog_Material3 = 2132017575;
            
            public const int ShapeAppearanceOverlay_MaterialComponents_BottomSheet = 2132017576;
            
            public const int ShapeAppearanceOverlay_MaterialComponents_Chip = 2132017577;
            
            public const int ShapeAppearanceOverlay_MaterialComponents_ExtendedFloatingActionButton = 2132017578;
            
            public const int ShapeAppearanceOverlay_MaterialComponents_FloatingActionButton = 2132017579;
            
            public const int ShapeAppearanceOverlay_MaterialComponents_MaterialCalendar_Day = 2132017580;
            
            public const int ShapeAppearanceOverlay_MaterialComponents_MaterialCalendar_Window_Fullscreen = 2132017581;
            
            public const int ShapeAppearanceOverlay_MaterialComponents_MaterialCalendar_Year = 2132017582;
            
            public const int ShapeAppearanceOverlay_MaterialComponents_TextInputLayout_FilledBox = 2132017583;
            
            public const int ShapeAppearance_M3_Comp_Badge_Large_Shape = 2132017525;
            
            public const int ShapeAppearance_M3_Comp_Badge_Shape = 2132017526;
            
            public const int ShapeAppearance_M3_Comp_BottomAppBar_Container_Shape = 2132017527;
            
            public const int ShapeAppearance_M3_Comp_FilledButton_Container_Shape = 2132017528;
            
            public const int ShapeAppearance_M3_Comp_NavigationBar_ActiveIndicator_Shape = 2132017529;
            
            public const int ShapeAppearance_M3_Comp_NavigationDrawer_ActiveIndicator_Shape = 2132017530;
            
            public const int ShapeAppearance_M3_Comp_NavigationRail_ActiveIndicator_Shape = 2132017531;
            
            public const int ShapeAppearance_M3_Comp_SearchBar_Avatar_Shape = 2132017532;
            
            public const int ShapeAppearance_M3_Comp_SearchBar_Container_Shape = 2132017533;
            
            public const int ShapeAppearance_M3_Comp_SearchView_FullScreen_Container_Shape = 2132017534;
            
            public const int ShapeAppearance_M3_Comp_Sheet_Side_Docked_Container_Shape = 2132017535;
            
            public const int ShapeAppearance_M3_Comp_Switch_Handle_Shape = 2132017536;
            
            public const int ShapeAppearance_M3_Comp_Switch_StateLayer_Shape = 2132017537;
            
            public const int ShapeAppearance_M3_Comp_Switch_Track_Shape = 2132017538;
            
            public const int ShapeAppearance_M3_Comp_TextButton_Container_Shape = 2132017539;
            
            public const int ShapeAppearance_M3_Sys_Shape_Corner_ExtraLarge = 2132017540;
            
            public const int ShapeAppearance_M3_Sys_Shape_Corner_ExtraSmall = 2132017541;
            
            public const int ShapeAppearance_M3_Sys_Shape_Corner_Full = 2132017542;
            
            public const int ShapeAppearance_M3_Sys_Shape_Corner_Large = 2132017543;
            
            public const int ShapeAppearance_M3_Sys_Shape_Corner_Medium = 2132017544;
            
            public const int ShapeAppearance_M3_Sys_Shape_Corner_None = 2132017545;
            
            public const int ShapeAppearance_M3_Sys_Shape_Corner_Small = 2132017546;
            
            public const int ShapeAppearance_Material3_Corner_ExtraLarge = 2132017547;
            
            public const int ShapeAppearance_Material3_Corner_ExtraSmall = 2132017548;
            
            public const int ShapeAppearance_Material3_Corner_Full = 2132017549;
            
            public const int ShapeAppearance_Material3_Corner_Large = 2132017550;
            
            public const int ShapeAppearance_Material3_Corner_Medium = 2132017551;
            
            public const int ShapeAppearance_Material3_Corner_None = 2132017552;
            
            public const int ShapeAppearance_Material3_Corner_Small = 2132017553;
            
            public const int ShapeAppearance_Material3_LargeComponent = 2132017554;
            
            public const int ShapeAppearance_Material3_MediumComponent = 2132017555;
            
            public const int ShapeAppearance_Material3_NavigationBarView_ActiveIndicator = 2132017556;
            
            public const int ShapeAppearance_Material3_SmallComponent = 2132017557;
            
            public const int ShapeAppearance_Material3_Tooltip = 2132017558;
            
            public const int ShapeAppearance_MaterialComponents = 2132017559;
            
            public const int ShapeAppearance_MaterialComponents_Badge = 2132017560;
            
            public const int ShapeAppearance_MaterialComponents_LargeComponent = 2132017561;
            
            public const int ShapeAppearance_MaterialComponents_MediumComponent = 2132017562;
            
            public const int ShapeAppearance_MaterialComponents_SmallComponent = 2132017563;
            
            public const int ShapeAppearance_MaterialComponents_Tooltip = 2132017564;
            
            public const int TextAppearance_AppCompat = 2132017584;
            
            public const int TextAppearance_AppCompat_Body1 = 2132017585;
            
            public const int TextAppearance_AppCompat_Body2 = 2132017586;
            
            public const int TextAppearance_AppCompat_Button = 2132017587;
            
            public const int TextAppearance_AppCompat_Caption = 2132017588;
            
            public const int TextAppearance_AppCompat_Display1 = 2132017589;
            
            public const int TextAppearance_AppCompat_Display2 = 2132017590;
            
            public const int TextAppearance_AppCompat_Display3 = 2132017591;
            
            public const int TextAppearance_AppCompat_Display4 = 2132017592;
            
            public const int TextAppearance_AppCompat_Headline = 2132017593;
            
            public const int TextAppearance_AppCompat_Inverse = 2132017594;
            
            public const int TextAppearance_AppCompat_Large = 2132017595;
            
            public const int TextAppearance_AppCompat_Large_Inverse = 2132017596;
            
            public const int TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2132017597;
            
            public const int TextAppearance_AppCompat_Light_SearchResult_Title = 2132017598;
            
            public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2132017599;
            
            public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2132017600;
            
            public const int TextAppearance_AppCompat_Medium = 2132017601;
            
            public const int TextAppearance_AppCompat_Medium_Inverse = 2132017602;
            
            public const int TextAppearance_AppCompat_Menu = 2132017603;
            
            public const int TextAppearance_AppCompat_SearchResult_Subtitle = 2132017604;
            
            public const int TextAppearance_AppCompat_SearchResult_Title = 2132017605;
            
            public const int TextAppearance_AppCompat_Small = 2132017606;
            
            public const int TextAppearance_AppCompat_Small_Inverse = 2132017607;
            
            public const int TextAppearance_AppCompat_Subhead = 2132017608;
            
            public const int TextAppearance_AppCompat_Subhead_Inverse = 2132017609;
            
            public const int TextAppearance_AppCompat_Title = 2132017610;
            
            public const int TextAppearance_AppCompat_Title_Inverse = 2132017611;
            
            public const int TextAppearance_AppCompat_Tooltip = 2132017612;
            
            public const int TextAppearance_AppCompat_Widget_ActionBar_Menu = 2132017613;
            
            public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2132017614;
            
            public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2132017615;
            
            public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2132017616;
            
            public const int TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2132017617;
            
            public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2132017618;
            
            public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2132017619;
            
            public const int TextAppearance_AppCompat_Widget_ActionMode_Title = 2132017620;
            
            public const int TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2132017621;
            
            public const int TextAppearance_AppCompat_Widget_Button = 2132017622;
            
            public const int TextAppearance_AppCompat_Widget_Button_Borderless_Colored = 2132017623;
            
            public const int TextAppearance_AppCompat_Widget_Button_Colored = 2132017624;
            
            public const int TextAppearance_AppCompat_Widget_Button_Inverse = 2132017625;
            
            public const int TextAppearance_AppCompat_Widget_DropDownItem = 2132017626;
            
            public const int TextAppearance_AppCompat_Widget_PopupMenu_Header = 2132017627;
            
            public const int TextAppearance_AppCompat_Widget_PopupMenu_Large = 2132017628;
            
            public const int TextAppearance_AppCompat_Widget_PopupMenu_Small = 2132017629;
            
            public const int TextAppearance_AppCompat_Widget_Switch = 2132017630;
            
            public const int TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2132017631;
            
            public const int TextAppearance_Compat_Notification = 2132017632;
            
            public const int TextAppearance_Compat_Notification_Info = 2132017633;
            
            public const int TextAppearance_Compat_Notification_Line2 = 2132017634;
            
            public const int TextAppearance_Compat_Notification_Time = 2132017635;
            
            public const int TextAppearance_Compat_Notification_Title = 2132017636;
            
            public const int TextAppearance_Design_CollapsingToolbar_Expanded = 2132017637;
            
            public const int TextAppearance_Design_Counter = 2132017638;
            
            public const int TextAppearance_Design_Counter_Overflow = 2132017639;
            
            public const int TextAppearance_Design_Error = 2132017640;
            
            public const int TextAppearance_Design_HelperText = 2132017641;
            
            public const int TextAppearance_Design_Hint = 2132017642;
            
            public const int TextAppearance_Design_Placeholder = 2132017643;
            
            public const int TextAppearance_Design_Prefix = 2132017644;
            
            public const int TextAppearance_Design_Snackbar_Message = 2132017645;
            
            public const int TextAppearance_Design_Suffix = 2132017646;
            
            public const int TextAppearance_Design_Tab = 2132017647;
            
            public const int TextAppearance_M3_Sys_Typescale_BodyLarge = 2132017648;
            
            public const int TextAppearance_M3_Sys_Typescale_BodyMedium = 2132017649;
            
            public const int TextAppearance_M3_Sys_Typescale_BodySmall = 2132017650;
            
            public const int TextAppearance_M3_Sys_Typescale_DisplayLarge = 2132017651;
            
            public const int TextAppearance_M3_Sys_Typescale_DisplayMedium = 2132017652;
            
            public const int TextAppearance_M3_Sys_Typescale_DisplaySmall = 2132017653;
            
            public const int TextAppearance_M3_Sys_Typescale_HeadlineLarge = 2132017654;
            
            public const int TextAppearance_M3_Sys_Typescale_HeadlineMedium = 2132017655;
            
            public const int TextAppearance_M3_Sys_Typescale_HeadlineSmall = 2132017656;
            
            public const int TextAppearance_M3_Sys_Typescale_LabelLarge = 2132017657;
            
            public const int TextAppearance_M3_Sys_Typescale_LabelMedium = 2132017658;
            
            public const int TextAppearance_M3_Sys_Typescale_LabelSmall = 2132017659;
            
            public const int TextAppearance_M3_Sys_Typescale_TitleLarge = 2132017660;
            
            public const int TextAppearance_M3_Sys_Typescale_TitleMedium = 2132017661;
            
            public const int TextAppearance_M3_Sys_Typescale_TitleSmall = 2132017662;
            
            public const int TextAppearance_Material3_ActionBar_Subtitle = 2132017663;
            
            public const int TextAppearance_Material3_ActionBar_Title = 2132017664;
            
            public const int TextAppearance_Material3_BodyLarge = 2132017665;
            
            public const int TextAppearance_Material3_BodyMedium = 2132017666;
            
            public const int TextAppearance_Material3_BodySmall = 2132017667;
            
            public const int TextAppearance_Material3_DisplayLarge = 2132017668;
            
            public const int TextAppearance_Material3_DisplayMedium = 2132017669;
            
            public const int TextAppearance_Material3_DisplaySmall = 2132017670;
            
            public const int TextAppearance_Material3_HeadlineLarge = 2132017671;
            
            public const int TextAppearance_Material3_HeadlineMedium = 2132017672;
            
            public const int TextAppearance_Material3_HeadlineSmall = 2132017673;
            
            public const int TextAppearance_Material3_LabelLarge = 2132017674;
            
            public const int TextAppearance_Material3_LabelMedium = 2132017675;
            
            public const int TextAppearance_Material3_LabelSmall = 2132017676;
            
            public const int TextAppearance_Material3_MaterialTimePicker_Title = 2132017677;
            
            public const int TextAppearance_Material3_SearchBar = 2132017678;
            
            public const int TextAppearance_Material3_SearchView = 2132017679;
            
            public const int TextAppearance_Material3_SearchView_Prefix = 2132017680;
            
            public const int TextAppearance_Material3_TitleLarge = 2132017681;
            
            public const int TextAppearance_Material3_TitleMedium = 2132017682;
            
            public const int TextAppearance_Material3_TitleSmall = 2132017683;
            
            public const int TextAppearance_MaterialComponents_Badge = 2132017684;
            
            public const int TextAppearance_MaterialComponents_Body1 = 2132017685;
            
            public const int TextAppearance_MaterialComponents_Body2 = 2132017686;
            
            public const int TextAppearance_MaterialComponents_Button = 2132017687;
            
            public const int TextAppearance_MaterialComponents_Caption = 2132017688;
            
            public const int TextAppearance_MaterialComponents_Chip = 2132017689;
            
            public const int TextAppearance_MaterialComponents_Headline1 = 2132017690;
            
            public const int TextAppearance_MaterialComponents_Headline2 = 2132017691;
            
            public const int TextAppearance_MaterialComponents_Headline3 = 2132017692;
            
            public const int TextAppearance_MaterialComponents_Headline4 = 2132017693;
            
            public const int TextAppearance_MaterialComponents_Headline5 = 2132017694;
            
            public const int TextAppearance_MaterialComponents_Headline6 = 2132017695;
            
            public const int TextAppearance_MaterialComponents_Overline = 2132017696;
            
            public const int TextAppearance_MaterialComponents_Subtitle1 = 2132017697;
            
            public const int TextAppearance_MaterialComponents_Subtitle2 = 2132017698;
            
            public const int TextAppearance_MaterialComponents_TimePicker_Title = 2132017699;
            
            public const int TextAppearance_MaterialComponents_Tooltip = 2132017700;
            
            public const int TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2132017701;
            
            public const int TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2132017702;
            
            public const int TextAppearance_Widget_AppCompat_Toolbar_Title = 2132017703;
            
            public const int ThemeOverlay_AppCompat = 2132017806;
            
            public const int ThemeOverlay_AppCompat_ActionBar = 2132017807;
            
            public const int ThemeOverlay_AppCompat_Dark = 2132017808;
            
            public const int ThemeOverlay_AppCompat_Dark_ActionBar = 2132017809;
            
            public const int ThemeOverlay_AppCompat_DayNight = 2132017810;
            
            public const int ThemeOverlay_AppCompat_DayNight_ActionBar = 2132017811;
            
            public const int ThemeOverlay_AppCompat_Dialog = 2132017812;
            
            public const int ThemeOverlay_AppCompat_Dialog_Alert = 2132017813;
            
            public const int ThemeOverlay_AppCompat_Light = 2132017814;
            
            public const int ThemeOverlay_Design_TextInputEditText = 2132017815;
            
            public const int ThemeOverlay_Material3 = 2132017816;
            
            public const int ThemeOverlay_Material3_ActionBar = 2132017817;
            
            public const int ThemeOverlay_Material3_AutoCompleteTextView = 2132017818;
            
            public const int ThemeOverlay_Material3_AutoCompleteTextView_FilledBox = 2132017819;
            
            public const int ThemeOverlay_Material3_AutoCompleteTextView_FilledBox_Dense = 2132017820;
            
            public const int ThemeOverlay_Material3_AutoCompleteTextView_OutlinedBox = 2132017821;
            
            public const int ThemeOverlay_Material3_AutoCompleteTextView_OutlinedBox_Dense = 2132017822;
            
            public const int ThemeOverlay_Material3_BottomAppBar = 2132017823;
            
            public const int ThemeOverlay_Material3_BottomAppBar_Legacy = 2132017824;
            
            public const int ThemeOverlay_Material3_BottomSheetDialog = 2132017825;
            
            public const int ThemeOverlay_Material3_Button = 2132017826;
            
            public const int ThemeOverlay_Material3_Button_ElevatedButton = 2132017827;
            
            public const int ThemeOverlay_Material3_Button_IconButton = 2132017828;
            
            public const int ThemeOverlay_Material3_Button_IconButton_Filled = 2132017829;
            
            public const int ThemeOverlay_Material3_Button_IconButton_Filled_Tonal = 2132017830;
            
            public const int ThemeOverlay_Material3_Button_TextButton = 2132017831;
            
            public const int ThemeOverlay_Material3_Button_TextButton_Snackbar = 2132017832;
            
            public const int ThemeOverlay_Material3_Button_TonalButton = 2132017833;
            
            public const int ThemeOverlay_Material3_Chip = 2132017834;
            
            public const int ThemeOverlay_Material3_Chip_Assist = 2132017835;
            
            public const int ThemeOverlay_Material3_Dark = 2132017836;
            
            public const int ThemeOverlay_Material3_Dark_ActionBar = 2132017837;
            
            public const int ThemeOverlay_Material3_DayNight_BottomSheetDialog = 2132017838;
            
            public const int ThemeOverlay_Material3_DayNight_SideSheetDialog = 2132017839;
            
            public const int ThemeOverlay_Material3_Dialog = 2132017840;
            
            public const int ThemeOverlay_Material3_Dialog_Alert = 2132017841;
            
            public const int ThemeOverlay_Material3_Dialog_Alert_Framework = 2132017842;
            
            public const int ThemeOverlay_Material3_DynamicColors_Dark = 2132017843;
            
            public const int ThemeOverlay_Material3_DynamicColors_DayNight = 2132017844;
            
            public const int ThemeOverlay_Material3_DynamicColors_Light = 2132017845;
            
            public const int ThemeOverlay_Material3_ExtendedFloatingActionButton_Primary = 2132017846;
            
            public const int ThemeOverlay_Material3_ExtendedFloatingActionButton_Secondary = 2132017847;
            
            public const int ThemeOverlay_Material3_ExtendedFloatingActionButton_Surface = 2132017848;
            
            public const int ThemeOverlay_Material3_ExtendedFloatingActionButton_Tertiary = 2132017849;
            
            public const int ThemeOverlay_Material3_FloatingActionButton_Primary = 2132017850;
            
            public const int ThemeOverlay_Material3_FloatingActionButton_Secondary = 2132017851;
            
            public const int ThemeOverlay_Material3_FloatingActionButton_Surface = 2132017852;
            
            public const int ThemeOverlay_Material3_FloatingActionButton_Tertiary = 2132017853;
            
            public const int ThemeOverlay_Material3_HarmonizedColors = 2132017854;
            
            public const int ThemeOverlay_Material3_HarmonizedColors_Empty = 2132017855;
            
            public const int ThemeOverlay_Material3_Light = 2132017856;
            
            public const int ThemeOverlay_Material3_Light_Dialog_Alert_Framework = 2132017857;
            
            public const int ThemeOverlay_Material3_MaterialAlertDialog = 2132017858;
            
            public const int ThemeOverlay_Material3_MaterialAlertDialog_Centered = 2132017859;
            
            public const int ThemeOverlay_Material3_MaterialCalendar = 2132017860;
            
            public const int ThemeOverlay_Material3_MaterialCalendar_Fullscreen = 2132017861;
            
            public const int ThemeOverlay_Material3_MaterialCalendar_HeaderCancelButton = 2132017862;
            
            public const int ThemeOverlay_Material3_MaterialTimePicker = 2132017863;
            
            public const int ThemeOverlay_Material3_MaterialTimePicker_Display_TextInputEditText = 2132017864;
            
            public const int ThemeOverlay_Material3_NavigationView = 2132017865;
            
            public const int ThemeOverlay_Material3_PersonalizedColors = 2132017866;
            
            public const int ThemeOverlay_Material3_Search = 2132017867;
            
            public const int ThemeOverlay_Material3_SideSheetDialog = 2132017868;
            
            public const int ThemeOverlay_Material3_Snackbar = 2132017869;
            
            public const int ThemeOverlay_Material3_TextInputEditText = 2132017870;
            
            public const int ThemeOverlay_Material3_TextInputEditText_FilledBox = 2132017871;
            
            public const int ThemeOverlay_Material3_TextInputEditText_FilledBox_Dense = 2132017872;
            
            public const int ThemeOverlay_Material3_TextInputEditText_OutlinedBox = 2132017873;
            
            public const int ThemeOverlay_Material3_TextInputEditText_OutlinedBox_Dense = 2132017874;
            
            public const int ThemeOverlay_Material3_Toolbar_Surface = 2132017875;
            
            public const int ThemeOverlay_MaterialAlertDialog_Material3_Title_Icon = 2132017876;
            
            public const int ThemeOverlay_MaterialComponents = 2132017877;
            
            public const int ThemeOverlay_MaterialComponents_ActionBar = 2132017878;
            
            public const int ThemeOverlay_MaterialComponents_ActionBar_Primary = 2132017879;
            
            public const int ThemeOverlay_MaterialComponents_ActionBar_Surface = 2132017880;
            
            public const int ThemeOverlay_MaterialComponents_AutoCompleteTextView = 2132017881;
            
            public const int ThemeOverlay_MaterialComponents_AutoCompleteTextView_FilledBox = 2132017882;
            
            public const int ThemeOverlay_MaterialComponents_AutoCompleteTextView_FilledBox_Dense = 2132017883;
            
            public const int ThemeOverlay_MaterialComponents_AutoCompleteTextView_OutlinedBox = 2132017884;
            
            public const int ThemeOverlay_MaterialComponents_AutoCompleteTextView_OutlinedBox_Dense = 2132017885;
            
            public const int ThemeOverlay_MaterialComponents_BottomAppBar_Primary = 2132017886;
            
            public const int ThemeOverlay_MaterialComponents_BottomAppBar_Surface = 2132017887;
            
            public const int ThemeOverlay_MaterialComponents_BottomSheetDialog = 2132017888;
            
            public const int ThemeOverlay_MaterialComponents_Dark = 2132017889;
            
            public const int ThemeOverlay_MaterialComponents_Dark_ActionBar = 2132017890;
            
            public const int ThemeOverlay_MaterialComponents_DayNight_BottomSheetDialog = 2132017891;
            
            public const int ThemeOverlay_MaterialComponents_Dialog = 2132017892;
            
            public const int ThemeOverlay_MaterialComponents_Dialog_Alert = 2132017893;
            
            public const int ThemeOverlay_MaterialComponents_Dialog_Alert_Framework = 2132017894;
            
            public const int ThemeOverlay_MaterialComponents_Light = 2132017895;
            
            public const int ThemeOverlay_MaterialComponents_Light_Dialog_Alert_Framework = 2132017896;
            
            public const int ThemeOverlay_MaterialComponents_MaterialAlertDialog = 2132017897;
            
            public const int ThemeOverlay_MaterialComponents_MaterialAlertDialog_Centered = 2132017898;
            
            public const int ThemeOverlay_MaterialComponents_MaterialAlertDialog_Picker_Date = 2132017899;
            
            public const int ThemeOverlay_MaterialComponents_MaterialAlertDialog_Picker_Date_Calendar = 2132017900;
            
            public const int ThemeOverlay_MaterialComponents_MaterialAlertDialog_Picker_Date_Header_Text = 2132017901;
            
            public const int ThemeOverlay_MaterialComponents_MaterialAlertDialog_Picker_Date_Header_Text_Day = 2132017902;
            
            public const int ThemeOverlay_MaterialComponents_MaterialAlertDialog_Picker_Date_Spinner = 2132017903;
            
            public const int ThemeOverlay_MaterialComponents_MaterialCalendar = 2132017904;
            
            public const int ThemeOverlay_MaterialComponents_MaterialCalendar_Fullscreen = 2132017905;
            
            public const int ThemeOverlay_MaterialComponents_TextInputEditText = 2132017906;
            
            public const int ThemeOverlay_MaterialComponents_TextInputEditText_FilledBox = 2132017907;
            
            public const int ThemeOverlay_MaterialComponents_TextInputEditText_FilledBox_Dense = 2132017908;
            
            public const int ThemeOverlay_MaterialComponents_TextInputEditText_OutlinedBox = 2132017909;
            
            public const int ThemeOverlay_MaterialComponents_TextInputEditText_OutlinedBox_Dense = 2132017910;
            
            public const int ThemeOverlay_MaterialComponents_TimePicker = 2132017911;
            
            public const int ThemeOverlay_MaterialComponents_TimePicker_Display = 2132017912;
            
            public const int ThemeOverlay_MaterialComponents_TimePicker_Display_TextInputEditText = 2132017913;
            
            public const int ThemeOverlay_MaterialComponents_Toolbar_Popup_Primary = 2132017914;
            
            public const int ThemeOverlay_MaterialComponents_Toolbar_Primary = 2132017915;
            
            public const int ThemeOverlay_MaterialComponents_Toolbar_Surface = 2132017916;
            
            public const int Theme_AppCompat = 2132017704;
            
            public const int Theme_AppCompat_CompactMenu = 2132017705;
            
            public const int Theme_AppCompat_DayNight = 2132017706;
            
            public const int Theme_AppCompat_DayNight_DarkActionBar = 2132017707;
            
            public const int Theme_AppCompat_DayNight_Dialog = 2132017708;
            
            public const int Theme_AppCompat_DayNight_DialogWhenLarge = 2132017711;
            
            public const int Theme_AppCompat_DayNight_Dialog_Alert = 2132017709;
            
            public const int Theme_AppCompat_DayNight_Dialog_MinWidth = 2132017710;
            
            public const int Theme_AppCompat_DayNight_NoActionBar = 2132017712;
            
            public const int Theme_AppCompat_Dialog = 2132017713;
            
            public const int Theme_AppCompat_DialogWhenLarge = 2132017716;
            
            public const int Theme_AppCompat_Dialog_Alert = 2132017714;
            
            public const int Theme_AppCompat_Dialog_MinWidth = 2132017715;
            
            public const int Theme_AppCompat_Empty = 2132017717;
            
            public const int Theme_AppCompat_Light = 2132017718;
            
            public const int Theme_AppCompat_Light_DarkActionBar = 2132017719;
            
            public const int Theme_AppCompat_Light_Dialog = 2132017720;
            
            public const int Theme_AppCompat_Light_DialogWhenLarge = 2132017723;
            
            public const int Theme_AppCompat_Light_Dialog_Alert = 2132017721;
            
            public const int Theme_AppCompat_Light_Dialog_MinWidth = 2132017722;
            
            public const int Theme_AppCompat_Light_NoActionBar = 2132017724;
            
            public const int Theme_AppCompat_NoActionBar = 2132017725;
            
            public const int Theme_Design = 2132017726;
            
            public const int Theme_Design_BottomSheetDialog = 2132017727;
            
            public const int Theme_Design_Light = 2132017728;
            
            public const int Theme_Design_Light_BottomSheetDialog = 2132017729;
            
            public const int Theme_Design_Light_NoActionBar = 2132017730;
            
            public const int Theme_Design_NoActionBar = 2132017731;
            
            public const int Theme_Material3_Dark = 2132017732;
            
            public const int Theme_Material3_Dark_BottomSheetDialog = 2132017733;
            
            public const int Theme_Material3_Dark_Dialog = 2132017734;
            
            public const int Theme_Material3_Dark_DialogWhenLarge = 2132017737;
            
            public const int Theme_Material3_Dark_Dialog_Alert = 2132017735;
            
            public const int Theme_Material3_Dark_Dialog_MinWidth = 2132017736;
            
            public const int Theme_Material3_Dark_NoActionBar = 2132017738;
            
            public const int Theme_Material3_Dark_SideSheetDialog = 2132017739;
            
            public const int Theme_Material3_DayNight = 2132017740;
            
            public const int Theme_Material3_DayNight_BottomSheetDialog = 2132017741;
            
            public const int Theme_Material3_DayNight_Dialog = 2132017742;
            
            public const int Theme_Material3_DayNight_DialogWhenLarge = 2132017745;
            
            public const int Theme_Material3_DayNight_Dialog_Alert = 2132017743;
            
            public const int Theme_Material3_DayNight_Dialog_MinWidth = 2132017744;
            
            public const int Theme_Material3_DayNight_NoActionBar = 2132017746;
            
            public const int Theme_Material3_DayNight_SideSheetDialog = 2132017747;
            
            public const int Theme_Material3_DynamicColors_Dark = 2132017748;
            
            public const int Theme_Material3_DynamicColors_DayNight = 2132017749;
            
            public const int Theme_Material3_DynamicColors_Light = 2132017750;
            
            public const int Theme_Material3_Light = 2132017751;
            
            public const int Theme_Material3_Light_BottomSheetDialog = 2132017752;
            
            public const int Theme_Material3_Light_Dialog = 2132017753;
            
            public const int Theme_Material3_Light_DialogWhenLarge = 2132017756;
            
            public const int Theme_Material3_Light_Dialog_Alert = 2132017754;
            
            public const int Theme_Material3_Light_Dialog_MinWidth = 2132017755;
            
            public const int Theme_Material3_Light_NoActionBar = 2132017757;
            
            public const int Theme_Material3_Light_SideSheetDialog = 2132017758;
            
            public const int Theme_MaterialComponents = 2132017759;
            
            public const int Theme_MaterialComponents_BottomSheetDialog = 2132017760;
            
            public const int Theme_MaterialComponents_Bridge = 2132017761;
            
            public const int Theme_MaterialComponents_CompactMenu = 2132017762;
            
            public const int Theme_MaterialComponents_DayNight = 2132017763;
            
            public const int Theme_MaterialComponents_DayNight_BottomSheetDialog = 2132017764;
            
            public const int Theme_MaterialComponents_DayNight_Bridge = 2132017765;
            
            public const int Theme_MaterialComponents_DayNight_DarkActionBar = 2132017766;
            
            public const int Theme_MaterialComponents_DayNight_DarkActionBar_Bridge = 2132017767;
            
            public const int Theme_MaterialComponents_DayNight_Dialog = 2132017768;
            
            public const int Theme_MaterialComponents_DayNight_DialogWhenLarge = 2132017776;
            
            public const int Theme_MaterialComponents_DayNight_Dialog_Alert = 2132017769;
            
            public const int Theme_MaterialComponents_DayNight_Dialog_Alert_Bridge = 2132017770;
            
            public const int Theme_MaterialComponents_DayNight_Dialog_Bridge = 2132017771;
            
            public const int Theme_MaterialComponents_DayNight_Dialog_FixedSize = 2132017772;
            
            public const int Theme_MaterialComponents_DayNight_Dialog_FixedSize_Bridge = 2132017773;
            
            public const int Theme_MaterialComponents_DayNight_Dialog_MinWidth = 2132017774;
            
            public const int Theme_MaterialComponents_DayNight_Dialog_MinWidth_Bridge = 2132017775;
            
            public const int Theme_MaterialComponents_DayNight_NoActionBar = 2132017777;
            
            public const int Theme_MaterialComponents_DayNight_NoActionBar_Bridge = 2132017778;
            
            public const int Theme_MaterialComponents_Dialog = 2132017779;
            
            public const int Theme_MaterialComponents_DialogWhenLarge = 2132017787;
            
            public const int Theme_MaterialComponents_Dialog_Alert = 2132017780;
            
            public const int Theme_MaterialComponents_Dialog_Alert_Bridge = 2132017781;
            
            public const int Theme_MaterialComponents_Dialog_Bridge = 2132017782;
            
            public const int Theme_MaterialComponents_Dialog_FixedSize = 2132017783;
            
            public const int Theme_MaterialComponents_Dialog_FixedSize_Bridge = 2132017784;
            
            public const int Theme_MaterialComponents_Dialog_MinWidth = 2132017785;
            
            public const int Theme_MaterialComponents_Dialog_MinWidth_Bridge = 2132017786;
            
            public const int Theme_MaterialComponents_Light = 2132017788;
            
            public const int Theme_MaterialComponents_Light_BottomSheetDialog = 2132017789;
            
            public const int Theme_MaterialComponents_Light_Bridge = 2132017790;
            
            public const int Theme_MaterialComponents_Light_DarkActionBar = 2132017791;
            
            public const int Theme_MaterialComponents_Light_DarkActionBar_Bridge = 2132017792;
            
            public const int Theme_MaterialComponents_Light_Dialog = 2132017793;
            
            public const int Theme_MaterialComponents_Light_DialogWhenLarge = 2132017801;
            
            public const int Theme_MaterialComponents_Light_Dialog_Alert = 2132017794;
            
            public const int Theme_MaterialComponents_Light_Dialog_Alert_Bridge = 2132017795;
            
            public const int Theme_MaterialComponents_Light_Dialog_Bridge = 2132017796;
            
            public const int Theme_MaterialComponents_Light_Dialog_FixedSize = 2132017797;
            
            public const int Theme_MaterialComponents_Light_Dialog_FixedSize_Bridge = 2132017798;
            
            public const int Theme_MaterialComponents_Light_Dialog_MinWidth = 2132017799;
            
            public const int Theme_MaterialComponents_Light_Dialog_MinWidth_Bridge = 2132017800;
            
            public const int Theme_MaterialComponents_Light_NoActionBar = 2132017802;
            
            public const int Theme_MaterialComponents_Light_NoActionBar_Bridge = 2132017803;
            
            public const int Theme_MaterialComponents_NoActionBar = 2132017804;
            
            public const int Theme_MaterialComponents_NoActionBar_Bridge = 2132017805;
            
            public const int Widget_AppCompat_ActionBar = 2132017917;
            
            public const int Widget_AppCompat_ActionBar_Solid = 2132017918;
            
            public const int Widget_AppCompat_ActionBar_TabBar = 2132017919;
            
            public const int Widget_AppCompat_ActionBar_TabText = 2132017920;
            
            public const int Widget_AppCompat_ActionBar_TabView = 2132017921;
            
            public const int Widget_AppCompat_ActionButton = 2132017922;
            
            public const int Widget_AppCompat_ActionButton_CloseMode = 2132017923;
            
            public const int Widget_AppCompat_ActionButton_Overflow = 2132017924;
            
            public const int Widget_AppCompat_ActionMode = 2132017925;
            
            public const int Widget_AppCompat_ActivityChooserView = 2132017926;
            
            public const int Widget_AppCompat_AutoCompleteTextView = 2132017927;
            
            public const int Widget_AppCompat_Button = 2132017928;
            
            public const int Widget_AppCompat_ButtonBar = 2132017934;
            
            public const int Widget_AppCompat_ButtonBar_AlertDialog = 2132017935;
            
            public const int Widget_AppCompat_Button_Borderless = 2132017929;
            
            public const int Widget_AppCompat_Button_Borderless_Colored = 2132017930;
            
            public const int Widget_AppCompat_Button_ButtonBar_AlertDialog = 2132017931;
            
            public const int Widget_AppCompat_Button_Colored = 2132017932;
            
            public const int Widget_AppCompat_Button_Small = 2132017933;
            
            public const int Widget_AppCompat_CompoundButton_CheckBox = 2132017936;
            
            public const int Widget_AppCompat_CompoundButton_RadioButton = 2132017937;
            
            public const int Widget_AppCompat_CompoundButton_Switch = 2132017938;
            
            public const int Widget_AppCompat_DrawerArrowToggle = 2132017939;
            
            public const int Widget_AppCompat_DropDownItem_Spinner = 2132017940;
            
            public const int Widget_AppCompat_EditText = 2132017941;
            
            public const int Widget_AppCompat_ImageButton = 2132017942;
            
            public const int Widget_AppCompat_Light_ActionBar = 2132017943;
            
            public const int Widget_AppCompat_Light_ActionBar_Solid = 2132017944;
            
            public const int Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2132017945;
            
            public const int Widget_AppCompat_Light_ActionBar_TabBar = 2132017946;
            
            public const int Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2132017947;
            
            public const int Widget_AppCompat_Light_ActionBar_TabText = 2132017948;
            
            public const int Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2132017949;
            
            public const int Widget_AppCompat_Light_ActionBar_TabView = 2132017950;
            
            public const int Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2132017951;
            
            public const int Widget_AppCompat_Light_ActionButton = 2132017952;
            
            public const int Widget_AppCompat_Light_ActionButton_CloseMode = 2132017953;
            
            public const int Widget_AppCompat_Light_ActionButton_Overflow = 2132017954;
            
            public const int Widget_AppCompat_Light_ActionMode_Inverse = 2132017955;
            
            public const int Widget_AppCompat_Light_ActivityChooserView = 2132017956;
            
            public const int Widget_AppCompat_Light_AutoCompleteTextView = 2132017957;
            
            public const int Widget_AppCompat_Light_DropDownItem_Spinner = 2132017958;
            
            public const int Widget_AppCompat_Light_ListPopupWindow = 2132017959;
            
            public const int Widget_AppCompat_Light_ListView_DropDown = 2132017960;
            
            public const int Widget_AppCompat_Light_PopupMenu = 2132017961;
            
            public const int Widget_AppCompat_Light_PopupMenu_Overflow = 2132017962;
            
            public const int Widget_AppCompat_Light_SearchView = 2132017963;
            
            public const int Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2132017964;
            
            public const int Widget_AppCompat_ListMenuView = 2132017965;
            
            public const int Widget_AppCompat_ListPopupWindow = 2132017966;
            
            public const int Widget_AppCompat_ListView = 2132017967;
            
            public const int Widget_AppCompat_ListView_DropDown = 2132017968;
            
            public const int Widget_AppCompat_ListView_Menu = 2132017969;
            
            public const int Widget_AppCompat_PopupMenu = 2132017970;
            
            public const int Widget_AppCompat_PopupMenu_Overflow = 2132017971;
            
            public const int Widget_AppCompat_PopupWindow = 2132017972;
            
            public const int Widget_AppCompat_ProgressBar = 2132017973;
            
            public const int Widget_AppCompat_ProgressBar_Horizontal = 2132017974;
            
            public const int Widget_AppCompat_RatingBar = 2132017975;
            
            public const int Widget_AppCompat_RatingBar_Indicator = 2132017976;
            
            public const int Widget_AppCompat_RatingBar_Small = 2132017977;
            
            public const int Widget_AppCompat_SearchView = 2132017978;
            
            public const int Widget_AppCompat_SearchView_ActionBar = 2132017979;
            
            public const int Widget_AppCompat_SeekBar = 2132017980;
            
            public const int Widget_AppCompat_SeekBar_Discrete = 2132017981;
            
            public const int Widget_AppCompat_Spinner = 2132017982;
            
            public const int Widget_AppCompat_Spinner_DropDown = 2132017983;
            
            public const int Widget_AppCompat_Spinner_DropDown_ActionBar = 2132017984;
            
            public const int Widget_AppCompat_Spinner_Underlined = 2132017985;
            
            public const int Widget_AppCompat_TextView = 2132017986;
            
            public const int Widget_AppCompat_TextView_SpinnerItem = 2132017987;
            
            public const int Widget_AppCompat_Toolbar = 2132017988;
            
            public const int Widget_AppCompat_Toolbar_Button_Navigation = 2132017989;
            
            public const int Widget_Compat_NotificationActionContainer = 2132017990;
            
            public const int Widget_Compat_NotificationActionText = 2132017991;
            
            public const int Widget_Design_AppBarLayout = 2132017992;
            
            public const int Widget_Design_BottomNavigationView = 2132017993;
            
            public const int Widget_Design_BottomSheet_Modal = 2132017994;
            
            public const int Widget_Design_CollapsingToolbar = 2132017995;
            
            public const int Widget_Design_FloatingActionButton = 2132017996;
            
            public const int Widget_Design_NavigationView = 2132017997;
            
            public const int Widget_Design_ScrimInsetsFrameLayout = 2132017998;
            
            public const int Widget_Design_Snackbar = 2132017999;
            
            public const int Widget_Design_TabLayout = 2132018000;
            
            public const int Widget_Design_TextInputEditText = 2132018001;
            
            public const int Widget_Design_TextInputLayout = 2132018002;
            
            public const int Widget_Material3_ActionBar_Solid = 2132018003;
            
            public const int Widget_Material3_ActionMode = 2132018004;
            
            public const int Widget_Material3_AppBarLayout = 2132018005;
            
            public const int Widget_Material3_AutoCompleteTextView_FilledBox = 2132018006;
            
            public const int Widget_Material3_AutoCompleteTextView_FilledBox_Dense = 2132018007;
            
            public const int Widget_Material3_AutoCompleteTextView_OutlinedBox = 2132018008;
            
            public const int Widget_Material3_AutoCompleteTextView_OutlinedBox_Dense = 2132018009;
            
            public const int Widget_Material3_Badge = 2132018010;
            
            public const int Widget_Material3_BottomAppBar = 2132018011;
            
            public const int Widget_Material3_BottomAppBar_Button_Navigation = 2132018012;
            
            public const int Widget_Material3_BottomAppBar_Legacy = 2132018013;
            
            public const int Widget_Material3_BottomNavigationView = 2132018014;
            
            public const int Widget_Material3_BottomNavigationView_ActiveIndicator = 2132018015;
            
            public const int Widget_Material3_BottomSheet = 2132018016;
            
            public const int Widget_Material3_BottomSheet_DragHandle = 2132018017;
            
            public const int Widget_Material3_BottomSheet_Modal = 2132018018;
            
            public const int Widget_Material3_Button = 2132018019;
            
            public const int Widget_Material3_Button_ElevatedButton = 2132018020;
            
            public const int Widget_Material3_Button_ElevatedButton_Icon = 2132018021;
            
            public const int Widget_Material3_Button_Icon = 2132018022;
            
            public const int Widget_Material3_Button_IconButton = 2132018023;
            
            public const int Widget_Material3_Button_IconButton_Filled = 2132018024;
            
            public const int Widget_Material3_Button_IconButton_Filled_Tonal = 2132018025;
            
            public const int Widget_Material3_Button_IconButton_Outlined = 2132018026;
            
            public const int Widget_Material3_Button_OutlinedButton = 2132018027;
            
            public const int Widget_Material3_Button_OutlinedButton_Icon = 2132018028;
            
            public const int Widget_Material3_Button_TextButton = 2132018029;
            
            public const int Widget_Material3_Button_TextButton_Dialog = 2132018030;
            
            public const int Widget_Material3_Button_TextButton_Dialog_Flush = 2132018031;
            
            public const int Widget_Material3_Button_TextButton_Dialog_Icon = 2132018032;
            
            public const int Widget_Material3_Button_TextButton_Icon = 2132018033;
            
            public const int Widget_Material3_Button_TextButton_Snackbar = 2132018034;
            
            public const int Widget_Material3_Button_TonalButton = 2132018035;
            
            public const int Widget_Material3_Button_TonalButton_Icon = 2132018036;
            
            public const int Widget_Material3_Button_UnelevatedButton = 2132018037;
            
            public const int Widget_Material3_CardView_Elevated = 2132018038;
            
            public const int Widget_Material3_CardView_Filled = 2132018039;
            
            public const int Widget_Material3_CardView_Outlined = 2132018040;
            
            public const int Widget_Material3_CheckedTextView = 2132018041;
            
            public const int Widget_Material3_ChipGroup = 2132018052;
            
            public const int Widget_Material3_Chip_Assist = 2132018042;
            
            public const int Widget_Material3_Chip_Assist_Elevated = 2132018043;
            
            public const int Widget_Material3_Chip_Filter = 2132018044;
            
            public const int Widget_Material3_Chip_Filter_Elevated = 2132018045;
            
            public const int Widget_Material3_Chip_Input = 2132018046;
            
            public const int Widget_Material3_Chip_Input_Elevated = 2132018047;
            
            public const int Widget_Material3_Chip_Input_Icon = 2132018048;
            
            public const int Widget_Material3_Chip_Input_Icon_Elevated = 2132018049;
            
            public const int Widget_Material3_Chip_Suggestion = 2132018050;
            
            public const int Widget_Material3_Chip_Suggestion_Elevated = 2132018051;
            
            public const int Widget_Material3_CircularProgressIndicator = 2132018053;
            
            public const int Widget_Material3_CircularProgressIndicator_ExtraSmall = 2132018054;
            
            public const int Widget_Material3_CircularProgressIndicator_Medium = 2132018055;
            
            public const int Widget_Material3_CircularProgressIndicator_Small = 2132018056;
            
            public const int Widget_Material3_CollapsingToolbar = 2132018057;
            
            public const int Widget_Material3_CollapsingToolbar_Large = 2132018058;
            
            public const int Widget_Material3_CollapsingToolbar_Medium = 2132018059;
            
            public const int Widget_Material3_CompoundButton_CheckBox = 2132018060;
            
            public const int Widget_Material3_CompoundButton_MaterialSwitch = 2132018061;
            
            public const int Widget_Material3_CompoundButton_RadioButton = 2132018062;
            
            public const int Widget_Material3_CompoundButton_Switch = 2132018063;
            
            public const int Widget_Material3_DrawerLayout = 2132018064;
            
            public const int Widget_Material3_ExtendedFloatingActionButton_Icon_Primary = 2132018065;
            
            public const int Widget_Material3_ExtendedFloatingActionButton_Icon_Secondary = 2132018066;
            
            public const int Widget_Material3_ExtendedFloatingActionButton_Icon_Surface = 2132018067;
            
            public const int Widget_Material3_ExtendedFloatingActionButton_Icon_Tertiary = 2132018068;
            
            public const int Widget_Material3_ExtendedFloatingActionButton_Primary = 2132018069;
            
            public const int Widget_Material3_ExtendedFloatingActionButton_Secondary = 2132018070;
            
            public const int Widget_Material3_ExtendedFloatingActionButton_Surface = 2132018071;
            
            public const int Widget_Material3_ExtendedFloatingActionButton_Tertiary = 2132018072;
            
            public const int Widget_Material3_FloatingActionButton_Large_Primary = 2132018073;
            
            public const int Widget_Material3_FloatingActionButton_Large_Secondary = 2132018074;
            
            public const int Widget_Material3_FloatingActionButton_Large_Surface = 2132018075;
            
            public const int Widget_Material3_FloatingActionButton_Large_Tertiary = 2132018076;
            
            public const int Widget_Material3_FloatingActionButton_Primary = 2132018077;
            
            public const int Widget_Material3_FloatingActionButton_Secondary = 2132018078;
            
            public const int Widget_Material3_FloatingActionButton_Small_Primary = 2132018079;
            
            public const int Widget_Material3_FloatingActionButton_Small_Secondary = 2132018080;
            
            public const int Widget_Material3_FloatingActionButton_Small_Surface = 2132018081;
            
            public const int Widget_Material3_FloatingActionButton_Small_Tertiary = 2132018082;
            
            public const int Widget_Material3_FloatingActionButton_Surface = 2132018083;
            
            public const int Widget_Material3_FloatingActionButton_Tertiary = 2132018084;
            
            public const int Widget_Material3_Light_ActionBar_Solid = 2132018085;
            
            public const int Widget_Material3_LinearProgressIndicator = 2132018086;
            
            public const int Widget_Material3_MaterialButtonToggleGroup = 2132018087;
            
            public const int Widget_Material3_MaterialCalendar = 2132018088;
            
            public const int Widget_Material3_MaterialCalendar_Day = 2132018089;
            
            public const int Widget_Material3_MaterialCalendar_DayOfWeekLabel = 2132018093;
            
            public const int Widget_Material3_MaterialCalendar_DayTextView = 2132018094;
            
            public const int Widget_Material3_MaterialCalendar_Day_Invalid = 2132018090;
            
            public const int Widget_Material3_MaterialCalendar_Day_Selected = 2132018091;
            
            public const int Widget_Material3_MaterialCalendar_Day_Today = 2132018092;
            
            public const int Widget_Material3_MaterialCalendar_Fullscreen = 2132018095;
            
            public const int Widget_Material3_MaterialCalendar_HeaderCancelButton = 2132018096;
            
            public const int Widget_Material3_MaterialCalendar_HeaderDivider = 2132018097;
            
            public const int Widget_Material3_MaterialCalendar_HeaderLayout = 2132018098;
            
            public const int Widget_Material3_MaterialCalendar_HeaderLayout_Fullscreen = 2132018099;
            
            public const int Widget_Material3_MaterialCalendar_HeaderSelection = 2132018100;
            
            public const int Widget_Material3_MaterialCalendar_HeaderSelection_Fullscreen = 2132018101;
            
            public const int Widget_Material3_MaterialCalendar_HeaderTitle = 2132018102;
            
            public const int Widget_Material3_MaterialCalendar_HeaderToggleButton = 2132018103;
            
            public const int Widget_Material3_MaterialCalendar_Item = 2132018104;
            
            public const int Widget_Material3_MaterialCalendar_MonthNavigationButton = 2132018105;
            
            public const int Widget_Material3_MaterialCalendar_MonthTextView = 2132018106;
            
            public const int Widget_Material3_MaterialCalendar_Year = 2132018107;
            
            public const int Widget_Material3_MaterialCalendar_YearNavigationButton = 2132018110;
            
            public const int Widget_Material3_MaterialCalendar_Year_Selected = 2132018108;
            
            public const int Widget_Material3_MaterialCalendar_Year_Today = 2132018109;
            
            public const int Widget_Material3_MaterialDivider = 2132018111;
            
            public const int Widget_Material3_MaterialDivider_Heavy = 2132018112;
            
            public const int Widget_Material3_MaterialTimePicker = 2132018113;
            
            public const int Widget_Material3_MaterialTimePicker_Button = 2132018114;
            
            public const int Widget_Material3_MaterialTimePicker_Clock = 2132018115;
            
            public const int Widget_Material3_MaterialTimePicker_Display = 2132018116;
            
            public const int Widget_Material3_MaterialTimePicker_Display_Divider = 2132018117;
            
            public const int Widget_Material3_MaterialTimePicker_Display_HelperText = 2132018118;
            
            public const int Widget_Material3_MaterialTimePicker_Display_TextInputEditText = 2132018119;
            
            public const int Widget_Material3_MaterialTimePicker_Display_TextInputLayout = 2132018120;
            
            public const int Widget_Material3_MaterialTimePicker_ImageButton = 2132018121;
            
            public const int Widget_Material3_NavigationRailView = 2132018122;
            
            public const int Widget_Material3_NavigationRailView_ActiveIndicator = 2132018123;
            
            public const int Widget_Material3_NavigationView = 2132018124;
            
            public const int Widget_Material3_PopupMenu = 2132018125;
            
            public const int Widget_Material3_PopupMenu_ContextMenu = 2132018126;
            
            public const int Widget_Material3_PopupMenu_ListPopupWindow = 2132018127;
            
            public const int Widget_Material3_PopupMenu_Overflow = 2132018128;
            
            public const int Widget_Material3_SearchBar = 2132018131;
            
            public const int Widget_Material3_SearchBar_Outlined = 2132018132;
            
            public const int Widget_Material3_SearchView = 2132018133;
            
            public const int Widget_Material3_SearchView_Prefix = 2132018134;
            
            public const int Widget_Material3_SearchView_Toolbar = 2132018135;
            
            public const int Widget_Material3_Search_ActionButton_Overflow = 2132018129;
            
            public const int Widget_Material3_Search_Toolbar_Button_Navigation = 2132018130;
            
            public const int Widget_Material3_SideSheet = 2132018136;
            
            public const int Widget_Material3_SideSheet_Detached = 2132018137;
            
            public const int Widget_Material3_SideSheet_Modal = 2132018138;
            
            public const int Widget_Material3_SideSheet_Modal_Detached = 2132018139;
            
            public const int Widget_Material3_Slider = 2132018140;
            
            public const int Widget_Material3_Slider_Label = 2132018141;
            
            public const int Widget_Material3_Snackbar = 2132018142;
            
            public const int Widget_Material3_Snackbar_FullWidth = 2132018143;
            
            public const int Widget_Material3_Snackbar_TextView = 2132018144;
            
            public const int Widget_Material3_TabLayout = 2132018145;
            
            public const int Widget_Material3_TabLayout_OnSurface = 2132018146;
            
            public const int Widget_Material3_TabLayout_Secondary = 2132018147;
            
            public const int Widget_Material3_TextInputEditText_FilledBox = 2132018148;
            
            public const int Widget_Material3_TextInputEditText_FilledBox_Dense = 2132018149;
            
            public const int Widget_Material3_TextInputEditText_OutlinedBox = 2132018150;
            
            public const int Widget_Material3_TextInputEditText_OutlinedBox_Dense = 2132018151;
            
            public const int Widget_Material3_TextInputLayout_FilledBox = 2132018152;
            
            public const int Widget_Material3_TextInputLayout_FilledBox_Dense = 2132018153;
            
            public const int Widget_Material3_TextInputLayout_FilledBox_Dense_ExposedDropdownMenu = 2132018154;
            
            public const int Widget_Material3_TextInputLayout_FilledBox_ExposedDropdownMenu = 2132018155;
            
            public const int Widget_Material3_TextInputLayout_OutlinedBox = 2132018156;
            
            public const int Widget_Material3_TextInputLayout_OutlinedBox_Dense = 2132018157;
            
            public const int Widget_Material3_TextInputLayout_OutlinedBox_Dense_ExposedDropdownMenu = 2132018158;
            
            public const int Widget_Material3_TextInputLayout_OutlinedBox_ExposedDropdownMenu = 2132018159;
            
            public const int Widget_Material3_Toolbar = 2132018160;
            
            public const int Widget_Material3_Toolbar_OnSurface = 2132018161;
            
            public const int Widget_Material3_Toolbar_Surface = 2132018162;
            
            public const int Widget_Material3_Tooltip = 2132018163;
            
            public const int Widget_MaterialComponents_ActionBar_Primary = 2132018164;
            
            public const int Widget_MaterialComponents_ActionBar_PrimarySurface = 2132018165;
            
            public const int Widget_MaterialComponents_ActionBar_Solid = 2132018166;
            
            public const int Widget_MaterialComponents_ActionBar_Surface = 2132018167;
            
            public const int Widget_MaterialComponents_ActionMode = 2132018168;
            
            public const int Widget_MaterialComponents_AppBarLayout_Primary = 2132018169;
            
            public const int Widget_MaterialComponents_AppBarLayout_PrimarySurface = 2132018170;
            
            public const int Widget_MaterialComponents_AppBarLayout_Surface = 2132018171;
            
            public const int Widget_MaterialComponents_AutoCompleteTextView_FilledBox = 2132018172;
            
            public const int Widget_MaterialComponents_AutoCompleteTextView_FilledBox_Dense = 2132018173;
            
            public const int Widget_MaterialComponents_AutoCompleteTextView_OutlinedBox = 2132018174;
            
            public const int Widget_MaterialComponents_AutoCompleteTextView_OutlinedBox_Dense = 2132018175;
            
            public const int Widget_MaterialComponents_Badge = 2132018176;
            
            public const int Widget_MaterialComponents_BottomAppBar = 2132018177;
            
            public const int Widget_MaterialComponents_BottomAppBar_Colored = 2132018178;
            
            public const int Widget_MaterialComponents_BottomAppBar_PrimarySurface = 2132018179;
            
            public const int Widget_MaterialComponents_BottomNavigationView = 2132018180;
            
            public const int Widget_MaterialComponents_BottomNavigationView_Colored = 2132018181;
            
            public const int Widget_MaterialComponents_BottomNavigationView_PrimarySurface = 2132018182;
            
            public const int Widget_MaterialComponents_BottomSheet = 2132018183;
            
            public const int Widget_MaterialComponents_BottomSheet_Modal = 2132018184;
            
            public const int Widget_MaterialComponents_Button = 2132018185;
            
            public const int Widget_MaterialComponents_Button_Icon = 2132018186;
            
            public const int Widget_MaterialComponents_Button_OutlinedButton = 2132018187;
            
            public const int Widget_MaterialComponents_Button_OutlinedButton_Icon = 2132018188;
            
            public const int Widget_MaterialComponents_Button_TextButton = 2132018189;
            
            public const int Widget_MaterialComponents_Button_TextButton_Dialog = 2132018190;
            
            public const int Widget_MaterialComponents_Button_TextButton_Dialog_Flush = 2132018191;
            
            public const int Widget_MaterialComponents_Button_TextButton_Dialog_Icon = 2132018192;
            
            public const int Widget_MaterialComponents_Button_TextButton_Icon = 2132018193;
            
            public const int Widget_MaterialComponents_Button_TextButton_Snackbar = 2132018194;
            
            public const int Widget_MaterialComponents_Button_UnelevatedButton = 2132018195;
            
            public const int Widget_MaterialComponents_Button_UnelevatedButton_Icon = 2132018196;
            
            public const int Widget_MaterialComponents_CardView = 2132018197;
            
            public const int Widget_MaterialComponents_CheckedTextView = 2132018198;
            
            public const int Widget_MaterialComponents_ChipGroup = 2132018203;
            
            public const int Widget_MaterialComponents_Chip_Action = 2132018199;
            
            public const int Widget_MaterialComponents_Chip_Choice = 2132018200;
            
            public const int Widget_MaterialComponents_Chip_Entry = 2132018201;
            
            public const int Widget_MaterialComponents_Chip_Filter = 2132018202;
            
            public const int Widget_MaterialComponents_CircularProgressIndicator = 2132018204;
            
            public const int Widget_MaterialComponents_CircularProgressIndicator_ExtraSmall = 2132018205;
            
            public const int Widget_MaterialComponents_CircularProgressIndicator_Medium = 2132018206;
            
            public const int Widget_MaterialComponents_CircularProgressIndicator_Small = 2132018207;
            
            public const int Widget_MaterialComponents_CollapsingToolbar = 2132018208;
            
            public const int Widget_MaterialComponents_CompoundButton_CheckBox = 2132018209;
            
            public const int Widget_MaterialComponents_CompoundButton_RadioButton = 2132018210;
            
            public const int Widget_MaterialComponents_CompoundButton_Switch = 2132018211;
            
            public const int Widget_MaterialComponents_ExtendedFloatingActionButton = 2132018212;
            
            public const int Widget_MaterialComponents_ExtendedFloatingActionButton_Icon = 2132018213;
            
            public const int Widget_MaterialComponents_FloatingActionButton = 2132018214;
            
            public const int Widget_MaterialComponents_Light_ActionBar_Solid = 2132018215;
            
            public const int Widget_MaterialComponents_LinearProgressIndicator = 2132018216;
            
            public const int Widget_MaterialComponents_MaterialButtonToggleGroup = 2132018217;
            
            public const int Widget_MaterialComponents_MaterialCalendar = 2132018218;
            
            public const int Widget_MaterialComponents_MaterialCalendar_Day = 2132018219;
            
            public const int Widget_MaterialComponents_MaterialCalendar_DayOfWeekLabel = 2132018223;
            
            public const int Widget_MaterialComponents_MaterialCalendar_DayTextView = 2132018224;
            
            public const int Widget_MaterialComponents_MaterialCalendar_Day_Invalid = 2132018220;
            
            public const int Widget_MaterialComponents_MaterialCalendar_Day_Selected = 2132018221;
            
            public const int Widget_MaterialComponents_MaterialCalendar_Day_Today = 2132018222;
            
            public const int Widget_MaterialComponents_MaterialCalendar_Fullscreen = 2132018225;
            
            public const int Widget_MaterialComponents_MaterialCalendar_HeaderCancelButton = 2132018226;
            
            public const int Widget_MaterialComponents_MaterialCalendar_HeaderConfirmButton = 2132018227;
            
            public const int Widget_MaterialComponents_MaterialCalendar_HeaderDivider = 2132018228;
            
            public const int Widget_MaterialComponents_MaterialCalendar_HeaderLayout = 2132018229;
            
            public const int Widget_MaterialComponents_MaterialCalendar_HeaderLayout_Fullscreen = 2132018230;
            
            public const int Widget_MaterialComponents_MaterialCalendar_HeaderSelection = 2132018231;
            
            public const int Widget_MaterialComponents_MaterialCalendar_HeaderSelection_Fullscreen = 2132018232;
            
            public const int Widget_MaterialComponents_MaterialCalendar_HeaderTitle = 2132018233;
            
            public const int Widget_MaterialComponents_MaterialCalendar_HeaderToggleButton = 2132018234;
            
            public const int Widget_MaterialComponents_MaterialCalendar_Item = 2132018235;
            
            public const int Widget_MaterialComponents_MaterialCalendar_MonthNavigationButton = 2132018236;
            
            public const int Widget_MaterialComponents_MaterialCalendar_MonthTextView = 2132018237;
            
            public const int Widget_MaterialComponents_MaterialCalendar_Year = 2132018238;
            
            public const int Widget_MaterialComponents_MaterialCalendar_YearNavigationButton = 2132018241;
            
            public const int Widget_MaterialComponents_MaterialCalendar_Year_Selected = 2132018239;
            
            public const int Widget_MaterialComponents_MaterialCalendar_Year_Today = 2132018240;
            
            public const int Widget_MaterialComponents_MaterialDivider = 2132018242;
            
            public const int Widget_MaterialComponents_NavigationRailView = 2132018243;
            
            public const int Widget_MaterialComponents_NavigationRailView_Colored = 2132018244;
            
            public const int Widget_MaterialComponents_NavigationRailView_Colored_Compact = 2132018245;
            
            public const int Widget_MaterialComponents_NavigationRailView_Compact = 2132018246;
            
            public const int Widget_MaterialComponents_NavigationRailView_PrimarySurface = 2132018247;
            
            public const int Widget_MaterialComponents_NavigationView = 2132018248;
            
            public const int Widget_MaterialComponents_PopupMenu = 2132018249;
            
            public const int Widget_MaterialComponents_PopupMenu_ContextMenu = 2132018250;
            
            public const int Widget_MaterialComponents_PopupMenu_ListPopupWindow = 2132018251;
            
            public const int Widget_MaterialComponents_PopupMenu_Overflow = 2132018252;
            
            public const int Widget_MaterialComponents_ProgressIndicator = 2132018253;
            
            public const int Widget_MaterialComponents_ShapeableImageView = 2132018254;
            
            public const int Widget_MaterialComponents_Slider = 2132018255;
            
            public const int Widget_MaterialComponents_Snackbar = 2132018256;
            
            public const int Widget_MaterialComponents_Snackbar_FullWidth = 2132018257;
            
            public const int Widget_MaterialComponents_Snackbar_TextView = 2132018258;
            
            public const int Widget_MaterialComponents_TabLayout = 2132018259;
            
            public const int Widget_MaterialComponents_TabLayout_Colored = 2132018260;
            
            public const int Widget_MaterialComponents_TabLayout_PrimarySurface = 2132018261;
            
            public const int Widget_MaterialComponents_TextInputEditText_FilledBox = 2132018262;
            
            public const int Widget_MaterialComponents_TextInputEditText_FilledBox_Dense = 2132018263;
            
            public const int Widget_MaterialComponents_TextInputEditText_OutlinedBox = 2132018264;
            
            public const int Widget_MaterialComponents_TextInputEditText_OutlinedBox_Dense = 2132018265;
            
            public const int Widget_MaterialComponents_TextInputLayout_FilledBox = 2132018266;
            
            public const int Widget_MaterialComponents_TextInputLayout_FilledBox_Dense = 2132018267;
            
            public const int Widget_MaterialComponents_TextInputLayout_FilledBox_Dense_ExposedDropdownMenu = 2132018268;
            
            public const int Widget_MaterialComponents_TextInputLayout_FilledBox_ExposedDropdownMenu = 2132018269;
            
            public const int Widget_MaterialComponents_TextInputLayout_OutlinedBox = 2132018270;
            
            public const int Widget_MaterialComponents_TextInputLayout_OutlinedBox_Dense = 2132018271;
            
            public const int Widget_MaterialComponents_TextInputLayout_OutlinedBox_Dense_ExposedDropdownMenu = 2132018272;
            
            public const int Widget_MaterialComponents_TextInputLayout_OutlinedBox_ExposedDropdownMenu = 2132018273;
            
            public const int Widget_MaterialComponents_TextView = 2132018274;
            
            public const int Widget_MaterialComponents_TimePicker = 2132018275;
            
            public const int Widget_MaterialComponents_TimePicker_Button = 2132018276;
            
            public const int Widget_MaterialComponents_TimePicker_Clock = 2132018277;
            
            public const int Widget_MaterialComponents_TimePicker_Display = 2132018278;
            
            public const int Widget_MaterialComponents_TimePicker_Display_Divider = 2132018279;
            
            public const int Widget_MaterialComponents_TimePicker_Display_HelperText = 2132018280;
            
            public const int Widget_MaterialComponents_TimePicker_Display_TextInputEditText = 2132018281;
            
            public const int Widget_MaterialComponents_TimePicker_Display_TextInputLayout = 2132018282;
            
            public const int Widget_MaterialComponents_TimePicker_ImageButton = 2132018283;
            
            public const int Widget_MaterialComponents_TimePicker_ImageButton_ShapeAppearance = 2132018284;
            
            public const int Widget_MaterialComponents_Toolbar = 2132018285;
            
            public const int Widget_MaterialComponents_Toolbar_Primary = 2132018286;
            
            public const int Widget_MaterialComponents_Toolbar_PrimarySurface = 2132018287;
            
            public const int Widget_MaterialComponents_Toolbar_Surface = 2132018288;
            
            public const int Widget_MaterialComponents_Tooltip = 2132018289;
            
            public const int Widget_Support_CoordinatorLayout = 2132018290;
        }
    }
}
#pragma warning restore 1591
