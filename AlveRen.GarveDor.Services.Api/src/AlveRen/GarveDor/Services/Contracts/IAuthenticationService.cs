using AlveRen.GarveDor.Services.Dtos.Aggregates.Users;
using LanguageExt.Common;

namespace AlveRen.GarveDor.Services.Contracts
{
    /// <summary>
    /// Logs in with the stored credentials and keeps the last response, which carries the token.
    /// </summary>
    public interface IAuthenticationService
    {
        LoginRequest LoginRequest { get; }
        LoginResponse LoginResponse { get; }

        bool IsLoginRequired();
        Result<LoginResponse> LogIn();
        Result<LoginResponse> LogIn(LoginRequest request);
        Result<bool> LogOut();
    }
}
