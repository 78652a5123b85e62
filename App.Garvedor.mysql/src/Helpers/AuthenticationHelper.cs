/*
 * Persists login credentials and the last login response in Android shared preferences, and
 * decides whether the current session still counts as valid. Credentials are stored as three
 * separate strings and come back as a LoginRequest whose device id is filled in at read time,
 * while the login response is stored as one JSON string. Validity is judged from the
 * application-wide authentication handler: the online check reads the service's current login
 * response, the offline check reads the handler's offline copy, and IsSessionValid accepts either.
 */
using System;
using System.Text.Json;
using App.Garvedor.mysql;
using AlveRen.GarveDor.Services.Api.Services;
using AlveRen.GarveDor.Services.Dtos.Aggregates.Users;

namespace App.Garvedor.mysql.Helpers
{
    public static class AuthenticationHelper
    {
        /// <summary>
        /// Preference keys shared by the read and write methods below; changing one leaves values
        /// already saved under the old key unreachable.
        /// </summary>
        private const string LastLoginResultKey = "last_login_result";
        private const string PartitaIvaKey = "partita_iva";
        private const string EmailKey = "email";
        private const string PasswordKey = "password";

        public static AuthenticationService AuthenticationService => GarveDorApplication.Instance.AuthenticationHandler.AuthenticationService;

        public static LoginResponse GetLoginResultFromSharedPreferences(Android.Content.ISharedPreferences preferences)
        {
            // A missing key yields an empty string, which the JSON deserializer rejects; the empty
            // catch then keeps the new LoginResponse, so absent or malformed data gives an empty
            // object instead of an exception.
            var jsonLoginResult = preferences.GetString(LastLoginResultKey, "");
            LoginResponse loginResult = new LoginResponse();

            try
            {
                loginResult = JsonSerializer.Deserialize<LoginResponse>(jsonLoginResult);
            }
            catch { }

            return loginResult;
        }

        public static LoginRequest GetLoginDataFromSharedPreferences(Android.Content.ISharedPreferences preferences)
        {
            // Missing keys read as empty strings, so a login that was never saved produces a
            // request that IsLoginDataValid rejects; DeviceId is never stored and comes from
            // ApplicationHelper on each read.
            LoginRequest loginData = new LoginRequest();
            loginData.PartitaIva = preferences.GetString(PartitaIvaKey, "");
            loginData.Email = preferences.GetString(EmailKey, "");
            loginData.Password = preferences.GetString(PasswordKey, "");
            loginData.DeviceId = ApplicationHelper.GetDeviceId();
            return loginData;
        }

        public static void StoreCredentialsToSharedPreferences(Android.Content.ISharedPreferences preferences, LoginRequest loginRequest)
        {
            var preferencesEditor = preferences.Edit();
            preferencesEditor.PutString(PartitaIvaKey, loginRequest.PartitaIva);
            preferencesEditor.PutString(EmailKey, loginRequest.Email);
            preferencesEditor.PutString(PasswordKey, loginRequest.Password);
            preferencesEditor.Apply();
        }

        public static void DeleteCredentialsFromSharedPreferences(Android.Content.ISharedPreferences preferences)
        {
            var preferencesEditor = preferences.Edit();
            // Only the credentials are removed; the saved login result stays.
            preferencesEditor.Remove(PartitaIvaKey);
            preferencesEditor.Remove(EmailKey);
            preferencesEditor.Remove(PasswordKey);
            preferencesEditor.Apply();
        }

        public static void StoreLoginResultToSharedPreferences(Android.Content.ISharedPreferences preferences, LoginResponse loginResult)
        {
            var preferencesEditor = preferences.Edit();
            preferencesEditor.PutString(LastLoginResultKey, JsonSerializer.Serialize(loginResult));
            preferencesEditor.Apply();
        }

        public static bool IsLoginDataValid(LoginRequest loginData)
        {
            // A null, empty or whitespace-only value in any of the four fields fails; for example,
            // a request read from empty preferences fails at PartitaIva.
            if (loginData == null) return false;
            if (string.IsNullOrWhiteSpace(loginData.PartitaIva)) return false;
            if (string.IsNullOrWhiteSpace(loginData.Email)) return false;
            if (string.IsNullOrWhiteSpace(loginData.Password)) return false;
            if (string.IsNullOrWhiteSpace(loginData.DeviceId)) return false;
            return true;
        }

        public static bool IsOnlineSessionValid()
        {
            if (GarveDorApplication.Instance.AuthenticationHandler?.AuthenticationService?.LoginResponse?.AuthenticationToken == null) return false;
            if (GarveDorApplication.Instance.AuthenticationHandler?.AuthenticationService?.LoginResponse?.User == null) return false;

            if (string.IsNullOrEmpty(GarveDorApplication.Instance.AuthenticationHandler.AuthenticationService.LoginResponse.AuthenticationToken.Token)) return false;
            // The token counts as expired once ExpireDateTime is earlier than the current time
            // taken in UTC.
            if (GarveDorApplication.Instance.AuthenticationHandler.AuthenticationService.LoginResponse.AuthenticationToken.ExpireDateTime < DateTime.Now.ToUniversalTime()) return false;

            // Even with a live token, a ServiceEndDate of the user's Ditta that has already passed
            // ends the session.
            if (GarveDorApplication.Instance.AuthenticationHandler.AuthenticationService.LoginResponse.User.Ditta.ServiceEndDate < DateTime.Now) return false;

            return true;
        }

        public static bool IsOfflineSessionValid()
        {
            if (GarveDorApplication.Instance?.AuthenticationHandler == null) return false;
            if (GarveDorApplication.Instance.AuthenticationHandler.OfflineLoginResponse == null) return false;

            if (string.IsNullOrEmpty(GarveDorApplication.Instance.AuthenticationHandler.OfflineLoginResponse.AuthenticationToken.Token)) return false;
            // The offline copy is accepted for 48 hours from IssuedDateTime, whatever the token's
            // own expiry; a token issued at 10:00 stops counting after 10:00 two days later.
            if (GarveDorApplication.Instance.AuthenticationHandler.OfflineLoginResponse.AuthenticationToken.IssuedDateTime.AddHours(48) < DateTime.Now) return false;

            if (GarveDorApplication.Instance.AuthenticationHandler.OfflineLoginResponse.User.Ditta.ServiceEndDate < DateTime.Now) return false;

            if (GarveDorApplication.Instance.AuthenticationHandler.OfflineLoginResponse.User.Ditta.ServiceEndDate < DateTime.Now) return false;
            return true;
        }

        public static bool IsSessionValid()
        {
            // The offline copy is consulted only when the online check fails.
            return IsOnlineSessionValid() || IsOfflineSessionValid();
        }
    }
}
