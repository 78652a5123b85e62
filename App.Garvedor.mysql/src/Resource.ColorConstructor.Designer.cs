#pragma warning disable 1591

namespace App.Garvedor.mysql {
	
	
	/// <summary>
	///  Resource class
	/// </summary>
	public partial class Resource {
		
		public partial class Color {
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
	}
}
#pragma warning restore 1591
