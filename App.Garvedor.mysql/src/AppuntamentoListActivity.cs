/*
 * Lists the appointments for one day, chosen in a spinner, and lets the user record an arrival
 * time and position for an appointment. OnCreate reads the user record and then calls
 * LoadAndBindViewData, which reads the rows for the chosen day from LeggiAgenda into items and
 * replaces the list adapter. Tapping a row opens AppuntamentoDetailsActivity, and the list reloads
 * when that screen returns. ActionSetDatiArrivo checks location access first. SetDatiArrivo then
 * sends the arrival data online, writes it locally whatever the outcome, and reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Google.Android.Material.FloatingActionButton;
using Google.Android.Material.Snackbar;

using App.Garvedor.Domain;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Resources;
using App.Garvedor.mysql.Resources.DataHelper;

using static Android.Views.View;

using AlveRen.Parsing;

namespace App.Garvedor.mysql
{
    [Activity(Label = "Lista appuntamenti", Theme = "@style/AppTheme.NoActionBar", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class AppuntamentoListActivity : MainDrawerActivity
    {

        /// <summary>
        /// Rows currently shown. Each LoadViewData replaces this list, and SetDatiArrivo searches
        /// it, so an arrival can only be recorded for an appointment of the day now selected.
        /// </summary>
        List<Appuntamenti> items = new List<Appuntamenti>();
        Utente utente = new Utente();
        LeggiAgenda dao = new LeggiAgenda();
        ListView listView;
        FloatingActionButton fab;
        Database db;
        Spinner fieldGiorno;
        /// <summary>
        /// Set by FieldGiorno_Touch and cleared by FieldGiorno_ItemSelected. It ensures that only a
        /// selection made by the user's finger reloads the list.
        /// </summary>
        bool fieldGiornoUserSelected = false;
        protected override int ContentViewResourceId => Resource.Layout.activity_appuntamento_list;
        protected override int DisabledNavItemId => Resource.Id.nav_appuntamento_list;
        protected override int MenuResourceId => 2131689517;

        private LocationHelper locationHelper;

        /// <summary>
        /// Created on first access and reused afterwards. It is virtual, so a subclass may return a
        /// different helper or null, which is why callers still check it for null.
        /// </summary>
        protected virtual LocationHelper LocationHelper
        {
            get
            {
                return locationHelper ?? (locationHelper = new LocationHelper(this));
            }
        }

        /// <summary>
        /// Entry point for recording an arrival. When the location cannot be read, it shows the
        /// permissions dialog and stops before anything is written.
        /// </summary>
        public void ActionSetDatiArrivo(int idAgenda)
        {
            if (LocationHelper == null)
            {
                return;
            }

            if (!LocationHelper.CanGetLocation())
            {
                AlertDialogHelper.ShowDialogAppPermissions(this, Resource.String.dialog_location_configuration);
                return;
            }

            SetDatiArrivo(idAgenda);
        }

        /// <summary>
        /// Location and time are captured once, so the online call and the local write store the
        /// same values. A missing location leaves both coordinates null.
        /// </summary>
        protected void SetDatiArrivo(int id)
        {
            // IDagenda is a string, so the id is compared through ToString. If no loaded row
            // matches, the method ends without any write.
            var item = items.FirstOrDefault((arg) => arg.IDagenda == id.ToString());
            if (item == null)
            {
                return;
            }

            var location = LocationHelper?.GetCurrentLocation();
            var latitude = (decimal?)location?.Latitude;
            var longitude = (decimal?)location?.Longitude;
            var dateTime = DateTime.Now;

            // The local write runs whatever the online result. The result only chooses the message
            // and whether the row is flagged as synchronized, so a failed online save still keeps
            // the arrival locally, marked not synchronized.
            Action<bool> onCompleted = (result) =>
            {
                dao.SetDatiArrivo(id, dateTime, latitude, longitude);

                if (result)
                {
                    SnackbarHelper.ShowSuccess(RootView, GetString(Resource.String.msg_save_sucess), Snackbar.LengthLong);
                    dao.SetModificatoSincronizzato(item.Id);
                }
                else
                {
                    SnackbarHelper.ShowError(RootView, GetString(Resource.String.msg_save_error), Snackbar.LengthLong);
                    dao.SetModificatoNonSincronizzato(item.Id);
                }

                LoadAndBindViewData();
            };

            // If the appointment already has an arrival date, the user must confirm the overwrite.
            // The negative button does nothing, so neither the online nor the local record
            // changes. Without an existing date the data is sent straight away.
            var dataArrivo = item.DataArrivo.ParseNullableDateTime();
            if (dataArrivo != null)
            {

                AlertDialogHelper.ConfirmAction(this,
                    Resource.String.dialog_sobreescrever,
                    Resource.String.dialog_sobreescrever_data_msg,
                    Resource.Drawable.lgweb_logo,
                    (s, a) => SetDatiArrivoOnline(id, dateTime, latitude, longitude, onCompleted),
                    (s, a) => { });
            }
            else
            {
                SetDatiArrivoOnline(id, dateTime, latitude, longitude, onCompleted);
            }
        }

        /// <summary>
        /// Fills an AgendaDAL with the arrival data and passes it by ref to SetDatiArrivo. The
        /// boolean result is handed to onCompleted, when one is given, after that call returns.
        /// </summary>
        protected void SetDatiArrivoOnline(int idAgenda, DateTime? dateTime, decimal? latitude, decimal? longitude, Action<bool> onCompleted = null)
        {
            var db = new AgendaDAL();
            db.IDagenda = idAgenda;
            db.DataArrivo = dateTime;
            db.latArrivo = latitude;
            db.lonArrivo = longitude;

            var result = db.SetDatiArrivo(ref db);
            if (onCompleted != null)
            {
                onCompleted(result);
            }
        }

        /// <summary>
        /// The spinner is filled from OpcoesGiorno and starts at position 0. An ItemSelected event
        /// not preceded by a touch, such as one for the initial selection, is ignored thanks to
        /// fieldGiornoUserSelected.
        /// </summary>
        public override void InitializeView()
        {
            base.InitializeView();

            listView = FindViewById<ListView>(Resource.Id.listView);
            listView.ItemClick += ListView_ItemClick;

            fab = FindViewById<FloatingActionButton>(Resource.Id.fab);
            fab.Visibility = ViewStates.Gone;

            fieldGiorno = FindViewById<Spinner>(Resource.Id.FieldGiorno);

            var adapter = ArrayAdapter.CreateFromResource(this, Resource.Array.OpcoesGiorno, Android.Resource.Layout.SimpleSpinnerItem);
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            fieldGiorno.Adapter = adapter;
            fieldGiorno.SetSelection(0);
            fieldGiorno.ItemSelected += FieldGiorno_ItemSelected;
            fieldGiorno.Touch += FieldGiorno_Touch;

        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            db = new Database();

            try
            {

                // Any exception while reading user 1 or the intent extras opens
                // ConfigurazioniFormActivity. The list is still loaded afterwards because
                // LoadAndBindViewData sits outside the try.
                utente = db.GetUtenteById(1);
                string mostraSpese = utente.Abilitato;
                if (mostraSpese == "True")
                {
                    fab.Visibility = ViewStates.Gone;
                }
                UtilitySincronizza utilitySincronizza = new UtilitySincronizza();
                string Aggiorna;
                string controllo = "0";

                Aggiorna = Intent.GetStringExtra("Aggiorna");
                if (Aggiorna == "0")
                {
                    controllo = "0";
                }
                else
                {
                    controllo = Intent.GetStringExtra("Controllo");
                }
            }
            catch (System.Exception ex)
            {
                Intent loginact = new Intent(this, typeof(ConfigurazioniFormActivity));
                StartActivity(loginact);
            }

            LoadAndBindViewData();

        }

        /// <summary>
        /// Reloads only when the last touch ended with the finger lifted. It clears the flag first,
        /// so a later selection made without touching does not reload again.
        /// </summary>
        private void FieldGiorno_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs eventArgs)
        {
            if (!fieldGiornoUserSelected)
            {
                return;
            }

            fieldGiornoUserSelected = false;
            LoadAndBindViewData();
        }

        private void FieldGiorno_Touch(object sender, TouchEventArgs eventArgs)
        {
            // Any touch action other than Up, such as Down or Move, resets the flag to false.
            // Handled stays false so the spinner still receives the touch and can open its
            // drop-down.
            fieldGiornoUserSelected = (eventArgs?.Event?.Action == MotionEventActions.Up);
            eventArgs.Handled = false;
        }

        public void ListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {

            Intent intent = new Intent(this, typeof(AppuntamentoDetailsActivity));
            // Passes the adapter's row id as a string under "id", with request code 3.
            intent.PutExtra("id", Convert.ToString(e.Id.ToString()));
            StartActivityForResult(intent, 3);

        }

        /// <summary>
        /// Reloads for every returning activity, whatever the request or result code, so changes
        /// made in the details screen show up.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            LoadAndBindViewData();
            base.OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// Maps the spinner position to a day offset from today: 1 gives -1, 2 gives +1, and any
        /// other position, including 0 or -1 for no selection, gives 0. Example: position 2 loads
        /// Today.AddDays(1), the next day.
        /// </summary>
        private void LoadViewData()
        {
            var indicePeriodo = fieldGiorno.SelectedItemPosition;

            int periodoPrevisione;
            switch (indicePeriodo)
            {
                case 1:
                    periodoPrevisione = -1;
                    break;

                case 2:
                    periodoPrevisione = 1;
                    break;

                default:
                    periodoPrevisione = 0;
                    break;

            }

            items = dao.GetList(DateTime.Today.AddDays(periodoPrevisione));
        }

        private void LoadAndBindViewData()
        {
            LoadViewData();
            BindDataToView();
        }

        private void BindDataToView()
        {
            // A new adapter is built on each bind, so the view always shows the latest items.
            listView.Adapter = new AppuntamentoListAdapter(this, items);
        }

        /// <summary>
        /// Both handled ids go back through OnBackPressed. The base handler is still called, and
        /// its result is returned.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {
                    case Resource.Id.menu_esci:
                        OnBackPressed();

                        break;

                    case 2131363413:
                        OnBackPressed();
                        break;
                }
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}
