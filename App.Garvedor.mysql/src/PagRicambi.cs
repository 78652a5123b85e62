/*
 * Shows a searchable list of spare-part records (Deposito) and lets the user refresh them from a
 * remote sync. On create it loads the whole table and binds it to the list. Every text change in
 * the search box replaces the list with a filtered query and a new adapter. The listino menu item
 * opens a three-button dialog whose choices run one of two sync routines through
 * ActivityHelper.LockUiAndRunTask, and each completion reloads and rebinds the full table,
 * replacing any filtered view.
 */
namespace App.Garvedor.mysql
{
    using System;
    using System.Collections.Generic;
    using Android.App;
    using Android.Content;
    using Android.OS;
    using Android.Widget;
    using Android.Runtime;
    using Android.Views;
    using Android.Content.PM;
    using Android.Text;
    using AndroidX.AppCompat.Widget;
    using Android.Telephony;
    using App.Garvedor.mysql.Resources.DataHelper;
    using App.Garvedor.Domain;
    using App.Garvedor.mysql.Resources;
    using App.Garvedor.mysql.Helpers;

    /// <summary>
    /// ConfigurationChanges keeps this activity instance alive on rotation, so OnCreate does not
    /// run again and the current items and search text stay as they are; AdjustResize shrinks the
    /// layout when the keyboard opens.
    /// </summary>
    [Activity(Label = "Ricambi", Theme = "@style/AppTheme.NoActionBar", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class PagRicambi : MainDrawerActivity
    {
        private ListView lstDataRicambi;
        /// <summary>
        /// Rows currently shown in the list; LoadData or each search replaces the whole list, and
        /// no code here edits it in place.
        /// </summary>
        private List<Deposito> items = new List<Deposito>();
        private Database db = new Database();

        /// <summary>
        /// The layout, the disabled drawer entry and the menu are given to the base class through
        /// these overrides rather than set in this class.
        /// </summary>
        protected override int ContentViewResourceId
        {
            get { return Resource.Layout.activity_pag_ricambi; }
        }

        protected override int DisabledNavItemId
        {
            get { return Resource.Id.nav_ricambi; }
        }
        protected override int MenuResourceId
        {
            get { return Resource.Menu.menu_main; }
        }
        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Must be looked up before LoadAndBindViewData, because BindDataToView assigns the
            // adapter on this field.
            lstDataRicambi = FindViewById<ListView>(Resource.Id.lstDataRicambi);

            EditText text = FindViewById<EditText>(Resource.Id.edtCercaRicambio);
            text.SetBackgroundResource(Resource.Drawable.textviewrounded);
            // Fires on every keystroke, and each time runs a database query and builds a fresh
            // adapter.
            text.TextChanged += EditText_TextChanged;
            
            // Gestione dati
            LoadAndBindViewData();
        }
        private void EditText_TextChanged(object sender, TextChangedEventArgs e)
        {
            var textRicerca = FindViewById<TextView>(Resource.Id.edtCercaRicambio);
            string testo = textRicerca.Text;
            // The raw box text goes straight to the search query, an empty string included;
            // clearing the box does not fall back to SelectTableRicambi.
            items = db.SelectTableRicambiCerca(testo.ToString());
           
            ListViewAdapterRicambi ricambiAdapter = new ListViewAdapterRicambi(this, items);
            lstDataRicambi.Adapter = ricambiAdapter;

        }
        /// <summary>
        /// Load comes before bind because BindDataToView reads items. This also runs after each
        /// download, which drops any filter still typed in the search box.
        /// </summary>
        private void LoadAndBindViewData()
        {

            // Popola i dati da visualizzare nella schermata.
            LoadData();

            // Collega i dati da visualizzare nella schermata con l'adapter della lista
            BindDataToView();
        }

        private void LoadData()
        {
            // A null result becomes an empty list, so the adapter is never built over null.
            items = db.SelectTableRicambi() ?? new List<Deposito>();
        }

        protected void BindDataToView()
        {
            lstDataRicambi.Adapter = new ListViewAdapterRicambi(this, items ?? new List<Deposito>());
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // nav_attivita and nav_exit both just go back, and nav_listino opens the download
            // choice. The base handler runs afterwards in every case, unmatched ids included.
            if (item is not null)
                switch (item.ItemId)
                {
                    case Resource.Id.nav_attivita:
                        base.OnBackPressed();
                        break;

                    case Resource.Id.nav_exit:
                        base.OnBackPressed();
                        break;

                    case Resource.Id.nav_listino:
                        ActionDownloadRicambi();
                        break;
                }
            return base.OnOptionsItemSelected(item);
        }

        private void ActionDownloadRicambi()
        {
            // The buttons are set on the created AlertDialog. The first runs the camioncino-only
            // sync, the second runs the full listino sync, and the third does nothing beyond the
            // dialog closing.
            var noticeBuilder = new AlertDialog.Builder(this);
            var noticeDialog = noticeBuilder.Create();
            noticeDialog.SetTitle("Listino");
            noticeDialog.SetIcon(Resource.Drawable.ic__Info24);
            noticeDialog.SetMessage("Vuoi procedere al download del listino?");

            noticeDialog.SetButton(
                "Solo Camioncino",
                (s, ev) =>
                {
                    DownloadRicambiCamioncino(onCompleted:
                        (result) =>
                        {
                            // The Result is ignored: the full table is reloaded whether the sync
                            // succeeded or failed.
                            LoadAndBindViewData();
                        }
                    );
                }
            );
            noticeDialog.SetButton2(
                "Tutto",
                (s, ev) =>
                {
                    DownloadListino(onCompleted:
                        (result) =>
                        {
                            LoadAndBindViewData();
                        }
                    );
                }
            );
            noticeDialog.SetButton3(
                "Annulla",
                (s, ev) =>
                {

                }
            );
            noticeDialog.Show();
        }

        public virtual void DownloadRicambiCamioncino(Action<LanguageExt.Common.Result<bool>> onCompleted = null)
        {
            // Aggiorna dati in background, rendendo inutilizzabile lo schermo durante l'esecuzione.
            ActivityHelper.LockUiAndRunTask(
                this,
                func: () =>
                {
                    // Any exception becomes a failed Result, so onCompleted still receives an
                    // outcome instead of the task throwing.
                    try
                    {
                        return new UtilitySincronizza().SincronizzaRicambi();
                    }
                    catch (Exception ex)
                    {
                        return new LanguageExt.Common.Result<bool>(ex);
                    }
                },
                messageId: Resource.String.messages_download_title,
                confirmCanelMessageId: Resource.String.messages_wait,
                onCompleted: onCompleted
            );
        }
        public virtual void DownloadListino(Action<LanguageExt.Common.Result<bool>> onCompleted = null)
        {
            // Aggiorna dati in background, rendendo inutilizzabile lo schermo durante l'esecuzione.
            ActivityHelper.LockUiAndRunTask(
                this,
                func: () =>
                {
                    try
                    {
                        // Same wrapping as DownloadRicambiCamioncino; only the sync routine
                        // differs.
                        return new UtilitySincronizza().SincronizzaListino();
                    }
                    catch (Exception ex)
                    {
                        return new LanguageExt.Common.Result<bool>(ex);
                    }
                },
                messageId: Resource.String.messages_download_title,
                confirmCanelMessageId: Resource.String.messages_wait,
                onCompleted: onCompleted
            );
        }
    }
}
