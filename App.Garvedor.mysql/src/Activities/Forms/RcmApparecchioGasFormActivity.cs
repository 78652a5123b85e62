/*
 * An Android form edits one gas-appliance control report (a RapportoControllo) across nine tab
 * panels. The report is chosen by the machine id in the starting intent. LoadViewData reads the
 * report, the technician and company lists and the signature row. BindDataToView fills every tab
 * from data, and BindViewToData copies only the editable tabs back into data. HasPendingChanges
 * and ActionSave share data and its snapshot dataOriginal. Signatures are written straight to a
 * separate Firme row by SetFirma, and printed reports are built from the stored rows, then saved,
 * opened, shared or e-mailed through a chain of callbacks.
 */
namespace App.Garvedor.mysql.Activities.Forms
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    using Android.App;
    using Android.Content;
    using Android.Graphics;
    using Android.OS;
    using Android.Text;
    using Android.Text.Method;
    using Android.Views;
    using Android.Widget;

    using Google.Android.Material.Tabs;

    using AndroidX.Core.Widget;
    using AndroidX.RecyclerView.Widget;

    using Domain;

    using global::Android.Content.PM;
    using Dialogs;
    using Dialogs.Select;
    using ExtensionMethods;
    using Helpers;

    using AlveRen.Domain.SeedWork.Enumerations;
    using AlveRen.Domain.SeedWork.ValueOptions;
    using AlveRen.GarveDor.Domain.Aggregates.Macchine;
    using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
    using AlveRen.GarveDor.Domain.Helpers;
    using AlveRen.Parsing;


    /// <summary>
    /// ConfigurationChanges lists keyboard, orientation and screen size, so Android does not
    /// recreate the activity on rotation, and the in-memory data with its unsaved edits is kept.
    /// AdjustResize shrinks the window for the soft keyboard, so the scrolling tab container can
    /// still reach the lower fields.
    /// </summary>
    [Activity(
        Label = "@string/activity_label_form_rcm_apparecchio_gas",
        Theme = "@style/AppTheme.NoActionBar",
        ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        WindowSoftInputMode = SoftInput.AdjustResize)]
    public class RcmApparecchioGasFormActivity : EntityFormActivity<RapportoControllo>
    {
        protected override int MenuResourceId => Resource.Menu.form_rcm_apparecchio_gas_menu;

        protected override int ContentViewResourceId => Resource.Layout.form_rcm_apparecchio_gas_layout;

        protected override int EditTitleResourceId => Resource.String.form_title_rapportocontrollo_edit;

        protected override int CreateTitleResourceId => Resource.String.form_title_rapportocontrollo_create;

        /// <summary>
        /// These two menu items are handed to the base class under this name for a record that is
        /// not stored yet. Both act on a report that already has a row, which a record with Id 0
        /// does not have.
        /// </summary>
        protected override IEnumerable<int> NewItemDisabledMenuItemIds => new[] {
            Resource.Id.action_scheda_accertamento,
            Resource.Id.action_archivia_crea_nuovo_rct
        };

        public virtual int TabLayoutResourceId => Resource.Id.form_rcm_apparecchio_gas_tabLayout;

        public virtual int TabTitlesArrayResourceId => Resource.Array.input_tabs_rcm_apparecchio_gas;

        /// <summary>
        /// The order of these ids is the tab order. InitializeTabLayout creates one tab per entry
        /// and titles it from the same position in the titles array, and tab positions are then
        /// used as indices into TabPanels. A new array is built on every read, so changing an
        /// element of the returned array has no effect on later reads.
        /// </summary>
        public virtual int[] TabPanelResourceIds => new[] {
            Resource.Id.form_rcm_apparecchio_general_layout,
            Resource.Id.form_rcm_apparecchio_rapporto_layout,
            Resource.Id.form_rcm_apparecchio_controlli_luogo_install_layout,
            Resource.Id.form_rcm_apparecchio_controlli_evacuazioneprodotticombustione_layout,
            Resource.Id.form_rcm_apparecchio_controlli_apparecchio_layout,
            Resource.Id.form_rcm_apparecchio_documentazione_layout,
            Resource.Id.form_rcm_apparecchio_conclusioni_layout,
            Resource.Id.form_rcm_apparecchio_firme_layout,
            Resource.Id.form_rcm_apparecchio_impianto_layout
        };

        /// <summary>
        /// Set by InitializeTabLayout and null until then; the signature actions use it to switch
        /// to the signatures panel before opening the pad.
        /// </summary>
        public virtual TabLayout TabLayout { get; set; }

        public virtual int TabContainerScrollViewResourceId => Resource.Id.form_rcm_apparecchio_gas_tabContainerScrollView;

        /// <summary>
        /// Found at the end of InitializeTabLayout and handed to TabLayoutHelper on every tab
        /// change along with TabPanels.
        /// </summary>
        public virtual NestedScrollView TabContainerScrollView { get; set; }

        /// <summary>
        /// Rebuilt in InitializeTabLayout; it holds only the panels that FindViewById found, in
        /// TabPanelResourceIds order.
        /// </summary>
        public virtual List<LinearLayout> TabPanels { get; set; } = new List<LinearLayout>();

        /// <summary>
        /// Filled by InitializeTabApparecchioFieldsets and walked by the collapse-all and
        /// expand-all methods; the Impiantolist below works the same way for its tab.
        /// </summary>
        public virtual List<TextView> ApparecchioFieldsetLabels { get; set; } = new List<TextView>();

        public virtual List<TextView> ImpiantoFieldsetLabels { get; set; } = new List<TextView>();

        protected static int PostActionReloadDelay = 1000;

        /// <summary>
        /// Subject and body texts used by ActionSaveReportAndSendByEmail when it builds the mail
        /// for the saved file.
        /// </summary>
        public int ReportEmailSubjectResourceId => Resource.String.mail_subject_rcm_apparecchio_gas;

        public int ReportEmailBodyResourceId => Resource.String.mail_body_rcm_apparecchio_gas;

        /// <summary>
        /// Data is compared with the snapshot taken after loading or after the last successful
        /// save. Because BindViewToData runs first, calling this also overwrites data with what the
        /// controls hold. A record whose views match its snapshot reports no changes even if it has
        /// never been inserted.
        /// </summary>
        protected override bool HasPendingChanges()
        {
            // Memorizzo i valori dei controlli nell'oggetto dei dati.
            BindViewToData();
            return ModelHelper.AreDifferent(data, dataOriginal);
        }

        public virtual void ActionApplicaBollino()
        {
        }


        public virtual void ActionArchiviaCreaNuovoRct()
        {
        }


        public virtual void ActionAggiornaScadenze()
        {
            AlertDialogHelper.ConfirmAction(
                this,
                Resource.String.message_confirm_title,
                Resource.String.action_aggiorna_scadenze,
                Resource.Drawable.form_commit_save_ok,
                (s, a) =>
                {
                }, null,
                Resource.String.label_confirm_yes_save,
                Resource.String.label_confirm_no_save);
        }

   

        /// <summary>
        /// This asks for confirmation, then clears the customer signature by passing a null bitmap
        /// to SetFirmaCliente, which stores an empty string in that column of the Firme row. On
        /// success the stored report is flagged modified and not synchronized. The signatures tab
        /// is redrawn in both outcomes. Choosing cancel runs the empty second handler and leaves
        /// everything unchanged.
        /// </summary>
        public void ActionDeleteFirmaCliente(Action<bool> onCompleted = null)
        {
            AlertDialogHelper.ConfirmAction(
                this,
                Resource.String.message_confirm_title,
                Resource.String.confirm_delete_firma_cliente,
                Resource.Drawable.form_commit_save_ok,
                (s, a) =>
                {
                    // SetFirma writes the row, redraws the images and calls this lambda last, so
                    // the result here is whether the Firme insert or update changed a row.
                    this.SetFirmaCliente(null, (result) =>
                    {
                        if (result)
                        {
                            SnackbarHelper.ShowSuccess(RootView, GetString(Resource.String.deletesignature_label));
                            SetModificatoNonSincronizzato();
                        }
                        else
                            SnackbarHelper.ShowError(RootView, GetString(Resource.String.operation_error_message));

                        // The redraw reads the cached firme, which SetFirma has already replaced
                        // with the row it just wrote.
                        BindDataToViewTabFirme();
                    });
                }, (s, a) =>
                {
                    // DO NOTHING
                },
                Resource.String.button_label_ok,
                Resource.String.button_label_cancel);
        }

        /// <summary>
        /// This follows the same confirm-then-clear flow as the customer delete, on the
        /// FirmaTecnico column. The customer signature stays as it was because SetFirma reloads and
        /// reuses the stored row.
        /// </summary>
        public void ActionDeleteFirmaTecnico(Action<bool> onCompleted = null)
        {
            AlertDialogHelper.ConfirmAction(
                this,
                Resource.String.message_confirm_title,
                Resource.String.confirm_delete_firma_tecnico,
                Resource.Drawable.form_commit_save_ok,
                (s, a) =>
                {
                    this.SetFirmaTecnico(null, (result) =>
                    {
                        if (result)
                        {
                            SnackbarHelper.ShowSuccess(RootView, GetString(Resource.String.deletesignature_label));
                            SetModificatoNonSincronizzato();
                        }
                        else
                            SnackbarHelper.ShowError(RootView, GetString(Resource.String.operation_error_message));

                        BindDataToViewTabFirme();
                    });
                }, (s, a) =>
                {
                    // DO NOTHING
                },
                Resource.String.button_label_ok,
                Resource.String.button_label_cancel);
        }

        protected virtual void ActionEditImpianto()
        {
        }


        protected virtual void ActionEditInstallatore()
        {
        }


        public virtual void ActionEditRct1()
        {
        }


        /// <summary>
        /// This opens the signature pad for the customer and stores what is drawn. The record must
        /// already have a non-zero Id, because SetFirma writes data.Id as the row's
        /// IdRapportoOffline. SetModificatoNonSincronizzato also only acts on a stored row.
        /// </summary>
        public void ActionInserisciFirmaCliente(Action<bool> onCompleted = null)
        {
            // Se il rapporto e' appena stato creato non puo' ancora avere firme
            if (IsTransient())
            {
                // The popup only informs the user; nothing is stored and the pad is not opened.
                AlertDialogHelper.PopupMessage(this, Resource.String.message_save_before_operations, Resource.String.message_confirm_title, Resource.Drawable.form_commit_save_ok);
                return;
            }

            // Seleziono il tab
            TabLayoutHelper.EnsureSelected(TabLayout, TabPanelResourceIds, Resource.Id.form_rcm_apparecchio_firme_layout);

            // Inserimento della firma
            SignatureDialog d = new SignatureDialog(this, Resource.String.signature_dialog_title_firma_cliente);
            // Nothing is stored unless the dialog raises Save, which carries the drawn bitmap in
            // a.Bitmap. The lambda then runs the same store, notify and redraw sequence as the
            // delete action, with a non-null bitmap.
            d.Save += (s, a) =>
            {
                this.SetFirmaCliente(a.Bitmap, (result) =>
                {
                    if (result)
                    {
                        SnackbarHelper.ShowSuccess(RootView, GetString(Resource.String.insertsignature_label));
                        SetModificatoNonSincronizzato();
                    }
                    else
                    {
                        SnackbarHelper.ShowError(RootView, GetString(Resource.String.message_set_firma_cliente_error));
                    }

                    this.BindDataToViewTabFirme();
                });
            };
            d.Show();
        }


        /// <summary>
        /// This mirrors the customer's flow for the technician's pad, writing the FirmaTecnico
        /// column of the same Firme row through SetFirmaTecnico. It uses the same transient check
        /// and the same tab switch.
        /// </summary>
        public void ActionInserisciFirmaTecnico(Action<bool> onCompleted = null)
        {
            // Se il rapporto e' appena stato creato non puo' ancora avere firme
            if (IsTransient())
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.message_save_before_operations, Resource.String.message_confirm_title, Resource.Drawable.form_commit_save_ok);
                return;
            }

            // Seleziono il tab
            TabLayoutHelper.EnsureSelected(TabLayout, TabPanelResourceIds, Resource.Id.form_rcm_apparecchio_firme_layout);

            // Inserimento della firma
            SignatureDialog d = new SignatureDialog(this, Resource.String.signature_dialog_title_firma_tecnico);
            d.Save += (s, a) =>
            {
                this.SetFirmaTecnico(a.Bitmap, (result) =>
                {
                    if (result)
                    {
                        SnackbarHelper.ShowSuccess(RootView, GetString(Resource.String.insertsignature_label));
                        SetModificatoNonSincronizzato();
                    }
                    else
                    {
                        SnackbarHelper.ShowError(RootView, GetString(Resource.String.message_set_firma_cliente_error));
                    }

                    this.BindDataToViewTabFirme();
                });
            };
            d.Show();
        }

        /// <summary>
        /// The row is flagged through dao by data.Id. A transient record (Id 0) has no row to flag,
        /// and ActionSave sets Modificato and Sincronizzato itself when it first inserts the row.
        /// </summary>
        protected void SetModificatoNonSincronizzato()
        {
            if (!IsTransient())
            {
                dao.SetModificatoNonSincronizzato(data.Id);
            }
        }


        protected void ActionInserisciFirme(Action<bool> onCompleted = null)
        {
        }


        /// <summary>
        /// The preset checks are reset to VUOTO in data and the four control tabs are redrawn.
        /// Nothing reaches the table until ActionSave.
        /// </summary>
        public virtual void ActionEscludiControlli()
        {
            this.ImpostaControlliInAutomatico(false);
        }


        /// <summary>
        /// The preset checks are filled with SI, NO or the non-conforming state, depending on the
        /// install location, and the control tabs are redrawn. Saving is still left to ActionSave.
        /// </summary>
        public virtual void ActionIncludiControlli()
        {
            this.ImpostaControlliInAutomatico(true);
        }


        /// <summary>
        /// Saves as the RCT forms do: the fields go into the report, which is marked modified and
        /// not synchronized, then inserted or updated in the local table.
        /// </summary>
        public override void ActionSave(Action<bool> onCompleted = null)
        {
            // The keyboard is hidden first so it does not stay over the form while the outcome
            // snackbar is shown.
            KeyboardHelper.HideKeyboard(Window);

            // Without this copy, edits made since the last bind would not reach the insert or
            // update below.
            BindViewToData();

            // Both flags are set on every save, even when data does not differ from the snapshot.
            data.Sincronizzato = "0";
            data.Modificato = "1";

            // Id 0 means the row was never inserted. Both dao calls return a count of changed
            // rows, and 0 is treated as failure.
            var result = IsTransient() ? dao.Insert(data) : dao.Update(data);

            if (result != 0)
            {
                // The snapshot is retaken only on success, so after a failed save
                // HasPendingChanges still reports the unsaved edits.
                dataOriginal = data.Clone();
                SnackbarHelper.ShowSuccess(RootView, Resource.String.snackbar_record_was_saved);
            }
            else
            {
                SnackbarHelper.ShowError(RootView, Resource.String.snackbar_record_was_saved_error);
            }

            // Every tab is redrawn from data, so the user sees values as the read-back normalized
            // them. For example, a control date that did not parse now shows the date it was
            // replaced with.
            BindDataToView();

            // Callers get true only when a row changed; a null callback is skipped.
            onCompleted?.Invoke(result != 0);
        }

        /// <summary>
        /// This asks for print model, format and page size, then builds the report from the stored
        /// rows and saves it to a file. Without write access to external storage it returns at once
        /// and onCompleted is never called, so the open, share and e-mail variants then do nothing
        /// either.
        /// </summary>
        public virtual void ActionSaveReport(Action<bool, string> onCompleted = null)
        {
            if (!this.CanWriteExternalStorage())
                return;

            // Control passes inward: the dialog's Selected event calls this callback, which calls
            // GenerateAndSaveReport, which calls reportCallback, which calls onCompleted.
            Action<string, string, string> callback = (modello, format, pageSize) =>
            {
                // The outcome is shown first and then the same flag and path are passed on. The
                // path is passed even on failure, so callers must test the flag before using the
                // file.
                Action<bool, string> reportCallback = (result, filePath) => {
                    if (result)
                        SnackbarHelper.ShowSuccess(RootView, String.Format(GetString(Resource.String.message_save_report_success), filePath));
                    else
                        SnackbarHelper.ShowError(RootView, GetString(Resource.String.message_save_report_error));


                    onCompleted?.Invoke(result, filePath);
                };

                GenerateAndSaveReport(modello, format, pageSize, reportCallback);
            };

            // Options come from the enumeration class of print models. Their keys are turned into
            // text because the dialog works with string keys. The gas-appliance model is the
            // preselected value.
            var modelloStampaOptions = ValueDisplayOptionsHelper.EnumerationClassToDictionary<RcmApparecchioGasModelloStampaValues, string>()
                .ToDictionary(x => x.Key.ToString(), x => x.Value);

            var reportParamsSelectDialog = new ReportParamsSelectDialog(this, modelloStampaOptions, RcmApparecchioGasModelloStampaValues.RcmApparecchioGas.Value);
            // The model key arrives as text, and format and page size are forwarded exactly as the
            // dialog returns them.
            reportParamsSelectDialog.Selected += (s, a) => callback(a.ModelloStampa.Key, a.Format, a.PageSize);
            reportParamsSelectDialog.Show();
        }

        /// <summary>
        /// The file is shared only when saving succeeded. The share helper receives the file path
        /// and a resource message text.
        /// </summary>
        public void ActionSaveReportAndShare()
        {
            Action<bool, string> callback = (saveResult, filePath) =>
            {
                if (saveResult)
                    ApplicationHelper.ShareFile(filePath, GetString(Resource.String.message_create_new_rct));
            };

            this.ActionSaveReport(callback);
        }

        /// <summary>
        /// The saved file is opened with the device's default application for its type, only on
        /// success.
        /// </summary>
        public void ActionSaveReportAndOpen()
        {
            Action<bool, string> callback = (saveResult, filePath) =>
            {
                if (saveResult)
                    ActivityHelper.OpenFileWithDefaultApplication(filePath);
            };

            this.ActionSaveReport(callback);
        }

        /// <summary>
        /// The client is looked up after the file is saved. The recipient comes from the IdCliente
        /// of the report in memory, while the file itself was built from the stored row.
        /// </summary>
        public void ActionSaveReportAndSendByEmail()
        {
            Action<bool, string> callback = (saveResult, filePath) =>
            {
                if (saveResult)
                {
                    // The customer's address is prefilled only when it is a valid one.
                    Rubrica cliente = new LeggiCliente().GetById(Parser.ParseInt32(data.IdCliente, 0));
                    // An IdCliente that does not parse is looked up as 0. When no client is found,
                    // the address is empty, which the validity test below rejects.
                    string email = cliente != null ? cliente.Email : "";

                    // The subject and body come from resources, and the saved report is the only
                    // attachment. An invalid or empty address gives an empty recipient array
                    // rather than an array holding "".
                    ActivityHelper.ActionSendEmail(this,
                        ValidationHelper.IsEmailAddress(email) ? new[] { email } : Array.Empty<string>(),
                        GetString(ReportEmailSubjectResourceId),
                        GetString(ReportEmailBodyResourceId),
                        new[] { filePath });
                }
            };

            this.ActionSaveReport(callback);
        }



        protected void AggiornaDataManutenzione()
        {

        }


        /// <summary>
        /// The base binding runs first, then each tab in turn. BindDataToViewTabFirme reads the
        /// cached firme, so LoadViewData must have run before this.
        /// </summary>
        protected override void BindDataToView()
        {
            base.BindDataToView();

            BindDataToViewTabRapporto();
            BindDataToViewTabImpianto();
            BindDataToViewTabApparecchio();
            BindDataToViewTabDocumentazione();
            BindDataToViewTabControlliLuogoInstallazione();
            BindDataToViewTabControlliEvacuazioneProdottiCombustione();
            BindDataToViewTabControlliApparecchio();
            BindDataToViewTabConclusioni();
            BindDataToViewTabFirme();
        }

        /// <summary>
        /// Each group is set from its stored text. The text is parsed to an int with the field
        /// default, VUOTO, passed as the fallback, and the map turns that value into the id of the
        /// radio to check. For example, a stored SI value checks rapporto_b1_1_si.
        /// </summary>
        protected virtual void BindDataToViewTabDocumentazione()
        {
            RadioGroupHelper.SetCheckedRadioButton(fieldB1_1, Parser.ParseInt32(data.B1_1, B1_1ValueDefault), B1_1ValueToRadioIdMap, B1_1ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB1_2, Parser.ParseInt32(data.B1_2, B1_2ValueDefault), B1_2ValueToRadioIdMap, B1_2ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB1_3, Parser.ParseInt32(data.B1_3, B1_3ValueDefault), B1_3ValueToRadioIdMap, B1_3ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB3_3, Parser.ParseInt32(data.B3_3, B3_3ValueDefault), B3_3ValueToRadioIdMap, B3_3ValueDefault);
        }

        /// <summary>
        /// The appliance's data, read only.
        /// </summary>
        protected virtual void BindDataToViewTabApparecchio()
        {
            fieldApparecchioMarca.Text = data.Marca ?? "";
            fieldApparecchioModello.Text = data.Modello ?? "";
            fieldApparecchioMatricola.Text = data.Matricola ?? "";
            // The ?: operator binds more loosely than ??, so this reads as: if the value is "0"
            // then "", otherwise (value ?? ""). A stored "0" and null both show an empty field;
            // any other text shows as stored.
            fieldApparecchioNumeroApparecchio.Text = data.NrAppGruppoTermico == "0" ? "" : data.NrAppGruppoTermico ?? "";
            fieldApparecchioDataInstallazione.Text = data.DataInstApp ?? "";
            fieldApparecchioInstallatore.Text = data.Installatore ?? "";
            // The stored code is compared with the text form of each option key. With no match,
            // FirstOrDefault returns a default pair whose Value is null, and the ?? turns that
            // into "". A null LocaleInstallazione therefore shows nothing.
            fieldApparecchioLocaleInstallazione.Text = ValueDisplayOptionsHelper.EnumerationClassToDictionary<LocaleInstallazioneValues, string>()
                .FirstOrDefault(x => x.Key.ToString() == data.LocaleInstallazione).Value ?? "";
            fieldApparecchioDataScadenzaAnalisi.Text = data.ScadenzaAnalisi ?? "";
            fieldApparecchioDataScadenzaManutenzione.Text = data.ScadenzaManutenzione ?? "";
        }

        /// <summary>
        /// There is one section per fieldset of the Impianto tab. Every field here is display only,
        /// because GetViewData never reads this tab back.
        /// </summary>
        protected virtual void BindDataToViewTabImpianto()
        {
            BindDataToViewTabImpiantoDatiGenerali();
            BindDataToViewTabImpiantoIndirizzo();
            BindDataToViewTabImpiantoCoordinate();
            BindDataToViewTabImpiantoDatiCatastali();
            BindDataToViewTabImpiantoResponsabile();
            BindDataToViewTabImpiantoContatore();
        }

        protected virtual void BindDataToViewTabImpiantoDatiGenerali()
        {
            fieldImpiantoCodiceCatasto.Text = data.CodiceCliente ?? "";
            fieldImpiantoTarga.Text = data.Targa ?? "";
            fieldImpiantoPotenzaTermicaMassima.Text = data.PotTermCentraleUtile ?? "";
            fieldImpiantoDataScadenzaBollino.Text = data.ScadenzaBollino ?? "";
            fieldImpiantoDataScadenzaContratto.Text = data.ScadenzaContratto ?? "";
        }


        protected virtual void BindDataToViewTabImpiantoContatore()
        {
            fieldImpiantoBollettaPod.Text = data.POD ?? "";
            fieldImpiantoBollettaPdr.Text = data.PDR ?? "";
        }


        protected virtual void BindDataToViewTabImpiantoIndirizzo()
        {
            // The town id and the town name fill separate views, both copied from the report row;
            // no lookup of the town happens here.
            fieldImpiantoComuneId.Text = data.IdComune ?? "";
            fieldImpiantoComune.Text = data.ComuneInstallazione ?? "";
            fieldImpiantoCap.Text = data.CapInstallazione ?? "";
            fieldImpiantoProvincia.Text = data.ProvInstallazione ?? "";
            fieldImpiantoIndirizzo.Text = data.IndirizzoUbicazione ?? "";
            fieldImpiantoNumeroCivico.Text = data.NumeroUbicazione ?? "";
            fieldImpiantoPalazzo.Text = data.Palazzo ?? "";
            fieldImpiantoScala.Text = data.Scala ?? "";
            fieldImpiantoPiano.Text = data.Piano ?? "";
            fieldImpiantoInterno.Text = data.Interno ?? "";
        }


        protected virtual void BindDataToViewTabImpiantoCoordinate()
        {
            // The coordinates are shown as the stored text, without parsing or formatting.
            fieldImpiantoLatitudine.Text = data.lat ?? "";
            fieldImpiantoLongitudine.Text = data.lon ?? "";
        }


        protected virtual void BindDataToViewTabImpiantoResponsabile()
        {
            // TipoAnagrafica is parsed with fallback 0 and turned into display text by
            // MacchinaSelectors. The other responsible-party fields are copied as stored, with
            // null shown as empty.
            fieldResponsabileTitoloResponsabilita.Text = MacchinaSelectors.ResponsabileTitoloResponsabilita_Display(Parser.ParseInt32(data.TipoAnagrafica, 0));
            fieldResponsabileCognome.Text = data.ResponsabileCognome ?? "";
            fieldResponsabileNome.Text = data.ResponsabileNome ?? "";
            fieldResponsabileRagioneSociale.Text = data.ResponsabileRagioneSociale ?? "";
            fieldResponsabileComune.Text = data.ResponsabileComuneDescrizione ?? "";
            fieldResponsabileIndirizzo.Text = data.ResponsabileVia ?? "";
            fieldResponsabileNumeroCivico.Text = data.ResponsabileNumero ?? "";
            fieldResponsabileCodiceFiscale.Text = data.ResponsabileCodFis ?? "";
            fieldResponsabilePartitaIva.Text = data.ResponsabilePartitaIva ?? "";
            fieldResponsabileTelefono.Text = data.ResponsabileTelefono ?? "";
        }


        protected virtual void BindDataToViewTabImpiantoDatiCatastali()
        {
            fieldImpiantoDatiCatastaliSezione.Text = data.Sezione ?? "";
            fieldImpiantoDatiCatastaliFoglio.Text = data.Foglio ?? "";
            fieldImpiantoDatiCatastaliParticella.Text = data.Particella ?? "";
            fieldImpiantoDatiCatastaliSubalterno.Text = data.Subalterno ?? "";
        }


        /// <summary>
        /// As in the RCT forms: a stored technician missing from the list is added to it, so the
        /// spinner still shows him.
        /// </summary>
        protected virtual void BindDataToViewTabRapporto()
        {
            // The charge-type options come from the TipoOnereValues enum, keyed by the enum key as
            // text so they compare with the stored TipoInt string.
            var tipoOnereDict = ValueDisplayOptionsHelper.EnumToDictionary<TipoOnereValues>().ToDictionary(x => x.Key.ToString(), x => x.Value);
            // Names are deduplicated before ToDictionary, which would throw on a repeated key;
            // empty names are then dropped and the rest sorted. For example, rows X, X, "" and B
            // give the keys B then X, each mapped to itself.
            var tecniciDict = tecnici
                .GroupBy(x => x.Tecnico)
                .Select(x => x.First())
                .Where(x => !string.IsNullOrEmpty(x.Tecnico))
                .OrderBy(x => x.Tecnico)
                .ToDictionary(x => x.Tecnico, x => x.Tecnico);
            // Companies are sorted by name and keyed by IdDitta. Unlike the technicians they are
            // not deduplicated, so two rows sharing an IdDitta make ToDictionary throw
            // ArgumentException.
            var ditteDict = ditte
                .OrderBy(x => x.Nome_Ditta)
                .ToDictionary(x => x.IdDitta, x => x.Nome_Ditta);

            if (!string.IsNullOrEmpty(data.NomeTecnico))
            {
                tecniciDict.TryAdd(data.NomeTecnico, data.NomeTecnico);
            }

            // The selected index is the position of the stored key among the dictionary keys, the
            // same sequence passed as the options; the unassigned entry with key "" is passed
            // separately. A stored value that is not among the keys, "" included, gives IndexOf
            // -1, and SpinnerKvpAdapterHelper decides what -1 shows.
            SpinnerKvpAdapterHelper.SetAdapter(fieldTecnico, tecniciDict.ToList(), new KeyValuePair<string, string>("", string.Format(GetString(Resource.String.FormTextOptionUnassigned), GetString(Resource.String.rct_tecnico))), tecniciDict.Keys.ToList().IndexOf(data.NomeTecnico ?? ""));
            // The company is matched by the stored IDditta. The read-back stores "0" for the
            // unassigned choice, which gives -1 here unless some company has the id "0".
            SpinnerKvpAdapterHelper.SetAdapter(fieldDittaManutentrice, ditteDict.ToList(), new KeyValuePair<string, string>("", string.Format(GetString(Resource.String.FormTextOptionUnassigned), GetString(Resource.String.rct_nomecittadino))), ditteDict.Keys.ToList().IndexOf(data.IDditta ?? ""));
            SpinnerKvpAdapterHelper.SetAdapter(fieldTipoOnere, tipoOnereDict.ToList(), new KeyValuePair<string, string>("", string.Format(GetString(Resource.String.FormTextOptionUnassigned), GetString(Resource.String.rct_TipoInt))), tipoOnereDict.Keys.ToList().IndexOf(data.TipoInt ?? ""));

            fieldNumeroProtocollo.Text = data.Prot ?? "";
            fieldDataControllo.Text = data.DataInterv ?? "";
            // The next-control date shows ScadenzaManutenzione, the same column the Apparecchio
            // tab shows as the maintenance expiry; saving this tab writes that column back.
            fieldDataProssimoControllo.Text = data.ScadenzaManutenzione ?? "";
            fieldOraInizioControllo.Text = data.DalleOre ?? "";
            fieldOraFineControllo.Text = data.AlleOre ?? "";
            fieldBollino.Text = data.Bollino ?? "";
        }

        /// <summary>
        /// The groups are bound in the order GetViewDataTabControlliLuogoInstallazione reads them
        /// back. ImpostaControlli presets B2_1, B2_2, B2_4 and B5_6 here, which is why
        /// ImpostaControlliInAutomatico redraws this tab.
        /// </summary>
        protected virtual void BindDataToViewTabControlliLuogoInstallazione()
        {
            RadioGroupHelper.SetCheckedRadioButton(fieldB2_1, Parser.ParseInt32(data.B2_1, B2_1ValueDefault), B2_1ValueToRadioIdMap, B2_1ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB3_1, Parser.ParseInt32(data.B3_1, B3_1ValueDefault), B3_1ValueToRadioIdMap, B3_1ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB5_6, Parser.ParseInt32(data.B5_6, B5_6ValueDefault), B5_6ValueToRadioIdMap, B5_6ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB6_5, Parser.ParseInt32(data.B6_5, B6_5ValueDefault), B6_5ValueToRadioIdMap, B6_5ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB2_2, Parser.ParseInt32(data.B2_2, B2_2ValueDefault), B2_2ValueToRadioIdMap, B2_2ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB4_2, Parser.ParseInt32(data.B4_2, B4_2ValueDefault), B4_2ValueToRadioIdMap, B4_2ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldScaricoCondenseIdoneo, Parser.ParseInt32(data.Campo2, ScaricoCondenseIdoneoValueDefault), ScaricoCondenseIdoneoValueToRadioIdMap, ScaricoCondenseIdoneoValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB2_4, Parser.ParseInt32(data.B2_4, B2_4ValueDefault), B2_4ValueToRadioIdMap, B2_4ValueDefault);
        }


        /// <summary>
        /// Six groups are bound from their B columns with VUOTO as the fallback. ImpostaControlli
        /// presets B6_3 and B6_4 among them, so this tab is redrawn after the include and exclude
        /// actions.
        /// </summary>
        protected virtual void BindDataToViewTabControlliEvacuazioneProdottiCombustione()
        {
            RadioGroupHelper.SetCheckedRadioButton(fieldB3_4, Parser.ParseInt32(data.B3_4, B3_4ValueDefault), B3_4ValueToRadioIdMap, B3_4ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB3_5, Parser.ParseInt32(data.B3_5, B3_5ValueDefault), B3_5ValueToRadioIdMap, B3_5ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB6_3, Parser.ParseInt32(data.B6_3, B6_3ValueDefault), B6_3ValueToRadioIdMap, B6_3ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB4_1, Parser.ParseInt32(data.B4_1, B4_1ValueDefault), B4_1ValueToRadioIdMap, B4_1ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB6_4, Parser.ParseInt32(data.B6_4, B6_4ValueDefault), B6_4ValueToRadioIdMap, B6_4ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB3_6, Parser.ParseInt32(data.B3_6, B3_6ValueDefault), B3_6ValueToRadioIdMap, B3_6ValueDefault);
        }


        /// <summary>
        /// Fifteen groups are bound here, with the manufacturer's-checks group backed by Campo3.
        /// ImpostaControlli presets B5_3, B5_5, B5_7 and B5_9 on this tab.
        /// </summary>
        protected virtual void BindDataToViewTabControlliApparecchio()
        {
            RadioGroupHelper.SetCheckedRadioButton(fieldB5_3, Parser.ParseInt32(data.B5_3, B5_3ValueDefault), B5_3ValueToRadioIdMap, B5_3ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB5_1, Parser.ParseInt32(data.B5_1, B5_1ValueDefault), B5_1ValueToRadioIdMap, B5_1ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB5_2, Parser.ParseInt32(data.B5_2, B5_2ValueDefault), B5_2ValueToRadioIdMap, B5_2ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB5_7, Parser.ParseInt32(data.B5_7, B5_7ValueDefault), B5_7ValueToRadioIdMap, B5_7ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB5_8, Parser.ParseInt32(data.B5_8, B5_8ValueDefault), B5_8ValueToRadioIdMap, B5_8ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB5_5, Parser.ParseInt32(data.B5_5, B5_5ValueDefault), B5_5ValueToRadioIdMap, B5_5ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB5_12, Parser.ParseInt32(data.B5_12, B5_12ValueDefault), B5_12ValueToRadioIdMap, B5_12ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldVerificheFabricanteEsitoPositivo, Parser.ParseInt32(data.Campo3, VerificheFabricanteEsitoPositivoValueDefault), VerificheFabricanteEsitoPositivoValueToRadioIdMap, VerificheFabricanteEsitoPositivoValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB5_10, Parser.ParseInt32(data.B5_10, B5_10ValueDefault), B5_10ValueToRadioIdMap, B5_10ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB5_9, Parser.ParseInt32(data.B5_9, B5_9ValueDefault), B5_9ValueToRadioIdMap, B5_9ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB5_11, Parser.ParseInt32(data.B5_11, B5_11ValueDefault), B5_11ValueToRadioIdMap, B5_11ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB4_4, Parser.ParseInt32(data.B4_4, B4_4ValueDefault), B4_4ValueToRadioIdMap, B4_4ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB5_13, Parser.ParseInt32(data.B5_13, B5_13ValueDefault), B5_13ValueToRadioIdMap, B5_13ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB4_3, Parser.ParseInt32(data.B4_3, B4_3ValueDefault), B4_3ValueToRadioIdMap, B4_3ValueDefault);
            RadioGroupHelper.SetCheckedRadioButton(fieldB6_2, Parser.ParseInt32(data.B6_2, B6_2ValueDefault), B6_2ValueToRadioIdMap, B6_2ValueDefault);
        }

        protected virtual void BindDataToViewTabConclusioni()
        {
            // A checkbox is on only for the exact text "True", case included; "true", "1" and null
            // leave it off. GetViewDataTabConclusioni writes "True" or "False", so a value saved
            // by this form comes back unchanged.
            fieldPossibiliInterventi1.Checked = data.Check1 == "True";
            fieldPossibiliInterventi2.Checked = data.Check2 == "True";
            fieldPossibiliInterventi3.Checked = data.Check3 == "True";
            fieldPossibiliInterventi4.Checked = data.Check4 == "True";

            fieldLavoriEffettuati.Text = data.Lavori ?? "";
            fieldOsservazioni.Text = data.osservazioni ?? "";
            fieldRaccomandazioni.Text = data.raccomandazioni ?? "";
            fieldPrescrizioni.Text = data.prescrizioni ?? "";

            // Only a stored "1" selects Si; "0", null or any other text selects No. The bool
            // passed is always one of the map's two keys.
            RadioGroupHelper.SetCheckedRadioButton(fieldIdoneitaFunzionamentoImpianto, data.funzionamento == "1", IdoneitaFunzionamentoImpiantoValueToRadioIdMap, IdoneitaFunzionamentoImpiantoValueDefault);
        }


        protected virtual void BindDataToViewTabFirme()
        {
            // Convert.FromBase64String throws FormatException on malformed text, so only text that
            // passes IsBase64Encoded is decoded; otherwise the collection expression [] gives an
            // empty byte array for BytesToBitmap.
            var firmaClienteBytes = firme.FirmaCliente.IsBase64Encoded() ? Convert.FromBase64String(firme.FirmaCliente) : [];
            var firmaTecnicoBytes = firme.FirmaTecnico.IsBase64Encoded() ? Convert.FromBase64String(firme.FirmaTecnico) : [];

            fieldFirmaCliente.SetImageBitmap(AndroidGraphicsHelper.BytesToBitmap(firmaClienteBytes));
            fieldFirmaTecnico.SetImageBitmap(AndroidGraphicsHelper.BytesToBitmap(firmaTecnicoBytes));
        }


        protected void ClearDateButtonOnClick(object sender, EventArgs eventArgs)
        {
            DatePickerHelper.ClearDateButtonOnClick(RootView, (View)sender);
        }


        /// <summary>
        /// This is attached to the two time clear buttons, whose Tag holds the time field's
        /// resource id as text. The clicked button and RootView go to TimePickerHelper.
        /// </summary>
        protected void ClearTimeButtonOnClick(object sender, EventArgs eventArgs)
        {
            TimePickerHelper.ClearTimeButtonOnClick(RootView, (View)sender);
        }


        /// <summary>
        /// The click handlers below only forward to the matching action method, so the rules live
        /// in those methods. The actions' optional callbacks are left null.
        /// </summary>
        protected void FirmaClienteButtonOnClick(object sender, EventArgs eventArgs)
        {
            ActionInserisciFirmaCliente();
        }

        protected void FirmaTecnicoButtonOnClick(object sender, EventArgs eventArgs)
        {
            ActionInserisciFirmaTecnico();
        }

        /// <summary>
        /// The expand and collapse buttons of both fieldset groups call the methods that walk the
        /// whole label list.
        /// </summary>
        protected void ButtonApparecchioFieldsetsCollapseAllOnClick(object sender, EventArgs eventArgs)
        {
            ApparecchioFieldsetsCollapseAll();
        }

        protected void ButtonApparecchioExpandAllFieldsetsOnClick(object sender, EventArgs eventArgs)
        {
            ApparecchioFieldsetsExpandAll();
        }

        protected void ButtonImpiantoFieldsetsCollapseAllOnClick(object sender, EventArgs eventArgs)
        {
            ImpiantoFieldsetsCollapseAll();
        }

        protected void ButtonImpiantoExpandAllFieldsetsOnClick(object sender, EventArgs eventArgs)
        {
            ImpiantoFieldsetsExpandAll();
        }


        protected void FirmaClienteDeleteButtonOnClick(object sender, EventArgs eventArgs)
        {
            ActionDeleteFirmaCliente();
        }

        protected void FirmaTecnicoDeleteButtonOnClick(object sender, EventArgs eventArgs)
        {
            ActionDeleteFirmaTecnico();
        }

        protected void ButtonApplicaBollinoOnClick(object sender, EventArgs eventArgs)
        {
            ActionApplicaBollino();
        }

        protected void ShowAutoCompleteDropDownButtonOnClick(object sender, EventArgs eventArgs)
        {
            AutoCompleteTextViewHelper.ButtonShowDropDown(RootView, (View)sender);
        }

        protected void DatePickerOnTouch(object sender, View.TouchEventArgs eventArgs)
        {
        }

        protected void TimePickerOnTouch(object sender, View.TouchEventArgs eventArgs)
        {
        }


        /// <summary>
        /// format and pageSize default to "PDF" and "A4" for callers that leave them out;
        /// ActionSaveReport always passes the dialog's values.
        /// </summary>
        protected void GenerateAndSaveReport(string modelloStampa, string format = "PDF", string pageSize = "A4", Action<bool, string> onCompleted = null)
        {
            // The report prints the stored report with its company and signatures, as the RCT
            // forms read them.
            RapportoControllo record = dao.GetByIdOffline(data.Id) ?? new RapportoControllo();
            // Signatures are found here by the offline id data.Id, while LoadViewData and SetFirma
            // look them up by idRapporto. SetFirma writes both ids on every row it saves.
            Firme firmeRapporto = firmeDao.GetByIdRapportoOffline(data.Id) ?? new Firme();
            // A client that is not found becomes an empty Rubrica, so Rag_Soc may be null; it is
            // replaced by "" when the file name is built.
            Rubrica cliente = new LeggiCliente().GetById(Parser.ParseInt32(record.IdCliente, 0)) ?? new Rubrica();

            // The data set builder of the RCT form is reused. It receives the company data set
            // chosen by the stored IDditta (fallback 0) and the two signatures, each decoded only
            // when it is valid Base64.
            var dataSet = RctFormActivity.GetReportDataSet(record,
                new LeggiDitte().GetReportDataSet(Parser.ParseInt32(record.IDditta, 0)) ?? new DittaReportDataSet(),
                firmeRapporto.FirmaCliente.IsBase64Encoded() ? Convert.FromBase64String(firmeRapporto.FirmaCliente) : [],
                firmeRapporto.FirmaTecnico.IsBase64Encoded() ? Convert.FromBase64String(firmeRapporto.FirmaTecnico) : []);

            // The file path is built from the protocol number, the client's company name, the page
            // size and the format.
            string filePath = ReportNameHelper.GetFilePathRcmApparecchioGas(record.Prot, cliente.Rag_Soc ?? "", pageSize, format);

            // Match runs exactly one of the two branches. Each returns 0 only to give Match a
            // result type, and that result is discarded.
            _ = ReportHelper.GetReportRct1(dataSet, modelloStampa, format, pageSize).Match(fileContent =>
            {
                // LockUiAndSaveFile reports its own success flag and path, and those, not the
                // generation result, are what reach onCompleted.
                ActivityHelper.LockUiAndSaveFile(this, filePath, fileContent, (fileSaveResult, path) => onCompleted?.Invoke(fileSaveResult, path));
                return 0;
            },
            error =>
            {
                // Generation failed, so no file is written; the intended path is still passed
                // along with false.
                onCompleted?.Invoke(false, filePath);
                return 0;
            });
        }

        /// <summary>
        /// As the RCT forms read them: a date that does not parse is stored as today's, a time
        /// that does not parse as empty.
        /// </summary>
        protected virtual void GetViewDataTabRapporto(ref RapportoControllo viewData)
        {
            // The protocol and stamp are copied as typed. The date and time fields go through
            // parse and format, so the stored text has one shape whatever the user typed.
            viewData.Prot = fieldNumeroProtocollo.Text;
            viewData.DataInterv = FormatHelper.FormatDate(ParseHelper.ParseDateOrDefault(fieldDataControllo.Text));
            viewData.ScadenzaManutenzione = FormatHelper.FormatDate(ParseHelper.ParseDateOrDefault(fieldDataProssimoControllo.Text));
            viewData.DalleOre = ParseHelper.IsTime(fieldOraInizioControllo.Text) ? FormatHelper.FormatTime(ParseHelper.ParseTimeSpanOrDefault(fieldOraInizioControllo.Text)) : "";
            viewData.AlleOre = ParseHelper.IsTime(fieldOraFineControllo.Text) ? FormatHelper.FormatTime(ParseHelper.ParseTimeSpanOrDefault(fieldOraFineControllo.Text)) : "";
            // The spinner key is stored as it is, so the unassigned option stores "" as the
            // technician name.
            viewData.NomeTecnico = SpinnerKvpAdapterHelper.GetSelected(fieldTecnico).Key;
            // The company and charge type are parsed to int and turned back into text, so the
            // unassigned key "" becomes "0", and a key such as "07" would be stored as "7".
            viewData.IDditta = Parser.ParseInt32(SpinnerKvpAdapterHelper.GetSelected(fieldDittaManutentrice).Key, 0).ToString();
            viewData.TipoInt = Parser.ParseInt32(SpinnerKvpAdapterHelper.GetSelected(fieldTipoOnere).Key, 0).ToString();
            viewData.Bollino = fieldBollino.Text;
        }

        /// <summary>
        /// Each group's checked radio is turned back into its ControlloStato value through the map
        /// used for binding, with VUOTO passed as the default, and stored as text. B1_4, which
        /// ImpostaControlli also sets, has no group on this form and keeps whatever data holds.
        /// </summary>
        protected virtual void GetViewDataTabDocumentazione(ref RapportoControllo viewData)
        {
            viewData.B1_1 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB1_1, B1_1ValueToRadioIdMap, B1_1ValueDefault).ToString();
            viewData.B1_2 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB1_2, B1_2ValueToRadioIdMap, B1_2ValueDefault).ToString();
            viewData.B1_3 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB1_3, B1_3ValueToRadioIdMap, B1_3ValueDefault).ToString();
            viewData.B3_3 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB3_3, B3_3ValueToRadioIdMap, B3_3ValueDefault).ToString();
        }


        /// <summary>
        /// The condensate drain is stored in Campo2, as the report data set reads it.
        /// </summary>
        protected virtual void GetViewDataTabControlliLuogoInstallazione(ref RapportoControllo viewData)
        {
            // This uses the same reverse mapping as the documentation tab. B2_3, which
            // ImpostaControlli also sets, has no group and is not touched here.
            viewData.B2_1 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB2_1, B2_1ValueToRadioIdMap, B2_1ValueDefault).ToString();
            viewData.B3_1 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB3_1, B3_1ValueToRadioIdMap, B3_1ValueDefault).ToString();
            viewData.B5_6 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_6, B5_6ValueToRadioIdMap, B5_6ValueDefault).ToString();
            viewData.B6_5 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB6_5, B6_5ValueToRadioIdMap, B6_5ValueDefault).ToString();
            viewData.B2_2 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB2_2, B2_2ValueToRadioIdMap, B2_2ValueDefault).ToString();
            viewData.B4_2 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB4_2, B4_2ValueToRadioIdMap, B4_2ValueDefault).ToString();
            viewData.Campo2 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldScaricoCondenseIdoneo, ScaricoCondenseIdoneoValueToRadioIdMap, ScaricoCondenseIdoneoValueDefault).ToString();
            viewData.B2_4 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB2_4, B2_4ValueToRadioIdMap, B2_4ValueDefault).ToString();
        }


        /// <summary>
        /// This reads back the six groups that
        /// BindDataToViewTabControlliEvacuazioneProdottiCombustione binds. B3_2, preset by
        /// ImpostaControlli, has no group on this form.
        /// </summary>
        protected virtual void GetViewDataTabControlliEvacuazioneProdottiCombustione(ref RapportoControllo viewData)
        {
            viewData.B3_4 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB3_4, B3_4ValueToRadioIdMap, B3_4ValueDefault).ToString();
            viewData.B3_5 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB3_5, B3_5ValueToRadioIdMap, B3_5ValueDefault).ToString();
            viewData.B6_3 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB6_3, B6_3ValueToRadioIdMap, B6_3ValueDefault).ToString();
            viewData.B4_1 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB4_1, B4_1ValueToRadioIdMap, B4_1ValueDefault).ToString();
            viewData.B6_4 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB6_4, B6_4ValueToRadioIdMap, B6_4ValueDefault).ToString();
            viewData.B3_6 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB3_6, B3_6ValueToRadioIdMap, B3_6ValueDefault).ToString();
        }


        /// <summary>
        /// The manufacturer's checks are stored in Campo3, as the report data set reads them.
        /// </summary>
        protected virtual void GetViewDataTabControlliApparecchio(ref RapportoControllo viewData)
        {
            // The fifteen groups are read back in the order they are bound. B5_4 and B6_1, preset
            // by ImpostaControlli, have no group and keep their values in data.
            viewData.B5_3 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_3, B5_3ValueToRadioIdMap, B5_3ValueDefault).ToString();
            viewData.B5_1 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_1, B5_1ValueToRadioIdMap, B5_1ValueDefault).ToString();
            viewData.B5_2 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_2, B5_2ValueToRadioIdMap, B5_2ValueDefault).ToString();
            viewData.B5_7 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_7, B5_7ValueToRadioIdMap, B5_7ValueDefault).ToString();
            viewData.B5_8 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_8, B5_8ValueToRadioIdMap, B5_8ValueDefault).ToString();
            viewData.B5_5 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_5, B5_5ValueToRadioIdMap, B5_5ValueDefault).ToString();
            viewData.B5_12 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_12, B5_12ValueToRadioIdMap, B5_12ValueDefault).ToString();
            viewData.Campo3 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldVerificheFabricanteEsitoPositivo, VerificheFabricanteEsitoPositivoValueToRadioIdMap, VerificheFabricanteEsitoPositivoValueDefault).ToString();
            viewData.B5_10 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_10, B5_10ValueToRadioIdMap, B5_10ValueDefault).ToString();
            viewData.B5_9 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_9, B5_9ValueToRadioIdMap, B5_9ValueDefault).ToString();
            viewData.B5_11 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_11, B5_11ValueToRadioIdMap, B5_11ValueDefault).ToString();
            viewData.B4_4 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB4_4, B4_4ValueToRadioIdMap, B4_4ValueDefault).ToString();
            viewData.B5_13 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB5_13, B5_13ValueToRadioIdMap, B5_13ValueDefault).ToString();
            viewData.B4_3 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB4_3, B4_3ValueToRadioIdMap, B4_3ValueDefault).ToString();
            viewData.B6_2 = RadioGroupHelper.GetCheckedRadioButtonValue(fieldB6_2, B6_2ValueToRadioIdMap, B6_2ValueDefault).ToString();
        }


        protected virtual void GetViewDataTabConclusioni(ref RapportoControllo viewData)
        {
            // Checkbox state is stored as the literal text "True" or "False", exactly what
            // BindDataToViewTabConclusioni tests for.
            viewData.Check1 = fieldPossibiliInterventi1.Checked ? "True" : "False";
            viewData.Check2 = fieldPossibiliInterventi2.Checked ? "True" : "False";
            viewData.Check3 = fieldPossibiliInterventi3.Checked ? "True" : "False";
            viewData.Check4 = fieldPossibiliInterventi4.Checked ? "True" : "False";
            viewData.Lavori = fieldLavoriEffettuati.Text;
            viewData.osservazioni = fieldOsservazioni.Text;
            viewData.raccomandazioni = fieldRaccomandazioni.Text;
            viewData.prescrizioni = fieldPrescrizioni.Text;
            // The bool result is stored as "1" for Si and "0" for No; the default passed to the
            // helper is true, meaning "1".
            viewData.funzionamento = RadioGroupHelper.GetCheckedRadioButtonValue(fieldIdoneitaFunzionamentoImpianto, IdoneitaFunzionamentoImpiantoValueToRadioIdMap, IdoneitaFunzionamentoImpiantoValueDefault) ? "1" : "0";
        }


        /// <summary>
        /// This collects the editable tabs into the given instance, in tab order. Impianto,
        /// Apparecchio and Firme are not read: the first two are display only, and signatures are
        /// stored at once by SetFirma. Text typed into the Impianto EditTexts is therefore not
        /// saved.
        /// </summary>
        protected override void GetViewData(ref RapportoControllo viewData)
        {
            this.GetViewDataTabRapporto(ref viewData);
            this.GetViewDataTabDocumentazione(ref viewData);
            this.GetViewDataTabControlliLuogoInstallazione(ref viewData);
            this.GetViewDataTabControlliEvacuazioneProdottiCombustione(ref viewData);
            this.GetViewDataTabControlliApparecchio(ref viewData);
            this.GetViewDataTabConclusioni(ref viewData);
        }
        /// <summary>
        /// Every Apparecchio fieldset is collapsed by passing false to SetVisibility, together with
        /// the show and hide drawables for the legend icon. A null or empty list makes this a
        /// no-op.
        /// </summary>
        public void ApparecchioFieldsetsCollapseAll()
        {
            if ((ApparecchioFieldsetLabels?.Count ?? 0) > 0)
            {
                foreach (TextView fieldset in ApparecchioFieldsetLabels)
                {
                    CollapsibleFieldsetHelper.SetVisibility(
                        RootView,
                        fieldset,
                        false,
                        Resource.Drawable.fieldset_show,
                        Resource.Drawable.fieldset_hide);
                }
            }
        }

        /// <summary>
        /// This does the same walk with true, opening every Apparecchio fieldset and switching each
        /// legend to the other drawable.
        /// </summary>
        public void ApparecchioFieldsetsExpandAll()
        {
            if ((ApparecchioFieldsetLabels?.Count ?? 0) > 0)
            {
                foreach (TextView fieldset in ApparecchioFieldsetLabels)
                {
                    CollapsibleFieldsetHelper.SetVisibility(
                        RootView,
                        fieldset,
                        true,
                        Resource.Drawable.fieldset_show,
                        Resource.Drawable.fieldset_hide);
                }
            }
        }

        /// <summary>
        /// The Impianto counterparts work the same way over ImpiantoFieldsetLabels, whose legends
        /// carry their content panel id in Tag.
        /// </summary>
        public void ImpiantoFieldsetsCollapseAll()
        {
            if ((ImpiantoFieldsetLabels?.Count ?? 0) > 0)
            {
                foreach (TextView fieldset in ImpiantoFieldsetLabels)
                {
                    CollapsibleFieldsetHelper.SetVisibility(
                        RootView,
                        fieldset,
                        false,
                        Resource.Drawable.fieldset_show,
                        Resource.Drawable.fieldset_hide);
                }
            }
        }

        public void ImpiantoFieldsetsExpandAll()
        {
            if ((ImpiantoFieldsetLabels?.Count ?? 0) > 0)
            {
                foreach (TextView fieldset in ImpiantoFieldsetLabels)
                {
                    CollapsibleFieldsetHelper.SetVisibility(
                        RootView,
                        fieldset,
                        true,
                        Resource.Drawable.fieldset_show,
                        Resource.Drawable.fieldset_hide);
                }
            }
        }

        /// <summary>
        /// The preset states are written into data, then only the four tabs with control groups are
        /// redrawn. Radio choices on those tabs that were not yet copied into data are replaced by
        /// data's values, including groups that ImpostaControlli does not set.
        /// </summary>
        protected virtual void ImpostaControlliInAutomatico(bool includiControlli)
        {
            this.ImpostaControlli(includiControlli);

            this.BindDataToViewTabDocumentazione();
            this.BindDataToViewTabControlliLuogoInstallazione();
            this.BindDataToViewTabControlliEvacuazioneProdottiCombustione();
            this.BindDataToViewTabControlliApparecchio();
        }


        /// <summary>
        /// The base setup runs first, then the views of every tab, then the tab strip. Inside
        /// InitializeTabLayout, the panels are collected and the handlers attached before the first
        /// tab is selected.
        /// </summary>
        protected override void InitializeView()
        {
            base.InitializeView();

            InitializeTabs();

            InitializeTabLayout();
        }


        /// <summary>
        /// Each tab finds its views and wires its handlers, and Apparecchio and Impianto also
        /// collapse their fieldsets. An id not found in the layout leaves its field null, and the
        /// first later use of that field throws NullReferenceException.
        /// </summary>
        protected virtual void InitializeTabs()
        {
            this.InitializeTabRapporto();
            this.InitializeTabImpianto();
            this.InitializeTabApparecchio();
            this.InitializeTabDocumentazione();
            this.InitializeTabControlliLuogoInstallazione();
            this.InitializeTabControlliEvacuazioneProdottiCombustione();
            this.InitializeTabControlliApparecchio();
            this.InitializeTabConclusioni();
            this.InitializeTabFirme();
        }

        protected void InitializeTabLayout()
        {
            // Tabs are added, not cleared, so a second call would double them. The loop test
            // compares with a nullable length, which is false when the array is null. A tab
            // without a title is named by its index: with nine panels and eight titles, the last
            // tab is titled "8".
            TabLayout = FindViewById<TabLayout>(TabLayoutResourceId);

            // Titoli delle scede.
            string[] tabTitles = Resources.GetStringArray(TabTitlesArrayResourceId) ?? Array.Empty<string>();

            // Creo tutte le schede.
            for (int panelIndex = 0; panelIndex < TabPanelResourceIds?.Length; panelIndex++)
            {
                // Il titolo della scheda è in base all'indice.
                string tabTitle = tabTitles.ElementAtOrDefault(panelIndex) ?? panelIndex.ToString();

                // Aggiungo la scheda
                TabLayout.AddTab(TabLayout.NewTab().SetText(tabTitle));
            }


            // Memorizzo i riferimenti ai controlli che contengono i pannelli di ogni scheda.
            TabPanels = new List<LinearLayout>();
            // Only panels found in the layout are kept. If one id were not found, every later
            // panel would sit one index below its tab position.
            foreach (int panelResourceId in TabPanelResourceIds)
            {
                LinearLayout tabPanel = FindViewById<LinearLayout>(panelResourceId);
                if (tabPanel != null)
                {
                    TabPanels.Add(tabPanel);
                }
            }


            // Metto in ascolto l'evento di selezione della scheda.
            TabLayout.TabSelected += (s, a) =>
            {
                // Evidenzio la selezione.
                SetActiveTabPanel(a.Tab.Position);
            };

            // Mi metto in ascolto dell'evento che riseleziona la stessa scheda.
            TabLayout.TabReselected += (s, a) =>
            {
                // Tapping the current tab again applies the same panel again through the helper,
                // with the scroll view.
                SetActiveTabPanel(a.Tab.Position);
            };

            // The scroll view is found after the handlers are attached but before the first
            // selection below, which passes it to SetActiveTabPanel.
            TabContainerScrollView = this.FindViewById<NestedScrollView>(this.TabContainerScrollViewResourceId);

            // ActiveTabIndexDefault is 0, the general panel that comes first in
            // TabPanelResourceIds.
            TabLayoutHelper.SelectActiveTabByPosition(TabLayout, ActiveTabIndexDefault);
        }


        /// <summary>
        /// This finds the Rapporto tab's inputs and wires their touch, text-change and clear-button
        /// handlers. All these fields must exist before BindDataToViewTabRapporto or
        /// GetViewDataTabRapporto runs.
        /// </summary>
        protected virtual void InitializeTabRapporto()
        {
            this.fieldNumeroProtocollo = this.FindViewById<EditText>(Resource.Id.rapporto_numero_protocollo);
            this.labelInfoNumeroProtocollo = this.FindViewById<TextView>(Resource.Id.rapporto_numero_protocollo_info_label);
            this.fieldDataControllo = this.FindViewById<TextView>(Resource.Id.rapporto_data_controllo);
            this.fieldDataProssimoControllo = this.FindViewById<TextView>(Resource.Id.rapporto_data_controllo_manutenzione);
            this.fieldOraInizioControllo = this.FindViewById<TextView>(Resource.Id.rapporto_ora_inizio);
            this.fieldOraFineControllo = this.FindViewById<TextView>(Resource.Id.rapporto_ora_fine);
            this.fieldTecnico = this.FindViewById<Spinner>(Resource.Id.rapporto_tecnico);
            this.fieldDittaManutentrice = this.FindViewById<Spinner>(Resource.Id.rapporto_ditta_manutenzione);
            this.fieldBollino = this.FindViewById<EditText>(Resource.Id.rapporto_bollino);
            this.fieldTipoOnere = this.FindViewById<Spinner>(Resource.Id.rapporto_tipo_onere);

            //Programmo gli ascoltatori degli eventi.
            this.fieldDataControllo.Touch += this.DatePickerOnTouch;
            this.fieldDataProssimoControllo.Touch += this.DatePickerOnTouch;
            this.fieldOraInizioControllo.Touch += TimePickerOnTouch;
            this.fieldOraFineControllo.Touch += TimePickerOnTouch;
            // TextChanged fires on every change of the text, including the text set by
            // BindDataToViewTabRapporto when data is loaded or after a save.
            this.fieldDataControllo.TextChanged += (s, a) =>
            {
                this.AggiornaDataManutenzione();
            };

            //Programmo il click sul bottone che pulisce il controllo ora inizio
            this.buttonClearOraInizioControllo = this.FindViewById<ImageButton>(Resource.Id.rapporto_ora_inizio_button_clear);
            // The Tag stores the time field's resource id as text; ClearTimeButtonOnClick passes
            // this button to TimePickerHelper along with RootView.
            this.buttonClearOraInizioControllo.Tag = Resource.Id.rapporto_ora_inizio.ToString();
            this.buttonClearOraInizioControllo.Click += ClearTimeButtonOnClick;

            //Programmo il click sul bottone che pulisce il controllo ora fine
            this.buttonClearOraFineControllo = this.FindViewById<ImageButton>(Resource.Id.rapporto_ora_fine_button_clear);
            this.buttonClearOraFineControllo.Tag = Resource.Id.rapporto_ora_fine.ToString();
            this.buttonClearOraFineControllo.Click += ClearTimeButtonOnClick;

            //Programmo il click sul bottone che inserisce il  bollino
            this.buttonApplicaBollino = this.FindViewById<Button>(Resource.Id.rapporto_bollino_applica_button);
            this.buttonApplicaBollino.Click += ButtonApplicaBollinoOnClick;
        }

        /// <summary>
        /// This finds the four checkboxes, the four text areas and the Si/No pair; the pair's ids
        /// are the values of IdoneitaFunzionamentoImpiantoValueToRadioIdMap.
        /// </summary>
        protected virtual void InitializeTabConclusioni()
        {
            fieldPossibiliInterventi1 = FindViewById<CheckBox>(Resource.Id.rapporto_possibili_interventi_1_checkbox);
            fieldPossibiliInterventi2 = FindViewById<CheckBox>(Resource.Id.rapporto_possibili_interventi_2_checkbox);
            fieldPossibiliInterventi3 = FindViewById<CheckBox>(Resource.Id.rapporto_possibili_interventi_3_checkbox);
            fieldPossibiliInterventi4 = FindViewById<CheckBox>(Resource.Id.rapporto_possibili_interventi_4_checkbox);

            fieldLavoriEffettuati = FindViewById<EditText>(Resource.Id.rapporto_lavori_effettuati_editText);
            fieldOsservazioni = FindViewById<EditText>(Resource.Id.rapporto_osservazioni_editText);
            fieldRaccomandazioni = FindViewById<EditText>(Resource.Id.rapporto_raccomandazioni_editText);
            fieldPrescrizioni = FindViewById<EditText>(Resource.Id.rapporto_prescrizioni_editText);

            fieldIdoneitaFunzionamentoImpianto = FindViewById<RadioGroup>(Resource.Id.rapporto_idoneita_funzionamento_impianto);
            fieldIdoneitaFunzionamentoImpiantoSi = FindViewById<RadioButton>(Resource.Id.rapporto_idoneita_funzionamento_impianto_Si);
            fieldIdoneitaFunzionamentoImpiantoNo = FindViewById<RadioButton>(Resource.Id.rapporto_idoneita_funzionamento_impianto_No);
        }


        /// <summary>
        /// Each check is a RadioGroup with Si, No and Vuoto buttons, whose ids are the values of
        /// the matching ValueToRadioIdMap. The regions sort the checks into obligatory, conditional
        /// and optional ones.
        /// </summary>
        protected virtual void InitializeTabControlliLuogoInstallazione()
        {
            #region CONTROLLI OBBLIGATORI

            fieldB2_1 = FindViewById<RadioGroup>(Resource.Id.rapporto_b2_1);
            fieldB2_1Si = FindViewById<RadioButton>(Resource.Id.rapporto_b2_1_si);
            fieldB2_1No = FindViewById<RadioButton>(Resource.Id.rapporto_b2_1_no);
            fieldB2_1Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b2_1_vuoto);


            fieldB3_1 = FindViewById<RadioGroup>(Resource.Id.rapporto_b3_1);
            fieldB3_1Si = FindViewById<RadioButton>(Resource.Id.rapporto_b3_1_si);
            fieldB3_1No = FindViewById<RadioButton>(Resource.Id.rapporto_b3_1_no);
            fieldB3_1Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b3_1_vuoto);


            fieldB5_6 = FindViewById<RadioGroup>(Resource.Id.rapporto_b5_6);
            fieldB5_6Si = FindViewById<RadioButton>(Resource.Id.rapporto_b5_6_si);
            fieldB5_6No = FindViewById<RadioButton>(Resource.Id.rapporto_b5_6_no);
            fieldB5_6Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b5_6_vuoto);


            fieldB6_5 = FindViewById<RadioGroup>(Resource.Id.rapporto_b6_5);
            fieldB6_5Si = FindViewById<RadioButton>(Resource.Id.rapporto_b6_5_si);
            fieldB6_5No = FindViewById<RadioButton>(Resource.Id.rapporto_b6_5_no);
            fieldB6_5Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b6_5_vuoto);

            #endregion CONTROLLI OBBLIGATORI

            #region CONTROLLI CONDIZIONALI


            fieldB2_2 = FindViewById<RadioGroup>(Resource.Id.rapporto_b2_2);
            fieldB2_2Si = FindViewById<RadioButton>(Resource.Id.rapporto_b2_2_si);
            fieldB2_2No = FindViewById<RadioButton>(Resource.Id.rapporto_b2_2_no);
            fieldB2_2Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b2_2_vuoto);


            fieldB4_2 = FindViewById<RadioGroup>(Resource.Id.rapporto_b4_2);
            fieldB4_2Si = FindViewById<RadioButton>(Resource.Id.rapporto_b4_2_si);
            fieldB4_2No = FindViewById<RadioButton>(Resource.Id.rapporto_b4_2_no);
            fieldB4_2Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b4_2_vuoto);


            // The condensate drain group is backed by Campo2 when binding and when reading back.
            fieldScaricoCondenseIdoneo = FindViewById<RadioGroup>(Resource.Id.rapporto_scarico_condense_idoneo);
            fieldScaricoCondenseIdoneoSi = FindViewById<RadioButton>(Resource.Id.rapporto_scarico_condense_idoneo_si);
            fieldScaricoCondenseIdoneoNo = FindViewById<RadioButton>(Resource.Id.rapporto_scarico_condense_idoneo_no);
            fieldScaricoCondenseIdoneoVuoto = FindViewById<RadioButton>(Resource.Id.rapporto_scarico_condense_idoneo_vuoto);

            #endregion CONTROLLI CONDIZIONALI


            #region CONTROLLI OPZIONALI

            fieldB2_4 = FindViewById<RadioGroup>(Resource.Id.rapporto_b2_4);
            fieldB2_4Si = FindViewById<RadioButton>(Resource.Id.rapporto_b2_4_si);
            fieldB2_4No = FindViewById<RadioButton>(Resource.Id.rapporto_b2_4_no);
            fieldB2_4Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b2_4_vuoto);

            #endregion CONTROLLI OPZIONALI
        }


        /// <summary>
        /// This finds the six flue-gas groups with their buttons, using the same Si, No and Vuoto
        /// pattern as the other control tabs.
        /// </summary>
        protected virtual void InitializeTabControlliEvacuazioneProdottiCombustione()
        {
            #region CONTROLLI OBBLIGATORI

            fieldB3_4 = FindViewById<RadioGroup>(Resource.Id.rapporto_b3_4);
            fieldB3_4Si = FindViewById<RadioButton>(Resource.Id.rapporto_b3_4_si);
            fieldB3_4No = FindViewById<RadioButton>(Resource.Id.rapporto_b3_4_no);
            fieldB3_4Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b3_4_vuoto);


            fieldB3_5 = FindViewById<RadioGroup>(Resource.Id.rapporto_b3_5);
            fieldB3_5Si = FindViewById<RadioButton>(Resource.Id.rapporto_b3_5_si);
            fieldB3_5No = FindViewById<RadioButton>(Resource.Id.rapporto_b3_5_no);
            fieldB3_5Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b3_5_vuoto);


            fieldB6_3 = FindViewById<RadioGroup>(Resource.Id.rapporto_b6_3);
            fieldB6_3Si = FindViewById<RadioButton>(Resource.Id.rapporto_b6_3_si);
            fieldB6_3No = FindViewById<RadioButton>(Resource.Id.rapporto_b6_3_no);
            fieldB6_3Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b6_3_vuoto);

            #endregion CONTROLLI OBBLIGATORI

            #region CONTROLLI CONDIZIONALI


            fieldB4_1 = FindViewById<RadioGroup>(Resource.Id.rapporto_b4_1);
            fieldB4_1Si = FindViewById<RadioButton>(Resource.Id.rapporto_b4_1_si);
            fieldB4_1No = FindViewById<RadioButton>(Resource.Id.rapporto_b4_1_no);
            fieldB4_1Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b4_1_vuoto);


            fieldB6_4 = FindViewById<RadioGroup>(Resource.Id.rapporto_b6_4);
            fieldB6_4Si = FindViewById<RadioButton>(Resource.Id.rapporto_b6_4_si);
            fieldB6_4No = FindViewById<RadioButton>(Resource.Id.rapporto_b6_4_no);
            fieldB6_4Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b6_4_vuoto);


            fieldB3_6 = FindViewById<RadioGroup>(Resource.Id.rapporto_b3_6);
            fieldB3_6Si = FindViewById<RadioButton>(Resource.Id.rapporto_b3_6_si);
            fieldB3_6No = FindViewById<RadioButton>(Resource.Id.rapporto_b3_6_no);
            fieldB3_6Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b3_6_vuoto);

            #endregion CONTROLLI CONDIZIONALI
        }


        /// <summary>
        /// This finds fifteen groups; the manufacturer's-checks group is backed by Campo3, and the
        /// rest by the B5, B4 and B6 columns of the same names.
        /// </summary>
        protected virtual void InitializeTabControlliApparecchio()
        {
            #region CONTROLLI OBBLIGATORI

            fieldB5_3 = FindViewById<RadioGroup>(Resource.Id.rapporto_b5_3);
            fieldB5_3Si = FindViewById<RadioButton>(Resource.Id.rapporto_b5_3_si);
            fieldB5_3No = FindViewById<RadioButton>(Resource.Id.rapporto_b5_3_no);
            fieldB5_3Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b5_3_vuoto);


            fieldB5_1 = FindViewById<RadioGroup>(Resource.Id.rapporto_b5_1);
            fieldB5_1Si = FindViewById<RadioButton>(Resource.Id.rapporto_b5_1_si);
            fieldB5_1No = FindViewById<RadioButton>(Resource.Id.rapporto_b5_1_no);
            fieldB5_1Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b5_1_vuoto);


            fieldB5_2 = FindViewById<RadioGroup>(Resource.Id.rapporto_b5_2);
            fieldB5_2Si = FindViewById<RadioButton>(Resource.Id.rapporto_b5_2_si);
            fieldB5_2No = FindViewById<RadioButton>(Resource.Id.rapporto_b5_2_no);
            fieldB5_2Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b5_2_vuoto);


            fieldB5_7 = FindViewById<RadioGroup>(Resource.Id.rapporto_b5_7);
            fieldB5_7Si = FindViewById<RadioButton>(Resource.Id.rapporto_b5_7_si);
            fieldB5_7No = FindViewById<RadioButton>(Resource.Id.rapporto_b5_7_no);
            fieldB5_7Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b5_7_vuoto);


            fieldB5_8 = FindViewById<RadioGroup>(Resource.Id.rapporto_b5_8);
            fieldB5_8Si = FindViewById<RadioButton>(Resource.Id.rapporto_b5_8_si);
            fieldB5_8No = FindViewById<RadioButton>(Resource.Id.rapporto_b5_8_no);
            fieldB5_8Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b5_8_vuoto);


            fieldB5_5 = FindViewById<RadioGroup>(Resource.Id.rapporto_b5_5);
            fieldB5_5Si = FindViewById<RadioButton>(Resource.Id.rapporto_b5_5_si);
            fieldB5_5No = FindViewById<RadioButton>(Resource.Id.rapporto_b5_5_no);
            fieldB5_5Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b5_5_vuoto);


            fieldB5_12 = FindViewById<RadioGroup>(Resource.Id.rapporto_b5_12);
            fieldB5_12Si = FindViewById<RadioButton>(Resource.Id.rapporto_b5_12_si);
            fieldB5_12No = FindViewById<RadioButton>(Resource.Id.rapporto_b5_12_no);
            fieldB5_12Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b5_12_vuoto);


            fieldVerificheFabricanteEsitoPositivo = FindViewById<RadioGroup>(Resource.Id.rapporto_verifiche_fabbricante_esito_positivo);
            fieldVerificheFabricanteEsitoPositivoSi = FindViewById<RadioButton>(Resource.Id.rapporto_verifiche_fabbricante_esito_positivo_si);
            fieldVerificheFabricanteEsitoPositivoNo = FindViewById<RadioButton>(Resource.Id.rapporto_verifiche_fabbricante_esito_positivo_no);
            fieldVerificheFabricanteEsitoPositivoVuoto = FindViewById<RadioButton>(Resource.Id.rapporto_verifiche_fabbricante_esito_positivo_vuoto);

            #endregion CONTROLLI OBBLIGATORI

            #region CONTROLLI CONDIZIONALI


            fieldB5_10 = FindViewById<RadioGroup>(Resource.Id.rapporto_b5_10);
            fieldB5_10Si = FindViewById<RadioButton>(Resource.Id.rapporto_b5_10_si);
            fieldB5_10No = FindViewById<RadioButton>(Resource.Id.rapporto_b5_10_no);
            fieldB5_10Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b5_10_vuoto);


            fieldB5_9 = FindViewById<RadioGroup>(Resource.Id.rapporto_b5_9);
            fieldB5_9Si = FindViewById<RadioButton>(Resource.Id.rapporto_b5_9_si);
            fieldB5_9No = FindViewById<RadioButton>(Resource.Id.rapporto_b5_9_no);
            fieldB5_9Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b5_9_vuoto);


            fieldB5_11 = FindViewById<RadioGroup>(Resource.Id.rapporto_b5_11);
            fieldB5_11Si = FindViewById<RadioButton>(Resource.Id.rapporto_b5_11_si);
            fieldB5_11No = FindViewById<RadioButton>(Resource.Id.rapporto_b5_11_no);
            fieldB5_11Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b5_11_vuoto);


            fieldB4_4 = FindViewById<RadioGroup>(Resource.Id.rapporto_b4_4);
            fieldB4_4Si = FindViewById<RadioButton>(Resource.Id.rapporto_b4_4_si);
            fieldB4_4No = FindViewById<RadioButton>(Resource.Id.rapporto_b4_4_no);
            fieldB4_4Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b4_4_vuoto);


            fieldB5_13 = FindViewById<RadioGroup>(Resource.Id.rapporto_b5_13);
            fieldB5_13Si = FindViewById<RadioButton>(Resource.Id.rapporto_b5_13_si);
            fieldB5_13No = FindViewById<RadioButton>(Resource.Id.rapporto_b5_13_no);
            fieldB5_13Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b5_13_vuoto);


            fieldB4_3 = FindViewById<RadioGroup>(Resource.Id.rapporto_b4_3);
            fieldB4_3Si = FindViewById<RadioButton>(Resource.Id.rapporto_b4_3_si);
            fieldB4_3No = FindViewById<RadioButton>(Resource.Id.rapporto_b4_3_no);
            fieldB4_3Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b4_3_vuoto);

            #endregion CONTROLLI CONDIZIONALI


            #region CONTROLLI OPZIONALI

            fieldB6_2 = FindViewById<RadioGroup>(Resource.Id.rapporto_b6_2);
            fieldB6_2Si = FindViewById<RadioButton>(Resource.Id.rapporto_b6_2_si);
            fieldB6_2No = FindViewById<RadioButton>(Resource.Id.rapporto_b6_2_no);
            fieldB6_2Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b6_2_vuoto);

            #endregion CONTROLLI OPZIONALI
        }

        /// <summary>
        /// The fieldsets are set up and collapsed before the text views are found, so the tab opens
        /// with every section closed. The views found here are filled only by
        /// BindDataToViewTabApparecchio.
        /// </summary>
        protected virtual void InitializeTabApparecchio()
        {
            this.InitializeTabApparecchioFieldsets();
            this.ApparecchioFieldsetsCollapseAll();

            this.fieldApparecchioMarca = this.FindViewById<TextView>(Resource.Id.apparecchio_marca_textView);
            this.fieldApparecchioModello = this.FindViewById<TextView>(Resource.Id.apparecchio_modello_textView);
            this.fieldApparecchioCodiceProduzione = this.FindViewById<TextView>(Resource.Id.apparecchio_codice_produzione_textView);
            this.fieldApparecchioMatricola = this.FindViewById<TextView>(Resource.Id.apparecchio_matricola_textView);
            this.fieldApparecchioAnnoCostruzione = this.FindViewById<TextView>(Resource.Id.apparecchio_anno_costruzione_textView);

            this.fieldApparecchioDenominazione = this.FindViewById<TextView>(Resource.Id.apparecchio_denominazione_textView);
            this.fieldApparecchioNumeroApparecchio = this.FindViewById<TextView>(Resource.Id.apparecchio_numero_apparecchio_textView);
            this.fieldApparecchioDataInstallazione = this.FindViewById<TextView>(Resource.Id.apparecchio_data_installazione_textView);
            this.fieldApparecchioInstallatore = this.FindViewById<TextView>(Resource.Id.apparecchio_installatore_textView);
            this.fieldApparecchioLocaleInstallazione = this.FindViewById<TextView>(Resource.Id.apparecchio_locale_installazione_textView);
            this.fieldApparecchioDataPrimaAccensione = this.FindViewById<TextView>(Resource.Id.apparecchio_data_prima_accensione_textView);
            this.fieldApparecchioDataDismissione = this.FindViewById<TextView>(Resource.Id.apparecchio_data_dismissione_textView);

            this.fieldApparecchioStato = this.FindViewById<TextView>(Resource.Id.apparecchio_stato_textView);
            this.fieldApparecchioAnniGaranzia = this.FindViewById<TextView>(Resource.Id.apparecchio_anni_garanzia_textView);

            this.fieldApparecchioDataScadenzaAnalisi = this.FindViewById<TextView>(Resource.Id.apparecchio_data_scadenza_analisi_textView);
            this.fieldApparecchioDataScadenzaManutenzione = this.FindViewById<TextView>(Resource.Id.apparecchio_data_scadenza_manutenzione_textView);

            this.fieldApparecchioDataAnalisi1 = this.FindViewById<TextView>(Resource.Id.apparecchio_data_ultima_analisi_textView);
            this.fieldApparecchioDataAnalisi2 = this.FindViewById<TextView>(Resource.Id.apparecchio_data_penultima_analisi_textView);
            this.fieldApparecchioDataAnalisi3 = this.FindViewById<TextView>(Resource.Id.apparecchio_data_terzultima_analisi_textView);
            this.fieldApparecchioDataAnalisi4 = this.FindViewById<TextView>(Resource.Id.apparecchio_data_quartultima_analisi_textView);

            this.fieldApparecchioDataManutenzione1 = this.FindViewById<TextView>(Resource.Id.apparecchio_data_ultima_manutenzione_textView);
            this.fieldApparecchioDataManutenzione2 = this.FindViewById<TextView>(Resource.Id.apparecchio_data_penultima_manutenzione_textView);
            this.fieldApparecchioDataManutenzione3 = this.FindViewById<TextView>(Resource.Id.apparecchio_data_terzultima_manutenzione_textView);
            this.fieldApparecchioDataManutenzione4 = this.FindViewById<TextView>(Resource.Id.apparecchio_data_quartultima_manutenzione_textView);
            this.fieldApparecchioDataManutenzione5 = this.FindViewById<TextView>(Resource.Id.apparecchio_data_quintultima_manutenzione_textView);
        }

        /// <summary>
        /// The fieldsets are initialized and collapsed first, then the views of the six sections
        /// are found. BindDataToViewTabImpianto fills them, and nothing reads them back.
        /// </summary>
        protected virtual void InitializeTabImpianto()
        {
            this.InitializeTabImpiantoFieldsets();
            this.ImpiantoFieldsetsCollapseAll();

            this.fieldImpiantoCodiceCatasto = this.FindViewById<EditText>(Resource.Id.impianto_dati_generali_codice_catasto_textView);
            this.fieldImpiantoTarga = this.FindViewById<EditText>(Resource.Id.impianto_dati_generali_targa_textView);
            this.fieldImpiantoPotenzaTermicaMassima = this.FindViewById<EditText>(Resource.Id.impianto_dati_generali_potenza_termica_max_textView);

            this.fieldImpiantoComuneId = this.FindViewById<TextView>(Resource.Id.impianto_indirizzo_comune_id_textView);
            this.fieldImpiantoComune = this.FindViewById<AutoCompleteTextView>(Resource.Id.impianto_indirizzo_comune_autoCompleteTextView);
            this.fieldImpiantoCap = this.FindViewById<EditText>(Resource.Id.impianto_indirizzo_cap_textView);
            this.fieldImpiantoProvincia = this.FindViewById<EditText>(Resource.Id.impianto_indirizzo_provincia_textView);
            this.fieldImpiantoZona = this.FindViewById<AutoCompleteTextView>(Resource.Id.impianto_indirizzo_zona_autoCompleteTextView);
            this.fieldImpiantoZonaCodice = this.FindViewById<TextView>(Resource.Id.impianto_indirizzo_zona_codice_textView);
            this.fieldImpiantoIndirizzo = this.FindViewById<EditText>(Resource.Id.impianto_indirizzo_indirizzo_textView);
            this.fieldImpiantoNumeroCivico = this.FindViewById<EditText>(Resource.Id.impianto_indirizzo_numero_civico_textView);
            this.fieldImpiantoPalazzo = this.FindViewById<EditText>(Resource.Id.impianto_indirizzo_palazzo_textView);
            this.fieldImpiantoScala = this.FindViewById<EditText>(Resource.Id.impianto_indirizzo_scala_textView);
            this.fieldImpiantoPiano = this.FindViewById<EditText>(Resource.Id.impianto_indirizzo_piano_textView);
            this.fieldImpiantoInterno = this.FindViewById<EditText>(Resource.Id.impianto_indirizzo_interno_textView);

            this.fieldImpiantoLatitudine = this.FindViewById<TextView>(Resource.Id.impianto_coordinate_latitudine_textView);
            this.fieldImpiantoLongitudine = this.FindViewById<TextView>(Resource.Id.impianto_coordinate_longitudine_textView);

            this.fieldImpiantoDatiCatastaliFoglio = this.FindViewById<TextView>(Resource.Id.impianto_dati_catastali_foglio_textView);
            this.fieldImpiantoDatiCatastaliParticella = this.FindViewById<TextView>(Resource.Id.impianto_dati_catastali_particella_textView);
            this.fieldImpiantoDatiCatastaliSubalterno = this.FindViewById<TextView>(Resource.Id.impianto_dati_catastali_subalterno_textView);
            this.fieldImpiantoDatiCatastaliSezione = this.FindViewById<TextView>(Resource.Id.impianto_dati_catastali_sezione_textView);

            this.fieldImpiantoBollettaPod = this.FindViewById<TextView>(Resource.Id.impianto_contatore_pod_textView);
            this.fieldImpiantoBollettaPdr = this.FindViewById<TextView>(Resource.Id.impianto_contatore_pdr_textView);
            this.fieldImpiantoBollettaIntestatario = this.FindViewById<TextView>(Resource.Id.impianto_contatore_bolletta_intestatario_textView);
            this.fieldImpiantoBollettaIndirizzo = this.FindViewById<TextView>(Resource.Id.impianto_contatore_bolletta_indirizzo_textView);
            this.fieldImpiantoBollettaCodiceFiscale = this.FindViewById<TextView>(Resource.Id.impianto_contatore_bolletta_codice_fiscale_textView);

            this.fieldResponsabileTitoloResponsabilita = this.FindViewById<TextView>(Resource.Id.impianto_responsabile_titolo_textView);
            this.fieldResponsabileCognome = this.FindViewById<TextView>(Resource.Id.impianto_responsabile_cognome_textView);
            this.fieldResponsabileNome = this.FindViewById<TextView>(Resource.Id.impianto_responsabile_nome_textView);
            this.fieldResponsabileCap = this.FindViewById<TextView>(Resource.Id.impianto_responsabile_cap_textView);
            this.fieldResponsabileProvincia = this.FindViewById<TextView>(Resource.Id.impianto_responsabile_provincia_textView);
            this.fieldResponsabileRagioneSociale = this.FindViewById<TextView>(Resource.Id.impianto_responsabile_ragione_sociale_textView);
            this.fieldResponsabileComune = this.FindViewById<TextView>(Resource.Id.impianto_responsabile_comune_textView);
            this.fieldResponsabileIndirizzo = this.FindViewById<TextView>(Resource.Id.impianto_responsabile_indirizzo_textView);
            this.fieldResponsabileNumeroCivico = this.FindViewById<TextView>(Resource.Id.impianto_responsabile_numero_civico_textView);
            this.fieldResponsabileCodiceFiscale = this.FindViewById<TextView>(Resource.Id.impianto_responsabile_codice_fiscale_textView);
            this.fieldResponsabilePartitaIva = this.FindViewById<TextView>(Resource.Id.impianto_responsabile_partita_iva_textView);
            this.fieldResponsabileTelefono = this.FindViewById<TextView>(Resource.Id.impianto_responsabile_telefono_textView);

            this.fieldImpiantoDataScadenzaBollino = this.FindViewById<TextView>(Resource.Id.impianto_dati_generali_data_scadenza_bollino_textView);
            this.fieldImpiantoDataScadenzaContratto = this.FindViewById<TextView>(Resource.Id.impianto_dati_generali_data_scadenza_contratto_textView);
        }

        /// <summary>
        /// This attaches the expand and collapse buttons and the legend clicks, then appends the
        /// six legends to ApparecchioFieldsetLabels. Because the legends are appended, a repeated
        /// call would list each of them twice.
        /// </summary>
        protected virtual void InitializeTabApparecchioFieldsets()
        {
            this.buttonApparecchioExpandAllFieldsets = this.FindViewById<Button>(Resource.Id.apparecchio_fieldsets_button_expandAll);
            this.buttonApparecchioCollapseAllFieldsets = this.FindViewById<Button>(Resource.Id.apparecchio_fieldsets_button_collapseAll);
            this.buttonApparecchioExpandAllFieldsets.Click += ButtonApparecchioExpandAllFieldsetsOnClick;
            this.buttonApparecchioCollapseAllFieldsets.Click += ButtonApparecchioFieldsetsCollapseAllOnClick;

            this.fieldsetLabelApparecchioDatiGenerali = this.FindViewById<TextView>(Resource.Id.apparecchio_fieldset_dati_generali_label);
            this.fieldsetLabelApparecchioStato = this.FindViewById<TextView>(Resource.Id.apparecchio_fieldset_stato_label);
            this.fieldsetLabelApparecchioDatiInstallazione = this.FindViewById<TextView>(Resource.Id.apparecchio_fieldset_dati_installazione_label);
            this.fieldsetLabelApparecchioScadenze = this.FindViewById<TextView>(Resource.Id.apparecchio_fieldset_date_scadenza_label);
            this.fieldsetLabelApparecchioDateAnalisi = this.FindViewById<TextView>(Resource.Id.apparecchio_fieldset_date_analisi_label);
            this.fieldsetLabelApparecchioDateManutenzioni = this.FindViewById<TextView>(Resource.Id.apparecchio_fieldset_date_manutenzioni_label);

            this.fieldsetLabelApparecchioDatiGenerali.Click += FieldsetLegendApparecchioOnClick;
            this.fieldsetLabelApparecchioStato.Click += FieldsetLegendApparecchioOnClick;
            this.fieldsetLabelApparecchioDatiInstallazione.Click += FieldsetLegendApparecchioOnClick;
            this.fieldsetLabelApparecchioScadenze.Click += FieldsetLegendApparecchioOnClick;
            this.fieldsetLabelApparecchioDateAnalisi.Click += FieldsetLegendApparecchioOnClick;
            this.fieldsetLabelApparecchioDateManutenzioni.Click += FieldsetLegendApparecchioOnClick;

            // A subclass may have set the list to null, so it is recreated before the legends are
            // added.
            if (this.ApparecchioFieldsetLabels == null)
                this.ApparecchioFieldsetLabels = new List<TextView>();

            this.ApparecchioFieldsetLabels.Add(this.fieldsetLabelApparecchioDatiGenerali);
            this.ApparecchioFieldsetLabels.Add(this.fieldsetLabelApparecchioStato);
            this.ApparecchioFieldsetLabels.Add(this.fieldsetLabelApparecchioDatiInstallazione);
            this.ApparecchioFieldsetLabels.Add(this.fieldsetLabelApparecchioScadenze);
            this.ApparecchioFieldsetLabels.Add(this.fieldsetLabelApparecchioDateManutenzioni);
            this.ApparecchioFieldsetLabels.Add(this.fieldsetLabelApparecchioDateAnalisi);
        }

        /// <summary>
        /// Unlike the Apparecchio legends, each Impianto legend gets its content panel's id as text
        /// in Tag before its click handler is attached.
        /// </summary>
        protected virtual void InitializeTabImpiantoFieldsets()
        {
            this.buttonImpiantoExpandAllFieldsets = this.FindViewById<Button>(Resource.Id.impianto_fieldsets_button_expandAll);
            this.buttonImpiantoCollapseAllFieldsets = this.FindViewById<Button>(Resource.Id.impianto_fieldsets_button_collapseAll);
            this.buttonImpiantoExpandAllFieldsets.Click += ButtonImpiantoExpandAllFieldsetsOnClick;
            this.buttonImpiantoCollapseAllFieldsets.Click += ButtonImpiantoFieldsetsCollapseAllOnClick;

            this.fieldsetLabelImpiantoDatiGenerali = this.FindViewById<TextView>(Resource.Id.impianto_fieldset_dati_generali_label);
            this.fieldsetLabelImpiantoIndirizzo = this.FindViewById<TextView>(Resource.Id.impianto_fieldset_indirizzo_label);
            this.fieldsetLabelImpiantoCoordinateGeografiche = this.FindViewById<TextView>(Resource.Id.impianto_fieldset_coordinate_geografiche_label);
            this.fieldsetLabelImpiantoDatiCatastali = this.FindViewById<TextView>(Resource.Id.impianto_fieldset_dati_catastali_label);
            this.fieldsetLabelImpiantoResponsabile = this.FindViewById<TextView>(Resource.Id.impianto_fieldset_responsabile_label);
            this.fieldsetLabelImpiantoContatore = this.FindViewById<TextView>(Resource.Id.impianto_fieldset_contatore_label);

            this.fieldsetContentImpiantoDatiGenerali = this.FindViewById<LinearLayout>(Resource.Id.impianto_fieldset_dati_generali_content);
            this.fieldsetContentImpiantoIndirizzo = this.FindViewById<LinearLayout>(Resource.Id.impianto_fieldset_indirizzo_content);
            this.fieldsetContentImpiantoDatiCatastali = this.FindViewById<LinearLayout>(Resource.Id.impianto_fieldset_dati_catastali_content);
            this.fieldsetContentImpiantoCoordinateGeografiche = this.FindViewById<LinearLayout>(Resource.Id.impianto_fieldset_coordinate_geografiche_content);
            this.fieldsetContentImpiantoResponsabile = this.FindViewById<LinearLayout>(Resource.Id.impianto_fieldset_responsabile_content);
            this.fieldsetContentImpiantoContatore = this.FindViewById<LinearLayout>(Resource.Id.impianto_fieldset_contatore_content);

            // The Tag links each legend to the LinearLayout found just above it, for the fieldset
            // helper calls that receive the legend.
            this.fieldsetLabelImpiantoDatiGenerali.Tag = Resource.Id.impianto_fieldset_dati_generali_content.ToString();
            this.fieldsetLabelImpiantoIndirizzo.Tag = Resource.Id.impianto_fieldset_indirizzo_content.ToString();
            this.fieldsetLabelImpiantoDatiCatastali.Tag = Resource.Id.impianto_fieldset_dati_catastali_content.ToString();
            this.fieldsetLabelImpiantoCoordinateGeografiche.Tag = Resource.Id.impianto_fieldset_coordinate_geografiche_content.ToString();
            this.fieldsetLabelImpiantoResponsabile.Tag = Resource.Id.impianto_fieldset_responsabile_content.ToString();
            this.fieldsetLabelImpiantoContatore.Tag = Resource.Id.impianto_fieldset_contatore_content.ToString();

            this.fieldsetLabelImpiantoDatiGenerali.Click += FieldsetLegendImpiantoOnClick;
            this.fieldsetLabelImpiantoIndirizzo.Click += FieldsetLegendImpiantoOnClick;
            this.fieldsetLabelImpiantoDatiCatastali.Click += FieldsetLegendImpiantoOnClick;
            this.fieldsetLabelImpiantoCoordinateGeografiche.Click += FieldsetLegendImpiantoOnClick;
            this.fieldsetLabelImpiantoResponsabile.Click += FieldsetLegendImpiantoOnClick;
            this.fieldsetLabelImpiantoContatore.Click += FieldsetLegendImpiantoOnClick;

            if (this.ImpiantoFieldsetLabels == null)
                this.ImpiantoFieldsetLabels = new List<TextView>();

            this.ImpiantoFieldsetLabels.Add(this.fieldsetLabelImpiantoDatiGenerali);
            this.ImpiantoFieldsetLabels.Add(this.fieldsetLabelImpiantoIndirizzo);
            this.ImpiantoFieldsetLabels.Add(this.fieldsetLabelImpiantoDatiCatastali);
            this.ImpiantoFieldsetLabels.Add(this.fieldsetLabelImpiantoCoordinateGeografiche);
            this.ImpiantoFieldsetLabels.Add(this.fieldsetLabelImpiantoResponsabile);
            this.ImpiantoFieldsetLabels.Add(this.fieldsetLabelImpiantoContatore);
        }

        /// <summary>
        /// The clicked legend is cast to TextView and toggled between the show and hide drawables,
        /// with RootView passed along.
        /// </summary>
        protected void FieldsetLegendApparecchioOnClick(object sender, EventArgs e)
        {
            CollapsibleFieldsetHelper.ToggleVisibility(RootView, (TextView)sender, Resource.Drawable.fieldset_show, Resource.Drawable.fieldset_hide);
        }

        protected void FieldsetLegendImpiantoOnClick(object sender, EventArgs e)
        {
            CollapsibleFieldsetHelper.ToggleVisibility(RootView, (TextView)sender, Resource.Drawable.fieldset_show, Resource.Drawable.fieldset_hide);
        }

        /// <summary>
        /// This finds the four documentation groups and their buttons; their ids match the keys'
        /// values in the B1 and B3_3 maps.
        /// </summary>
        protected virtual void InitializeTabDocumentazione()
        {
            fieldB1_1 = FindViewById<RadioGroup>(Resource.Id.rapporto_b1_1);
            fieldB1_1Si = FindViewById<RadioButton>(Resource.Id.rapporto_b1_1_si);
            fieldB1_1No = FindViewById<RadioButton>(Resource.Id.rapporto_b1_1_no);
            fieldB1_1Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b1_1_vuoto);


            fieldB1_2 = FindViewById<RadioGroup>(Resource.Id.rapporto_b1_2);
            fieldB1_2Si = FindViewById<RadioButton>(Resource.Id.rapporto_b1_2_si);
            fieldB1_2No = FindViewById<RadioButton>(Resource.Id.rapporto_b1_2_no);
            fieldB1_2Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b1_2_vuoto);


            fieldB1_3 = FindViewById<RadioGroup>(Resource.Id.rapporto_b1_3);
            fieldB1_3Si = FindViewById<RadioButton>(Resource.Id.rapporto_b1_3_si);
            fieldB1_3No = FindViewById<RadioButton>(Resource.Id.rapporto_b1_3_no);
            fieldB1_3Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b1_3_vuoto);


            fieldB3_3 = FindViewById<RadioGroup>(Resource.Id.rapporto_b3_3);
            fieldB3_3Si = FindViewById<RadioButton>(Resource.Id.rapporto_b3_3_si);
            fieldB3_3No = FindViewById<RadioButton>(Resource.Id.rapporto_b3_3_no);
            fieldB3_3Vuoto = FindViewById<RadioButton>(Resource.Id.rapporto_b3_3_vuoto);

        }

        /// <summary>
        /// This finds both signature images and wires the four buttons to the insert and delete
        /// actions.
        /// </summary>
        protected virtual void InitializeTabFirme()
        {
            fieldFirmaCliente = FindViewById<ImageView>(Resource.Id.rapporto_firma_cliente_imageView);
            fieldFirmaTecnico = FindViewById<ImageView>(Resource.Id.rapporto_firma_tecnico_imageView);

            buttonFirmaTecnico = base.FindViewById<Button>(Resource.Id.rapporto_firma_tecnico_button);
            buttonFirmaTecnico.Click += FirmaTecnicoButtonOnClick;

            buttonDeleteFirmaCliente = base.FindViewById<Button>(Resource.Id.rapporto_delete_firma_cliente_button);
            buttonDeleteFirmaCliente.Click += FirmaClienteDeleteButtonOnClick;

            buttonFirmaCliente = base.FindViewById<Button>(Resource.Id.rapporto_firma_cliente_button);
            buttonFirmaCliente.Click += FirmaClienteButtonOnClick;
            
            buttonDeleteFirmaTecnico = base.FindViewById<Button>(Resource.Id.rapporto_delete_firma_tecnico_button);
            buttonDeleteFirmaTecnico.Click += FirmaTecnicoDeleteButtonOnClick;
        }


        /// <summary>
        /// Loads the local report of the machine the form was started with ("idMacchina"), as the
        /// RCT forms do, then the lists of the spinners and the signatures; a missing machine gives
        /// a new report.
        /// </summary>
        protected override void LoadViewData()
        {
            var int32_IdMacchina = 0;
            // TryParse leaves 0 when the extra is absent or not numeric; null becomes "" first,
            // and both give 0.
            Int32.TryParse(this.Intent.GetStringExtra("idMacchina") ?? "", out int32_IdMacchina);
            // An id of 0, or a machine with no stored report, gives a new report whose Id of 0
            // makes IsTransient true.
            this.data = int32_IdMacchina == 0 ? new RapportoControllo() : this.dao.GetByIdMacchina(int32_IdMacchina) ?? new RapportoControllo();

            // Dates and times are normalized before the snapshot is taken, so normalization alone
            // does not show up as a pending change.
            this.data.DataInterv = ParseHelper.CorreggiFormatoData(this.data.DataInterv);
            this.data.ScadenzaAnalisi = ParseHelper.CorreggiFormatoData(this.data.ScadenzaAnalisi);
            this.data.ScadenzaContratto = ParseHelper.CorreggiFormatoData(this.data.ScadenzaContratto);
            this.data.ScadenzaManutenzione = ParseHelper.CorreggiFormatoData(this.data.ScadenzaManutenzione);
            this.data.DataInstApp = ParseHelper.CorreggiFormatoData(this.data.DataInstApp);
            this.data.DalleOre = ParseHelper.CorreggiFormatoOra(this.data.DalleOre);
            this.data.AlleOre = ParseHelper.CorreggiFormatoOra(this.data.AlleOre);
            // A stored "0" technician becomes empty. Otherwise BindDataToViewTabRapporto would add
            // "0" as a spinner option, since it adds any non-empty stored name.
            this.data.NomeTecnico = this.data.NomeTecnico != "0" ? this.data.NomeTecnico : "";
            this.dataOriginal = this.data.Clone();

            // Null lists are replaced with empty ones, so the spinner dictionaries built from them
            // are empty rather than throwing.
            this.tecnici = this.tecnicoDao.GetList() ?? new List<Collabor>();
            this.ditte = this.dittaDao.GetList() ?? new List<Dati_Ditta>();
            // Signatures are found by the report's idRapporto with fallback 0; a report with no
            // row gets an empty Firme.
            this.firme = this.firmeDao.GetByIdRapporto(Parser.ParseInt32(this.data.idRapporto, 0)) ?? new Firme();
        }

        /// <summary>
        /// This returns true when either Id or idMacchina parses to a non-zero value, and false for
        /// null parameters. For example, {"idMacchina":"12"} is valid, while {"Id":"x"} alone is
        /// not. A key that is absent sets the out string to null, which is parsed with fallback 0.
        /// </summary>
        protected virtual bool InitParamsValid(Dictionary<string, string> parameters = null)
        {
            string idString = "";
            if (parameters!=null)
                parameters?.TryGetValue("Id", out idString);
            int id = Parser.ParseInt32(idString, 0);

            string idMacchinaString = "";
            if (parameters!=null)
                parameters?.TryGetValue("idMacchina", out idMacchinaString);
            int idMacchina = Parser.ParseInt32(idMacchinaString, 0);

            return (id != 0 || idMacchina != 0);
        }

        /// <summary>
        /// Stores the signature as Base64 PNG on the report's Firme row, as the RCT forms do; a null
        /// bitmap clears it.
        /// </summary>
        protected void SetFirmaCliente(Bitmap signatureBitmap, Action<bool> onCompleted = null)
        {
            SetFirma(signatureBitmap, (firma, firmaBase64) => firma.FirmaCliente = firmaBase64, onCompleted);
        }

        /// <summary>
        /// This is the same as SetFirmaCliente for the FirmaTecnico column; the setter lambda is
        /// the only difference.
        /// </summary>
        protected void SetFirmaTecnico(Bitmap signatureBitmap, Action<bool> onCompleted = null)
        {
            SetFirma(signatureBitmap, (firma, firmaBase64) => firma.FirmaTecnico = firmaBase64, onCompleted);
        }

        /// <summary>
        /// The bitmap is encoded, the report's Firme row is loaded or created, the caller's setter
        /// fills one column, and the row is written and redrawn before the callback runs.
        /// </summary>
        private void SetFirma(Bitmap signatureBitmap, Action<Firme, string> setFirma, Action<bool> onCompleted)
        {
            // A cleared signature stores this empty string, not null.
            string firmaBase64 = "";

            if (signatureBitmap != null)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    // PNG is lossless, so Android ignores the quality argument of 0 for this
                    // format.
                    signatureBitmap.Compress(Bitmap.CompressFormat.Png, 0, stream);
                    // The stream's bytes become the Base64 text that BindDataToViewTabFirme and
                    // GenerateAndSaveReport decode.
                    firmaBase64 = System.Convert.ToBase64String(stream.ToArray());
                }
            }

            // The existing row is reused, so only this signature is overwritten.
            var firma = this.firmeDao.GetByIdRapporto(Parser.ParseInt32(this.data.idRapporto, 0)) ?? new Firme();

            // Both ids are written on every save, so a row found by idRapporto also carries the
            // current offline Id, which GenerateAndSaveReport looks it up by.
            firma.IdRapporto = Parser.ParseInt32(this.data.idRapporto, 0);
            firma.IdRapportoOffline = this.data.Id;
            setFirma(firma, firmaBase64);

            // Id 0 means the row came from new Firme() and must be inserted. The count of changed
            // rows decides success.
            var rowsChanged = firma.Id == 0 ? this.firmeDao.Insert(firma) : this.firmeDao.Update(firma);

            // The cache is replaced even when the write changed no row, so the image shown is the
            // value that was attempted.
            this.firme = firma;

            this.BindDataToViewTabFirme();

            // The caller's lambda runs after the redraw, and gets true only when a row changed.
            onCompleted?.Invoke(rowsChanged != 0);
        }


        /// <summary>
        /// Each handled item returns true so the event stops here. A null item gives a null ItemId,
        /// which matches no case; it reaches the base class along with every other id.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item?.ItemId)
            {
                case Resource.Id.action_aggiorna_scadenze:
                    this.ActionAggiornaScadenze();
                    return true;


                #region Punti del menu per le principali operazioni dell'entità


                case Resource.Id.action_edit_rct1:
                    this.ActionEditRct1();
                    return true;



                case Resource.Id.action_includi_controlli:
                    this.ActionIncludiControlli();
                    return true;


                case Resource.Id.action_escludi_controlli:
                    this.ActionEscludiControlli();
                    return true;



                #endregion Punti del menu per le principali operazioni dell'entità

                #region Punti del menu per accedere alle funzioni per la scheda controlli

                                case Resource.Id.action_save_reportAndOpen:
                    this.ActionSaveReportAndOpen();
                    return true;


                case Resource.Id.action_save_reportAndShare:
                    this.ActionSaveReportAndShare();
                    return true;


                case Resource.Id.action_sendByEmail:
                    this.ActionSaveReportAndSendByEmail();
                    return true;


                case Resource.Id.action_save_report:
                    this.ActionSaveReport();
                    return true;
                #endregion Punti del menu per accedere alle funzioni per la scheda controlli
            }


            return base.OnOptionsItemSelected(item);
        }


        /// <summary>
        /// TimeSpan custom formats need the colon escaped, and hh there is the hour count from 00
        /// to 23, so 9:05 becomes "09:05".
        /// </summary>
        protected void OraInizioControlloOnTimeSet(object sender, TimePickerDialog.TimeSetEventArgs eventArgs)
        {
            this.fieldOraInizioControllo.Text = new TimeSpan(eventArgs.HourOfDay, eventArgs.Minute, 0).ToString("hh\\:mm");
        }


        protected void OraFineControlloOnTimeSet(object sender, TimePickerDialog.TimeSetEventArgs eventArgs)
        {
            this.fieldOraFineControllo.Text = new TimeSpan(eventArgs.HourOfDay, eventArgs.Minute, 0).ToString("hh\\:mm");
        }



        /// <summary>
        /// Positions come from the tab strip and index TabPanels, so they line up only while every
        /// panel id was found in the layout.
        /// </summary>
        protected virtual void SetActiveTabPanel(int position)
        {
            TabLayoutHelper.SetActiveTabPanel(position, TabPanels, TabContainerScrollView);
        }


        protected void ShowDialogFirmaCliente(Action<Bitmap> onSigned = null)
        {
        }


        protected void ShowDialogFirmaTecnico(Action<Bitmap> onSigned = null)
        {
        }


        /// <summary>
        /// The data field itself is passed by ref, so the tab readers write straight into data;
        /// HasPendingChanges and ActionSave rely on this.
        /// </summary>
        protected override void BindViewToData()
        {
            GetViewData(ref data);
        }


        protected override void BindDataToViewValidationSummaries()
        {
        }


        /// <summary>
        /// No result Intent is handed back to the activity that started this one.
        /// </summary>
        protected override Intent GetActivityResultData()
        {
            return null;
        }

        /// <summary>
        /// This presets control columns in data only; the caller redraws the views. When includi is
        /// false, every field here gets VUOTO. When true, most fields get SI and B6_3 gets NO, and
        /// the B2 group depends on the location. For example, with Esterno, B2_1, B2_2 and B2_3 get
        /// NON_CONFORME_NON_SANABILE and B2_4 gets SI.
        /// </summary>
        protected void ImpostaControlli(bool includi)
        {
            //CONTROLLI OBBLIGATORI
            data.B1_1 = (includi ? (int)ControlloStato.SI : (int)ControlloStato.VUOTO).ToString();
            data.B1_2 = (includi ? (int)ControlloStato.SI : (int)ControlloStato.VUOTO).ToString();
            data.B1_3 = (includi ? (int)ControlloStato.SI : (int)ControlloStato.VUOTO).ToString();
            data.B1_4 = (includi ? (int)ControlloStato.SI : (int)ControlloStato.VUOTO).ToString();

            // This is an exact comparison with the Esterno option value; any other text, null
            // included, takes the else branch, where the B2 roles are swapped.
            if (data.LocaleInstallazione == LocaleInstallazioneValues.Esterno.Value)
            {
                data.B2_1 = (includi ? (int)ControlloStato.NON_CONFORME_NON_SANABILE : (int)ControlloStato.VUOTO).ToString();
                data.B2_4 = (includi ? (int)ControlloStato.SI : (int)ControlloStato.VUOTO).ToString();
                data.B2_2 = (includi ? (int)ControlloStato.NON_CONFORME_NON_SANABILE : (int)ControlloStato.VUOTO).ToString();
                data.B2_3 = (includi ? (int)ControlloStato.NON_CONFORME_NON_SANABILE : (int)ControlloStato.VUOTO).ToString();
            }
            else
            {
                data.B2_1 = (includi ? (int)ControlloStato.SI : (int)ControlloStato.VUOTO).ToString();
                data.B2_4 = (includi ? (int)ControlloStato.NON_CONFORME_NON_SANABILE : (int)ControlloStato.VUOTO).ToString();
                data.B2_2 = (includi ? (int)ControlloStato.SI : (int)ControlloStato.VUOTO).ToString();
                data.B2_3 = (includi ? (int)ControlloStato.SI : (int)ControlloStato.VUOTO).ToString();
            }

            data.B3_2 = (includi ? (int)ControlloStato.SI : (int)ControlloStato.VUOTO).ToString();

            data.B5_4 = (includi ? (int)ControlloStato.SI : (int)ControlloStato.VUOTO).ToString();
            data.B6_1 = (includi ? (int)ControlloStato.SI : (int)ControlloStato.VUOTO).ToString();

            data.B5_6 = (includi ? (int)ControlloStato.SI : (int)ControlloStato.VUOTO).ToString();
            data.B5_5 = (includi ? (int)ControlloStato.SI : (int)ControlloStato.VUOTO).ToString();
            data.B5_9 = (includi ? (int)ControlloStato.SI : (int)ControlloStato.VUOTO).ToString();
            data.B5_7 = (includi ? (int)ControlloStato.SI : (int)ControlloStato.VUOTO).ToString();
            data.B5_3 = (includi ? (int)ControlloStato.SI : (int)ControlloStato.VUOTO).ToString();

            // B6_3 is the only field here preset to NO rather than SI.
            data.B6_3 = (includi ? (int)ControlloStato.NO : (int)ControlloStato.VUOTO).ToString();
            data.B6_4 = (includi ? (int)ControlloStato.SI : (int)ControlloStato.VUOTO).ToString();
        }

        /// <summary>
        /// A null data also counts as transient, through the ?? 0.
        /// </summary>
        protected override bool IsTransient()
        {
            return (data?.Id ?? 0) == 0;
        }

        #region Strutture dati

        /// <summary>
        /// The report being edited: every bind method reads it, and BindViewToData writes into it.
        /// </summary>
        protected RapportoControllo data = new RapportoControllo();

        /// <summary>
        /// The snapshot taken after loading and after each successful save, which HasPendingChanges
        /// compares with data.
        /// </summary>
        protected RapportoControllo dataOriginal = new RapportoControllo();

        /// <summary>
        /// The cached signature row, replaced by SetFirma and drawn by BindDataToViewTabFirme.
        /// </summary>
        protected Firme firme = new Firme();

        /// <summary>
        /// The technician and company lists are loaded by LoadViewData and are the source of the
        /// two spinners' options.
        /// </summary>
        protected List<Collabor> tecnici = new List<Collabor>();

        protected List<Dati_Ditta> ditte = new List<Dati_Ditta>();

        /// <summary>
        /// The report dao reads by machine and by offline id, inserts, updates and flags rows;
        /// firmeDao does the same for signature rows.
        /// </summary>
        protected LeggiImpianto dao = new LeggiImpianto();
        protected LeggiFirme firmeDao = new LeggiFirme();
        protected LeggiCollabor tecnicoDao = new LeggiCollabor();
        protected LeggiDitte dittaDao = new LeggiDitte();

        #endregion Strutture dati


        /// <summary>
        /// The tab selected first by InitializeTabLayout.
        /// </summary>
        protected const int ActiveTabIndexDefault = 0;

        #region Campi relativi alla scheda Rapporto



        /// <summary>
        /// The Rapporto tab's views, found in InitializeTabRapporto and null until InitializeView
        /// has run.
        /// </summary>
        protected EditText fieldNumeroProtocollo;

        protected TextView labelInfoNumeroProtocollo;

        protected TextView fieldDataControllo;

        protected TextView fieldDataProssimoControllo;

        protected TextView fieldOraInizioControllo;

        protected TextView fieldOraFineControllo;

        protected Spinner fieldTecnico;

        protected Spinner fieldDittaManutentrice;

        protected EditText fieldBollino;


        protected ImageButton buttonClearOraInizioControllo;

        protected ImageButton buttonClearOraFineControllo;

        protected Button buttonApplicaBollino;

        protected Spinner fieldTipoOnere;

        #endregion Campi relativi alla scheda Rapporto

        #region CAMPI RELATIVI ALLA SCHEDA CONTROLLI LUOGO INSTALLAZIONE

        /// <summary>
        /// Each group field is paired with its Si, No and Vuoto buttons, found together in the
        /// InitializeTab method of its tab.
        /// </summary>
        protected RadioGroup fieldB1_1;
        protected RadioButton fieldB1_1Si, fieldB1_1No, fieldB1_1Vuoto;

        protected RadioGroup fieldB1_2;
        protected RadioButton fieldB1_2Si, fieldB1_2No, fieldB1_2Vuoto;

        protected RadioGroup fieldB1_3;
        protected RadioButton fieldB1_3Si, fieldB1_3No, fieldB1_3Vuoto;


        protected RadioGroup fieldB3_3;
        protected RadioButton fieldB3_3Si, fieldB3_3No, fieldB3_3Vuoto;

        protected RadioGroup fieldB2_1;
        protected RadioButton fieldB2_1Si, fieldB2_1No, fieldB2_1Vuoto;

        protected RadioGroup fieldB3_1;
        protected RadioButton fieldB3_1Si, fieldB3_1No, fieldB3_1Vuoto;

        protected RadioGroup fieldB5_6;
        protected RadioButton fieldB5_6Si, fieldB5_6No, fieldB5_6Vuoto;

        protected RadioGroup fieldB6_5;
        protected RadioButton fieldB6_5Si, fieldB6_5No, fieldB6_5Vuoto;


        protected RadioGroup fieldB2_2;
        protected RadioButton fieldB2_2Si, fieldB2_2No, fieldB2_2Vuoto;

        protected RadioGroup fieldB4_2;
        protected RadioButton fieldB4_2Si, fieldB4_2No, fieldB4_2Vuoto;

        protected RadioGroup fieldScaricoCondenseIdoneo;
        protected RadioButton fieldScaricoCondenseIdoneoSi, fieldScaricoCondenseIdoneoNo, fieldScaricoCondenseIdoneoVuoto;

        protected RadioGroup fieldB2_4;
        protected RadioButton fieldB2_4Si, fieldB2_4No, fieldB2_4Vuoto;

        #endregion CAMPI RELATIVI ALLA SCHEDA CONTROLLI LUOGO INSTALLAZIONE

        #region CAMPI RELATIVI ALLA SCHEDA CONTROLLI LUOGO EVACUAZIONE PRODOTTI COMBUSTIONE

        protected RadioGroup fieldB3_4;
        protected RadioButton fieldB3_4Si, fieldB3_4No, fieldB3_4Vuoto;

        protected RadioGroup fieldB3_5;
        protected RadioButton fieldB3_5Si, fieldB3_5No, fieldB3_5Vuoto;

        protected RadioGroup fieldB6_3;
        protected RadioButton fieldB6_3Si, fieldB6_3No, fieldB6_3Vuoto;


        protected RadioGroup fieldB4_1;
        protected RadioButton fieldB4_1Si, fieldB4_1No, fieldB4_1Vuoto;

        protected RadioGroup fieldB6_4;
        protected RadioButton fieldB6_4Si, fieldB6_4No, fieldB6_4Vuoto;

        protected RadioGroup fieldB3_6;
        protected RadioButton fieldB3_6Si, fieldB3_6No, fieldB3_6Vuoto;

        #endregion CAMPI RELATIVI ALLA SCHEDA CONTROLLI LUOGO EVACUAZIONE PRODOTTI COMBUSTIONE

        #region CAMPI RELATIVI ALLA SCHEDA CONTROLLI APPARECCHIO

        protected RadioGroup fieldB5_3;
        protected RadioButton fieldB5_3Si, fieldB5_3No, fieldB5_3Vuoto;

        protected RadioGroup fieldB5_1;
        protected RadioButton fieldB5_1Si, fieldB5_1No, fieldB5_1Vuoto;

        protected RadioGroup fieldB5_2;
        protected RadioButton fieldB5_2Si, fieldB5_2No, fieldB5_2Vuoto;

        protected RadioGroup fieldB5_7;
        protected RadioButton fieldB5_7Si, fieldB5_7No, fieldB5_7Vuoto;

        protected RadioGroup fieldB5_8;
        protected RadioButton fieldB5_8Si, fieldB5_8No, fieldB5_8Vuoto;

        protected RadioGroup fieldB5_5;
        protected RadioButton fieldB5_5Si, fieldB5_5No, fieldB5_5Vuoto;

        protected RadioGroup fieldB5_12;
        protected RadioButton fieldB5_12Si, fieldB5_12No, fieldB5_12Vuoto;

        protected RadioGroup fieldVerificheFabricanteEsitoPositivo;
        protected RadioButton fieldVerificheFabricanteEsitoPositivoSi, fieldVerificheFabricanteEsitoPositivoNo, fieldVerificheFabricanteEsitoPositivoVuoto;



        protected RadioGroup fieldB5_10;
        protected RadioButton fieldB5_10Si, fieldB5_10No, fieldB5_10Vuoto;

        protected RadioGroup fieldB5_9;
        protected RadioButton fieldB5_9Si, fieldB5_9No, fieldB5_9Vuoto;

        protected RadioGroup fieldB5_11;
        protected RadioButton fieldB5_11Si, fieldB5_11No, fieldB5_11Vuoto;

        protected RadioGroup fieldB4_4;
        protected RadioButton fieldB4_4Si, fieldB4_4No, fieldB4_4Vuoto;

        protected RadioGroup fieldB5_13;
        protected RadioButton fieldB5_13Si, fieldB5_13No, fieldB5_13Vuoto;

        protected RadioGroup fieldB4_3;
        protected RadioButton fieldB4_3Si, fieldB4_3No, fieldB4_3Vuoto;

        protected RadioGroup fieldB6_2;
        protected RadioButton fieldB6_2Si, fieldB6_2No, fieldB6_2Vuoto;

        #endregion CAMPI RELATIVI ALLA SCHEDA CONTROLLI APPARECCHIO

        #region Campi relativi alla scheda Apparecchio

        protected Button buttonApparecchioExpandAllFieldsets;

        protected Button buttonApparecchioCollapseAllFieldsets;

        protected TextView fieldsetLabelApparecchioDatiGenerali;
        protected TextView fieldsetLabelApparecchioStato;
        protected TextView fieldsetLabelApparecchioDatiInstallazione;
        protected TextView fieldsetLabelApparecchioScadenze;
        protected TextView fieldsetLabelApparecchioDateManutenzioni;
        protected TextView fieldsetLabelApparecchioDateAnalisi;

        protected LinearLayout fieldsetContentApparecchioDatiGenerali;
        protected LinearLayout fieldsetContentApparecchioStato;
        protected LinearLayout fieldsetContentApparecchioDatiInstallazione;
        protected LinearLayout fieldsetContentApparecchioScadenze;
        protected LinearLayout fieldsetContentApparecchioDateManutenzioni;
        protected LinearLayout fieldsetContentApparecchioDateAnalisi;

        #endregion Campi relativi alla scheda Apparecchio

        #region Campi relativi alla scheda Impianto

        protected Button buttonImpiantoExpandAllFieldsets;

        protected Button buttonImpiantoCollapseAllFieldsets;

        protected TextView fieldsetLabelImpiantoDatiGenerali;
        protected TextView fieldsetLabelImpiantoIndirizzo;
        protected TextView fieldsetLabelImpiantoCoordinateGeografiche;
        protected TextView fieldsetLabelImpiantoDatiCatastali;
        protected TextView fieldsetLabelImpiantoResponsabile;
        protected TextView fieldsetLabelImpiantoContatore;

        protected LinearLayout fieldsetContentImpiantoDatiGenerali;
        protected LinearLayout fieldsetContentImpiantoIndirizzo;
        protected LinearLayout fieldsetContentImpiantoCoordinateGeografiche;
        protected LinearLayout fieldsetContentImpiantoDatiCatastali;
        protected LinearLayout fieldsetContentImpiantoResponsabile;
        protected LinearLayout fieldsetContentImpiantoContatore;

        #endregion Campi relativi alla scheda Impianto


        #region CAMPI RELATIVI ALLA SCHEDA APPARECCHIO

        protected TextView fieldApparecchioMarca;
        protected TextView fieldApparecchioModello;
        protected TextView fieldApparecchioCodiceProduzione;
        protected TextView fieldApparecchioMatricola;
        protected TextView fieldApparecchioAnnoCostruzione;

        protected TextView fieldApparecchioDenominazione;
        protected TextView fieldApparecchioNumeroApparecchio;
        protected TextView fieldApparecchioDataInstallazione;
        protected TextView fieldApparecchioInstallatore;
        protected TextView fieldApparecchioLocaleInstallazione;
        protected TextView fieldApparecchioDataPrimaAccensione;
        protected TextView fieldApparecchioAnniGaranzia;
        protected TextView fieldApparecchioDataDismissione;

        protected TextView fieldApparecchioStato;

        protected TextView fieldApparecchioDataAnalisi1;
        protected TextView fieldApparecchioDataAnalisi2;
        protected TextView fieldApparecchioDataAnalisi3;
        protected TextView fieldApparecchioDataAnalisi4;

        protected TextView fieldApparecchioDataManutenzione1;
        protected TextView fieldApparecchioDataManutenzione2;
        protected TextView fieldApparecchioDataManutenzione3;
        protected TextView fieldApparecchioDataManutenzione4;
        protected TextView fieldApparecchioDataManutenzione5;

        protected TextView fieldApparecchioDataScadenzaAnalisi;
        protected TextView fieldApparecchioDataScadenzaManutenzione;


        #endregion CAMPI RELATIVI ALLA SCHEDA APPARECCHIO

        #region CAMPI RELATIVI ALLA SCHEDA IMPIANTO

        protected EditText fieldImpiantoCodiceCatasto;
        protected EditText fieldImpiantoTarga;
        protected EditText fieldImpiantoPotenzaTermicaMassima;

        protected TextView fieldImpiantoComuneId;
        protected AutoCompleteTextView fieldImpiantoComune;
        protected TextView fieldImpiantoCap;
        protected EditText fieldImpiantoProvincia;
        protected AutoCompleteTextView fieldImpiantoZona;
        protected TextView fieldImpiantoZonaCodice;
        protected EditText fieldImpiantoIndirizzo;
        protected EditText fieldImpiantoNumeroCivico;
        protected EditText fieldImpiantoPalazzo;
        protected EditText fieldImpiantoScala;
        protected EditText fieldImpiantoPiano;
        protected EditText fieldImpiantoInterno;

        protected TextView fieldImpiantoLatitudine;
        protected TextView fieldImpiantoLongitudine;

        protected TextView fieldImpiantoDatiCatastaliFoglio;
        protected TextView fieldImpiantoDatiCatastaliParticella;
        protected TextView fieldImpiantoDatiCatastaliSubalterno;
        protected TextView fieldImpiantoDatiCatastaliSezione;

        protected TextView fieldImpiantoBollettaPod;
        protected TextView fieldImpiantoBollettaPdr;
        protected TextView fieldImpiantoBollettaIntestatario;
        protected TextView fieldImpiantoBollettaIndirizzo;
        protected TextView fieldImpiantoBollettaCodiceFiscale;

        protected TextView fieldResponsabileTitoloResponsabilita;
        protected TextView fieldResponsabileCognome;
        protected TextView fieldResponsabileNome;
        protected TextView fieldResponsabileRagioneSociale;
        protected TextView fieldResponsabileComune;
        protected TextView fieldResponsabileCap;
        protected TextView fieldResponsabileProvincia;
        protected TextView fieldResponsabileIndirizzo;
        protected TextView fieldResponsabileNumeroCivico;
        protected TextView fieldResponsabileCodiceFiscale;
        protected TextView fieldResponsabilePartitaIva;
        protected TextView fieldResponsabileTelefono;

        protected TextView fieldImpiantoDataScadenzaBollino;
        protected TextView fieldImpiantoDataScadenzaContratto;

        #endregion CAMPI RELATIVI ALLA SCHEDA IMPIANTO

        #region CAMPI RELATIVI ALLA SCHEDA CONCLUSIONI
        protected CheckBox fieldPossibiliInterventi1;
        protected CheckBox fieldPossibiliInterventi2;
        protected CheckBox fieldPossibiliInterventi3;
        protected CheckBox fieldPossibiliInterventi4;

        protected EditText fieldLavoriEffettuati;

        protected EditText fieldOsservazioni;

        protected EditText fieldRaccomandazioni;

        protected EditText fieldPrescrizioni;

        protected RadioGroup fieldIdoneitaFunzionamentoImpianto;
        protected RadioButton fieldIdoneitaFunzionamentoImpiantoSi, fieldIdoneitaFunzionamentoImpiantoNo;

        protected Button buttonFirmaCliente;
        protected Button buttonFirmaTecnico;
        protected Button buttonDeleteFirmaCliente;
        protected Button buttonDeleteFirmaTecnico;
        protected ImageView fieldFirmaCliente;
        protected ImageView fieldFirmaTecnico;

        #endregion CAMPI RELATIVI ALLA SCHEDA CONCLUSIONI

        #region Mappa degli id per i radio relativa alla scheda Documentazione

        /// <summary>
        /// Each stored ControlloStato value, as an int, is mapped to the radio that shows it.
        /// Binding looks up the radio by the value, and reading back finds the value from the
        /// checked radio's id. For example, a stored SI value checks rapporto_b1_1_si.
        /// </summary>
        protected static readonly Dictionary<int, int> B1_1ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b1_1_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b1_1_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b1_1_no }
        };
        /// <summary>
        /// Passed both as the parse fallback when binding and as the default when reading the
        /// checked radio back.
        /// </summary>
        protected const int B1_1ValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B1_2ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b1_2_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b1_2_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b1_2_no }
        };
        protected const int B1_2ValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B1_3ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b1_3_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b1_3_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b1_3_no }
        };
        protected const int B1_3ValueDefault = (int)ControlloStato.VUOTO;


        protected static readonly Dictionary<int, int> B3_3ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b3_3_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b3_3_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b3_3_no }
        };
        protected const int B3_3ValueDefault = (int)ControlloStato.VUOTO;

        #endregion Mappa degli id per i radio relativa alla scheda Documentazione

        #region Mappatura valori per radio relativi alla scheda Controlli Luogo Installazione 

        /// <summary>
        /// This follows the same three-state pattern for the install-location tab; the condensate
        /// map further down belongs to Campo2.
        /// </summary>
        protected static readonly Dictionary<int, int> B2_1ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b2_1_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b2_1_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b2_1_no }
        };
        protected const int B2_1ValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B3_1ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b3_1_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b3_1_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b3_1_no }
        };
        protected const int B3_1ValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B5_6ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b5_6_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b5_6_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b5_6_no }
        };
        protected const int B5_6ValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B6_5ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b6_5_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b6_5_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b6_5_no }
        };
        protected const int B6_5ValueDefault = (int)ControlloStato.VUOTO;


        protected static readonly Dictionary<int, int> B2_2ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b2_2_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b2_2_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b2_2_no }
        };
        protected const int B2_2ValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B4_2ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b4_2_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b4_2_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b4_2_no }
        };
        protected const int B4_2ValueDefault = (int)ControlloStato.VUOTO;

        /// <summary>
        /// The condensate drain has no B column; its value is read from and written to Campo2.
        /// </summary>
        protected static readonly Dictionary<int, int> ScaricoCondenseIdoneoValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_scarico_condense_idoneo_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_scarico_condense_idoneo_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_scarico_condense_idoneo_no }
        };
        protected const int ScaricoCondenseIdoneoValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B2_4ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b2_4_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b2_4_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b2_4_no }
        };
        protected const int B2_4ValueDefault = (int)ControlloStato.VUOTO;

        #endregion Mappatura valori per radio relativi alla scheda Controlli Luogo Installazione 

        #region Mappatura valori per radio relativi alla scheda Controlli Luogo Evacuazione

        /// <summary>
        /// This follows the same three-state pattern and VUOTO default for the flue-gas tab's six
        /// groups.
        /// </summary>
        protected static readonly Dictionary<int, int> B3_4ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b3_4_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b3_4_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b3_4_no }
        };
        protected const int B3_4ValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B3_5ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b3_5_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b3_5_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b3_5_no }
        };
        protected const int B3_5ValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B6_3ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b6_3_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b6_3_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b6_3_no }
        };
        protected const int B6_3ValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B4_1ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b4_1_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b4_1_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b4_1_no }
        };
        protected const int B4_1ValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B6_4ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b6_4_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b6_4_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b6_4_no }
        };
        protected const int B6_4ValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B3_6ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b3_6_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b3_6_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b3_6_no }
        };
        protected const int B3_6ValueDefault = (int)ControlloStato.VUOTO;

        #endregion Mappatura valori per radio relativi alla scheda Controlli Luogo Evacuazione

        #region Mappatura valori per radio relativi alla scheda Controlli Apparecchio

        /// <summary>
        /// This follows the same three-state pattern for the appliance checks; the manufacturer's
        /// map below belongs to Campo3.
        /// </summary>
        protected static readonly Dictionary<int, int> B5_3ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b5_3_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b5_3_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b5_3_no }
        };
        protected const int B5_3ValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B5_1ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b5_1_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b5_1_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b5_1_no }
        };
        protected const int B5_1ValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B5_2ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b5_2_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b5_2_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b5_2_no }
        };
        protected const int B5_2ValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B5_7ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b5_7_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b5_7_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b5_7_no }
        };
        protected const int B5_7ValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B5_8ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b5_8_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b5_8_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b5_8_no }
        };
        protected const int B5_8ValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B5_5ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b5_5_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b5_5_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b5_5_no }
        };
        protected const int B5_5ValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B5_12ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b5_12_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b5_12_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b5_12_no }
        };
        protected const int B5_12ValueDefault = (int)ControlloStato.VUOTO;

        /// <summary>
        /// The manufacturer's-checks group is backed by Campo3 and uses the same three states as
        /// the B groups.
        /// </summary>
        protected static readonly Dictionary<int, int> VerificheFabricanteEsitoPositivoValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_verifiche_fabbricante_esito_positivo_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_verifiche_fabbricante_esito_positivo_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_verifiche_fabbricante_esito_positivo_no }
        };
        protected const int VerificheFabricanteEsitoPositivoValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B5_10ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b5_10_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b5_10_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b5_10_no }
        };
        protected const int B5_10ValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B5_9ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b5_9_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b5_9_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b5_9_no }
        };
        protected const int B5_9ValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B5_11ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b5_11_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b5_11_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b5_11_no }
        };
        protected const int B5_11ValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B4_4ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b4_4_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b4_4_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b4_4_no }
        };
        protected const int B4_4ValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B5_13ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b5_13_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b5_13_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b5_13_no }
        };
        protected const int B5_13ValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B4_3ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b4_3_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b4_3_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b4_3_no }
        };
        protected const int B4_3ValueDefault = (int)ControlloStato.VUOTO;

        protected static readonly Dictionary<int, int> B6_2ValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ControlloStato.VUOTO, Resource.Id.rapporto_b6_2_vuoto },
            { (int)ControlloStato.SI, Resource.Id.rapporto_b6_2_si },
            { (int)ControlloStato.NO, Resource.Id.rapporto_b6_2_no }
        };
        protected const int B6_2ValueDefault = (int)ControlloStato.VUOTO;

        #endregion Mappatura valori per radio relativi alla scheda Controlli Apparecchio


        #region Mappatura valori per radio relativi alla scheda Conclusioni

        /// <summary>
        /// The map is keyed by bool, with true for Si and false for No. The bind passes
        /// funzionamento == "1", and the read-back turns the bool into "1" or "0".
        /// </summary>
        protected static readonly Dictionary<bool, int> IdoneitaFunzionamentoImpiantoValueToRadioIdMap = new Dictionary<bool, int>
        {
            { true, Resource.Id.rapporto_idoneita_funzionamento_impianto_Si },
            { false, Resource.Id.rapporto_idoneita_funzionamento_impianto_No },
        };
        /// <summary>
        /// The default passed to the read-back is true, which is stored as "1".
        /// </summary>
        protected const bool IdoneitaFunzionamentoImpiantoValueDefault = true;

        protected static readonly Dictionary<bool, int> RapportoDiDisattivazioneValueToRadioIdMap = new Dictionary<bool, int>
        {
            { true, Resource.Id.impianto_disattivato_si },
            { false, Resource.Id.impianto_disattivato_no },
        };

        #endregion Mappatura valori per radio relativi alla scheda Conclusioni


        #region Mappatura valori per radio relativi alla scheda Termoreg. 1

        protected static readonly Dictionary<int, int> TermoregDistribuzioneValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ImpiantoTemoregulazioneDistribuzione.AReti, Resource.Id.impianto_termoregolazione_distribuzione_retiDistribuzione },
            { (int)ImpiantoTemoregulazioneDistribuzione.Monotubo, Resource.Id.impianto_termoregolazione_distribuzione_operativo },
            { (int)ImpiantoTemoregulazioneDistribuzione.ConAPompe, Resource.Id.impianto_termoregolazione_distribuzione_pompe },
        };

        protected static readonly Dictionary<int, int> TermoregUnitaImmobiliariContabilizzateValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ImpiantoTermoregulazioneContabilizzazioneUnitaImmobiliari.Assente, Resource.Id.impianto_termoregolazione_contabilizzazione_unitaimmobiliari_assente }, 
            { (int)ImpiantoTermoregulazioneContabilizzazioneUnitaImmobiliari.Presente, Resource.Id.impianto_termoregolazione_contabilizzazione_unitaimmobiliari_presente },
            { (int)ImpiantoTermoregulazioneContabilizzazioneUnitaImmobiliari.AZero, Resource.Id.impianto_termoregolazione_contabilizzazione_unitaimmobiliari_setZero },
            { (int)ImpiantoTermoregulazioneContabilizzazioneUnitaImmobiliari.ANonBassoConsumo, Resource.Id.impianto_termoregolazione_contabilizzazione_unitaimmobiliari_a_non_basso_consumo },
        };

        protected static readonly Dictionary<int, int> TermoregolazioneTipoContabilizzazioneValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ImpiantoTipoContabilizzazione.Assente, Resource.Id.impianto_termoregolazione_tipo_contabilizzazione_assente },
            { (int)ImpiantoTipoContabilizzazione.Convenzionale, Resource.Id.impianto_termoregolazione_tipo_contabilizzazione_convenzionale },
            { (int)ImpiantoTipoContabilizzazione.Differenziata, Resource.Id.impianto_termoregolazione_tipo_contabilizzazione_differenziata },
            { (int)ImpiantoTipoContabilizzazione.Integrata, Resource.Id.impianto_termoregolazione_tipo_contabilizzazione_integrata },
        };

        protected static readonly Dictionary<int, int> TermoregValvoleTermostatichePresentiValueToRadioIdMap = new Dictionary<int, int>
        {
            { (int)ImpiantoValvoleTermostatiche.Assente, Resource.Id.impianto_termoregolazione_valvole_termostatiche_assente },
            { (int)ImpiantoValvoleTermostatiche.Manuali, Resource.Id.impianto_termoregolazione_valvole_termostatiche_manuali },
            { (int)ImpiantoValvoleTermostatiche.Termostatiche, Resource.Id.impianto_termoregolazione_valvole_termostatiche_termostatiche },
            { (int)ImpiantoValvoleTermostatiche.Elettroniche, Resource.Id.impianto_termoregolazione_valvole_termostatiche_electroniche },
        };

        protected static readonly Dictionary<int, int> TermoregCorrettoFunzionamentoSistemiValueToRadioIdMap = new Dictionary<int, int>
        {
            {  (int)ImpiantoCorrettoFunzionamentoSistemi.Si,           Resource.Id.impianto_termoregolazione_corretto_funzionamento_sistemi_si },
            {  (int)ImpiantoCorrettoFunzionamentoSistemi.No,           Resource.Id.impianto_termoregolazione_corretto_funzionamento_sistemi_no },
            {  (int)ImpiantoCorrettoFunzionamentoSistemi.NonVerificato,Resource.Id.impianto_termoregolazione_corretto_funzionamento_sistemi_non_verificato },
            {  (int)ImpiantoCorrettoFunzionamentoSistemi.NonPresente,  Resource.Id.impianto_termoregolazione_corretto_funzionamento_sistemi_non_presente },
        };

        #endregion Mappatura valori per radio relativi alla scheda Impianto - Termoregolazione
    }
}
