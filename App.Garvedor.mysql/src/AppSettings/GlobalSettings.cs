/*
 * Holds app-wide defaults in one eagerly created static instance: the date-range offsets, the API
 * base endpoint, two further service URLs and the offline database path. It also holds format
 * strings for building API URLs with string.Format. Settings reads the instance properties once
 * and uses them as fallbacks for its persisted values.
 */
using System;
using System.IO;

namespace App.Garvedor.mysql.AppSettings
{
	public class GlobalSettings
    {
        public const int ListDateMinDaysOffsetDefault = -15;
        public const int ListDateMaxDaysOffsetDefault = 15;
        public const string WebApiServerBaseUrlDefault = "http://api.garvedor.example/";
        public const string WebApiBaseEndpointDefault = "http://api.garvedor.example/api/v1";
        public const string ArubaFattAuthBaseUrlDefault = "https://auth.fatturazioneelettronica.aruba.it";
        public const string ArubaFattBaseUrlDefault = "https://ws.fatturazioneelettronica.aruba.it";

        public GlobalSettings()
        {
            // Goes through the setter so that the default is stored trimmed.
            this.ApiBaseEndpoint = WebApiBaseEndpointDefault;

            // Static initializers run in textual order, and the path default is declared before
            // instance, so it is already set here. Moving instance above it would leave this
            // property null.
            this.OfflineDbPath = OfflineDbPathDefault;
        }

        #region Singleton

        public static GlobalSettings Instance
        {
            get { return instance; }
        }
            
        #endregion
    
        public int ListDateMinDaysOffset { get; set; } = -15;
        public int ListDateMaxDaysOffset { get; set; } = 15;
        public string ArubaFattAuthBaseUrl { get; set; } = "https://auth.fatturazioneelettronica.aruba.it";
        public string ArubaFattBaseUrl { get; set; } = "https://ws.fatturazioneelettronica.aruba.it";

        public static string OfflineDbPathDefault = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), "offline.db");
        private static readonly GlobalSettings instance = new GlobalSettings();
        public string OfflineDbPath { get; private set; }

        public const string UpdatesXmlUrlFormatString = "{0}/release/{1}";

        #region Api Endpoints

        /// <summary>
        /// {0} is the trimmed base endpoint and {1} a name; for example,
        /// Format(TablesUrlFormatString, base, "X") gives base/Tables/X/.
        /// </summary>
        public const string ServicesUrlFormatString = "{0}/Services/{1}/";
        public const string DisplayListsUrlFormatString = "{0}/DisplayLists/{1}/";
        public const string TablesUrlFormatString = "{0}/Tables/{1}/";
        public const string VirtualTablesUrlFormatString = "{0}/VirtualTables/{1}/";

        public const string ItemsUrlFormatString = "{0}/Items/";
        public const string ItemUrlFormatString = "{0}/Items/{1}";

        public const string FieldValueDefaultUrlFormatString = "{0}/Fields/ValueDefault/{1}/";
        public const string FieldValueOptionsUrlFormatString = "{0}/Fields/ValueOptions/{1}/";

        public const string FilterValueDefaultUrlFormatString = "{0}/Filters/ValueDefault/{1}/";
        public const string FilterValueOptionsUrlFormatString = "{0}/Filters/ValueOptions/{1}/";

        public const string QueriesUrlFormatString = "{0}/Queries/";
        public const string QueryUrlFormatString = "{0}/Queries/{1}";
        public const string QueryWithParamUrlFormatString = "{0}/Queries/{1}/{2}";

        string webApiBaseEndpoint;
		public string ApiBaseEndpoint
		{
			get { return this.webApiBaseEndpoint; }
            // Trims spaces and trailing slashes so the {0}/ format strings never produce a double
            // slash. A null value throws at Trim.
            set { webApiBaseEndpoint = value; webApiBaseEndpoint = webApiBaseEndpoint.Trim().TrimEnd('/'); }
		}

        string reportApiBaseEndpoint;

        #endregion

        #region Local

        public const string OfflineDbNameDefault = "offline.db";

        #endregion
    }
}
