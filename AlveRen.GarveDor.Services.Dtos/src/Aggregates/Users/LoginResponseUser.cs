/*
 * Describes the user returned at login, with Id serialized first and the Permessi and Ditta
 * objects guarded so they never read as null.
 */
using AlveRen.GarveDor.Domain.Aggregates.Users;
using System.Text.Json.Serialization;

namespace AlveRen.GarveDor.Services.Dtos.Aggregates.Users
{
    public class LoginResponseUser
    {
        [JsonPropertyOrder(-1)]
        public int Id { get; set; }
        public string NomeUtente { get; set; }
        public string Email { get; set; }
        public string DeviceId { get; set; }
        public TipoUtenteValues TipoUtente { get; set; }
        public int TecnicoId { get; set; }
        private Permessi permessi = new Permessi();
        public Permessi Permessi
        {
            // The field starts non-null and the setter swaps null for a new Permessi, so
            // LoginResponseHelper.IsAllowed can read user.Permessi members without null checks.
            get => permessi ?? new Permessi();
            set => permessi = value is object ? value : new Permessi();
        }
        private LoginResponseDitta ditta = new LoginResponseDitta();
        public LoginResponseDitta Ditta
        {
            get => ditta ?? new LoginResponseDitta();
            set => ditta = value != null ? value : new LoginResponseDitta();
        }
    }
}
