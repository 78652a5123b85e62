/*
 * Holds sender settings for outgoing email: address, password, port, authentication flag, company
 * details and message text. Its Id key has no AutoIncrement, so the caller must set it.
 */
using SQLite;
using System.Security.Policy;

namespace App.Garvedor.Domain
{
    public class Mittente
    {
        [PrimaryKey] public int Id { get; set; }
        public int IdDitta { get; set; }
        public string Email { get; set; }
        public string Smpt { get; set; }
        public string Password { get; set; }
        public string Ditta { get; set; }
        public string Via { get; set; }
        public string Recapiti { get; set; }
        public string PIva { get; set; }
        public int Porta { get; set; }
        public string Tipo { get; set; }
        public bool Autenticazione { get; set; }
        public string TestoMessaggio { get; set; }
    }
}
