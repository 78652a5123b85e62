/*
 * Wraps an AuthenticationService and keeps a fallback login response, read from the device's
 * default shared preferences when the handler is built. Each successful online login replaces that
 * fallback. LoginResponse therefore returns the service's own response when it has one, and the
 * last known response otherwise. The permission checks and user getters read that combined
 * response, so they still answer from a stored login when the service holds none.
 */
using Android.Content;
using App.Garvedor.mysql.Helpers;
using AndroidX.Preference;
using AlveRen.GarveDor.Services.Api.Services;
using AlveRen.GarveDor.Services.Dtos.Aggregates.Users;
using AlveRen.GarveDor.Services.Dtos.Helpers;
using LanguageExt.Common;
using System;
using static AndroidX.Preference.PreferenceFragmentCompat;

namespace App.Garvedor.mysql
{
    public class AuthenticationHandler
    {
        public AuthenticationService AuthenticationService { get; private set; }
        public LoginRequest LoginRequest { get; set; }
        private string offlineDbPath;
        public LoginResponse LoginResponse { get => AuthenticationService?.LoginResponse ?? OfflineLoginResponse; }
        public LoginResponse OfflineLoginResponse { get; private set; }

        /// <summary>
        /// Throws ArgumentNullException when the service is null or the database path is null or
        /// empty; loginData is stored as given, even if null.
        /// </summary>
        public AuthenticationHandler(Context context, LoginRequest loginData, AuthenticationService restAuthenticationService, String offlineDbPath)
        {
            AuthenticationService = restAuthenticationService ?? throw new ArgumentNullException(nameof(restAuthenticationService));
            this.offlineDbPath = !String.IsNullOrEmpty(offlineDbPath) ? offlineDbPath : throw new ArgumentNullException(nameof(offlineDbPath));
            LoginRequest = loginData;

            OfflineLoginResponse = AuthenticationHelper.GetLoginResultFromSharedPreferences(PreferenceManager.GetDefaultSharedPreferences(context));
        }

        /// <summary>
        /// Returns the service's result unchanged; only on success is the response also copied into
        /// OfflineLoginResponse, so the fallback follows the newest login.
        /// </summary>
        public Result<LoginResponse> LogIn(LoginRequest request)
        {
            var onlineLogin = AuthenticationService.LogIn(request);
            if (onlineLogin.IsSuccess)
            {
                onlineLogin.Map(value => OfflineLoginResponse = value);
            }
            return onlineLogin;
        }

        public Result<LoginResponse> LogIn()
        {
            var onlineLogin = AuthenticationService.LogIn();
            if (onlineLogin.IsSuccess)
            {
                onlineLogin.Map(value => OfflineLoginResponse = value);
            }
            return onlineLogin;
        }

        public bool IsLoginRequired() => AuthenticationService.IsLoginRequired();

        /// <summary>
        /// Checks in this order: no service or no online response, then a token expiring before
        /// now, then a Ditta service end date before now; any of them counts as expired. It never
        /// looks at OfflineLoginResponse.
        /// </summary>
        public bool IsOnlineSessionExpired()
        {
            if (AuthenticationService == null)
                return true;

            if (AuthenticationService.LoginResponse == null)
                return true;

            var expireDate = AuthenticationService.LoginResponse.AuthenticationToken.ExpireDateTime;
            if (AuthenticationService.LoginResponse.AuthenticationToken.ExpireDateTime < DateTime.Now)
                return true;

            //Controllo se la ditta è scaduta, in tal caso non si può accedere.
            if (AuthenticationService.LoginResponse.User.Ditta.ServiceEndDate < DateTime.Now)
                return true;

            return false;
        }
        public bool IsOfflineSessionExpired() => false;

        //Domain permission helpers
        public bool IsAllowed(string assetName, string actinName)
        {
            // Denies everything when there is no user or the user has no Permessi; only otherwise
            // is the check passed to LoginResponseHelper.
            var me = LoginResponse?.User;
            if (me is null || me?.Permessi is null)
                return false;

            return LoginResponseHelper.IsAllowed(me, assetName, actinName);
        }
        public bool IsAdmin
        {
            get
            {
                var me = LoginResponse?.User;
                if (me is null)
                    return false;

                return LoginResponseHelper.IsAdmin(me);
            }
        }

        /// <summary>
        /// Both return 0 when no response or no user is available.
        /// </summary>
        public Int32 GetUserId() => LoginResponse?.User?.Id ?? 0;
        public Int32 GetTecnicoId() => LoginResponse?.User?.TecnicoId ?? 0;
        public String GetTecnicoCognomeNome() => "";
        /// <summary>
        /// Falls back to an empty string when there is no response or user.
        /// </summary>
        public string GetDittaRagioneSociale() => LoginResponse?.User?.Ditta.RagioneSociale ?? "";
    }
}
