/*
 * Shows a dialog where the user recomputes and saves the new due dates of a machine's four
 * deadlines: analisi, bollino, manutenzione and contratto. The single viewData object is the
 * shared state: BindDataToView writes it into the widgets, and BindViewToData parses the widgets
 * back into it through GetViewData. The calculate action binds the view to the data, checks the
 * service date, fills viewData.Request through CalcolaScadenze and then redraws. The save action
 * binds the view, asks an options dialog which dates to update, and calls UpdateScadenze; only a
 * true result raises SaveSuccess and closes the dialog.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.ViewModels.Forms.Models;

using AlveRen.Parsing;
using AlveRen.GarveDor.Domain;
using AlveRen.GarveDor.Domain.Aggregates.Macchine;
using AlveRen.GarveDor.Domain.Helpers;

using LanguageExt.Common;
using App.Garvedor.mysql.Dialogs.Select;

namespace App.Garvedor.mysql.Dialogs.Forms
{
    /// <summary>
    /// The form's widgets are found and wired in InitializeView, so every field below is null until
    /// that has run.
    /// </summary>
    public class MacchinaAggiornamentoScadenzeFormDialog : FormDialog<MacchinaAggiornamentoScadenzeFormViewData>
    {
        /// <summary>
        /// Carries viewData.Request with its update flags and MacchinaId already set, and is raised
        /// only after UpdateScadenze returns true.
        /// </summary>
        public event EventHandler<MacchinaAggiornaScadenzeRequest> SaveSuccess;

        /// <summary>
        /// Used when the radio group has no mapped button checked, and also as the fallback when
        /// drawing: true means calculating from the previous due dates.
        /// </summary>
        private const bool ModalitaCalcoloValueDefault = true;

        protected ImageButton comuneMoreButton;
        private ImageButton dataManutenzioneClearButton;
        private ImageButton nuovaDataScadenzaManutenzioneClearButton;
        private ImageButton nuovaDataScadenzaAnalisiClearButton;
        private ImageButton nuovaDataScadenzaContrattoClearButton;
        private ImageButton nuovaDataScadenzaBollinoClearButton;
        private TextView fieldDataManutenzione;
        private RadioGroup fieldModalitaCalcolo;
        private RadioButton fieldModalitaCalcoloScadenzePrecedenti;
        private RadioButton fieldModalitaCalcoloDataManutenzione;
        private EditText fieldAnniCadenzaManutenzione;
        private TextView fieldDataScadenzaManutenzione;
        private TextView fieldNuovaDataScadenzaManutenzione;
        private EditText fieldAnniCadenzaAnalisi;
        private TextView fieldDataScadenzaAnalisi;
        private TextView fieldNuovaDataScadenzaAnalisi;
        private EditText fieldAnniCadenzaContratto;
        private TextView fieldDataScadenzaContratto;
        private TextView fieldNuovaDataScadenzaContratto;
        private EditText fieldAnniCadenzaBollino;
        private TextView fieldDataScadenzaBollino;
        private TextView fieldNuovaDataScadenzaBollino;

        /// <summary>
        /// The same instance is changed in place by every bind and calculation, so after a bind its
        /// values are whatever the widgets held, not what the constructor received.
        /// </summary>
        protected MacchinaAggiornamentoScadenzeFormViewData viewData;

        /// <summary>
        /// Maps the calculation mode to its radio button: true to the previous-due-dates button,
        /// false to the service-date button. The getter builds a new dictionary on each access.
        /// </summary>
        private static Dictionary<bool, int> ModalitaCalcoloValueToRadioIdMap => new Dictionary<bool, int>()
        {
            { true, Resource.Id.fieldModalitaCalcoloScadenzePrecedenti },
            { false, Resource.Id.fieldModalitaCalcoloDataManutenzione }
        };

        protected override int DialogContentResourceId => Resource.Layout.view_macchine_aggiornamento_scadenze;
        protected override int TitleResourceId => Resource.String.aggiorna_scadenze_macchina;
        protected override int MenuResourceId => Resource.Menu.view_menu_title_left_three_options;
        protected override int ButtonCenterTextResourceId => Resource.String.save;
        protected override int ButtonLeftTextResourceId => Resource.String.calcola;
        /// <summary>
        /// The right button is hidden, so it has no text resource.
        /// </summary>
        protected override int ButtonRightTextResourceId => 0;
        protected override bool ButtonCenterVisible => true;
        protected override bool ButtonLeftVisible => true;
        protected override bool ButtonRightVisible => false;
        protected override int SubmitSuccessMessageResourceId => Resource.String.impianto_scadenza_aggiornata_alert_message;
        protected override int SubmitErrorMessageResourceId => Resource.String.impianto_scadenza_aggiornata_error_alert_message;

        /// <summary>
        /// The left button, labelled with the calcola text, recomputes the dates without saving.
        /// </summary>
        protected override EventHandler ButtonLeftOnClick => (sender, eventArgs) => ActionCalcolaScadenze();

        /// <summary>
        /// The center button saves and goes through the same path as the save menu item.
        /// </summary>
        protected override EventHandler ButtonCenterOnClick => (sender, eventArgs) => ActionSubmit();

        /// <summary>
        /// Starts empty, so no field is mapped to a validation summary view.
        /// </summary>
        protected override Dictionary<string, int> FieldToValidationSummaryIdMap { get; set; } = new();
        public MacchinaAggiornamentoScadenzeFormDialog(
          Activity activity, MacchinaAggiornamentoScadenzeFormViewData viewData) : base(activity)
        {
            // Keeps a reference, not a copy, so the caller's object sees every change the form
            // makes.
            this.viewData = viewData;
        }
        protected virtual void OnSaveSuccess()
        {
            // The request has no MacchinaId or update flags until the Selected handler in
            // ActionSubmit sets them, so raising this anywhere else would send an incomplete
            // request.
            this.SaveSuccess?.Invoke(this, viewData.Request);
        }

        /// <summary>
        /// Hides the keyboard, reads the widgets, and then hands the actual save to the options
        /// dialog's Selected callback, so this method returns before anything is stored.
        /// </summary>
        public override void ActionSubmit(Action<Result<bool>> onCompleted = null) {
            KeyboardHelper.HideKeyboard(Window);

            // Binding first makes the HasValue checks below reflect the new-date fields as they
            // are now, including any the user cleared or picked after the last calculation.
            BindViewToData();

            // Tells the options dialog which of the four new dates currently have a value. The
            // first argument is always false here, and the order is manutenzione, analisi,
            // bollino, contratto.
            var dialog = new MacchinaOpzioniAggiornamentoScadenzeSelectDialog(Context, new MacchinaOpzioniAggiornamentoScadenzeFormViewData(
                false,
                viewData.Request.DataScadenzaManutenzione.HasValue,
                viewData.Request.DataScadenzaAnalisi.HasValue,
                viewData.Request.DataScadenzaBollino.HasValue,
                viewData.Request.DataScadenzaContratto.HasValue));
            dialog.Selected += (s, a) =>
            {
                // A null selection changes nothing and leaves the form open.
                if (a is not null)
                {
                    // The machine id is copied into the request only here, at save time.
                    viewData.Request.MacchinaId = viewData.IdMacchina;
                    viewData.Request.UpdateGruppo = a.UpdateGruppo;
                    viewData.Request.UpdateDataScadenzaAnalisi = a.UpdateScadenzaAnalisi;
                    viewData.Request.UpdateDataScadenzaBollino = a.UpdateScadenzaBollino;
                    viewData.Request.UpdateDataScadenzaContratto = a.UpdateScadenzaContratto;
                    viewData.Request.UpdateDataScadenzaManutenzione = a.UpdateScadenzaManutenzione;

                    // A new LeggiImpianto is created for each save, and UpdateScadenze is called
                    // synchronously inside the selection callback.
                    var impiantoServiceMySql = new LeggiImpianto();
                    var updated = impiantoServiceMySql.UpdateScadenze(viewData.Request);

                    // On false the event is not raised and the dialog stays open, so the user can
                    // try again with the same values.
                    if (updated){
                        OnSaveSuccess();
                        Dismiss();
                    }
                }
            };
            dialog.Show();
        }
        /// <summary>
        /// Reads the widgets, checks the service date, computes the new dates and draws them back.
        /// Edits made in the new-date fields are overwritten by the computed values.
        /// </summary>
        public void ActionCalcolaScadenze() {
            BindViewToData();

            // In service-date mode every new date starts from DataManutenzione. Both a null date
            // and DateTime.MinValue count as unset, so the user gets a popup and nothing is
            // computed. In previous-due-dates mode this check is skipped.
            if (!viewData.ModalitaCalcoloScadenzePrecedenti && (viewData.DataManutenzione ?? default) == default(DateTime)){
                AlertDialogHelper.PopupMessage(Activity, Resource.String.alert_dialog_message__scadenze_calcola_data_manutenzione_not_set, Resource.String.alert_dialog_title__scadenze_calcola, Resource.Drawable.ic_menu_calcola_scadenze_48dp);
                return;
            }

            // Computes into viewData.Request; the redraw that follows copies those values into the
            // new-date fields.
            CalcolaScadenze();
            BindDataToView();
        }

        /// <summary>
        /// Fills all four Request dates from the MacchinaHelper calculations. Each call receives
        /// the start date chosen by mode, the previous due date and the interval in years parsed
        /// from its field.
        /// </summary>
        public void CalcolaScadenze()
        {
            // Missing dates go to the helpers as DateTime.MinValue, never null, so each helper
            // must treat MinValue as "no date".
            // When calculating from the previous due dates, each previous due date is passed in
            // place of the service date, so the new date follows it by the interval.
            DateTime DataPartenza(DateTime? dataUltimaScadenza) => viewData.ModalitaCalcoloScadenzePrecedenti ? dataUltimaScadenza ?? default : viewData.DataManutenzione ?? default;
            // Analisi must be computed first, because the bollino calculation below takes the new
            // analisi date as an input. Moving it after bollino would pass the previous Request
            // value or MinValue instead.
            viewData.Request.DataScadenzaAnalisi = MacchinaHelper.CalcolaNuovaScadenzaAnalisi(
              DataPartenza(viewData.DataScadenzaAnalisi), 
              viewData.DataScadenzaAnalisi ?? default,
              viewData.AnniCadenzaAnalisi);
            // Bollino has one more input than the others: the new analisi date just stored in the
            // Request. For example, in previous-due-dates mode with an empty bollino field, both
            // its start and previous dates reach the helper as MinValue, while the analisi date is
            // the one just computed.
            viewData.Request.DataScadenzaBollino = MacchinaHelper.CalcolaNuovaScadenzaBollino(
              DataPartenza(viewData.DataScadenzaBollino), 
              viewData.Request.DataScadenzaAnalisi ?? default,
              viewData.DataScadenzaBollino ?? default,
              viewData.AnniCadenzaBollino);
            // Manutenzione and contratto follow the same three-argument pattern as analisi and do
            // not depend on any other new date.
            viewData.Request.DataScadenzaManutenzione = MacchinaHelper.CalcolaNuovaScadenzaManutenzione(
              DataPartenza(viewData.DataScadenzaManutenzione), 
              viewData.DataScadenzaManutenzione ?? default,
              viewData.AnniCadenzaManutenzione);
            viewData.Request.DataScadenzaContratto = MacchinaHelper.CalcolaNuovaScadenzaContratto(
              DataPartenza(viewData.DataScadenzaContratto), 
              viewData.DataScadenzaContratto ?? default,
              viewData.AnniCadenzaContratto);
        }

        /// <summary>
        /// Writes viewData into every widget: the mode, the service date, the four intervals and
        /// previous dates, and the four new dates from the Request.
        /// </summary>
        protected override void BindDataToView() 
        {
            base.BindDataToView();

            // If the stored mode has no matching radio id, the default value's button is checked.
            RadioGroupHelper.SetCheckedRadioButton(fieldModalitaCalcolo, viewData.ModalitaCalcoloScadenzePrecedenti, ModalitaCalcoloValueToRadioIdMap, ModalitaCalcoloValueDefault);

            fieldDataManutenzione.Text = FormatHelper.FormatDate(viewData.DataManutenzione);

            fieldAnniCadenzaAnalisi.Text = viewData.AnniCadenzaAnalisi.ToString();
            fieldDataScadenzaAnalisi.Text = FormatHelper.FormatDate(viewData.DataScadenzaAnalisi);
            
            fieldAnniCadenzaManutenzione.Text = viewData.AnniCadenzaManutenzione.ToString();
            fieldDataScadenzaManutenzione.Text = FormatHelper.FormatDate(viewData.DataScadenzaManutenzione);
            
            fieldAnniCadenzaBollino.Text = viewData.AnniCadenzaBollino.ToString();
            // Bollino dates use their own formatter, matching the month-year picker and
            // ParseDataBollinoOrDefault, so what is drawn here can be read back by GetViewData.
            fieldDataScadenzaBollino.Text = MacchinaHelper.FormatDataBollino(viewData.DataScadenzaBollino);
            
            fieldAnniCadenzaContratto.Text = viewData.AnniCadenzaContratto.ToString();
            fieldDataScadenzaContratto.Text = FormatHelper.FormatDate(viewData.DataScadenzaContratto);

            // The new-date fields show the Request values, which GetViewData parses back later, so
            // this text is what gets saved.
            fieldNuovaDataScadenzaAnalisi.Text = FormatHelper.FormatDate(viewData.Request.DataScadenzaAnalisi);
            fieldNuovaDataScadenzaManutenzione.Text = FormatHelper.FormatDate(viewData.Request.DataScadenzaManutenzione);
            fieldNuovaDataScadenzaBollino.Text = MacchinaHelper.FormatDataBollino(viewData.Request.DataScadenzaBollino);
            fieldNuovaDataScadenzaContratto.Text = FormatHelper.FormatDate(viewData.Request.DataScadenzaContratto);
        }

        /// <summary>
        /// Shared by all five clear buttons. Each button's Tag holds the resource id of the field
        /// it clears, stored as a string, which identifies the target field to the helper.
        /// </summary>
        protected void ClearDateButtonOnClick(object sender, EventArgs eventArgs)
        {
            DatePickerHelper.ClearDateButtonOnClick(RootView, (View)sender);
        }
        
        /// <summary>
        /// Parses every widget into v and overwrites all of its input values and all four Request
        /// dates. Called through BindViewToData with the viewData field, so the instance itself is
        /// updated.
        /// </summary>
        protected override void GetViewData(ref MacchinaAggiornamentoScadenzeFormViewData v)
        {
            v.ModalitaCalcoloScadenzePrecedenti = RadioGroupHelper.GetCheckedRadioButtonValue(fieldModalitaCalcolo, ModalitaCalcoloValueToRadioIdMap, ModalitaCalcoloValueDefault);
            // The service date is parsed with the same nullable date parser as the other day-based
            // dates.
            v.DataManutenzione = ParseHelper.ParseNullableDateOrDefault(fieldDataManutenzione.Text);

            v.AnniCadenzaAnalisi = Parser.ParseInt32(fieldAnniCadenzaAnalisi.Text);
            v.DataScadenzaAnalisi = ParseHelper.ParseNullableDateOrDefault(fieldDataScadenzaAnalisi.Text);
            
            v.AnniCadenzaManutenzione = Parser.ParseInt32(fieldAnniCadenzaManutenzione.Text);
            v.DataScadenzaManutenzione = ParseHelper.ParseNullableDateOrDefault(fieldDataScadenzaManutenzione.Text);
            
            v.AnniCadenzaBollino = Parser.ParseInt32(fieldAnniCadenzaBollino.Text);
            // The bollino field is formatted differently, so it is parsed with its own
            // MacchinaHelper parser rather than ParseNullableDateOrDefault.
            v.DataScadenzaBollino =  MacchinaHelper.ParseDataBollinoOrDefault(fieldDataScadenzaBollino.Text);
            // This flag is reset to false on every read, whatever it held before.
            v.DataBollinoConGiorno = false;
            
            v.AnniCadenzaContratto = Parser.ParseInt32(fieldAnniCadenzaContratto.Text);
            v.DataScadenzaContratto = ParseHelper.ParseNullableDateOrDefault(fieldDataScadenzaContratto.Text);

            // The new dates are read back from the text, so a date picked or cleared by hand after
            // a calculation replaces the computed value before saving.
            v.Request.DataScadenzaAnalisi = ParseHelper.ParseNullableDateOrDefault(fieldNuovaDataScadenzaAnalisi.Text);
            v.Request.DataScadenzaManutenzione = ParseHelper.ParseNullableDateOrDefault(fieldNuovaDataScadenzaManutenzione.Text);
            v.Request.DataScadenzaBollino =  MacchinaHelper.ParseDataBollinoOrDefault(fieldNuovaDataScadenzaBollino.Text);
            v.Request.DataScadenzaContratto = ParseHelper.ParseNullableDateOrDefault(fieldNuovaDataScadenzaContratto.Text);
        }

        /// <summary>
        /// Calls the base setup first and then finds the widgets. Only the service date and the
        /// four new dates get clear buttons and pickers; the previous due dates and the intervals
        /// are not wired here.
        /// </summary>
        protected override void InitializeView() 
        {
            base.InitializeView();

            dataManutenzioneClearButton = FindViewById<ImageButton>(Resource.Id.dataManutenzioneClearButton);
            // The target field's id is stored in Tag as a string, so one shared click handler can
            // serve every clear button.
            dataManutenzioneClearButton.Tag = Resource.Id.fieldDataManutenzione.ToString();
            
            nuovaDataScadenzaManutenzioneClearButton = FindViewById<ImageButton>(Resource.Id.nuovaDataScadenzaManutenzioneClearButton);
            nuovaDataScadenzaManutenzioneClearButton.Tag = Resource.Id.fieldNuovaDataScadenzaManutenzione.ToString();
            
            nuovaDataScadenzaAnalisiClearButton = FindViewById<ImageButton>(Resource.Id.nuovaDataScadenzaAnalisiClearButton);
            nuovaDataScadenzaAnalisiClearButton.Tag = Resource.Id.fieldNuovaDataScadenzaAnalisi.ToString();
            
            nuovaDataScadenzaContrattoClearButton = FindViewById<ImageButton>(Resource.Id.nuovaDataScadenzaContrattoClearButton);
            nuovaDataScadenzaContrattoClearButton.Tag = Resource.Id.fieldNuovaDataScadenzaContratto.ToString();
            
            nuovaDataScadenzaBollinoClearButton = FindViewById<ImageButton>(Resource.Id.nuovaDataScadenzaBollinoClearButton);
            nuovaDataScadenzaBollinoClearButton.Tag = Resource.Id.fieldNuovaDataScadenzaBollino.ToString();
            
            // All five clear buttons share ClearDateButtonOnClick and differ only by their Tag.
            dataManutenzioneClearButton.Click += ClearDateButtonOnClick;
            nuovaDataScadenzaManutenzioneClearButton.Click += ClearDateButtonOnClick;
            nuovaDataScadenzaAnalisiClearButton.Click += ClearDateButtonOnClick;
            nuovaDataScadenzaContrattoClearButton.Click += ClearDateButtonOnClick;
            nuovaDataScadenzaBollinoClearButton.Click += ClearDateButtonOnClick;

            fieldDataManutenzione = FindViewById<TextView>(Resource.Id.fieldDataManutenzione);
            fieldModalitaCalcolo = FindViewById<RadioGroup>(Resource.Id.fieldModalitaCalcolo);
            fieldModalitaCalcoloScadenzePrecedenti = FindViewById<RadioButton>(Resource.Id.fieldModalitaCalcoloScadenzePrecedenti);
            fieldModalitaCalcoloDataManutenzione = FindViewById<RadioButton>(Resource.Id.fieldModalitaCalcoloDataManutenzione);
            fieldAnniCadenzaManutenzione = FindViewById<EditText>(Resource.Id.fieldAnniCadenzaManutenzione);
            fieldDataScadenzaManutenzione = FindViewById<TextView>(Resource.Id.fieldDataScadenzaManutenzione);
            fieldNuovaDataScadenzaManutenzione = FindViewById<TextView>(Resource.Id.fieldNuovaDataScadenzaManutenzione);
            fieldAnniCadenzaAnalisi = FindViewById<EditText>(Resource.Id.fieldAnniCadenzaAnalisi);
            fieldDataScadenzaAnalisi = FindViewById<TextView>(Resource.Id.fieldDataScadenzaAnalisi);
            fieldNuovaDataScadenzaAnalisi = FindViewById<TextView>(Resource.Id.fieldNuovaDataScadenzaAnalisi);
            fieldAnniCadenzaContratto = FindViewById<EditText>(Resource.Id.fieldAnniCadenzaContratto);
            fieldDataScadenzaContratto = FindViewById<TextView>(Resource.Id.fieldDataScadenzaContratto);
            fieldNuovaDataScadenzaContratto = FindViewById<TextView>(Resource.Id.fieldNuovaDataScadenzaContratto);
            fieldAnniCadenzaBollino = FindViewById<EditText>(Resource.Id.fieldAnniCadenzaBollino);
            fieldDataScadenzaBollino = FindViewById<TextView>(Resource.Id.fieldDataScadenzaBollino);
            fieldNuovaDataScadenzaBollino = FindViewById<TextView>(Resource.Id.fieldNuovaDataScadenzaBollino);
             
            // Touch, not Click, opens the pickers. The handler filters on the Up action so that
            // one tap opens one picker.
            fieldDataManutenzione.Touch += FieldDatePickerOnTouch;
            fieldNuovaDataScadenzaManutenzione.Touch += FieldDatePickerOnTouch;
            fieldNuovaDataScadenzaAnalisi.Touch += FieldDatePickerOnTouch;
            fieldNuovaDataScadenzaContratto.Touch += FieldDatePickerOnTouch;
            fieldNuovaDataScadenzaBollino.Touch += FieldDatePickerOnTouch;
        }

        /// <summary>
        /// Opens the matching picker when the finger is lifted from one of the five date fields.
        /// Touches on any other id, or events that are not Up, do nothing.
        /// </summary>
        protected void FieldDatePickerOnTouch(object sender, View.TouchEventArgs eventArgs)
        {
            if (eventArgs != null)
            {
                if (eventArgs.Event?.Action == MotionEventActions.Up)
                {
                    // The cast holds because this handler is attached only to the TextView fields
                    // in InitializeView.
                    var textView = (TextView)sender;
                    switch (textView.Id)
                    {
                        case Resource.Id.fieldDataManutenzione:
                            // The picker starts from the value stored in viewData, or today when
                            // it is null. viewData changes only on a bind or calculation, not when
                            // the field text changes.
                            DatePickerHelper.DateFieldOnClick(Context, textView, viewData.DataManutenzione ?? DateTime.Today, Context.GetString(Resource.String.data_inserimento_manutenzione));
                            break;
                        case Resource.Id.fieldNuovaDataScadenzaManutenzione:
                            DatePickerHelper.DateFieldOnClick(Context, textView, viewData.Request.DataScadenzaManutenzione ?? DateTime.Today, Context.GetString(Resource.String.nuova_data_scadenza_manutenzione_macchina));
                            break;
                        case Resource.Id.fieldNuovaDataScadenzaAnalisi:
                            DatePickerHelper.DateFieldOnClick(Context, textView, viewData.Request.DataScadenzaAnalisi ?? DateTime.Today, Context.GetString(Resource.String.nuova_data_scadenza_analisi_macchina));
                            break;
                        case Resource.Id.fieldNuovaDataScadenzaBollino:
                            // Bollino uses a month-year picker, unlike the other four dates, in
                            // keeping with its own formatter and parser.
                            DatePickerHelper.MonthYearFieldOnClick(Context, textView, viewData.Request.DataScadenzaBollino ?? DateTime.Today, Context.GetString(Resource.String.nuova_data_scadenza_bollino_macchina));
                            break;
                        case Resource.Id.fieldNuovaDataScadenzaContratto:
                            DatePickerHelper.DateFieldOnClick(Context, textView, viewData.Request.DataScadenzaContratto ?? DateTime.Today, Context.GetString(Resource.String.nuova_data_scadenza_contratto_macchina));
                            break;
                    }
                }
            }
        }
        
        /// <summary>
        /// The title menu offers close, reload, save and calculate. Save and calculate run the same
        /// actions as the buttons, and a null item or an unknown id does nothing.
        /// </summary>
        protected override void ButtonTitleRightMenuItemOnClick(object sender, AndroidX.AppCompat.Widget.PopupMenu.MenuItemClickEventArgs eventArgs)
        {
            switch (eventArgs?.Item?.ItemId)
            {
                case Resource.Id.menu_item_close:
                    ActionClose();
                    break;
                case Resource.Id.menu_item_reload:
                    ActionReload();
                    break;
                case Resource.Id.menu_item_save:
                    ActionSubmit();
                    break;
                case Resource.Id.menu_item_calcola_scadenze:
                    ActionCalcolaScadenze();
                    break;
            }
        }
        /// <summary>
        /// Passes the field by ref, so GetViewData updates the dialog's own viewData instance.
        /// </summary>
        protected override void BindViewToData() 
        {
            GetViewData(ref viewData);
        }

        /// <summary>
        /// Nothing is fetched here: the data comes in through the constructor, and completion is
        /// reported as true at once.
        /// </summary>
        protected override void LoadViewData(Action<Result<bool>> onCompleted = null)
        {
            onCompleted?.Invoke(true);
        }
    }
}
