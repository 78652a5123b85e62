/*
 * Shows one client record read from the local Database, chosen by the "id" string extra, with its
 * address, contact numbers, email and modified/sync badges. BaseActivity.OnCreate runs
 * InitializeView first, which finds the widgets and wires the handlers; LoadAndBindViewData then
 * fills them, so this order must hold. Each call, SMS, WhatsApp or email icon stores in its Tag
 * the resource id of the TextView it acts on, and one handler per action reads that view's current
 * text. The edit button opens the form activity for a result, and any return reloads the record
 * from the database and binds it again.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using App.Garvedor.mysql.Resources.DataHelper;
using Android.Widget;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.Domain;
using d = App.Garvedor.Domain;
using AlveRen.Parsing;
using AppHelper = App.Garvedor.mysql.Helpers;
using Domain = App.Garvedor.Domain;


using App.Garvedor.mysql.Activities.Forms;

namespace App.Garvedor.mysql.Activities.Details
{
    [Activity(Label="Cliente", Theme="@style/AppTheme.NoActionBar", ConfigurationChanges=ConfigChanges.Locale|ConfigChanges.Orientation|ConfigChanges.ScreenSize, WindowSoftInputMode=SoftInput.AdjustPan)]
    public class ClienteAppuntamentoDetailsActivity : BaseActivity
    {
        /// <summary>
        /// Passed to StartActivityForResult; OnActivityResult does not check it and reloads on any
        /// returned request.
        /// </summary>
        private const int ClienteFormRequestCode = 2;

        protected LinearLayout layoutTelefono;
        protected LinearLayout layoutCellulare;
        protected LinearLayout layoutEmail;
        protected TextView fieldComune;
        protected TextView fieldIndirizzo;
        protected TextView fieldTelefono;
        protected TextView fieldCellulare;

        protected TextView fieldRagioneSociale;
        protected TextView fieldEmail;
        protected TextView fieldModificato;
        protected TextView fieldSincronizzato;
        protected TextView fieldNonSincronizzato;

        protected Button buttonModifica;

        protected ImageView imageViewCallTelefono;
        protected ImageView imageViewSmsTelefono;
        protected ImageView imageViewWhatsAppTelefono;
        protected ImageView imageViewCallCellulare;
        protected ImageView imageViewSmsCellulare;
        protected ImageView imageViewWhatsAppCellulare;
        protected ImageView imageViewEmail;
        protected ImageView imageViewMap;

        /// <summary>
        /// Replaced by a new Database instance on every LoadViewData call.
        /// </summary>
        private Database db;

        /// <summary>
        /// Starts empty and is replaced on each load; the load falls back to a new Rubrica, so
        /// BindDataToView never sees null here.
        /// </summary>
        protected Rubrica data = new Rubrica();

        #region View

        public override int ActivityLayoutResourceId
        {
            get { return Resource.Layout.activity_cliente_appuntamento_details; }
        }

        public override int MenuResourceId
        {
            get { return Resource.Menu.menu_cliente_appuntamento_details; }
        }

        /// <summary>
        /// Sends the id as the string extra "id", which the form reads back with int.TryParse in
        /// its own LoadViewData.
        /// </summary>
        protected void ActionEdit(int id)
        {
            var intent = new Intent(this, typeof(ClienteAppuntamentoFormActivity));
            intent.PutExtra("id", Convert.ToString(id.ToString()));
            StartActivityForResult(intent, ClienteFormRequestCode);
        }

        /// <summary>
        /// Runs inside base.OnCreate, before any data is loaded, so it only finds widgets and
        /// attaches handlers.
        /// </summary>
        public override void InitializeView()
        {
            base.InitializeView();
            
            layoutTelefono = FindViewById<LinearLayout>(Resource.Id.ActivityClienteAppuntamentoDetailsTelefonoLayout);
            layoutCellulare = FindViewById<LinearLayout>(Resource.Id.ActivityClienteAppuntamentoDetailsCellulareLayout);
            layoutEmail = FindViewById<LinearLayout>(Resource.Id.ActivityClienteAppuntamentoDetailsEmailLayout);
            fieldTelefono = FindViewById<TextView>(Resource.Id.ActivityClienteAppuntamentoDetailsTelefonoField);
            fieldCellulare = FindViewById<TextView>(Resource.Id.ActivityClienteAppuntamentoDetailsCellulareField);
            fieldComune = FindViewById<TextView>(Resource.Id.ActivityClienteAppuntamentoDetailsComuneField);
            fieldIndirizzo = FindViewById<TextView>(Resource.Id.ActivityClienteAppuntamentoDetailsIndirizzoField);
            fieldEmail = FindViewById<TextView>(Resource.Id.ActivityClienteAppuntamentoDetailsEmailField);
            fieldRagioneSociale = FindViewById<TextView>(Resource.Id.ActivityClienteAppuntamentoDetailsRagioneSocialeField);
            imageViewMap = FindViewById<ImageView>(Resource.Id.ActivityClienteAppuntamentoDetailsMapImageView);
            imageViewCallTelefono = FindViewById<ImageView>(Resource.Id.ActivityClienteAppuntamentoDetailsCallTelefonoImageView);
            imageViewSmsTelefono = FindViewById<ImageView>(Resource.Id.ActivityClienteAppuntamentoDetailsSmsTelefonoImageView);
            imageViewWhatsAppTelefono = FindViewById<ImageView>(Resource.Id.ActivityClienteAppuntamentoDetailsWhatsAppTelefonoImageView);
            imageViewCallCellulare = FindViewById<ImageView>(Resource.Id.ActivityClienteAppuntamentoDetailsCallCellulareImageView);
            imageViewSmsCellulare = FindViewById<ImageView>(Resource.Id.ActivityClienteAppuntamentoDetailsSmsCellulareImageView);
            imageViewWhatsAppCellulare = FindViewById<ImageView>(Resource.Id.ActivityClienteAppuntamentoDetailsWhatsAppCellulareImageView);
            imageViewEmail = FindViewById<ImageView>(Resource.Id.ActivityClienteAppuntamentoDetailsEmailImageView);

            fieldModificato = FindViewById<TextView>(Resource.Id.ActivityClienteAppuntamentoDetailsModificatoField);
            fieldSincronizzato = FindViewById<TextView>(Resource.Id.ActivityClienteAppuntamentoDetailsSincronizzatoField);
            fieldNonSincronizzato = FindViewById<TextView>(Resource.Id.ActivityClienteAppuntamentoDetailsNonSincronizzatoField);

            buttonModifica = FindViewById<Button>(Resource.Id.ActivityClienteAppuntamentoDetailsModificaButton);

            buttonModifica.Click += ButtonModificaOnClick;
            // The three icons on the phone row share one tag, the id of the phone TextView, so a
            // single handler per action serves both numbers and tells them apart only by this tag.
            imageViewCallTelefono.Tag = 
            imageViewSmsTelefono.Tag = 
            imageViewWhatsAppTelefono.Tag = 
                Resource.Id.ActivityClienteAppuntamentoDetailsTelefonoField;
            imageViewCallCellulare.Tag = 
            imageViewSmsCellulare.Tag = 
            imageViewWhatsAppCellulare.Tag = 
                Resource.Id.ActivityClienteAppuntamentoDetailsCellulareField;
            imageViewEmail.Tag =
                Resource.Id.ActivityClienteAppuntamentoDetailsEmailField;
            // The map icon has no tag; its handler builds the address from data instead of reading
            // a view.
            imageViewMap.Click += MapImageViewOnClick;

            imageViewCallTelefono.Click += CallImageViewOnClick;
            imageViewSmsTelefono.Click += SmsImageViewOnClick;
            imageViewWhatsAppTelefono.Click += WhatsAppImageViewOnClick;

            imageViewCallCellulare.Click += CallImageViewOnClick;
            imageViewSmsCellulare.Click += SmsImageViewOnClick;
            imageViewWhatsAppCellulare.Click += WhatsAppImageViewOnClick;

            imageViewEmail.Click += EmailImageViewOnClick;
        }

        /// <summary>
        /// Null text values are shown as empty strings, and BindDataToView can be called again
        /// after a reload to overwrite every field.
        /// </summary>
        protected void BindDataToView()
        {
            fieldRagioneSociale.Text = data.Rag_Soc ?? "";
            fieldIndirizzo.Text = data.Indirizzo ?? "";
            // Plain concatenation turns a null part into nothing; for example Cap "20100", Comune
            // null and Provincia "MI" show as "20100 -  - MI".
            fieldComune.Text = data.Cap + " - " + data.Comune + " - " + data.Provincia;
            fieldTelefono.Text = data.Telefono ?? "";
            // A row is hidden when its value is null, empty or only whitespace, which also hides
            // its action icons.
            layoutTelefono.Visibility = string.IsNullOrWhiteSpace(data.Telefono) ? ViewStates.Gone : ViewStates.Visible;
            fieldCellulare.Text = data.Cellulare ?? "";
            layoutCellulare.Visibility = string.IsNullOrWhiteSpace(data.Cellulare) ? ViewStates.Gone : ViewStates.Visible;
            fieldEmail.Text = data.Email ?? "";
            layoutEmail.Visibility = string.IsNullOrWhiteSpace(data.Email) ? ViewStates.Gone : ViewStates.Visible;
            // The id is saved as text at bind time and parsed back in ButtonModificaOnClick, so it
            // always follows the last loaded record.
            buttonModifica.Tag = data.Id.ToString();

            // No badge shows unless Modificato is "1"; then exactly one sync badge shows. For
            // example, Modificato "1" with Sincronizzato "0" shows the modified and the not-synced
            // badges.
            fieldModificato.Visibility = data.Modificato == "1" ? ViewStates.Visible : ViewStates.Gone;
            fieldSincronizzato.Visibility = data.Modificato == "1" && data.Sincronizzato == "1" ? ViewStates.Visible : ViewStates.Gone;
            fieldNonSincronizzato.Visibility = data.Modificato == "1" && data.Sincronizzato != "1" ? ViewStates.Visible : ViewStates.Gone;
        }

        protected void ButtonModificaOnClick(object sender, EventArgs eventArgs)
        {
            var viewAppuntamento = (Button)sender;
            var id = Parser.ParseInt32(viewAppuntamento.Tag.ToString());
            ActionEdit(id);
        }

        private void CallImageViewOnClick(object sender, EventArgs eventArgs)
        {
            // A missing tag reaches Parser.ParseInt32 as null; a result of 0 is treated as having
            // no target view.
            var id = Parser.ParseInt32(((View)sender)?.Tag?.ToString());
            if (id == 0)
            {
                return;
            }
            
            var phoneNumber = "";
            // Any failure in the lookup leaves phoneNumber empty, so the handler then returns
            // without acting.
            try
            {
                var viewPhone = FindViewById<TextView>(id);
                if (viewPhone != null)
                {
                    phoneNumber = viewPhone.Text;
                }
            }
            catch{}

            // Empty text, as on a hidden row, ends the click here.
            if (string.IsNullOrEmpty(phoneNumber))
            {
                return;
            }
            
            // Unlike SMS and WhatsApp, a call first asks for confirmation; the cancel handler does
            // nothing.
            AlertDialogHelper.ConfirmAction(
                this,
                GetString(Resource.String.action_call),
                string.Format(GetString(Resource.String.action_call_to_message), phoneNumber),
                GetDrawable(Resource.Drawable.ic_phone_call),
                (s, a) => { ActivityHelper.ActionCall(this, phoneNumber); },
                (s, a) => { },
                Resource.String.action_call,
                Resource.String.action_cancel);
        }
        
        /// <summary>
        /// Same tag lookup as the call handler, but it opens the SMS action at once without asking.
        /// </summary>
        private void SmsImageViewOnClick(object sender, EventArgs eventArgs)
        {
            var id = Parser.ParseInt32(((View)sender)?.Tag?.ToString());
            if (id == 0)
            {
                return;
            }
            
            var phoneNumber = "";
            try
            {
                var viewPhone = FindViewById<TextView>(id);
                if (viewPhone != null)
                {
                    phoneNumber = viewPhone.Text;
                }
            }
            catch{}

            if (string.IsNullOrEmpty(phoneNumber))
            {
                return;
            }
            
            ActivityHelper.ActionSms(this, phoneNumber);
        }

        /// <summary>
        /// Reads the email from the tagged view; an address that ValidationHelper.IsEmailAddress
        /// rejects, including empty text, is ignored with no message.
        /// </summary>
        private void EmailImageViewOnClick(object sender, EventArgs eventArgs)
        {
            var id = Parser.ParseInt32(((View)sender)?.Tag?.ToString());
            if (id == 0)
            {
                return;
            }

            var emailAddress = "";
            try
            {
                var viewEmailAddress = FindViewById<TextView>(id);
                if (viewEmailAddress != null)
                {
                    emailAddress = viewEmailAddress.Text ?? "";
                }
            }
            catch{}

            if (ValidationHelper.IsEmailAddress(emailAddress))
            {
                ActivityHelper.ActionEmail(this, emailAddress);
            }
        }

        private void MapImageViewOnClick(object sender, EventArgs eventArgs)
        {
            // Built from the loaded record rather than the visible fields, with an empty string
            // for the last argument.
            var destination = AlveRen.GarveDor.Domain.Helpers.FormatHelper.FormatMapsAddress(
                data.Numero,
                data.Indirizzo,
                data.Comune,
                data.Provincia,
                data.Cap,
                "");
            
            // An empty destination means no maps activity is started.
            if (!string.IsNullOrEmpty(destination))
            {
                ActivityHelper.StartMapsActivity(this, destination); 
            }
        }
        
        /// <summary>
        /// Opens WhatsApp for the tagged number with an empty third argument.
        /// </summary>
        private void WhatsAppImageViewOnClick(object sender, EventArgs eventArgs)
        {
            var id = Parser.ParseInt32(((View)sender)?.Tag?.ToString());
            if (id == 0)
            {
                return;
            }
            
            var phoneNumber = "";
            try
            {
                var viewPhone = FindViewById<TextView>(id);
                if (viewPhone != null)
                {
                    phoneNumber = viewPhone.Text;
                }
            }
            catch{}

            if (string.IsNullOrEmpty(phoneNumber))
            {
                return;
            }
            
            ActivityHelper.ActionWhatsApp(this, phoneNumber, "");
        }
        #endregion

        /// <summary>
        /// Loading must come first because BindDataToView reads data.
        /// </summary>
        protected void LoadAndBindViewData()
        {
            LoadViewData();
            BindDataToView();
        }

        protected void LoadViewData()
        {
            // A new Database is opened on each load.
            db = new Database();

            int clienteId;
            // A missing or non-numeric extra leaves clienteId at 0, which is still passed to
            // Selectcliente.
            int.TryParse(Intent.GetStringExtra("id") ?? "", out clienteId);
            
            // Only the first matching record is used; no match gives an empty Rubrica so binding
            // still works.
            data = db.Selectcliente(clienteId).FirstOrDefault() ?? new Rubrica();
        }

        /// <summary>
        /// Reloads for any request and result code, including a cancelled form, so the screen shows
        /// what the form saved locally.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            LoadAndBindViewData();
            base.OnActivityResult(requestCode, resultCode, data);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // base.OnCreate has already run InitializeView, so the widgets exist before binding.
            LoadAndBindViewData();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item?.ItemId)
            {
                // The close menu item behaves like the back button.
                case Resource.Id.action_chiudi:
                    OnBackPressed();
                    return true;
            }
            
            return base.OnOptionsItemSelected(item);
        }
    }
}
