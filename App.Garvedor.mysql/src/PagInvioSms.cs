/*
 * Lets the user send one saved SMS list's message to every recipient of that list, by SMS or
 * WhatsApp, and records each send in the local database. OnCreate reads the list id from the "id"
 * intent extra into idx, shows the list's name and text, and calls LoadData. LoadData reloads the
 * recipients and the list adapter from that id. Single-recipient actions validate, send, mark the
 * row and reload. The bulk button sends to all loaded recipients on a background thread, and
 * SmsSentReceiver marks each recipient as sent when its broadcast arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Telephony;
using Android.Views;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Resources;
using App.Garvedor.mysql.Resources.DataHelper;
using App.Garvedor.mysql.Resources.value_v21;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Google.Android.Material.FloatingActionButton;

namespace App.Garvedor.mysql
{
    [Activity(Label = "Invio SMS", Theme = "@style/AppTheme.NoActionBar",
        ConfigurationChanges = global::Android.Content.PM.ConfigChanges.KeyboardHidden |
                               global::Android.Content.PM.ConfigChanges.Orientation |
                               global::Android.Content.PM.ConfigChanges.ScreenSize,
        WindowSoftInputMode = global::Android.Views.SoftInput.AdjustResize)]
    public class PagInvioSms : MainDrawerActivity
    {
        /// <summary>
        /// View references bound in OnCreate; _fieldMessaggio is read at send time, so edits typed
        /// into it are what gets sent, not the stored list text.
        /// </summary>
        FloatingActionButton _fabInviaSms;
        EditText _fieldNome, _fieldMessaggio;
        ListView _listViewDestinatari;
        /// <summary>
        /// Raw "id" extra; OnCreate and LoadData both run int.Parse on it, so a missing or
        /// non-numeric extra throws.
        /// </summary>
        string idx;

        readonly Database _db = new Database();

        /// <summary>
        /// Header rows for the list; only element 0 is read, for the name and the base message.
        /// </summary>
        List<listaSMS> _lstSourceSMS = new List<listaSMS>();

        /// <summary>
        /// Recipients of the list; LoadData replaces this reference with a new list rather than
        /// changing the old one.
        /// </summary>
        List<listaSMSdettagli>
            _lstSourceSMSdettagli = new List<listaSMSdettagli>();


        protected override int ContentViewResourceId => Resource.Layout.pag_invio_sms;
        protected override int DisabledNavItemId => Resource.Id.nav_SmsInviaMasivi;
        protected override int MenuResourceId => Resource.Menu.navigation_drawer_with_argomenti;

        /// <summary>
        /// Action string shared by the sent-broadcast intents and the receiver's filter, so it must
        /// be the same in both places.
        /// </summary>
        private const string IntentActionNamesSmsInviato = "SmsInviato";

        /// <summary>
        /// Broadcast receiver that marks a recipient as sent in the database when a matching
        /// broadcast arrives.
        /// </summary>
        private class SmsSentReceiver : BroadcastReceiver
        {
            readonly Database _db;
            public ListViewAdapterlistesmsDettagli Adapter { get; }

            public SmsSentReceiver(ListViewAdapterlistesmsDettagli adapter)
            {
                _db = new Database();
                Adapter = adapter;
            }

            public override void OnReceive(Context? context, Intent? intent)
            {
                context?.RegisterReceiver(this, new IntentFilter(IntentActionNamesSmsInviato));
                if (intent?.Action == IntentActionNamesSmsInviato)
                {
                    // The id travels as a string extra; if it fails to parse, or parses to 0,
                    // TryParse leaves 0 and no row is updated.
                    int.TryParse(intent.GetStringExtra("IdDestinatario"), out var idDestinatario);
                    if (idDestinatario != default)
                    {
                        _db.UpdatemessaggiodettagliSms(idDestinatario);
                    }
                }
                context?.UnregisterReceiver(this);
            }
        }

        /// <summary>
        /// Opens WhatsApp with the composed text for one recipient, then marks that recipient's
        /// WhatsApp flag and reloads the list.
        /// </summary>
        public void ActionSendWhatsAppMessage(listaSMSdettagli? destinatario)
        {
            if (destinatario == null)
            {
                return;
            }

            try
            {
                // Base text plus the recipient's own note, joined by one space only when the note
                // has visible characters; "Ciao" with note "Mario" becomes "Ciao Mario".
                var message = _fieldMessaggio.Text +
                              (string.IsNullOrWhiteSpace(destinatario.Messaggiocliente)
                                  ? ""
                                  : " " + destinatario.Messaggiocliente);
                var messagePhone = destinatario.telefono.Trim();

                // Numbers that start with neither "00" nor "+" get "+39" prepended; "3331234567"
                // becomes "+393331234567", while "0044..." and "+44..." are left unchanged.
                if (!messagePhone.StartsWith("00") &&
                    !messagePhone.StartsWith("+"))
                {
                    messagePhone = "+39" + messagePhone;
                }

                // Validation runs after the text and number are built, so nothing is sent or
                // marked while the message or phone is empty.
                if (string.IsNullOrEmpty(_fieldMessaggio.Text))
                {
                    AlertDialogHelper.PopupMessage(this, Resource.String.sms_field_message_empty);
                    return;
                }

                if (string.IsNullOrEmpty(destinatario.telefono.Trim()))
                {
                    AlertDialogHelper.PopupMessage(this, Resource.String.sms_field_phone_empty);
                    return;
                }

                var sendMessageIntent =
                    ExternalIntentFactory.CreateWhatsAppMessageIntent(
                        number: messagePhone,
                        message: message);

                // Lists the activities able to handle the intent; an empty result means no
                // handler, and the warning popup is shown instead.
                var resolveInfoList = Application.Context.PackageManager.QueryIntentActivities(
                    sendMessageIntent,
                    PackageInfoFlags.MatchDefaultOnly);

                if (resolveInfoList.Count > 0)
                {
                    StartActivity(sendMessageIntent);
                    // The database row is marked right after the activity starts, so it records
                    // the launch and does not confirm delivery.
                    _db.Updatemessaggiodettagliwathsapp(destinatario.ID);
                    LoadData();
                    return;
                }

                AlertDialogHelper.PopupMessage(this, Resource.String.sms_popup_whatssapp_not_installed, Resource.String.alert_warning_title, Resource.Drawable.warning);
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Sends one SMS through SmsHelper and marks that recipient as sent, then reloads the list.
        /// </summary>
        public void ActionSendSms(listaSMSdettagli? destinatario)
        {
            if (destinatario == null)
            {
                return;
            }
            try
            {
                //check if SEND_SMS permission is given, if not ask for permision
                if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.SendSms) != Permission.Granted)
                {
                    // Request code 0; the method returns without sending, so after granting, the
                    // user has to trigger the send again.
                    ActivityCompat.RequestPermissions(this, new[] { Android.Manifest.Permission.SendSms }, 0);
                    return;
                }


                var number = destinatario.telefono.Trim();
                string message = _fieldMessaggio.Text;

                if (string.IsNullOrEmpty(message))
                {
                    AlertDialogHelper.PopupMessage(this, Resource.String.sms_field_message_empty);

                    return;
                }

                if (string.IsNullOrEmpty(number))
                {
                    AlertDialogHelper.PopupMessage(this, Resource.String.sms_field_phone_empty);

                    return;
                }

                // Same joining rule as the WhatsApp path: base text, a space, then the recipient's
                // note only when it is not blank.
                var message_estesa = message + (string.IsNullOrWhiteSpace(destinatario.Messaggiocliente)
                    ? ""
                    : " " + destinatario.Messaggiocliente);
                SmsHelper.SendSms(number, message_estesa);
                // Marking happens as soon as SendSms returns, not from a sent broadcast as in the
                // bulk path.
                _db.UpdatemessaggiodettagliSms(destinatario.ID);
                LoadData();
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Bulk send to every loaded recipient, with a horizontal progress dialog and one
        /// sent-broadcast per recipient.
        /// </summary>
        protected virtual void FabInviaSmsOnClick(object? sender, EventArgs eventArgs)
        {
            // Il permesso SEND_SMS non permette più l'invio di messaggi
            // se il target è superiore all'api 30.
            // Ad ogni update di Android la cosa potrebba cambiare,
            // per adesso riservo il metodo vecchio come fallback.
            if ((int)Build.VERSION.SdkInt >= (int)BuildVersionCodes.R)
            {
                // Any device at API level R or higher stops here, before the permission check and
                // any sending.
                AlertDialogHelper.PopupMessage(this,
                    "La funzione di invio massivo dei messaggi è disponibile solo sulle versioni di Android precedenti alla versione 14.",
                    "Attenzione!");
                return;
            }
            string message = _fieldMessaggio.Text;
            // Captures the current list object; if LoadData runs during the send (e.g. from the
            // "Esci" button), the thread keeps iterating the list captured here.
            var destinatari = _lstSourceSMSdettagli;
            string[] permissions = new[] { Android.Manifest.Permission.SendSms };
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.SendSms) != Permission.Granted)
            {
                RequestPermissions(permissions, 0);
                return;
            }

            //this is the progress dialog controller
            var alertDialog = new ProgressDialog(this);
            // "Esci" reloads the recipient list so rows marked by the receiver show their new
            // state; it does not stop the background thread.
            alertDialog.SetButton("Esci", (s, ev) =>
            {
                AggiornaListaDestinatari();
            });

            alertDialog.SetMessage("Invio in corso");
            alertDialog.SetCancelable(true);
            alertDialog.SetCanceledOnTouchOutside(false);
            alertDialog.SetProgressStyle(ProgressDialogStyle.Horizontal);
            alertDialog.Progress = 0;
            // One progress step per recipient; with 25 recipients Max is 25 and the bar is full
            // after the 25th iteration.
            alertDialog.Max = destinatari.Count;
            alertDialog.Show();

            //this is the thread that runs on background to create the sender and send messages.
            new Thread(() =>
            {
                foreach (var destinatario in destinatari)
                {
                    // Progress is advanced before the send, so a recipient whose send throws still
                    // counts toward the bar.
                    alertDialog.Progress = alertDialog.Progress + 1;
                    try
                    {
                        // The recipient id is carried as a string extra because SmsSentReceiver
                        // reads it with GetStringExtra and parses it.
                        var sentIntent = new Intent(IntentActionNamesSmsInviato);
                        sentIntent.PutExtra("Cellulare", destinatario.telefono);
                        sentIntent.PutExtra("IdDestinatario", destinatario.ID.ToString());

                        // A new receiver is registered for every recipient, all on the same action
                        // filter.
                        SmsSentReceiver smsSentReceiver = new SmsSentReceiver((ListViewAdapterlistesmsDettagli)_listViewDestinatari.Adapter);
                        RegisterReceiver(smsSentReceiver, new IntentFilter(IntentActionNamesSmsInviato));
                        String number = destinatario.telefono.Trim();
                        String message_estesa = message + (string.IsNullOrWhiteSpace(destinatario.Messaggiocliente) ? "" : " " + destinatario.Messaggiocliente);

                        // DivideMessage splits text that does not fit one SMS; a single part goes
                        // through SendTextMessage instead.
                        var parts = SmsManager.Default.DivideMessage(message_estesa);

                        if (parts.Count() > 1)
                        {
                            var sentIntents = new List<PendingIntent>();
                            for (int i = 0; i < parts.Count; i++)
                            {
                                // Every part gets a broadcast with the recipient id as request
                                // code and UpdateCurrent, so each part's sent notice carries that
                                // recipient's extras.
                                sentIntents.Add(PendingIntent.GetBroadcast(this, destinatario.ID, sentIntent, PendingIntentFlags.UpdateCurrent));
                            }

                            SmsManager.Default.SendMultipartTextMessage(
                                 number,
                                 null,
                                 parts,
                                 sentIntents,
                                 null);
                        }
                        else
                        {
                            SmsManager.Default.SendTextMessage(
                            destinatario.telefono,
                            null,
                            message_estesa,
                            PendingIntent.GetBroadcast(this, destinatario.ID, sentIntent, PendingIntentFlags.UpdateCurrent),
                            null);
                        }

                    }
                    catch (Exception e) { }
                }
                // The final status text is set through RunOnUiThread because this code runs on the
                // background thread.
                RunOnUiThread(() =>
                {
                    alertDialog.SetMessage("Operazione terminata");
                });
            }).Start();
        }

        /// <summary>
        /// Public hook used by the progress dialog's "Esci" button; it just reloads the recipients.
        /// </summary>
        public virtual void AggiornaListaDestinatari()
        {
            LoadData();
        }

        /// <summary>
        /// Binds views and the bulk-send button, then fills the name and message fields from the
        /// first header row returned for the id.
        /// </summary>
        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            _fieldNome = FindViewById<EditText>(Resource.Id.title);
            _fieldMessaggio = FindViewById<EditText>(Resource.Id.description);

            _listViewDestinatari = FindViewById<ListView>(Resource.Id.lst_sms_destinatari_in);
            _fabInviaSms = FindViewById<FloatingActionButton>(Resource.Id.fabInviaSms);
            _fabInviaSms.Click += FabInviaSmsOnClick;

            idx = Intent.GetStringExtra("id");
            var id = int.Parse(idx);
            _lstSourceSMS = _db.SelectSmS(id);

            // An empty result from SelectSmS makes this index throw, so the id must match an
            // existing list.
            var nome = _lstSourceSMS[0].NomeLista.ToString();
            var messaggio = _lstSourceSMS[0].TestoListaLungo.ToString();

            _fieldNome.Text = nome;
            _fieldMessaggio.Text = messaggio;

            LoadData();
        }

        /// <summary>
        /// Rebuilds the recipient list and a new adapter from idx, so the rows show the latest sent
        /// and WhatsApp flags.
        /// </summary>
        private void LoadData()
        {
            var id = int.Parse(idx);
            _lstSourceSMSdettagli = _db.SelectTableSMSDettagli(id);
            _listViewDestinatari.Adapter = new ListViewAdapterlistesmsDettagli(this, _lstSourceSMSdettagli);
        }

        /// <summary>
        /// Both the exit and back items just go back to the previous screen, then the base handler
        /// runs.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem? item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {
                    case Resource.Id.nav_esci:
                        OnBackPressed();
                        break;

                    case Resource.Id.nav_indietro:
                        OnBackPressed();
                        break;

                }
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}
