/*
 * Gives each kind of call a named string constant, so code compares agenda.TipoChiamata against
 * these names rather than bare literals.
 */
namespace App.Garvedor.mysql.Resources
{
    /// <summary>
    /// Codes of agenda.TipoChiamata, the kind of call behind an appointment.
    /// </summary>
    public static class AppuntamentoTipoChiamataCodes
    {
        public const string AppuntamentoTelefonico = "1";
        public const string ClienteInEmergenza = "2";
        public const string DocumentoErrato = "3";
        public const string IntegrazioneDiLibretto = "4";
        public const string MessaInSicurezza = "5";
        public const string Preventivo = "6";
        public const string ProgrammatoCliente = "7";
        public const string Sopralluogo = "8";
        public const string Sostituzione = "9";
        /// <summary>
        /// These codes are strings, so as text "10" and "11" sort before "2"; order them by number
        /// where order matters.
        /// </summary>
        public const string SplitMono = "10";
        public const string Uscita = "11";
    }
}
