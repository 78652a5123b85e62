#pragma warning disable 1591

namespace App.Garvedor.mysql
{
	// Aliases for types defined outside this file
	using Android.Runtime;

	/// <summary>AAPT generated file</summary>
	public partial class Resource
	{
		public partial class Drawable
		{
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public partial class Font
		{
			
			// aapt resource value: 0x7f090000
			public const int montserrat_black = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int montserrat_black_italic = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int montserrat_bold = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int montserrat_bold_italic = 2131296259;
			
			// aapt resource value: 0x7f090004
			public const int montserrat_extra_bold = 2131296260;
			
			// aapt resource value: 0x7f090005
			public const int montserrat_extra_bold_italic = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int montserrat_extra_light = 2131296262;
			
			// aapt resource value: 0x7f090007
			public const int montserrat_extra_light_italic = 2131296263;
			
			// aapt resource value: 0x7f090008
			public const int montserrat_italic = 2131296264;
			
			// aapt resource value: 0x7f090009
			public const int montserrat_light = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public const int montserrat_light_italic = 2131296266;
			
			// aapt resource value: 0x7f09000b
			public const int montserrat_medium = 2131296267;
			
			// aapt resource value: 0x7f09000c
			public const int montserrat_medium_italic = 2131296268;
			
			// aapt resource value: 0x7f09000d
			public const int montserrat_regular = 2131296269;
			
			// aapt resource value: 0x7f09000e
			public const int montserrat_semi_bold = 2131296270;
			
			// aapt resource value: 0x7f09000f
			public const int montserrat_semi_bold_italic = 2131296271;
			
			// aapt resource value: 0x7f090010
			public const int montserrat_thin = 2131296272;
			
			// aapt resource value: 0x7f090011
			public const int montserrat_thin_italic = 2131296273;
			
			// aapt resource value: 0x7f090012
			public const int webdings = 2131296274;
			
			static Font()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Font()
			{
			}
		}
	}
}
#pragma warning restore 1591
