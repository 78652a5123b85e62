namespace AlveRen.GarveDor.Services.Dtos.Aggregates.Users
{
    /// <summary>
    /// Credentials of a log-in: the company's VAT number, the user's e-mail and password, and the
    /// device that asks.
    /// </summary>
    public class LoginRequest
    {
        public string PartitaIva { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string DeviceId { get; set; }
    }
}
