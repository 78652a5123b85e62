/*
 * Shows one customer's details and, when a machine is found, that machine's data and its service
 * history, as an activity built on MainDrawerActivity. OnCreate reads the "idcliente" and
 * "idmacchina" string extras from the launching Intent, queries Database for the customer and
 * fills the text views, then queries the machine by id. If the machine query returns rows, it
 * fills the machine views and calls loadData, which reads the machine extra again to bind the
 * history ListView. The floating button opens PagModificheCliente with the customer id. The call,
 * SMS and email handlers build their intents from the text currently shown in the views.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Xamarin.Essentials;
using AndroidX.AppCompat.App;
using AndroidX.Core.View;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.FloatingActionButton;
using Google.Android.Material.Navigation;
using Google.Android.Material.Snackbar;
using App.Garvedor.mysql.Resources;
using Android.Database.Sqlite;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources.DataHelper;

namespace App.Garvedor.mysql
{
    /// <summary>
    /// The listed configuration changes are handled without recreating the activity, so rotating
    /// the screen or toggling the keyboard does not rerun OnCreate or its database queries.
    /// AdjustResize shrinks the layout when the soft keyboard appears.
    /// </summary>
    [Activity(Label = "Info Cliente", Theme = "@style/AppTheme.NoActionBar", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenSize, WindowSoftInputMode = Android.Views.SoftInput.AdjustResize)]
    public class PagInfoCliente : MainDrawerActivity
    {
        ListView lstDataStoricoAssistenza;
        /// <summary>
        /// These lists start empty and are replaced wholesale by each query result. Only element 0
        /// of the customer and machine lists is ever read.
        /// </summary>
        List<App.Garvedor.Domain.Rubrica> lstSourceCliente = new List<App.Garvedor.Domain.Rubrica>();
        List<App.Garvedor.Domain.Apparecchi> lstSourceApp = new List<App.Garvedor.Domain.Apparecchi>();
        List<App.Garvedor.Domain.StoricoAssistenza> lstSourceStoricoInt = new List<App.Garvedor.Domain.StoricoAssistenza>();
        /// <summary>
        /// Created in OnCreate and reused by loadData, so loadData must not run before OnCreate has
        /// assigned it.
        /// </summary>
        Database db;

        protected override int ContentViewResourceId { get { return Resource.Layout.pag_infocliente; } }
        protected override int DisabledNavItemId { get { return 0; } }
        protected override int MenuResourceId { get { return Resource.Menu.toolbar_menu; } }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Runs before any view lookup or query below.
            base.OnCreate(savedInstanceState);       
         

            db = new App.Garvedor.mysql.Resources.DataHelper.Database();

            lstDataStoricoAssistenza = FindViewById<ListView>(Resource.Id.lstDataStoricoAssistenzaCliente);

            // Both extras are required: if one is missing, GetStringExtra returns null and the
            // ToString call throws a NullReferenceException.
            var vidcliente = this.Intent.GetStringExtra("idcliente").ToString();
            var vappId = this.Intent.GetStringExtra("idmacchina").ToString();

           

            // Throws FormatException for non-numeric text such as "abc"; "42" becomes 42.
            int id_cliente = Int32.Parse(vidcliente);

            // Only the first row is used. An empty result makes the [0] index below throw
            // ArgumentOutOfRangeException.
            lstSourceCliente = db.Selectcliente(id_cliente);

            var txtrag = lstSourceCliente[0].Rag_Soc.ToString();
            var indirizzo = lstSourceCliente[0].Indirizzo.ToString();
            // For example, Cap "12345", Comune "Town" and Provincia "XX" give "12345 Town XX".
            var localita = lstSourceCliente[0].Cap + " " + lstSourceCliente[0].Comune + " " + lstSourceCliente[0].Provincia;

            var tel = lstSourceCliente[0].Telefono.ToString();
            var cell = lstSourceCliente[0].Cellulare.ToString();
            var email = lstSourceCliente[0].Email.ToString();
            var codfis = lstSourceCliente[0].CodFis.ToString();
            var piva = lstSourceCliente[0].PIva.ToString();
            // PadLeft right-aligns each value in a fixed width without truncating, so Piano "2"
            // becomes "   2" and a value longer than its width is kept whole. A null field throws
            // here.
            var req = "Citofono: " + lstSourceCliente[0].Citofono.PadLeft(20) + "Piano: " + lstSourceCliente[0].Piano.PadLeft(4) + "Scala: " + lstSourceCliente[0].Scala.PadLeft(4) + "int: " + lstSourceCliente[0].Interno.PadLeft(4);

            TextView tvTel = FindViewById<TextView>(Resource.Id.txtiTel);
            TextView tvCell = FindViewById<TextView>(Resource.Id.txtcel);
            TextView tvCap = FindViewById<TextView>(Resource.Id.txtLocalita);
            TextView tvEmail = FindViewById<TextView>(Resource.Id.txtEmail);
            TextView tvIndirizzo = FindViewById<TextView>(Resource.Id.txtIndirizzo);
            TextView tvRag = FindViewById<TextView>(Resource.Id.txtRagione);
            TextView tvcf = FindViewById<TextView>(Resource.Id.txtcodfis);
            TextView tvpi = FindViewById<TextView>(Resource.Id.txtpiva);
            TextView tvrq = FindViewById<TextView>(Resource.Id.txtrequisiti);

            tvRag.Text = txtrag;
            tvIndirizzo.Text = indirizzo;
            tvCap.Text = localita;
            tvCell.Text = tel;
            tvTel.Text = cell;
            tvEmail.Text = email;
            tvcf.Text = codfis;
            tvpi.Text = piva;
            tvrq.Text = req;

            // An empty machine id is mapped to "0" so that Int32.Parse does not throw. Whether the
            // machine section gets filled then depends on what the query returns for 0.
            if (vappId == "") { vappId = "0"; }

            lstSourceApp = db.SelectApparecchio(Int32.Parse(vappId));

            // When no machine row comes back, the machine views keep their layout defaults and the
            // history list stays unbound.
            if (lstSourceApp.Count > 0)
            {
                var txtind = lstSourceApp[0].cap + " " + lstSourceApp[0].comune + " " + lstSourceApp[0].prov;
                var tipo = lstSourceApp[0].Tipo.ToString();

                ImageView imgarea = FindViewById<ImageView>(Resource.Id.imgtipoapp);

                // The match is exact and case-sensitive. Any other Tipo value leaves the image as
                // it is in the layout.
                if (tipo == "TERMICO")
                {
                    imgarea.SetImageResource(Resource.Drawable.term);
                }
                else if (tipo == "CLIMA")
                {
                    imgarea.SetImageResource(Resource.Drawable.clima);
                }
                else if (tipo == "IMPIANTO")
                {
                    imgarea.SetImageResource(Resource.Drawable.inst);
                }


                var sm = lstSourceApp[0].scadenzamanutenzione.ToString();
                var sa = lstSourceApp[0].scadenzaanalisi.ToString();
                var sbb = lstSourceApp[0].scadenzaBollino.ToString();
                var rt = lstSourceApp[0].ResponsabileTelefono.ToString();
                var app = lstSourceApp[0].apparecchio.ToString();
                var indapp = lstSourceApp[0].IndUbicazione.ToString();
                var scala = lstSourceApp[0].scala.ToString();
                var piano = lstSourceApp[0].Piano.ToString();
                var interno = lstSourceApp[0].INTERNO.ToString();
                var locapp = lstSourceApp[0].LocaleInstallazione.ToString();
                var resp = lstSourceApp[0].Responsabile.ToString();

                TextView tvAreaApp = FindViewById<TextView>(Resource.Id.txtareaapp);
              
                TextView tvSm = FindViewById<TextView>(Resource.Id.txtscmanutapp);
                TextView tvSa = FindViewById<TextView>(Resource.Id.txtscanalisiapp);
                TextView tvSb = FindViewById<TextView>(Resource.Id.txtbollinoapp);
                TextView tvrt = FindViewById<TextView>(Resource.Id.txtTelefonoappresponsabile);
                TextView tvapp = FindViewById<TextView>(Resource.Id.txtNomeapp);
                TextView tvinda = FindViewById<TextView>(Resource.Id.txtUbiapp);
                TextView tvsca = FindViewById<TextView>(Resource.Id.txtScalaapp);
                TextView tvloc = FindViewById<TextView>(Resource.Id.txtlocinst);
                TextView tvrag = FindViewById<TextView>(Resource.Id.txtresp);

                tvAreaApp.Text = txtind;   
                tvSm.Text = sm;
                tvSa.Text = sa;
                tvSb.Text = sbb;
                tvrt.Text = "Tel.:" + rt;
                tvapp.Text = app;
                tvinda.Text = indapp;
                // For example, scala "A", piano "3" and interno "12" give " Sc.:    A Piano:    3
                // Int:   12".
                tvsca.Text = " Sc.: " + scala.PadLeft(4) + " Piano: " + piano.PadLeft(4) + " Int: " + interno.PadLeft(4);
                tvloc.Text = "Locale Install.: " + locapp;
                tvrag.Text = "Resp.: " + resp;

                // Only reached when a machine row exists.
                loadData();
            }

            FloatingActionButton fab = FindViewById<FloatingActionButton>(Resource.Id.fabciao);
            fab.Click += Btnmodifica_Click;


        }
             private void loadData()
        {
          
            // Re-reads the raw extra instead of using the mapped vappId. If the extra was empty,
            // this skips the history even though OnCreate queried with "0".
            var appId = this.Intent.GetStringExtra("idmacchina").ToString();
          
            if (appId != "")
            {
                // The id is passed as a string. The adapter binds each StoricoAssistenza in the
                // returned list to the ListView.
                lstSourceStoricoInt = db.SelectStoricoInt(appId);
                ListViewAdapterStoricoAssistenza adapter = new ListViewAdapterStoricoAssistenza(this, lstSourceStoricoInt);
                lstDataStoricoAssistenza.Adapter = adapter;
            }

        }
        private void Btnmodifica_Click(object sender, EventArgs e)
        {
            // The id is forwarded as the raw string under the key "id", not the "idcliente" key
            // this activity reads.
            var idcodicecli = this.Intent.GetStringExtra("idcliente");
            Intent inline = new Intent(this, typeof(PagModificheCliente));

            inline.PutExtra("id", idcodicecli);
            StartActivity(inline);

        }
        private void Inivioemail_Click(object sender, EventArgs e)
        {
          
                TextView textEmail = FindViewById<TextView>(Resource.Id.txtEmail);

                // ExtraEmail expects an array of recipients; here it holds one address, taken from
                // the displayed text. The "message/rfc822" type narrows the chooser to apps that
                // handle email.
                Intent emailIntent = new Intent(Intent.ActionSend);
                emailIntent.PutExtra(Intent.ExtraEmail, new string[] { textEmail.Text.ToString() });


                emailIntent.SetType("message/rfc822");
                this.StartActivity(emailIntent);
            

            }

        private void Sms_Click(object sender, EventArgs e)
        {
           
                

            TextView tArgument = FindViewById<TextView>(Resource.Id.txtcel);
            String tText = string.Empty;
            // The displayed text goes through ConvertiNumeroTelefono.ToNumber before it is used in
            // the URI.
            tText = App.Garvedor.Domain.ConvertiNumeroTelefono.ToNumber(tArgument.Text);
            // ActionSendto with an "smsto:" URI opens a messaging app addressed to that number,
            // without sending anything yet.
            var uri = Android.Net.Uri.Parse("smsto:" +tText);
                var smsIntent = new Intent(Intent.ActionSendto, uri);
                this.StartActivity(smsIntent);
        
        }

        private void Btnfisso_Click(object sender, EventArgs e)
        {

            // Reads the same txtcel view that Sms_Click uses.
            TextView tArgument = FindViewById<TextView>(Resource.Id.txtcel);
            String translatedNumber = string.Empty;
            translatedNumber = App.Garvedor.Domain.ConvertiNumeroTelefono.ToNumber(tArgument.Text);
            AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
            alert.SetMessage("Chiama " + translatedNumber + "?");
            // ActionCall places the call directly instead of opening the dialer, which on Android
            // needs the CALL_PHONE permission. The empty negative delegate only dismisses the
            // dialog.
            alert.SetNeutralButton("Call", delegate {
                var callDialer = new Intent(Intent.ActionCall);
                callDialer.SetData(Android.Net.Uri.Parse("tel:" + translatedNumber));
                this.StartActivity(callDialer);
            });
            alert.SetNegativeButton("Cancel", delegate { });
            alert.Show();
        }

        private void Btntelefona_Click(object sender, EventArgs e)
        {

            // Same confirm-and-call flow as Btnfisso_Click, but it takes its number from the
            // txtiTel view.
            TextView tArgument = FindViewById<TextView>(Resource.Id.txtiTel);
            String translatedNumber = string.Empty;
            translatedNumber = App.Garvedor.Domain.ConvertiNumeroTelefono.ToNumber(tArgument.Text);
            AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);
            alert.SetMessage("Chiama " + translatedNumber + "?");
            alert.SetNeutralButton("Call", delegate
            {
                var callDialer = new Intent(Intent.ActionCall);
                callDialer.SetData(Android.Net.Uri.Parse("tel:" + translatedNumber));
                this.StartActivity(callDialer);
            });
            alert.SetNegativeButton("Cancel", delegate { });
            alert.Show();
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {
                    case Resource.Id.menu_delete:
                        // Starts MainActivity without finishing this activity.
                        Intent intent = new Intent(this, typeof(MainActivity));
                        StartActivity(intent);

                        break;
                    case Resource.Id.menu_chiudi:
                        // Terminates the whole process with status 0, not just this activity.
                        Java.Lang.JavaSystem.Exit(0);
                        
                        break;
                    case Resource.Id.menu_indietro:
                        OnBackPressed();
                        break;
                }

            }

            // The base handler runs for every item, including ones already handled above, and its
            // result is what gets returned.
            return base.OnOptionsItemSelected(item);
        }
    }

}
