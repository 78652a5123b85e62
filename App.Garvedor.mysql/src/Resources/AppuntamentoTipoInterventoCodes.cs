namespace App.Garvedor.mysql.Resources
{
    /// <summary>
    /// Codes of agenda.TipoIntervento, the kind of work planned; 9 is any other work.
    /// </summary>
    public static class AppuntamentoTipoInterventoCodes
    {
        public const string ManutenzioneOrdinaria = "1";
        public const string Combustione = "2";
        public const string RiparazioneConPezzi = "3";
        public const string RiparazioneDaPreventivo = "4";
        public const string RiparazioneMOdiconolimine = "5";
        public const string RiparazioneMOicua = "6";
        public const string Assistenza = "7";
        public const string Lavoro = "8";
    }
}
