/*
 * Activity that, when started with a "url" extra, reads the stored user from the local Database
 * and passes a login address carrying that user's name and password to whichever app handles
 * ACTION_VIEW. Layout, menu and the disabled drawer item come from the MainDrawerActivity
 * overrides, and options menu items open PagWebAnagrafiche, end the process or go back.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources.DataHelper;

using Uri = Android.Net.Uri;

namespace App.Garvedor.mysql
{
    [Activity(Label = "lgWeb", Theme = "@style/AppTheme.NoActionBar", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class pagLGWeb : MainDrawerActivity
    {
        Database db;
        List<Utente> lstSource = new List<Utente>();
        private static ProgressBar pr;
        public Uri imageUri;
        protected override int ContentViewResourceId => Resource.Layout.app_bar_main;
        protected override int DisabledNavItemId => Resource.Id.nav_appuntamento_list;
        protected override int MenuResourceId => Resource.Menu.main;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            db = new Database();

            List<Utente> lstSource = new List<Utente>();
            // SelectUtente(1) must return at least one row, because an empty list makes the index
            // [0] below throw.
            lstSource = db.SelectUtente(1);
            // Escaping stops characters such as & or = in the name or password from splitting the
            // query string, and a null value becomes an empty parameter.
            string User = System.Uri.EscapeDataString(lstSource[0].User ?? "");
            string Pass = System.Uri.EscapeDataString(lstSource[0].Password ?? "");

            string value = Intent.GetStringExtra("url");
            // Only the presence of the extra matters, since its value is never put into the
            // address.
            if (value != null)
            {
                Uri uri = Android.Net.Uri.Parse("https://www.webportal.example/login.aspx?user=" + User + "&pass=" + Pass);
                Intent i = new Intent(Intent.ActionView, uri);
                StartActivity(i);
            }

        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {

                switch (item.ItemId)
                {
                    case Resource.Id.menu_refresh:
                        Intent intent = new Intent(this, typeof(PagWebAnagrafiche));
                        StartActivity(intent);
                        break;

                    case Resource.Id.menu_esci:
                        // Exit(0) stops the whole process, not just this activity.
                        Java.Lang.JavaSystem.Exit(0);
                        break;

                    case 2131363413:
                        OnBackPressed();
                        break;

                }
            }
            // The base handling still runs for every item, including the ones handled above.
            return base.OnOptionsItemSelected(item);
        }
    }


}
