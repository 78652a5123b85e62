/*
 * Lists the locally stored notices and leads to their detail and creation pages. OnCreate first
 * calls the notice sync through UtilitySincronizza, and then loadData reads the Database table
 * into a ListViewAdapterAvvisi. Tapping a row opens PagAvviso with that row's id, and the floating
 * button opens PagNuovoAvviso.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Preference;
using App.Garvedor.mysql.Resources;
using App.Garvedor.mysql.Resources.DataHelper;
using Google.Android.Material.FloatingActionButton;
using Google.Android.Material.Navigation;
using System;
using System.Collections.Generic;
using View = Android.Views.View;

namespace App.Garvedor.mysql
{
    [Activity(Label = "Avvisi", Theme = "@style/AppTheme.NoActionBar", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.KeyboardHidden, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class PagAvvisi : MainDrawerActivity
    {
        UtilityArchivi ua = new UtilityArchivi();
        List<App.Garvedor.Domain.Utente> lstSource = new List<Domain.Utente>();
        ListView lstDataAvvisi;
        List<Domain.Avvisi> lstSourceApp = new List<Domain.Avvisi>();
        string sql;
        DrawerLayout drawerLayout;
        NavigationView navigationView;
        protected override int ContentViewResourceId => Resource.Layout.nav_label_avvisi;
        protected override int DisabledNavItemId => Resource.Id.nav_label_ditta_app_propria;
        protected override int MenuResourceId => Resource.Menu.main_nothing_selected;
        Database db;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var fab = FindViewById<FloatingActionButton>(Resource.Id.fab);
            fab.Click += Fab_Click;
            lstDataAvvisi = FindViewById<ListView>(Resource.Id.lstDataAvvisi);
            db = new Database();
            UtilitySincronizza us = new UtilitySincronizza();
            // Called before loadData, so the list reads the table only after SincronizzaAvvisi has
            // returned.
            DownloadData();
            lstDataAvvisi = FindViewById<ListView>(Resource.Id.lstDataAvvisi);
            loadData();
            lstDataAvvisi.ItemClick += lstDataAvvisi_ItemClick;
        }
        private void Fab_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(PagNuovoAvviso));
            StartActivity(intent);
        }
        public void lstDataAvvisi_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Intent intent = new Intent(this, typeof(PagAvviso));
            // The id is sent as a string. PagAvviso parses it with int.Parse and passes it to
            // SelectAvviso, so the id the adapter reports for each row decides which record opens.
            intent.PutExtra("id", Convert.ToString(e.Id));
            StartActivity(intent);
        }

        void loadData()
        {
            // Replaces the whole source list and the adapter on each call, so the rows mirror what
            // SelectTableAvvisi returns.
            lstSourceApp = db.SelectTableAvvisi();
            ListViewAdapterAvvisi adapterApp = new ListViewAdapterAvvisi(this, lstSourceApp);
            lstDataAvvisi.Adapter = adapterApp;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {
                    case Resource.Id.nav_logout:
                        // Ends the whole process with exit code 0, rather than finishing only this
                        // activity.
                        Java.Lang.JavaSystem.Exit(0);
                        break;
                    case Resource.Id.nav_back:
                        // Starts MainActivity with no intent flags, so this page stays on the back
                        // stack.
                        Intent intent = new Intent(this, typeof(MainActivity));
                        StartActivity(intent);
                        break;
                       
                    default:
                        break;
                }
            }
            // Every item, handled or not, still goes to the base implementation, and its return
            // value is passed back.
            return base.OnOptionsItemSelected(item);
        }

        private void DownloadData()
        {
            UtilitySincronizza us = new UtilitySincronizza();
             us.SincronizzaAvvisi(false);
        }

    }
}
