/*
 * Prepares a host activity's toolbar, setting the given title, a back-arrow navigation icon and
 * the flag that lets the window draw the system bar backgrounds. The navigation view is kept in a
 * field, and an options handler maps back, home and exit.
 */
using Android.App;
using Android.Content;
using AndroidX.AppCompat.App;
using Android.OS;

using Java.Lang;
using Google.Android.Material.Navigation;
using IMenuItem = Android.Views.IMenuItem;


namespace App.Garvedor.mysql
{
    internal class pagMenuWebToolbar : AndroidX.AppCompat.App.AppCompatActivity
    {
        public pagMenuWebToolbar(Activity attivita,AndroidX.AppCompat.Widget.Toolbar toolbar, string titolo,NavigationView navigationView)
        {

            this.navigationView = navigationView;
            toolbar.Title = titolo;
            toolbar.SetNavigationIcon(Resource.Drawable.my_arrow_back_24dp);

           
            // The flag is set on the host's window, not on this object's own.
            attivita.Window.AddFlags(Android.Views.WindowManagerFlags.DrawsSystemBarBackgrounds);

        }

        private NavigationView navigationView;



        /// <summary>
        /// Back pops the screen, home starts MainActivity and exit ends the process. The base
        /// result is always returned.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
                switch (item.ItemId)
                {
                    case Resource.Id.action_back:
                        base.OnBackPressed();
                            break;
                        case Resource.Id.action_home:
                        Intent intent = new Intent(this, typeof(MainActivity));
                        StartActivity(intent);
                            break;
                        case Resource.Id.action_exit:
                        JavaSystem.Exit(0);
                        break;
                }

            return base.OnOptionsItemSelected(item);
        }

    }
}
