/*
 * Carries the Ditta data returned at login: an integer Id, the RagioneSociale and PartitaIva
 * strings, and a ServiceEndDate.
 */
using System;

namespace AlveRen.GarveDor.Services.Dtos.Aggregates.Users
{
    public class LoginResponseDitta
    {
        public int Id { get; set; }
        public string RagioneSociale { get; set; }
        public string PartitaIva { get; set; }
        public DateTime ServiceEndDate { get; set; }
    }
}
