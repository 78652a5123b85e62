/*
 * Builds the app-wide services when Android starts the process. OnCreate publishes the instance
 * through the static Instance and sets DittaId in ApplicationState. It then reads the saved login
 * from the default shared preferences and hands that one login request to both ApiServiceContext
 * and AuthenticationHandler.
 */
using System;

using Android.App;
using Android.Runtime;
using Android.Content;
using App.Garvedor.mysql.AppSettings;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql;
using App.Garvedor.mysql.Resources.DataHelper;
using AlveRen.GarveDor.Services.Api;
using AlveRen.GarveDor.Services.Dtos.Aggregates.Users;
using Android.Provider;
using Android.Media.Session;
using FluentValidation;

namespace App.Garvedor.mysql
{
    /// <summary>
    /// UsesCleartextTraffic lets the app open plain HTTP connections.
    /// </summary>
    [Application(UsesCleartextTraffic = true)]
    public class GarveDorApplication : Application
    {
        /// <summary>
        /// Assigned in OnCreate. The null! initializer only quiets nullable warnings, so a read
        /// before OnCreate gets null.
        /// </summary>
        public static GarveDorApplication Instance { get; private set; } = null!;

        public ApplicationState ApplicationState => applicationState;
        public ApiServiceContext ApiServiceContext { get; private set; } = null!;
        public AuthenticationHandler AuthenticationHandler { get; private set; } = null!;

        private ApplicationState applicationState = new ApplicationState();

        public GarveDorApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override void OnCreate()
        {
            Instance = this;
            // The technician's company, as the activation left it in the local Utente row.
            applicationState.DittaId = new Database().GetUtenteById(1)?.IdDitta ?? 1;

            var loginRequest = AuthenticationHelper.GetLoginDataFromSharedPreferences(Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(this)!);

            ApiServiceContext = new ApiServiceContext(
                AppSettings.Settings.WebApiBaseUrl, 
                loginRequest); 

            // Takes its authentication service from ApiServiceContext, so that context has to be
            // built first.
            AuthenticationHandler = new AuthenticationHandler(
                this, 
                loginRequest, 
                ApiServiceContext.AuthenticationService,
                AppSettings.Settings.OfflineDbPath);

            base.OnCreate();
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
        }

    }
}
