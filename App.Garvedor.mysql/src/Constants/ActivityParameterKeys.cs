/*
 * String keys naming the parameters handed to activities. The sender and the reader must use the
 * same constant, because values are matched by exact text.
 */
namespace App.Garvedor.mysql.Constants
{
	public static class ActivityParameterKeys
	{
		public const string Id = "Id";
		public const string ClienteId = "ClienteId";
		public const string FornitoreId = "FornitoreId";
		public const string MacchinaId = "MacchinaId";
		public const string InitData = "InitData";
		public const string CodiceFiscale = "CodiceFiscale";
		public const string DataManutenzione = "DataManutenzione";

		public const string Tipo = "Tipo";
		public const string TipoDocumento = "TipoDocumento";

		/// <summary>
		/// Id, InitData and Tipo carry the same text as their ExtrasKeys counterparts.
		/// </summary>
		public const string PageBasedListFilters = "PageBasedListFilters";
		public const string PrimaryKeyValues = "PrimaryKeyValues";
	}
}
