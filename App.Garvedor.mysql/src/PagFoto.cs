/*
 * Takes a photo with an external camera app and shows a scaled copy of it. OnCreate builds its own
 * toolbar and navigation drawer, and creates the target folder when a camera app exists. The
 * button stores a new file path in the static PagFoto.App holder and starts the camera.
 * OnActivityResult reads that same path, adds the photo to the gallery and loads it into the
 * ImageView. The drawer items open the program's list and settings pages.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Google.Android.Material.Navigation;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Content.Res;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.DrawerLayout.Widget;
using Android.Content.Res;
using Android.Graphics;
using Android.Provider;
using Android.Content;
using Android.Net;
using Android.Runtime;
using Environment = Android.OS.Environment;
using ContentResolver = Android.Content.ContentResolver;
using Android.Database;
using Google.Android.Material.FloatingActionButton;

using File = Java.IO.File;
using Java.Lang;
using Exception = System.Exception;
using System;

namespace App.Garvedor.mysql
{
    [Activity(Label = "PagFoto")]
    public class PagFoto : AppCompatActivity
    {
        /// <summary>
        /// These fields are static, so the target file and folder outlive this activity instance
        /// while the camera app runs, as long as the process does. OnActivityResult depends on
        /// _file still holding the path that TakeAPicture set.
        /// </summary>
        public static class App
        {
            public static File _file;
            public static File _dir;
            public static Bitmap bitmap;
        }
        private DrawerLayout drawerLayout;
        private NavigationView navigationView;
        ImageView _imageView;
        protected override void OnCreate(Bundle savedInstanceState)
        {

            // Unlike the other pages, this one extends AppCompatActivity, so the toolbar, drawer
            // toggle and navigation are set up here by hand.
            base.OnCreate(savedInstanceState);
            this.SetContentView(Resource.Layout.nav_label_foto);
            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            toolbar.Title = "GARVEDOR";
            toolbar.SetNavigationIcon(Resource.Drawable.baseline_menu_white_24);
            this.Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawerLayout);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            // The toggle is added as a drawer listener and synced, so the toolbar icon matches the
            // drawer's open or closed state.
            var drawerToggle = new ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.drawerOpen, Resource.String.drawerClose);
            drawerLayout.AddDrawerListener(drawerToggle);
            drawerToggle.SyncState();
            navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
            setupDrawerContent(navigationView);
            _imageView = FindViewById<ImageView>(Resource.Id.imageView1);
            FindViewById<FloatingActionButton>(Resource.Id.fab).Click += TakeAPicture;

            // Without a camera app the folder is not created, and _dir keeps whatever value it
            // already had, which is null on first start.
            if (IsThereAnAppToTakePictures())
            {
                CreateDirectoryForPictures();
            }
        }
        private void CreateDirectoryForPictures()
        {
            // The photos go in a "GarveDor" folder under the public Pictures directory.
            PagFoto.App._dir = new File(
                Environment.GetExternalStoragePublicDirectory(
                    Environment.DirectoryPictures), "GarveDor");
            // Mkdirs also creates any missing parent folders.
            if (!PagFoto.App._dir.Exists())
            {
                PagFoto.App._dir.Mkdirs();
            }
        }
        private bool IsThereAnAppToTakePictures()
        {
            Intent intent = new Intent(MediaStore.ActionImageCapture);
            // MatchDefaultOnly limits the query to activities that accept the default category,
            // which are the ones StartActivity can resolve implicitly.
            var availableActivities = this.PackageManager.QueryIntentActivities(
                intent, PackageInfoFlags.MatchDefaultOnly);

            return availableActivities != null && availableActivities.Count > 0;
        }
        private void TakeAPicture(object sender, EventArgs eventArgs)
        {
            Intent intent = new Intent(MediaStore.ActionImageCapture);
            // A new GUID per shot gives each photo its own name, such as myPhoto_<guid>.jpg, so
            // earlier photos are not overwritten.
            PagFoto.App._file = new File(
                PagFoto.App._dir, string.Format("myPhoto_{0}.jpg", System.Guid.NewGuid()));
            // The camera app writes the full image to this Uri, which
            // Helpers.FileHelper.GetFileUri builds. Request code 0 is the value OnActivityResult
            // receives.
            intent.PutExtra(MediaStore.ExtraOutput, Helpers.FileHelper.GetFileUri(PagFoto.App._file));

            StartActivityForResult(intent, 0);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Make it available in the gallery
            Intent mediaScanIntent = new Intent(Intent.ActionMediaScannerScanFile);
            // The scan broadcast uses a file Uri for the same path, so the photo appears in the
            // gallery.
            Android.Net.Uri contentUri = Android.Net.Uri.FromFile(PagFoto.App._file);
            mediaScanIntent.SetData(contentUri);
            SendBroadcast(mediaScanIntent);

            // Display in ImageView. We will resize the bitmap to fit the display.
            // Loading the full sized image will consume to much memory
            // and cause the application to crash.

            int height = Resources.DisplayMetrics.HeightPixels;
            int width = _imageView.Height;
            // Example of the helper's sampling: for a 4000x3000 photo and a screen height of 1280
            // pixels, the image is wider than tall. The sample size is 3000 / 1280 = 2, so the
            // bitmap decodes at about 2000x1500. Disposing the wrapper after SetImageBitmap leaves
            // the ImageView holding the bitmap.
            using (Android.Graphics.Bitmap bitmap = PagFoto.App._file.Path.LoadAndResizeBitmap(width, height))
            {
                _imageView.SetImageBitmap(bitmap);
                PagFoto.App.bitmap = null;
            }

            // Dispose of the Java side bitmap.
            GC.Collect();
        }
        void setupDrawerContent(NavigationView navigationView)
        {
            navigationView.NavigationItemSelected += (sender, e) =>
            {
                // The tapped item is marked checked and the drawer is closed before the switch.
                // Items without a case do only that.
                e.MenuItem.SetChecked(true);
                //open new activity
                drawerLayout.CloseDrawers();
                if (e.MenuItem != null)
                {
                    Intent intent;
                    switch (e.MenuItem.ItemId)
                    {
                        case Resource.Id.nav_label_avvisi:
                            intent = new Intent(this, typeof(PagAvvisi));
                            StartActivity(intent);
                            break;
                        case Resource.Id.nav_label_app_attive:
                            intent = new Intent(this, typeof(ApparecchioListActivity));
                            StartActivity(intent);
                            break;
                        case Resource.Id.nav_label_cerca_clienti:
                            intent = new Intent(this, typeof(PagListaRTC));
                            StartActivity(intent);
                            break;
                        case Resource.Id.nav_label_ditta_app_propria:
                            intent = new Intent(this, typeof(AppuntamentoListActivity));
                            // This entry alone passes an extra: Controllo set to "0", for
                            // AppuntamentoListActivity.
                            intent.PutExtra("Controllo", "0");
                            StartActivity(intent);
                            break;
                        case Resource.Id.nav_label_app_conserv_e_Manut:
                            intent = new Intent(this, typeof(ClienteAppuntamentoListActivity));
                            StartActivity(intent);
                            break;
                        case Resource.Id.nav_config:
                            intent = new Intent(this, typeof(ConfigurazioniFormActivity));
                            StartActivity(intent);
                            break;
                        case Resource.Id.nav_label_interventi:
                            intent = new Intent(this, typeof(InterventoListActivity));
                            StartActivity(intent);
                            break;

                    }
                }
            };
        }
        public override bool OnCreateOptionsMenu(IMenu menu)
        {

            // The toolbar menu comes from main, while the drawer's items are inflated into
            // navigationView here, each time the options menu is created.
            this.MenuInflater.Inflate(Resource.Menu.main, menu);
            navigationView.InflateMenu(Resource.Menu.main_nothing_selected);
            return true;
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {
                    case Resource.Id.nav_logout:
                        // Logout ends the whole process with exit code 0. Other items go to the
                        // base handling.
                        JavaSystem.Exit(0);
                        break;
                    default:
                        break;
                }
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}
