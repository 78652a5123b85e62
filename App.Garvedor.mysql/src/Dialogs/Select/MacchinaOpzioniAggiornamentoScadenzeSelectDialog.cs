/*
 * Edits a set of update options: a choice between two radio buttons, stored as the bool
 * UpdateGruppo, and four checkboxes for which deadlines to update. The constructor keeps the
 * options it is given, or builds defaults, in ViewData. OnCreate copies ViewData into the
 * controls, and the save button reads the controls back into ViewData before raising Selected and
 * closing. Cancel and the title close button dismiss without raising Selected, so callers only
 * hear about saved choices. The control fields are assigned in InitializeView and must be set
 * before either binding method runs.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using App.Garvedor.mysql.Dialogs;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.ViewModels.Forms.Models;
using System;
using System.Collections.Generic;

namespace App.Garvedor.mysql.Dialogs.Select
{
    public class MacchinaOpzioniAggiornamentoScadenzeSelectDialog : BaseDialog
    {
		/// <summary>
		/// Fallback value passed to RadioGroupHelper in both directions; in the map below, true
		/// pairs with the InteroImpianto radio id.
		/// </summary>
		private const bool ModalitaAggiornamentoValueDefault = true;

		/// <summary>
		/// Builds a new two-entry map on every read: false pairs with the MacchinaSingola radio id
		/// and true with the InteroImpianto radio id. The same map is used to check a radio from
		/// the value and to read the value back.
		/// </summary>
		private static Dictionary<bool, int> ModalitaAggiornamentoValueToRadioIdMap {
			get
			{
				Dictionary<bool, int> ModalitaAggiornamentoValueToRadioIdMap = new Dictionary<bool, int>();
				ModalitaAggiornamentoValueToRadioIdMap.Add(false, Resource.Id.radioButtonModalitaAggiornamentoMacchinaSingola);
				ModalitaAggiornamentoValueToRadioIdMap.Add(true, Resource.Id.radioButtonModalitaAggiornamentoInteroImpianto);
				return ModalitaAggiornamentoValueToRadioIdMap;
			}
		}

		public event EventHandler<MacchinaOpzioniAggiornamentoScadenzeFormViewData> Selected;
		
		protected override int DialogContentResourceId => Resource.Layout.dialog_mc_aggiornamento_scadenze_fields;
		protected override int TitleResourceId => Resource.String.MacchinaOpzioniAggiornamentoScadenzeSelectDialog_Title;
		protected override int ButtonCenterTextResourceId => Resource.String.button_save;
		protected override int ButtonLeftTextResourceId => Resource.String.button_cancel;
		/// <summary>
		/// The right button is hidden, so it has no text resource.
		/// </summary>
		protected override int ButtonRightTextResourceId => 0;
		protected override bool ButtonCenterVisible => true;
		protected override bool ButtonLeftVisible => true;
		protected override bool ButtonRightVisible => false;
        /// <summary>
        /// Holds the options from construction until save, when it is replaced with the values read
        /// from the controls.
        /// </summary>
        private MacchinaOpzioniAggiornamentoScadenzeFormViewData ViewData { get; set; }

		//Gruppi
		private RadioGroup fieldModalitaAggiornamento;
		private RadioButton fieldModalitaAggiornamentoMacchinaSingola;
		private RadioButton fieldModalitaAggiornamentoInteroImpianto;
		private CheckBox fieldAggiornaScadenzaManutenzione;
		private CheckBox fieldAggiornaScadenzaAnalisi;
		private CheckBox fieldAggiornaScadenzaBollino;
		private CheckBox fieldAggiornaScadenzaContratto;

		/// <summary>
		/// Controls are read into ViewData first, so Selected subscribers receive the user's
		/// current choices rather than the ones passed in.
		/// </summary>
		protected override System.EventHandler ButtonCenterOnClick => (sender, eventArgs) =>
		{
			BindViewToData();
			Selected?.Invoke(this, ViewData);
			Dismiss();
		};
		protected override System.EventHandler ButtonLeftOnClick => (sender, eventArgs) =>
		{
			Dismiss();
		};
		protected override System.EventHandler ButtonTitleRightOnClick => (sender, eventArgs) =>
		{
			Dismiss();
		};

		public MacchinaOpzioniAggiornamentoScadenzeSelectDialog(Context context, MacchinaOpzioniAggiornamentoScadenzeFormViewData? opzioni =null) : base(context)
        {
            // Without options, a new object is built from fixed constructor arguments, so ViewData
            // is never null when it is bound.
            this.ViewData = opzioni != null ? opzioni : new MacchinaOpzioniAggiornamentoScadenzeFormViewData(false, true,true, true, true);
        }

		protected virtual void BindDataToView()
		{
            // Checks the radio that the map pairs with UpdateGruppo, and passes the default for
            // the helper to fall back on.
            RadioGroupHelper.SetCheckedRadioButton(
            				fieldModalitaAggiornamento,
            				this.ViewData.UpdateGruppo,
                                    ModalitaAggiornamentoValueToRadioIdMap, ModalitaAggiornamentoValueDefault);
			fieldAggiornaScadenzaManutenzione.Checked = this.ViewData.UpdateScadenzaManutenzione;
			fieldAggiornaScadenzaAnalisi.Checked = this.ViewData.UpdateScadenzaAnalisi;
			fieldAggiornaScadenzaBollino.Checked = this.ViewData.UpdateScadenzaBollino;
			fieldAggiornaScadenzaContratto.Checked = this.ViewData.UpdateScadenzaContratto;
		}

		protected void BindViewToData()
		{
			MacchinaOpzioniAggiornamentoScadenzeFormViewData viewData = ViewData;
			// GetViewData fills the local through ref, and the result is written back to ViewData.
			GetViewData(ref viewData);
			ViewData = viewData;
		}

		protected override void InitializeView()
		{
			base.InitializeView();

			fieldModalitaAggiornamento = FindViewById<RadioGroup>(Resource.Id.radioGroupModalitaAggiornamento);
			fieldModalitaAggiornamentoMacchinaSingola = FindViewById<RadioButton>(Resource.Id.radioButtonModalitaAggiornamentoMacchinaSingola);
			fieldModalitaAggiornamentoInteroImpianto = FindViewById<RadioButton>(Resource.Id.radioButtonModalitaAggiornamentoInteroImpianto);
			fieldAggiornaScadenzaManutenzione = FindViewById<CheckBox>(Resource.Id.checkBoxAggiornaScadenzaManutenzione);
			fieldAggiornaScadenzaAnalisi = FindViewById<CheckBox>(Resource.Id.checkBoxAggiornaScadenzaAnalisi);
			fieldAggiornaScadenzaBollino = FindViewById<CheckBox>(Resource.Id.checkBoxAggiornaScadenzaBollino);
			fieldAggiornaScadenzaContratto = FindViewById<CheckBox>(Resource.Id.checkBoxAggiornaScadenzaContratto);
		}

		protected void GetViewData(ref MacchinaOpzioniAggiornamentoScadenzeFormViewData viewData)
		{
            // Reverse lookup: the checked radio's id is mapped back to its bool, with the default
            // as fallback.
            viewData.UpdateGruppo = RadioGroupHelper.GetCheckedRadioButtonValue(
								fieldModalitaAggiornamento,
								ModalitaAggiornamentoValueToRadioIdMap, 
                                ModalitaAggiornamentoValueDefault);
			viewData.UpdateScadenzaManutenzione = fieldAggiornaScadenzaManutenzione.Checked;
			viewData.UpdateScadenzaAnalisi = fieldAggiornaScadenzaAnalisi.Checked;
			viewData.UpdateScadenzaBollino = fieldAggiornaScadenzaBollino.Checked;
			viewData.UpdateScadenzaContratto = fieldAggiornaScadenzaContratto.Checked;
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// Fills the controls from ViewData each time the dialog is created, which is the
			// constructor value or the last saved one.
			BindDataToView();
		}
	}
}
