/*
 * Edits one RTC type 1 report. OnCreate reads an integer id from the launching intent, loads the
 * matching rows through Database.Selectrtc1 and copies the first row into form fields, filling
 * empty date and time fields with the current moment. Picker buttons write a chosen date or time
 * back into those same fields. Saving re-reads every field, builds a new RapportoRTC1, stores it
 * with Updatertc1 and then calls SincronizzaFumi(false). The activity also sets up its own
 * toolbar, drawer toggle and navigation menu, and starts other activities from drawer and toolbar
 * selections.
 */
namespace App.Garvedor.mysql
{
    using System;
    using System.Collections.Generic;
    using Android.App;
    using Android.Content;
    using Android.OS;
    using Android.Runtime;
    using Android.Views;
    using Android.Widget;
    using AndroidX.AppCompat.App;
    using AndroidX.AppCompat.Widget;
    using Android.Content.PM;
    using Google.Android.Material.Navigation;
    using AndroidX.DrawerLayout.Widget;
    using Java.Interop;
    using Android.Text;
    using App.Garvedor.mysql.Resources.DataHelper;
    using App.Garvedor.Domain;

    [Activity(Label = "pagRTC1")]
    public class pagRTC1 : AppCompatActivity
    {
        /// <summary>
        /// Result of Selectrtc1 for the intent id; only element 0 is ever read.
        /// </summary>
        List<RapportoRTC1> lstSource = new List<RapportoRTC1>();
        private Database db;
        Bundle _SavedInstanceState;
        DrawerLayout drawerLayout;
        NavigationView navigationView;
        /// <summary>
        /// Kept as fields so the time-picker callbacks can write into them; they are found by the
        /// same ids as dalleOre and alleOre, so they are the same views.
        /// </summary>
        TextView time_display1, time_display2;
        ImageView pick_button1, pick_button2;
        bool ckSincro;
        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
             _SavedInstanceState = savedInstanceState;
            SetContentView(Resource.Layout.activity_pagRtc1);
            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
         
            toolbar.Title = "RTC Tipo 1";
            toolbar.SetNavigationIcon(Resource.Drawable.  ic_hamburger_menu);
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            // nav drawer and item select  
            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            // Installs the toolbar as the action bar before the home-button settings below are
            // applied to it.
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
            // The toggle links the toolbar's navigation button to the drawer, and SyncState
            // matches its icon to whether the drawer is open or closed.
            var toggle = new ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.navigation_drawer_open, Resource.String.navigation_drawer_close);
            drawerLayout.AddDrawerListener(toggle);
            toggle.SyncState();
            navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
            // The selection handler is attached here, but the drawer's menu items are inflated
            // only later, in OnCreateOptionsMenu.
            setupDrawerContent(navigationView);
            #region visualizza dati
            db = new Database();
            // Precondition: the intent carries an "id" extra holding integer text. A missing extra
            // fails on ToString, and non-numeric text fails in int.Parse.
            string id = Intent.GetStringExtra("id");
            // get data
            lstSource = db.Selectrtc1(int.Parse(id.ToString()));
            TextView dataIntervento = FindViewById<TextView>(Resource.Id.txtIdDataIntervento);
            TextView dalleOre = FindViewById<TextView>(Resource.Id.etDalleOre);
            TextView alleOre = FindViewById<TextView>(Resource.Id.etAlleOre);
            TextView id_app = FindViewById<TextView>(Resource.Id.txtIdApp);
            TextView id_cliente = FindViewById<TextView>(Resource.Id.txtIcCliente);
            TextView temp_fumi = FindViewById<TextView>(Resource.Id.etTempFumi);
            TextView temp_amb = FindViewById<TextView>(Resource.Id.etTempAmbiente);
            TextView co = FindViewById<TextView>(Resource.Id.txtCO);
            TextView o2 = FindViewById<TextView>(Resource.Id.txto2);
            TextView Co2 = FindViewById<TextView>(Resource.Id.etCO2);
            TextView bacharach = FindViewById<TextView>(Resource.Id.etBacharach);
            TextView nox = FindViewById<TextView>(Resource.Id.etNox);
            TextView temp_mandata = FindViewById<TextView>(Resource.Id.etTempMandata);
            TextView renconPotNom = FindViewById<TextView>(Resource.Id.etnom);
            TextView osservazioni = FindViewById<TextView>(Resource.Id.etOsservazioni);
            TextView raccomandazioni = FindViewById<TextView>(Resource.Id.etRaccomandazioni);
            TextView prescrizioni = FindViewById<TextView>(Resource.Id.etPrescrizioni);
            TextView bollino = FindViewById<TextView>(Resource.Id.txtbollino);
            ToggleButton toggleCO2 = FindViewById<ToggleButton>(Resource.Id.toggleChiuso);
            TextView cliente = FindViewById<TextView>(Resource.Id.txtCliente);
            TextView apparecchio = FindViewById<TextView>(Resource.Id.txtApparecchio);
            TextView indirizzo = FindViewById<TextView>(Resource.Id.txtIndirizzo);

            // Every assignment reads lstSource[0], so Selectrtc1 must return at least one row for
            // this id or the indexer throws.
            id_app.Text = lstSource[0].Id.ToString();
            // The txtIcCliente view shows idApparecchio, and Btnsalva_Click writes it back to
            // idApparecchio, so the value returns to the same property on save.
            id_cliente.Text = lstSource[0].idApparecchio.ToString();
            cliente.Text = lstSource[0].Cliente;
            apparecchio.Text = lstSource[0].Apparecchio;
            indirizzo.Text = lstSource[0].Indirizzo;
            nox.Text = lstSource[0].Nox;
            temp_fumi.Text = lstSource[0].temp_fumi;
            temp_amb.Text = lstSource[0].Temp_Amb;
           o2.Text = lstSource[0].O2;
           Co2.Text = lstSource[0].Co2;
           bacharach.Text = lstSource[0].Bacharach;
           co.Text = lstSource[0].Co;
           temp_mandata.Text = lstSource[0].Temp_Mandata;
            renconPotNom.Text = lstSource[0].RenConPotNom;
            osservazioni.Text = lstSource[0].osservazioni;
            raccomandazioni.Text = lstSource[0].raccomandazioni;
           prescrizioni.Text = lstSource[0].prescrizioni;
            bollino.Text = lstSource[0].Bollino;
           // The stored "closed" value is written to the toggle's label and sets its checked
           // state when it is "SI". On save, the checked state alone decides whether "SI" or "NO" is
           // stored.
           toggleCO2.Checked = lstSource[0].Chiuso == "SI";
           toggleCO2.Text = lstSource[0].Chiuso;
           dataIntervento.Text = lstSource[0].DataInterv;
           dalleOre.Text = lstSource[0].DalleOre;
           alleOre.Text = lstSource[0].AlleOre;

          
            
            #endregion
            // Defaults apply only where the loaded text is empty. The date uses dd/MM/yyyy, the
            // same format the date picker writes, and the times use 24-hour HH:mm: nine past five
            // in the afternoon becomes "17:09".
            if (dataIntervento.Text == "")
            {
                dataIntervento.Text = DateTime.Now.ToString("dd/MM/yyyy");
            }
            if (dalleOre.Text == "")
            {
                dalleOre.Text = DateTime.Now.ToString("HH:mm");
            }
            if (alleOre.Text == "")
            {
                alleOre.Text = DateTime.Now.ToString("HH:mm");
            }
            #region button
           
            Button btnsalva = FindViewById<Button>(Resource.Id.btnSalvaRtc1);
            btnsalva.Click += Btnsalva_Click;
           
            ImageView btncalendario = FindViewById<ImageView>(Resource.Id.btn_calendar2);
            btncalendario.Click += Btncalendar_Click;
            // These lookups return the views already filled above, so a picker result overwrites
            // the loaded or defaulted time.
            time_display1 = FindViewById<TextView>(Resource.Id.etDalleOre);
            time_display2 = FindViewById<TextView>(Resource.Id.etAlleOre);
            pick_button2 = FindViewById<ImageView>(Resource.Id.timebtn2);
            pick_button1 = FindViewById<ImageView>(Resource.Id.timebtn1);
            pick_button1.Click += Pick_button1_Click;

            pick_button2.Click += Pick_button2_Click;
            #endregion
        }

        private void Pick_button2_Click(object sender, EventArgs e)
        {
            // The callback pads the picked TimeSpan to two-digit hours and minutes: 7 hours 5
            // minutes gives "07:05", the same shape as the HH:mm default.
            TimePickerFragment frag = TimePickerFragment.NewInstance(delegate (TimeSpan time)
            {
                time_display2.Text = time.Hours.ToString().PadLeft(2,'0') + ":" + time.Minutes.ToString().PadLeft(2,'0');
            });
            // Both time pickers are shown under the same TAG; they differ only in which field
            // their callback writes.
            frag.Show(FragmentManager, TimePickerFragment.TAG);
        }

        private void Pick_button1_Click(object sender, EventArgs e)
        {
            // Same as Pick_button2_Click, but the result goes into the start-time field.
            TimePickerFragment frag = TimePickerFragment.NewInstance(delegate (TimeSpan time)
            {
                time_display1.Text = time.Hours.ToString().PadLeft(2, '0') + ":" + time.Minutes.ToString().PadLeft(2, '0');
            });
            frag.Show(FragmentManager, TimePickerFragment.TAG);
        }

        private void Btncalendar_Click(object sender, EventArgs e)
        {
            // The view is looked up before the picker opens and captured by the callback, which
            // writes the picked date as dd/MM/yyyy.
            TextView eDataIntervento = FindViewById<TextView>(Resource.Id.txtIdDataIntervento);
            DatePickerFragment frag = DatePickerFragment.NewInstance(delegate (DateTime time)
            {
                eDataIntervento.Text = time.ToString("dd/MM/yyyy");
            });

            frag.Show(FragmentManager, DatePickerFragment.TAG);
        }

        private void Btnsalva_Click(object sender, EventArgs e)
        {
            
            // Values are read from the views at click time, so the saved values include edits and
            // picker choices made since OnCreate; lstSource is not used here.
            TextView dataIntervento = FindViewById<TextView>(Resource.Id.txtIdDataIntervento);
            TextView dalleOre = FindViewById<TextView>(Resource.Id.etDalleOre);
            TextView alleOre = FindViewById<TextView>(Resource.Id.etAlleOre);
            TextView idApp = FindViewById<TextView>(Resource.Id.txtIdApp);
            TextView idCliente = FindViewById<TextView>(Resource.Id.txtIcCliente);
            TextView temp_fumi = FindViewById<TextView>(Resource.Id.etTempFumi);
            TextView temp_amb = FindViewById<TextView>(Resource.Id.etTempAmbiente);
            TextView co = FindViewById<TextView>(Resource.Id.txtCO);
            TextView o2 = FindViewById<TextView>(Resource.Id.txto2);
            TextView Co2 = FindViewById<TextView>(Resource.Id.etCO2);
            TextView bacharach = FindViewById<TextView>(Resource.Id.etBacharach);
            TextView nox = FindViewById<TextView>(Resource.Id.etNox);
            TextView temp_mandata = FindViewById<TextView>(Resource.Id.etTempMandata);
            TextView renconPotNom = FindViewById<TextView>(Resource.Id.etnom);
            TextView osservazioni = FindViewById<TextView>(Resource.Id.etOsservazioni);
            TextView raccomandazioni = FindViewById<TextView>(Resource.Id.etRaccomandazioni);
            TextView prescrizioni = FindViewById<TextView>(Resource.Id.etPrescrizioni);
            TextView bollino = FindViewById<TextView>(Resource.Id.txtbollino);
           
            ToggleButton toggleCO2 = FindViewById<ToggleButton>(Resource.Id.toggleChiuso);
            TextView cliente = FindViewById<TextView>(Resource.Id.txtCliente);
            TextView apparecchio = FindViewById<TextView>(Resource.Id.txtApparecchio);
            TextView indirizzo = FindViewById<TextView>(Resource.Id.txtIndirizzo);
       
                       
           
            // An empty id view leaves id at 0. Non-empty text must be an integer or int.Parse
            // throws.
            int id = 0;
            if (idApp.Text != "")
            {
                id = int.Parse(idApp.Text);
            }
            //VERIFICA SE SONO NUOVI DATI O MODIFICHE

            if (id > 0) {

                // Only an existing record (id above 0) is saved, through an update. With id 0 the
                // click does nothing.
                List<Utente> lstUtenti = new List<Utente>();
                // Tecnico comes from the user row selected with 1; SelectUtente must return at
                // least one row or lstUtenti[0] throws.
                lstUtenti = db.SelectUtente(1);
                RapportoRTC1 itemRtc1 = new RapportoRTC1();
                itemRtc1.idApparecchio = idCliente.Text;
                itemRtc1.Indirizzo = indirizzo.Text;
                itemRtc1.Cliente = cliente.Text;
                itemRtc1.Id =id;
                itemRtc1.Nox = nox.Text;
                itemRtc1.Apparecchio = apparecchio.Text;
                itemRtc1.DataInterv = dataIntervento.Text;
                itemRtc1.DalleOre = dalleOre.Text;
                itemRtc1.AlleOre = alleOre.Text;
                itemRtc1.temp_fumi = temp_fumi.Text;
                        itemRtc1.Tecnico = lstUtenti[0].Tecnico.ToString();
                

                        itemRtc1.Temp_Amb = temp_amb.Text;
                        itemRtc1.O2 = o2.Text;
                        itemRtc1.Co2 = Co2.Text;
                        itemRtc1.Bacharach = bacharach.Text;
                        itemRtc1.Co = co.Text;
             itemRtc1.RenConPotNom = renconPotNom.Text;
                    itemRtc1.Temp_Mandata = temp_mandata.Text;
                       
                        itemRtc1.osservazioni = osservazioni.Text;
                        itemRtc1.raccomandazioni = raccomandazioni.Text;
                        itemRtc1.prescrizioni = prescrizioni.Text;
                        itemRtc1.Bollino = bollino.Text;
                        if (toggleCO2.Checked)
                        {
                            itemRtc1.Chiuso = "SI";
                        }
                        else
                        {
                            itemRtc1.Chiuso = "NO";
                        }

                // The update result is not checked, and the fumi sync runs whatever it returned.
                // The sync is called directly in the click handler, not through a UI-locking task
                // as in PagRicambi.
                var result = db.Updatertc1(itemRtc1);
                UtilitySincronizza sincro = new UtilitySincronizza();
                sincro.SincronizzaFumi(false);
            }

        }
        private void setupDrawerContent(NavigationView navigationView)
        {
            navigationView.NavigationItemSelected += (sender, e) =>
            {
                // The tapped entry is checked and the drawer closed before the switch, so an id
                // with no case below only closes the drawer.
                e.MenuItem.SetChecked(true);
                drawerLayout.CloseDrawers();


                if (e.MenuItem is not null)
                {

                    switch (e.MenuItem.ItemId)
                    {
                        case Resource.Id.nav_home:
                            // Each case starts a new activity on top of this one; this activity is
                            // not finished.
                            var intentnav_home = new Intent(this, typeof(MainActivity));
                            StartActivity(intentnav_home);
                            break;
                        case Resource.Id.nav_intervento:
                            var intentnav_intervento = new Intent(this, typeof(InterventoListActivity));
                            StartActivity(intentnav_intervento);
                            break;
                        case Resource.Id.nav_avvisi:
                            var intentnav_avvisi = new Intent(this, typeof(PagAvvisi));
                            StartActivity(intentnav_avvisi);
                            break;
                        case Resource.Id.nav_apparecchio:
                            var intentnav_apparecchio = new Intent(this, typeof(ApparecchioListActivity));
                            StartActivity(intentnav_apparecchio);
                            break;
                        case Resource.Id.nav_rtc1:
                            var intentnav_rtc1 = new Intent(this, typeof(PagListaRTC));
                            StartActivity(intentnav_rtc1);
                            break;

                        case Resource.Id.nav_calendario:
                            var intentnav_calendar = new Intent(this, typeof(AppuntamentoListActivity));
                            StartActivity(intentnav_calendar);
                            break;
                        case Resource.Id.nav_calendario_cliente:
                            var intentnavcalendario_cliente = new Intent(this, typeof(ClienteAppuntamentoListActivity));
                            StartActivity(intentnavcalendario_cliente);
                            break;
                    }
                }

            };
        }



        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Toolbar items go into the options menu, while the drawer's menu is inflated into
            // navigationView here. This works because OnCreate has already assigned
            // navigationView.
            MenuInflater.Inflate(Resource.Menu.menu_main_toolbar, menu);
            navigationView.InflateMenu(Resource.Menu.menu_main);
            // Returning true makes the inflated options menu visible.
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // nav_home2 opens MainActivity, nav_exit ends the process, and nav_attivita goes back.
            // The base handler still runs afterwards.
            if (item is not null)
                switch (item.ItemId)
                {
                    case Resource.Id.nav_home2:
                        var intent = new Intent(this, typeof(MainActivity));
                        StartActivity(intent);
                        break;
                    case Resource.Id.nav_exit:
                        // JavaSystem.Exit stops the whole process with status 0 at once, so
                        // anything not saved with the save button is lost.
                        Java.Lang.JavaSystem.Exit(0);
                        break;
                    case Resource.Id.nav_attivita:
                        OnBackPressed();
                        break;
                }
            return base.OnOptionsItemSelected(item);
        }
    }
}
