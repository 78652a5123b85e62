/*
 * String keys for extras values. Id, InitData and Tipo share their text with
 * ActivityParameterKeys, so either constant reads the same entry.
 */
namespace App.Garvedor.mysql.Constants
{
	public static class ExtrasKeys
	{
		public const string Cellulare = "Cellulare";
		public const string DataSetChanged = "DataSetChanged";
		public const string IdDestinatario = "IdDestinatario";
		public const string Id = "Id";
		public const string StampaAttiva = "StampaAttiva";
		public const string InitData = "InitData";
		public const string NavItemId = "NavItemId";
		public const string Tipo = "Tipo";
		public const string InitParams = "InitParams";
	}
}
