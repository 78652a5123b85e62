/*
 * Creates or edits one worker's cost entry for a site workday, covering the date, the technician,
 * the start and end times and the hours worked. LoadViewData fetches the entry, or clones the
 * template with zero identifiers, and loads the collaborator list that supplies both the
 * technician spinner and each technician's company hourly cost. BindDataToView fills the fields
 * under the isBinding guard. After that, editing a time field runs AggiornaCosto, which recomputes
 * the hours through RicalcolaOreLavorate and rewrites only the time fields. Saving reads the
 * fields back, inserts when the Id is zero and updates otherwise, and then refreshes the snapshot
 * that HasPendingChanges compares against.
 */
using Android.App;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.ExtensionMethods;
using App.Garvedor.mysql.Helpers;
using System;
using System.Linq;
using System.Collections.Generic;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.GarveDor.Domain;

namespace App.Garvedor.mysql.Dialogs.Forms
{
    public class CantiereGiornataCostoDipendenteFormDialog : EntityFormDialog<GiornataCostiDipendenti>
    {
        /// <summary>
        /// True while BindDataToView writes the fields, so that FieldOraOnTextChanged ignores text
        /// set by the code and reacts only to later changes.
        /// </summary>
        private bool isBinding = false;
        /// <summary>
        /// Set by a finger-up touch on the spinner and cleared by the next ItemSelected. A
        /// selection raised when the adapter is set therefore does not overwrite the technician or
        /// the hourly cost.
        /// </summary>
        private bool fieldTecnicoUserSelected = false;

        private readonly LeggiGiornateCantiereCostiDipendenti dao = new LeggiGiornateCantiereCostiDipendenti();
        private readonly LeggiCollabor collaborDao = new LeggiCollabor();

        /// <summary>
        /// data is the entry being edited, dataOriginal is the snapshot that HasPendingChanges
        /// compares it with, and initData is the template passed in, which ReinitializeForAddNew
        /// later replaces.
        /// </summary>
        private GiornataCostiDipendenti data = new GiornataCostiDipendenti();
        private GiornataCostiDipendenti dataOriginal = new GiornataCostiDipendenti();
        private GiornataCostiDipendenti initData = new GiornataCostiDipendenti();

        /// <summary>
        /// Collaborators loaded in LoadViewDataListaTecnici, and the source of both the spinner
        /// names and the hourly cost looked up on selection.
        /// </summary>
        private List<Collabor> tecnici = new List<Collabor>();

        protected override Dictionary<string, int> FieldToValidationSummaryIdMap { get; set; }
            = new Dictionary<string, int>();

        TextView fieldData;
        Spinner fieldTecnico;
        TextView fieldOraInizio;
        TextView fieldOraFine;
        TextView fieldOreLavorate;

        protected override int DialogContentResourceId { get; } = Resource.Layout.cantiere_giornata_costo_dipendente_form_dialog;
        protected override int TitleResourceId { get; set; } = Resource.String.di_lavoro_costo_add_view_title;
        protected override bool FullScreen { get; } = false;

        public CantiereGiornataCostoDipendenteFormDialog(Activity activity, GiornataCostiDipendenti initData) : base(activity)
        {
            this.initData = initData;
        }

        /// <summary>
        /// Normalises the two times and derives the hours from them. A missing or unparsable start
        /// becomes the current time of day, and a missing end becomes the start plus one hour. For
        /// example, 08:00 and 12:30 give 04:30, while 14:00 and 09:00 give an end of 15:00 and
        /// 01:00 of work.
        /// </summary>
        protected void RicalcolaOreLavorate()
        {
            if (data == null)
            {
                return;
            }

            var oraInizio = ParseHelper.IsTime(data.daOra)
                ? ParseHelper.ParseTimeSpanOrDefault(data.daOra, default)
                : DateTime.Now.TimeOfDay;
            var oraFine = ParseHelper.IsTime(data.aOra)
                ? ParseHelper.ParseTimeSpanOrDefault(data.aOra, default)
                : oraInizio.Add(TimeSpan.FromHours(1));

            // Equal start and end pass this check, so the hours worked come out as zero.
            if (oraInizio.TotalMinutes > oraFine.TotalMinutes)
            {
                oraFine = oraInizio.Add(TimeSpan.FromHours(1));
            }

            var oreLavorate = oraFine - oraInizio;

            data.daOra = FormatHelper.FormatTime(oraInizio);
            data.aOra = FormatHelper.FormatTime(oraFine);
            data.oreLavorative = FormatHelper.FormatTime(oreLavorate);
        }

        /// <summary>
        /// Called with the id of the time field whose text changed. The text is copied into the
        /// entry only when it differs from the stored value. Rebinding the fields fires TextChanged
        /// again, and once a field shows the value already stored, this comparison finds no change
        /// and the chain stops.
        /// </summary>
        protected void AggiornaCosto(int controlId)
        {
            var changed = false;
            switch (controlId)
            {
                case Resource.Id.CantiereGiornataCostoDipendente_FieldFine:
                    if (data.aOra != fieldOraFine.Text)
                    {
                        data.aOra = fieldOraFine.Text;
                        RicalcolaOreLavorate();
                        changed = true;
                    }
                    break;

                case Resource.Id.CantiereGiornataCostoDipendente_FieldInizio:
                    if (data.daOra != fieldOraInizio.Text)
                    {
                        data.daOra = fieldOraInizio.Text;
                        RicalcolaOreLavorate();
                        changed = true;
                    }
                    break;
            }

            if (changed)
            {
                // Only the time fields are rebound, so the spinner adapter and the date field are
                // left as they are.
                BindDataToViewOre();
            }
        }

        protected override void BindViewToData()
        {
            GetViewData(ref data);
        }

        protected override void BindDataToView()
        {
            isBinding = true;

            base.BindDataToView();

            fieldData.Text = data.Giorno;

            // One entry per distinct technician name, with blank names dropped and the rest
            // sorted, using the name as both key and value. GroupBy removes duplicate names before
            // ToDictionary, which would otherwise throw on a repeated key.
            var spinnerValues = tecnici.GroupBy(x => x.Tecnico)
                .Select(x => x.First())
                .Where(x => !string.IsNullOrEmpty(x.Tecnico))
                .OrderBy(x => x.Tecnico)
                .Select(x => new KeyValuePair<string, string>(x.Tecnico, x.Tecnico))
                .ToDictionary(x => x.Key, x => x.Value);

            // The preselected position is the index of DescrizioneCosto among the keys, or -1 when
            // it is empty or no longer present in the list.
            Helpers.SpinnerKvpAdapterHelper.SetAdapter(fieldTecnico, spinnerValues.ToList(), new KeyValuePair<string, string>("", "Sel. Tecnico"),
                !string.IsNullOrEmpty(data.DescrizioneCosto)
                    ? spinnerValues.ContainsKey(data.DescrizioneCosto)
                        ? spinnerValues.Keys.ToList().IndexOf(data.DescrizioneCosto)
                        : -1
                    : -1,
                Resource.Layout.spinner_item_top_label_field_sel_tecnico);

            BindDataToViewOre();

            isBinding = false;
        }


        /// <summary>
        /// Each stored string is parsed and formatted again, so an unparsable or missing value is
        /// shown as the default TimeSpan, which is zero.
        /// </summary>
        protected void BindDataToViewOre()
        {
            fieldOraInizio.Text = FormatHelper.FormatTime(ParseHelper.ParseTimeSpanOrDefault(data.daOra, default));
            fieldOraFine.Text = FormatHelper.FormatTime(ParseHelper.ParseTimeSpanOrDefault(data.aOra, default));
            fieldOreLavorate.Text = FormatHelper.FormatTime(ParseHelper.ParseTimeSpanOrDefault(data.oreLavorative, default));
        }

        /// <summary>
        /// Opens the date picker only for the date field and only on finger-up, seeded with the
        /// stored date rather than the field text.
        /// </summary>
        protected void DatePickerOnTouch(object sender, View.TouchEventArgs eventArgs)
        {
            //Only show it when is a finger touch action
            if (eventArgs != null && (eventArgs.Event?.Action.Equals(MotionEventActions.Up) ?? false))
            {
                var textView = (TextView)sender;

                switch (textView.Id)
                {
                    case Resource.Id.CantiereGiornataCostoDipendente_FieldData:
                        {
                            DatePickerHelper.DateFieldOnClick(Context, textView,
                                ParseHelper.ParseDateOrDefault(data.Giorno, default),
                                Context.GetString(Resource.String.di_lavoro_costo_data_lavoro_label));
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Acts only after a user touch. It copies the selected name into both Tecnico and
        /// DescrizioneCosto, together with that technician's CostoAzienda, matched
        /// case-insensitively. The cost is null when no collaborator matches, for example when the
        /// placeholder is chosen.
        /// </summary>
        private void FieldTecnicoOnItemSelected(object sender, AdapterView.ItemSelectedEventArgs eventArgs)
        {
            if (fieldTecnicoUserSelected)
            {
                var tecnicoCognomeNome = Helpers.SpinnerKvpAdapterHelper.GetSelectedKey(fieldTecnico);
                var costoAzienda = tecnici?.FirstOrDefault(x => string.Compare(x.Tecnico, tecnicoCognomeNome, true) == 0)?.CostoAzienda;
                fieldTecnicoUserSelected = false;
                data.Tecnico = data.DescrizioneCosto = tecnicoCognomeNome;
                data.ImportoCostoOra = costoAzienda;
            }
        }

        /// <summary>
        /// Handled is left false so that the spinner still receives the touch and opens its
        /// dropdown.
        /// </summary>
        private void FieldTecnicoOnTouch(object sender, View.TouchEventArgs eventArgs)
        {
            if ((eventArgs != null && (eventArgs.Event?.Action.Equals(MotionEventActions.Up) ?? false)))
            {
                fieldTecnicoUserSelected = true;
            }

            eventArgs.Handled = false;
        }

        /// <summary>
        /// The picker for each time field is seeded from the stored time in data, not from the text
        /// currently shown in the field.
        /// </summary>
        protected void TimePickerOnTouch(object sender, View.TouchEventArgs eventArgs)
        {
            //Only show it when is a finger touch action
            if (eventArgs != null && (eventArgs.Event?.Action.Equals(MotionEventActions.Up) ?? false))
            {
                var fieldText = (TextView)sender;

                switch (fieldText.Id)
                {
                    case Resource.Id.CantiereGiornataCostoDipendente_FieldFine:
                        {
                            TimePickerHelper.TimeFieldOnClick(Context, fieldText,
                                ParseHelper.ParseTimeSpanOrDefault(data.aOra, default),
                                Context.GetString(Resource.String.di_lavoro_costo_ora_fine_label));
                        }
                        break;

                    case Resource.Id.CantiereGiornataCostoDipendente_FieldInizio:
                        {
                            TimePickerHelper.TimeFieldOnClick(Context, fieldText,
                                ParseHelper.ParseTimeSpanOrDefault(data.daOra, default),
                                Context.GetString(Resource.String.di_lavoro_costo_ora_inizio_label));
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// The selected technician key is written to both DescrizioneCosto and Tecnico.
        /// ImportoCostoOra is not read from the view, so it changes only when a technician is
        /// selected.
        /// </summary>
        protected override void GetViewData(ref GiornataCostiDipendenti viewData)
        {
            viewData.Giorno = fieldData.Text;
            viewData.DescrizioneCosto = viewData.Tecnico = SpinnerKvpAdapterHelper.GetSelectedKey(fieldTecnico);
            viewData.daOra = fieldOraInizio.Text;
            viewData.aOra = fieldOraFine.Text;
            viewData.oreLavorative = fieldOreLavorate.Text;
        }

        /// <summary>
        /// The views must be found before the handlers are attached. Both time fields share the
        /// same Touch and TextChanged handlers, which tell the fields apart by view id.
        /// </summary>
        protected override void InitializeView()
        {
            base.InitializeView();

            fieldData = FindViewById<TextView>(Resource.Id.CantiereGiornataCostoDipendente_FieldData);
            fieldTecnico = FindViewById<Spinner>(Resource.Id.CantiereGiornataCostoDipendente_FieldTecnico);
            fieldOraInizio = FindViewById<TextView>(Resource.Id.CantiereGiornataCostoDipendente_FieldInizio);
            fieldOraFine = FindViewById<TextView>(Resource.Id.CantiereGiornataCostoDipendente_FieldFine);
            fieldOreLavorate = FindViewById<TextView>(Resource.Id.CantiereGiornataCostoDipendente_FieldOreLavorate);

            fieldTecnico.ItemSelected += FieldTecnicoOnItemSelected;
            fieldTecnico.Touch += FieldTecnicoOnTouch;

            fieldData.Touch += DatePickerOnTouch;
            fieldOraInizio.Touch += TimePickerOnTouch;
            fieldOraFine.Touch += TimePickerOnTouch;

            fieldOraInizio.TextChanged += FieldOraOnTextChanged;
            fieldOraFine.TextChanged += FieldOraOnTextChanged;
        }

        /// <summary>
        /// An Id of zero means the entry has not been stored yet. This decides between insert and
        /// update in Save and makes Delete refuse the entry.
        /// </summary>
        public override bool IsTransient()
        {
            return (data?.Id ?? 0) == 0;
        }

        protected virtual void FieldOraOnTextChanged(object sender, Android.Text.TextChangedEventArgs eventArgs)
        {
            if (!isBinding)
            {
                AggiornaCosto(((TextView)sender).Id);
            }
        }

        /// <summary>
        /// The entry is loaded before the collaborator list, and both are needed before
        /// BindDataToView builds the spinner.
        /// </summary>
        protected override void LoadViewData()
        {
            LoadViewDataCostoDipendente();
            LoadViewDataListaTecnici();
        }

        protected void LoadViewDataListaTecnici()
        {
            tecnici = collaborDao.GetList() ?? new List<Collabor>();
        }

        /// <summary>
        /// An existing entry is reloaded by Id from the offline store, falling back to an empty
        /// entity when none is found. A new entry clones the template with its identifiers set to
        /// zero. The date is normalised and the times recomputed before the snapshot is taken, so
        /// these corrections do not count as pending changes.
        /// </summary>
        protected void LoadViewDataCostoDipendente()
        {
            if (initData.Id != 0)
            {
                data = dao.GetByIdOffline(initData?.Id ?? 0) ?? new GiornataCostiDipendenti();
            }
            else
            {
                data = initData.Clone();
                data.Id = 0;
                data.IDCostiDipendenti = 0.ToString();
            }

            data.Giorno = ParseHelper.CorreggiFormatoData(data.Giorno);

            RicalcolaOreLavorate();

            dataOriginal = data.Clone();
        }

        /// <summary>
        /// The view is read into data before saving. On success, both the snapshot and the template
        /// are replaced, so HasPendingChanges becomes false and a later add-new keeps the saved job
        /// identifiers.
        /// </summary>
        protected override void ActionSave(System.Action<bool> onCompleted = null)
        {
            KeyboardHelper.HideKeyboard(Window);

            BindViewToData();

            var success = Save(data);

            if (success)
            {
                dataOriginal = data.Clone();
                initData = data.Clone();

                SnackbarHelper.ShowSuccess(RootView, Resource.String.app_message_save_success);

                OnSaveSuccess(data);
            }
            else
            {
                SnackbarHelper.ShowError(RootView, Resource.String.app_message_save_error);
            }

            // Reports whether the save succeeded.
            onCompleted?.Invoke(success);
        }

        /// <summary>
        /// A non-zero result from the store call counts as success.
        /// </summary>
        protected bool Save(GiornataCostiDipendenti entity)
        {
            if (!IsTransient())
            {
                var updateResult = dao.Update(entity);

                return updateResult != 0;
            }
            else
            {
                var insertResult = dao.Insert(entity);
                return insertResult != 0;
            }
        }

        /// <summary>
        /// The view is first bound into data, which overwrites the entry, so the comparison
        /// includes edits that have not been saved.
        /// </summary>
        protected override bool HasPendingChanges()
        {
            BindViewToData();

            return ModelHelper.AreDifferent(data, dataOriginal);
        }

        /// <summary>
        /// Keeps only the job identifiers, so that the next new entry attaches to the same job.
        /// </summary>
        protected override void ReinitializeForAddNew()
        {
            initData = new GiornataCostiDipendenti
            {
                IdLavoro = initData.IdLavoro,
                IdLavoroOffline = initData.IdLavoroOffline,
            };
        }

        /// <summary>
        /// An unsaved entry reports false without touching the store. OnDeleteSuccess runs only
        /// when the offline delete succeeds.
        /// </summary>
        public override void Delete(System.Action<bool> onCompleted = null)
        {
            if (IsTransient())
            {
                onCompleted?.Invoke(false);
                return;
            }

            var success = dao.DeleteByIdOffline(data.Id);

            if (success)
            {
                OnDeleteSuccess(data);
            }

            onCompleted?.Invoke(success);
        }
    }
}
