/*
 * Integer request codes that tell activity results apart; each value must stay distinct, and they
 * are grouped here by numeric range.
 */
namespace App.Garvedor.mysql.Constants
{
	public enum ActivityRequestCodes
	{
		Create = 1,
		Edit = 2,
		View = 3,

		SelectFile = 110,
		SelectFileLogo = 111,
		SelectFileMarchio = 112,

		AggiornaScadenze = 221,
		SendEmail = 222,

		GrantAllFilesAccessPermission = 1000,
	}
}
