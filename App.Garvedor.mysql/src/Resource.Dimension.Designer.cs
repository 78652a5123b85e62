#pragma warning disable 1591

namespace App.Garvedor.mysql {
    
    
    public partial class Resource {
        public partial class Dimension
        {
            
            // aapt resource value: 0x7f070000
            public const int abc_action_bar_content_inset_material = 2131165184;
            
            // aapt resource value: 0x7f070001
            public const int abc_action_bar_content_inset_with_nav = 2131165185;
            
            // aapt resource value: 0x7f070002
            public const int abc_action_bar_default_height_material = 2131165186;
            
            // aapt resource value: 0x7f070003
            public const int abc_action_bar_default_padding_end_material = 2131165187;
            
            // aapt resource value: 0x7f070004
            public const int abc_action_bar_default_padding_start_material = 2131165188;
            
            // aapt resource value: 0x7f070005
            public const int abc_action_bar_elevation_material = 2131165189;
            
            // aapt resource value: 0x7f070006
            public const int abc_action_bar_icon_vertical_padding_material = 2131165190;
            
            // aapt resource value: 0x7f070007
            public const int abc_action_bar_overflow_padding_end_material = 2131165191;
            
            // aapt resource value: 0x7f070008
            public const int abc_action_bar_overflow_padding_start_material = 2131165192;
            
            // aapt resource value: 0x7f070009
            public const int abc_action_bar_stacked_max_height = 2131165193;
            
            // aapt resource value: 0x7f07000a
            public const int abc_action_bar_stacked_tab_max_width = 2131165194;
            
            // aapt resource value: 0x7f07000b
            public const int abc_action_bar_subtitle_bottom_margin_material = 2131165195;
            
            // aapt resource value: 0x7f07000c
            public const int abc_action_bar_subtitle_top_margin_material = 2131165196;
            
            // aapt resource value: 0x7f07000d
            public const int abc_action_button_min_height_material = 2131165197;
            
            // aapt resource value: 0x7f07000e
            public const int abc_action_button_min_width_material = 2131165198;
            
            // aapt resource value: 0x7f07000f
            public const int abc_action_button_min_width_overflow_material = 2131165199;
            
            // aapt resource value: 0x7f070010
            public const int abc_alert_dialog_button_bar_height = 2131165200;
            
            // aapt resource value: 0x7f070011
            public const int abc_alert_dialog_button_dimen = 2131165201;
            
            // aapt resource value: 0x7f070012
            public const int abc_button_inset_horizontal_material = 2131165202;
            
            // aapt resource value: 0x7f070013
            public const int abc_button_inset_vertical_material = 2131165203;
            
            // aapt resource value: 0x7f070014
            public const int abc_button_padding_horizontal_material = 2131165204;
            
            // aapt resource value: 0x7f070015
            public const int abc_button_padding_vertical_material = 2131165205;
            
            // aapt resource value: 0x7f070016
            public const int abc_cascading_menus_min_smallest_width = 2131165206;
            
            // aapt resource value: 0x7f070017
            public const int abc_config_prefDialogWidth = 2131165207;
            
            // aapt resource value: 0x7f070018
            public const int abc_control_corner_material = 2131165208;
            
            // aapt resource value: 0x7f070019
            public const int abc_control_inset_material = 2131165209;
            
            // aapt resource value: 0x7f07001a
            public const int abc_control_padding_material = 2131165210;
            
            // aapt resource value: 0x7f07001b
            public const int abc_dialog_corner_radius_material = 2131165211;
            
            // aapt resource value: 0x7f07001c
            public const int abc_dialog_fixed_height_major = 2131165212;
            
            // aapt resource value: 0x7f07001d
            public const int abc_dialog_fixed_height_minor = 2131165213;
            
            // aapt resource value: 0x7f07001e
            public const int abc_dialog_fixed_width_major = 2131165214;
            
            // aapt resource value: 0x7f07001f
            public const int abc_dialog_fixed_width_minor = 2131165215;
            
            // aapt resource value: 0x7f070020
            public const int abc_dialog_list_padding_bottom_no_buttons = 2131165216;
            
            // aapt resource value: 0x7f070021
            public const int abc_dialog_list_padding_top_no_title = 2131165217;
            
            // aapt resource value: 0x7f070022
            public const int abc_dialog_min_width_major = 2131165218;
            
            // aapt resource value: 0x7f070023
            public const int abc_dialog_min_width_minor = 2131165219;
            
            // aapt resource value: 0x7f070024
            public const int abc_dialog_padding_material = 2131165220;
            
            // aapt resource value: 0x7f070025
            public const int abc_dialog_padding_top_material = 2131165221;
            
            // aapt resource value: 0x7f070026
            public const int abc_dialog_title_divider_material = 2131165222;
            
            // aapt resource value: 0x7f070027
            public const int abc_disabled_alpha_material_dark = 2131165223;
            
            // aapt resource value: 0x7f070028
            public const int abc_disabled_alpha_material_light = 2131165224;
            
            // aapt resource value: 0x7f070029
            public const int abc_dropdownitem_icon_width = 2131165225;
            
            // aapt resource value: 0x7f07002a
            public const int abc_dropdownitem_text_padding_left = 2131165226;
            
            // aapt resource value: 0x7f07002b
            public const int abc_dropdownitem_text_padding_right = 2131165227;
            
            // aapt resource value: 0x7f07002c
            public const int abc_edit_text_inset_bottom_material = 2131165228;
            
            // aapt resource value: 0x7f07002d
            public const int abc_edit_text_inset_horizontal_material = 2131165229;
            
            // aapt resource value: 0x7f07002e
            public const int abc_edit_text_inset_top_material = 2131165230;
            
            // aapt resource value: 0x7f07002f
            public const int abc_floating_window_z = 2131165231;
            
            // aapt resource value: 0x7f070030
            public const int abc_list_item_height_large_material = 2131165232;
            
            // aapt resource value: 0x7f070031
            public const int abc_list_item_height_material = 2131165233;
            
            // aapt resource value: 0x7f070032
            public const int abc_list_item_height_small_material = 2131165234;
            
            // aapt resource value: 0x7f070033
            public const int abc_list_item_padding_horizontal_material = 2131165235;
            
            // aapt resource value: 0x7f070034
            public const int abc_panel_menu_list_width = 2131165236;
            
            // aapt resource value: 0x7f070035
            public const int abc_progress_bar_height_material = 2131165237;
            
            // aapt resource value: 0x7f070036
            public const int abc_search_view_preferred_height = 2131165238;
            
            // aapt resource value: 0x7f070037
            public const int abc_search_view_preferred_width = 2131165239;
            
            // aapt resource value: 0x7f070038
            public const int abc_seekbar_track_background_height_material = 2131165240;
            
            // aapt resource value: 0x7f070039
            public const int abc_seekbar_track_progress_height_material = 2131165241;
            
            // aapt resource value: 0x7f07003a
            public const int abc_select_dialog_padding_start_material = 2131165242;
            
            // aapt resource value: 0x7f07003b
            public const int abc_star_big = 2131165243;
            
            // aapt resource value: 0x7f07003c
            public const int abc_star_medium = 2131165244;
            
            // aapt resource value: 0x7f07003d
            public const int abc_star_small = 2131165245;
            
            // aapt resource value: 0x7f07003e
            public const int abc_switch_padding = 2131165246;
            
            // aapt resource value: 0x7f07003f
            public const int abc_text_size_body_1_material = 2131165247;
            
            // aapt resource value: 0x7f070040
            public const int abc_text_size_body_2_material = 2131165248;
            
            // aapt resource value: 0x7f070041
            public const int abc_text_size_button_material = 2131165249;
            
            // aapt resource value: 0x7f070042
            public const int abc_text_size_caption_material = 2131165250;
            
            // aapt resource value: 0x7f070043
            public const int abc_text_size_display_1_material = 2131165251;
            
            // aapt resource value: 0x7f070044
            public const int abc_text_size_display_2_material = 2131165252;
            
            // aapt resource value: 0x7f070045
            public const int abc_text_size_display_3_material = 2131165253;
            
            // aapt resource value: 0x7f070046
            public const int abc_text_size_display_4_material = 2131165254;
            
            // aapt resource value: 0x7f070047
            public const int abc_text_size_headline_material = 2131165255;
            
            // aapt resource value: 0x7f070048
            public const int abc_text_size_large_material = 2131165256;
            
            // aapt resource value: 0x7f070049
            public const int abc_text_size_medium_material = 2131165257;
            
            // aapt resource value: 0x7f07004a
            public const int abc_text_size_menu_header_material = 2131165258;
            
            // aapt resource value: 0x7f07004b
            public const int abc_text_size_menu_material = 2131165259;
            
            // aapt resource value: 0x7f07004c
            public const int abc_text_size_small_material = 2131165260;
            
            // aapt resource value: 0x7f07004d
            public const int abc_text_size_subhead_material = 2131165261;
            
            // aapt resource value: 0x7f07004e
            public const int abc_text_size_subtitle_material_toolbar = 2131165262;
            
            // aapt resource value: 0x7f07004f
            public const int abc_text_size_title_material = 2131165263;
            
            // aapt resource value: 0x7f070050
            public const int abc_text_size_title_material_toolbar = 2131165264;
            
            // aapt resource value: 0x7f070051
            public const int activity_horizontal_margin = 2131165265;
            
            // aapt resource value: 0x7f070052
            public const int activity_vertical_margin = 2131165266;
            
            // aapt resource value: 0x7f070053
            public const int alert_dialog_button_bar_padding_end = 2131165267;
            
            // aapt resource value: 0x7f070054
            public const int alert_dialog_button_bar_padding_start = 2131165268;
            
            // aapt resource value: 0x7f070055
            public const int alert_dialog_button_bar_padding_top = 2131165269;
            
            // aapt resource value: 0x7f070056
            public const int alert_dialog_button_panel_min_height = 2131165270;
            
            // aapt resource value: 0x7f070057
            public const int alert_dialog_icon_height = 2131165271;
            
            // aapt resource value: 0x7f070058
            public const int alert_dialog_icon_width = 2131165272;
            
            // aapt resource value: 0x7f070059
            public const int alert_dialog_padding_bottom = 2131165273;
            
            // aapt resource value: 0x7f07005a
            public const int alert_dialog_padding_end = 2131165274;
            
            // aapt resource value: 0x7f07005b
            public const int alert_dialog_padding_start = 2131165275;
            
            // aapt resource value: 0x7f07005c
            public const int alert_dialog_padding_top = 2131165276;
            
            // aapt resource value: 0x7f07005d
            public const int alert_dialog_scroll_view_padding_bottom = 2131165277;
            
            // aapt resource value: 0x7f07005e
            public const int alert_dialog_scroll_view_padding_end = 2131165278;
            
            // aapt resource value: 0x7f07005f
            public const int alert_dialog_scroll_view_padding_start = 2131165279;
            
            // aapt resource value: 0x7f070060
            public const int alert_dialog_scroll_view_padding_top = 2131165280;
            
            // aapt resource value: 0x7f070061
            public const int alert_dialog_title_divider_height = 2131165281;
            
            // aapt resource value: 0x7f070062
            public const int alert_dialog_title_padding_bottom = 2131165282;
            
            // aapt resource value: 0x7f070063
            public const int alert_dialog_title_padding_end = 2131165283;
            
            // aapt resource value: 0x7f070064
            public const int alert_dialog_title_padding_start = 2131165284;
            
            // aapt resource value: 0x7f070065
            public const int alert_dialog_title_padding_top = 2131165285;
            
            // aapt resource value: 0x7f070066
            public const int alert_dialog_top_panel_min_height = 2131165286;
            
            // aapt resource value: 0x7f070067
            public const int app_logo_height = 2131165287;
            
            // aapt resource value: 0x7f070068
            public const int app_logo_margin = 2131165288;
            
            // aapt resource value: 0x7f070069
            public const int app_logo_width = 2131165289;
            
            // aapt resource value: 0x7f07006a
            public const int appcompat_dialog_background_inset = 2131165290;
            
            // aapt resource value: 0x7f07006b
            public const int badge_drawable_padding = 2131165291;
            
            // aapt resource value: 0x7f07006c
            public const int badge_margin_bottom = 2131165292;
            
            // aapt resource value: 0x7f07006d
            public const int badge_margin_left = 2131165293;
            
            // aapt resource value: 0x7f07006e
            public const int badge_margin_right = 2131165294;
            
            // aapt resource value: 0x7f07006f
            public const int badge_margin_top = 2131165295;
            
            // aapt resource value: 0x7f070070
            public const int badge_min_height = 2131165296;
            
            // aapt resource value: 0x7f070071
            public const int badge_min_width = 2131165297;
            
            // aapt resource value: 0x7f070072
            public const int badge_padding_bottom = 2131165298;
            
            // aapt resource value: 0x7f070073
            public const int badge_padding_left = 2131165299;
            
            // aapt resource value: 0x7f070074
            public const int badge_padding_right = 2131165300;
            
            // aapt resource value: 0x7f070075
            public const int badge_padding_top = 2131165301;
            
            // aapt resource value: 0x7f070076
            public const int badge_radius_bottom = 2131165302;
            
            // aapt resource value: 0x7f070077
            public const int badge_radius_left = 2131165303;
            
            // aapt resource value: 0x7f070078
            public const int badge_radius_right = 2131165304;
            
            // aapt resource value: 0x7f070079
            public const int badge_radius_top = 2131165305;
            
            // aapt resource value: 0x7f07007a
            public const int badge_text_size = 2131165306;
            
            // aapt resource value: 0x7f07007b
            public const int browser_actions_context_menu_max_width = 2131165307;
            
            // aapt resource value: 0x7f07007c
            public const int browser_actions_context_menu_min_padding = 2131165308;
            
            // aapt resource value: 0x7f07007d
            public const int button_append_right_margin_left = 2131165309;
            
            // aapt resource value: 0x7f07007e
            public const int button_height = 2131165310;
            
            // aapt resource value: 0x7f07007f
            public const int button_margin_bottom = 2131165311;
            
            // aapt resource value: 0x7f070080
            public const int button_margin_left = 2131165312;
            
            // aapt resource value: 0x7f070081
            public const int button_margin_right = 2131165313;
            
            // aapt resource value: 0x7f070082
            public const int button_margin_top = 2131165314;
            
            // aapt resource value: 0x7f070083
            public const int button_md_width = 2131165315;
            
            // aapt resource value: 0x7f070084
            public const int button_min_height = 2131165316;
            
            // aapt resource value: 0x7f070085
            public const int button_min_width = 2131165317;
            
            // aapt resource value: 0x7f070086
            public const int button_padding_bottom = 2131165318;
            
            // aapt resource value: 0x7f070087
            public const int button_padding_left = 2131165319;
            
            // aapt resource value: 0x7f070088
            public const int button_padding_right = 2131165320;
            
            // aapt resource value: 0x7f070089
            public const int button_padding_top = 2131165321;
            
            // aapt resource value: 0x7f07008a
            public const int button_text_size = 2131165322;
            
            // aapt resource value: 0x7f07008b
            public const int cardview_compat_inset_shadow = 2131165323;
            
            // aapt resource value: 0x7f07008c
            public const int cardview_default_elevation = 2131165324;
            
            // aapt resource value: 0x7f07008d
            public const int cardview_default_radius = 2131165325;
            
            // aapt resource value: 0x7f07008e
            public const int chip_icon_height = 2131165326;
            
            // aapt resource value: 0x7f07008f
            public const int chip_icon_width = 2131165327;
            
            // aapt resource value: 0x7f070090
            public const int clock_face_margin_start = 2131165328;
            
            // aapt resource value: 0x7f070091
            public const int compat_button_inset_horizontal_material = 2131165329;
            
            // aapt resource value: 0x7f070092
            public const int compat_button_inset_vertical_material = 2131165330;
            
            // aapt resource value: 0x7f070093
            public const int compat_button_padding_horizontal_material = 2131165331;
            
            // aapt resource value: 0x7f070094
            public const int compat_button_padding_vertical_material = 2131165332;
            
            // aapt resource value: 0x7f070095
            public const int compat_control_corner_material = 2131165333;
            
            // aapt resource value: 0x7f070096
            public const int compat_notification_large_icon_max_height = 2131165334;
            
            // aapt resource value: 0x7f070097
            public const int compat_notification_large_icon_max_width = 2131165335;
            
            // aapt resource value: 0x7f070098
            public const int ddl_drawable_padding_right = 2131165336;
            
            // aapt resource value: 0x7f070099
            public const int def_drawer_elevation = 2131165337;
            
            // aapt resource value: 0x7f07009a
            public const int design_appbar_elevation = 2131165338;
            
            // aapt resource value: 0x7f07009b
            public const int design_bottom_navigation_active_item_max_width = 2131165339;
            
            // aapt resource value: 0x7f07009c
            public const int design_bottom_navigation_active_item_min_width = 2131165340;
            
            // aapt resource value: 0x7f07009d
            public const int design_bottom_navigation_active_text_size = 2131165341;
            
            // aapt resource value: 0x7f07009e
            public const int design_bottom_navigation_elevation = 2131165342;
            
            // aapt resource value: 0x7f07009f
            public const int design_bottom_navigation_height = 2131165343;
            
            // aapt resource value: 0x7f0700a0
            public const int design_bottom_navigation_icon_size = 2131165344;
            
            // aapt resource value: 0x7f0700a1
            public const int design_bottom_navigation_item_max_width = 2131165345;
            
            // aapt resource value: 0x7f0700a2
            public const int design_bottom_navigation_item_min_width = 2131165346;
            
            // aapt resource value: 0x7f0700a3
            public const int design_bottom_navigation_label_padding = 2131165347;
            
            // aapt resource value: 0x7f0700a4
            public const int design_bottom_navigation_margin = 2131165348;
            
            // aapt resource value: 0x7f0700a5
            public const int design_bottom_navigation_shadow_height = 2131165349;
            
            // aapt resource value: 0x7f0700a6
            public const int design_bottom_navigation_text_size = 2131165350;
            
            // aapt resource value: 0x7f0700a7
            public const int design_bottom_sheet_elevation = 2131165351;
            
            // aapt resource value: 0x7f0700a8
            public const int design_bottom_sheet_modal_elevation = 2131165352;
            
            // aapt resource value: 0x7f0700a9
            public const int design_bottom_sheet_peek_height_min = 2131165353;
            
            // aapt resource value: 0x7f0700aa
            public const int design_fab_border_width = 2131165354;
            
            // aapt resource value: 0x7f0700ab
            public const int design_fab_elevation = 2131165355;
            
            // aapt resource value: 0x7f0700ac
            public const int design_fab_image_size = 2131165356;
            
            // aapt resource value: 0x7f0700ad
            public const int design_fab_size_mini = 2131165357;
            
            // aapt resource value: 0x7f0700ae
            public const int design_fab_size_normal = 2131165358;
            
            // aapt resource value: 0x7f0700af
            public const int design_fab_translation_z_hovered_focused = 2131165359;
            
            // aapt resource value: 0x7f0700b0
            public const int design_fab_translation_z_pressed = 2131165360;
            
            // aapt resource value: 0x7f0700b1
            public const int design_navigation_elevation = 2131165361;
            
            // aapt resource value: 0x7f0700b2
            public const int design_navigation_icon_padding = 2131165362;
            
            // aapt resource value: 0x7f0700b3
            public const int design_navigation_icon_size = 2131165363;
            
            // aapt resource value: 0x7f0700b4
            public const int design_navigation_item_horizontal_padding = 2131165364;
            
            // aapt resource value: 0x7f0700b5
            public const int design_navigation_item_icon_padding = 2131165365;
            
            // aapt resource value: 0x7f0700b6
            public const int design_navigation_item_vertical_padding = 2131165366;
            
            // aapt resource value: 0x7f0700b7
            public const int design_navigation_max_width = 2131165367;
            
            // aapt resource value: 0x7f0700b8
            public const int design_navigation_padding_bottom = 2131165368;
            
            // aapt resource value: 0x7f0700b9
            public const int design_navigation_separator_vertical_padding = 2131165369;
            
            // aapt resource value: 0x7f0700ba
            public const int design_snackbar_action_inline_max_width = 2131165370;
            
            // aapt resource value: 0x7f0700bb
            public const int design_snackbar_action_text_color_alpha = 2131165371;
            
            // aapt resource value: 0x7f0700bc
            public const int design_snackbar_background_corner_radius = 2131165372;
            
            // aapt resource value: 0x7f0700bd
            public const int design_snackbar_elevation = 2131165373;
            
            // aapt resource value: 0x7f0700be
            public const int design_snackbar_extra_spacing_horizontal = 2131165374;
            
            // aapt resource value: 0x7f0700bf
            public const int design_snackbar_max_width = 2131165375;
            
            // aapt resource value: 0x7f0700c0
            public const int design_snackbar_min_width = 2131165376;
            
            // aapt resource value: 0x7f0700c1
            public const int design_snackbar_padding_horizontal = 2131165377;
            
            // aapt resource value: 0x7f0700c2
            public const int design_snackbar_padding_vertical = 2131165378;
            
            // aapt resource value: 0x7f0700c3
            public const int design_snackbar_padding_vertical_2lines = 2131165379;
            
            // aapt resource value: 0x7f0700c4
            public const int design_snackbar_text_size = 2131165380;
            
            // aapt resource value: 0x7f0700c5
            public const int design_tab_max_width = 2131165381;
            
            // aapt resource value: 0x7f0700c6
            public const int design_tab_scrollable_min_width = 2131165382;
            
            // aapt resource value: 0x7f0700c7
            public const int design_tab_text_size = 2131165383;
            
            // aapt resource value: 0x7f0700c8
            public const int design_tab_text_size_2line = 2131165384;
            
            // aapt resource value: 0x7f0700c9
            public const int design_textinput_caption_translate_y = 2131165385;
            
            // aapt resource value: 0x7f0700ca
            public const int disabled_alpha_material_dark = 2131165386;
            
            // aapt resource value: 0x7f0700cb
            public const int disabled_alpha_material_light = 2131165387;
            
            // aapt resource value: 0x7f0700cc
            public const int fab_margin = 2131165388;
            
            // aapt resource value: 0x7f0700cd
            public const int fab_max_image_size = 2131165389;
            
            // aapt resource value: 0x7f0700ce
            public const int fab_title_margin_bottom = 2131165390;
            
            // aapt resource value: 0x7f0700cf
            public const int fab_title_margin_left = 2131165391;
            
            // aapt resource value: 0x7f0700d0
            public const int fab_title_margin_right = 2131165392;
            
            // aapt resource value: 0x7f0700d1
            public const int fab_title_margin_top = 2131165393;
            
            // aapt resource value: 0x7f0700d2
            public const int fab_title_min_height = 2131165394;
            
            // aapt resource value: 0x7f0700d3
            public const int fab_title_min_width = 2131165395;
            
            // aapt resource value: 0x7f0700d4
            public const int fab_title_padding_bottom = 2131165396;
            
            // aapt resource value: 0x7f0700d5
            public const int fab_title_padding_left = 2131165397;
            
            // aapt resource value: 0x7f0700d6
            public const int fab_title_padding_right = 2131165398;
            
            // aapt resource value: 0x7f0700d7
            public const int fab_title_padding_top = 2131165399;
            
            // aapt resource value: 0x7f0700d8
            public const int fab_title_text_size = 2131165400;
            
            // aapt resource value: 0x7f0700d9
            public const int fastscroll_default_thickness = 2131165401;
            
            // aapt resource value: 0x7f0700da
            public const int fastscroll_margin = 2131165402;
            
            // aapt resource value: 0x7f0700db
            public const int fastscroll_minimum_range = 2131165403;
            
            // aapt resource value: 0x7f0700dc
            public const int fieldset_border_width = 2131165404;
            
            // aapt resource value: 0x7f0700dd
            public const int fieldset_borderless_margin_bottom = 2131165405;
            
            // aapt resource value: 0x7f0700de
            public const int fieldset_borderless_margin_left = 2131165406;
            
            // aapt resource value: 0x7f0700df
            public const int fieldset_borderless_margin_right = 2131165407;
            
            // aapt resource value: 0x7f0700e0
            public const int fieldset_borderless_margin_top = 2131165408;
            
            // aapt resource value: 0x7f0700e1
            public const int fieldset_borderless_padding_bottom = 2131165409;
            
            // aapt resource value: 0x7f0700e2
            public const int fieldset_borderless_padding_left = 2131165410;
            
            // aapt resource value: 0x7f0700e3
            public const int fieldset_borderless_padding_right = 2131165411;
            
            // aapt resource value: 0x7f0700e4
            public const int fieldset_borderless_padding_top = 2131165412;
            
            // aapt resource value: 0x7f0700e5
            public const int fieldset_label_margin_bottom = 2131165413;
            
            // aapt resource value: 0x7f0700e6
            public const int fieldset_label_margin_left = 2131165414;
            
            // aapt resource value: 0x7f0700e7
            public const int fieldset_label_margin_right = 2131165415;
            
            // aapt resource value: 0x7f0700e8
            public const int fieldset_label_margin_top = 2131165416;
            
            // aapt resource value: 0x7f0700e9
            public const int fieldset_label_min_height = 2131165417;
            
            // aapt resource value: 0x7f0700ea
            public const int fieldset_label_min_width = 2131165418;
            
            // aapt resource value: 0x7f0700eb
            public const int fieldset_label_padding_bottom = 2131165419;
            
            // aapt resource value: 0x7f0700ec
            public const int fieldset_label_padding_left = 2131165420;
            
            // aapt resource value: 0x7f0700ed
            public const int fieldset_label_padding_right = 2131165421;
            
            // aapt resource value: 0x7f0700ee
            public const int fieldset_label_padding_top = 2131165422;
            
            // aapt resource value: 0x7f0700ef
            public const int fieldset_label_text_size = 2131165423;
            
            // aapt resource value: 0x7f0700f0
            public const int fieldset_margin_bottom = 2131165424;
            
            // aapt resource value: 0x7f0700f1
            public const int fieldset_margin_left = 2131165425;
            
            // aapt resource value: 0x7f0700f2
            public const int fieldset_margin_right = 2131165426;
            
            // aapt resource value: 0x7f0700f3
            public const int fieldset_margin_top = 2131165427;
            
            // aapt resource value: 0x7f0700f4
            public const int fieldset_padding_bottom = 2131165428;
            
            // aapt resource value: 0x7f0700f5
            public const int fieldset_padding_left = 2131165429;
            
            // aapt resource value: 0x7f0700f6
            public const int fieldset_padding_right = 2131165430;
            
            // aapt resource value: 0x7f0700f7
            public const int fieldset_padding_top = 2131165431;
            
            // aapt resource value: 0x7f0700f8
            public const int fieldset_radius_bottom = 2131165432;
            
            // aapt resource value: 0x7f0700f9
            public const int fieldset_radius_left = 2131165433;
            
            // aapt resource value: 0x7f0700fa
            public const int fieldset_radius_right = 2131165434;
            
            // aapt resource value: 0x7f0700fb
            public const int fieldset_radius_top = 2131165435;
            
            // aapt resource value: 0x7f0700fc
            public const int form_control_border_width = 2131165436;
            
            // aapt resource value: 0x7f0700fd
            public const int form_control_drawable_padding = 2131165437;
            
            // aapt resource value: 0x7f0700fe
            public const int form_control_height = 2131165438;
            
            // aapt resource value: 0x7f0700ff
            public const int form_control_icon_height = 2131165439;
            
            // aapt resource value: 0x7f070100
            public const int form_control_icon_width = 2131165440;
            
            // aapt resource value: 0x7f070101
            public const int form_control_margin_bottom = 2131165441;
            
            // aapt resource value: 0x7f070102
            public const int form_control_margin_left = 2131165442;
            
            // aapt resource value: 0x7f070103
            public const int form_control_margin_right = 2131165443;
            
            // aapt resource value: 0x7f070104
            public const int form_control_margin_top = 2131165444;
            
            // aapt resource value: 0x7f070105
            public const int form_control_min_height = 2131165445;
            
            // aapt resource value: 0x7f070106
            public const int form_control_min_width = 2131165446;
            
            // aapt resource value: 0x7f070107
            public const int form_control_padding_bottom = 2131165447;
            
            // aapt resource value: 0x7f070108
            public const int form_control_padding_left = 2131165448;
            
            // aapt resource value: 0x7f070109
            public const int form_control_padding_right = 2131165449;
            
            // aapt resource value: 0x7f07010a
            public const int form_control_padding_top = 2131165450;
            
            // aapt resource value: 0x7f07010b
            public const int form_control_radius_bottom = 2131165451;
            
            // aapt resource value: 0x7f07010c
            public const int form_control_radius_left = 2131165452;
            
            // aapt resource value: 0x7f07010d
            public const int form_control_radius_right = 2131165453;
            
            // aapt resource value: 0x7f07010e
            public const int form_control_radius_top = 2131165454;
            
            // aapt resource value: 0x7f07010f
            public const int form_control_text_size = 2131165455;
            
            // aapt resource value: 0x7f070110
            public const int form_error_label_drawable_padding = 2131165456;
            
            // aapt resource value: 0x7f070111
            public const int form_error_label_margin_bottom = 2131165457;
            
            // aapt resource value: 0x7f070112
            public const int form_error_label_margin_left = 2131165458;
            
            // aapt resource value: 0x7f070113
            public const int form_error_label_margin_right = 2131165459;
            
            // aapt resource value: 0x7f070114
            public const int form_error_label_margin_top = 2131165460;
            
            // aapt resource value: 0x7f070115
            public const int form_error_label_min_height = 2131165461;
            
            // aapt resource value: 0x7f070116
            public const int form_error_label_min_width = 2131165462;
            
            // aapt resource value: 0x7f070117
            public const int form_error_label_padding_bottom = 2131165463;
            
            // aapt resource value: 0x7f070118
            public const int form_error_label_padding_left = 2131165464;
            
            // aapt resource value: 0x7f070119
            public const int form_error_label_padding_right = 2131165465;
            
            // aapt resource value: 0x7f07011a
            public const int form_error_label_padding_top = 2131165466;
            
            // aapt resource value: 0x7f07011b
            public const int form_error_label_text_size = 2131165467;
            
            // aapt resource value: 0x7f07011c
            public const int form_hr_height = 2131165468;
            
            // aapt resource value: 0x7f07011d
            public const int form_label_drawable_padding = 2131165469;
            
            // aapt resource value: 0x7f07011e
            public const int form_label_margin_bottom = 2131165470;
            
            // aapt resource value: 0x7f07011f
            public const int form_label_margin_left = 2131165471;
            
            // aapt resource value: 0x7f070120
            public const int form_label_margin_right = 2131165472;
            
            // aapt resource value: 0x7f070121
            public const int form_label_margin_top = 2131165473;
            
            // aapt resource value: 0x7f070122
            public const int form_label_min_height = 2131165474;
            
            // aapt resource value: 0x7f070123
            public const int form_label_min_width = 2131165475;
            
            // aapt resource value: 0x7f070124
            public const int form_label_padding_bottom = 2131165476;
            
            // aapt resource value: 0x7f070125
            public const int form_label_padding_left = 2131165477;
            
            // aapt resource value: 0x7f070126
            public const int form_label_padding_right = 2131165478;
            
            // aapt resource value: 0x7f070127
            public const int form_label_padding_top = 2131165479;
            
            // aapt resource value: 0x7f070128
            public const int form_label_text_size = 2131165480;
            
            // aapt resource value: 0x7f070129
            public const int form_padding_bottom_fab = 2131165481;
            
            // aapt resource value: 0x7f07012a
            public const int highlight_alpha_material_colored = 2131165482;
            
            // aapt resource value: 0x7f07012b
            public const int highlight_alpha_material_dark = 2131165483;
            
            // aapt resource value: 0x7f07012c
            public const int highlight_alpha_material_light = 2131165484;
            
            // aapt resource value: 0x7f07012d
            public const int hint_alpha_material_dark = 2131165485;
            
            // aapt resource value: 0x7f07012e
            public const int hint_alpha_material_light = 2131165486;
            
            // aapt resource value: 0x7f07012f
            public const int hint_pressed_alpha_material_dark = 2131165487;
            
            // aapt resource value: 0x7f070130
            public const int hint_pressed_alpha_material_light = 2131165488;
            
            // aapt resource value: 0x7f070131
            public const int image_preview_min_height = 2131165489;
            
            // aapt resource value: 0x7f070132
            public const int image_preview_min_width = 2131165490;
            
            // aapt resource value: 0x7f070133
            public const int input_append_right_margin_right = 2131165491;
            
            // aapt resource value: 0x7f070134
            public const int item_touch_helper_max_drag_scroll_per_frame = 2131165492;
            
            // aapt resource value: 0x7f070135
            public const int item_touch_helper_swipe_escape_max_velocity = 2131165493;
            
            // aapt resource value: 0x7f070136
            public const int item_touch_helper_swipe_escape_velocity = 2131165494;
            
            // aapt resource value: 0x7f070137
            public const int list_icon_md_height = 2131165495;
            
            // aapt resource value: 0x7f070138
            public const int list_icon_md_margin_bottom = 2131165496;
            
            // aapt resource value: 0x7f070139
            public const int list_icon_md_margin_end = 2131165497;
            
            // aapt resource value: 0x7f07013a
            public const int list_icon_md_margin_left = 2131165498;
            
            // aapt resource value: 0x7f07013b
            public const int list_icon_md_margin_right = 2131165499;
            
            // aapt resource value: 0x7f07013c
            public const int list_icon_md_margin_top = 2131165500;
            
            // aapt resource value: 0x7f07013d
            public const int list_icon_md_width = 2131165501;
            
            // aapt resource value: 0x7f07013e
            public const int list_icon_sm_height = 2131165502;
            
            // aapt resource value: 0x7f07013f
            public const int list_icon_sm_margin_bottom = 2131165503;
            
            // aapt resource value: 0x7f070140
            public const int list_icon_sm_margin_end = 2131165504;
            
            // aapt resource value: 0x7f070141
            public const int list_icon_sm_margin_left = 2131165505;
            
            // aapt resource value: 0x7f070142
            public const int list_icon_sm_margin_right = 2131165506;
            
            // aapt resource value: 0x7f070143
            public const int list_icon_sm_margin_top = 2131165507;
            
            // aapt resource value: 0x7f070144
            public const int list_icon_sm_width = 2131165508;
            
            // aapt resource value: 0x7f070145
            public const int list_item_card_corner_radius = 2131165509;
            
            // aapt resource value: 0x7f070146
            public const int list_item_card_elevation = 2131165510;
            
            // aapt resource value: 0x7f070147
            public const int list_item_card_margin_bottom = 2131165511;
            
            // aapt resource value: 0x7f070148
            public const int list_item_card_margin_left = 2131165512;
            
            // aapt resource value: 0x7f070149
            public const int list_item_card_margin_right = 2131165513;
            
            // aapt resource value: 0x7f07014a
            public const int list_item_card_margin_top = 2131165514;
            
            // aapt resource value: 0x7f07014b
            public const int list_item_card_min_height = 2131165515;
            
            // aapt resource value: 0x7f07014c
            public const int list_item_card_padding_bottom = 2131165516;
            
            // aapt resource value: 0x7f07014d
            public const int list_item_card_padding_left = 2131165517;
            
            // aapt resource value: 0x7f07014e
            public const int list_item_card_padding_right = 2131165518;
            
            // aapt resource value: 0x7f07014f
            public const int list_item_card_padding_top = 2131165519;
            
            // aapt resource value: 0x7f070150
            public const int list_item_label_height = 2131165520;
            
            // aapt resource value: 0x7f070151
            public const int list_item_label_margin_bottom = 2131165521;
            
            // aapt resource value: 0x7f070152
            public const int list_item_label_margin_left = 2131165522;
            
            // aapt resource value: 0x7f070153
            public const int list_item_label_margin_right = 2131165523;
            
            // aapt resource value: 0x7f070154
            public const int list_item_label_margin_top = 2131165524;
            
            // aapt resource value: 0x7f070155
            public const int list_item_label_padding_bottom = 2131165525;
            
            // aapt resource value: 0x7f070156
            public const int list_item_label_padding_left = 2131165526;
            
            // aapt resource value: 0x7f070157
            public const int list_item_label_padding_right = 2131165527;
            
            // aapt resource value: 0x7f070158
            public const int list_item_label_padding_top = 2131165528;
            
            // aapt resource value: 0x7f070159
            public const int list_item_label_text_size = 2131165529;
            
            // aapt resource value: 0x7f07015a
            public const int list_item_label_text_size_big = 2131165530;
            
            // aapt resource value: 0x7f07015b
            public const int list_item_label_text_size_small = 2131165531;
            
            // aapt resource value: 0x7f07015c
            public const int list_item_menu_button_border_width = 2131165532;
            
            // aapt resource value: 0x7f07015d
            public const int list_item_menu_button_height = 2131165533;
            
            // aapt resource value: 0x7f07015e
            public const int list_item_menu_button_margin_bottom = 2131165534;
            
            // aapt resource value: 0x7f07015f
            public const int list_item_menu_button_margin_end = 2131165535;
            
            // aapt resource value: 0x7f070160
            public const int list_item_menu_button_margin_left = 2131165536;
            
            // aapt resource value: 0x7f070161
            public const int list_item_menu_button_margin_right = 2131165537;
            
            // aapt resource value: 0x7f070162
            public const int list_item_menu_button_margin_top = 2131165538;
            
            // aapt resource value: 0x7f070163
            public const int list_item_menu_button_min_height = 2131165539;
            
            // aapt resource value: 0x7f070164
            public const int list_item_menu_button_min_width = 2131165540;
            
            // aapt resource value: 0x7f070165
            public const int list_item_menu_button_padding_bottom = 2131165541;
            
            // aapt resource value: 0x7f070166
            public const int list_item_menu_button_padding_left = 2131165542;
            
            // aapt resource value: 0x7f070167
            public const int list_item_menu_button_padding_right = 2131165543;
            
            // aapt resource value: 0x7f070168
            public const int list_item_menu_button_padding_top = 2131165544;
            
            // aapt resource value: 0x7f070169
            public const int list_item_menu_button_radius_bottom = 2131165545;
            
            // aapt resource value: 0x7f07016a
            public const int list_item_menu_button_radius_left = 2131165546;
            
            // aapt resource value: 0x7f07016b
            public const int list_item_menu_button_radius_right = 2131165547;
            
            // aapt resource value: 0x7f07016c
            public const int list_item_menu_button_radius_top = 2131165548;
            
            // aapt resource value: 0x7f07016d
            public const int list_item_menu_button_text_size = 2131165549;
            
            // aapt resource value: 0x7f07016e
            public const int list_item_menu_button_width = 2131165550;
            
            // aapt resource value: 0x7f07016f
            public const int list_item_min_height = 2131165551;
            
            // aapt resource value: 0x7f070170
            public const int list_item_padding_bottom = 2131165552;
            
            // aapt resource value: 0x7f070171
            public const int list_item_padding_left = 2131165553;
            
            // aapt resource value: 0x7f070172
            public const int list_item_padding_right = 2131165554;
            
            // aapt resource value: 0x7f070173
            public const int list_item_padding_top = 2131165555;
            
            // aapt resource value: 0x7f070174
            public const int list_pagination_page_selector_min_width = 2131165556;
            
            // aapt resource value: 0x7f070175
            public const int list_view_footer_height = 2131165557;
            
            // aapt resource value: 0x7f070176
            public const int list_view_margin_top = 2131165558;
            
            // aapt resource value: 0x7f070177
            public const int m3_alert_dialog_action_bottom_padding = 2131165559;
            
            // aapt resource value: 0x7f070178
            public const int m3_alert_dialog_action_top_padding = 2131165560;
            
            // aapt resource value: 0x7f070179
            public const int m3_alert_dialog_corner_size = 2131165561;
            
            // aapt resource value: 0x7f07017a
            public const int m3_alert_dialog_elevation = 2131165562;
            
            // aapt resource value: 0x7f07017b
            public const int m3_alert_dialog_icon_margin = 2131165563;
            
            // aapt resource value: 0x7f07017c
            public const int m3_alert_dialog_icon_size = 2131165564;
            
            // aapt resource value: 0x7f07017d
            public const int m3_alert_dialog_title_bottom_margin = 2131165565;
            
            // aapt resource value: 0x7f07017e
            public const int m3_appbar_expanded_title_margin_bottom = 2131165566;
            
            // aapt resource value: 0x7f07017f
            public const int m3_appbar_expanded_title_margin_horizontal = 2131165567;
            
            // aapt resource value: 0x7f070180
            public const int m3_appbar_scrim_height_trigger = 2131165568;
            
            // aapt resource value: 0x7f070181
            public const int m3_appbar_scrim_height_trigger_large = 2131165569;
            
            // aapt resource value: 0x7f070182
            public const int m3_appbar_scrim_height_trigger_medium = 2131165570;
            
            // aapt resource value: 0x7f070183
            public const int m3_appbar_size_compact = 2131165571;
            
            // aapt resource value: 0x7f070184
            public const int m3_appbar_size_large = 2131165572;
            
            // aapt resource value: 0x7f070185
            public const int m3_appbar_size_medium = 2131165573;
            
            // aapt resource value: 0x7f070186
            public const int m3_badge_horizontal_offset = 2131165574;
            
            // aapt resource value: 0x7f070187
            public const int m3_badge_offset = 2131165575;
            
            // aapt resource value: 0x7f070188
            public const int m3_badge_size = 2131165576;
            
            // aapt resource value: 0x7f070189
            public const int m3_badge_vertical_offset = 2131165577;
            
            // aapt resource value: 0x7f07018a
            public const int m3_badge_with_text_horizontal_offset = 2131165578;
            
            // aapt resource value: 0x7f07018b
            public const int m3_badge_with_text_offset = 2131165579;
            
            // aapt resource value: 0x7f07018c
            public const int m3_badge_with_text_size = 2131165580;
            
            // aapt resource value: 0x7f07018d
            public const int m3_badge_with_text_vertical_offset = 2131165581;
            
            // aapt resource value: 0x7f07018e
            public const int m3_bottom_nav_item_active_indicator_height = 2131165582;
            
            // aapt resource value: 0x7f07018f
            public const int m3_bottom_nav_item_active_indicator_margin_horizontal = 2131165583;
            
            // aapt resource value: 0x7f070190
            public const int m3_bottom_nav_item_active_indicator_width = 2131165584;
            
            // aapt resource value: 0x7f070191
            public const int m3_bottom_nav_item_padding_bottom = 2131165585;
            
            // aapt resource value: 0x7f070192
            public const int m3_bottom_nav_item_padding_top = 2131165586;
            
            // aapt resource value: 0x7f070193
            public const int m3_bottom_nav_min_height = 2131165587;
            
            // aapt resource value: 0x7f070194
            public const int m3_bottom_sheet_drag_handle_bottom_padding = 2131165588;
            
            // aapt resource value: 0x7f070195
            public const int m3_bottom_sheet_elevation = 2131165589;
            
            // aapt resource value: 0x7f070196
            public const int m3_bottom_sheet_modal_elevation = 2131165590;
            
            // aapt resource value: 0x7f070197
            public const int m3_bottomappbar_fab_cradle_margin = 2131165591;
            
            // aapt resource value: 0x7f070198
            public const int m3_bottomappbar_fab_cradle_rounded_corner_radius = 2131165592;
            
            // aapt resource value: 0x7f070199
            public const int m3_bottomappbar_fab_cradle_vertical_offset = 2131165593;
            
            // aapt resource value: 0x7f07019a
            public const int m3_bottomappbar_fab_end_margin = 2131165594;
            
            // aapt resource value: 0x7f07019b
            public const int m3_bottomappbar_height = 2131165595;
            
            // aapt resource value: 0x7f07019c
            public const int m3_bottomappbar_horizontal_padding = 2131165596;
            
            // aapt resource value: 0x7f07019d
            public const int m3_btn_dialog_btn_min_width = 2131165597;
            
            // aapt resource value: 0x7f07019e
            public const int m3_btn_dialog_btn_spacing = 2131165598;
            
            // aapt resource value: 0x7f07019f
            public const int m3_btn_disabled_elevation = 2131165599;
            
            // aapt resource value: 0x7f0701a0
            public const int m3_btn_disabled_translation_z = 2131165600;
            
            // aapt resource value: 0x7f0701a1
            public const int m3_btn_elevated_btn_elevation = 2131165601;
            
            // aapt resource value: 0x7f0701a2
            public const int m3_btn_elevation = 2131165602;
            
            // aapt resource value: 0x7f0701a3
            public const int m3_btn_icon_btn_padding_left = 2131165603;
            
            // aapt resource value: 0x7f0701a4
            public const int m3_btn_icon_btn_padding_right = 2131165604;
            
            // aapt resource value: 0x7f0701a5
            public const int m3_btn_icon_only_default_padding = 2131165605;
            
            // aapt resource value: 0x7f0701a6
            public const int m3_btn_icon_only_default_size = 2131165606;
            
            // aapt resource value: 0x7f0701a7
            public const int m3_btn_icon_only_icon_padding = 2131165607;
            
            // aapt resource value: 0x7f0701a8
            public const int m3_btn_icon_only_min_width = 2131165608;
            
            // aapt resource value: 0x7f0701a9
            public const int m3_btn_inset = 2131165609;
            
            // aapt resource value: 0x7f0701aa
            public const int m3_btn_max_width = 2131165610;
            
            // aapt resource value: 0x7f0701ab
            public const int m3_btn_padding_bottom = 2131165611;
            
            // aapt resource value: 0x7f0701ac
            public const int m3_btn_padding_left = 2131165612;
            
            // aapt resource value: 0x7f0701ad
            public const int m3_btn_padding_right = 2131165613;
            
            // aapt resource value: 0x7f0701ae
            public const int m3_btn_padding_top = 2131165614;
            
            // aapt resource value: 0x7f0701af
            public const int m3_btn_stroke_size = 2131165615;
            
            // aapt resource value: 0x7f0701b0
            public const int m3_btn_text_btn_icon_padding_left = 2131165616;
            
            // aapt resource value: 0x7f0701b1
            public const int m3_btn_text_btn_icon_padding_right = 2131165617;
            
            // aapt resource value: 0x7f0701b2
            public const int m3_btn_text_btn_padding_left = 2131165618;
            
            // aapt resource value: 0x7f0701b3
            public const int m3_btn_text_btn_padding_right = 2131165619;
            
            // aapt resource value: 0x7f0701b4
            public const int m3_btn_translation_z_base = 2131165620;
            
            // aapt resource value: 0x7f0701b5
            public const int m3_btn_translation_z_hovered = 2131165621;
            
            // aapt resource value: 0x7f0701b6
            public const int m3_card_disabled_z = 2131165622;
            
            // aapt resource value: 0x7f0701b7
            public const int m3_card_dragged_z = 2131165623;
            
            // aapt resource value: 0x7f0701b8
            public const int m3_card_elevated_disabled_z = 2131165624;
            
            // aapt resource value: 0x7f0701b9
            public const int m3_card_elevated_dragged_z = 2131165625;
            
            // aapt resource value: 0x7f0701ba
            public const int m3_card_elevated_elevation = 2131165626;
            
            // aapt resource value: 0x7f0701bb
            public const int m3_card_elevated_hovered_z = 2131165627;
            
            // aapt resource value: 0x7f0701bc
            public const int m3_card_elevation = 2131165628;
            
            // aapt resource value: 0x7f0701bd
            public const int m3_card_hovered_z = 2131165629;
            
            // aapt resource value: 0x7f0701be
            public const int m3_card_stroke_width = 2131165630;
            
            // aapt resource value: 0x7f0701bf
            public const int m3_carousel_debug_keyline_width = 2131165631;
            
            // aapt resource value: 0x7f0701c0
            public const int m3_carousel_extra_small_item_size = 2131165632;
            
            // aapt resource value: 0x7f0701c1
            public const int m3_carousel_gone_size = 2131165633;
            
            // aapt resource value: 0x7f0701c2
            public const int m3_carousel_small_item_default_corner_size = 2131165634;
            
            // aapt resource value: 0x7f0701c3
            public const int m3_carousel_small_item_size_max = 2131165635;
            
            // aapt resource value: 0x7f0701c4
            public const int m3_carousel_small_item_size_min = 2131165636;
            
            // aapt resource value: 0x7f0701c5
            public const int m3_chip_checked_hovered_translation_z = 2131165637;
            
            // aapt resource value: 0x7f0701c6
            public const int m3_chip_corner_size = 2131165638;
            
            // aapt resource value: 0x7f0701c7
            public const int m3_chip_disabled_translation_z = 2131165639;
            
            // aapt resource value: 0x7f0701c8
            public const int m3_chip_dragged_translation_z = 2131165640;
            
            // aapt resource value: 0x7f0701c9
            public const int m3_chip_elevated_elevation = 2131165641;
            
            // aapt resource value: 0x7f0701ca
            public const int m3_chip_hovered_translation_z = 2131165642;
            
            // aapt resource value: 0x7f0701cb
            public const int m3_chip_icon_size = 2131165643;
            
            // aapt resource value: 0x7f0701cc
            public const int m3_comp_assist_chip_container_height = 2131165644;
            
            // aapt resource value: 0x7f0701cd
            public const int m3_comp_assist_chip_elevated_container_elevation = 2131165645;
            
            // aapt resource value: 0x7f0701ce
            public const int m3_comp_assist_chip_flat_container_elevation = 2131165646;
            
            // aapt resource value: 0x7f0701cf
            public const int m3_comp_assist_chip_flat_outline_width = 2131165647;
            
            // aapt resource value: 0x7f0701d0
            public const int m3_comp_assist_chip_with_icon_icon_size = 2131165648;
            
            // aapt resource value: 0x7f0701d1
            public const int m3_comp_badge_large_size = 2131165649;
            
            // aapt resource value: 0x7f0701d2
            public const int m3_comp_badge_size = 2131165650;
            
            // aapt resource value: 0x7f0701d3
            public const int m3_comp_bottom_app_bar_container_elevation = 2131165651;
            
            // aapt resource value: 0x7f0701d4
            public const int m3_comp_bottom_app_bar_container_height = 2131165652;
            
            // aapt resource value: 0x7f0701d5
            public const int m3_comp_checkbox_selected_disabled_container_opacity = 2131165653;
            
            // aapt resource value: 0x7f0701d6
            public const int m3_comp_circular_progress_indicator_active_indicator_width = 2131165654;
            
            // aapt resource value: 0x7f0701d7
            public const int m3_comp_divider_thickness = 2131165655;
            
            // aapt resource value: 0x7f0701d8
            public const int m3_comp_elevated_button_container_elevation = 2131165656;
            
            // aapt resource value: 0x7f0701d9
            public const int m3_comp_elevated_button_disabled_container_elevation = 2131165657;
            
            // aapt resource value: 0x7f0701da
            public const int m3_comp_elevated_card_container_elevation = 2131165658;
            
            // aapt resource value: 0x7f0701db
            public const int m3_comp_elevated_card_icon_size = 2131165659;
            
            // aapt resource value: 0x7f0701dc
            public const int m3_comp_extended_fab_primary_container_elevation = 2131165660;
            
            // aapt resource value: 0x7f0701dd
            public const int m3_comp_extended_fab_primary_container_height = 2131165661;
            
            // aapt resource value: 0x7f0701de
            public const int m3_comp_extended_fab_primary_focus_container_elevation = 2131165662;
            
            // aapt resource value: 0x7f0701df
            public const int m3_comp_extended_fab_primary_focus_state_layer_opacity = 2131165663;
            
            // aapt resource value: 0x7f0701e0
            public const int m3_comp_extended_fab_primary_hover_container_elevation = 2131165664;
            
            // aapt resource value: 0x7f0701e1
            public const int m3_comp_extended_fab_primary_hover_state_layer_opacity = 2131165665;
            
            // aapt resource value: 0x7f0701e2
            public const int m3_comp_extended_fab_primary_icon_size = 2131165666;
            
            // aapt resource value: 0x7f0701e3
            public const int m3_comp_extended_fab_primary_pressed_container_elevation = 2131165667;
            
            // aapt resource value: 0x7f0701e4
            public const int m3_comp_extended_fab_primary_pressed_state_layer_opacity = 2131165668;
            
            // aapt resource value: 0x7f0701e5
            public const int m3_comp_fab_primary_container_elevation = 2131165669;
            
            // aapt resource value: 0x7f0701e6
            public const int m3_comp_fab_primary_container_height = 2131165670;
            
            // aapt resource value: 0x7f0701e7
            public const int m3_comp_fab_primary_focus_state_layer_opacity = 2131165671;
            
            // aapt resource value: 0x7f0701e8
            public const int m3_comp_fab_primary_hover_container_elevation = 2131165672;
            
            // aapt resource value: 0x7f0701e9
            public const int m3_comp_fab_primary_hover_state_layer_opacity = 2131165673;
            
            // aapt resource value: 0x7f0701ea
            public const int m3_comp_fab_primary_icon_size = 2131165674;
            
            // aapt resource value: 0x7f0701eb
            public const int m3_comp_fab_primary_large_container_height = 2131165675;
            
            // aapt resource value: 0x7f0701ec
            public const int m3_comp_fab_primary_large_icon_size = 2131165676;
            
            // aapt resource value: 0x7f0701ed
            public const int m3_comp_fab_primary_pressed_container_elevation = 2131165677;
            
            // aapt resource value: 0x7f0701ee
            public const int m3_comp_fab_primary_pressed_state_layer_opacity = 2131165678;
            
            // aapt resource value: 0x7f0701ef
            public const int m3_comp_fab_primary_small_container_height = 2131165679;
            
            // aapt resource value: 0x7f0701f0
            public const int m3_comp_fab_primary_small_icon_size = 2131165680;
            
            // aapt resource value: 0x7f0701f1
            public const int m3_comp_filled_autocomplete_menu_container_elevation = 2131165681;
            
            // aapt resource value: 0x7f0701f2
            public const int m3_comp_filled_button_container_elevation = 2131165682;
            
            // aapt resource value: 0x7f0701f3
            public const int m3_comp_filled_button_with_icon_icon_size = 2131165683;
            
            // aapt resource value: 0x7f0701f4
            public const int m3_comp_filled_card_container_elevation = 2131165684;
            
            // aapt resource value: 0x7f0701f5
            public const int m3_comp_filled_card_dragged_state_layer_opacity = 2131165685;
            
            // aapt resource value: 0x7f0701f6
            public const int m3_comp_filled_card_focus_state_layer_opacity = 2131165686;
            
            // aapt resource value: 0x7f0701f7
            public const int m3_comp_filled_card_hover_state_layer_opacity = 2131165687;
            
            // aapt resource value: 0x7f0701f8
            public const int m3_comp_filled_card_icon_size = 2131165688;
            
            // aapt resource value: 0x7f0701f9
            public const int m3_comp_filled_card_pressed_state_layer_opacity = 2131165689;
            
            // aapt resource value: 0x7f0701fa
            public const int m3_comp_filled_text_field_disabled_active_indicator_opacity = 2131165690;
            
            // aapt resource value: 0x7f0701fb
            public const int m3_comp_filter_chip_container_height = 2131165691;
            
            // aapt resource value: 0x7f0701fc
            public const int m3_comp_filter_chip_elevated_container_elevation = 2131165692;
            
            // aapt resource value: 0x7f0701fd
            public const int m3_comp_filter_chip_flat_container_elevation = 2131165693;
            
            // aapt resource value: 0x7f0701fe
            public const int m3_comp_filter_chip_flat_unselected_outline_width = 2131165694;
            
            // aapt resource value: 0x7f0701ff
            public const int m3_comp_filter_chip_with_icon_icon_size = 2131165695;
            
            // aapt resource value: 0x7f070200
            public const int m3_comp_input_chip_container_elevation = 2131165696;
            
            // aapt resource value: 0x7f070201
            public const int m3_comp_input_chip_container_height = 2131165697;
            
            // aapt resource value: 0x7f070202
            public const int m3_comp_input_chip_unselected_outline_width = 2131165698;
            
            // aapt resource value: 0x7f070203
            public const int m3_comp_input_chip_with_avatar_avatar_size = 2131165699;
            
            // aapt resource value: 0x7f070204
            public const int m3_comp_input_chip_with_leading_icon_leading_icon_size = 2131165700;
            
            // aapt resource value: 0x7f070205
            public const int m3_comp_linear_progress_indicator_active_indicator_height = 2131165701;
            
            // aapt resource value: 0x7f070206
            public const int m3_comp_menu_container_elevation = 2131165702;
            
            // aapt resource value: 0x7f070207
            public const int m3_comp_navigation_bar_active_indicator_height = 2131165703;
            
            // aapt resource value: 0x7f070208
            public const int m3_comp_navigation_bar_active_indicator_width = 2131165704;
            
            // aapt resource value: 0x7f070209
            public const int m3_comp_navigation_bar_container_elevation = 2131165705;
            
            // aapt resource value: 0x7f07020a
            public const int m3_comp_navigation_bar_container_height = 2131165706;
            
            // aapt resource value: 0x7f07020b
            public const int m3_comp_navigation_bar_focus_state_layer_opacity = 2131165707;
            
            // aapt resource value: 0x7f07020c
            public const int m3_comp_navigation_bar_hover_state_layer_opacity = 2131165708;
            
            // aapt resource value: 0x7f07020d
            public const int m3_comp_navigation_bar_icon_size = 2131165709;
            
            // aapt resource value: 0x7f07020e
            public const int m3_comp_navigation_bar_pressed_state_layer_opacity = 2131165710;
            
            // aapt resource value: 0x7f07020f
            public const int m3_comp_navigation_drawer_container_width = 2131165711;
            
            // aapt resource value: 0x7f070210
            public const int m3_comp_navigation_drawer_focus_state_layer_opacity = 2131165712;
            
            // aapt resource value: 0x7f070211
            public const int m3_comp_navigation_drawer_hover_state_layer_opacity = 2131165713;
            
            // aapt resource value: 0x7f070212
            public const int m3_comp_navigation_drawer_icon_size = 2131165714;
            
            // aapt resource value: 0x7f070213
            public const int m3_comp_navigation_drawer_modal_container_elevation = 2131165715;
            
            // aapt resource value: 0x7f070214
            public const int m3_comp_navigation_drawer_pressed_state_layer_opacity = 2131165716;
            
            // aapt resource value: 0x7f070215
            public const int m3_comp_navigation_drawer_standard_container_elevation = 2131165717;
            
            // aapt resource value: 0x7f070216
            public const int m3_comp_navigation_rail_active_indicator_height = 2131165718;
            
            // aapt resource value: 0x7f070217
            public const int m3_comp_navigation_rail_active_indicator_width = 2131165719;
            
            // aapt resource value: 0x7f070218
            public const int m3_comp_navigation_rail_container_elevation = 2131165720;
            
            // aapt resource value: 0x7f070219
            public const int m3_comp_navigation_rail_container_width = 2131165721;
            
            // aapt resource value: 0x7f07021a
            public const int m3_comp_navigation_rail_icon_size = 2131165722;
            
            // aapt resource value: 0x7f07021b
            public const int m3_comp_outlined_autocomplete_menu_container_elevation = 2131165723;
            
            // aapt resource value: 0x7f07021c
            public const int m3_comp_outlined_button_disabled_outline_opacity = 2131165724;
            
            // aapt resource value: 0x7f07021d
            public const int m3_comp_outlined_button_outline_width = 2131165725;
            
            // aapt resource value: 0x7f07021e
            public const int m3_comp_outlined_card_container_elevation = 2131165726;
            
            // aapt resource value: 0x7f07021f
            public const int m3_comp_outlined_card_disabled_outline_opacity = 2131165727;
            
            // aapt resource value: 0x7f070220
            public const int m3_comp_outlined_card_icon_size = 2131165728;
            
            // aapt resource value: 0x7f070221
            public const int m3_comp_outlined_card_outline_width = 2131165729;
            
            // aapt resource value: 0x7f070222
            public const int m3_comp_outlined_icon_button_unselected_outline_width = 2131165730;
            
            // aapt resource value: 0x7f070223
            public const int m3_comp_outlined_text_field_disabled_input_text_opacity = 2131165731;
            
            // aapt resource value: 0x7f070224
            public const int m3_comp_outlined_text_field_disabled_label_text_opacity = 2131165732;
            
            // aapt resource value: 0x7f070225
            public const int m3_comp_outlined_text_field_disabled_supporting_text_opacity = 2131165733;
            
            // aapt resource value: 0x7f070226
            public const int m3_comp_outlined_text_field_focus_outline_width = 2131165734;
            
            // aapt resource value: 0x7f070227
            public const int m3_comp_outlined_text_field_outline_width = 2131165735;
            
            // aapt resource value: 0x7f070228
            public const int m3_comp_primary_navigation_tab_active_focus_state_layer_opacity = 2131165736;
            
            // aapt resource value: 0x7f070229
            public const int m3_comp_primary_navigation_tab_active_hover_state_layer_opacity = 2131165737;
            
            // aapt resource value: 0x7f07022a
            public const int m3_comp_primary_navigation_tab_active_indicator_height = 2131165738;
            
            // aapt resource value: 0x7f07022b
            public const int m3_comp_primary_navigation_tab_active_pressed_state_layer_opacity = 2131165739;
            
            // aapt resource value: 0x7f07022c
            public const int m3_comp_primary_navigation_tab_divider_height = 2131165740;
            
            // aapt resource value: 0x7f07022d
            public const int m3_comp_primary_navigation_tab_inactive_focus_state_layer_opacity = 2131165741;
            
            // aapt resource value: 0x7f07022e
            public const int m3_comp_primary_navigation_tab_inactive_hover_state_layer_opacity = 2131165742;
            
            // aapt resource value: 0x7f07022f
            public const int m3_comp_primary_navigation_tab_inactive_pressed_state_layer_opacity = 2131165743;
            
            // aapt resource value: 0x7f070230
            public const int m3_comp_primary_navigation_tab_with_icon_icon_size = 2131165744;
            
            // aapt resource value: 0x7f070231
            public const int m3_comp_radio_button_disabled_selected_icon_opacity = 2131165745;
            
            // aapt resource value: 0x7f070232
            public const int m3_comp_radio_button_disabled_unselected_icon_opacity = 2131165746;
            
            // aapt resource value: 0x7f070233
            public const int m3_comp_radio_button_selected_focus_state_layer_opacity = 2131165747;
            
            // aapt resource value: 0x7f070234
            public const int m3_comp_radio_button_selected_hover_state_layer_opacity = 2131165748;
            
            // aapt resource value: 0x7f070235
            public const int m3_comp_radio_button_selected_pressed_state_layer_opacity = 2131165749;
            
            // aapt resource value: 0x7f070236
            public const int m3_comp_radio_button_unselected_focus_state_layer_opacity = 2131165750;
            
            // aapt resource value: 0x7f070237
            public const int m3_comp_radio_button_unselected_hover_state_layer_opacity = 2131165751;
            
            // aapt resource value: 0x7f070238
            public const int m3_comp_radio_button_unselected_pressed_state_layer_opacity = 2131165752;
            
            // aapt resource value: 0x7f070239
            public const int m3_comp_search_bar_avatar_size = 2131165753;
            
            // aapt resource value: 0x7f07023a
            public const int m3_comp_search_bar_container_elevation = 2131165754;
            
            // aapt resource value: 0x7f07023b
            public const int m3_comp_search_bar_container_height = 2131165755;
            
            // aapt resource value: 0x7f07023c
            public const int m3_comp_search_bar_hover_state_layer_opacity = 2131165756;
            
            // aapt resource value: 0x7f07023d
            public const int m3_comp_search_bar_pressed_state_layer_opacity = 2131165757;
            
            // aapt resource value: 0x7f07023e
            public const int m3_comp_search_view_container_elevation = 2131165758;
            
            // aapt resource value: 0x7f07023f
            public const int m3_comp_search_view_docked_header_container_height = 2131165759;
            
            // aapt resource value: 0x7f070240
            public const int m3_comp_search_view_full_screen_header_container_height = 2131165760;
            
            // aapt resource value: 0x7f070241
            public const int m3_comp_secondary_navigation_tab_active_indicator_height = 2131165761;
            
            // aapt resource value: 0x7f070242
            public const int m3_comp_secondary_navigation_tab_focus_state_layer_opacity = 2131165762;
            
            // aapt resource value: 0x7f070243
            public const int m3_comp_secondary_navigation_tab_hover_state_layer_opacity = 2131165763;
            
            // aapt resource value: 0x7f070244
            public const int m3_comp_secondary_navigation_tab_pressed_state_layer_opacity = 2131165764;
            
            // aapt resource value: 0x7f070245
            public const int m3_comp_sheet_bottom_docked_modal_container_elevation = 2131165765;
            
            // aapt resource value: 0x7f070246
            public const int m3_comp_sheet_bottom_docked_standard_container_elevation = 2131165766;
            
            // aapt resource value: 0x7f070247
            public const int m3_comp_sheet_side_docked_container_width = 2131165767;
            
            // aapt resource value: 0x7f070248
            public const int m3_comp_sheet_side_docked_modal_container_elevation = 2131165768;
            
            // aapt resource value: 0x7f070249
            public const int m3_comp_sheet_side_docked_standard_container_elevation = 2131165769;
            
            // aapt resource value: 0x7f07024a
            public const int m3_comp_slider_disabled_active_track_opacity = 2131165770;
            
            // aapt resource value: 0x7f07024b
            public const int m3_comp_slider_disabled_handle_opacity = 2131165771;
            
            // aapt resource value: 0x7f07024c
            public const int m3_comp_slider_disabled_inactive_track_opacity = 2131165772;
            
            // aapt resource value: 0x7f07024d
            public const int m3_comp_slider_inactive_track_height = 2131165773;
            
            // aapt resource value: 0x7f07024e
            public const int m3_comp_snackbar_container_elevation = 2131165774;
            
            // aapt resource value: 0x7f07024f
            public const int m3_comp_suggestion_chip_container_height = 2131165775;
            
            // aapt resource value: 0x7f070250
            public const int m3_comp_suggestion_chip_elevated_container_elevation = 2131165776;
            
            // aapt resource value: 0x7f070251
            public const int m3_comp_suggestion_chip_flat_container_elevation = 2131165777;
            
            // aapt resource value: 0x7f070252
            public const int m3_comp_suggestion_chip_flat_outline_width = 2131165778;
            
            // aapt resource value: 0x7f070253
            public const int m3_comp_suggestion_chip_with_leading_icon_leading_icon_size = 2131165779;
            
            // aapt resource value: 0x7f070254
            public const int m3_comp_switch_disabled_selected_handle_opacity = 2131165780;
            
            // aapt resource value: 0x7f070255
            public const int m3_comp_switch_disabled_selected_icon_opacity = 2131165781;
            
            // aapt resource value: 0x7f070256
            public const int m3_comp_switch_disabled_track_opacity = 2131165782;
            
            // aapt resource value: 0x7f070257
            public const int m3_comp_switch_disabled_unselected_handle_opacity = 2131165783;
            
            // aapt resource value: 0x7f070258
            public const int m3_comp_switch_disabled_unselected_icon_opacity = 2131165784;
            
            // aapt resource value: 0x7f070259
            public const int m3_comp_switch_selected_focus_state_layer_opacity = 2131165785;
            
            // aapt resource value: 0x7f07025a
            public const int m3_comp_switch_selected_hover_state_layer_opacity = 2131165786;
            
            // aapt resource value: 0x7f07025b
            public const int m3_comp_switch_selected_pressed_state_layer_opacity = 2131165787;
            
            // aapt resource value: 0x7f07025c
            public const int m3_comp_switch_track_height = 2131165788;
            
            // aapt resource value: 0x7f07025d
            public const int m3_comp_switch_track_width = 2131165789;
            
            // aapt resource value: 0x7f07025e
            public const int m3_comp_switch_unselected_focus_state_layer_opacity = 2131165790;
            
            // aapt resource value: 0x7f07025f
            public const int m3_comp_switch_unselected_hover_state_layer_opacity = 2131165791;
            
            // aapt resource value: 0x7f070260
            public const int m3_comp_switch_unselected_pressed_state_layer_opacity = 2131165792;
            
            // aapt resource value: 0x7f070261
            public const int m3_comp_text_button_focus_state_layer_opacity = 2131165793;
            
            // aapt resource value: 0x7f070262
            public const int m3_comp_text_button_hover_state_layer_opacity = 2131165794;
            
            // aapt resource value: 0x7f070263
            public const int m3_comp_text_button_pressed_state_layer_opacity = 2131165795;
            
            // aapt resource value: 0x7f070264
            public const int m3_comp_time_input_time_input_field_focus_outline_width = 2131165796;
            
            // aapt resource value: 0x7f070265
            public const int m3_comp_time_picker_container_elevation = 2131165797;
            
            // aapt resource value: 0x7f070266
            public const int m3_comp_time_picker_period_selector_focus_state_layer_opacity = 2131165798;
            
            // aapt resource value: 0x7f070267
            public const int m3_comp_time_picker_period_selector_hover_state_layer_opacity = 2131165799;
            
            // aapt resource value: 0x7f070268
            public const int m3_comp_time_picker_period_selector_outline_width = 2131165800;
            
            // aapt resource value: 0x7f070269
            public const int m3_comp_time_picker_period_selector_pressed_state_layer_opacity = 2131165801;
            
            // aapt resource value: 0x7f07026a
            public const int m3_comp_time_picker_time_selector_focus_state_layer_opacity = 2131165802;
            
            // aapt resource value: 0x7f07026b
            public const int m3_comp_time_picker_time_selector_hover_state_layer_opacity = 2131165803;
            
            // aapt resource value: 0x7f07026c
            public const int m3_comp_time_picker_time_selector_pressed_state_layer_opacity = 2131165804;
            
            // aapt resource value: 0x7f07026d
            public const int m3_comp_top_app_bar_large_container_height = 2131165805;
            
            // aapt resource value: 0x7f07026e
            public const int m3_comp_top_app_bar_medium_container_height = 2131165806;
            
            // aapt resource value: 0x7f07026f
            public const int m3_comp_top_app_bar_small_container_elevation = 2131165807;
            
            // aapt resource value: 0x7f070270
            public const int m3_comp_top_app_bar_small_container_height = 2131165808;
            
            // aapt resource value: 0x7f070271
            public const int m3_comp_top_app_bar_small_on_scroll_container_elevation = 2131165809;
            
            // aapt resource value: 0x7f070272
            public const int m3_datepicker_elevation = 2131165810;
            
            // aapt resource value: 0x7f070273
            public const int m3_divider_heavy_thickness = 2131165811;
            
            // aapt resource value: 0x7f070274
            public const int m3_extended_fab_bottom_padding = 2131165812;
            
            // aapt resource value: 0x7f070275
            public const int m3_extended_fab_end_padding = 2131165813;
            
            // aapt resource value: 0x7f070276
            public const int m3_extended_fab_icon_padding = 2131165814;
            
            // aapt resource value: 0x7f070277
            public const int m3_extended_fab_min_height = 2131165815;
            
            // aapt resource value: 0x7f070278
            public const int m3_extended_fab_start_padding = 2131165816;
            
            // aapt resource value: 0x7f070279
            public const int m3_extended_fab_top_padding = 2131165817;
            
            // aapt resource value: 0x7f07027a
            public const int m3_fab_border_width = 2131165818;
            
            // aapt resource value: 0x7f07027b
            public const int m3_fab_corner_size = 2131165819;
            
            // aapt resource value: 0x7f07027c
            public const int m3_fab_translation_z_hovered_focused = 2131165820;
            
            // aapt resource value: 0x7f07027d
            public const int m3_fab_translation_z_pressed = 2131165821;
            
            // aapt resource value: 0x7f07027e
            public const int m3_large_fab_max_image_size = 2131165822;
            
            // aapt resource value: 0x7f07027f
            public const int m3_large_fab_size = 2131165823;
            
            // aapt resource value: 0x7f070280
            public const int m3_menu_elevation = 2131165824;
            
            // aapt resource value: 0x7f070281
            public const int m3_navigation_drawer_layout_corner_size = 2131165825;
            
            // aapt resource value: 0x7f070282
            public const int m3_navigation_item_horizontal_padding = 2131165826;
            
            // aapt resource value: 0x7f070283
            public const int m3_navigation_item_icon_padding = 2131165827;
            
            // aapt resource value: 0x7f070284
            public const int m3_navigation_item_shape_inset_bottom = 2131165828;
            
            // aapt resource value: 0x7f070285
            public const int m3_navigation_item_shape_inset_end = 2131165829;
            
            // aapt resource value: 0x7f070286
            public const int m3_navigation_item_shape_inset_start = 2131165830;
            
            // aapt resource value: 0x7f070287
            public const int m3_navigation_item_shape_inset_top = 2131165831;
            
            // aapt resource value: 0x7f070288
            public const int m3_navigation_item_vertical_padding = 2131165832;
            
            // aapt resource value: 0x7f070289
            public const int m3_navigation_menu_divider_horizontal_padding = 2131165833;
            
            // aapt resource value: 0x7f07028a
            public const int m3_navigation_menu_headline_horizontal_padding = 2131165834;
            
            // aapt resource value: 0x7f07028b
            public const int m3_navigation_rail_default_width = 2131165835;
            
            // aapt resource value: 0x7f07028c
            public const int m3_navigation_rail_elevation = 2131165836;
            
            // aapt resource value: 0x7f07028d
            public const int m3_navigation_rail_icon_size = 2131165837;
            
            // aapt resource value: 0x7f07028e
            public const int m3_navigation_rail_item_active_indicator_height = 2131165838;
            
            // aapt resource value: 0x7f07028f
            public const int m3_navigation_rail_item_active_indicator_margin_horizontal = 2131165839;
            
            // aapt resource value: 0x7f070290
            public const int m3_navigation_rail_item_active_indicator_width = 2131165840;
            
            // aapt resource value: 0x7f070291
            public const int m3_navigation_rail_item_min_height = 2131165841;
            
            // aapt resource value: 0x7f070292
            public const int m3_navigation_rail_item_padding_bottom = 2131165842;
            
            // aapt resource value: 0x7f070293
            public const int m3_navigation_rail_item_padding_top = 2131165843;
            
            // aapt resource value: 0x7f070294
            public const int m3_ripple_default_alpha = 2131165844;
            
            // aapt resource value: 0x7f070295
            public const int m3_ripple_focused_alpha = 2131165845;
            
            // aapt resource value: 0x7f070296
            public const int m3_ripple_hovered_alpha = 2131165846;
            
            // aapt resource value: 0x7f070297
            public const int m3_ripple_pressed_alpha = 2131165847;
            
            // aapt resource value: 0x7f070298
            public const int m3_ripple_selectable_pressed_alpha = 2131165848;
            
            // aapt resource value: 0x7f070299
            public const int m3_searchbar_elevation = 2131165849;
            
            // aapt resource value: 0x7f07029a
            public const int m3_searchbar_height = 2131165850;
            
            // aapt resource value: 0x7f07029b
            public const int m3_searchbar_margin_horizontal = 2131165851;
            
            // aapt resource value: 0x7f07029c
            public const int m3_searchbar_margin_vertical = 2131165852;
            
            // aapt resource value: 0x7f07029d
            public const int m3_searchbar_outlined_stroke_width = 2131165853;
            
            // aapt resource value: 0x7f07029e
            public const int m3_searchbar_padding_start = 2131165854;
            
            // aapt resource value: 0x7f07029f
            public const int m3_searchbar_text_margin_start_no_navigation_icon = 2131165855;
            
            // aapt resource value: 0x7f0702a0
            public const int m3_searchbar_text_size = 2131165856;
            
            // aapt resource value: 0x7f0702a1
            public const int m3_searchview_divider_size = 2131165857;
            
            // aapt resource value: 0x7f0702a2
            public const int m3_searchview_elevation = 2131165858;
            
            // aapt resource value: 0x7f0702a3
            public const int m3_searchview_height = 2131165859;
            
            // aapt resource value: 0x7f0702a4
            public const int m3_side_sheet_margin_detached = 2131165860;
            
            // aapt resource value: 0x7f0702a5
            public const int m3_side_sheet_modal_elevation = 2131165861;
            
            // aapt resource value: 0x7f0702a6
            public const int m3_side_sheet_standard_elevation = 2131165862;
            
            // aapt resource value: 0x7f0702a7
            public const int m3_side_sheet_width = 2131165863;
            
            // aapt resource value: 0x7f0702a8
            public const int m3_simple_item_color_hovered_alpha = 2131165864;
            
            // aapt resource value: 0x7f0702a9
            public const int m3_simple_item_color_selected_alpha = 2131165865;
            
            // aapt resource value: 0x7f0702aa
            public const int m3_slider_inactive_track_height = 2131165866;
            
            // aapt resource value: 0x7f0702ab
            public const int m3_slider_thumb_elevation = 2131165867;
            
            // aapt resource value: 0x7f0702ac
            public const int m3_small_fab_max_image_size = 2131165868;
            
            // aapt resource value: 0x7f0702ad
            public const int m3_small_fab_size = 2131165869;
            
            // aapt resource value: 0x7f0702ae
            public const int m3_snackbar_action_text_color_alpha = 2131165870;
            
            // aapt resource value: 0x7f0702af
            public const int m3_snackbar_margin = 2131165871;
            
            // aapt resource value: 0x7f0702b0
            public const int m3_sys_elevation_level0 = 2131165872;
            
            // aapt resource value: 0x7f0702b1
            public const int m3_sys_elevation_level1 = 2131165873;
            
            // aapt resource value: 0x7f0702b2
            public const int m3_sys_elevation_level2 = 2131165874;
            
            // aapt resource value: 0x7f0702b3
            public const int m3_sys_elevation_level3 = 2131165875;
            
            // aapt resource value: 0x7f0702b4
            public const int m3_sys_elevation_level4 = 2131165876;
            
            // aapt resource value: 0x7f0702b5
            public const int m3_sys_elevation_level5 = 2131165877;
            
            // aapt resource value: 0x7f0702b6
            public const int m3_sys_motion_easing_emphasized_accelerate_control_x1 = 2131165878;
            
            // aapt resource value: 0x7f0702b7
            public const int m3_sys_motion_easing_emphasized_accelerate_control_x2 = 2131165879;
            
            // aapt resource value: 0x7f0702b8
            public const int m3_sys_motion_easing_emphasized_accelerate_control_y1 = 2131165880;
            
            // aapt resource value: 0x7f0702b9
            public const int m3_sys_motion_easing_emphasized_accelerate_control_y2 = 2131165881;
            
            // aapt resource value: 0x7f0702ba
            public const int m3_sys_motion_easing_emphasized_decelerate_control_x1 = 2131165882;
            
            // aapt resource value: 0x7f0702bb
            public const int m3_sys_motion_easing_emphasized_decelerate_control_x2 = 2131165883;
            
            // aapt resource value: 0x7f0702bc
            public const int m3_sys_motion_easing_emphasized_decelerate_control_y1 = 2131165884;
            
            // aapt resource value: 0x7f0702bd
            public const int m3_sys_motion_easing_emphasized_decelerate_control_y2 = 2131165885;
            
            // aapt resource value: 0x7f0702be
            public const int m3_sys_motion_easing_legacy_accelerate_control_x1 = 2131165886;
            
            // aapt resource value: 0x7f0702bf
            public const int m3_sys_motion_easing_legacy_accelerate_control_x2 = 2131165887;
            
            // aapt resource value: 0x7f0702c0
            public const int m3_sys_motion_easing_legacy_accelerate_control_y1 = 2131165888;
            
            // aapt resource value: 0x7f0702c1
            public const int m3_sys_motion_easing_legacy_accelerate_control_y2 = 2131165889;
            
            // aapt resource value: 0x7f0702c2
            public const int m3_sys_motion_easing_legacy_control_x1 = 2131165890;
            
            // aapt resource value: 0x7f0702c3
            public const int m3_sys_motion_easing_legacy_control_x2 = 2131165891;
            
            // aapt resource value: 0x7f0702c4
            public const int m3_sys_motion_easing_legacy_control_y1 = 2131165892;
            
            // aapt resource value: 0x7f0702c5
            public const int m3_sys_motion_easing_legacy_control_y2 = 2131165893;
            
            // aapt resource value: 0x7f0702c6
            public const int m3_sys_motion_easing_legacy_decelerate_control_x1 = 2131165894;
            
            // aapt resource value: 0x7f0702c7
            public const int m3_sys_motion_easing_legacy_decelerate_control_x2 = 2131165895;
            
            // aapt resource value: 0x7f0702c8
            public const int m3_sys_motion_easing_legacy_decelerate_control_y1 = 2131165896;
            
            // aapt resource value: 0x7f0702c9
            public const int m3_sys_motion_easing_legacy_decelerate_control_y2 = 2131165897;
            
            // aapt resource value: 0x7f0702ca
            public const int m3_sys_motion_easing_linear_control_x1 = 2131165898;
            
            // aapt resource value: 0x7f0702cb
            public const int m3_sys_motion_easing_linear_control_x2 = 2131165899;
            
            // aapt resource value: 0x7f0702cc
            public const int m3_sys_motion_easing_linear_control_y1 = 2131165900;
            
            // aapt resource value: 0x7f0702cd
            public const int m3_sys_motion_easing_linear_control_y2 = 2131165901;
            
            // aapt resource value: 0x7f0702ce
            public const int m3_sys_motion_easing_standard_accelerate_control_x1 = 2131165902;
            
            // aapt resource value: 0x7f0702cf
            public const int m3_sys_motion_easing_standard_accelerate_control_x2 = 2131165903;
            
            // aapt resource value: 0x7f0702d0
            public const int m3_sys_motion_easing_standard_accelerate_control_y1 = 2131165904;
            
            // aapt resource value: 0x7f0702d1
            public const int m3_sys_motion_easing_standard_accelerate_control_y2 = 2131165905;
            
            // aapt resource value: 0x7f0702d2
            public const int m3_sys_motion_easing_standard_control_x1 = 2131165906;
            
            // aapt resource value: 0x7f0702d3
            public const int m3_sys_motion_easing_standard_control_x2 = 2131165907;
            
            // aapt resource value: 0x7f0702d4
            public const int m3_sys_motion_easing_standard_control_y1 = 2131165908;
            
            // aapt resource value: 0x7f0702d5
            public const int m3_sys_motion_easing_standard_control_y2 = 2131165909;
            
            // aapt resource value: 0x7f0702d6
            public const int m3_sys_motion_easing_standard_decelerate_control_x1 = 2131165910;
            
            // aapt resource value: 0x7f0702d7
            public const int m3_sys_motion_easing_standard_decelerate_control_x2 = 2131165911;
            
            // aapt resource value: 0x7f0702d8
            public const int m3_sys_motion_easing_standard_decelerate_control_y1 = 2131165912;
            
            // aapt resource value: 0x7f0702d9
            public const int m3_sys_motion_easing_standard_decelerate_control_y2 = 2131165913;
            
            // aapt resource value: 0x7f0702da
            public const int m3_sys_state_dragged_state_layer_opacity = 2131165914;
            
            // aapt resource value: 0x7f0702db
            public const int m3_sys_state_focus_state_layer_opacity = 2131165915;
            
            // aapt resource value: 0x7f0702dc
            public const int m3_sys_state_hover_state_layer_opacity = 2131165916;
            
            // aapt resource value: 0x7f0702dd
            public const int m3_sys_state_pressed_state_layer_opacity = 2131165917;
            
            // aapt resource value: 0x7f0702de
            public const int m3_timepicker_display_stroke_width = 2131165918;
            
            // aapt resource value: 0x7f0702df
            public const int m3_timepicker_window_elevation = 2131165919;
            
            // aapt resource value: 0x7f0702e0
            public const int m3_toolbar_text_size_title = 2131165920;
            
            // aapt resource value: 0x7f0702e1
            public const int material_bottom_sheet_max_width = 2131165921;
            
            // aapt resource value: 0x7f0702e2
            public const int material_clock_display_height = 2131165922;
            
            // aapt resource value: 0x7f0702e3
            public const int material_clock_display_padding = 2131165923;
            
            // aapt resource value: 0x7f0702e4
            public const int material_clock_display_width = 2131165924;
            
            // aapt resource value: 0x7f0702e5
            public const int material_clock_face_margin_top = 2131165925;
            
            // aapt resource value: 0x7f0702e6
            public const int material_clock_hand_center_dot_radius = 2131165926;
            
            // aapt resource value: 0x7f0702e7
            public const int material_clock_hand_padding = 2131165927;
            
            // aapt resource value: 0x7f0702e8
            public const int material_clock_hand_stroke_width = 2131165928;
            
            // aapt resource value: 0x7f0702e9
            public const int material_clock_number_text_size = 2131165929;
            
            // aapt resource value: 0x7f0702ea
            public const int material_clock_period_toggle_height = 2131165930;
            
            // aapt resource value: 0x7f0702eb
            public const int material_clock_period_toggle_horizontal_gap = 2131165931;
            
            // aapt resource value: 0x7f0702ec
            public const int material_clock_period_toggle_vertical_gap = 2131165932;
            
            // aapt resource value: 0x7f0702ed
            public const int material_clock_period_toggle_width = 2131165933;
            
            // aapt resource value: 0x7f0702ee
            public const int material_clock_size = 2131165934;
            
            // aapt resource value: 0x7f0702ef
            public const int material_cursor_inset = 2131165935;
            
            // aapt resource value: 0x7f0702f0
            public const int material_cursor_width = 2131165936;
            
            // aapt resource value: 0x7f0702f1
            public const int material_divider_thickness = 2131165937;
            
            // aapt resource value: 0x7f0702f2
            public const int material_emphasis_disabled = 2131165938;
            
            // aapt resource value: 0x7f0702f3
            public const int material_emphasis_disabled_background = 2131165939;
            
            // aapt resource value: 0x7f0702f4
            public const int material_emphasis_high_type = 2131165940;
            
            // aapt resource value: 0x7f0702f5
            public const int material_emphasis_medium = 2131165941;
            
            // aapt resource value: 0x7f0702f6
            public const int material_filled_edittext_font_1_3_padding_bottom = 2131165942;
            
            // aapt resource value: 0x7f0702f7
            public const int material_filled_edittext_font_1_3_padding_top = 2131165943;
            
            // aapt resource value: 0x7f0702f8
            public const int material_filled_edittext_font_2_0_padding_bottom = 2131165944;
            
            // aapt resource value: 0x7f0702f9
            public const int material_filled_edittext_font_2_0_padding_top = 2131165945;
            
            // aapt resource value: 0x7f0702fa
            public const int material_font_1_3_box_collapsed_padding_top = 2131165946;
            
            // aapt resource value: 0x7f0702fb
            public const int material_font_2_0_box_collapsed_padding_top = 2131165947;
            
            // aapt resource value: 0x7f0702fc
            public const int material_helper_text_default_padding_top = 2131165948;
            
            // aapt resource value: 0x7f0702fd
            public const int material_helper_text_font_1_3_padding_horizontal = 2131165949;
            
            // aapt resource value: 0x7f0702fe
            public const int material_helper_text_font_1_3_padding_top = 2131165950;
            
            // aapt resource value: 0x7f0702ff
            public const int material_input_text_to_prefix_suffix_padding = 2131165951;
            
            // aapt resource value: 0x7f070300
            public const int material_textinput_default_width = 2131165952;
            
            // aapt resource value: 0x7f070301
            public const int material_textinput_max_width = 2131165953;
            
            // aapt resource value: 0x7f070302
            public const int material_textinput_min_width = 2131165954;
            
            // aapt resource value: 0x7f070303
            public const int material_time_picker_minimum_screen_height = 2131165955;
            
            // aapt resource value: 0x7f070304
            public const int material_time_picker_minimum_screen_width = 2131165956;
            
            // aapt resource value: 0x7f070305
            public const int material_timepicker_dialog_buttons_margin_top = 2131165957;
            
            // aapt resource value: 0x7f070306
            public const int menu_item_card_elevation = 2131165958;
            
            // aapt resource value: 0x7f070307
            public const int menu_item_corner_radius = 2131165959;
            
            // aapt resource value: 0x7f070308
            public const int menu_item_desc_text_size = 2131165960;
            
            // aapt resource value: 0x7f070309
            public const int menu_item_image_height = 2131165961;
            
            // aapt resource value: 0x7f07030a
            public const int menu_item_image_width = 2131165962;
            
            // aapt resource value: 0x7f07030b
            public const int menu_item_label_text_size = 2131165963;
            
            // aapt resource value: 0x7f07030c
            public const int menu_item_margin_bottom = 2131165964;
            
            // aapt resource value: 0x7f07030d
            public const int menu_item_margin_left = 2131165965;
            
            // aapt resource value: 0x7f07030e
            public const int menu_item_margin_right = 2131165966;
            
            // aapt resource value: 0x7f07030f
            public const int menu_item_margin_top = 2131165967;
            
            // aapt resource value: 0x7f070310
            public const int menu_item_padding_bottom = 2131165968;
            
            // aapt resource value: 0x7f070311
            public const int menu_item_padding_top = 2131165969;
            
            // aapt resource value: 0x7f070312
            public const int mtrl_alert_dialog_background_inset_bottom = 2131165970;
            
            // aapt resource value: 0x7f070313
            public const int mtrl_alert_dialog_background_inset_end = 2131165971;
            
            // aapt resource value: 0x7f070314
            public const int mtrl_alert_dialog_background_inset_start = 2131165972;
            
            // aapt resource value: 0x7f070315
            public const int mtrl_alert_dialog_background_inset_top = 2131165973;
            
            // aapt resource value: 0x7f070316
            public const int mtrl_alert_dialog_picker_background_inset = 2131165974;
            
            // aapt resource value: 0x7f070317
            public const int mtrl_badge_horizontal_edge_offset = 2131165975;
            
            // aapt resource value: 0x7f070318
            public const int mtrl_badge_long_text_horizontal_padding = 2131165976;
            
            // aapt resource value: 0x7f070319
            public const int mtrl_badge_size = 2131165977;
            
            // aapt resource value: 0x7f07031a
            public const int mtrl_badge_text_horizontal_edge_offset = 2131165978;
            
            // aapt resource value: 0x7f07031b
            public const int mtrl_badge_text_size = 2131165979;
            
            // aapt resource value: 0x7f07031c
            public const int mtrl_badge_toolbar_action_menu_item_horizontal_offset = 2131165980;
            
            // aapt resource value: 0x7f07031d
            public const int mtrl_badge_toolbar_action_menu_item_vertical_offset = 2131165981;
            
            // aapt resource value: 0x7f07031e
            public const int mtrl_badge_with_text_size = 2131165982;
            
            // aapt resource value: 0x7f07031f
            public const int mtrl_bottomappbar_fabOffsetEndMode = 2131165983;
            
            // aapt resource value: 0x7f070320
            public const int mtrl_bottomappbar_fab_bottom_margin = 2131165984;
            
            // aapt resource value: 0x7f070321
            public const int mtrl_bottomappbar_fab_cradle_margin = 2131165985;
            
            // aapt resource value: 0x7f070322
            public const int mtrl_bottomappbar_fab_cradle_rounded_corner_radius = 2131165986;
            
            // aapt resource value: 0x7f070323
            public const int mtrl_bottomappbar_fab_cradle_vertical_offset = 2131165987;
            
            // aapt resource value: 0x7f070324
            public const int mtrl_bottomappbar_height = 2131165988;
            
            // aapt resource value: 0x7f070325
            public const int mtrl_btn_corner_radius = 2131165989;
            
            // aapt resource value: 0x7f070326
            public const int mtrl_btn_dialog_btn_min_width = 2131165990;
            
            // aapt resource value: 0x7f070327
            public const int mtrl_btn_disabled_elevation = 2131165991;
            
            // aapt resource value: 0x7f070328
            public const int mtrl_btn_disabled_z = 2131165992;
            
            // aapt resource value: 0x7f070329
            public const int mtrl_btn_elevation = 2131165993;
            
            // aapt resource value: 0x7f07032a
            public const int mtrl_btn_focused_z = 2131165994;
            
            // aapt resource value: 0x7f07032b
            public const int mtrl_btn_hovered_z = 2131165995;
            
            // aapt resource value: 0x7f07032c
            public const int mtrl_btn_icon_btn_padding_left = 2131165996;
            
            // aapt resource value: 0x7f07032d
            public const int mtrl_btn_icon_padding = 2131165997;
            
            // aapt resource value: 0x7f07032e
            public const int mtrl_btn_inset = 2131165998;
            
            // aapt resource value: 0x7f07032f
            public const int mtrl_btn_letter_spacing = 2131165999;
            
            // aapt resource value: 0x7f070330
            public const int mtrl_btn_max_width = 2131166000;
            
            // aapt resource value: 0x7f070331
            public const int mtrl_btn_padding_bottom = 2131166001;
            
            // aapt resource value: 0x7f070332
            public const int mtrl_btn_padding_left = 2131166002;
            
            // aapt resource value: 0x7f070333
            public const int mtrl_btn_padding_right = 2131166003;
            
            // aapt resource value: 0x7f070334
            public const int mtrl_btn_padding_top = 2131166004;
            
            // aapt resource value: 0x7f070335
            public const int mtrl_btn_pressed_z = 2131166005;
            
            // aapt resource value: 0x7f070336
            public const int mtrl_btn_snackbar_margin_horizontal = 2131166006;
            
            // aapt resource value: 0x7f070337
            public const int mtrl_btn_stroke_size = 2131166007;
            
            // aapt resource value: 0x7f070338
            public const int mtrl_btn_text_btn_icon_padding = 2131166008;
            
            // aapt resource value: 0x7f070339
            public const int mtrl_btn_text_btn_padding_left = 2131166009;
            
            // aapt resource value: 0x7f07033a
            public const int mtrl_btn_text_btn_padding_right = 2131166010;
            
            // aapt resource value: 0x7f07033b
            public const int mtrl_btn_text_size = 2131166011;
            
            // aapt resource value: 0x7f07033c
            public const int mtrl_btn_z = 2131166012;
            
            // aapt resource value: 0x7f07033d
            public const int mtrl_calendar_action_confirm_button_min_width = 2131166013;
            
            // aapt resource value: 0x7f07033e
            public const int mtrl_calendar_action_height = 2131166014;
            
            // aapt resource value: 0x7f07033f
            public const int mtrl_calendar_action_padding = 2131166015;
            
            // aapt resource value: 0x7f070340
            public const int mtrl_calendar_bottom_padding = 2131166016;
            
            // aapt resource value: 0x7f070341
            public const int mtrl_calendar_content_padding = 2131166017;
            
            // aapt resource value: 0x7f070342
            public const int mtrl_calendar_day_corner = 2131166018;
            
            // aapt resource value: 0x7f070343
            public const int mtrl_calendar_day_height = 2131166019;
            
            // aapt resource value: 0x7f070344
            public const int mtrl_calendar_day_horizontal_padding = 2131166020;
            
            // aapt resource value: 0x7f070345
            public const int mtrl_calendar_day_today_stroke = 2131166021;
            
            // aapt resource value: 0x7f070346
            public const int mtrl_calendar_day_vertical_padding = 2131166022;
            
            // aapt resource value: 0x7f070347
            public const int mtrl_calendar_day_width = 2131166023;
            
            // aapt resource value: 0x7f070348
            public const int mtrl_calendar_days_of_week_height = 2131166024;
            
            // aapt resource value: 0x7f070349
            public const int mtrl_calendar_dialog_background_inset = 2131166025;
            
            // aapt resource value: 0x7f07034a
            public const int mtrl_calendar_header_content_padding = 2131166026;
            
            // aapt resource value: 0x7f07034b
            public const int mtrl_calendar_header_content_padding_fullscreen = 2131166027;
            
            // aapt resource value: 0x7f07034c
            public const int mtrl_calendar_header_divider_thickness = 2131166028;
            
            // aapt resource value: 0x7f07034d
            public const int mtrl_calendar_header_height = 2131166029;
            
            // aapt resource value: 0x7f07034e
            public const int mtrl_calendar_header_height_fullscreen = 2131166030;
            
            // aapt resource value: 0x7f07034f
            public const int mtrl_calendar_header_selection_line_height = 2131166031;
            
            // aapt resource value: 0x7f070350
            public const int mtrl_calendar_header_text_padding = 2131166032;
            
            // aapt resource value: 0x7f070351
            public const int mtrl_calendar_header_toggle_margin_bottom = 2131166033;
            
            // aapt resource value: 0x7f070352
            public const int mtrl_calendar_header_toggle_margin_top = 2131166034;
            
            // aapt resource value: 0x7f070353
            public const int mtrl_calendar_landscape_header_width = 2131166035;
            
            // aapt resource value: 0x7f070354
            public const int mtrl_calendar_maximum_default_fullscreen_minor_axis = 2131166036;
            
            // aapt resource value: 0x7f070355
            public const int mtrl_calendar_month_horizontal_padding = 2131166037;
            
            // aapt resource value: 0x7f070356
            public const int mtrl_calendar_month_vertical_padding = 2131166038;
            
            // aapt resource value: 0x7f070357
            public const int mtrl_calendar_navigation_bottom_padding = 2131166039;
            
            // aapt resource value: 0x7f070358
            public const int mtrl_calendar_navigation_height = 2131166040;
            
            // aapt resource value: 0x7f070359
            public const int mtrl_calendar_navigation_top_padding = 2131166041;
            
            // aapt resource value: 0x7f07035a
            public const int mtrl_calendar_pre_l_text_clip_padding = 2131166042;
            
            // aapt resource value: 0x7f07035b
            public const int mtrl_calendar_selection_baseline_to_top_fullscreen = 2131166043;
            
            // aapt resource value: 0x7f07035c
            public const int mtrl_calendar_selection_text_baseline_to_bottom = 2131166044;
            
            // aapt resource value: 0x7f07035d
            public const int mtrl_calendar_selection_text_baseline_to_bottom_fullscreen = 2131166045;
            
            // aapt resource value: 0x7f07035e
            public const int mtrl_calendar_selection_text_baseline_to_top = 2131166046;
            
            // aapt resource value: 0x7f07035f
            public const int mtrl_calendar_text_input_padding_top = 2131166047;
            
            // aapt resource value: 0x7f070360
            public const int mtrl_calendar_title_baseline_to_top = 2131166048;
            
            // aapt resource value: 0x7f070361
            public const int mtrl_calendar_title_baseline_to_top_fullscreen = 2131166049;
            
            // aapt resource value: 0x7f070362
            public const int mtrl_calendar_year_corner = 2131166050;
            
            // aapt resource value: 0x7f070363
            public const int mtrl_calendar_year_height = 2131166051;
            
            // aapt resource value: 0x7f070364
            public const int mtrl_calendar_year_horizontal_padding = 2131166052;
            
            // aapt resource value: 0x7f070365
            public const int mtrl_calendar_year_vertical_padding = 2131166053;
            
            // aapt resource value: 0x7f070366
            public const int mtrl_calendar_year_width = 2131166054;
            
            // aapt resource value: 0x7f070367
            public const int mtrl_card_checked_icon_margin = 2131166055;
            
            // aapt resource value: 0x7f070368
            public const int mtrl_card_checked_icon_size = 2131166056;
            
            // aapt resource value: 0x7f070369
            public const int mtrl_card_corner_radius = 2131166057;
            
            // aapt resource value: 0x7f07036a
            public const int mtrl_card_dragged_z = 2131166058;
            
            // aapt resource value: 0x7f07036b
            public const int mtrl_card_elevation = 2131166059;
            
            // aapt resource value: 0x7f07036c
            public const int mtrl_card_spacing = 2131166060;
            
            // aapt resource value: 0x7f07036d
            public const int mtrl_chip_pressed_translation_z = 2131166061;
            
            // aapt resource value: 0x7f07036e
            public const int mtrl_chip_text_size = 2131166062;
            
            // aapt resource value: 0x7f07036f
            public const int mtrl_exposed_dropdown_menu_popup_elevation = 2131166063;
            
            // aapt resource value: 0x7f070370
            public const int mtrl_exposed_dropdown_menu_popup_vertical_offset = 2131166064;
            
            // aapt resource value: 0x7f070371
            public const int mtrl_exposed_dropdown_menu_popup_vertical_padding = 2131166065;
            
            // aapt resource value: 0x7f070372
            public const int mtrl_extended_fab_bottom_padding = 2131166066;
            
            // aapt resource value: 0x7f070373
            public const int mtrl_extended_fab_disabled_elevation = 2131166067;
            
            // aapt resource value: 0x7f070374
            public const int mtrl_extended_fab_disabled_translation_z = 2131166068;
            
            // aapt resource value: 0x7f070375
            public const int mtrl_extended_fab_elevation = 2131166069;
            
            // aapt resource value: 0x7f070376
            public const int mtrl_extended_fab_end_padding = 2131166070;
            
            // aapt resource value: 0x7f070377
            public const int mtrl_extended_fab_end_padding_icon = 2131166071;
            
            // aapt resource value: 0x7f070378
            public const int mtrl_extended_fab_icon_size = 2131166072;
            
            // aapt resource value: 0x7f070379
            public const int mtrl_extended_fab_icon_text_spacing = 2131166073;
            
            // aapt resource value: 0x7f07037a
            public const int mtrl_extended_fab_min_height = 2131166074;
            
            // aapt resource value: 0x7f07037b
            public const int mtrl_extended_fab_min_width = 2131166075;
            
            // aapt resource value: 0x7f07037c
            public const int mtrl_extended_fab_start_padding = 2131166076;
            
            // aapt resource value: 0x7f07037d
            public const int mtrl_extended_fab_start_padding_icon = 2131166077;
            
            // aapt resource value: 0x7f07037e
            public const int mtrl_extended_fab_top_padding = 2131166078;
            
            // aapt resource value: 0x7f07037f
            public const int mtrl_extended_fab_translation_z_base = 2131166079;
            
            // aapt resource value: 0x7f070380
            public const int mtrl_extended_fab_translation_z_hovered_focused = 2131166080;
            
            // aapt resource value: 0x7f070381
            public const int mtrl_extended_fab_translation_z_pressed = 2131166081;
            
            // aapt resource value: 0x7f070382
            public const int mtrl_fab_elevation = 2131166082;
            
            // aapt resource value: 0x7f070383
            public const int mtrl_fab_min_touch_target = 2131166083;
            
            // aapt resource value: 0x7f070384
            public const int mtrl_fab_translation_z_hovered_focused = 2131166084;
            
            // aapt resource value: 0x7f070385
            public const int mtrl_fab_translation_z_pressed = 2131166085;
            
            // aapt resource value: 0x7f070386
            public const int mtrl_high_ripple_default_alpha = 2131166086;
            
            // aapt resource value: 0x7f070387
            public const int mtrl_high_ripple_focused_alpha = 2131166087;
            
            // aapt resource value: 0x7f070388
            public const int mtrl_high_ripple_hovered_alpha = 2131166088;
            
            // aapt resource value: 0x7f070389
            public const int mtrl_high_ripple_pressed_alpha = 2131166089;
            
            // aapt resource value: 0x7f07038a
            public const int mtrl_low_ripple_default_alpha = 2131166090;
            
            // aapt resource value: 0x7f07038b
            public const int mtrl_low_ripple_focused_alpha = 2131166091;
            
            // aapt resource value: 0x7f07038c
            public const int mtrl_low_ripple_hovered_alpha = 2131166092;
            
            // aapt resource value: 0x7f07038d
            public const int mtrl_low_ripple_pressed_alpha = 2131166093;
            
            // aapt resource value: 0x7f07038e
            public const int mtrl_min_touch_target_size = 2131166094;
            
            // aapt resource value: 0x7f07038f
            public const int mtrl_navigation_bar_item_default_icon_size = 2131166095;
            
            // aapt resource value: 0x7f070390
            public const int mtrl_navigation_bar_item_default_margin = 2131166096;
            
            // aapt resource value: 0x7f070391
            public const int mtrl_navigation_elevation = 2131166097;
            
            // aapt resource value: 0x7f070392
            public const int mtrl_navigation_item_horizontal_padding = 2131166098;
            
            // aapt resource value: 0x7f070393
            public const int mtrl_navigation_item_icon_padding = 2131166099;
            
            // aapt resource value: 0x7f070394
            public const int mtrl_navigation_item_icon_size = 2131166100;
            
            // aapt resource value: 0x7f070395
            public const int mtrl_navigation_item_shape_horizontal_margin = 2131166101;
            
            // aapt resource value: 0x7f070396
            public const int mtrl_navigation_item_shape_vertical_margin = 2131166102;
            
            // aapt resource value: 0x7f070397
            public const int mtrl_navigation_rail_active_text_size = 2131166103;
            
            // aapt resource value: 0x7f070398
            public const int mtrl_navigation_rail_compact_width = 2131166104;
            
            // aapt resource value: 0x7f070399
            public const int mtrl_navigation_rail_default_width = 2131166105;
            
            // aapt resource value: 0x7f07039a
            public const int mtrl_navigation_rail_elevation = 2131166106;
            
            // aapt resource value: 0x7f07039b
            public const int mtrl_navigation_rail_icon_margin = 2131166107;
            
            // aapt resource value: 0x7f07039c
            public const int mtrl_navigation_rail_icon_size = 2131166108;
            
            // aapt resource value: 0x7f07039d
            public const int mtrl_navigation_rail_margin = 2131166109;
            
            // aapt resource value: 0x7f07039e
            public const int mtrl_navigation_rail_text_bottom_margin = 2131166110;
            
            // aapt resource value: 0x7f07039f
            public const int mtrl_navigation_rail_text_size = 2131166111;
            
            // aapt resource value: 0x7f0703a0
            public const int mtrl_progress_circular_inset = 2131166112;
            
            // aapt resource value: 0x7f0703a1
            public const int mtrl_progress_circular_inset_extra_small = 2131166113;
            
            // aapt resource value: 0x7f0703a2
            public const int mtrl_progress_circular_inset_medium = 2131166114;
            
            // aapt resource value: 0x7f0703a3
            public const int mtrl_progress_circular_inset_small = 2131166115;
            
            // aapt resource value: 0x7f0703a4
            public const int mtrl_progress_circular_radius = 2131166116;
            
            // aapt resource value: 0x7f0703a5
            public const int mtrl_progress_circular_size = 2131166117;
            
            // aapt resource value: 0x7f0703a6
            public const int mtrl_progress_circular_size_extra_small = 2131166118;
            
            // aapt resource value: 0x7f0703a7
            public const int mtrl_progress_circular_size_medium = 2131166119;
            
            // aapt resource value: 0x7f0703a8
            public const int mtrl_progress_circular_size_small = 2131166120;
            
            // aapt resource value: 0x7f0703a9
            public const int mtrl_progress_circular_track_thickness_extra_small = 2131166121;
            
            // aapt resource value: 0x7f0703aa
            public const int mtrl_progress_circular_track_thickness_medium = 2131166122;
            
            // aapt resource value: 0x7f0703ab
            public const int mtrl_progress_circular_track_thickness_small = 2131166123;
            
            // aapt resource value: 0x7f0703ac
            public const int mtrl_progress_indicator_full_rounded_corner_radius = 2131166124;
            
            // aapt resource value: 0x7f0703ad
            public const int mtrl_progress_track_thickness = 2131166125;
            
            // aapt resource value: 0x7f0703ae
            public const int mtrl_shape_corner_size_large_component = 2131166126;
            
            // aapt resource value: 0x7f0703af
            public const int mtrl_shape_corner_size_medium_component = 2131166127;
            
            // aapt resource value: 0x7f0703b0
            public const int mtrl_shape_corner_size_small_component = 2131166128;
            
            // aapt resource value: 0x7f0703b1
            public const int mtrl_slider_halo_radius = 2131166129;
            
            // aapt resource value: 0x7f0703b2
            public const int mtrl_slider_label_padding = 2131166130;
            
            // aapt resource value: 0x7f0703b3
            public const int mtrl_slider_label_radius = 2131166131;
            
            // aapt resource value: 0x7f0703b4
            public const int mtrl_slider_label_square_side = 2131166132;
            
            // aapt resource value: 0x7f0703b5
            public const int mtrl_slider_thumb_elevation = 2131166133;
            
            // aapt resource value: 0x7f0703b6
            public const int mtrl_slider_thumb_radius = 2131166134;
            
            // aapt resource value: 0x7f0703b7
            public const int mtrl_slider_tick_radius = 2131166135;
            
            // aapt resource value: 0x7f0703b8
            public const int mtrl_slider_track_height = 2131166136;
            
            // aapt resource value: 0x7f0703b9
            public const int mtrl_slider_track_side_padding = 2131166137;
            
            // aapt resource value: 0x7f0703ba
            public const int mtrl_slider_widget_height = 2131166138;
            
            // aapt resource value: 0x7f0703bb
            public const int mtrl_snackbar_action_text_color_alpha = 2131166139;
            
            // aapt resource value: 0x7f0703bc
            public const int mtrl_snackbar_background_corner_radius = 2131166140;
            
            // aapt resource value: 0x7f0703bd
            public const int mtrl_snackbar_background_overlay_color_alpha = 2131166141;
            
            // aapt resource value: 0x7f0703be
            public const int mtrl_snackbar_margin = 2131166142;
            
            // aapt resource value: 0x7f0703bf
            public const int mtrl_snackbar_message_margin_horizontal = 2131166143;
            
            // aapt resource value: 0x7f0703c0
            public const int mtrl_snackbar_padding_horizontal = 2131166144;
            
            // aapt resource value: 0x7f0703c1
            public const int mtrl_switch_text_padding = 2131166145;
            
            // aapt resource value: 0x7f0703c2
            public const int mtrl_switch_thumb_elevation = 2131166146;
            
            // aapt resource value: 0x7f0703c3
            public const int mtrl_switch_thumb_size = 2131166147;
            
            // aapt resource value: 0x7f0703c4
            public const int mtrl_switch_track_height = 2131166148;
            
            // aapt resource value: 0x7f0703c5
            public const int mtrl_switch_track_width = 2131166149;
            
            // aapt resource value: 0x7f0703c6
            public const int mtrl_textinput_box_corner_radius_medium = 2131166150;
            
            // aapt resource value: 0x7f0703c7
            public const int mtrl_textinput_box_corner_radius_small = 2131166151;
            
            // aapt resource value: 0x7f0703c8
            public const int mtrl_textinput_box_label_cutout_padding = 2131166152;
            
            // aapt resource value: 0x7f0703c9
            public const int mtrl_textinput_box_stroke_width_default = 2131166153;
            
            // aapt resource value: 0x7f0703ca
            public const int mtrl_textinput_box_stroke_width_focused = 2131166154;
            
            // aapt resource value: 0x7f0703cb
            public const int mtrl_textinput_counter_margin_start = 2131166155;
            
            // aapt resource value: 0x7f0703cc
            public const int mtrl_textinput_end_icon_margin_start = 2131166156;
            
            // aapt resource value: 0x7f0703cd
            public const int mtrl_textinput_outline_box_expanded_padding = 2131166157;
            
            // aapt resource value: 0x7f0703ce
            public const int mtrl_textinput_start_icon_margin_end = 2131166158;
            
            // aapt resource value: 0x7f0703cf
            public const int mtrl_toolbar_default_height = 2131166159;
            
            // aapt resource value: 0x7f0703d0
            public const int mtrl_tooltip_arrowSize = 2131166160;
            
            // aapt resource value: 0x7f0703d1
            public const int mtrl_tooltip_cornerSize = 2131166161;
            
            // aapt resource value: 0x7f0703d2
            public const int mtrl_tooltip_minHeight = 2131166162;
            
            // aapt resource value: 0x7f0703d3
            public const int mtrl_tooltip_minWidth = 2131166163;
            
            // aapt resource value: 0x7f0703d4
            public const int mtrl_tooltip_padding = 2131166164;
            
            // aapt resource value: 0x7f0703d5
            public const int mtrl_transition_shared_axis_slide_distance = 2131166165;
            
            // aapt resource value: 0x7f0703d6
            public const int nav_header_height = 2131166166;
            
            // aapt resource value: 0x7f0703d7
            public const int nav_header_item_margin_top = 2131166167;
            
            // aapt resource value: 0x7f0703d8
            public const int nav_header_logo_height = 2131166168;
            
            // aapt resource value: 0x7f0703d9
            public const int nav_header_logo_width = 2131166169;
            
            // aapt resource value: 0x7f0703da
            public const int nav_header_padding_bottom = 2131166170;
            
            // aapt resource value: 0x7f0703db
            public const int nav_header_padding_left = 2131166171;
            
            // aapt resource value: 0x7f0703dc
            public const int nav_header_padding_right = 2131166172;
            
            // aapt resource value: 0x7f0703dd
            public const int nav_header_padding_top = 2131166173;
            
            // aapt resource value: 0x7f0703de
            public const int nav_header_vertical_spacing = 2131166174;
            
            // aapt resource value: 0x7f0703df
            public const int notification_action_icon_size = 2131166175;
            
            // aapt resource value: 0x7f0703e0
            public const int notification_action_text_size = 2131166176;
            
            // aapt resource value: 0x7f0703e1
            public const int notification_big_circle_margin = 2131166177;
            
            // aapt resource value: 0x7f0703e2
            public const int notification_content_margin_start = 2131166178;
            
            // aapt resource value: 0x7f0703e3
            public const int notification_large_icon_height = 2131166179;
            
            // aapt resource value: 0x7f0703e4
            public const int notification_large_icon_width = 2131166180;
            
            // aapt resource value: 0x7f0703e5
            public const int notification_main_column_padding_top = 2131166181;
            
            // aapt resource value: 0x7f0703e6
            public const int notification_media_narrow_margin = 2131166182;
            
            // aapt resource value: 0x7f0703e7
            public const int notification_right_icon_size = 2131166183;
            
            // aapt resource value: 0x7f0703e8
            public const int notification_right_side_padding_top = 2131166184;
            
            // aapt resource value: 0x7f0703e9
            public const int notification_small_icon_background_padding = 2131166185;
            
            // aapt resource value: 0x7f0703ea
            public const int notification_small_icon_size_as_large = 2131166186;
            
            // aapt resource value: 0x7f0703eb
            public const int notification_subtext_size = 2131166187;
            
            // aapt resource value: 0x7f0703ec
            public const int notification_top_pad = 2131166188;
            
            // aapt resource value: 0x7f0703ed
            public const int notification_top_pad_large_text = 2131166189;
            
            // aapt resource value: 0x7f0703ee
            public const int preference_dropdown_padding_start = 2131166190;
            
            // aapt resource value: 0x7f0703ef
            public const int preference_icon_minWidth = 2131166191;
            
            // aapt resource value: 0x7f0703f0
            public const int preference_seekbar_padding_horizontal = 2131166192;
            
            // aapt resource value: 0x7f0703f1
            public const int preference_seekbar_padding_vertical = 2131166193;
            
            // aapt resource value: 0x7f0703f2
            public const int preference_seekbar_value_minWidth = 2131166194;
            
            // aapt resource value: 0x7f0703f3
            public const int preferences_detail_width = 2131166195;
            
            // aapt resource value: 0x7f0703f4
            public const int preferences_header_width = 2131166196;
            
            // aapt resource value: 0x7f0703f5
            public const int signature_pad_font_size = 2131166197;
            
            // aapt resource value: 0x7f0703f6
            public const int signature_pad_line_thickness = 2131166198;
            
            // aapt resource value: 0x7f0703f7
            public const int signature_pad_narrow_spacing = 2131166199;
            
            // aapt resource value: 0x7f0703f8
            public const int signature_pad_wide_spacing = 2131166200;
            
            // aapt resource value: 0x7f0703f9
            public const int signature_preview_min_height = 2131166201;
            
            // aapt resource value: 0x7f0703fa
            public const int signature_preview_min_width = 2131166202;
            
            // aapt resource value: 0x7f0703fb
            public const int table_cell_border_width = 2131166203;
            
            // aapt resource value: 0x7f0703fc
            public const int table_cell_margin_bottom = 2131166204;
            
            // aapt resource value: 0x7f0703fd
            public const int table_cell_margin_left = 2131166205;
            
            // aapt resource value: 0x7f0703fe
            public const int table_cell_margin_right = 2131166206;
            
            // aapt resource value: 0x7f0703ff
            public const int table_cell_margin_top = 2131166207;
            
            // aapt resource value: 0x7f070400
            public const int table_cell_min_height = 2131166208;
            
            // aapt resource value: 0x7f070401
            public const int table_cell_min_width = 2131166209;
            
            // aapt resource value: 0x7f070402
            public const int table_cell_padding_bottom = 2131166210;
            
            // aapt resource value: 0x7f070403
            public const int table_cell_padding_left = 2131166211;
            
            // aapt resource value: 0x7f070404
            public const int table_cell_padding_right = 2131166212;
            
            // aapt resource value: 0x7f070405
            public const int table_cell_padding_top = 2131166213;
            
            // aapt resource value: 0x7f070406
            public const int table_cell_radius_bottom = 2131166214;
            
            // aapt resource value: 0x7f070407
            public const int table_cell_radius_left = 2131166215;
            
            // aapt resource value: 0x7f070408
            public const int table_cell_radius_right = 2131166216;
            
            // aapt resource value: 0x7f070409
            public const int table_cell_radius_top = 2131166217;
            
            // aapt resource value: 0x7f07040a
            public const int table_cell_text_size = 2131166218;
            
            // aapt resource value: 0x7f07040b
            public const int table_row_margin_bottom = 2131166219;
            
            // aapt resource value: 0x7f07040c
            public const int table_row_margin_left = 2131166220;
            
            // aapt resource value: 0x7f07040d
            public const int table_row_margin_right = 2131166221;
            
            // aapt resource value: 0x7f07040e
            public const int table_row_margin_top = 2131166222;
            
            // aapt resource value: 0x7f07040f
            public const int table_row_padding_bottom = 2131166223;
            
            // aapt resource value: 0x7f070410
            public const int table_row_padding_left = 2131166224;
            
            // aapt resource value: 0x7f070411
            public const int table_row_padding_right = 2131166225;
            
            // aapt resource value: 0x7f070412
            public const int table_row_padding_top = 2131166226;
            
            // aapt resource value: 0x7f070413
            public const int text_size_lg = 2131166227;
            
            // aapt resource value: 0x7f070414
            public const int text_size_md = 2131166228;
            
            // aapt resource value: 0x7f070415
            public const int text_size_sm = 2131166229;
            
            // aapt resource value: 0x7f070416
            public const int text_size_xl = 2131166230;
            
            // aapt resource value: 0x7f070417
            public const int text_size_xs = 2131166231;
            
            // aapt resource value: 0x7f070418
            public const int tooltip_corner_radius = 2131166232;
            
            // aapt resource value: 0x7f070419
            public const int tooltip_horizontal_padding = 2131166233;
            
            // aapt resource value: 0x7f07041a
            public const int tooltip_margin = 2131166234;
            
            // aapt resource value: 0x7f07041b
            public const int tooltip_precise_anchor_extra_offset = 2131166235;
            
            // aapt resource value: 0x7f07041c
            public const int tooltip_precise_anchor_threshold = 2131166236;
            
            // aapt resource value: 0x7f07041d
            public const int tooltip_vertical_padding = 2131166237;
            
            // aapt resource value: 0x7f07041e
            public const int tooltip_y_offset_non_touch = 2131166238;
            
            // aapt resource value: 0x7f07041f
            public const int tooltip_y_offset_touch = 2131166239;
            
            // aapt resource value: 0x7f070420
            public const int validation_summary_icon_height = 2131166240;
            
            // aapt resource value: 0x7f070421
            public const int validation_summary_icon_width = 2131166241;
            
            // aapt resource value: 0x7f070422
            public const int validation_summary_label_drawable_padding = 2131166242;
            
            // aapt resource value: 0x7f070423
            public const int validation_summary_label_margin_bottom = 2131166243;
            
            // aapt resource value: 0x7f070424
            public const int validation_summary_label_margin_left = 2131166244;
            
            // aapt resource value: 0x7f070425
            public const int validation_summary_label_margin_right = 2131166245;
            
            // aapt resource value: 0x7f070426
            public const int validation_summary_label_margin_top = 2131166246;
            
            // aapt resource value: 0x7f070427
            public const int validation_summary_label_min_height = 2131166247;
            
            // aapt resource value: 0x7f070428
            public const int validation_summary_label_min_width = 2131166248;
            
            // aapt resource value: 0x7f070429
            public const int validation_summary_label_padding_bottom = 2131166249;
            
            // aapt resource value: 0x7f07042a
            public const int validation_summary_label_padding_left = 2131166250;
            
            // aapt resource value: 0x7f07042b
            public const int validation_summary_label_padding_right = 2131166251;
            
            // aapt resource value: 0x7f07042c
            public const int validation_summary_label_padding_top = 2131166252;
            
            // aapt resource value: 0x7f07042d
            public const int validation_summary_label_text_size = 2131166253;
            
            // aapt resource value: 0x7f07042e
            public const int fieldHeightFilled = 2131166254;
        }
    }
}
#pragma warning restore 1591
