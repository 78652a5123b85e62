/*
 * Handles the options menu, the floating action button menu and report export for a control-report
 * form whose model is held in data, with dataOriginal as the baseline for change detection. Menu
 * items and FAB clicks call the same action methods. The FAB toggles three stacked button layouts:
 * isFabMenuOpen records the state, and the end of the hide animation collapses them. Saving a
 * report runs a chain of callbacks: choose template, format and page size, fetch the data set,
 * generate the content, save the file, then call an optional onCompleted callback. The share, open
 * and email actions each supply their own onCompleted callback.
 */
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Models.Validation;
using FluentValidation;
using AlveRen.Domain.SeedWork.Enumerations;
using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.Parsing;
using LanguageExt;
using LanguageExt.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using App.Garvedor.mysql.Dialogs.Select;
using RapportoControlloTipoValues = AlveRen.GarveDor.Domain.Aggregates.RapportiControllo.RapportoControlloTipoValues;
using RcmApparecchioGasModelloStampaValues = AlveRen.GarveDor.Domain.Aggregates.RapportiControllo.RcmApparecchioGasModelloStampaValues;

namespace App.Garvedor.mysql.Activities.Forms
{
  public abstract partial class RctFormActivity :
    EntityFormActivity<RapportoControllo>,
    Animator.IAnimatorListener
  {
    /// <summary>
    /// A null item gives a null ItemId, which matches no case and falls through to the base
    /// implementation. Every handled id returns true to mark the event as consumed.
    /// </summary>
    public override bool OnOptionsItemSelected(IMenuItem item)
    {
      switch (item?.ItemId)
      {
        case Resource.Id.action_sync:
          ActionSincronizza();
          return true;
        case Resource.Id.action_aggiorna_scadenze:
          ActionAggiornaScadenze();
          return true;
        case Resource.Id.action_includi_controlli:
          ActionIncludiControlli();
          return true;
        case Resource.Id.action_escludi_controlli:
          ActionEscludiControlli();
          return true;
        case Resource.Id.action_save_report_open:
          ActionSaveReportAndOpen();
          return true;
        case Resource.Id.action_save_report_share:
          ActionSaveReportAndShare();
          return true;
        case Resource.Id.action_save_report_email:
          ActionSaveReportAndSendByEmail();
          return true;
        case Resource.Id.action_save_report:
          ActionSaveReport();
          return true;
        default:
          return base.OnOptionsItemSelected(item);
      }
    }

    protected void OraInizioControlloOnTimeSet(object sender, TimePickerDialog.TimeSetEventArgs eventArgs)
    {
      // Seconds are fixed at zero and the custom TimeSpan format pads both parts to two digits, so
      // 9 h 5 min becomes "09:05".
      fieldOraInizio.Text = new TimeSpan(eventArgs.HourOfDay, eventArgs.Minute, 0)
        .ToString(@"hh\:mm");
    }

    protected void OraFineControlloOnTimeSet(object sender, TimePickerDialog.TimeSetEventArgs eventArgs)
    {
      fieldOraFine.Text = new TimeSpan(eventArgs.HourOfDay, eventArgs.Minute, 0)
        .ToString(@"hh\:mm");
    }

    protected virtual void SetActiveTabPanel(int position)
    {
      TabLayoutHelper.SetActiveTabPanel(position, TabPanels, TabContainerScrollView);
    }

    protected override bool IsTransient()
    {
      // The record counts as transient when data is null or its Id is 0. Report export relies on
      // this because the data set is fetched by Id.
      return (data?.Id ?? 0) == 0;
    }

    protected override void BindViewToData()
    {
      // Copies the current view values into data through the ref parameter.
      GetViewData(ref data);
    }

    protected override void BindDataToViewValidationSummaries()
    {
    }

    protected override Android.Content.Intent GetActivityResultData()
    {
      return null;
    }

    private void FieldClienteOnClick(object sender, EventArgs e)
    {
    }

    protected void ClienteMoreButtonOnClick(object sender, EventArgs eventArgs)
    {
    }

    private void FieldInstallatoreOnClick(object sender, EventArgs e)
    {
    }

    protected void InstallatoreMoreButtonOnClick(object sender, EventArgs eventArgs)
    {
    }

    private void FieldMarcaOnClick(object sender, EventArgs e)
    {
    }

    protected void MarcaMoreButtonOnClick(object sender, EventArgs eventArgs)
    {
    }

    private void FabMenuShow()
    {
      isFabMenuOpen = true;
      // The step is one FAB height plus 15, negated so the buttons rise. With a 56 px FAB it is
      // -71, so the layouts stop at -213, -142 and -71, stacked above the FAB.
      float translationDistance = (submitFab.Height + 15) * -1;

      // The layouts are made visible before the animation starts so they can be seen while sliding
      // out.
      saveFabLayout.Visibility = ViewStates.Visible;
      syncFabLayout.Visibility = ViewStates.Visible;
      aggiornaScadenzeFabLayout.Visibility = ViewStates.Visible;
      saveFabLayout.Animate().TranslationY(translationDistance * 3);
      syncFabLayout.Animate().TranslationY(translationDistance * 2);
      aggiornaScadenzeFabLayout.Animate().TranslationY(translationDistance);
      submitFab.Animate().RotationBy(360);
    }

    private void FabMenuHide()
    {
      isFabMenuOpen = false;

      saveFabLayout.Animate().TranslationY(0);
      syncFabLayout.Animate().TranslationY(0);
      // Only this animation gets the listener, so OnAnimationEnd fires once per hide, when this
      // layout comes back to rest.
      aggiornaScadenzeFabLayout.Animate().TranslationY(0).SetListener(this);
      submitFab.Animate().RotationBy(-360);
    }

    protected virtual void AggiornaScadenzeFabOnClick(object sender, EventArgs eventArgs)
    {
      ActionAggiornaScadenze();
    }

    protected virtual void SyncFabOnClick(object sender, EventArgs eventArgs)
    {
      ActionSincronizza();
    }

    protected void SubmitFabOnClick(object sender, EventArgs eventArgs)
    {
      if (isFabMenuOpen == false)
        FabMenuShow();
      else
        FabMenuHide();
    }

    public void OnAnimationCancel(Animator animation)
    {
    }

    public void OnAnimationEnd(Animator animation)
    {
      // The flag is checked again because the menu may have been reopened before the hide
      // animation ended. In that case the layouts must stay visible.
      if (isFabMenuOpen == false)
      {
        saveFabLayout.Visibility = ViewStates.Gone;
        syncFabLayout.Visibility = ViewStates.Gone;
        aggiornaScadenzeFabLayout.Visibility = ViewStates.Gone;
      }
    }

    public void OnAnimationRepeat(Animator animation)
    {
    }

    public void OnAnimationStart(Animator animation)
    {
    }

    protected override bool HasPendingChanges()
    {
      // Refreshes data from the view first so the comparison with dataOriginal includes unsaved
      // edits. Note that calling this also overwrites data.
      BindViewToData();

      return ModelHelper.AreDifferent(data, dataOriginal);
    }

    public ValidationResultCollection Validate()
    {
      // With no validator configured, an empty collection is returned, so no errors, warnings or
      // infos are reported.
      if (Validator == null)
        return new ValidationResultCollection();

      FluentValidation.Results.ValidationResult fluentValidationResults = Validator.Validate(data);
      // The single FluentValidation result is split into three dictionaries by severity, each
      // keyed by string.
      Dictionary<string, IEnumerable<string>> errorsDictionary = FluentValidationHelper.GetValidationErrors(fluentValidationResults);
      Dictionary<string, IEnumerable<string>> warningsDictionary = FluentValidationHelper.GetValidationWarnings(fluentValidationResults);
      Dictionary<string, IEnumerable<string>> infosDictionary = FluentValidationHelper.GetValidationInfos(fluentValidationResults);

      var validationResult = new ValidationResultCollection(errorsDictionary, warningsDictionary, infosDictionary);

      return validationResult;
    }

    public string GetEmail()
    {
      int idCliente = Parser.ParseInt32(data.IdCliente);
      // An id of 0 returns an empty string without a client lookup. A missing client also gives an
      // empty string.
      if (idCliente == 0)
        return "";

      Rubrica cliente = new LeggiCliente().GetById(idCliente);
      
      return cliente != null ? cliente.Email : "";
    }

    public virtual void ActionSaveReport(Action<bool, string> onCompleted = null)
    {
      // An unsaved record cannot be exported. This return, and the two below it, exit without
      // calling onCompleted, so chained actions never run.
      if (IsTransient())
      {
        AlertDialogHelper.PopupMessage(this, Resource.String.action_save_report_filesaved, Resource.String.ControlRapportoPerApparecchioGas_CannotBeSavedMessageFormat);
        return;
      }

      if (!ActivityHelper.CanWriteExternalStorage(this))
        return;

      // The report type is derived from the maintenance type and the thermal group via
      // RapportoControllo.GetTipo.
      byte tipoManutenzione = Parser.ParseByte(data.TipoManutenzione);
      int gruppoTermico = Parser.ParseByte(data.GruppoTermico);
      string tipoRapporto = RapportoControllo.GetTipo(tipoManutenzione, gruppoTermico);

      ICollection<object> tipoRapportoOptionsValidi = ValueDisplayOptionsHelper.EnumerationClassToDictionary<RapportoControlloTipoValues, string>().Keys;

      // If the derived type is not one of the RapportoControlloTipoValues keys, a missing-fields
      // message is shown and the export stops.
      if (!tipoRapportoOptionsValidi.Contains(tipoRapporto))
      {
        AlertDialogHelper.PopupMessage(this, Resource.String.missing_required_fields, Resource.String.ControlRapportoPerApparecchioGas_ReportCannotBeGeneratedMessage);
        return;
      }

      Dictionary<string, string> modelloStampaRapportoOptions = RapportoControlloHelper.GetModelloStampaRctOptions(tipoRapporto);
      string modelloStampaRapportoDefault = RapportoControlloHelper.GetModelloStampaRctDefault(tipoRapporto);

      // For the Rct1 type only, the options are extended with the gas-appliance print templates.
      if (tipoRapporto == RapportoControlloTipoValues.Rct1.Value)
      {
        Dictionary<string, string> modelliStampaToReplace = ValueDisplayOptionsHelper.EnumerationClassToDictionary<RcmApparecchioGasModelloStampaValues, string>()
          .ToDictionary(x => x.Key.ToString(),
            x => x.Value);

        foreach (KeyValuePair<string, string> modelloStampaToReplace in modelliStampaToReplace)
        {
          // TryAdd leaves an existing entry in place when a key already exists, so the type's own
          // templates win on duplicates.
          modelloStampaRapportoOptions.TryAdd(modelloStampaToReplace.Key, modelloStampaToReplace.Value);
        }
      }

      var reportParamsSelectDialog = new ReportParamsSelectDialog(this,
        modelloStampaRapportoOptions,
        modelloStampaRapportoDefault);
      // The handler captures tipoRapporto and onCompleted. The file path is built from the format
      // and page size picked in the dialog, so it is only known once a selection is made.
      reportParamsSelectDialog.Selected += ((s, a) =>
      {
        GetReportDataSet(data.Id,
          dataSetResult =>
          {
            OnGetReportDataSetCompleted(dataSetResult, 
              GetReportFilePath(a.Format, a.PageSize), 
              tipoRapporto, 
              a.ModelloStampa.Key, 
              a.Format, 
              a.PageSize, 
              onCompleted);
          });
      });
      // Show returns immediately, and everything after the selection happens in callbacks.
      reportParamsSelectDialog.Show();
    }

    protected void OnGetReportDataSetCompleted(Result<RapportoControlloReportDataSet> dataSetResult, 
      string filePath, 
      string tipoRapporto, 
      string modello, 
      string format, 
      string pageSize,
      Action<bool, string> onCompleted = null)
    {
      // Match is used only for its side effects, and the returned 0 is discarded. On failure an
      // error snackbar is shown and onCompleted receives false, so chained share, open or email
      // steps are skipped.
      _ = dataSetResult.Match(dataSet =>
      {
        GenerateRctReport(dataSet, 
          tipoRapporto, 
          modello,
          format, 
          pageSize, 
          fileContentResult =>
        {
          OnGenerateRctReportCompleted(fileContentResult, filePath, onCompleted);
        });
        return 0;
      },
      error =>
      {
        SnackbarHelper.ShowError(RootView, GetString(Resource.String.generic_error_getting_data), 0);
        onCompleted?.Invoke(false, filePath);
        return 0;
      });
    }

    protected void OnGenerateRctReportCompleted(Result<byte[]> fileContentResult, 
      string filePath, 
      Action<bool, string> onCompleted = null)
    {
      _ = fileContentResult.Match(fileContent =>
      {
        // The byte content is written to filePath through the helper, which then reports the save
        // outcome and the path it used.
        ActivityHelper.LockUiAndSaveFile(this, filePath, fileContent, 
          (fileSaveResult, path) =>
        {
          OnSaveReportFileCompleted(fileSaveResult, path, onCompleted);
        });
        return 0;
      },
      error =>
      {
        SnackbarHelper.ShowError(RootView, GetString(Resource.String.error_generating_report), 0);
        onCompleted?.Invoke(false, filePath);
        return 0;
      });
    }

    protected void OnSaveReportFileCompleted(bool fileSaveResult, 
      string filePath, 
      Action<bool, string> onCompleted = null)
    {
      if (fileSaveResult)
        SnackbarHelper.ShowSuccess(RootView, string.Format(GetString(Resource.String.file_saved_suceessfully), filePath), 0);
      else
        SnackbarHelper.ShowError(RootView, GetString(Resource.String.file_save_failed), 0);

      // The callback runs on both success and failure, passing the save outcome and the path.
      onCompleted?.Invoke(fileSaveResult, filePath);
    }

    public void ActionSaveReportAndShare()
    {
      // The file is shared only if the save reported success.
      ActionSaveReport((result, filePath) =>
      {
        if (result)
        {
          ApplicationHelper.ShareFile(filePath, GetString(Resource.String.action_share_report_title));
        }
      });
    }

    public void ActionSaveReportAndOpen()
    {
      ActionSaveReport((result, filePath) =>
      {
        if (result)
        {
          // Opens the saved file with the device's default handler, only after a successful save.
          ActivityHelper.OpenFileWithDefaultApplication(filePath);
        }
      });
    }

    public void ActionSaveReportAndSendByEmail()
    {
      ActionSaveReport((result, filePath) =>
      {
        if (result)
        {
          // The client email is looked up when the save finishes. An address that fails validation
          // results in an empty recipient list, but the file is still attached. The subject and
          // body come from ReportEmailSubjectResourceId and ReportEmailBodyResourceId.
          string email = GetEmail();

          ActivityHelper.ActionSendEmail(this,
            ValidationHelper.IsEmailAddress(email) ? new[] { email } : Array.Empty<string>(),
            GetString(ReportEmailSubjectResourceId),
            GetString(ReportEmailBodyResourceId),
            new[] { filePath });
        }
      });
    }
  }
}
