/*
 * Pairs the logged-in user with their token, both created empty so a new instance holds no nulls.
 */
namespace AlveRen.GarveDor.Services.Dtos.Aggregates.Users
{
    public class LoginResponse
    {
        public LoginResponseUser User { get; set; } = new LoginResponseUser();
        public AuthenticationToken AuthenticationToken { get; set; } = new AuthenticationToken();
    }
}
