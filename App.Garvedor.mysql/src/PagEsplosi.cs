/*
 * Shows a remote parts page inside a WebView with JavaScript on, under the shared drawer layout.
 * The Back key walks the page's own history before it leaves the activity. Both menu items only go
 * back.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Google.Android.Material.Navigation;
using Android.Views;
using Android.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Preference;
using App.Garvedor.mysql.Resources;
using App.Garvedor.mysql.Resources.DataHelper;
using Google.Android.Material.FloatingActionButton;
using Google.Android.Material.Navigation;

using System.Collections.Generic;
using View = Android.Views.View;
using Android.Content.PM;
using Android.OS;
using Android.Webkit;
using Google.Android.Material.Navigation;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Core.Content;
using Android.Content.Res;
using Java.Util;

namespace App.Garvedor.mysql
{
    [Activity(Label = "Esplosi", Theme = "@style/AppTheme.NoActionBar", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.KeyboardHidden, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class PagEsplosi : MainDrawerActivity
    {
        WebView web_view;
        List<Domain.Deposito> items = new List<Domain.Deposito>();
        Database db = new Database();
        protected override int ContentViewResourceId => Resource.Layout.nav_label_esplosi;
        protected override int DisabledNavItemId => Resource.Id.nav_label_ditta_app_propria;
        protected override int MenuResourceId => Resource.Menu.main_esplosi;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            web_view = FindViewById<WebView>(Resource.Id.webview);
            // Set before LoadUrl so that scripts are already allowed on the first page load.
            web_view.Settings.JavaScriptEnabled = true;
            // Loading starts in OnCreate, each time the activity is created.
            web_view.LoadUrl("https://www.parts-catalog.example/esplosimobile.aspx");
        }
        /// <summary>
        /// While the WebView has history, Back goes to the previous page and returns true, so the
        /// activity is not closed. On the first page, or for any other key, the base handling runs.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                if (web_view.CanGoBack())
                {
                    web_view.GoBack();

                    return true;
                }
            }

            return base.OnKeyDown(keyCode, e);
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {
                    // Unlike the other pages, logout here does not end the process; it behaves the
                    // same as the back item.
                    case Resource.Id.nav_logout:
                        OnBackPressed();
                        break;
                    case Resource.Id.nav_back:
                        OnBackPressed();
                        break;
                    default:
                        break;
                }
            }
            return base.OnOptionsItemSelected(item);
        }
    }
    
}
