#pragma warning disable 1591

namespace App.Garvedor.mysql
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("Xamarin.Android.Build.Tasks", "13.2.2.120")]
	public partial class Resource
	{
		
		public partial class Attribute
		{
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public partial class Boolean
		{
			
			public const int abc_action_bar_embed_tabs = 2131034112;
			
			public const int abc_config_actionMenuItemAllCaps = 2131034113;
			
			public const int config_materialPreferenceIconSpaceReserved = 2131034114;
			
			public const int mtrl_btn_textappearance_all_caps = 2131034115;
			
			static Boolean()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean()
			{
			}
		}
	}
}
#pragma warning restore 1591
