/*
 * Android package name constants, used to address other installed apps.
 */
namespace App.Garvedor.mysql.Constants
{
	public static class PackageNames
	{
		public const string WhatsApp = "com.whatsapp";
	}

}
