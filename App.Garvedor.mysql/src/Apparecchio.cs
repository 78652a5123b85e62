/*
 * Shows one appliance record chosen by the "id" intent extra. OnCreate loads it through
 * Database.SelectApparecchio into lstSourceCliente, fills the labels and type icon, wires the call
 * and report buttons, and finally requests the map. The map callback reads the same list to
 * geocode the installation address, so the list must be filled before GetMapAsync is called. The
 * report button queries the record again and opens the appliance's existing RTC1 or RTC2 report,
 * inserting a new blank one first when none exists. Geocoding makes one request and, when the
 * address starts with a digit and the first request did not time out, one more.
 */
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources.DataHelper;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace App.Garvedor.mysql
{
    /// <summary>
    /// Declaring orientation, keyboard and screen-size changes keeps the activity alive on
    /// rotation, so the database query in OnCreate and the geocoding in OnMapReady are not
    /// repeated; StateHidden keeps the soft keyboard closed on entry.
    /// </summary>
    [Activity(Label = "Apparecchio", Theme = "@style/AppTheme.NoActionBar", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.ScreenSize, WindowSoftInputMode = Android.Views.SoftInput.StateHidden)]
    public class Apparecchio : MainDrawerActivity, IOnMapReadyCallback
    {
        /// <summary>
        /// Holds the query result for the current id; only element 0 is read, both in OnCreate and
        /// later in GetPositionAsync when the map is ready.
        /// </summary>
        List<Apparecchi> lstSourceCliente = new List<Apparecchi>();

        Database db;

        ImageView _GetDirectionsActionImageView;
        /// <summary>
        /// Set by OnMapReady from the geocoder; null when neither lookup found the address.
        /// </summary>
        LatLng _GeocodedLocation;

        Bundle _SavedInstanceState;

        DrawerLayout drawerLayout;
        NavigationView navigationView;

        /// <summary>
        /// MainDrawerActivity reads these overrides: the layout during base.OnCreate and the menu
        /// in OnCreateOptionsMenu. A DisabledNavItemId of 0 matches no drawer item, since Android
        /// resource ids are nonzero, so every drawer entry navigates.
        /// </summary>
        protected override int ContentViewResourceId { get; } = Resource.Layout.ApparecchioForm;
        protected override int DisabledNavItemId { get; } = 0;
        protected override int MenuResourceId { get; } = Resource.Menu.clienti_activity_appuntamento_form;

        protected override void OnCreate(Bundle savedInstanceState)
        {

            // Must run first: the base OnCreate sets the content view and drawer, and every
            // FindViewById below depends on that layout.
            base.OnCreate(savedInstanceState);
            _SavedInstanceState = savedInstanceState;

            // Caricamento righe selezionate
            var id = this.Intent.GetStringExtra("id");
            // int.Parse throws when the extra is missing or not a whole number, so the caller must
            // always pass a numeric id string.
            var iid = int.Parse(id);
            db = new Database();
            // Everything below reads element 0, so the id must match a record; an empty list
            // throws ArgumentOutOfRangeException at the first access.
            lstSourceCliente = db.SelectApparecchio(iid);

            // Postal code, town and province joined by spaces, e.g. cap 20100, comune Milano and
            // prov MI give "20100 Milano MI".
            string localita = lstSourceCliente[0].cap + " " + lstSourceCliente[0].comune + " " + lstSourceCliente[0].prov;

            string ApparecchioTipo = lstSourceCliente[0].Tipo.ToString();

            ImageView imgview1 = FindViewById<ImageView>(Resource.Id.imageBitmap);
            // Exact, case-sensitive match on the type; any other value leaves whatever image the
            // layout defines.
            if (ApparecchioTipo == "TERMICO")
            {
                imgview1.SetImageResource(Resource.Drawable.Termico);
            }
            else if (ApparecchioTipo == "CLIMA")
            {
                imgview1.SetImageResource(Resource.Drawable.condizionatore);
            }
            else if (ApparecchioTipo == "IMPIANTO")
            {
                imgview1.SetImageResource(Resource.Drawable.Impianto);
            }

            string manuten = lstSourceCliente[0].scadenzamanutenzione.ToString();

            string Analisi = lstSourceCliente[0].scadenzaanalisi.ToString();

            string Bollino = lstSourceCliente[0].scadenzaBollino.ToString();

            string ResponsabileTelefono = lstSourceCliente[0].ResponsabileTelefono.ToString();
            string ApparecchioTipo1 = lstSourceCliente[0].apparecchio.ToString();
            string strada = lstSourceCliente[0].IndUbicazione.ToString();
            string scala = lstSourceCliente[0].scala.ToString();
            string piano = lstSourceCliente[0].Piano.ToString();
            string interno = lstSourceCliente[0].INTERNO.ToString();
            string localeInstallazione = lstSourceCliente[0].LocaleInstallazione.ToString();
            string responsabile = lstSourceCliente[0].Responsabile.ToString();
            string Cliente = lstSourceCliente[0].Cliente.ToString();
            TextView localitta = FindViewById<TextView>(Resource.Id.localita);
            TextView textmanuten = FindViewById<TextView>(Resource.Id.textmanuten);
            TextView textanalisi = FindViewById<TextView>(Resource.Id.textanalisi);
            TextView textbollino = FindViewById<TextView>(Resource.Id.textbollino);
            TextView textResponsabileTel = FindViewById<TextView>(Resource.Id.ResponsabileTelefono);
            TextView textApparecchio = FindViewById<TextView>(Resource.Id.apparecchio);
            TextView textStrada = FindViewById<TextView>(Resource.Id.IndUbicazione);
            TextView textScala = FindViewById<TextView>(Resource.Id.scalaubicazione);
            TextView textLocaleInstallazione = FindViewById<TextView>(Resource.Id.LocaleInstallazione);
             
            TextView textResponsabile = FindViewById<TextView>(Resource.Id.ResponsabileRagioneSociale);
            TextView textClienteRagioneSociale= FindViewById<TextView>(Resource.Id.ClienteRagioneSociale);
            TextView codice2 = FindViewById<TextView>(Resource.Id.codice2);
            // The two codes build one label: CodiceImpianto A1 and TargaImpianto T9 give
            // "Cod.Imp.: A1 Targa: T9". When only the targa is set, it is appended to the label's
            // existing layout text.
            if(lstSourceCliente[0].CodiceImpianto!=null)
            {
                codice2.Text = "Cod.Imp.: " + lstSourceCliente[0].CodiceImpianto.ToString();
            }
            if (lstSourceCliente[0].TargaImpianto != null)
            {
                codice2.Text = codice2.Text + " Targa: " + lstSourceCliente[0].TargaImpianto.ToString();
            }



            localitta.Text = localita;
            textmanuten.Text = manuten;
            textanalisi.Text = Analisi;
            textbollino.Text = Bollino;
            textResponsabileTel.Text = ResponsabileTelefono;
            textApparecchio.Text = ApparecchioTipo1;
            textStrada.Text = strada;
            // Scala B, piano 2 and interno 5 show as " Sc.: B       Piano: 2       Int: 5".
            textScala.Text = " Sc.: " + scala + "       Piano: " + piano + "       Int: " + interno;
            textLocaleInstallazione.Text = "Locale Installazione: " + localeInstallazione;
            textResponsabile.Text = "Responsabile: " + responsabile;
            textClienteRagioneSociale.Text = "     Cliente: " + Cliente;

            // The phone icon opens a confirm-and-call dialog for the responsible person's number
            // shown above.
            ImageView btnFisso = FindViewById<ImageView>(Resource.Id.Btnfisso);
            btnFisso.Click += Btnfisso_Click;

            // Opens or creates the technical report that matches this appliance's type.
            Button btnTRC = FindViewById<Button>(Resource.Id.btntrc);
            btnTRC.Click += Btntrc_Click;

            // Kept so OnMapReady can reveal it once an address has been geocoded.
            _GetDirectionsActionImageView = FindViewById<ImageView>(Resource.Id.getDirectionsActionImageView);
            MapFragment mapFragment = (MapFragment)FragmentManager.FindFragmentById(Resource.Id.map);
            // OnMapReady runs later on the UI thread and relies on lstSourceCliente having been
            // filled above.
            mapFragment.GetMapAsync(this);
        }

        private void Btntrc_Click(object sender, EventArgs e)
        {
            // Reloads the record from the database on every click instead of reusing the field;
            // the local list hides the field of the same name inside this method.
            var id = this.Intent.GetStringExtra("id");
            var iid = int.Parse(id);
            List<Apparecchi> lstSourceCliente = new List<Apparecchi>();
            lstSourceCliente = db.SelectApparecchio(iid);
            Intent intent;
            string Tipo = lstSourceCliente[0].Tipo.ToString();
            // Maps the type to a report kind. TERMICO gives 1 and CLIMA gives 3, and both have
            // branches below. IMPIANTO becomes 2 and matches neither branch, so that click opens
            // nothing. Unknown types fall back to 1.
            int TipoApp1 = 1;
            if (Tipo == "TERMICO")
            {
                TipoApp1 = 1; // RTC1
            }
            else if (Tipo == "CLIMA")
            {
                TipoApp1 = 3; // RTC2
            }
            else if (Tipo == "IMPIANTO")
            {
                TipoApp1 = 2;
            }
            string Id = "0";
            int idApparecchio = lstSourceCliente[0].Id;
            // An Id of 0 gets a toast instead of a report.
            if (idApparecchio != 0)
            {
                if (TipoApp1 == 1)
                {
                  
                    List<RapportoRTC1> Rtc1 = new List<RapportoRTC1>();
                    // Existing reports are looked up by the appliance id as a string; when several
                    // match, the first one returned is opened.
                    Rtc1 = db.SelectrtcApp(idApparecchio.ToString());
                    if (Rtc1.Count > 0)
                    {
                        Id = Rtc1[0].Id.ToString();
                        intent = new Intent(this, typeof(pagRTC1));
                        intent.PutExtra("id", Id);
                        StartActivity(intent);
                    }
                    else
                    {
                        List<Utente> utente = new List<Utente>();
                        // The technician name comes from user record 1, which must exist because
                        // utente[0] is read without a count check.
                        utente = db.SelectUtente(1);
                        RapportoRTC1 rapporto = new RapportoRTC1();
                        rapporto.idApparecchio = idApparecchio.ToString();
           
                        rapporto.Indirizzo = lstSourceCliente[0].IndUbicazione.ToString();
                        // A non-empty responsabile is written as the report's client; otherwise
                        // the customer name is used.
                        if (lstSourceCliente[0].Responsabile != "")
                        {
                            rapporto.Cliente = lstSourceCliente[0].Responsabile.ToString();
                        }
                        else
                        {
                            rapporto.Cliente = lstSourceCliente[0].Cliente.ToString();
                        }
                        rapporto.Apparecchio = lstSourceCliente[0].apparecchio.ToString();
                        // The new report starts with every reading blank and Chiuso set to NO.
                        rapporto.DataInterv = "";
                        rapporto.DalleOre = "";
                        rapporto.AlleOre = "";
                        rapporto.temp_fumi = "";
                        rapporto.Tecnico = utente[0].Tecnico.ToString();
                        rapporto.Temp_Amb = "";
                        rapporto.O2 = "";
                        rapporto.Co2 = "";
                        rapporto.Bacharach = "";
                        rapporto.Co = "";
                        rapporto.RenConPotNom = "";
                        rapporto.Nox = "";
                        rapporto.Temp_Mandata = "";
                        rapporto.osservazioni = "";
                        rapporto.raccomandazioni = "";
                        rapporto.prescrizioni = "";
                        rapporto.Bollino = "";
                        rapporto.Chiuso = "NO";

                        // The value InsertRTC1 returns is passed to pagRTC1 as the report id,
                        // under the same extra name used for an existing report.
                        Id = Convert.ToString(db.InsertRTC1(rapporto));

                        intent = new Intent(this, typeof(pagRTC1));
                        intent.PutExtra("id", Id);
                        StartActivity(intent);

                    }
                }
                // A separate if rather than an else is enough: TipoApp1 does not change after the
                // mapping, so at most one of the two branches runs.
                if (TipoApp1 == 3)
                {
                    List<RapportoRTC2> Rtc1 = new List<RapportoRTC2>();
                    // Same lookup-or-create flow as RTC1, using the climate report table and
                    // PagRTC2.
                    Rtc1 = db.Selectrtc2App(idApparecchio.ToString());
                    if (Rtc1.Count > 0)
                    {
                        Id = Rtc1[0].Id.ToString();
                        intent = new Intent(this, typeof(PagRTC2));
                        intent.PutExtra("id", Id);
                        StartActivity(intent);
                    }
                    else
                    {
                        List<Utente> utente = new List<Utente>();
                        utente = db.SelectUtente(1);
                        RapportoRTC2 rapporto2 = new RapportoRTC2();
                        rapporto2.idApparecchio = idApparecchio.ToString();
                        rapporto2.Indirizzo = lstSourceCliente[0].IndUbicazione.ToString();
                        if (lstSourceCliente[0].Responsabile != "")
                        {
                            rapporto2.Cliente = lstSourceCliente[0].Responsabile.ToString();
                        }
                        else
                        {
                            rapporto2.Cliente = lstSourceCliente[0].Cliente.ToString();
                        }
                        rapporto2.Apparecchio = lstSourceCliente[0].apparecchio.ToString();
                        rapporto2.DataInterv = "";
                        rapporto2.DalleOre = "";
                        rapporto2.AlleOre = "";
                        
                        rapporto2.ClimaSurriscaldamento = "";
                        rapporto2.Tecnico = utente[0].Tecnico.ToString();
                        rapporto2.ClimaSottoraffreddamento = "";
                        rapporto2.ClimaTCondensa = "";
                        rapporto2.ClimaTEvaporazione = "";
                        rapporto2.ClimaTIngLatoEst = "";
                        rapporto2.ClimaTUscLatoEst = "";
                        rapporto2.ClimaTIngLatoUtente = "";
                        rapporto2.ClimaTUscLatoUtente = "";
                        rapporto2.ClimaNumeroCircuito = "";
                        rapporto2.PotenzaAssorbita = "";
                        rapporto2.osservazioni = "";
                        rapporto2.raccomandazioni = "";
                        rapporto2.prescrizioni = "";
                        rapporto2.Bollino = "";
                        rapporto2.Chiuso = "NO";
                        // The value InsertRTC2 returns becomes the id handed to PagRTC2.
                        Id = Convert.ToString(db.InsertRTC2(rapporto2));

                        intent = new Intent(this, typeof(PagRTC2));
                        intent.PutExtra("id", Id);
                        StartActivity(intent);

                    }
                }


            }
            else
            {
                Toast.MakeText(this, "Non ci sono Apparecchi Collegati", ToastLength.Short).Show();
            }



        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Resource.Id.home here is the app's own menu id, not Android's built-in Home;
            // MainActivity is started without flags, so it stacks on top of this screen.
            if (item.ItemId == Resource.Id.home)
            {
                Intent intent = new Intent(this, typeof(MainActivity));
                StartActivity(intent);
            }

            if (item.ItemId == Resource.Id.appuntamento_action_back)
            {
                // Goes through MainDrawerActivity.OnBackPressed, which closes an open drawer
                // before leaving the screen.
                base.OnBackPressed();
            }
            // Both branches still fall through to the base handler, and its return value is what
            // gets reported.
            return base.OnOptionsItemSelected(item);
        }

        private void Inivioemail_Click(object sender, EventArgs e)
        {
            TextView emailview = FindViewById<TextView>(Resource.Id.textemail);
            Intent email = new Intent(Intent.ActionSend);
            // ExtraEmail takes a string array of recipients, and the message/rfc822 type narrows
            // the chooser to mail apps.
            email.PutExtra(Intent.ExtraEmail, new string[] { emailview.Text });
            email.SetType("message/rfc822");
            StartActivity(email);
        }

        private void Sms_Click(object sender, EventArgs e)
        {
            TextView SmsView = FindViewById<TextView>(Resource.Id.textsms);

            String translatedNumber =String.Empty;
            // ConvertiNumeroTelefono.ToNumber turns the displayed text into the number placed
            // after smsto:, which opens a messaging app addressed to it.
            translatedNumber = ConvertiNumeroTelefono.ToNumber(SmsView.Text);

            Android.Net.Uri uri = Android.Net.Uri.Parse("smsto:" + translatedNumber);
            Intent sms = new Intent(Intent.ActionSendto, uri);
            StartActivity(sms);
        }

        /// <summary>
        /// The number is read from the responsible person's phone field this screen fills in.
        /// </summary>
        private void Btnfisso_Click(object sender, EventArgs e)
        {
            // Chiamata ad un fisso
            TextView txtsms = FindViewById<TextView>(Resource.Id.ResponsabileTelefono);
            String translatedNumber = String.Empty;
            translatedNumber = ConvertiNumeroTelefono.ToNumber(txtsms.Text);
            // The dialog is the only confirmation, because ActionCall places the call directly and
            // needs the CALL_PHONE permission, unlike ActionDial.
            AndroidX.AppCompat.App.AlertDialog.Builder callDialog = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
            callDialog.SetMessage("Chiamare " + translatedNumber + "?");
            callDialog.SetNeutralButton("Chiama", (sender, args) =>
            {
                // Create intent to dial phone
                var callIntent = new Intent(Intent.ActionCall);
                // The lambda captures translatedNumber, so the number shown in the message is the
                // one dialled.
                callIntent.SetData(Android.Net.Uri.Parse("tel:" + translatedNumber));
                StartActivity(callIntent);

            });
            // An empty handler is enough because the dialog dismisses itself on any button.
            callDialog.SetNegativeButton("Annulla", (sender, args) => { });

            //Show the Alert Dialog box
            callDialog.Show();
        }

        // apro popup con numero di telefono
        private void Btntelefona_Click(object sender, EventArgs e)
        {
            // Same flow as Btnfisso_Click, but the number is read from the txtResponsabileTelefono
            // view and the buttons are labelled in English.
            TextView txtResponsabileTelefono = FindViewById<TextView>(Resource.Id.txtResponsabileTelefono);
            String translatedNumber = String.Empty;
            translatedNumber = ConvertiNumeroTelefono.ToNumber(txtResponsabileTelefono.Text);

            AndroidX.AppCompat.App.AlertDialog.Builder callDialog = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
            callDialog.SetMessage("Chiama " + translatedNumber + "?");
            callDialog.SetNeutralButton("Call", (sender, args) =>
            {
                // Create intent to dial phone
                var callIntent = new Intent(Intent.ActionCall);
                callIntent.SetData(Android.Net.Uri.Parse("tel:" + translatedNumber));
                StartActivity(callIntent);

            });
            callDialog.SetNegativeButton("Cancel", (sender, args) => { });

            //Show the Alert Dialog box
            callDialog.Show();
        }




        public void LstData_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
        }

        void loadData()
        {
        }

        public async void OnMapReady(GoogleMap googleMap)
        {
            // Compass, my-location button and map toolbar are hidden, leaving a static preview of
            // the location.
            googleMap.UiSettings.CompassEnabled = false;
            googleMap.UiSettings.MyLocationButtonEnabled = false;
            googleMap.UiSettings.MapToolbarEnabled = false;

            googleMap.MapClick += (sender, e) => { };

            // The await resumes on the UI thread, so the view and map calls below run where
            // Android requires them.
            _GeocodedLocation = await GetPositionAsync();

            // With no result, the map keeps its default camera and no marker is added.
            if (_GeocodedLocation != null)
            {
                _GetDirectionsActionImageView.Visibility = Android.Views.ViewStates.Visible;

                // Initialises the Maps API before CameraUpdateFactory is used.
                MapsInitializer.Initialize(this);
                // Centres on the geocoded point and drops a single marker there.
                googleMap.MoveCamera(CameraUpdateFactory.NewLatLng(_GeocodedLocation));
                MarkerOptions markerOpt1 = new MarkerOptions();
                markerOpt1.SetPosition(new LatLng(_GeocodedLocation.Latitude, _GeocodedLocation.Longitude));
                googleMap.AddMarker(markerOpt1);
            }
        }

        async Task<LatLng> GetPositionAsync()
        {
            string strada = lstSourceCliente[0].IndUbicazione.ToString();
            // comune and prov are joined by a space. When both are empty this is just a space,
            // which the IsNullOrWhiteSpace test below treats as missing.
            string localita = lstSourceCliente[0].comune + " " + lstSourceCliente[0].prov;
            string cap = lstSourceCliente[0].cap;

            // Joins street, town with a trailing comma, country code and cap, e.g. "Via Roma 1
            // Milano MI, IT 20100". With no town the slot is empty, leaving two spaces before IT.
            string AddressString = string.Format("{0} {1} {2} {3}",
               strada,
               !string.IsNullOrWhiteSpace(localita) ? localita + "," : "", "IT",
                cap
           );

            // Starts as an empty list so the Count checks below still work when the geocoder
            // throws.
            IList<Address> addresses = new List<Address>();

            bool firstPassTimedOut = false;
            try
            {
                // Asks for at most one match.
                addresses = await new Geocoder(this)
                  .GetFromLocationNameAsync(
                      AddressString,
                      1);
            }
            catch (Exception e)
            {
                // Only the server timeout message, compared as exact text, sets the flag and shows
                // the alert. Any other exception is swallowed, and the empty list leads on to the
                // retry test.
                if (e.Message == "Timed out waiting for response from server")
                {
                    firstPassTimedOut = true;
                    ShowGeocodingErrorAlert();
                }
            }

            if (addresses.Count > 0)
            {
                return new LatLng(
                    addresses.First().Latitude,
                    addresses.First().Longitude);
            }

            // A second request is made only when the first did not time out, found nothing, and
            // the address starts with a digit, which happens when the street field begins with its
            // number.
            if (!firstPassTimedOut
                && addresses.Count == 0
                && AddressBeginsWithNumber(AddressString))
            {
                try
                {
                    // Requests the string GetAddressWithRoundedStreetNumber returns; a timeout
                    // here shows the alert again and ends the lookup.
                    addresses = await new Geocoder(this)
                        .GetFromLocationNameAsync(
                            GetAddressWithRoundedStreetNumber(AddressString),
                            1);
                }
                catch (Exception e)
                {
                    if (e.Message == "Timed out waiting for response from server")
                    {
                        ShowGeocodingErrorAlert();
                    }
                }


                if (addresses.Count > 0)
                {
                    return new LatLng(
                        addresses.First().Latitude,
                        addresses.First().Longitude);
                }
            }

            // Null tells OnMapReady to leave the map without a marker.
            return null;
        }

        private void ShowGeocodingErrorAlert()
        {
            // Skipped once the activity is destroyed, because a dialog needs a live window.
            if (!IsDestroyed)
            {
                Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);

                alert.SetTitle("Geocoding Error");
                alert.SetMessage("An error occurred while converting the street address to GPS coordinates.");
                alert.SetPositiveButton("OK", (senderAlert, args) =>
                {
                });

                // Show runs on the UI thread, so this method works whichever thread the geocoding
                // continuation is on.
                RunOnUiThread(() =>
                {
                    alert.Show();
                });
            }
        }

        private static bool AddressBeginsWithNumber(string address)
        {
            // True only when the very first character is a digit: "12 Via Roma" is true, while "
            // 12 Via Roma" and an empty string are false.
            return !String.IsNullOrWhiteSpace(address)
                    && Char.IsDigit(address.ToCharArray().First());
        }

        private static string GetAddressWithRoundedStreetNumber(string address)
        {
            int lastNumberOfRange = GetEndingIndexOfNumericPortionOfAddress(address);
            // An end index of 0 means no leading digits or just one, and in that case the address
            // is returned unchanged.
            if (lastNumberOfRange == 0)
            {
                return address;
            }

            int.TryParse(address.Substring(0, lastNumberOfRange + 1), out var parsedAddress);

            return address;
        }

        private static int GetEndingIndexOfNumericPortionOfAddress(string address)
        {
            // Returns the index of the last digit in the leading run of digits: "125 Via" gives 2,
            // while "5 Via" and "Via" both give 0.
            int index = 0;
            for (var i = 0; i < address.Length; i++)
            {
                if (!Char.IsDigit(address[i]))
                {
                    break;
                }

                index = i;
            }

            return index;
        }
    }
}
