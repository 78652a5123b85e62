/*
 * Loads one RTC type 2 report, picked by the "id" string extra, into an editable form and writes
 * the edited values back when the save button is pressed. OnCreate queries db.Selectrtc2 with the
 * parsed id and copies the first row into the views. The date and time pickers write into those
 * same views. Btnsalva_Click reads the views again by resource id, builds a new RapportoRTC2 and
 * passes it to db.Updatertc2, then shows a toast with the outcome. The db field is created in
 * OnCreate and reused by the save handler, and the drawer and toolbar menu start other activities
 * or end the process.
 */
using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.Navigation;
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Text.Method;
using Android.Widget;
using Android.Views;
using App.Garvedor.mysql.Resources.DataHelper;
using App.Garvedor.Domain;
using Java.Lang;

namespace App.Garvedor.mysql
{
[Activity(Label = "PagRTC2")]
public class PagRTC2 : AndroidX.AppCompat.App.AppCompatActivity
{
		/// <summary>
		/// Created once in OnCreate and shared by the load query, the technician lookup and the
		/// update in Btnsalva_Click, so no click handler can run before OnCreate has set it.
		/// </summary>
		private App.Garvedor.mysql.Resources.DataHelper.Database db;
		private Android.OS.Bundle _SavedInstanceState;
        /// <summary>
        /// Replaced by the query result in OnCreate. Only index 0 is read, so the form needs at
        /// least one row; an empty list makes the first lstSource[0] access throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private List<RapportoRTC2> lstSource = new List<RapportoRTC2>();
        
        private AndroidX.DrawerLayout.Widget.DrawerLayout drawerLayout;
		private Google.Android.Material.Navigation.NavigationView navigationView;
		
		/// <summary>
		/// Kept as fields because the picker callbacks run after OnCreate returns and must still
		/// reach the start and end time views.
		/// </summary>
		private TextView time_display1;
		private TextView time_display2;
		private ImageView pick_button1, pick_button2;
		
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			_SavedInstanceState = savedInstanceState;
			// Must come before every FindViewById call, because the lookups search the inflated
			// layout.
			SetContentView(Resource.Layout.PagRTCPDA2);
			
			var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
			toolbar.Title = "RTC Tipo 2";
			toolbar.SetNavigationIcon(Resource.Drawable.abc_ic_ab_back_material);
			Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

			drawerLayout = FindViewById<AndroidX.DrawerLayout.Widget.DrawerLayout>(Resource.Id.drawer_layout);
			SetSupportActionBar(toolbar);
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);
			SupportActionBar.SetHomeButtonEnabled(true);
		
			// The toggle lets the toolbar navigation button open and close the drawer; SyncState
			// aligns its indicator with the drawer's current state.
			var drawerToggle = new AndroidX.AppCompat.App.ActionBarDrawerToggle(this, drawerLayout, toolbar,
				Resource.String.drawer_open, Resource.String.drawer_close);
			drawerLayout.AddDrawerListener(drawerToggle);
			drawerToggle.SyncState();
			
			navigationView = FindViewById<Google.Android.Material.Navigation.NavigationView>(Resource.Id.nav_view);
			setupDrawerContent(navigationView);
			
			db = new App.Garvedor.mysql.Resources.DataHelper.Database();
		
			
			// The id arrives as a string extra. int.Parse needs a numeric string, and a missing
			// extra leaves numero null, so the ToString call throws.
			string numero = Intent.GetStringExtra("id");
			lstSource = db.Selectrtc2(int.Parse(numero.ToString()));


            var edataintervento = FindViewById<TextView>(Resource.Id.inputdataintervento);
            var edalleore = FindViewById<TextView>(Resource.Id.inputore);
            var ealleore = FindViewById<TextView>(Resource.Id.ineditore);


            var edata = FindViewById<TextView>(Resource.Id.eControlloSurriscaldamento);
            var esotto = FindViewById<TextView>(Resource.Id.eControlloSottoraffreddamento);
            var enumero = FindViewById<TextView>(Resource.Id.inputNumero);
            var eco = FindViewById<TextView>(Resource.Id.eidappar);
            var eclimaTesc = FindViewById<TextView>(Resource.Id.eTCondensa);
            var eclimaTEvapo = FindViewById<TextView>(Resource.Id.eTevapo);
            var eclimaIngEst = FindViewById<TextView>(Resource.Id.eTingest);
            var eclimaTusEst = FindViewById<TextView>(Resource.Id.eTuscest);
            var eclimaIngUte = FindViewById<TextView>(Resource.Id.eTingute);
            var eclimaTUscUte = FindViewById<TextView>(Resource.Id.eTusute);
            var eclimaNcir = FindViewById<TextView>(Resource.Id.eNumcir);
            var ecosti = FindViewById<TextView>(Resource.Id.eNumcos);
            var eoss = FindViewById<TextView>(Resource.Id.eRCCliente);
            var eraccoman = FindViewById<TextView>(Resource.Id.eRCclienteB);
            var eprecr = FindViewById<TextView>(Resource.Id.editTextRCTecnico);
            var ebollino = FindViewById<TextView>(Resource.Id.einputbollino);
            var echiuso = FindViewById<ToggleButton>(Resource.Id.id_toggleButton);
            var ecliente = FindViewById<TextView>(Resource.Id.einputcliente);
            var eapparecchio = FindViewById<TextView>(Resource.Id.einputapparecchio);
            var eindirizzo = FindViewById<TextView>(Resource.Id.inputindirizzo);

            // Id and idApparecchio are converted with ToString, while every other field is copied
            // as a string as it stands.
            eco.Text = lstSource[0].Id.ToString();
            enumero.Text = lstSource[0].idApparecchio.ToString();
            ecliente.Text = lstSource[0].Cliente;
            eapparecchio.Text = lstSource[0].Apparecchio;
            eindirizzo.Text = lstSource[0].Indirizzo;
            edata.Text = lstSource[0].ClimaSurriscaldamento;
            esotto.Text = lstSource[0].ClimaSottoraffreddamento;
            eclimaTesc.Text = lstSource[0].ClimaTCondensa;
            eclimaTEvapo.Text = lstSource[0].ClimaTEvaporazione;
            eclimaIngEst.Text = lstSource[0].ClimaTIngLatoEst;
            eclimaTusEst.Text = lstSource[0].ClimaTUscLatoEst;
            eclimaIngUte.Text = lstSource[0].ClimaTIngLatoUtente;
            eclimaTUscUte.Text = lstSource[0].ClimaTUscLatoUtente;
            eclimaNcir.Text = lstSource[0].ClimaNumeroCircuito;
            ecosti.Text = lstSource[0].PotenzaAssorbita;
            eoss.Text = lstSource[0].osservazioni;
            eraccoman.Text = lstSource[0].raccomandazioni;
            eprecr.Text = lstSource[0].prescrizioni;
            ebollino.Text = lstSource[0].Bollino;
            // For a ToggleButton, Text is only the current label; the checked state is set from
            // the stored "SI"/"NO" value, since on save only Checked is read.
            echiuso.Checked = lstSource[0].Chiuso == "SI";
            echiuso.Text = lstSource[0].Chiuso;
            edataintervento.Text = lstSource[0].DataInterv;
            edalleore.Text = lstSource[0].DalleOre;
            ealleore.Text = lstSource[0].AlleOre;
            // Empty fields get the current date or time, so a report with no stored schedule opens
            // with usable defaults. For example, at 9:07 both time fields show "09:07".
            if (edataintervento.Text == "") { edataintervento.Text = DateTime.Now.ToString("dd/MM/yyyy"); }
            if (edalleore.Text == "") { edalleore.Text = DateTime.Now.ToString("HH:mm"); }
            if (ealleore.Text == "") { ealleore.Text = DateTime.Now.ToString("HH:mm"); }

            //btnsalva...
            var btnsalva = FindViewById<Button>(Resource.Id.btnsalvartc);
            // Only the button wiring is done here; the handler reads the view values at click
            // time, not the values loaded above.
            btnsalva.Click += Btnsalva_Click;

            //btncalendar...
            var btncalendar = FindViewById<ImageView>(Resource.Id.btncalendar);
            btncalendar.Click += Btncalendar_Click;

        // These are the same views as edalleore and ealleore, so a picked time lands where both
        // the load and the save code read.
        time_display1 = FindViewById<TextView>(Resource.Id.inputore);
        time_display2 = FindViewById<TextView>(Resource.Id.ineditore);
        pick_button1 = FindViewById<ImageView>(Resource.Id.pick_ore);
        pick_button2 = FindViewById<ImageView>(Resource.Id.pick_ore2);
        pick_button1.Click += Pick_button1_Click;
        pick_button2.Click += Pick_button2_Click;
    }

    /// <summary>
    /// Sets the end time. The callback pads hours and minutes to two digits, so 9 hours 5 minutes
    /// becomes "09:05", matching the "HH:mm" default format.
    /// </summary>
    private void Pick_button2_Click(object sender, EventArgs e)
    {
      TimePickerFragment frag = TimePickerFragment.NewInstance(
          delegate (TimeSpan time)
          {
            time_display2.Text = time.Hours.ToString().PadLeft(2, '0') + ":" + time.Minutes.ToString().PadLeft(2, '0');
          });
      // The dialog is shown through the activity's framework FragmentManager under
      // TimePickerFragment.TAG, and the fragment calls the delegate with the chosen time.
      frag.Show(FragmentManager, TimePickerFragment.TAG);
    }

    /// <summary>
    /// Sets the start time with the same zero-padded "HH:mm" formatting as the end-time picker.
    /// </summary>
    private void Pick_button1_Click(object sender, EventArgs e)
    {
    TimePickerFragment frag = TimePickerFragment.NewInstance(
        delegate (TimeSpan time)
        {
          time_display1.Text = time.Hours.ToString().PadLeft(2, '0') + ":" + time.Minutes.ToString().PadLeft(2, '0');
        });
    frag.Show(FragmentManager, TimePickerFragment.TAG);
}

    /// <summary>
    /// Looks the date view up again because no field keeps it. The chosen date is written as
    /// "dd/MM/yyyy", the same format as the default, so saved dates share one format.
    /// </summary>
    private void Btncalendar_Click(object sender, EventArgs e)
    {
      var edataintervento = FindViewById<TextView>(Resource.Id.inputdataintervento);
      DatePickerFragment frag = DatePickerFragment.NewInstance(delegate (DateTime time)
        {
            edataintervento.Text = time.ToString("dd/MM/yyyy");
        });
      frag.Show(FragmentManager, DatePickerFragment.TAG);
    }

    /// <summary>
    /// Looks every view up again by resource id instead of keeping references from OnCreate; eco
    /// holds the report Id that was loaded there.
    /// </summary>
    private void Btnsalva_Click(object sender, EventArgs e)
    {


            var edataintervento = FindViewById<TextView>(Resource.Id.inputdataintervento);
            var edalleore = FindViewById<TextView>(Resource.Id.inputore);
            var ealleore = FindViewById<TextView>(Resource.Id.ineditore);
            var edata = FindViewById<TextView>(Resource.Id.eControlloSurriscaldamento);
            var esotto = FindViewById<TextView>(Resource.Id.eControlloSottoraffreddamento);
            var enumero = FindViewById<TextView>(Resource.Id.inputNumero);
            var eco = FindViewById<TextView>(Resource.Id.eidappar);
            var eclimaTesc = FindViewById<TextView>(Resource.Id.eTCondensa);
            var eclimaTEvapo = FindViewById<TextView>(Resource.Id.eTevapo);
            var eclimaIngEst = FindViewById<TextView>(Resource.Id.eTingest);
            var eclimaTusEst = FindViewById<TextView>(Resource.Id.eTuscest);
            var eclimaIngUte = FindViewById<TextView>(Resource.Id.eTingute);
            var eclimaTUscUte = FindViewById<TextView>(Resource.Id.eTusute);
            var eclimaNcir = FindViewById<TextView>(Resource.Id.eNumcir);
            var ecosti = FindViewById<TextView>(Resource.Id.eNumcos);
            var eoss = FindViewById<TextView>(Resource.Id.eRCCliente);
            var eraccoman = FindViewById<TextView>(Resource.Id.eRCclienteB);
            var eprecr = FindViewById<TextView>(Resource.Id.editTextRCTecnico);
            var ebollino = FindViewById<TextView>(Resource.Id.einputbollino);
            var echiuso = FindViewById<ToggleButton>(Resource.Id.id_toggleButton);
            var ecliente = FindViewById<TextView>(Resource.Id.einputcliente);
            var eapparecchio = FindViewById<TextView>(Resource.Id.einputapparecchio);
            var eindirizzo = FindViewById<TextView>(Resource.Id.inputindirizzo);

            // numero stays 0 when the Id view is empty, and non-numeric text makes int.Parse
            // throw. With numero at 0 or below nothing is saved and no toast appears.
            int numero = 0;

            if (eco.Text != "")
            {
                numero = int.Parse(eco.Text);
            }


            if (numero > 0)
        {

            var utente = new List<Utente>();
            // Takes the technician from the user row with key 1, not from the form. The result
            // must have at least one row, and the empty list created on the previous line is
            // discarded.
            utente = db.SelectUtente(1);

            // A fresh object is built instead of editing lstSource[0], so any property not
            // assigned below keeps its default value in the update.
            var rtc2 = new RapportoRTC2();
            rtc2.idApparecchio = enumero.Text;
            rtc2.Indirizzo = eindirizzo.Text;
                rtc2.Cliente = ecliente.Text;
            rtc2.Id = numero;
            rtc2.Apparecchio = eapparecchio.Text;
            rtc2.osservazioni = eoss.Text;
            rtc2.raccomandazioni = eraccoman.Text;
            rtc2.prescrizioni = eprecr.Text;
            rtc2.Bollino = ebollino.Text;
            rtc2.DataInterv = edataintervento.Text;
            rtc2.DalleOre = edalleore.Text;
            rtc2.AlleOre = ealleore.Text;
            rtc2.ClimaSurriscaldamento = edata.Text;
            rtc2.ClimaSottoraffreddamento = esotto.Text;
            rtc2.Tecnico = utente[0].Tecnico.ToString();
            rtc2.ClimaTCondensa = eclimaTesc.Text;
            rtc2.ClimaTEvaporazione = eclimaTEvapo.Text;
            rtc2.ClimaTIngLatoEst = eclimaIngEst.Text;
            rtc2.ClimaTUscLatoEst = eclimaTusEst.Text;
            rtc2.ClimaTIngLatoUtente = eclimaIngUte.Text;
            rtc2.ClimaTUscLatoUtente = eclimaTUscUte.Text;
            rtc2.ClimaNumeroCircuito = eclimaNcir.Text;
            rtc2.PotenzaAssorbita = ecosti.Text;

                // The toggle is stored as "SI" or "NO", the same values that OnCreate compares
                // against when it sets Checked.
                if (echiuso.Checked == true)
            {
                rtc2.Chiuso = "SI";
            }
            else
            {
                rtc2.Chiuso = "NO";
            }

            // Updatertc2 returns a bool, and each outcome maps to its own short toast; the
            // activity stays open either way.
            var result = db.Updatertc2(rtc2);
            if (result == true)
            {
                Android.Widget.Toast.MakeText(this, "RTC salvato correttamente", ToastLength.Short).Show();
            }
            else
            {
                Android.Widget.Toast.MakeText(this, "Errore, RTC non salvato ", ToastLength.Short).Show();
            }

        }
    }

    /// <summary>
    /// Each selected item is marked checked and the drawer is closed before any activity is
    /// started. nav_profilo and unknown ids only do those first two steps.
    /// </summary>
    void setupDrawerContent(NavigationView navigationView)
{
  navigationView.NavigationItemSelected += (sender, e) =>
  {
    e.MenuItem.SetChecked(true);
    drawerLayout.CloseDrawers();
    if(e.MenuItem != null)
    {
	      Intent intent;
      // Each case starts its target with a bare Intent and no extras. This activity is not
      // finished, so it stays on the back stack.
      switch(e.MenuItem.ItemId)
      {
          case Resource.Id.nav_home:
			  intent = new Intent(this, typeof(MainActivity)); 
			  this.StartActivity(intent); 
          break;
          case Resource.Id.nav_intervent:
			  intent = new Intent(this, typeof(InterventoListActivity)); 
			  this.StartActivity(intent); 
          break;
		  case Resource.Id.nav_avvisi:
			  intent = new Intent(this, typeof(PagAvvisi)); 
			  this.StartActivity(intent); 
          break;
		  case Resource.Id.nav_appar:
			  intent = new Intent(this, typeof(ApparecchioListActivity)); 
			  this.StartActivity(intent); 
          break;
		  case Resource.Id.nav_rtc:
			  intent = new Intent(this, typeof(PagListaRTC)); 
			  this.StartActivity(intent); 
          break;
		  case Resource.Id.nav_appunt:
			  intent = new Intent(this, typeof(AppuntamentoListActivity)); 
			  this.StartActivity(intent); 
          break;
		  case Resource.Id.nav_apptcliente:
			  intent = new Intent(this, typeof(ClienteAppuntamentoListActivity)); 
			  this.StartActivity(intent); 
          break;
          case Resource.Id.nav_profilo:
			  break;
          default:
          break;
      }
    }
  };
}

 /// <summary>
 /// The drawer items are inflated into navigationView here, not in OnCreate, so the drawer is
 /// filled only once the options menu has been created.
 /// </summary>
 public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.top_nav_menu, menu);
            navigationView.InflateMenu(Resource.Menu.activity_main_drawer);
            return true;
        }

        /// <summary>
        /// Every case falls through to the base call, whose result is returned, so ids not listed
        /// here, such as the home button, are still handled by the base class.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {
                    case Resource.Id.menu_home:
                        Intent intent = new Intent(this, typeof(MainActivity));
                        this.StartActivity(intent);
                        break;
                    case Resource.Id.menu_esci:
                        // Ends the whole process with status 0, not just this activity, so unsaved
                        // form edits are lost.
                        Java.Lang.JavaSystem.Exit(0);
                        break;
                    case Resource.Id.menu_indietro:
                        // Behaves like the hardware back button and returns to the previous
                        // activity on the stack.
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
