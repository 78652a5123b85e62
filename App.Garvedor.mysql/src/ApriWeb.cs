/*
 * Shows a web page inside the app. It reads the first user record from the local database and,
 * when the launching intent carries a "url" extra, opens that address through the remote-access
 * page on the user's domain, sending the stored user name and password as query parameters.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources.DataHelper;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;

namespace App.Garvedor.mysql
{
    [Activity(Label = "Apri Web", Theme = "@style/AppTheme.NoActionBar", WindowSoftInputMode = SoftInput.AdjustResize, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.KeyboardHidden)]
    public class ApriWeb : MainDrawerActivity
    {
        List<Utente> lstSource = new List<Utente>();
        Android.Webkit.WebView vv;
        Database db;
        protected override int ContentViewResourceId => Resource.Layout.ApriWeb;
        protected override int DisabledNavItemId => Resource.Id.nav_url_sap;
        protected override int MenuResourceId => Resource.Menu.nav_menu;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            db = new Database();

            List<Utente> lstUtente = new List<Utente>();

            lstUtente = db.SelectUtente(1);

            // With no user record the method returns before the web view is set up, so nothing is
            // loaded.
            if (lstUtente == null || lstUtente.Count == 0)
                return;

            string User = lstUtente[0].User;
            string Password = lstUtente[0].Password;
            string Dominio = lstUtente[0].Dominio;

            string URL = Intent.GetStringExtra("url");

            if (URL != null)
            {
                vv = FindViewById<Android.Webkit.WebView>(Resource.Id.webViewCalendar);

                Android.Webkit.WebSettings webSettings = vv.Settings;
                webSettings.SetRenderPriority(Android.Webkit.WebSettings.RenderPriority.High);

                // The target pages depend on JavaScript, so it is switched on before any URL is
                // loaded.
                webSettings.JavaScriptEnabled = true;

                vv.SetWebChromeClient(new Android.Webkit.WebChromeClient());


                // Each value is percent-escaped so that a url containing & or = stays one
                // parameter, and a null user name or password is sent as an empty value.
                string surl = "https://" + Dominio + "/ControlloAccessoRemoto.aspx?url=" + Uri.EscapeDataString(URL) + "&u=" + Uri.EscapeDataString(User ?? string.Empty) + "&p=" + Uri.EscapeDataString(Password ?? string.Empty);

                vv.LoadUrl(surl);
            }
        }
    }
}
