/*
 * Asks for report print parameters: an optional choice among ModelloStampaOptions in a spinner,
 * then a PDF button for each of two page sizes. The spinner's selection handler keeps
 * SelectedOption current. Each button raises Selected with that option, the PDF format and its
 * page size, then dismisses the dialog. With no options, the spinner and its label are hidden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Helpers;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.GarveDor.Domain.Reports;
using AlveRen.GarveDor.Services.Dtos;

namespace App.Garvedor.mysql.Dialogs.Select
{
	public class ReportParamsSelectDialog : AndroidX.AppCompat.App.AlertDialog
	{
		public Activity Activity { get; private set; }
		
		/// <summary>
		/// Key and display text of the chosen option, refreshed on each spinner selection; before
		/// the first selection it is the default pair with null key and value.
		/// </summary>
		public KeyValuePair<string, string> SelectedOption { get; private set; }

		public Dictionary<string, string> ModelloStampaOptions { get; private set; } = new Dictionary<string, string>();

		private Spinner fieldModelloStampa;
		private TextView labelModelloStampa;

		/// <summary>
		/// Key to preselect; an empty string when the caller gives none.
		/// </summary>
		public string SelectedDefault = "";

		public ReportParamsSelectDialog(Activity activity, Dictionary<string, string> modelloStampaOptions = null, string selected = null) : base(activity)
		{
			Activity = activity;
			// Null arguments are replaced so later code can count and index without null checks.
			ModelloStampaOptions = modelloStampaOptions ?? new Dictionary<string, string>();
			SelectedDefault = selected ?? "";
		}
		
		/// <summary>
		/// Carries the chosen option together with the render format and page size fixed by the
		/// button that was pressed.
		/// </summary>
		public class ReportParamsSelectedEventArgs : EventArgs
		{
			public ReportParamsSelectedEventArgs(KeyValuePair<string, string> modelloStampa, String format, string pageSize)
			{
				this.ModelloStampa = modelloStampa;
				this.Format = format;
				this.PageSize = pageSize;
			}
			
			public KeyValuePair<string, string> ModelloStampa { get; }
			
			public string Format { get; }

			public string PageSize { get; }
		}

		public event EventHandler<ReportParamsSelectedEventArgs> Selected;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			
			// Build view
			this.SetContentView(Resource.Layout.modal_report_params_select);
			
			this.fieldModelloStampa = this.FindViewById<Spinner>(Resource.Id.modal_report_params_select_field_modello_stampa);
			this.labelModelloStampa = this.FindViewById<TextView>(Resource.Id.modal_report_params_select_label_modello_stampa);

			this.fieldModelloStampa.ItemSelected += FieldModelloStampaItemSelected;

			// Set adapter Modello Stampa
			SpinnerKvpAdapterHelper.SetAdapter(fieldModelloStampa, ModelloStampaOptions.ToList(), new KeyValuePair<string, string>("", this.Context.GetString(Resource.String.modal_report_params_select_select_default_text)), selectedIndex: -1);

			// Set selected index Modello Stampa
			SpinnerKvpAdapterHelper.SetSelectedByIndex(fieldModelloStampa, this.GetFieldValueOptionIndexByValue(SelectedDefault, -1));

			// Initial label/field visibility for modello stampa
			if ((ModelloStampaOptions?.Count ?? 0) == 0)
			{
				this.labelModelloStampa.Visibility = Android.Views.ViewStates.Gone;
				this.fieldModelloStampa.Visibility = Android.Views.ViewStates.Gone;
			}

			var buttonPdf80 = this.FindViewById<Button>(Resource.Id.modal_report_params_select_button_pdf_a4);
			// Raises Selected with the current option, PDF and the Strip80mm page size, then
			// closes.
			buttonPdf80.Click += (s, a) =>
			{
			    this.Selected?.Invoke(this, new ReportParamsSelectedEventArgs(this.SelectedOption, ReportRenderFormat.PDF, ReportPageSize.Strip80mm));
			    this.Dismiss();
			};

			var buttonPdfA4 = this.FindViewById<Button>(Resource.Id.modal_report_params_select_button_pdf);
			// Same as above, with the A4 page size.
			buttonPdfA4.Click += (s, a) =>
			{
			    this.Selected?.Invoke(this, new ReportParamsSelectedEventArgs(this.SelectedOption, ReportRenderFormat.PDF, ReportPageSize.A4));
			    this.Dismiss();
			};
		}
		
		public virtual int GetFieldValueOptionIndexByValue(string value, int defaultIndex = -1)
		{
			// With options present, IndexOf returns the key's position or -1 when the key is
			// missing, so defaultIndex applies only when there are no options. Example: keys A, B,
			// C and value B give 1.
			if ((ModelloStampaOptions?.Count ?? 0) > 0)
			{
				return ModelloStampaOptions.Keys.ToList().IndexOf(value);
			}
			
			return defaultIndex;
		}
		
		// Evento: la selezione di un valore nell'opzione del modello di stampa aggiorna l'opzione selezionata
		private void FieldModelloStampaItemSelected(object sender, AdapterView.ItemSelectedEventArgs eventArgs)
		{
		    // The choice is read back from the adapter rather than from the event position; a null
		    // sender, adapter or result gives the default pair instead of an exception.
		    var spinner = (Spinner) sender;

		    this.SelectedOption = ((App.Garvedor.mysql.Adapters.KeyValuePairSpinnerAdapter<string, string>) spinner?.Adapter)?.GetSelectedDataItem() ?? default;
		}

	}
}
