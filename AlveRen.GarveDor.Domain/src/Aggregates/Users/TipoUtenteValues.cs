/*
 * User kinds. Bloccato is 0, so a default value means a blocked user.
 */
namespace AlveRen.GarveDor.Domain.Aggregates.Users
{
    public enum TipoUtenteValues : int
    {
        Bloccato = 0,

        Amministratore = 1,

        Utente = 2,
    }
}
