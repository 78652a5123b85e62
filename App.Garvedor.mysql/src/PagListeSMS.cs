/*
 * Shows the saved SMS lists from the local database and opens PagInvioSms for the one tapped.
 * OnCreate first reads the local user record and may run an SMS sync chosen by the "Aggiorna" and
 * "Controllo" intent extras. If that step throws, it opens the configuration form, and it still
 * loads the list afterwards. Tapping a row passes the row's item id to the send page.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Database.Sqlite;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using App.Garvedor.Domain;
using Newtonsoft.Json.Linq;
using App.Garvedor.mysql;
using App.Garvedor;
using Java.Lang;
using Google.Android.Material.Navigation;
using AndroidX.DrawerLayout.Widget;
using Android.Util;
using AndroidX.AppCompat.Widget;
using Google.Android.Material.FloatingActionButton;
using App.Garvedor.mysql.Resources;
using App.Garvedor.mysql.Resources.DataHelper;
using App.Garvedor.mysql.Resources.value_v21;

namespace App.Garvedor.mysql
{
    [Activity(Label = "Lista SMS", Theme = "@style/AppTheme.NoActionBar", ConfigurationChanges = global::Android.Content.PM.ConfigChanges.KeyboardHidden | global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize, WindowSoftInputMode = global::Android.Views.SoftInput.AdjustResize)]
    public class PagListeSMS : MainDrawerActivity
    {
        private Android.Widget.ListView lstDataSMS;
        private string sql;
        /// <summary>
        /// Created in OnCreate and used by loadData to read the lists.
        /// </summary>
        Database db;
        UtilityArchivi ua = new UtilityArchivi();
        private List<Utente> lstSource = new List<Utente>();
        private List<listaSMS> lstSourceSMS = new List<listaSMS>();

        protected override int ContentViewResourceId => Resource.Layout.pag_liste_sms;
        protected override int DisabledNavItemId => Resource.Id.nav_SmsInviaMasivi;
        protected override int MenuResourceId => Resource.Menu.navigation_drawer_with_argomenti;

        protected override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);

            lstDataSMS = FindViewById<ListView>(Resource.Id.lstDataSMS);

            db = new Database();

            try
            {
                // Reads user 1; an empty result throws at index 0, which sends control to the
                // configuration form in the catch block.
                lstSource = db.SelectUtente(1);
                var s_app = lstSource[0].Abilitato;

                UtilitySincronizza sincronizza = new UtilitySincronizza();
                string myAction;
                string myAction1;
                string sky_download = "0";
                // Get the intent that started this activity     
                myAction = Intent.GetStringExtra("Aggiorna");
                // "Aggiorna" equal to "0" skips the sync; any other value, including a missing
                // extra, lets "Controllo" decide.
                if (myAction == "0")
                {
                    sky_download = "0";
                }
                else
                {
                    myAction1 = Intent.GetStringExtra("Controllo");
                    sky_download = myAction1;
                }
                // The sync runs whenever "Controllo" is not "0"; a missing "Controllo" is null and
                // so still starts the sync.
                if (sky_download != "0")
                    sincronizza.SincronizzaSMS(false);
            }
            catch (System.Exception ex)
            {
                // Opens the configuration form when the user record or the sync fails; execution
                // then continues and still loads the list.
                Intent Tabelle = new Intent(this, typeof(ConfigurazioniFormActivity));
                StartActivity(Tabelle);
            }



            lstDataSMS = FindViewById<ListView>(Resource.Id.lstDataSMS);

            loadData();

            lstDataSMS.ItemClick += lstDataSMS_ItemClick;
        }

        /// <summary>
        /// Forwards the adapter's item id as the string "id" extra, which PagInvioSms parses back
        /// with int.Parse.
        /// </summary>
        public void lstDataSMS_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            Intent Cliente = new Intent(this, typeof(PagInvioSms));
            Cliente.PutExtra("id", System.Convert.ToString(e.Id.ToString()));
            StartActivity(Cliente);
        }

        //Load Data SQLite To Listview SQLite Table
        //--------------------------------------
        private void loadData()
        {

            // Rebinds the list from the local SMS table with a new adapter each time.
            lstSourceSMS = db.SelectTableSMS();
            ListViewAdapterlistesms adapter = new ListViewAdapterlistesms(this, lstSourceSMS);
            lstDataSMS.Adapter = adapter;
        }

        private void DownloadData()
        {
            UtilitySincronizza sincronizza = new UtilitySincronizza();
            sincronizza.SincronizzaAgenda(false);

        }


        /// <summary>
        /// The exit item ends the whole process; the back item starts MainActivity rather than
        /// closing this page.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {

                    case Resource.Id.nav_esci:

                        Java.Lang.JavaSystem.Exit(0);
                        break;

                    case Resource.Id.nav_indietro:
                        Intent frm_main = new Intent(this, typeof(MainActivity));
                        StartActivity(frm_main);
                        break;

                }
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}
