/*
 * Runs the floating action menu commands of a control report form and copies the report's stored
 * values into the form widgets. Every action first hides the menu and the keyboard. The signature
 * actions need a saved record: they open a signature dialog, store the bitmap, flag the record as
 * modified and rebind the signatures tab. Saving copies the widgets into data, validates, lets the
 * user confirm despite messages, writes through dao and rebinds the whole form. Synchronizing
 * saves any pending changes first, checks an MD5 comparison for the machine, and asks for
 * confirmation when that check fails. The binding helpers read the shared data object and the
 * comuni and marche lists; the two pickers write the chosen key and label back into data before
 * rebinding the affected fields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Animation;
using Android.Content;
using Android.Views;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Dialogs;
using App.Garvedor.mysql.Dialogs.Select;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.ExtensionMethods;
using App.Garvedor.mysql.Models.Validation;
using AlveRen.Parsing;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.GarveDor.Domain.Aggregates.Macchine;
using AlveRen.Domain.SeedWork.ValueOptions;

namespace App.Garvedor.mysql.Activities.Forms
{
    public abstract partial class RctFormActivity : EntityFormActivity<RapportoControllo>, Animator.IAnimatorListener
    {
        #region FAB/BottomSheet - Actions
        /// <summary>
        /// Opens the client signature dialog, prefilled with the intervention date and start and
        /// end times read from data. The stored result is reported through snackbars, not through
        /// the onCompleted parameter.
        /// </summary>
        public virtual void ActionInserisciFirmaCliente(Action<bool> onCompleted = null)
        {
            FabMenuHide();
            KeyboardHelper.HideKeyboard(Window);

            // A signature is only accepted once the record has been stored. Otherwise a warning
            // popup is shown and the method ends before any dialog opens.
            if (IsTransient())
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.values_attenzione, Resource.String.validation_save_model_before_performing_operation);
                return;
            }

            //Porto il tabMenu alla posizione corretta
            TabLayoutHelper.EnsureSelected(TabLayout, TabPanelResourceIds, Resource.Id.tabLayout_firme);

            // The parse results are ignored. A null or badly formatted string leaves the out value
            // at DateTime.MinValue, and that value is what the dialog receives.
            DateTime.TryParseExact(data.DataInterv, "dd/MM/yyyy",CultureInfo.InvariantCulture, DateTimeStyles.None, out var dataIntervento);
            // These two strings are parsed with the time-only format "HH:mm", so only the hour and
            // minute of the result carry stored data. For example, "08:30" gives 8 and 30.
            DateTime.TryParseExact(data.DalleOre, "HH:mm",CultureInfo.InvariantCulture, DateTimeStyles.None, out var dalleOre);
            DateTime.TryParseExact(data.AlleOre, "HH:mm", CultureInfo.InvariantCulture,DateTimeStyles.None, out var alleOre);

            //Mostro il dialog delle firme
            var dialog = new SignatureDateTimeDialog(this, 2131952554
                                              , dataIntervento
                                              , dalleOre, alleOre);

            // The handler runs once the user confirms the drawing. The bitmap is handed to
            // SetFirmaCliente, which reports success or failure through the callback.
            dialog.Save += (s, a) =>
            {
                SetFirmaCliente(a.Bitmap
                                , result =>
                                  {
                                      if (result)
                                      {
                                          SnackbarHelper.ShowSuccess(RootView, GetString(Resource.String.snackbar_signature_saved));
                                          // On success, the stored record is also flagged as
                                          // modified and not synchronized through dao, so a
                                          // signature alone counts as a local change.
                                          SetModificatoNonSincronizzato();
                                      }
                                      else
                                      {
                                          SnackbarHelper.ShowError(RootView, GetString(Resource.String.snackbar_signature_saved_error));
                                      }

                                      // The signatures tab is rebound after success and after
                                      // failure, so the tab always shows what is actually stored.
                                      BindDataToViewTabFirme();
                                  });
            };
            dialog.Show();
        }

        /// <summary>
        /// Same flow as the client signature, but it uses a plain SignatureDialog with no date or
        /// time fields and stores the bitmap through SetFirmaTecnico.
        /// </summary>
        public virtual void ActionInserisciFirmaTecnico(Action<bool> onCompleted = null)
        {
            FabMenuHide();
            KeyboardHelper.HideKeyboard(Window);

            if (IsTransient())
            {
                AlertDialogHelper.PopupMessage(this, Resource.String.values_attenzione, Resource.String.validation_save_model_before_performing_operation);
                return;
            }
            //Porto il tabMenu alla posizione corretta
            TabLayoutHelper.EnsureSelected(TabLayout, TabPanelResourceIds, Resource.Id.tabLayout_firme);

            //Mostro il dialog delle firme
            var dialog = new SignatureDialog(this, 2131952555);

            dialog.Save += (s, a) =>
            {
                SetFirmaTecnico(a.Bitmap
                               , result =>
                                 {
                                     if (result)
                                     {
                                         SnackbarHelper.ShowSuccess(RootView, GetString(Resource.String.snackbar_signature_saved));
                                         SetModificatoNonSincronizzato();
                                     }
                                     else
                                     {
                                         SnackbarHelper.ShowError(RootView, GetString(Resource.String.snackbar_signature_saved_error));
                                     }

                                     BindDataToViewTabFirme();
                                 });
            };
            dialog.Show();
        }

        /// <summary>
        /// Turns the automatic handling of the controls off. ActionIncludiControlli below is the
        /// matching switch that turns it on.
        /// </summary>
        public virtual void ActionEscludiControlli()
        {
            FabMenuHide();
            KeyboardHelper.HideKeyboard(Window);

            ImpostaControlliInAutomatico(false);
        }

        public virtual void ActionIncludiControlli()
        {
            FabMenuHide();
            KeyboardHelper.HideKeyboard(Window);

            ImpostaControlliInAutomatico(true);
        }

        /// <summary>
        /// Saves the form. A validation result with errors, warnings or infos does not block the
        /// save: the user chooses between continuing and cancelling.
        /// </summary>
        public override void ActionSave(Action<bool> onCompleted = null)
        {
            FabMenuHide();
            KeyboardHelper.HideKeyboard(Window);

            // The widget values are copied into data first, so both validation and the write see
            // what the user has typed rather than the last bound values.
            BindViewToData();

            var validationResult = Validate();

            // This callback is shared by both save paths. It shows the outcome, rebinds every tab
            // from data so the form matches the stored state, and then forwards the result to the
            // caller.
            var onAfterSave = (Action<bool>)(result => {
                if (result)
                {
                    SnackbarHelper.ShowSuccess(RootView, Resource.String.snackbar_record_was_saved);
                }
                else
                {
                    SnackbarHelper.ShowError(RootView, Resource.String.snackbar_record_was_saved_error);
                }

                BindDataToView();

                onCompleted?.Invoke(result);
            });

            // When validation reports anything, OK saves anyway. Cancel runs neither Save nor
            // onAfterSave, so the caller's onCompleted is not invoked in that case.
            if (!validationResult.IsEmpty())
            {
                var dialog = new ValidationResultDialog(this, Resource.String.validation_save_model_before_performing_operation
                                                      , validationResult.Errors, validationResult.Warnings, validationResult.Infos);
                dialog.SetDialogButton((int)DialogButtonType.Positive, GetString(Resource.String.values_ok), (s, a) => Save(onAfterSave));
                dialog.SetDialogButton((int)DialogButtonType.Negative, GetString(Resource.String.values_cancel), (s, a) => { });
                dialog.Show();
            }
            else
            {
                Save(onAfterSave);
            }
        }

        /// <summary>
        /// Synchronizes the record. A record with unsaved edits is saved first through ActionSave,
        /// including its validation dialog.
        /// </summary>
        public void ActionSincronizza(Action<bool> onCompleted = null)
        {
            FabMenuHide();
            KeyboardHelper.HideKeyboard(Window);

            BindViewToData();

            // A record that has never been stored cannot be synchronized, so the caller gets false
            // at once.
            if (IsTransient())
            {
                onCompleted?.Invoke(false);
                return;
            }

            // Synchronization starts only if the save reports true. After a failed or cancelled
            // save, neither Sincronizza nor onCompleted runs.
            if (HasPendingChanges())
            {
                var onAfterSave = (Action<bool>)(result => {
                    if (result)
                    {
                        Sincronizza(onCompleted);
                    }
                });

                ActionSave(onAfterSave);
            }
            else
            {
                Sincronizza(onCompleted);
            }
        }
        #endregion

        #region FAB/BottomSheet - Actions (helper methods)
        /// <summary>
        /// Writes data through dao and reports whether dao returned a non-zero result. The flags
        /// are set before the write, so every save stores the record as modified and not yet
        /// synchronized.
        /// </summary>
        protected virtual void Save(Action<bool> onCompleted = null)
        {
            data.Sincronizzato = "0";
            data.Modificato = "1";

            // IsTransient is checked before the write. A record that is not yet stored is
            // inserted, and any other record is updated.
            var result = IsTransient() ? dao.Insert(data) : dao.Update(data);

            // dataOriginal is replaced with a clone of data only on success. After a failed write
            // it still holds the last stored state.
            if (result != 0)
            {
                dataOriginal = data.Clone();
            }

            if (onCompleted != null)
            {
                onCompleted.Invoke(result != 0);
            }
        }

        /// <summary>
        /// Flags only an already stored record, by its Id. For a transient record it does nothing,
        /// because there is no row to update yet.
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
        /// Synchronizes the stored record by Id. The MD5 check decides whether this happens
        /// directly or only after the user confirms.
        /// </summary>
        protected void Sincronizza(Action<bool> onCompleted = null)
        {
            var doSincronizza = (Action)(() =>
            {
                // The synchronization is identified only by data.Id. The call returns true when it
                // succeeds.
                var result = new ImpiantoDAL().Sincronizza(data.Id);

                if (result)
                {
                    //Aggiorno i dati ed in caso di modifiche in remoto, eseguo il binding
                    LoadAndBindViewData();

                    SnackbarHelper.ShowSuccess(RootView, Resource.String.snackbar_sincronizzazione_sync_eseguita);
                }
                else
                {
                    SnackbarHelper.ShowError(RootView, Resource.String.snackbar_operazione_non_eseguita);
                }

                onCompleted?.Invoke(true);
            });

            //Verifica se il Md5 è valido

            var LeggiImpianto = new LeggiImpianto();

            // The machine id is parsed to an integer and checked together with the stored
            // ConfrontoMd5 value. A false result means the final parameters are not confirmed as
            // valid.
            var parametriDefinitiviValidi = LeggiImpianto.CheckHashMd5(data.IdMacchine.ParseInt32(), data.ConfrontoMd5);

            if (!parametriDefinitiviValidi)
            {
                // When the check fails, the user can still choose to synchronize. Cancelling
                // reports false to the caller.
                AlertDialogHelper.ConfirmAction(this, Resource.String.garvedor_avviso
                                               , Resource.String.richiesta_sincronizzazione_parametri_mancanti
                                               , 2131231103
                                               , (s, a) => doSincronizza()
                                               , (s, a) => onCompleted?.Invoke(false)
                                               , 2131952391
                                               , Resource.String.values_annulla);
            }
            else
            {
                doSincronizza();
            }
        }
        #endregion

        #region Data binding (helper methods)

        /// <summary>
        /// Keeps the two fields as a consecutive pair of years, for example 2023 to 2024. The field
        /// the user edited wins. When aggiornaDaAnnoFine is true, a positive end year sets start =
        /// end - 1. If the end year is not usable, start + 1 is used instead. Only when one side is
        /// a valid number are both fields rewritten. Any exception is swallowed so that typing
        /// never crashes the form.
        /// </summary>
        protected void AggiornaCampiBiennio(EditText fieldAnnoInizio, EditText fieldAnnoFine, bool aggiornaDaAnnoFine = false)
        {
            // Worked example: with aggiornaDaAnnoFine false, start "2023" and end "abc" give 2023
            // and 2024. With it true, start "abc" and end "2024" give 2023 and 2024.
            try
            {
                if (fieldAnnoInizio == null || fieldAnnoFine == null)
                {
                    return;
                }

                var isAnnoInizioValid = ParseHelper.IsInt(fieldAnnoInizio.Text);
                var isAnnoFineValid = ParseHelper.IsInt(fieldAnnoFine.Text);

                // The two validity flags decide which of these parsed values may be trusted. A
                // value parsed from invalid text is only used after it has been overwritten.
                var annoInizio = fieldAnnoInizio.Text.ParseInt32();
                var annoFine = fieldAnnoFine.Text.ParseInt32();

                var aggiorna = false;

                if (aggiornaDaAnnoFine)
                {
                    // An end year of zero or below is not used. The start year then decides
                    // instead, so end "0" with start "2020" gives 2020 and 2021.
                    if (isAnnoFineValid && annoFine > 0)
                    {
                        annoInizio = annoFine - 1;
                        aggiorna = true;
                    }
                    else if (isAnnoInizioValid)
                    {
                        annoFine = annoInizio + 1;
                        aggiorna = true;
                    }
                }
                else
                {
                    if (isAnnoInizioValid)
                    {
                        annoFine = annoInizio + 1;
                        aggiorna = true;
                    }
                    else if (isAnnoFineValid && annoFine > 0)
                    {
                        annoInizio = annoFine - 1;
                        aggiorna = true;
                    }
                }

                if (aggiorna)
                {
                    fieldAnnoInizio.Text = annoInizio.ToString();
                    fieldAnnoFine.Text = annoFine.ToString();
                }
            }
            catch { }
        }


        protected void AggiornaDataManutenzione()
        {
        }

        /// <summary>
        /// Rebinds every tab from data after the base binding. ActionSave relies on this through
        /// its callback to refresh the whole form after a write.
        /// </summary>
        protected override void BindDataToView()
        {
            base.BindDataToView();
            BindDataToViewTabRapporto();
            BindDataToViewTabImpianto();
            BindDataToViewTabApparecchio();
            BindDataToViewTabDocumentazione();
            BindDataToViewTabTrattamentoAcqua();
            BindDataToViewTabTermoregContab();
            BindDataToViewTabControlli();
            BindDataToViewTabConsumi();
            BindDataToViewTabConclusioni();
            BindDataToViewTabMisurazioni();
            BindDataToViewTabFirme();
        }

        /// <summary>
        /// Selects the print model. It uses data.legale when that is not empty, otherwise
        /// ModelloStampaDefault, and upper-cases the result before the lookup.
        /// </summary>
        protected virtual void BindDataToViewModelloStampa()
        {
            var modelloStamaSelectedValue = (!string.IsNullOrEmpty(data.legale) ? data.legale : ModelloStampaDefault).ToUpperInvariant();
            // The index is the key's position among the ModelloStampaOptions keys, or -1 when the
            // value is empty or not a known key. For example, "b" becomes "B" and is found if "B"
            // is a key.
            var modelloStampaSelectedIndex = (!string.IsNullOrEmpty(modelloStamaSelectedValue) && ModelloStampaOptions.ContainsKey(modelloStamaSelectedValue)) ? ModelloStampaOptions.Keys.ToList().IndexOf(modelloStamaSelectedValue) : -1;

            SpinnerKvpAdapterHelper
                .SetAdapter(fieldModelloStampa
                            , ModelloStampaOptions.ToList()
                            , new KeyValuePair<string, string>(string.Empty, "Seleziona modello stampa...")
                            , selectedIndex: modelloStampaSelectedIndex
                            , dropDownViewResourceId: Resource.Layout.spinner_view_value);

            // The same upper-cased value drives the form's print model layout, so the spinner and
            // the layout agree.
            AggiornaFormModelloStampa(modelloStamaSelectedValue);
        }

        /// <summary>
        /// Each stored code is parsed with 0 as the default and mapped to a radio button id through
        /// its map. Only the free-text "other systems" field is copied as it is.
        /// </summary>
        protected virtual void BindDataToViewTabTermoregContab()
        {
            //Distribuzione
            RadioGroupHelper.SetCheckedRadioButton(fieldTermoregTipoDistribuzione
                                                  , data.TermoregolazioneDistribuzione.ParseInt32(0)
                                                  , TermoregDistribuzioneValueToRadioIdMap);
            //Unità immobiliari contabilizzate
            RadioGroupHelper.SetCheckedRadioButton(fieldTermoregUnitaImmobiliariContabilizzate
                                                   , data.TermoregolazioneUnitaContabilizzate.ParseInt32(0)
                                                   , TermoregUnitaImmobiliariContabilizzateValueToRadioIdMap);
            //Tipo di contabilizzazione
            RadioGroupHelper.SetCheckedRadioButton(fieldTermoregTipoContabilizzazione
                                                  , data.TermoregolazioneContabilizzazione.ParseInt32(0)
                                                  , TermoregolazioneTipoContabilizzazioneValueToRadioIdMap);
            //Valvole termostatiche
            RadioGroupHelper.SetCheckedRadioButton(fieldTermoregValvoleTermostatichePresenti
                                                  , data.TermoregolazioneValvole.ParseInt32(0)
                                                  , TermoregValvoleTermostatichePresentiValueToRadioIdMap);
            //Corretto funzionamento - sistemi di termoregolazione
            RadioGroupHelper.SetCheckedRadioButton(fieldTermoregCorrettoFunzionamentoSistemi
                                                  , data.TermoregolazioneFunzionamento.ParseInt32(0)
                                                  , TermoregCorrettoFunzionamentoSistemiValueToRadioIdMap);

            //Altri sistemi
            fieldTermoregAltriSistemiTermoregolazione.Text = data.TermoregolazioneAltriSistemi;
        }

        protected virtual void BindDataToViewTabApparecchio()
        {
            BindDataToViewApparecchioMarca();
            fieldApparecchioModello.Text = data.Modello ?? "";
            fieldApparecchioMatricola.Text = data.Matricola ?? "";
            // An appliance number stored as "0" is shown as an empty field, and a null is also
            // shown as empty.
            fieldApparecchioNumeroApparecchio.Text = data.NrAppGruppoTermico == "0" ? "" : data.NrAppGruppoTermico ?? "";

            BindDataToViewTabApparecchioInstallazione();
            BindDataToViewTabApparecchioUsoGeneratore();
            BindDataToViewTabApparecchioScadenze();
        }

        /// <summary>
        /// Stores the four due dates and refreshes their fields. Three of them go through
        /// FormatHelper.FormatDate; the stamp date keeps only the month and year.
        /// </summary>
        protected virtual void SetAndBindScadenze(DateTime? scadenzaAnalisi
                                         , DateTime? scadenzaManutenzione
                                         , DateTime? scadenzaBollino
                                         , DateTime? scadenzaContratto)
        {
            data.ScadenzaAnalisi = FormatHelper.FormatDate(scadenzaAnalisi);
            data.ScadenzaManutenzione = FormatHelper.FormatDate(scadenzaManutenzione);
            // Uses the current culture's date separator. For example, 15 March 2025 becomes
            // "03/2025" where the separator is "/", and null becomes "".
            data.ScadenzaBollino = scadenzaBollino?.ToString("MM/yyyy") ?? "";
            data.ScadenzaContratto = FormatHelper.FormatDate(scadenzaContratto);

            BindDataToViewTabApparecchioScadenze();
        }

        protected virtual void BindDataToViewTabApparecchioScadenze()
        {
            fieldApparecchioDataScadenzaAnalisi.Text = data.ScadenzaAnalisi ?? "";
            fieldApparecchioDataScadenzaManutenzione.Text = data.ScadenzaManutenzione ?? "";
            fieldApparecchioDataScadenzaBollino.Text = data.ScadenzaBollino ?? "";
            fieldApparecchioDataScadenzaContratto.Text = data.ScadenzaContratto ?? "";
        }

        protected virtual void BindDataToViewTabApparecchioUsoGeneratore()
        {
            // The checkboxes are ticked only when the stored string is exactly "True". Any other
            // text, including "true" or null, leaves them unticked.
            fieldUsoGeneratoreRiscaldamento.Checked = data.ClimatizzazioneInvernale == "True";
            fieldUsoGeneratoreProduzioneAcs.Checked = data.PrdAcquaCalda == "True";
        }

        protected void BindDataToViewCoordinate()
        {
            // The coordinates go through the decimal text helper here, while
            // BindDataToViewTabImpiantoCoordinate assigns the raw strings.
            EditTextHelper.NumberDecimalEditTextSetText(fieldImpiantoLatitudine, data.lat);
            EditTextHelper.NumberDecimalEditTextSetText(fieldImpiantoLongitudine, data.lon);
        }

        protected virtual void BindDataToViewTabApparecchioInstallazione()
        {
            //Locale di installazione

            var optionsDict =
                new EnumerationOptionsProvider<LocaleInstallazioneValues, string>()
                .GetValueDisplayOptions()
                .ToDictionary(x => x.Key.ToString(), x => x.Value);

            // TryAdd adds an empty-key entry with the prompt text only if no empty key exists yet.
            // An existing entry is left unchanged.
            optionsDict.TryAdd("", string.Format(GetString(Resource.String.spinner_select_field), GetString(Resource.String.validation_field_localeinstallazione)));

            // A stored location that is empty or not among the keys gives index -1. The same
            // prompt is also passed separately as the adapter's placeholder.
            SpinnerKvpAdapterHelper
                .SetAdapter(fieldApparecchioLocaleInstallazione
                            , optionsDict.ToList()
                            , new KeyValuePair<string, string>(string.Empty, string.Format(GetString(Resource.String.spinner_select_field), GetString(Resource.String.validation_field_localeinstallazione)))
                            , selectedIndex: (!string.IsNullOrEmpty(data.LocaleInstallazione) && optionsDict.ContainsKey(data.LocaleInstallazione)) ? optionsDict.Keys.ToList().IndexOf(data.LocaleInstallazione) : -1
                            , dropDownViewResourceId: Resource.Layout.spinner_view_value);

            //Data installazione
            fieldApparecchioDataInstallazione.Text = data.DataInstApp ?? "";

            // The installer fields are bound here as part of the installation section, which
            // BindDataToViewTabApparecchio calls.
            BindDataToViewInstallatore();
        }

        protected virtual void BindDataToViewInstallatore()
        {
            //Installatore
            fieldApparecchioInstallatore.Text = data.Installatore ?? "";
            // The hidden id field and the visible name are bound together, and null becomes an
            // empty string in both.
            fieldApparecchioInstallatoreId.Text = data.IdInstallatore ?? "";
        }
        protected void BindDataToViewApparecchioMarca()
        {
            //Marca
            fieldApparecchioMarca.Text = data.Marca ?? "";
            // Like the installer, the brand keeps its id and name in two fields.
            // FieldApparecchioMarcaOnTouch writes both values and then calls this method.
            fieldApparecchioMarcaId.Text = data.IdMarca ?? "";
        }

        /// <summary>
        /// Binds the plant tab section by section. Each part reads its own fields of data.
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
            //Codice catasto
            fieldImpiantoCodiceCatasto.Text = data.CodiceCliente ?? "";
            //Targa
            fieldImpiantoTarga.Text = data.Targa ?? "";
            //Potenza termica massima
            EditTextHelper.NumberDecimalEditTextSetText(fieldImpiantoPotenzaTermicaMassima, data.PotTermCentraleUtile ?? "");
        }
        /// <summary>
        /// Binds the two meter identifiers; a null value becomes an empty string.
        /// </summary>
        protected virtual void BindDataToViewTabImpiantoContatore()
        {
            //POD
            fieldImpiantoPod.Text = data.POD ?? "";
            //PDR
            fieldImpiantoPdr.Text = data.PDR ?? "";
        }

        protected virtual void BindDataToViewTabImpiantoIndirizzo()
        {
            BindDataToViewImpiantoComune();
            fieldImpiantoIndirizzo.Text = data.IndirizzoUbicazione ?? "";
            fieldImpiantoNumeroCivico.Text = data.NumeroUbicazione ?? "";
            fieldImpiantoPalazzo.Text = data.Palazzo ?? "";
            fieldImpiantoScala.Text = data.Scala ?? "";
            fieldImpiantoPiano.Text = data.Piano ?? "";
            fieldImpiantoInterno.Text = data.Interno ?? "";
        }

        protected virtual void BindDataToViewTabImpiantoCoordinate()
        {
            fieldImpiantoLatitudine.Text = data.lat ?? "";
            fieldImpiantoLongitudine.Text = data.lon ?? "";
        }

        protected virtual void BindDataToViewTabImpiantoResponsabile()
        {
            // The responsibility-title options come from the enum. Unlike the installation
            // location, no empty-key entry is added to the dictionary.
            var optionsDict =
                new EnumOptionsProvider<Macchina_ResponsabileTitoloResponsabilitaValues>()
                    .GetValueDisplayOptions()
                    .ToDictionary(x => x.Key.ToString(), x => x.Value);

            // TipoAnagrafica selects the title. An empty or unknown value gives index -1.
            SpinnerKvpAdapterHelper
                .SetAdapter(fieldResponsabileTitoloResponsabilita
                            , optionsDict.ToList()
                            , new KeyValuePair<string, string>(string.Empty, string.Format(GetString(Resource.String.spinner_select_field), GetString(Resource.String.fields_titolo_responsabilita)))
                            , selectedIndex: (!string.IsNullOrEmpty(data.TipoAnagrafica) && optionsDict.ContainsKey(data.TipoAnagrafica)) ? optionsDict.Keys.ToList().IndexOf(data.TipoAnagrafica) : -1
                            , dropDownViewResourceId: Resource.Layout.spinner_view_value);
            fieldResponsabileCognome.Text = data.ResponsabileCognome ?? "";
            fieldResponsabileNome.Text = data.ResponsabileNome ?? "";
            fieldResponsabileRagioneSociale.Text = data.ResponsabileRagioneSociale ?? "";
            fieldResponsabileIndirizzo.Text = data.ResponsabileVia ?? "";
            fieldResponsabileNumeroCivico.Text = data.ResponsabileNumero ?? "";
            fieldResponsabileCodiceFiscale.Text = data.ResponsabileCodFis ?? "";
            fieldResponsabilePartitaIva.Text = data.ResponsabilePartitaIva ?? "";
            fieldResponsabileTelefono.Text = data.ResponsabileTelefono ?? "";

            // The owner's municipality is bound last, through the same lookup used for the plant
            // municipality.
            BindDataToViewResponsabileComune();
        }

        protected virtual void BindDataToViewTabImpiantoDatiCatastali()
        {
            fieldImpiantoDatiCatastaliSezione.Text = data.Sezione ?? "";
            fieldImpiantoDatiCatastaliFoglio.Text = data.Foglio ?? "";
            fieldImpiantoDatiCatastaliParticella.Text = data.Particella ?? "";
            fieldImpiantoDatiCatastaliSubalterno.Text = data.Subalterno ?? "";
        }

        /// <summary>
        /// Shows the plant municipality. The name comes from the comuni list when the id is found
        /// there, and from the stored description otherwise.
        /// </summary>
        protected void BindDataToViewImpiantoComune()
        {
            // Parsing turns the stored id into the number shown in the id field. For example, a
            // picker-stored "123" stays 123.
            var comune = data.IdComune.ParseInt32();
            var comuneDescrizione = data.ComuneInstallazione;

            // An id of 0, or an id with no match in comuni, keeps the stored ComuneInstallazione
            // text. The lookup compares the raw stored id string.
            if (comune != 0)
            {
                //Se la localita lo permette, mi serve ottenere la descrizione della località in modo da poterla mostrare nel campo dedicato
                var comuneTrovato = comuni.FirstOrDefault(x => x.IdComune == data.IdComune);
                if (comuneTrovato != null)
                {
                    comuneDescrizione = comuneTrovato.Descrizione;
                }
            }

            //Aggiorno gli elementi nel form
            fieldImpiantoComuneId.Text = comune.ToString();
            fieldImpiantoComune.Text = comuneDescrizione;
        }

        /// <summary>
        /// Same lookup as BindDataToViewImpiantoComune, applied to the owner's municipality id and
        /// its stored description.
        /// </summary>
        protected void BindDataToViewResponsabileComune()
        {
            var comune = data.ResponsabileComune.ParseInt32();
            var comuneDescrizione = data.ResponsabileComuneDescrizione;

            if (comune != 0)
            {
                //Se la localita lo permette, mi serve ottenere la descrizione della località in modo da poterla mostrare nel campo dedicato
                var comuneTrovato = comuni.FirstOrDefault(x => x.IdComune == data.ResponsabileComune);
                if (comuneTrovato != null)
                {
                    comuneDescrizione = comuneTrovato.Descrizione;
                }
            }

            //Aggiorno gli elementi nel form
            fieldResponsabileComuneId.Text = comune.ToString();
            fieldResponsabileComune.Text = comuneDescrizione;
        }
        #endregion

        #region Common Event Handlers
        /// <summary>
        /// Opens the municipality picker on the Up touch event only, so one tap opens one dialog
        /// rather than one per down or move event.
        /// </summary>
        protected virtual void FieldImpiantoComuneOnTouch(object sender, View.TouchEventArgs eventArgs)
        {
            //Lancio il dialog di scelta del comune, solo se l'utente ha cliccato
            if (eventArgs != null && eventArgs.Event?.Action == MotionEventActions.Up)
            {
                // Entries are sorted by name, then province, then postal code, and labelled "name
                // - code - province". ToDictionary throws if two municipalities share an IdComune.
                var comuneSimpleList = comuni.OrderBy(x => x.Descrizione).ThenBy(x => x.Prov).ThenBy(x => x.Cap).Select(x => new KeyValuePair<string, string>(x.IdComune, $@"{x.Descrizione} - {x.Cap} - {x.Prov}")).ToDictionary(x => x.Key, x => x.Value);
                var comuneDialog = new ValueDisplaySelectDialog<string>(this, comuneSimpleList, Resource.String.select2_search_heading, true);

                // The id is normalized through ParseInt32 before it is stored. The full label is
                // saved as ComuneInstallazione, but the rebind shows the plain name whenever the
                // id is found in comuni.
                comuneDialog.Selected += (s, a) =>
                {
                    //Salvo i dati nel data model
                    data.IdComune = a.Key.ParseInt32().ToString();
                    data.ComuneInstallazione = a.Value;

                    //Aggiorno gli elementi nel form
                    BindDataToViewImpiantoComune();
                };

                comuneDialog.Show();
            }
        }

        /// <summary>
        /// Opens the brand picker on the Up touch event only, with brands sorted by description.
        /// </summary>
        protected virtual void FieldApparecchioMarcaOnTouch(object sender, View.TouchEventArgs eventArgs)
        {
            //Lancio il dialog di scelta della marca, solo se l'utente ha cliccato
            if (eventArgs != null && eventArgs.Event?.Action == MotionEventActions.Up)
            {
                // The key is IdMarca and the label is the description alone. A repeated IdMarca
                // makes ToDictionary throw.
                var MarcaSimpleList = marche.OrderBy(x => x.Descrizione).Select(x => new KeyValuePair<string, string>(x.IdMarca, $@"{x.Descrizione}")).ToDictionary(x => x.Key, x => x.Value);
                var MarcaDialog = new ValueDisplaySelectDialog<string>(this, MarcaSimpleList, Resource.String.select2_search_heading_marca, true);

                // The label and the normalized id are written to data before the brand fields are
                // rebound.
                MarcaDialog.Selected += (s, a) =>
                {
                    //Salvo i dati nel data model
                    data.Marca = a.Value;
                    data.IdMarca = a.Key.ParseInt32().ToString();

                    //Aggiorno gli elementi nel form
                    BindDataToViewApparecchioMarca();
                };

                MarcaDialog.Show();
            }
        }
        #endregion
    }
}
