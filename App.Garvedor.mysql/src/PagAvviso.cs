/*
 * Shows one notice, chosen by the string "id" extra, and lets the user mark it done or pending,
 * reply to its sender, or delete it. OnCreate loads the record through Database.SelectAvviso and
 * fills the text views. The toggle, reply and delete handlers each read the same extra again and
 * act on that id. Deletion can also update the linked agenda row on the server through
 * UtilityArchivi, before it removes the notice locally and reopens PagAvvisi.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Preference;
using App.Garvedor.mysql.Resources.DataHelper;
using Google.Android.Material.Navigation;

using System.Collections.Generic;
using View = Android.Views.View;
using System.Text.RegularExpressions;
using AndroidX.AppCompat.Widget;

using System;

namespace App.Garvedor.mysql
{
    [Activity(Label = "Avviso", Theme = "@style/AppTheme.NoActionBar", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.KeyboardHidden, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class PagAvviso : MainDrawerActivity
    {
        List<App.Garvedor.Domain.Avvisi> lstSourceAvviso = new List<Domain.Avvisi>();
        protected override int ContentViewResourceId => Resource.Layout.nav_label_avviso;
        protected override int DisabledNavItemId => Resource.Id.nav_label_ditta_app_propria;
        protected override int MenuResourceId => Resource.Menu.main_nothing_selected;
        Database db;
        Bundle _SavedInstanceState;
        DrawerLayout drawerLayout;
        NavigationView navigationView;
        TextView txtMittenteAvviso;
        Button btnRispondi;
        protected override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);
            _SavedInstanceState = savedInstanceState;
            // Any exception in this block ends in the Avviso Eliminato toast. Causes include a
            // missing or non-numeric id, an empty result from SelectAvviso, or a null among the
            // fields converted with ToString below. Views not yet filled keep their layout text.
            try
            {
                db = new Database();
                string id = Intent.GetStringExtra("id");
                int _id = int.Parse(id);
                lstSourceAvviso = db.SelectAvviso(_id);
                var d = lstSourceAvviso[0].Data.ToString();
                var s = lstSourceAvviso[0].Scadenza.ToString();
                var m = lstSourceAvviso[0].Causale.ToString();
                var c = lstSourceAvviso[0].Annotazione.ToString();
                var t = lstSourceAvviso[0].Annota.ToString();
                var g = FindViewById<ImageView>(Resource.Id.imageView1);
                // Notices tied to a client get the person icon, and the client's name, address and
                // phone are appended on new lines to the Annota text. A machine id adds the
                // Apparecchio line as well.
                if (lstSourceAvviso[0].IDcliente != null)
                {
                    g.SetImageResource(Resource.Drawable.person);
                    t = t + "\r\n" + lstSourceAvviso[0].Nominativo + "\r\n" + lstSourceAvviso[0].Indirizzo + "\r\n" + lstSourceAvviso[0].Telefono;
                    if (lstSourceAvviso[0].IDMacchina != null)
                    {
                        t = t + "\r\n" + lstSourceAvviso[0].Apparecchio;
                    }
                }

                // The variable names do not match the view ids, and the ids decide where each
                // value appears. For example, lbl_tMittente is txtDataAvviso and receives the
                // message text.
                var lbl_tMittente = FindViewById<TextView>(Resource.Id.txtDataAvviso);
                var lbl_descrizione = FindViewById<TextView>(Resource.Id.txtDescrizioneAvviso);
                var lbl_data_installazione = FindViewById<TextView>(Resource.Id.txtScadenzaAvviso);
                var lbl_ditta = FindViewById<TextView>(Resource.Id.txtCausaleAvviso);
                var lbl_rettor = FindViewById<TextView>(Resource.Id.txtAnnotaAvviso);
                txtMittenteAvviso = FindViewById<TextView>(Resource.Id.txtMittenteAvviso);
                if (lstSourceAvviso[0].IDcliente == null)
                {
                    // Without a client, Annotazione holds the sender and the text joined by
                    // SCRIVE:. Example: "TECNICO SCRIVE: ciao" splits into "TECNICO " as the
                    // sender and " ciao" as the message. Without that marker the split has one
                    // element, so DestinStr[1] throws and the catch runs, leaving causale,
                    // annotation and deadline unset.
                    var DestinStr = Regex.Split(c, "SCRIVE:");

                    txtMittenteAvviso.Text = DestinStr[0];
                    lbl_tMittente.Text = DestinStr[1];
                }
                else
                {
                    // Client notices show UFFICIO as the sender and the whole Annotazione as the
                    // message.
                    txtMittenteAvviso.Text = "UFFICIO";
                    lbl_tMittente.Text = c;
                }
                lbl_ditta.Text = m;
                lbl_rettor.Text = t;
                lbl_data_installazione.Text = s;
            }
            catch(Exception e)
            {
                 Toast.MakeText(this, "Avviso Eliminato", ToastLength.Short).Show();
            }
            var btn = FindViewById<Button>(Resource.Id.btnEliminaAvviso);
            btn.Click += btnElimina_Click;
            var  tog= FindViewById<ToggleButton>(Resource.Id.togbt);
            // The toggle stores Blocco as "True" for done and "False" for pending, as the sync reads
            // and downloads it; both branches write the same record, identified by the intent id.
            tog.Click +=(object o, EventArgs e)=> {
                try
                {
                    // Checked writes "True" and unchecked writes "False". A missing or non-numeric
                    // id makes int.Parse throw, and the save error toast shows instead.
                    if (tog.Checked)
                    {
                        Domain.Avvisi av = new Domain.Avvisi();
                        string id = Intent.GetStringExtra("id");
                        int _id = int.Parse(id);
                        av.Id = _id;
                        av.Blocco = "True";
                        db.UpdateAvvisoEffettuato(av);
                        Toast.MakeText(this, "Avviso salvato correttamente", ToastLength.Short).Show();
                    }
                    else
                    {
                        Toast.MakeText(this, "Avviso In Sospeso", ToastLength.Short).Show();
                        Domain.Avvisi av = new Domain.Avvisi();
                        string id = Intent.GetStringExtra("id");
                        int _id = int.Parse(id);
                        av.Id = _id;
                        av.Blocco = "False";
                        db.UpdateAvvisoEffettuato(av);
                         Toast.MakeText(this, "Avviso salvato correttamente", ToastLength.Short).Show();
                    }
                }
                catch(Exception ex)
                {
                    Toast.MakeText(this, "Errore salvataggio", ToastLength.Short).Show();
                }

              
            };
            var btnRisp = FindViewById<Button>(Resource.Id.btnRispondi);
            btnRisp.Click += BtnRispondi_Click;
            

        }

        private void BtnRispondi_Click(object sender, EventArgs e)
        {
            // Looked up again here because OnCreate's try block may have thrown before assigning
            // the field. The reply page receives whatever sender text is currently shown.
            txtMittenteAvviso = FindViewById<TextView>(Resource.Id.txtMittenteAvviso);
            Intent intent = new Intent(this, typeof(PagNuovoAvviso));
            intent.PutExtra("mit", txtMittenteAvviso.Text);
            StartActivity(intent);
        }
        void btnElimina_Click(object sender, EventArgs e)
        {
            // The try covers only building and showing the dialog. The button callbacks run later,
            // outside it, so an exception inside Procedi is not caught here.
            try
            {

                Android.App.AlertDialog.Builder dialogInter = new Android.App.AlertDialog.Builder(this);
                Android.App.AlertDialog adInter = dialogInter.Create();
                adInter.SetTitle("Elimina Avviso");
                adInter.SetIcon(Resource.Drawable.iconGarveDorOriginal);
                adInter.SetMessage("Procedere con l'eliminazione?");
                adInter.SetButton("Procedi", (s, ev) =>
                {
                    string id = Intent.GetStringExtra("id");
                    int _id = int.Parse(id);
                    // The record is read again at confirm time. Example: IDagenda "125" sends
                    // update Agendablocco set blocco = '1' where Idagenda = 125 to the server. A
                    // value of "0", a null or a non-numeric value skips the server call, and only
                    // the local delete runs.
                    lstSourceAvviso = db.SelectAvviso(_id);
                    if(lstSourceAvviso.Count > 0 && lstSourceAvviso[0].IDagenda != "0" && int.TryParse(lstSourceAvviso[0].IDagenda, out int idAgenda))
                    {
                        UtilityArchivi ua = new UtilityArchivi();
                        string sql = "update Agendablocco set blocco = '1' where Idagenda = " + idAgenda;
                        ua.operazioneSuServer(sql);
                    }
                    db.DeleteAvviso(_id);

                    // Starting a new PagAvvisi reruns the sync and reloads the list, while this
                    // page stays on the back stack.
                    Intent intent = new Intent(this, typeof(PagAvvisi));
                    StartActivity(intent);
                    return;
                });

                // Cancel does nothing else; the dialog closes by itself when either button is
                // pressed.
                adInter.SetButton2("Annulla", (s, ev) =>
                {
                    return;
                });

                adInter.Show();
            }
            catch (Exception)
            {

                Toast.MakeText(this, "Errore eliminazione", ToastLength.Short).Show();

            }

        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {
                    case Resource.Id.nav_back:
                       // Back returns to whatever started this page, unlike PagAvvisi, whose back
                       // item opens MainActivity.
                       OnBackPressed();
                        break;
                    case Resource.Id.nav_logout:
                        Java.Lang.JavaSystem.Exit(0);
                        break;
                    case Resource.Id.nav_home:
                        Intent intent = new Intent(this, typeof(MainActivity));
                        StartActivity(intent);
                        break;
                    default:
                        break;
                }
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
