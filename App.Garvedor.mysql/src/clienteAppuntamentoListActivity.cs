/*
 * Lists local client records in a ListView, filters them as the user types, opens a details screen
 * for the tapped row, and can replace the local client table with rows downloaded from the server.
 * Every refresh goes through LoadAndBindViewData, which queries the local database into items and
 * then wraps items in a new adapter. The search text decides which query runs. The refresh runs on
 * create, on each text change, on return from the details screen and after a download, whose
 * background thread inserts each row and then posts the rebind to the UI thread.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Text;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql;
using App.Garvedor.mysql.Activities.Details;
using App.Garvedor.mysql.Resources; 
using AlveRen.Parsing;
using Newtonsoft.Json.Linq;
using Android.Graphics.Drawables;
using Android.Graphics;
using App.Garvedor.mysql.Resources.DataHelper;
using System.Collections.Generic;
using DataHelper = App.Garvedor.mysql.Resources.DataHelper;

namespace App.Garvedor.mysql
{
    /// <summary>
    /// ConfigurationChanges keeps the activity alive across rotation, keyboard and screen-size
    /// changes instead of recreating it, so OnCreate does not rerun and the search text and list
    /// stay; StateHidden keeps the keyboard closed on entry.
    /// </summary>
    [Activity(Label = "Lista Rubrica", Theme = "@style/AppTheme.NoActionBar", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize,
    WindowSoftInputMode = SoftInput.StateHidden)]
    public class ClienteAppuntamentoListActivity : MainDrawerActivity
    {
        protected override int DisabledNavItemId => Resource.Id.nav_clienti;
        protected override int ContentViewResourceId => Resource.Layout.activity_cliente_appuntamento_list;
        protected override int MenuResourceId => Resource.Menu.clienteMenu;
        UtilityArchivi ua = new UtilityArchivi();
        private List<Rubrica> items = new List<Rubrica>();
         DataHelper.Database db = new DataHelper.Database();
        private int statusBarra;
        private ListView listView;
        private EditText fieldSearch;

        /// <summary>
        /// The id goes as a string extra named "id"; request code 3 comes back to OnActivityResult,
        /// which reloads the list whatever the code or result.
        /// </summary>
        protected void ActionView(int id)
        {
            var intent = new Intent(this, typeof(ClienteAppuntamentoDetailsActivity));
            intent.PutExtra("id", Convert.ToString(id.ToString()));
            StartActivityForResult(intent, 3);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            LoadAndBindViewData();
        }

        public override void InitializeView()
        {
            base.InitializeView();

            fieldSearch = FindViewById<EditText>(Resource.Id.field_search);
            fieldSearch.SetBackgroundResource(Resource.Drawable.customborder);
            fieldSearch.TextChanged += EditText_TextChanged;

            listView = FindViewById<ListView>(Resource.Id.list_view);
            listView.ItemClick += ListView_ItemClick;
        }

        private void LoadViewData()
        {
            // fieldSearch?.Text covers a field not yet found; null or empty text loads every
            // client, and any other text runs the search query with that text.
            items = string.IsNullOrEmpty(fieldSearch?.Text) ? db.SelectTableCliente() : db.SelectTableClienteCerca(fieldSearch.Text);
        }

        private void LoadAndBindViewData()
        {
            LoadViewData();
            BindDataToView();
        }

        private void BindDataToView()
        {
          
            // A new adapter is built on each call, so the list shows the items just loaded.
            listView.Adapter = new Resources.ClienteListAdapter(this, items);
        }

    
        private void EditText_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            LoadAndBindViewData();
        }

        protected override void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data)
        {
            LoadAndBindViewData();
            base.OnActivityResult(requestCode, resultCode, data);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
     
            // Back and Close both call OnBackPressed and Update starts the download; other ids
            // fall through, and the base result is returned in every case.
            switch (item?.ItemId)
            {
                case Resource.Id.menuBack:
                    OnBackPressed();
                    break;
                case Resource.Id.menuClose:
                    OnBackPressed();
                    break;
                case Resource.Id.menuUpdate:
                    Aggiornadati();
                    break;
            }

            return base.OnOptionsItemSelected(item);
        }

        public void ListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {

            // e.Id is the clicked row's adapter id, turned into an int through its string form and
            // passed on as the client id.
            ActionView(Parser.ParseInt32(Convert.ToString(e.Id.ToString()),0));
        }

        private void Aggiornadati()
        {
            List<Utente> lstSource = new List<Utente>();
            // Settings come from user record 1; an empty result makes lstSource[0] throw.
            lstSource = db.SelectUtente(1);
            string dominio = lstSource[0].Dominio.ToString();
            string user = lstSource[0].User.ToString();
            string password = lstSource[0].Password.ToString();
            int scad_attivazione = lstSource[0].ScadAttivazione;
            // Nothing happens unless ScadAttivazione is positive; when it is, the local clients
            // are deleted before the Anagrafica check, so a value other than "False" leaves the
            // table empty.
            if (scad_attivazione > 0)
            {
                db.DeleteClienti();
                string anagrafica = lstSource[0].Anagrafica.ToString();
                if (anagrafica == "False")
                {

                    ProgressDialog pbar = new ProgressDialog(this);
                    pbar.SetCancelable(true);
                    pbar.SetMessage("Aggiornamento Clienti Offline...");
                    pbar.SetProgressStyle(ProgressDialogStyle.Horizontal);
                    // Each column alias here is the key read from the returned JObjects below, so
                    // renaming an alias needs the matching key changed; via joins address and
                    // number, and email is taken from the fax column.
                    string strCommand = "SELECT  Clienti.IdCliente, Clienti.rag_soc, T_comuni.Descrizione  AS Comune,  T_comuni.cap1  AS Cap,    T_comuni.Prov  AS Provincia, Clienti.INDIRIZZO + ', ' + Clienti.numero AS via,    [Zone].DES_ZONA AS zona, Clienti.cellulare, Clienti.telefono, Clienti.fax as email,  Clienti.PartitaIva, Clienti.COD_FIS AS cf, Clienti.tipoContatto, Clienti.Tipo  FROM     ((Clienti LEFT OUTER JOIN   [Zone] ON Clienti.zona = [Zone].COD_ZONA) LEFT OUTER JOIN T_comuni ON Clienti.IdComune = T_comuni.IdComune)   ORDER BY Clienti.rag_soc";
  
                    pbar.Progress = 0;
                    pbar.SetCanceledOnTouchOutside(false);
                    pbar.SetButton("Esci", (s, ev) =>
                    {
                        Android.Widget.Toast.MakeText(this, "Uscita...", ToastLength.Short).Show();
                    });
                    pbar.Show();
                    statusBarra = 0;
                    new System.Threading.Thread(new System.Threading.ThreadStart(() =>
                    {
                        // The server returns one JObject per row, and Max is set to the row count
                        // before the loop.
                        System.Collections.ArrayList arr = ua.leggiRigheServer(strCommand);
                        pbar.Max = arr.Count;
                        foreach (JObject pp in arr)
                        {
                            statusBarra = statusBarra + 1;
                            pbar.Progress = pbar.Progress + statusBarra;

                            Rubrica k = new Rubrica();
                            // Each row needs every key used here: a missing key gives null and
                            // ToString throws, and int.Parse needs a numeric IdCliente.
                            k.Id = int.Parse(pp["IdCliente"].ToString());
                            k.Rag_Soc = pp["rag_soc"].ToString();
                            k.Indirizzo = pp["via"].ToString();
                            k.Comune = pp["Comune"].ToString();
                            k.Cap = pp["Cap"].ToString();
                            k.Provincia = pp["Provincia"].ToString();
                            k.Zona = pp["zona"].ToString();
                            k.Telefono = pp["telefono"].ToString();
                            k.Cellulare = pp["cellulare"].ToString();
                            k.Email = pp["email"].ToString();
                            k.CodFis = pp["cf"].ToString();
                            k.PIva = pp["PartitaIva"].ToString();
                            db.InsertCliente(k);

                        }
                        // Rebinding and toasts must run on the UI thread, so they are posted only
                        // after all rows are inserted.
                        RunOnUiThread(() =>
                        {
                            pbar.SetMessage("Clienti Caricati...");
                            LoadAndBindViewData();
                        });
                        RunOnUiThread(() =>
                        {
                            Android.Widget.Toast.MakeText(this, "Aggiornamento eseguito con successo.", ToastLength.Long).Show();
                        });

                    })).Start();
                    // Runs straight after Start without waiting for the worker, so it shows
                    // whatever the table holds at that moment; the posted rebind above shows the
                    // full result.
                    LoadAndBindViewData();

                }
            }
        }
    }
}
