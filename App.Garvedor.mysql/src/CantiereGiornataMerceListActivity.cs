/*
 * Lists the goods recorded for one site work day and lets the user add, edit and delete them. The
 * day comes from the "id" string extra, parsed to a number with 0 as the fallback. LoadViewData
 * reloads both the goods of that day and the day itself, whose site name heads the list. Adding
 * and editing both go through the detail dialog, and every save or delete, whether from the dialog
 * or from ActionDelete, ends with a full reload and a new adapter.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;

using Google.Android.Material.FloatingActionButton;
using Google.Android.Material.Snackbar;

using App.Garvedor.Domain;
using App.Garvedor.mysql.Dialogs.Forms;
using App.Garvedor.mysql.Helper;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Resources;

using AlveRen.Parsing;

using System;
using System.Collections.Generic;
using System.Linq;
using App.Garvedor.mysql.Resources.DataHelper;
using AlveRen.GarveDor.Domain.Helpers;

namespace App.Garvedor.mysql
{
    [Activity(
        Label = "Lista merce giornate cantiere",
        Theme = "@style/AppTheme.NoActionBar",
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        WindowSoftInputMode = SoftInput.AdjustResize)]
    public class CantiereGiornataMerceListActivity : MainDrawerActivity
    {
        // Components
        private ListView listView;
        private TextView fieldCantiere;

        // Variables
        private LeggiGiornateCantieri giornateCantiereDao = new LeggiGiornateCantieri();
        private LeggiGiornateCantiereMateriali dao = new LeggiGiornateCantiereMateriali();
        /// <summary>
        /// Parsed from the intent on every load, and 0 when the extra is missing or not a number.
        /// </summary>
        private int cantiereGiornataId;
        private GiornateCantiere giornata = new GiornateCantiere();
        private List<GiornateCantiereMateriali> items = new List<GiornateCantiereMateriali>();
        private FloatingActionButton addNewFab;

        // => Variables - SQLite database
        private Database db;

        // Properties
        protected override int ContentViewResourceId => Resource.Layout.activity_cantiere_giornata_merce_list;
        protected override int DisabledNavItemId => 2131363475;
        protected override int MenuResourceId => 2131689502;

        // Events Actions
        public void ActionAddNew()
        {
            // A new line starts with Id 0 and detail id "0", tied to the current day, with a
            // quantity of "1".
            var giornata = new GiornateCantiereMateriali
            {
                Id = 0,
                IDDettaglionote = 0.ToString(),
                IdGiornata = this.cantiereGiornataId.ToString()
            };
            // Takes the note id from the first listed line. With no lines, or with text that does
            // not parse, it becomes "0".
            giornata.IDnota = Parser.ParseInt32(this.items?.FirstOrDefault()?.IDnota ?? "", 0).ToString();
            giornata.Quantita = 1.ToString();

            ShowDialogDettaglio(giornata);
        }
        public void ActionDelete(int id)
        {
            // Only lines in the loaded list can be deleted. After confirmation, the boolean
            // returned by the delete picks the snackbar, and the list reloads either way.
            var item = items?.FirstOrDefault(x => x.Id == id);
            if (item == null)
            {
                return;
            }
            AlertDialogHelper.ConfirmAction(this, Resource.String.dialog_tilte_delete, Resource.String.dialog_message_delete_single,
                Resource.Drawable.ic_app,
                (object s, DialogClickEventArgs a) =>
                {
                    // Delete
                    if (this.dao.DeleteByIdOffline(id))
                    {
                        SnackbarHelper.ShowSuccess(RootView, Resource.String.snackbar_message_delete_ok);
                    }
                    else
                    {
                        SnackbarHelper.ShowError(RootView, Resource.String.snackbar_message_delete_error);
                    }
                    this.LoadAndBindViewData();  
                },
                (object s, DialogClickEventArgs a) =>
                {
                },
                2131952319,
                2131952297
            );
        }
        public void ActionEdit(int id)
        {
            var item = items?.FirstOrDefault(x => x.Id == id);
            // An id not in the list, such as the one from an empty fallback record, opens nothing.
            if (item == null)
            {
                return;
            }
            ShowDialogDettaglio(item);
        }

        private void AddNewFab_Click(object sender, EventArgs eventArgs)
        {
            this.ActionAddNew();
        }

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Components
            this.fieldCantiere = FindViewById<TextView>(Resource.Id.gg_cantiere_nota_cantiere);
            this.listView = FindViewById<ListView>(Resource.Id.list);
            this.listView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(ListView_ItemClick);

            // Support action
            this.addNewFab = FindViewById<FloatingActionButton>(Resource.Id.addNewFab);
            // The button may be absent from the layout; without it, lines can only be edited, not
            // added.
            if (this.addNewFab != null)
            {
                this.addNewFab.Click += AddNewFab_Click;
            }

            this.LoadAndBindViewData();
        }

        private void LoadAndBindViewData()
        {
            LoadViewData();
            BindDataToView();
        }

        public void ListView_ItemClick(object sender, AdapterView.ItemClickEventArgs eventArgs)
        {
            var view = (ListView)sender;
            // Reads the item from the adapter through its holder rather than from the row id. A
            // missing item falls back to an empty record.
            var item = (JavaObjectHolder<GiornateCantiereMateriali>)view?.Adapter?.GetItem(eventArgs.Position);
            var itemDto = item?.Value ?? new GiornateCantiereMateriali();

            ActionEdit(itemDto.Id);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Reloads on return whatever the request or result code, then hands on to the base.
            LoadAndBindViewData();
            base.OnActivityResult(requestCode, resultCode, data);
        }

        // => Costruct and bind view data
        private void LoadViewData()
        {
            // => Database
            this.db = new Database();
            // A new Database is created and its tables set up on every load.
            this.db.CreateTables();

            this.cantiereGiornataId = Parser.ParseInt32(this.Intent.GetStringExtra("id") ?? "", 0);
            this.items = dao.GetListByIdGiornata(this.cantiereGiornataId.ToString()) ?? new List<GiornateCantiereMateriali>();
            // The day is read by the same text id as the goods. An unknown id gives a blank day
            // and an empty site label.
            this.giornata = this.giornateCantiereDao.GetById(this.cantiereGiornataId.ToString()) ?? new GiornateCantiere();
        }
        private void BindDataToView()
        {
            this.fieldCantiere.Text = this.giornata?.Cantiere ?? "";
            this.listView.Adapter = new CantiereGiornataMerceListAdapter(this, this.items);
        }

        // => Events
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item != null)
            {
                switch (item.ItemId)
                {
                    case 2131363411:
                        OnBackPressed();
                        break;
                    case 2131363413:
                        OnBackPressed();
                        break;
                }
            }

            return base.OnOptionsItemSelected(item);
        }

        public void ShowDialogDettaglio(GiornateCantiereMateriali item)
        {
            // Both the save event and the delete event reload the list. The dialog performs the
            // write, and this activity only refreshes.
            var dialogForm = new CantiereNotaDettaglioFormDialog(this, item);
            dialogForm.SaveSuccess += (s, a) =>
            {
                this.LoadAndBindViewData();
            };
            dialogForm.DeleteSuccess += (s, a) =>
            {
                this.LoadAndBindViewData();
            };
            dialogForm.Show();
        }
    }
}
