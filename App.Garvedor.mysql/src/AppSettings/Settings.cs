/*
 * Persists user-adjustable values through the settings plugin's CrossSettings.Current store, each
 * under a key equal to its property name. Each persisted getter returns the stored value or a
 * default captured once, when the class is first used, from GlobalSettings.Instance or from a
 * literal here. Each setter writes straight to the store. The update URLs are plain statics that
 * are not persisted, and the nested classes only hold folder-name constants.
 */
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace App.Garvedor.mysql.AppSettings
{
    /// <summary>
    /// This is the Settings static class that can be used in your Core solution or in any
    /// of your client applications. All settings are laid out the same exact way with getters
    /// and setters. 
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Fetched on each access rather than cached, so every getter and setter goes to the
        /// current store.
        /// </summary>
        private static ISettings AppSettings
        {
            get
            {
                return CrossSettings.Current;
            }
        }

        #region Setting Constants

        public const string UpdatesBaseUrl = "http://updates.garvedor.example/lggasmobile/";
        public const string ApkName = "com.alveren.lggasmobile.apk";
        public const string ApkNameSigned = "com.alveren.lggasmobile-Signed.apk";
        public const string UpdatesXml = "lggasmobile.xml";

        #endregion

        /// <summary>
        /// These are plain in-memory statics: they are not saved to the store and are not built
        /// from the constants above, so changing a constant leaves them as they are.
        /// </summary>
        public static string UpdatesXmlUrl { get; set; } = "http://updates.garvedor.example/lggasmobile/lggasmobile.xml";
        public static string UpdatesApkUrl { get; set; } = "http://updates.garvedor.example/lggasmobile/com.alveren.lggasmobile.apk";
        public static string UpdatesApkNameSignedUrl { get; set; } = "http://updates.garvedor.example/lggasmobile/com.alveren.lggasmobile-Signed.apk";

        /// <summary>
        /// Captured during type initialization, so later changes to GlobalSettings.Instance do not
        /// reach this default.
        /// </summary>
        static readonly int ListDateMinDaysOffsetDefault = GlobalSettings.Instance.ListDateMinDaysOffset;
        public static int ListDateMinDaysOffset
        {
            get
            {
                // The key is nameof(ListDateMinDaysOffset), so renaming the property changes the
                // key and previously saved values stop being found.
                return AppSettings.GetValueOrDefault(nameof(ListDateMinDaysOffset), Settings.ListDateMinDaysOffsetDefault);
            }
            set
            {
                // Once written, the stored value wins over the default on every later read.
                AppSettings.AddOrUpdateValue(nameof(ListDateMinDaysOffset), value);
            }
        }

        static readonly int ListDateMaxDaysOffsetDefault = GlobalSettings.Instance.ListDateMaxDaysOffset;
        public static int ListDateMaxDaysOffset
        {
            get
            {
                return AppSettings.GetValueOrDefault(nameof(ListDateMaxDaysOffset), Settings.ListDateMaxDaysOffsetDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(nameof(ListDateMaxDaysOffset), value);
            }
        }

        /// <summary>
        /// Defaults to the MyDocuments-based path built in GlobalSettings until a stored value
        /// replaces it.
        /// </summary>
        static readonly string OfflineDbPathDefault = GlobalSettings.Instance.OfflineDbPath;
        public static string OfflineDbPath
        {
            get
            {
                return AppSettings.GetValueOrDefault(nameof(OfflineDbPath), Settings.OfflineDbPathDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(nameof(OfflineDbPath), value);
            }
        }

        /// <summary>
        /// The singleton's endpoint is already trimmed, but a value saved through WebApiBaseUrl is
        /// stored exactly as given.
        /// </summary>
        static readonly string ApiBaseUrlDefault = GlobalSettings.Instance.ApiBaseEndpoint;
        public static string WebApiBaseUrl
        {
            get
            {
                return AppSettings.GetValueOrDefault(nameof(WebApiBaseUrl), ApiBaseUrlDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(nameof(WebApiBaseUrl), value);
            }
        }

        /// <summary>
        /// Host and port of the e-mail queue database that DsSendEmail writes the no-reply
        /// messages to.
        /// </summary>
        static readonly string SendEmailDbHostDefault = "mysql.example";
        public static string SendEmailDbHost
        {
            get
            {
                // Host and port are separate entries, so changing one leaves the other at its
                // stored or default value.
                return AppSettings.GetValueOrDefault(nameof(SendEmailDbHost), SendEmailDbHostDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(nameof(SendEmailDbHost), value);
            }
        }

        static readonly int SendEmailDbPortDefault = 3306;
        /// <summary>
        /// Stored as an int. Reads fall back to the constant above when nothing has been saved.
        /// </summary>
        public static int SendEmailDbPort
        {
            get
            {
                return AppSettings.GetValueOrDefault(nameof(SendEmailDbPort), SendEmailDbPortDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(nameof(SendEmailDbPort), value);
            }
        }

        /// <summary>
        /// The page UtilitySincronizza fetches to tell whether the device is online before a sync.
        /// </summary>
        static readonly string InternetCheckUrlDefault = "https://www.google.it/";
        public static string InternetCheckUrl
        {
            get
            {
                return AppSettings.GetValueOrDefault(nameof(InternetCheckUrl), InternetCheckUrlDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(nameof(InternetCheckUrl), value);
            }
        }

        /// <summary>
        /// Both service URLs follow the same pattern: the singleton's value at class load,
        /// overridden by whatever is stored under the property name.
        /// </summary>
        static readonly string ArubaFattAuthBaseUrlDefault = GlobalSettings.Instance.ArubaFattAuthBaseUrl;
        public static string ArubaFattAuthBaseUrl
        {
            get
            {
                return AppSettings.GetValueOrDefault(nameof(ArubaFattAuthBaseUrl), ArubaFattAuthBaseUrlDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(nameof(ArubaFattAuthBaseUrl), value);
            }
        }

        static readonly string ArubaFattBaseUrlDefault = GlobalSettings.Instance.ArubaFattBaseUrl;
        public static string ArubaFattBaseUrl
        {
            get
            {
                return AppSettings.GetValueOrDefault(nameof(ArubaFattBaseUrl), ArubaFattBaseUrlDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(nameof(ArubaFattBaseUrl), value);
            }
        }

        /// <summary>
        /// Folder-name constants only; nothing here creates or resolves the folders.
        /// </summary>
        public static class Directories
        {
            public const string Reports = "Reports";
            public const string Esplosi = "Esplosi";
            public const string Updates = "Updates";
        }

        /// <summary>
        /// Report subfolder names, kept with their spaces and hyphens. Updates also appears in
        /// Directories.
        /// </summary>
        public static class ReportsDirectories
        {
            public const string Appuntamenti = "Appuntamenti";
            public const string Autofatture = "Autofatture";
            public const string CalcoloBtu = "Calcolo BTU";
            public const string CalcoloTubazioneGas = "Calcolo tubazione gas";
            public const string Clienti = "Clienti";
            public const string Contratti = "Contratti";
            public const string DdtVendita = "DDT vendita";
            public const string DdtAcquisto = "DDT acquisto";
            public const string Dichiarazioni = "Dichiarazioni";
            public const string DocumentiCaricoScarico = "Documenti carico-scarico";
            public const string FattureVendita = "Fatture vendita";
            public const string FattureAcquisto = "Fatture acquisto";
            public const string FattureProforma = "Fatture proforma";
            public const string FattureElettroniche = "Fatture elettroniche";
            public const string Interventi = "Interventi";
            public const string LavorazioniCantiere = "Lavorazioni cantiere";
            public const string OrdiniAcquisto = "Ordini fornitore";
            public const string OrdiniVendita = "Ordini cliente";
            public const string NoteVendita = "Note vendita";
            public const string Preventivi = "Preventivi";
            public const string Rct = "RCT";
            public const string RicevuteFiscali = "RicevuteFiscali";
            public const string Scontrini = "Scontrini";
            public const string Updates = "Updates";
        }
    }
}
