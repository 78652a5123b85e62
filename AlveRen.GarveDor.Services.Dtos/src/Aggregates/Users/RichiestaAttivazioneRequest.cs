namespace AlveRen.GarveDor.Services.Dtos.Aggregates.Users
{
    /// <summary>
    /// A device's activation request carries the same credentials as a log-in.
    /// </summary>
    public class RichiestaAttivazioneRequest : LoginRequest
    {
    }
}
