/*
 * Shows one address-book client, looked up by the "id" extra of the starting intent, and saves the
 * edited contact fields. loadData reads the record from the local Database and fills the views.
 * Btnsalva_Click reads the views back into a Rubrica, builds an UPDATE string and, once the user
 * confirms the dialog, writes it locally through db.UpdateModCliente. AggiornaClienteWeb then
 * re-reads the same local row and, when a connection is available, sends a matching UPDATE on the
 * Clienti table through UtilityArchivi.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Google.Android.Material.FloatingActionButton;
using System;
using System.Collections.Generic;
using System.IO;
using Android.Graphics;
using Android.Media;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Locations;
using Google.Android.Material.Navigation;
using AndroidX.DrawerLayout.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources.DataHelper;
using IMenuItem = Android.Views.IMenuItem;
using Java.Lang;
using MySqlConnector;

using static AndroidX.RecyclerView.Widget.RecyclerView;

namespace App.Garvedor.mysql
{
    [Activity(Label = "Modifiche Cliente", Theme = "@style/AppTheme.NoActionBar", ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class PagModificheCliente : MainDrawerActivity
    {
        List<Rubrica> lstSource = new List<Rubrica>();
        /// <summary>
        /// Created in OnCreate before loadData, and used for every local read and write on this
        /// page.
        /// </summary>
        Database db;
        Android.OS.Bundle _SavedInstanceState;
        private DrawerLayout drawerLayout;
        private NavigationView navigationView;
        protected override int ContentViewResourceId

        {
            get { return Resource.Layout.activity_MieModificherubrica; }

        }
  
        /// <summary>
        /// 0 is never a valid Android resource id, so no real drawer item matches it.
        /// </summary>
        protected override int DisabledNavItemId
        {
            get { return 0; }
        }

        protected override int MenuResourceId
        {
            get { return Resource.Menu.web_cliente_menu; }
        }

        /// <summary>
        /// Used only by AggiornaClienteWeb, to check for a connection before contacting the server.
        /// </summary>
        UtilitySincronizza us = new UtilitySincronizza();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The database must exist before loadData runs, because loadData queries it at once.
            this.db = new Database();
            loadData();
            FloatingActionButton btnSaldoConf = FindViewById<FloatingActionButton>(Resource.Id.btnsalva);
            btnSaldoConf.Click += Btnsalva_Click;
        }

        /// <summary>
        /// Fills the page from the first record that Selectcliente returns for the intent's id.
        /// </summary>
        private void loadData()
        {
            // A missing or non-numeric extra makes int.Parse throw, and the activity fails during
            // OnCreate.
            var lmiotipo = this.Intent.GetStringExtra("id");

            List<Rubrica> lstrubrica = new List<Rubrica>();
            lstrubrica = db.Selectcliente(int.Parse(lmiotipo));
            // Assumes at least one row. An empty list makes [0] throw, and any further rows are
            // ignored.
            string ragSoc = lstrubrica[0].Rag_Soc.ToString();
            string indirizzo = lstrubrica[0].Indirizzo.ToString();
            // Cap, Comune and Provincia go into one line, separated by single spaces. For example
            // "10100", "A" and "B" become "10100 A B".
            string citta = lstrubrica[0].Cap + " "+ lstrubrica[0].Comune +" "+ lstrubrica[0].Provincia;
            string tel = lstrubrica[0].Telefono.ToString();
            string cel = lstrubrica[0].Cellulare.ToString();
            string email = lstrubrica[0].Email.ToString();
            string cf  = lstrubrica[0].CodFis.ToString();
            string pi = lstrubrica[0].PIva.ToString();
            string citofono = lstrubrica[0].Citofono.ToString();
            string piano = lstrubrica[0].Piano.ToString();
            string scala = lstrubrica[0].Scala.ToString();
            string interno = lstrubrica[0].Interno.ToString();
            string id = lstrubrica[0].Id.ToString();


            // Views are paired with fields by their ids, not by what those ids suggest. For
            // example Interno goes into lblRagSoc and Rag_Soc into lblModcCliC.
            var txtCelaux = FindViewById<EditText>(Resource.Id.ctlFAXaux12);
            var txtEmailaux = FindViewById<EditText>(Resource.Id.ctlEmail);
            var txtCeltest = FindViewById<EditText>(Resource.Id.ctlTelefono);
            var txtcitotest = FindViewById<EditText>(Resource.Id.ctlcitofono);
            var txtpianotest = FindViewById<EditText>(Resource.Id.ctlpiano);

            var txtscala = FindViewById<TextView>(Resource.Id.ctlscala);
            var txtinterno = FindViewById<TextView>(Resource.Id.lblRagSoc);

            var lblIdrub = FindViewById<TextView>(Resource.Id.lblId);
            var txtmc = FindViewById<TextView>(Resource.Id.lblModcCliC);
            var txtm = FindViewById<TextView>(Resource.Id.lblpiva);
            var txtper = FindViewById<TextView>(Resource.Id.lblperiodicita);
            var ivacod = FindViewById<TextView>(Resource.Id.lblpiva2);
            var codfiss = FindViewById<TextView>(Resource.Id.lblcodicefiscale);

            TextView txtstazaut = FindViewById<TextView>(Resource.Id.lblstazione);
            TextView txtStatMag = FindViewById<TextView>(Resource.Id.lblstorica);



            lblIdrub.Text = id.ToString();
            txtmc.Text = ragSoc;
            txtm.Text = indirizzo;
            txtper.Text = citta;
            txtCeltest.Text = tel;
            txtCelaux.Text = cel;
            txtEmailaux.Text = email;
            txtcitotest.Text = citofono;
            txtpianotest.Text = piano;
            txtscala.Text = scala;
            txtinterno.Text = interno;
            
            // A PIva of exactly 11 characters hides lblpiva2 and shows its value in lblstorica
            // instead. Any other length leaves both views as the layout set them.
            if (pi.Length == 11)
            {
                ivacod.Visibility = ViewStates.Gone;
                txtStatMag.Visibility = ViewStates.Visible;
                txtStatMag.Text = pi;
            }
            // A CodFis longer than 10 characters is shown in lblstazione, and lblcodicefiscale is
            // hidden. Shorter values leave both views unchanged.
            if (cf.Length > 10)
            {
                codfiss.Visibility = ViewStates.Gone;
                txtstazaut.Visibility = ViewStates.Visible;
                txtstazaut.Text = cf;
            }
           
           
        }
        /// <summary>
        /// Builds the local UPDATE from the current view texts. It only asks for confirmation when
        /// the record still exists locally, and does nothing otherwise.
        /// </summary>
        void Btnsalva_Click(object sender, EventArgs e)
        {

            var txtCelaux = FindViewById<EditText>(Resource.Id.ctlFAXaux12);
            var txtemail = FindViewById<EditText>(Resource.Id.ctlEmail);
            var lblidrub2 = FindViewById<TextView>(Resource.Id.lblId);
            var txtmc = FindViewById<TextView>(Resource.Id.lblModcCliC);
            var txtpiva = FindViewById<TextView>(Resource.Id.lblpiva);
            var txtcitofono = FindViewById<EditText>(Resource.Id.ctlcitofono);
            var txtpiano = FindViewById<EditText>(Resource.Id.ctlpiano);
            var txtTelsaldoModPag = FindViewById<EditText>(Resource.Id.ctlTelefono);
            var txtscala = FindViewById<TextView>(Resource.Id.ctlscala);

            var txtinterno = FindViewById<TextView>(Resource.Id.lblRagSoc);
        
            var txtcodicefiscale = FindViewById<TextView>(Resource.Id.lblcodicefiscale);
            
            var lblpiva2 = FindViewById<TextView>(Resource.Id.lblpiva2);
            bool okcFlag = false;

            List<Rubrica> lstRubrica = new List<Rubrica>();
            lstRubrica = db.Selectcliente(int.Parse(lblidrub2.Text));
           
            Rubrica itemmc = new Rubrica();
            string qry = "";

            itemmc.Modificato = "1";
            itemmc.Cellulare = txtCelaux.Text;
            itemmc.Telefono = txtTelsaldoModPag.Text;
            itemmc.Email = txtemail.Text;
            itemmc.Citofono = txtcitofono.Text;
            itemmc.Piano = txtpiano.Text;
            itemmc.Scala = txtscala.Text;
            itemmc.Interno = txtinterno.Text;

            // Each text is passed through EscapeSql before it is placed inside quotes. Every
            // clause ends with a comma, because more columns always follow.
            qry = "Update Rubrica set  Cellulare='" + EscapeSql(itemmc.Cellulare) + "', Citofono='" + EscapeSql(itemmc.Citofono) + "' , Piano='" + EscapeSql(itemmc.Piano) + "' , Scala='" + EscapeSql(itemmc.Scala) + "' ,  Interno='" + EscapeSql(itemmc.Interno) + "' , Telefono='" + EscapeSql(itemmc.Telefono) + "' ,  Email='" + EscapeSql(itemmc.Email) + "',";

            // PIva is added only when lblpiva2 holds exactly 11 characters. Otherwise the PIva
            // column keeps its stored value.
            if (lblpiva2.Text.Length == 11)
            {
                itemmc.PIva = lblpiva2.Text;
                qry = qry + " PIva='" + EscapeSql(itemmc.PIva)+"' ,";
            }
            // CodFis is added only when lblcodicefiscale holds more than 10 characters, the same
            // limit loadData uses.
            if (txtcodicefiscale.Text.Length > 10)
            {
                itemmc.CodFis = txtcodicefiscale.Text;
                qry = qry + " CodFis='" + EscapeSql(itemmc.CodFis) + "' ,";
            }
            // Modificato comes last and has no trailing comma, so it closes the SET list. With Id
            // 42 the string ends "... Email='x',   Modificato = 1 where Id=42".
            qry = qry + "   Modificato = " + itemmc.Modificato;

            itemmc.Id = int.Parse(lblidrub2.Text);
            qry = qry + " where Id=" + itemmc.Id.ToString();

            if (lstRubrica.Count > 0)
            {
                Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
                Android.App.AlertDialog alert = builder.Create();
                alert.SetTitle("Aggiorni Anagrafica su GARVEDOR");
                alert.SetIcon(Resource.Drawable.icon);
                alert.SetMessage("Procedere con l'aggiornamento?");
                // The Procedi handler runs later, on the UI thread. okcFlag is captured by the
                // lambda and set only there.
                alert.SetButton("Procedi", (s, ev) =>
                {
                    // The local write must come first. AggiornaClienteWeb re-reads the row from
                    // the local database, so it sends whatever this update stored.
                    okcFlag = db.UpdateModCliente(itemmc, qry);
                    // Runs whether or not the local update succeeded. On failure it pushes the row
                    // as it was before the edit.
                    AggiornaClienteWeb(itemmc.Id);

                    if (okcFlag)
                    {
                        Toast.MakeText(this, "Modifiche salvate correttamente", ToastLength.Short).Show();
                        // On success the page closes and returns to the previous screen. On
                        // failure it stays open so the user can retry.
                        base.OnBackPressed();
                    }
                    else
                        Toast.MakeText(this, "Errore, modifiche non salvate ", ToastLength.Short).Show();
                });
                // Has no action of its own. The dialog closes, and nothing is written.
                alert.SetButton2("Annulla", (s, ev) =>
                {

                });
                alert.Show();
            }
        }

        /// <summary>
        /// Copies a client's locally stored contact fields to the server's Clienti row with the
        /// same idcliente. It is skipped silently when isInternetAvailable reports no connection.
        /// </summary>
        private void AggiornaClienteWeb(int Id)
        {
            bool boolDBconnesso = us.isInternetAvailable();
            if (boolDBconnesso)
            {
                List<Rubrica> lstrubrica = new List<Rubrica>();
                lstrubrica = db.Selectcliente(Id);

                try
                {
                    string qryStatUpdate = "";
                    // Only non-empty fields are sent, so the server keeps its value when the local
                    // one is "". A null field passes this test, and EscapeSql(null) concatenates
                    // as empty, so it sends ''.
                    if (lstrubrica[0].Cellulare != "")
                    {
                        qryStatUpdate = qryStatUpdate + "Cellulare='" + EscapeSql(lstrubrica[0].Cellulare) + "',";
                    }
                    if (lstrubrica[0].Telefono != "")
                    {
                        qryStatUpdate = qryStatUpdate + "Telefono='" + EscapeSql(lstrubrica[0].Telefono) + "',";
                    }
                    if (lstrubrica[0].Email != "")
                    {
                        // The local Email value is written to the server's fax column.
                        qryStatUpdate = qryStatUpdate + "fax='" + EscapeSql(lstrubrica[0].Email) + "',";
                    }
                    if (lstrubrica[0].Piano != "")
                    {
                        qryStatUpdate = qryStatUpdate + "Piano='" + EscapeSql(lstrubrica[0].Piano) + "',";
                    }
                    if (lstrubrica[0].Citofono != "")
                    {
                        qryStatUpdate = qryStatUpdate + "Citofono='" + EscapeSql(lstrubrica[0].Citofono) + "',";
                    }
                    if (lstrubrica[0].Scala != "")
                    {
                        qryStatUpdate = qryStatUpdate + "Scala='" + EscapeSql(lstrubrica[0].Scala) + "',";
                    }
                    if (lstrubrica[0].CodFis != "")
                    {
                        qryStatUpdate = qryStatUpdate + "COD_FIS='" + EscapeSql(lstrubrica[0].CodFis) + "',";
                    }
                    if (lstrubrica[0].PIva != "")
                    {
                        qryStatUpdate = qryStatUpdate + "PartitaIva='" + EscapeSql(lstrubrica[0].PIva) + "',";
                    }
                    // CCpostale=0 is always appended without a comma. It closes the list and keeps
                    // SET from being empty when every field is blank.
                    qryStatUpdate = qryStatUpdate + "CCpostale=0 ";
                    // For example, with only Telefono "123" and Id 42 the query is "UPDATE Clienti
                    // SET Telefono='123',CCpostale=0  where idcliente=42".
                    string queryUpdateClienti = "UPDATE Clienti SET " + qryStatUpdate + " where idcliente=" + lstrubrica[0].Id.ToString() + "";

                    UtilityArchivi ua = new UtilityArchivi();
                    bool okUpdate = ua.operazioneSuServer(queryUpdateClienti);
                    if (okUpdate)
                    {
                        // Called only after the server reports success. If the server call fails,
                        // the local row is left as Btnsalva_Click wrote it.
                        db.UpdateModificacliente(lstrubrica[0].Id);
                    }
                }
                catch (System.Exception ex)
                {
                    // Also catches the index error raised when the local row is missing. It shows
                    // the same message as a failed local save.
                    Toast.MakeText(this, "Errore, modifiche non salvate ", ToastLength.Short).Show();
                }
            }
        }

        /// <summary>
        /// Handles the toolbar actions. Every path still falls through to the base implementation.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
                switch (item.ItemId)
                {
                    case Resource.Id.action_home:
                        // Opens MainActivity on top of this page without finishing it.
                        Intent intent = new Intent(this, typeof(MainActivity));
                        StartActivity(intent);
                        break;

                    case Resource.Id.action_exit:
                        // Ends the whole process at once, not just this activity.
                        JavaSystem.Exit(0);
                        break;

                    case Resource.Id.action_back:
                        base.OnBackPressed();
                        break;
                }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal. For example
        /// "l'uno" becomes "l''uno". Null returns null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }


    }
}
