/*
 * Login and access failure reasons, each with an Italian display message.
 */
using System.ComponentModel.DataAnnotations;

using System.Text.Json.Serialization;

using AlveRen.GarveDor.Domain.Resources;


namespace AlveRen.GarveDor.Domain.Aggregates.Users
{
    public enum AuthenticationErrors : int
    {
        [Display(Name = "Non autenticato")]
        NotAuthenticated = 1,

        /// <summary>
        /// This member shares the value 1 with NotAuthenticated, so the two compare equal, and
        /// turning 1 back into a name or a display attribute yields only one of them.
        /// </summary>
        [Display(Name = "Credenziali di accesso non valide")]
        CredenzialiNonValide = 1,

        [Display(Name = "Partita IVA non valida")]
        PartitaIvaNonValida = 2,

        [Display(Name = "Device ID non valido")]
        DeviceIdNonValido = 3,

        [Display(Name = "Servizio scaduto")]
        ServizioScaduto = 4,

        [Display(Name = "Database non configurato")]
        DbConnectionNotConfigured = 5,

        [Display(Name = "Tecnico non valido")]
        TecnicoNonValido = 6
    }
}
