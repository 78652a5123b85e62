/*
 * Shows the remote site in a WebView, logged in with the domain, user name and password from the
 * first record returned by SelectUtente(1). The same login page is reloaded whenever a menu item
 * is chosen. The nested webViewListener keeps navigation inside the view and drives the shared
 * static progress bar. OnActivityResult hands a file-chooser result back to a pending WebView
 * callback, and FileChooserWebChromeClient forwards openFileChooser calls to a delegate given at
 * construction.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using App.Garvedor.mysql.Resources.DataHelper;
using App.Garvedor.Domain;
using System.Collections.Generic;
using DataHelper = App.Garvedor.mysql.Resources.DataHelper;

namespace App.Garvedor.mysql
{
    [Activity(Label = "Lg Web", Theme = "@style/AppTheme.NoActionBar", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize,
     WindowSoftInputMode = SoftInput.StateHidden)]
    public class LgWeb : MainDrawerActivity
    {
        private DataHelper.Database db;
        protected override int ContentViewResourceId => Resource.Layout.LgWeb;
        private List<Utente> lstSource = new List<Utente>();
        /// <summary>
        /// Static, so the nested webViewListener can reach it without an activity reference; each
        /// LgWeb sets it in OnCreate.
        /// </summary>
        private static ProgressBar pr;
        private WebView vv;
        static readonly int FILECHOOSER_RESULTCODE = 1;
        private IValueCallback mUploadMessage;
        protected override int DisabledNavItemId => Resource.Id.nav_vetrina;
        protected override int MenuResourceId => Resource.Menu.lgWebMenu;
 
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            db = new App.Garvedor.mysql.Resources.DataHelper.Database();
            // Tables are created before SelectUtente(1) reads them; an empty result makes
            // lstSource[0] throw.
            db.CreateTables();
            lstSource = db.SelectUtente(1);
            vv = FindViewById<WebView>(Resource.Id.webView1);
            pr = FindViewById<ProgressBar>(Resource.Id.progressBar1);
            vv.SetWebViewClient(new webViewListener());
            vv.SetWebChromeClient(new WebChromeClient());
            WebSettings set = vv.Settings;
            set.JavaScriptEnabled = true;
            string dominio = lstSource[0].Dominio.ToString();
            // EscapeDataString percent-encodes the value so a character such as & or = cannot
            // split the query string, e.g. "a&b" becomes "a%26b"; dominio is used unescaped as the
            // host.
            string user = Uri.EscapeDataString(lstSource[0].User.ToString());
            string password = Uri.EscapeDataString(lstSource[0].Password.ToString());
            vv.LoadUrl("https://" + dominio + "/login.aspx?user=" + user + "&password=" + password + "");
        }
    
        protected override void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent intent)
        {
            if (requestCode == FILECHOOSER_RESULTCODE)
            {
                if (null == mUploadMessage) return;
                // A missing intent or any result other than Ok, such as a cancel, yields null;
                // otherwise the value is the chosen file's Uri.
                var result = intent == null || (int)resultCode != (int)Result.Ok ? null :  intent.Data;
                Java.Lang.Object p = result; 
                mUploadMessage.OnReceiveValue(p);
                // Cleared so each callback receives one value and a later result returns early.
                mUploadMessage = null;
            }
        }
        /// <summary>
        /// on click refresh 
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Every menu item, whatever its id, reloads the login page with the stored values.
            string dominio = lstSource[0].Dominio.ToString();
            string user = Uri.EscapeDataString(lstSource[0].User.ToString());
            string password = Uri.EscapeDataString(lstSource[0].Password.ToString());
            vv.LoadUrl("https://" + dominio + "/login.aspx?user=" + user + "&password=" + password + "");
            return base.OnOptionsItemSelected(item);
        }
        public class webViewListener : WebViewClient
        {
            /// <summary>
            /// Loads each link in this same view and returns true so the link is not handed to
            /// another app, then shows the progress bar.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                view.LoadUrl(url);
                pr.Visibility = ViewStates.Visible;
                return true;
            }

            public override void OnPageStarted(WebView view, string url, Android.Graphics.Bitmap favicon)
            {
                // Copies the WebView's 0–100 load progress to the bar.
                pr.Progress = (view.Progress);
            }

            public override void OnLoadResource(WebView view, string url)
            {

                pr.Progress = (view.Progress);
            }

            public override void OnPageFinished(WebView view, string url)
            {
                pr.Progress = (0);
                pr.Visibility = ViewStates.Gone;
            }
        }

    }
    class FileChooserWebChromeClient : WebChromeClient
    {
        private Action<IValueCallback, Java.Lang.String, Java.Lang.String> callback;

        public FileChooserWebChromeClient(Action<IValueCallback, Java.Lang.String, Java.Lang.String> callback)
        {
            this.callback = callback;
        }

        /// <summary>
        /// Export makes this method callable from Java by this name, since it overrides no C#
        /// member; each call passes its arguments unchanged to the stored delegate.
        /// </summary>
        [Java.Interop.Export]
        public void openFileChooser(IValueCallback uploadMsg, Java.Lang.String acceptType, Java.Lang.String capture)
        {
            callback(uploadMsg, acceptType, capture);
        }
    }
}
