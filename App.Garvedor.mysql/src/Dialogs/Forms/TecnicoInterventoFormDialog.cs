/*
 * A modal dialog edits one technician work entry (InterventiDipendenti). It loads the entry from
 * the offline store by the seed's Id, or clones the seed as a new record, and shows its day,
 * technician, start time, end time and worked hours. Editing the start or end text recomputes the
 * worked hours and rewrites all three time fields. The isBinding flag and the technician touch
 * flag keep values pushed in by code from being read as user edits. Saving copies the view back
 * into data, then inserts or updates depending on whether Id is zero, and refreshes the snapshot
 * that HasPendingChanges compares against.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Text;
using App.Garvedor.Domain;
using App.Garvedor.mysql.ExtensionMethods;
using App.Garvedor.mysql.Helpers;
using AlveRen.GarveDor.Domain.Helpers;
using OnCompleted = System.Action<bool>;

namespace App.Garvedor.mysql.Dialogs.Forms
{
    /// <summary>
    /// Modal per la modifica di un intervento tecnico
    /// </summary>
    public class TecnicoInterventoFormDialog : EntityFormDialog<InterventiDipendenti>
    {
        private LeggiInterventoDipendenti dao = new LeggiInterventoDipendenti();

        private LeggiAgenda appuntamentoDao = new LeggiAgenda();

        /// <summary>
        /// Working copy that the form edits. It is replaced on load and filled from the view by
        /// BindViewToData.
        /// </summary>
        private InterventiDipendenti data = new InterventiDipendenti();

        /// <summary>
        /// Snapshot taken after load and after each successful save. HasPendingChanges compares
        /// data against it.
        /// </summary>
        private InterventiDipendenti dataOriginal = new InterventiDipendenti();

        /// <summary>
        /// Seed entity. A nonzero Id means the record is reloaded from the offline store; otherwise
        /// it is cloned into a new record.
        /// </summary>
        private InterventiDipendenti initData = new InterventiDipendenti();

        /// <summary>
        /// Source rows for the technician spinner; duplicate and empty names are dropped when
        /// binding.
        /// </summary>
        private List<TecniciInterventi> tecnici = new List<TecniciInterventi>();

        private TextView fieldData;

        private Spinner fieldTecnico;

        private TextView fieldOraInizio;

        private TextView fieldOraFine;

        private TextView fieldOreLavorate;

        /// <summary>
        /// True while BindDataToView writes fields, so that TextChanged on the time fields does not
        /// call AggiornaCosto.
        /// </summary>
        private bool isBinding;

        /// <summary>
        /// Set by a touch-up on the spinner and cleared by the next ItemSelected, so only a
        /// selection made by the user changes the technician.
        /// </summary>
        private bool fieldTecnicoUserSelected;

        protected override int DialogContentResourceId
        {
            get { return Resource.Layout.activity_form_intervenuti_create_fragment_advanced; }
        }

        protected override int TitleResourceId
        {
            get { return Resource.String.ActivityFormIntervenutoCreateFragmentAdvanced_name; }
        }

        protected override bool FullScreen
        {
            get { return false; }
        }

        /// <summary>
        /// Empty map: no field is linked to a validation summary view.
        /// </summary>
        protected override Dictionary<string, int> FieldToValidationSummaryIdMap { get; set; } = new Dictionary<string, int>
        {

        };

        public TecnicoInterventoFormDialog(Activity activity, InterventiDipendenti initData, List<TecniciInterventi> tecnici) : base(activity)
        {
            this.initData = initData;
            this.tecnici = tecnici;
        }

        /// <summary>
        /// Fills in missing times and derives the worked hours. An unparseable start becomes the
        /// current time of day, and an unparseable end becomes start plus one hour. An end earlier
        /// than the start is also reset to start plus one hour: 09:00 to 08:30 gives 09:00 to
        /// 10:00, worked 01:00, while 08:00 to 12:30 gives 04:30.
        /// </summary>
        protected void RicalcolaOreLavorate()
        {
            if (data == null)
            {
                return;
            }

            TimeSpan daOra = data.daOra.IsTime() ? data.daOra.ParseTimeSpanOrDefault() : DateTime.Now.TimeOfDay;
            TimeSpan aOra = data.aOra.IsTime() ? data.aOra.ParseTimeSpanOrDefault() : daOra.Add(TimeSpan.FromHours(1));
            if (daOra.TotalMinutes > aOra.TotalMinutes)
            {
                aOra = daOra.Add(TimeSpan.FromHours(1));
            }
            TimeSpan oreLavorative = aOra - daOra;

            data.daOra = FormatHelper.FormatTime(daOra);
            data.aOra = FormatHelper.FormatTime(aOra);
            data.oreLavorative = FormatHelper.FormatTime(oreLavorative);
        }

        /// <summary>
        /// Handles only the start and end fields. When their text differs from data, it stores the
        /// text, recalculates and writes the normalized times back. That write fires TextChanged
        /// again, and the equality check stops the repeat once the text matches data.
        /// </summary>
        protected void AggiornaCosto(int controlId)
        {
            bool sistemaOre = false;

            switch (controlId)
            {
                case Resource.Id.fieldOraFine:
                    if (data.aOra != fieldOraFine.Text)
                    {
                        data.aOra = fieldOraFine.Text;
                        RicalcolaOreLavorate();
                        sistemaOre = true;
                    }
                    break;
                case Resource.Id.fieldOraInizio:
                    if (data.daOra != fieldOraInizio.Text)
                    {
                        data.daOra = fieldOraInizio.Text;
                        RicalcolaOreLavorate();
                        sistemaOre = true;
                    }
                    break;
            }

            if (sistemaOre)
            {
                BindDataToViewOre();
            }
        }
        
        /// <inheritdoc />
        protected override void BindViewToData()
        {
            // Fills the data field itself through the ref parameter.
            GetViewData(ref data);
        }

        /// <inheritdoc />
        protected override void BindDataToView()
        {
            isBinding = true;

            // Eseguo il bind con i dati della base
            base.BindDataToView();

            fieldData.Text = data.Giorno;

            // One entry per distinct non-empty technician name, sorted, using the name as both key
            // and value; grouping first keeps ToDictionary free of duplicate keys.
            var dictionaryTecnico = tecnici.GroupBy(x => x.Tecnico).Select(x => x.First()).Where(x => !string.IsNullOrEmpty(x.Tecnico)).OrderBy(x => x.Tecnico).ToDictionary(x => x.Tecnico, x => x.Tecnico);
            // Adds a placeholder entry with an empty key ahead of the technician names.
            SpinnerKvpAdapterHelper.SetAdapter(fieldTecnico, dictionaryTecnico.ToList()
        , new KeyValuePair<string, string>("", "Sel. Tecnico")
        , -1
        , Resource.Layout.support_simple_spinner_drop_item);

            // The selection is matched on DescrizioneCosto, not Tecnico, and is -1 when that value
            // is empty or is not among the names.
            var selectedIndex = string.IsNullOrEmpty(data.DescrizioneCosto) ? -1 : dictionaryTecnico.ContainsKey(data.DescrizioneCosto) ? dictionaryTecnico.Keys.ToList().IndexOf(data.DescrizioneCosto) : -1;
            SpinnerKvpAdapterHelper.SetSelectedByIndex(fieldTecnico, selectedIndex);

            BindDataToViewOre();

            isBinding = false;
        }

        /// <summary>
        /// Parsing and then formatting normalizes each value to the shape FormatHelper produces.
        /// </summary>
        protected void BindDataToViewOre()
        {
            fieldOraInizio.Text = FormatHelper.FormatTime(ParseHelper.ParseTimeSpanOrDefault(data.daOra));
            fieldOraFine.Text = FormatHelper.FormatTime(ParseHelper.ParseTimeSpanOrDefault(data.aOra));
            fieldOreLavorate.Text = FormatHelper.FormatTime(ParseHelper.ParseTimeSpanOrDefault(data.oreLavorative));
        }

        /// <summary>
        /// Opens the date picker only when the finger lifts, seeded with the current Giorno.
        /// </summary>
        protected void DatePickerOnTouch(object sender, View.TouchEventArgs eventArgs)
        {
            if (eventArgs != null && eventArgs.Event?.Action == MotionEventActions.Up)
            {
                var fieldDataPickerPerGiorno = (TextView)sender;
                switch (fieldDataPickerPerGiorno.Id)
                {
                    case Resource.Id.fieldData:
                        DatePickerHelper.DateFieldOnClick(Context, fieldDataPickerPerGiorno, data.Giorno.ParseDateOrDefault(), Context.GetString(Resource.String.ActivityFormIntervenutoTechnicianOnly_calendarTitleData_title), null);
                        break;
                }
            }
        }

        /// <summary>
        /// Ignores selections made by code, such as the one set in BindDataToView, and writes the
        /// chosen key into both Tecnico and DescrizioneCosto.
        /// </summary>
        private void FieldTecnicoOnItemSelected(object sender, AdapterView.ItemSelectedEventArgs eventArgs)
        {
            if (fieldTecnicoUserSelected)
            {
                fieldTecnicoUserSelected = false;
                data.Tecnico = data.DescrizioneCosto = SpinnerKvpAdapterHelper.GetSelectedKey(fieldTecnico);
            }
        }

        /// <summary>
        /// Metodo che verifica se il campo tecnico è stato valorizzato manualmente
        /// </summary>
        private void FieldTecnicoOnTouch(object sender, View.TouchEventArgs eventArgs)
        {
            if (eventArgs != null && eventArgs.Event?.Action == MotionEventActions.Up)
            {
                fieldTecnicoUserSelected = true;
            }
            // Handled is left false so that the spinner still runs its own touch handling and
            // opens.
            eventArgs.Handled = false;
        }

        /// <summary>
        /// Opens a time picker on finger lift, seeded with the value from data for whichever of the
        /// two fields was touched.
        /// </summary>
        protected void TimePickerOnTouch(object sender, View.TouchEventArgs eventArgs)
        {
            if (eventArgs != null && eventArgs.Event?.Action == MotionEventActions.Up)
            {
                var fieldTempoCalendario = (TextView)sender;
                switch (fieldTempoCalendario.Id)
                {
                    case Resource.Id.fieldOraFine:
                        TimePickerHelper.TimeFieldOnClick(Context, fieldTempoCalendario, data.aOra.ParseTimeSpanOrDefault(), Context.GetString(Resource.String.ActivityFormIntervenutoTechnicianOnly_timeCalendarTitleOraFine_title), null);
                        break;
                    case Resource.Id.fieldOraInizio:
                        TimePickerHelper.TimeFieldOnClick(Context, fieldTempoCalendario, data.daOra.ParseTimeSpanOrDefault(), Context.GetString(Resource.String.ActivityFormIntervenutoTechnicianOnly_timeCalendarTitleOraInizio_title), null);
                        break;
                }
            }
        }

        /// <summary>
        /// Converte una view in un entità InterventiDipendenti
        /// </summary>
        /// <param name="viewData">View da convertire</param>
        protected override void GetViewData(ref InterventiDipendenti viewData)
        {
            // Valori del layout
            viewData.Giorno = fieldData.Text;
            // Both Tecnico and DescrizioneCosto take the spinner key, matching
            // FieldTecnicoOnItemSelected.
            viewData.Tecnico = viewData.DescrizioneCosto = SpinnerKvpAdapterHelper.GetSelectedKey(fieldTecnico);
            viewData.daOra = fieldOraInizio.Text;
            viewData.aOra = fieldOraFine.Text;
            viewData.oreLavorative = fieldOreLavorate.Text;
        }

        /// <inheritdoc />
        protected override void InitializeView()
        {
            base.InitializeView();
            fieldData = FindViewById<TextView>(Resource.Id.fieldData);
            fieldTecnico = FindViewById<Spinner>(Resource.Id.fieldTecnico);
            fieldOraInizio = FindViewById<TextView>(Resource.Id.fieldOraInizio);
            fieldOraFine = FindViewById<TextView>(Resource.Id.fieldOraFine);
            fieldOreLavorate = FindViewById<TextView>(Resource.Id.fieldOreLavorate);
            fieldTecnico.ItemSelected += FieldTecnicoOnItemSelected;
            fieldTecnico.Touch += FieldTecnicoOnTouch;
            fieldData.Touch += DatePickerOnTouch;
            fieldOraInizio.Touch += TimePickerOnTouch;
            fieldOraFine.Touch += TimePickerOnTouch;
            fieldOraInizio.TextChanged += FieldOraOnTextChanged;
            fieldOraFine.TextChanged += FieldOraOnTextChanged;
        }

        /// <inheritdoc />
        public override bool IsTransient()
        {
            // A null data or an Id of zero means the entry has not been stored, so Save inserts
            // instead of updating.
            return (data?.Id ?? 0) == 0;
        }

        protected virtual void FieldOraOnTextChanged(object sender, TextChangedEventArgs eventArgs)
        {
            if (isBinding) return;

            AggiornaCosto(((View)sender).Id);
        }

        /// <inheritdoc />
        protected override void LoadViewData()
        {
            LoadDataCostoDipendente();
        }

        protected void LoadDataCostoDipendente()
        {
            // If no stored record has this Id, an empty entity is used, so its Id of zero makes a
            // later save an insert.
            if (initData.Id != 0)
            {
                data = dao.GetByIdOffline(initData?.Id ?? 0) ?? new InterventiDipendenti();
            }
            else
            {
                // Nel caso non ci siano costi ne creo uno nuovo partendo però dai dati del tecnico
                data = initData.Clone();
                // Resetting both ids makes the clone a new record rather than a copy tied to the
                // seed's row.
                data.Id = 0;
                data.IDCostiDipendenti = 0.ToString();
            }
            data.Giorno = data.Giorno.CorreggiFormatoData();
            RicalcolaOreLavorate();
            // The snapshot is taken after normalization, so date and time corrections alone do not
            // count as pending changes.
            dataOriginal = data.Clone();
        }

        /// <inheritdoc/>
        protected override void ActionSave(OnCompleted onCompleted = null)
        {
            KeyboardHelper.HideKeyboard(Window);
            // Reads the view into data so that the save uses what is on screen.
            BindViewToData();

            bool isOk = Save(data);
            if (isOk)
            {
                // Refreshing both copies makes HasPendingChanges false and makes the saved values
                // the seed from now on.
                dataOriginal = data.Clone();
                initData = data.Clone();
                SnackbarHelper.ShowSuccess(RootView, Resource.String.ActivityFormIntervenutoTechnicianOnly_vlidationMessage_valori_registrati);
                OnSaveSuccess(data);
            }
            else
            {
                SnackbarHelper.ShowError(RootView, Resource.String.apk_activity_timer_tempocalendar_validationresponse_hasError);
            }

            // The callback receives the save result, so Save-and-close dismisses only when the
            // save succeeded.
            onCompleted?.Invoke(isOk);
        }

        protected bool Save(InterventiDipendenti entity)
        {
            if (IsTransient())
            {
                // A nonzero return from Insert or Update counts as success.
                return dao.Insert(entity) != 0;
            }
            return dao.Update(entity) != 0;
        }

        /// <inheritdoc/>
        protected override bool HasPendingChanges()
        {
            // Overwrites data with the view first, so that unsaved edits take part in the
            // comparison.
            BindViewToData();
            return ModelHelper.AreDifferent(data, dataOriginal);
        }

        /// <inheritdoc/>
        protected override void ReinitializeForAddNew()
        {
            // Keeps only the job links, and the Id of zero makes the next load create a new record
            // for the same job.
            initData = new InterventiDipendenti
            {
                IdLavoro = initData.IdLavoro,
                IdLavoroOffline = initData.IdLavoroOffline,
            };
        }

        /// <inheritdoc/>
        public override void Delete(OnCompleted onCompleted = null)
        {
            // Nothing stored means nothing to delete, so the callback receives false.
            if (IsTransient())
            {
                // Non viene fatto nulla se è transiente
                onCompleted?.Invoke(false);
                return;
            }

            // Deletes the row by the current entity's Id through the offline delete.
            bool isOk = dao.DeleteByIdOffline(data.Id);
            if (isOk)
            {
                OnDeleteSuccess(data);
            }
            onCompleted?.Invoke(isOk);
        }
    }
}
