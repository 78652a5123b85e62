/*
 * Edits one site workday on the device: its state and extra notes, the checklist of work items,
 * the per-employee cost rows and the client and technician signatures, each shown on its own tab.
 * LoadViewData reads the workday and its child lists from the offline DAOs, and BindDataToView
 * pushes them into the tabs. Only the state spinner and the notes field flow back through
 * GetViewData. Saving writes the workday and the work-item states locally. Closing a day (state
 * other than 0) also stamps the end time and position, fills in employee hours and sends the
 * closing data through GiornataDAL. Most child edits call SetModificatoNonSincronizzato so the
 * workday is flagged for a later sync.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Runtime;
using Android.Widget;
using AndroidX.AppCompat.App;
using Google.Android.Material.AppBar;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.Parsing;
using AndroidX.Core.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Activities.Forms.Adapters;
using App.Garvedor.mysql.ExtensionMethods;
using App.Garvedor.mysql.Resources.DataHelper;
using App.Garvedor.mysql.Helpers;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Google.Android.Material.FloatingActionButton;
using Dialog = Android.App.Dialog;
using Java.Lang;
using App.Garvedor.mysql.Helper;
using Object = Java.Lang.Object;
using App.Garvedor.mysql.Dialogs;
using App.Garvedor.mysql.Dialogs.Forms;
using App.Garvedor.mysql.Activities.Forms;
using Xamarin.Essentials;
using App.Garvedor.mysql.Dialogs.Select;
using Google.Android.Material.Tabs;

namespace App.Garvedor.mysql
{
	/// <summary>
	/// Listing orientation and screen size in ConfigurationChanges stops Android from recreating
	/// the activity on rotation, so loaded lists and open dialogs survive. AdjustResize shrinks the
	/// layout when the soft keyboard opens.
	/// </summary>
	[Activity(Label = "Giornata cantiere", Theme = "@style/AppTheme.NoActionBar", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.AdjustResize)]
	public class CantiereGiornataFormActivity : Activities.Forms.EntityFormActivity<GiornateCantiere>
	{
		/// <summary>
		/// Position of the tab selected when the layout is first built, which is the general-data
		/// tab.
		/// </summary>
		protected const int ActiveTabIndexDefault = 0;
		protected List<LinearLayout> TabPanels { get; set; } = new List<LinearLayout>();
		/// <summary>
		/// Working copy of the workday, edited by the view and written by Save. It is paired with
		/// dataInitial, the snapshot that HasPendingChanges compares against.
		/// </summary>
		private GiornateCantiere data = new GiornateCantiere();
		/// <summary>
		/// Baseline clone of data, refreshed after each load and each successful Save.
		/// </summary>
		private GiornateCantiere dataInitial = new GiornateCantiere();
		/// <summary>
		/// Signature record for this workday, reloaded by LoadViewDataFirme and replaced by
		/// SetFirmaCliente and SetFirmaTecnico after each write.
		/// </summary>
		private Firme firme = new Firme();
		protected LeggiFirme firmeDao = new LeggiFirme();
		/// <summary>
		/// Work items of the day. Their CheckLavorazione flags are persisted one by one by
		/// SalvaStatoLavorazioni.
		/// </summary>
		private List<GiornateCantiereLavorazione> lavorazioni = new List<GiornateCantiereLavorazione>();
		/// <summary>
		/// Clone of lavorazioni taken together with it, so the two lists line up index by index in
		/// HasPendingChanges.
		/// </summary>
		private List<GiornateCantiereLavorazione> lavorazioniInitial = new List<GiornateCantiereLavorazione>();
		private List<GiornataCostiDipendenti> costiDipendenti = new List<GiornataCostiDipendenti>();
		private List<GiornataCostiDipendenti> costiDipendentiInitial = new List<GiornataCostiDipendenti>();
		/// <summary>
		/// Technician catalogue, used to default the hourly cost of cost rows and to prefill a new
		/// cost row. It must be loaded before LoadViewDataCostiDipendenti.
		/// </summary>
		private List<Collabor> tecnici = new List<Collabor>();
		private LeggiCollabor collaborDao = new LeggiCollabor();
		private LeggiGiornateCantieri dao = new LeggiGiornateCantieri();
		private LeggiGiornateCantiereCostiDipendenti costoDipendeteDao = new LeggiGiornateCantiereCostiDipendenti();
		private LeggiGiornateCantiereLavorazione lavorazioniDao = new LeggiGiornateCantiereLavorazione();
		private LocationHelper locationHelper = null;
		private Database db = new Database();
		private UtilityArchivi ua = new UtilityArchivi();
		protected LinearLayout fabSalvaSincronizzaLayout;
		protected FloatingActionButton fabSalva;
		protected FloatingActionButton fabSincronizza;
		protected FloatingActionButton fabAddNewTecnico;
		protected ListView listViewLavorazioni;
		protected ListView listViewTecnici;

		protected Button buttonFirma;
		protected Button buttonStampa;

		protected ImageView btncalendar;
		protected Button btnricambi;
		protected Button btnSalvaRicambio;
		protected Button btnChiudiRicambi;
		protected Button btnEliminaRicambio;

		protected TextView fieldCantiere;
		protected TextView fieldData;
		protected Spinner fieldStato;
		protected EditText fieldLavorazioniExtra;
		protected Button buttonFirmaCliente;
		protected Button buttonFirmaTecnico;
		protected Button buttonDeleteFirmaCliente;
		protected Button buttonDeleteFirmaTecnico;
		protected ImageView fieldFirmaCliente;
		protected ImageView fieldFirmaTecnico;


		protected override int ContentViewResourceId => Resource.Layout.activity_cantieri_giornate_form;
		protected override int MenuResourceId => Resource.Menu.menu_form;
		protected override int EditTitleResourceId => Resource.String.title_activity_cantieri_giornate_form_edit;
		protected override int CreateTitleResourceId => Resource.String.title_activity_cantieri_giornate_form_create;


		protected TabLayout TabLayout { get; set; }
		protected int TabTitlesArrayResourceId => Resource.Array.tabs_cantiere_giornata;
		protected int TabLayoutResourceId => Resource.Id.tablayout_cantiere_giornata;
		/// <summary>
		/// Order of these panel ids fixes tab positions: tab i shows panel i, and its title comes
		/// from item i of the tab titles array.
		/// </summary>
		protected int[] TabPanelResourceIds => new[] { 
			Resource.Id.tab_cantiere_giornata_dati_generali, 
			Resource.Id.tab_cantiere_giornata_lavorazioni_svolte,
			Resource.Id.tab_cantiere_giornata_costi_dipendenti,
			Resource.Id.tab_cantiere_giornata_firme
		};
		public int TabContainerScrollViewResourceId => Resource.Id.tablayout_cantiere_giornata_scrollview;
		protected NestedScrollView TabContainerScrollView { get; set; }

		/// <summary>
		/// Created lazily on first use, so the location helper exists only when a day is actually
		/// closed.
		/// </summary>
		protected virtual LocationHelper LocationHelper => locationHelper ?? (locationHelper = new LocationHelper(this));

		/// <summary>
		/// Reports unsaved edits by first copying the view into data, then comparing data and each
		/// work item with their snapshots. Cost rows and signatures are not compared, because those
		/// are written to storage as soon as they are edited.
		/// </summary>
		protected override bool HasPendingChanges()
		{
			BindViewToData();

			var pendingChanges = ModelHelper.AreDifferent(data, dataInitial);
			
			if (lavorazioni.Count > 0)
			{
				for(int i = 0; i < lavorazioni.Count; i++)
				{
					// Once one difference is found, the short-circuit || skips the remaining
					// comparisons.
					pendingChanges = pendingChanges || ModelHelper.AreDifferent(lavorazioni[i], lavorazioniInitial[i]);
				}
			}
			return pendingChanges;
		}

		/// <summary>
		/// Opens the goods list for this workday. A workday that has never been saved has no id to
		/// pass, so nothing happens.
		/// </summary>
		public void ActionMerce()
		{

            if (IsTransient())
            {
                return;
            }
			Intent intent = new Intent(this, typeof(CantiereGiornataMerceListActivity));
			intent.PutExtra("id", data.IdGiornata);
			StartActivity(intent);
		}

		/// <summary>
		/// Saves the workday. With state 0 it saves at once. With any other state the user must
		/// confirm the closing. Answering no leaves the workday unsaved and never calls
		/// onCompleted, so a sync that chained on this save does not run.
		/// </summary>
		public override void ActionSave(Action<bool> onCompleted = null)
		{
			KeyboardHelper.HideKeyboard(Window);
			BindViewToData();
			data.Sincronizzato = "0";
			data.Modificato = "1";
			var stato = Parser.ParseInt32(data.StatoMobile);
			var oraFine = Parser.ParseNullableDateTime(data.OraFine, "HH:mm");

			if (stato == 0)
            {
				Save(onCompleted);
				return;
			}

			AlertDialogHelper.ConfirmAction(this, Resource.String.lbl_chiusura, Resource.String.msg_alert_chiudi_giornata, Resource.Drawable.icon_alert, delegate (object s, DialogClickEventArgs a)
			{
				// Position is optional: if the helper or the fix is missing, both coordinates stay
				// null and the end-position fields are cleared.
				var position = LocationHelper?.GetCurrentLocation();
				var latitude = (decimal?)position?.Latitude;
				var longitude = (decimal?)position?.Longitude;
				// Closing time is the moment of confirmation, not the time parsed earlier. It is
				// stored as "HH:mm", for example 17:45, and the same DateTime is passed to the
				// online closing call.
				var oraFine = DateTime.Now;
				var id = Parser.ParseInt32(data.IdGiornata);
				data.OraFine = oraFine.ToString("HH:mm");
				// Coordinates are formatted with the MySQL geo-coordinate culture so the decimal
				// separator matches what the database expects.
				data.latEndDate = latitude != null ? string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", latitude) : null;
				data.lonEndDate = longitude != null ? string.Format(MySqlFormat.GeoCoordinateFormatInfo, "{0:N}", longitude): null;
				Save(delegate (bool saveResult)
				{
					if (saveResult)
					{
						// Employee hours are filled in only after the local save succeeds, because
						// they read OraFine from the freshly saved data.
						AggiornaOrariDipendenti();
						AggiornaOrariDipendentiOnline();
						// Only when the online closing call succeeds is the local record marked
						// both modified and synced, so a failed call leaves the workday pending
						// for a later sync.
						SetDatiChiusuraOnline(id, oraFine, latitude, longitude, delegate (bool saveOnline)
						{
							if (saveOnline)
							{
								dao.SetModificatoSincronizzato(data.Id);
							}
						});
						LoadAndBindViewDataCostiDipendenti();
					}

					// Reports the local save result, whatever happened online.
					onCompleted?.Invoke(saveResult);
				});
			}, delegate (object s, DialogClickEventArgs a)
			{

			}, Resource.String.yes, Resource.String.no);
		}

		/// <summary>
		/// Fills in missing employee hours locally, reloads the cost list to show them, then asks
		/// GiornataDAL to sync employee rows, passing both the server-side and the offline workday
		/// ids.
		/// </summary>
		protected void AggiornaOrariDipendenti()
		{
			AggiornaOrariDipendentiOffline();
			LoadAndBindViewDataCostiDipendenti();

			new GiornataDAL().SincronizzaUpdDipendenti(Parser.ParseInt32(data.IdGiornata), data.Id);
		}

		/// <summary>
		/// Writes the in-memory hourly cost of every cost row back to storage. After
		/// LoadViewDataCostiDipendenti this persists any cost that was defaulted from the
		/// technician catalogue.
		/// </summary>
		protected void AggiornaCostoOra()
		{
			foreach (GiornataCostiDipendenti item in costiDipendenti)
			{
				costoDipendeteDao.AggiornaCostoOra(item.Id, item.ImportoCostoOra);
			}
		}

		/// <summary>
		/// Gives every cost row with no real time range the workday's arrival and end times. A row
		/// with daOra "08:00" and aOra "08:00" counts as empty and is reset. A row with
		/// "08:00"–"12:00" is kept.
		/// </summary>
		protected void AggiornaOrariDipendentiOffline()
		{
			
			var idGiornata = Parser.ParseInt32(data.IdGiornata);
			var daOra = Parser.ParseNullableDateTime(data.OraArrivo, "HH:mm");
			var oraFine = Parser.ParseNullableDateTime(data.OraFine, "HH:mm");

			foreach (GiornataCostiDipendenti item in costiDipendenti)
			{
				if (string.IsNullOrEmpty(item.daOra) || string.IsNullOrEmpty(item.aOra) || item.daOra == item.aOra)
				{
					// The update is keyed by workday and cost description, not by row id, so rows
					// that share a description receive the same hours.
					costoDipendeteDao.SetOreTecnicoByIdGiornata(idGiornata, item.DescrizioneCosto, daOra, oraFine);
				}
			}
		}

		/// <summary>
		/// Runs the same per-row rule as the offline variant: rows whose range is missing or
		/// zero-length get the workday arrival and end times.
		/// </summary>
		protected void AggiornaOrariDipendentiOnline()
		{

			var idGiornata = Parser.ParseInt32(data.IdGiornata);
			var daOra = Parser.ParseNullableDateTime(data.OraArrivo, "HH:mm");
			var oraFine = Parser.ParseNullableDateTime(data.OraFine, "HH:mm");

			foreach (GiornataCostiDipendenti item in costiDipendenti)
			{
				if (string.IsNullOrEmpty(item.daOra) || string.IsNullOrEmpty(item.aOra) || item.daOra == item.aOra)
				{
					costoDipendeteDao.SetOreTecnicoByIdGiornata(idGiornata, item.DescrizioneCosto, daOra, oraFine);
				}
			}
		}

		/// <summary>
		/// Inserts when the workday has no offline id, otherwise updates. A return value other than
		/// 0 counts as success.
		/// </summary>
		protected void Save(Action<bool> onCompleted = null) {
			int retVal = IsTransient() ? dao.Insert(data) : dao.Update(data);			

			if (retVal != 0)
			{
				// Work-item states are written only after the workday itself is stored. The
				// snapshots are then reset so HasPendingChanges reports no edits until the next
				// change.
				SalvaStatoLavorazioni();
				dataInitial = data.Clone();
				lavorazioniInitial = lavorazioni.Clone();
				SnackbarHelper.ShowSuccess(RootView, Resource.String.msg_success_save_1);				
			}
			else
			{
				SnackbarHelper.ShowError(RootView, Resource.String.msg_error_save);
			}

			onCompleted?.Invoke(retVal != 0);
        }

		protected void SaveOnline(Action<bool> onCompleted = null)
		{
		}

		/// <summary>
		/// Sends the closing time, position and state 1 for a workday through a GiornataDAL
		/// instance. The local variable named dao hides the field of the same name and is passed by
		/// ref to SetDatiChiusura.
		/// </summary>
		protected void SetDatiChiusuraOnline(int id, DateTime? oraChiusura, decimal? latitude, decimal? longitude, Action<bool> onCompleted = null)
        {
			GiornataDAL dao = new GiornataDAL();
			dao.IdGiornata = id;
			dao.OraFine = oraChiusura;
			dao.latEndDate = latitude;
			dao.lonEndDate = longitude;
			dao.StatoMobile = 1;
			var retVal = dao.SetDatiChiusura(ref dao);

			onCompleted?.Invoke(retVal);
		}

		/// <summary>
		/// Persists the checked state of every work item by its id. The list is unchanged when it
		/// is empty.
		/// </summary>
		protected void SalvaStatoLavorazioni()
		{
			foreach(GiornateCantiereLavorazione item in lavorazioni)
			{
				lavorazioniDao.SetStato(item.Id, item.CheckLavorazione);
			}
		}

		/// <summary>
		/// Syncs the workday. An unsaved workday reports false at once. With pending edits, the
		/// workday is saved first and the sync runs only if that save reports success.
		/// </summary>
		public void ActionSincronizza(Action<bool> onCompleted = null)
		{
			if (IsTransient())
			{
				onCompleted?.Invoke(false);
				return;
			}

			Action doSincronizza = () =>
			{
				var result = new GiornataDAL().SincronizzaGiornata(data.Id);

				if (result)
                {
					SnackbarHelper.ShowSuccess(RootView, Resource.String.msg_success_sync);
				}
				else
				{
					SnackbarHelper.ShowError(RootView, Resource.String.msg_error_sync);
				}

				onCompleted?.Invoke(true);
			};

			if (HasPendingChanges())
			{
				Action<bool> doSincronizzaOnCompleted = delegate(bool result)
				{
					if (result)
					{
						doSincronizza?.Invoke();
					}
				};

				ActionSave(doSincronizzaOnCompleted);
				return;
			}

			doSincronizza?.Invoke();
		}

		/// <summary>
		/// Lets the user set one time range for all employee cost rows. The dialog opens at the
		/// current time and ends one hour later.
		/// </summary>
		public void ActionImpostaOreLavorate(Action<bool> onCompleted = null)
		{
			if (IsTransient())
			{
				onCompleted?.Invoke(false);
			}

			TimeSpan startTime = DateTime.Now.TimeOfDay;
			TimeSpan endTime = startTime.Add(TimeSpan.FromHours(1));

			TimeRangeSelectDialog dialog = new TimeRangeSelectDialog(this, startTime, endTime);
			
			dialog.Selected += delegate(object sender, TimeRangeSelectDialog.TimeRangeSelectedEventArgs a)
			{
				var count = costiDipendenti?.Count() ?? 0;

				// With no cost rows there is nothing to update, so the selection is ignored.
				if (a == null || count  == 0)
				{
					return;
				}

				var startTime = a.StartTime;
				var endTime = a.EndTime;
				// Equal start and end are accepted and give zero worked time. A start after the
				// end is rejected because ranges that cross midnight are not supported.
				var isValid = a.StartTime.TotalMinutes <= a.EndTime.TotalMinutes;

				if (!isValid)
				{
					AlertDialogHelper.PopupMessage(this, "Intervallo orario non valido", "Errore", GetDrawable(Resource.Drawable.icon_alert));
					return;
				}

				for(var i = 0; i < count; i++)
				{
					costiDipendenti[i].daOra = FormatHelper.FormatTime(a.StartTime);
					costiDipendenti[i].aOra = FormatHelper.FormatTime(a.EndTime);
					// Worked time is end minus start. For example 08:00 to 12:30 gives 04:30. Each
					// row is written to storage right away.
					costiDipendenti[i].oreLavorative = FormatHelper.FormatTime(a.EndTime - a.StartTime);

					costoDipendeteDao.Update(costiDipendenti[i]);
				}

				SetModificatoNonSincronizzato();
				LoadAndBindViewDataCostiDipendenti();
			};

			dialog.Show();
		}

		/// <summary>
		/// Prepares a new cost row and opens the edit dialog for it. The row is prefilled with the
		/// first catalogue technician and that technician's company cost, and with a range from now
		/// to one hour later. With an empty catalogue the technician and cost are empty strings.
		/// </summary>
		public virtual void ActionAddNewCostoDipendente()
		{
			if (IsTransient())
			{
				AlertDialogHelper.PopupMessage(this, Resource.String.msg_error_require_giornata_1, Resource.String.lbl_attenzione, Resource.Drawable.icon_alert);
				return;
			}

			var firstTecnico = tecnici?.FirstOrDefault();
			var tecnico = firstTecnico?.Tecnico ?? "";
			var costo = firstTecnico?.CostoAzienda ?? "";

			TimeSpan from = DateTime.Now.TimeOfDay;
			TimeSpan to = from.Add(TimeSpan.FromHours(1));

			if (from > to)
			{
				to = from.Add(TimeSpan.FromHours(1));
			}
			// Elapsed time is always one hour here. For example 09:30–10:30 is stored as 01:00
			// worked.
			var reelapsedTime = to - from;

			var model = new GiornataCostiDipendenti()
			{
				Tecnico = tecnico,
                DescrizioneCosto = tecnico,
                ImportoCostoOra = costo,
				IdGiornata = data.IdGiornata ?? "",
				daOra = FormatHelper.FormatTime(from),
				aOra = FormatHelper.FormatTime(to),
				oreLavorative = FormatHelper.FormatTime(reelapsedTime)
			};


			ShowDialogTecnico(model);
		}

		public virtual void ActionAddNewLavorazione()
		{
			
		}

		/// <summary>
		/// Deletes a cost row from offline storage after confirmation. Id 0 means no stored row, so
		/// it is ignored. The list is reloaded whether or not the delete succeeded.
		/// </summary>
		public void ActionDeleteCostoDipendente(int id)
		{
			if (id == 0)
			{
				return;
			}

			AlertDialogHelper.ConfirmAction(this, Resource.String.msg_alert_delete, Resource.String.msg_alert_delete_record, Resource.Drawable.icon_alert, delegate (object s, DialogClickEventArgs a)
			{
				var retVal = costoDipendeteDao.DeleteByIdOffline(id);
				if (retVal == true)
				{
					SnackbarHelper.ShowSuccess(RootView, Resource.String.msg_success_delete);
				}
				else
				{
					SnackbarHelper.ShowError(RootView, Resource.String.msg_error_delete);
				}
				LoadAndBindViewDataCostiDipendenti();
			}, delegate (object s, DialogClickEventArgs a)
			{

			}, Resource.String.ok, Resource.String.cancel);
		}

		/// <summary>
		/// Looks the row up in the loaded list. An id of 0 or an id that is not in the list does
		/// nothing. The cost tab is selected first so the user sees the list being edited.
		/// </summary>
		public virtual void ActionEditCostoDipendente(int id)
		{
			var item = id == 0 ? null : costiDipendenti?.FirstOrDefault(x => x.Id == id);

			if (item == null)
			{
				return;
			}

			TabLayoutHelper.EnsureSelected(TabLayout, TabPanelResourceIds, Resource.Id.tab_cantiere_giornata_costi_dipendenti);
			ShowDialogTecnico(item);
		}


		/// <summary>
		/// Captures the client signature in a dialog and stores it. A workday that has never been
		/// saved is refused, because the signature record is keyed by the workday id.
		/// </summary>
		public void ActionInserisciFirmaCliente(Action<bool> onCompleted = null)
		{

            if (IsTransient())
            {
				AlertDialogHelper.PopupMessage(this, Resource.String.msg_error_require_giornata_1, Resource.String.lbl_attenzione, Resource.Drawable.icon_alert);
				return;
            }

			TabLayoutHelper.EnsureSelected(TabLayout, TabPanelResourceIds, Resource.Id.tab_cantiere_giornata_firme);

			var dialog = new SignatureDialog(this, Resource.String.cantiere_giornata_firma_title_cliente);
			dialog.Save += delegate (object s, SignatureDialog.SaveEventArgs a)
			{
				// The tab is rebound whatever the result, so the image always reflects the stored
				// record.
				SetFirmaCliente(a.Bitmap, delegate (bool result)
				{
					if (result)
					{
						SnackbarHelper.ShowSuccess(RootView, GetString(Resource.String.msg_success_save_2));
						SetModificatoNonSincronizzato();
					}
					else
					{
						SnackbarHelper.ShowError(RootView, GetString(Resource.String.msg_error_save_2));
					}

					BindDataToViewTabFirme();
				});
			};
			dialog.Show();
		}

		/// <summary>
		/// Captures the technician signature. It follows the same rules as the client signature but
		/// writes the other field of the same record.
		/// </summary>
		public void ActionInserisciFirmaTecnico(Action<bool> onCompleted = null)
		{
			if (IsTransient())
            {
				AlertDialogHelper.PopupMessage(this, Resource.String.msg_error_require_giornata_1, Resource.String.lbl_attenzione, Resource.Drawable.icon_alert);
				return;
			}

			TabLayoutHelper.EnsureSelected(TabLayout, TabPanelResourceIds, Resource.Id.tab_cantiere_giornata_firme);

			var dialog = new SignatureDialog(this, Resource.String.cantiere_giornata_firma_title);
			dialog.Save += delegate (object s, SignatureDialog.SaveEventArgs a)
			{
				SetFirmaTecnico(a.Bitmap, delegate (bool result)
				{
					if (result)
					{
						SnackbarHelper.ShowSuccess(RootView, GetString(Resource.String.msg_success_save_2));
						SetModificatoNonSincronizzato();
					}
					else
					{
						SnackbarHelper.ShowError(RootView, GetString(Resource.String.msg_error_save_2));
					}

					BindDataToViewTabFirme();
				});
			};
			dialog.Show();
		}

		/// <summary>
		/// Clears the client signature after confirmation by storing an empty value through
		/// SetFirmaCliente.
		/// </summary>
		public void ActionDeleteFirmaCliente(Action<bool> onCompleted = null)
		{
			AlertDialogHelper.ConfirmAction(this, Resource.String.lbl_attenzione, Resource.String.cantiere_giornata_firma_delete_confirm_cliente, Resource.Drawable.icon_alert, delegate (object s, DialogClickEventArgs a)
			{

				SetFirmaCliente(null, delegate (bool result)
				{
					if (result)
					{
						SnackbarHelper.ShowSuccess(RootView, GetString(Resource.String.msg_success_delete_1));
						SetModificatoNonSincronizzato();
					}
					else
					{
						SnackbarHelper.ShowError(RootView, GetString(Resource.String.msg_error_delete_1));
					}

					BindDataToViewTabFirme();
				});

			}, delegate (object s, DialogClickEventArgs a)
			{

			}, Resource.String.ok, Resource.String.cancel);
		}

		public void ActionDeleteFirmaTecnico(Action<bool> onCompleted = null)
		{
			AlertDialogHelper.ConfirmAction(this, Resource.String.lbl_attenzione, Resource.String.cantiere_giornata_firma_delete_confirm, Resource.Drawable.icon_alert, delegate (object s, DialogClickEventArgs a)
			{

				SetFirmaTecnico(null, delegate (bool result)
				{
					if (result)
					{
						SnackbarHelper.ShowSuccess(RootView, GetString(Resource.String.msg_success_delete_1));
						SetModificatoNonSincronizzato();
					}
					else
					{
						SnackbarHelper.ShowError(RootView, GetString(Resource.String.msg_error_delete_1));
					}

					BindDataToViewTabFirme();
				});

			}, delegate (object s, DialogClickEventArgs a)
			{

			}, Resource.String.ok, Resource.String.cancel);
		}

		/// <summary>
		/// Stores the client signature as Base64 PNG text, or an empty string when the bitmap is
		/// null. The existing signature record is reused so the technician signature in it is kept.
		/// </summary>
		protected void SetFirmaCliente(Bitmap signatureBitmap, Action<bool> onCompleted = null)
		{
			var signatureText = "";

			if (signatureBitmap != null)
			{
				using (MemoryStream ms = new MemoryStream())
				{
					// PNG is lossless, so Android ignores the quality argument of 0.
					signatureBitmap.Compress(Bitmap.CompressFormat.Png, 0, ms);
					signatureText = System.Convert.ToBase64String(ms.ToArray());
				}
			}

			var item = firmeDao.GetByIdGiornataOffline(data.Id) ?? new Firme();
			item.IdGiornata = Parser.ParseInt32(data.IdGiornata);
            item.IdGiornataOffline = data.Id;
            item.FirmaCliente = signatureText;

            // A record with id 0 is new and gets inserted. Any other id is updated. A non-zero
            // return counts as success.
            int retVal = item.Id == 0 ? firmeDao.Insert(item) : firmeDao.Update(item);

			firme = item;
			onCompleted?.Invoke(retVal != 0);
		}

		/// <summary>
		/// Technician counterpart of SetFirmaCliente. It touches only FirmaTecnico in the shared
		/// record.
		/// </summary>
		protected void SetFirmaTecnico(Bitmap signatureBitmap, Action<bool> onCompleted = null)
		{
			var signatureText = "";

			if (signatureBitmap != null)
			{
				using (MemoryStream ms = new MemoryStream())
				{
					signatureBitmap.Compress(Bitmap.CompressFormat.Png, 0, ms);
					signatureText = System.Convert.ToBase64String(ms.ToArray());
				}
			}

			var item = firmeDao.GetByIdGiornataOffline(data.Id) ?? new Firme();
			item.IdGiornata = Parser.ParseInt32(data.IdGiornata);
			item.IdGiornataOffline = data.Id;
			item.FirmaTecnico = signatureText;

			int retVal = item.Id == 0 ? firmeDao.Insert(item) : firmeDao.Update(item);

			firme = item;
			onCompleted?.Invoke(retVal != 0);
		}

		private void FirmaClienteButtonOnClick(object sender, EventArgs eventArgs)
		{
			ActionInserisciFirmaCliente();
		}

		private void FirmaTecnicoButtonOnClick(object sender, EventArgs eventArgs)
		{
			ActionInserisciFirmaTecnico();
		}

		private void FirmaClienteDeleteButtonOnClick(object sender, EventArgs eventArgs)
		{
			ActionDeleteFirmaCliente();
		}

		private void FirmaTecnicoDeleteButtonOnClick(object sender, EventArgs eventArgs)
		{
			ActionDeleteFirmaTecnico();
		}


		/// <summary>
		/// Looks up the views and wires their handlers tab by tab. The tab layout is built last,
		/// because selecting the default tab runs SetActiveTabPanel, which uses the FAB fields
		/// assigned above.
		/// </summary>
		protected override void InitializeView()
		{
			base.InitializeView();

			fabSalvaSincronizzaLayout = FindViewById<LinearLayout>(Resource.Id.layout_cantiere_giornata_fab_salvasincronizza);

			fabSalva = FindViewById<FloatingActionButton>(Resource.Id.fab_cantiere_giornata_salva);
			fabSalva.Click += FabSalva_Click;

			fabSincronizza = FindViewById<FloatingActionButton>(Resource.Id.fab_cantiere_giornata_sincronizza);
			fabSincronizza.Click += FabSincronizza_Click;

            InitializeTabDatiGenerali();
            InitializeTabLavorazionit();
			InitializeTabCostiDipendenti();
			InitializeTabFirme();
			InitializeTabLayout();
		}

		protected virtual void InitializeTabLavorazionit()
        {
			listViewLavorazioni = FindViewById<ListView>(Resource.Id.listview_cantiere_giornata_lavorazioni);
			listViewLavorazioni.ItemClick += ListViewTecnici_ItemClick;
		}

		protected virtual void InitializeTabDatiGenerali()
		{
			fieldCantiere = FindViewById<TextView>(Resource.Id.input_cantiere_giornata_cantiere);
			fieldData = FindViewById<TextView>(Resource.Id.input_cantiere_giornata_data);
			fieldStato = FindViewById<Spinner>(Resource.Id.input_cantiere_giornata_stato);
			fieldLavorazioniExtra = FindViewById<EditText>(Resource.Id.input_cantiere_giornata_lavorazioni_extra);
		}

		protected virtual void InitializeTabCostiDipendenti()
		{
			listViewTecnici = FindViewById<ListView>(Resource.Id.listview_cantiere_giornata_costi_dipendenti);
			listViewTecnici.ItemClick += ListViewTecnici_ItemClick;

			fabAddNewTecnico = FindViewById<FloatingActionButton>(Resource.Id.fab_cantiere_giornata_add_new_tecnico);

			// Unlike the other views this button may be missing from the layout, so its handler is
			// attached only when it is found.
			if (fabAddNewTecnico != null)
			{
				fabAddNewTecnico.Click += FabAddNewTecnico_Click;
			}
		}

		protected virtual void InitializeTabFirme()
		{
			fieldFirmaCliente = FindViewById<ImageView>(Resource.Id.image_cantiere_giornata_firma_cliente);
			fieldFirmaTecnico = FindViewById<ImageView>(Resource.Id.image_cantiere_giornata_firma_tecnico);

			buttonFirmaTecnico = FindViewById<Button>(Resource.Id.btnFirmacantierigiornateform);
			buttonFirmaTecnico.Click += FirmaTecnicoButtonOnClick;

			buttonDeleteFirmaCliente = FindViewById<Button>(Resource.Id.btnEliminaFirmaClientecantierigiornateform);
			buttonDeleteFirmaCliente.Click += FirmaClienteDeleteButtonOnClick;

			buttonFirmaCliente = FindViewById<Button>(Resource.Id.btnFirmaClientecantierigiornateform);
			buttonFirmaCliente.Click += FirmaClienteButtonOnClick;

			buttonDeleteFirmaTecnico = FindViewById<Button>(Resource.Id.btnEliminaFirmaTecniccantierigiornateform);
			buttonDeleteFirmaTecnico.Click += FirmaTecnicoDeleteButtonOnClick;
		}

		private void FabAddNewTecnico_Click(object sender, EventArgs eventArgs)
		{
			ActionAddNewCostoDipendente();
		}

		/// <summary>
		/// Adds one tab per panel id. When the titles array is shorter than the panel list, the
		/// missing titles fall back to the position number, for example "3". Only panels present in
		/// the layout are collected.
		/// </summary>
		protected void InitializeTabLayout()
		{
			TabLayout = FindViewById<TabLayout>(TabLayoutResourceId);

			var tabTitles = Resources.GetStringArray(TabTitlesArrayResourceId) ?? System.Array.Empty<string>();

			for (int i = 0; i < (TabPanelResourceIds?.Length ?? 0); i++)
			{
				string title = (tabTitles.ElementAtOrDefault(i)) ?? i.ToString();
				
				TabLayout.AddTab(
					TabLayout.NewTab()
						.SetText(title));
			}

			TabPanels = new List<LinearLayout>();

			foreach (var panelResource in TabPanelResourceIds)
			{
				LinearLayout tabPanel = FindViewById<LinearLayout>(panelResource);

				if (tabPanel != null)
				{
					TabPanels.Add(tabPanel);
				}
			}

			TabLayout.TabSelected += delegate (object s, TabLayout.TabSelectedEventArgs a)
			{
				SetActiveTabPanel(a.Tab.Position);
			};

			// Reselecting a tab also calls SetActiveTabPanel, so the panel and button visibility
			// are applied again.
			TabLayout.TabReselected += delegate (object s, TabLayout.TabReselectedEventArgs a)
			{
				SetActiveTabPanel(a.Tab.Position);
			};

			TabContainerScrollView = FindViewById<NestedScrollView>(TabContainerScrollViewResourceId);

			TabLayoutHelper.SelectActiveTabByPosition(TabLayout, ActiveTabIndexDefault);
		}

		/// <summary>
		/// Shows the panel for the given position. The save and sync buttons are visible only on
		/// the general-data and work-items tabs, and the add-employee button only on the
		/// employee-cost tab.
		/// </summary>
		protected virtual void SetActiveTabPanel(int position)
		{
			TabLayoutHelper.SetActiveTabPanel(position, TabPanels, TabContainerScrollView);
			
			fabSalvaSincronizzaLayout.Visibility = position == TabLayoutHelper.GetTabIndexById(TabPanelResourceIds,Resource.Id.tab_cantiere_giornata_dati_generali) ||
				position == TabLayoutHelper.GetTabIndexById(TabPanelResourceIds, Resource.Id.tab_cantiere_giornata_lavorazioni_svolte) ? ViewStates.Visible : ViewStates.Gone;

			fabAddNewTecnico.Visibility = position == TabLayoutHelper.GetTabIndexById(TabPanelResourceIds, Resource.Id.tab_cantiere_giornata_costi_dipendenti) ? ViewStates.Visible : ViewStates.Gone;
		}

		/// <summary>
		/// Only the state and the extra notes are editable, so only those fields are copied into
		/// data.
		/// </summary>
		protected override void BindViewToData()
		{
			GetViewData(ref data);
		}

		protected override void BindDataToView()
		{
			base.BindDataToView();
			BindDataToViewTabDatiGenerali();
			BindDataToViewTabLavorazioni();
			BindDataToViewTabCostiDipendenti();
			BindDataToViewTabFirme();
		}

		/// <summary>
		/// Decodes each stored signature when it is valid Base64, otherwise uses an empty byte
		/// array, and passes the bytes to the image views.
		/// </summary>
		protected virtual void BindDataToViewTabFirme()
		{
			byte[] imageBytesFirmaCliente = Base64Helper.IsBase64Encoded(firme.FirmaCliente) ? Convert.FromBase64String(firme.FirmaCliente) : [];
			byte[] imageBytesFirmaTecnico = Base64Helper.IsBase64Encoded(firme.FirmaTecnico) ? Convert.FromBase64String(firme.FirmaTecnico) : [];

			fieldFirmaCliente.SetImageBitmap(AndroidGraphicsHelper.BytesToBitmap(imageBytesFirmaCliente));
			fieldFirmaTecnico.SetImageBitmap(AndroidGraphicsHelper.BytesToBitmap(imageBytesFirmaTecnico));
		}


		protected override void BindDataToViewValidationSummaries()
		{
			
		}

		protected virtual void BindDataToViewTabDatiGenerali()
		{
			fieldData.Text = data.StartDate ?? "";
			fieldCantiere.Text = data.Cantiere ?? "";
			fieldLavorazioniExtra.Text = data.AnnotazioneRientro ?? "";

			ArrayAdapter adapter = ArrayAdapter.CreateFromResource(this, Resource.Array.stato_operazione_items_cantiere, Android.Resource.Layout.SimpleSpinnerItem);
			adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
			fieldStato.Adapter = adapter;

			// A state that cannot be parsed becomes 0. Any value other than 1 selects the first
			// spinner item, so "2" shows as state 0. Spinner position and stored state share the
			// same numbers, since GetViewData saves the position back as the state.
			int.TryParse(data.StatoMobile, out int stato);
			var stateIndex = stato switch
			{
				0 => 0,
				1 => 1,
				_ => 0,
			};

			fieldStato.SetSelection(stateIndex);
		}

		protected virtual void BindDataToViewTabCostiDipendenti()
		{
			listViewTecnici.Adapter = new CantiereGiornataFormActivityTecniciListAdapter(this, costiDipendenti);
		}

		protected virtual void BindDataToViewTabLavorazioni()
		{
			listViewLavorazioni.Adapter = new CantiereGiornataFormActivityLavorazioniListAdapter(this, lavorazioni);
		}
		/// <summary>
		/// Builds one display line per VAT row as "Iva =&gt; DescrizioneIva =&gt; Idiva".
		/// </summary>
		public List<string> GetElencoIva()
		{
			List<tbIva> linee = new List<tbIva>();

			linee = db.Selecttbiva();

			List<string> LineeInsds = new List<string>();

			foreach (tbIva linea1 in linee)
			{
				LineeInsds.Add(linea1.Iva + " => " + linea1.DescrizioneIva + " => " + linea1.Idiva);

			}

			return LineeInsds;
		}

		public virtual void LoadAndBindViewDataCostiDipendenti()
		{
			LoadViewDataCostiDipendenti();
			BindDataToViewTabCostiDipendenti();
		}

		public virtual void LoadAndBindViewDataLavorazioni()
		{
			LoadViewDataLavorazioni();
			BindDataToViewTabLavorazioni();
		}

		/// <summary>
		/// Loads the work items for the server-side workday id and snapshots them. A null result
		/// becomes an empty list so binding never sees null.
		/// </summary>
		protected void LoadViewDataLavorazioni()
		{
			lavorazioni = lavorazioniDao.GetListByIdGiornata(Parser.ParseInt32(data.IdGiornata)) ?? new List<GiornateCantiereLavorazione>();
			lavorazioniInitial = lavorazioni.Clone();
		}

		/// <summary>
		/// Loads the cost rows for the workday, fills any missing hourly cost from the technician
		/// whose name matches the row's description or technician (ignoring case), writes all costs
		/// back, and snapshots the list.
		/// </summary>
		protected void LoadViewDataCostiDipendenti()
		{
			costiDipendenti = costoDipendeteDao.GetListByIdGiornata(Parser.ParseInt32(data.IdGiornata ?? "")) ?? new List<GiornataCostiDipendenti>();

			if (costiDipendenti.Count > 0)
			{

				for (int i = 0; i < costiDipendenti.Count(); i++)
				{
					GiornataCostiDipendenti item = costiDipendenti[i];

					// When several technicians match, the first one in the catalogue wins. A row
					// whose cost is already set is left unchanged.
					var tecnico = tecnici.FirstOrDefault(t => string.Compare(t.Tecnico, item.DescrizioneCosto, true) == 0 || string.Compare(t.Tecnico, item.Tecnico, true) == 0);

					if (tecnico != null && string.IsNullOrEmpty(item.ImportoCostoOra))
					{
						item.ImportoCostoOra = tecnico.CostoAzienda;
					}
				}
			}

			AggiornaCostoOra();

			costiDipendentiInitial = costiDipendenti.Clone();
		}

		protected void LoadViewDataFirme()
		{
			firme = firmeDao.GetByIdGiornataOffline(data.Id) ?? new Firme();
		}

		/// <summary>
		/// Id 0, or an id with no stored record, yields a new empty workday, which IsTransient then
		/// treats as unsaved. The start date is normalized before the snapshot is taken so the
		/// correction alone does not count as an edit.
		/// </summary>
		protected void LoadViewDataGiornata(int id)
		{
			data = id == 0 ? new GiornateCantiere() : dao.GetByIdOffline(id) ?? new GiornateCantiere();
			data.StartDate = ParseHelper.CorreggiFormatoData(data.StartDate);
			dataInitial = data.Clone();
		}

		protected void LoadViewDataListaTecnici()
		{
			tecnici = collaborDao.GetList() ?? new List<Collabor>();
		}

		/// <summary>
		/// Order matters: the workday supplies the ids used by the later loads, and the technician
		/// catalogue must be present before the cost rows read it to default their hourly costs.
		/// </summary>
		protected override void LoadViewData()
		{
			LoadViewDataGiornata(Parser.ParseInt32(Intent.GetStringExtra("id") ?? ""));
			LoadViewDataLavorazioni();
			LoadViewDataListaTecnici();
			LoadViewDataCostiDipendenti();
			LoadViewDataFirme();
		}

		protected override Intent GetActivityResultData()
		{
			return null;
		}

		protected override void GetViewData(ref GiornateCantiere viewData)
		{
			viewData.StatoMobile = fieldStato.SelectedItemPosition.ToString();
			viewData.AnnotazioneRientro = fieldLavorazioniExtra.Text;
		}

		/// <summary>
		/// Reads the clicked row's cost model from the adapter and opens it for editing. When no
		/// model is found, the new model has id 0, so ActionEditCostoDipendente ignores the click.
		/// </summary>
		private void ListViewTecnici_ItemClick(object sender, AdapterView.ItemClickEventArgs eventArgs)
		{
			var listView = (ListView)sender;
			var item = (JavaObjectHolder<GiornataCostiDipendenti>)listView?.Adapter?.GetItem(eventArgs.Position);
			var model = item?.Value ?? new GiornataCostiDipendenti();

			ActionEditCostoDipendente(model.Id);
		}

		private void FabSalva_Click(object sender, EventArgs e)
		{
			ActionSave();
		}

		private void FabSincronizza_Click(object sender, EventArgs e)
		{
			ActionSincronizza();
		}



        /// <summary>
        /// A workday counts as unsaved when it has no offline id. A null data also counts as
        /// unsaved.
        /// </summary>
        protected override bool IsTransient()
        {
            return (data?.Id ?? 0) == 0;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
			if (item != null)
            {
				switch (item.ItemId)
				{
					case Resource.Id.menu_item_cantiere_giornata_merce_ordine_manuale:
						ActionMerce();
						return true;

					case Resource.Id.menu_item_save:
						ActionSave();
						return true;

					case Resource.Id.menu_item_sincronizza:
						ActionSincronizza();
						return true;

					case Resource.Id.menu_item_cantiere_giornata_imposta_ore_lavorate:
						ActionImpostaOreLavorate();
						return true;

					// After handling the back action, home falls through to the base handler
					// instead of returning true.
					case Resource.Id.home:
						OnBackPressed();
						break;
				}
            }

			return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Flags the stored workday as modified and not yet synced. A workday that was never saved
        /// has no record to flag.
        /// </summary>
        protected void SetModificatoNonSincronizzato()
        {
			if (IsTransient())
            {
				return;
            }

			dao.SetModificatoNonSincronizzato(data.Id);
        }

		/// <summary>
		/// Opens the cost-row dialog. After a successful save or delete the list is reloaded from
		/// storage and the workday is flagged for sync.
		/// </summary>
		public void ShowDialogTecnico(GiornataCostiDipendenti item)
		{
			CantiereGiornataCostoDipendenteFormDialog dialog = new CantiereGiornataCostoDipendenteFormDialog(this, item);
			dialog.SaveSuccess += delegate (object s, GiornataCostiDipendenti a)
			{
				LoadAndBindViewDataCostiDipendenti();
				SetModificatoNonSincronizzato();
			};
			dialog.DeleteSuccess += delegate (object s, GiornataCostiDipendenti a)
			{
				LoadAndBindViewDataCostiDipendenti();
				SetModificatoNonSincronizzato();
			};

			dialog.Show();
		}
	}
}
