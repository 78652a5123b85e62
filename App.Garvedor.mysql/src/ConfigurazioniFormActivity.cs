/*
 * Lets the user edit the single connection-settings record, row Id 1 of Utente, through five text
 * fields. LoadViewData reads that row into the shared utente field, or uses a fresh Utente if the
 * row is absent. BindDataToView copies utente into the fields. The save button or the Save menu
 * item runs ActionSave, which copies the fields back, inserts or updates the row, reactivates the
 * connection through ConfiguraMobile, and reloads row 1. If the reloaded Connessione is non-empty,
 * it reads the user tables through LeggiTabelle.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Google.Android.Material.FloatingActionButton;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Activities.Forms;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Resources.DataHelper;
using AlveRen.Parsing;
using static Android.Widget.TextView;

namespace App.Garvedor.mysql
{
    [Activity(Label = "Configurazioni connessione",
        Theme = "@style/AppTheme.NoActionBar",
         ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        WindowSoftInputMode = Android.Views.SoftInput.AdjustResize)]
    public class ConfigurazioniFormActivity : FormActivity<Utente>
    {
        #region Fields
        /// <summary>
        /// Shared record that the form edits; LoadViewData and ActionSave replace it, and
        /// GetViewData writes the field values into it.
        /// </summary>
        Utente utente = new Utente();
        Database db = new Database();
        EditText edtUser;
        EditText edtPassword;
        EditText edtDominio;
        EditText edtIdDitta;
		EditText edtPIva;
		FloatingActionButton saveFab;

		#endregion

		#region Local Properties
		protected override int ContentViewResourceId
        {
            get { return Resource.Layout.rw_configuraz_form; }
        }
        protected override int MenuResourceId
        {
            get { return Resource.Menu.menu_form_generic; }
        }
        protected override bool ConfirmOnExit
        {
            get { return false; }
        }
        #endregion Local Properties

        #region Methods

        #region Action
        /// <summary>
        /// Runs the whole save sequence in order: hide the keyboard, copy fields into utente,
        /// persist, then reactivate and test. Reactivation and the test happen only when the insert
        /// or update returns true.
        /// </summary>
        public virtual void ActionSave(Action<bool> onCompleted = null)
        {
            KeyboardHelper.HideKeyboard(Window);
            BindViewToData();

            var saved = Save();
            //mostro successo o errore
            if (saved)
            {
                SnackbarHelper.ShowSuccess(RootView, Resource.String.information_updated_successfully);
				AggiornaDatiConnessione();
				// Reads the user back after reactivation instead of reusing the edited instance,
				// so Connessione reflects what Riattiva stored; the edited instance is kept only
				// when no row with Id 1 exists.
				utente = db.GetUtenteById(1) ?? utente;
				//Test se connessione è valida
				if (!string.IsNullOrEmpty(utente.Connessione)) {
					SnackbarHelper.ShowSuccess(RootView, "Test connessione OK!");
					//leggere aggiornamento tabelle da sql
					var upd = new LeggiTabelle();
					// Table refresh runs only after a non-empty connection string has been
					// confirmed.
					upd.LeggiUtente();
				}
                else
                {
					SnackbarHelper.ShowError(RootView, "Errore connessione!");
				}
			}
            else
            {
                SnackbarHelper.ShowError(RootView, Resource.String.an_error_occurred);
            }
        }

        /// <summary>
        /// Salva dati su DB
        /// </summary>
        /// <returns></returns>
        protected bool Save()
        {
            // A non-zero Id means the record already has a database row, so it is updated; an Id
            // of 0 takes the insert path.
            if (utente.Id != 0)
            {
                return db.UpdateUtente(utente);
            }
            else
            {
                return db.InsertUtente(utente);
            }
        }

        protected bool AggiornaDatiConnessione()
        {
            var f = new ConfiguraMobile();
            // Returns whatever Riattiva reports for the call with true.
            return f.Riattiva(true);
        }

		#endregion Action

		protected override void InitializeView()
        {
            base.InitializeView();

            // These lookups must run before BindDataToView or GetViewData, which dereference the
            // fields without null checks.
            edtUser = FindViewById<EditText>(Resource.Id.edtUtenteMysql);
			edtPassword = FindViewById<EditText>(Resource.Id.edtPasswordMysql);
			edtDominio = FindViewById<EditText>(Resource.Id.edtDominioMysql);
			edtPIva = FindViewById<EditText>(Resource.Id.edtPIva);
			edtIdDitta = FindViewById<EditText>(Resource.Id.edtIdDitta);

			edtUser.SetBackgroundResource(Resource.Drawable.rw_border_control);
			edtPassword.SetBackgroundResource(Resource.Drawable.rw_border_control);
			edtDominio.SetBackgroundResource(Resource.Drawable.rw_border_control);
			edtPIva.SetBackgroundResource(Resource.Drawable.rw_border_control);
			edtIdDitta.SetBackgroundResource(Resource.Drawable.rw_border_control);
			saveFab = FindViewById<FloatingActionButton>(Resource.Id.saveFab);
			// Clicking the floating button and choosing the Save menu item both go through
			// ActionSave.
			saveFab.Click += SaveFabOnClick;
        }
        protected virtual void SaveFabOnClick(object sender, EventArgs eventArgs)
        {
            ActionSave();
        }

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			int itemId = item.ItemId;
			// Exit and Home close the activity and still fall through to the base handler; only
			// Save returns true directly.
			switch (item.ItemId)
			{
				case Resource.Id.actionExit: ActionClose(); break;
				case Android.Resource.Id.Home: ActionClose(); break;
				case Resource.Id.actionSave: ActionSave(); return true;
			}
			return base.OnOptionsItemSelected(item);
		}

		#region Data Methods

		protected override void BindDataToView()
        {
			base.BindDataToView();
            edtUser.Text = utente.User ?? "";
			edtPassword.Text = utente.Password ?? "";
			edtDominio.Text = utente.Dominio ?? "";
			edtIdDitta.Text = utente.IdDitta.ToString();
			edtPIva.Text = utente.PIvaAttivazione ?? "";
		}
        protected override void BindViewToData()
        {
            // ref passes the field itself, so GetViewData's assignments land on the instance that
            // Save persists.
            GetViewData(ref utente);
        }
        protected override void BindDataToViewValidationSummaries()
        {

        }
        protected override void GetViewData(ref Utente viewData)
        {
			viewData.User = edtUser.Text;
			viewData.Password = edtPassword.Text;
			viewData.PIvaAttivazione = edtPIva.Text;
			// Text that is not a valid number is left to Parser, with 0 passed as the fallback
			// argument.
			viewData.IdDitta = Parser.ParseInt32(edtIdDitta.Text, 0);
			viewData.Dominio = edtDominio.Text;
        }
        protected override void LoadViewData()
        {
			utente = db.GetUtenteById(Convert.ToInt32(1)) ?? new Utente();
			// A record with IdDitta 0, such as a fresh one, starts with IdDitta 1, so edtIdDitta
			// shows "1" rather than "0".
			if (utente.IdDitta == 0) utente.IdDitta = 1;
		}
        protected override Intent GetActivityResultData()
        {
            // No result Intent is returned to the caller.
            return null;
        }
        #endregion //Data Methods
        #endregion //Methods
    }
}
