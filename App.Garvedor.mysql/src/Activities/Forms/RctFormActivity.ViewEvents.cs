/*
 * Copies a control report between the form's Android views and its RapportoControllo entity, and
 * wires the form's view events to actions and helpers. The BindDataToViewTab methods fill the
 * consumption, conclusions and signature tabs from the `data` and `firme` fields, and the
 * GetViewDataTab methods write view contents back into an entity passed by ref. Values travel as
 * strings: flags as "True"/"False", ids as integers turned back into text, and each year span is
 * split into start and end years by BiennioEsercizio. The click and touch handlers mostly hand off
 * to Action methods or helper classes. The `fieldModelloStampaUserSelected` flag is set by the
 * print-template touch handler and read by its item-selected handler, so the form is updated for
 * that spinner only after a real touch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using FluentValidation;
using App.Garvedor.Domain;
using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.GarveDor.Domain;
using AlveRen.GarveDor.Domain.Aggregates.Macchine;
using AlveRen.GarveDor.Domain.Aggregates.RapportiControllo;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.Parsing;
using Plugin.Settings;
using App.Garvedor.mysql.Helpers;
using AlveRen.GarveDor.Reports.IText7;

namespace App.Garvedor.mysql.Activities.Forms
{
    public abstract partial class RctFormActivity : EntityFormActivity<RapportoControllo>, Android.Animation.Animator.IAnimatorListener
    {
        /// <summary>
        /// Fills the consumption tab in four blocks: water top-up, water treatment product, fuel
        /// and electricity, each with a first and second period. Each period's stored text is
        /// parsed by BiennioEsercizio into start and end years, and a null year is shown as empty
        /// text. The two option dictionaries built first are shared by both fuel periods.
        /// </summary>
        protected void BindDataToViewTabConsumi()
        {
            #region Valori e enumerativi!
            // Preparo i consumi
            var opzioniCombustibili = combustibili
                .OrderBy(x => x.Desc_Comb)
                .Where(x => !String.IsNullOrEmpty(x.Desc_Comb))
                .GroupBy(x => x.Desc_Comb)
                .Select(x => x.First())
                .Select(x => new KeyValuePair<string, string>(x.Desc_Comb, x.Desc_Comb))
                .ToDictionary(x => x.Key, x => x.Value);

            // Options come from `combustibili`, sorted by description, with empty descriptions
            // dropped and one entry kept per distinct description, so ToDictionary meets no
            // duplicate key. Because empty descriptions were filtered out, the "" key is always
            // free and TryAdd always adds the "select fuel" placeholder.
            opzioniCombustibili.TryAdd("", String.Format(GetString(Resource.String.placeholder_opzione_seleziona), GetString(Resource.String.txt_field_combustibile)));

            // Preparo le unità di misura del consumo combustibile
            var unitaDiMisuraConsumo = new EnumerationOptionsProvider<UnitaDiMisuraConsumiCombustibileValues, string>()
                .GetValueDisplayOptions()
                .ToDictionary(x => x.Key.ToString(), x => x.Value);

            // Keys here are the enum values' ToString() text, so CombUM1 and CombUM2 must hold
            // that exact text to be preselected below; the "" key is added as the "select unit"
            // placeholder.
            unitaDiMisuraConsumo.TryAdd("", String.Format(GetString(Resource.String.placeholder_opzione_seleziona), GetString(Resource.String.txt_field_unita_di_misura)));

            #endregion

            // Biennio 1
            var esercizio1 = new BiennioEsercizio(data.AcquaEsercizio1);

            // Esercizio
            fieldConsumoAcquaReintegroBiennio1AnnoInizio.Text = esercizio1.AnnoInizio?.ToString() ?? "";
            // An end year that BiennioEsercizio cannot supply appears as an empty field rather
            // than a zero.
            fieldConsumoAcquaReintegroBiennio1AnnoFine.Text = esercizio1.AnnoFine?.ToString() ?? "";

            // Letture contatore
            EditTextHelper.NumberDecimalEditTextSetText(fieldConsumoAcquaReintegroBiennio1LetturaIniziale, data.AcquaEsercizioIniziale1 ?? "");
            // Meter readings go through EditTextHelper instead of a plain Text assignment, as
            // every decimal field in this method does; a null stored value is passed as an empty
            // string.
            EditTextHelper.NumberDecimalEditTextSetText(fieldConsumoAcquaReintegroBiennio1LetturaFinale, data.AcquaEsercizioFinale1 ?? "");

            // Consumo
            EditTextHelper.NumberDecimalEditTextSetText(fieldConsumoAcquaReintegroBiennio1Consumo, data.AcquaEsercizioConsumoTotale1 ?? "");


            // Biennio 2
            var esercizio2 = new BiennioEsercizio(data.AcquaEsercizio2);

            // Esercizio
            fieldConsumoAcquaReintegroBiennio2AnnoInizio.Text = esercizio2.AnnoInizio?.ToString() ?? "";
            // Second water top-up period, filled the same way as the first from the "2"
            // properties.
            fieldConsumoAcquaReintegroBiennio2AnnoFine.Text = esercizio2.AnnoFine?.ToString() ?? "";

            // Letture contatore
            EditTextHelper.NumberDecimalEditTextSetText(fieldConsumoAcquaReintegroBiennio2LetturaIniziale, data.AcquaEsercizioIniziale2 ?? "");
            // Same decimal helper as the first period, so both periods show readings in one way.
            EditTextHelper.NumberDecimalEditTextSetText(fieldConsumoAcquaReintegroBiennio2LetturaFinale, data.AcquaEsercizioFinale2 ?? "");

            // Consumo
            EditTextHelper.NumberDecimalEditTextSetText(fieldConsumoAcquaReintegroBiennio2Consumo, data.AcquaEsercizioConsumoTotale2 ?? "");



            // Biennio 1
            var trattamentoEsercizio1 = new BiennioEsercizio(data.AcquaEsercizioProdotto1);

            // Esercizio
            fieldConsumoProdottoTrattamentoAcquaBiennio1AnnoInizio.Text = trattamentoEsercizio1.AnnoInizio?.ToString() ?? "";
            // For the treatment product, the product name and its unit are free text set directly,
            // and only the consumed quantity goes through the decimal helper.
            fieldConsumoProdottoTrattamentoAcquaBiennio1AnnoFine.Text = trattamentoEsercizio1.AnnoFine?.ToString() ?? "";

            // Acqua trattenuta
            fieldConsumoProdottoTrattamentoAcquaBiennio1.Text = data.AcquaProdotto1 ?? "";

            // Unità di misura
            fieldConsumoProdottoTrattamentoAcquaBiennio1UnitaDiMisura.Text = data.AcquaUM1 ?? "";

            // Acqua trattenuta
            EditTextHelper.NumberDecimalEditTextSetText(fieldConsumoProdottoTrattamentoAcquaBiennio1Consumo, data.AcquaConsumata1 ?? "");


            // Biennio 2
            var trattamentoEsercizio2 = new BiennioEsercizio(data.AcquaEsercizioProdotto2);

            // Esercizio
            fieldConsumoProdottoTrattamentoAcquaBiennio2AnnoInizio.Text = trattamentoEsercizio2.AnnoInizio?.ToString() ?? "";
            // Second treatment period, mirroring the first with the "2" properties.
            fieldConsumoProdottoTrattamentoAcquaBiennio2AnnoFine.Text = trattamentoEsercizio2.AnnoFine?.ToString() ?? "";

            // Acqua trattenuta
            fieldConsumoProdottoTrattamentoAcquaBiennio2.Text = data.AcquaProdotto2 ?? "";

            // Unità di misura
            fieldConsumoProdottoTrattamentoAcquaBiennio2UnitaDiMisura.Text = data.AcquaUM2 ?? "";

            // Acqua trattenuta
            EditTextHelper.NumberDecimalEditTextSetText(fieldConsumoProdottoTrattamentoAcquaBiennio2Consumo, data.AcquaConsumata2 ?? "");



            // Biennio 1
            var combEsercizio1 = new BiennioEsercizio(data.CombEsercizio1);

            // Esercizio
            fieldConsumoCombustibileBiennio1AnnoInizio.Text = combEsercizio1.AnnoInizio?.ToString() ?? "";
            // The spinner index below is worked out by a nested conditional: it is -1 when
            // Combustibile1 is null, empty or not among the option keys (for example a fuel no
            // longer in `combustibili`), otherwise its position in the same key list the spinner
            // receives. If Metano is the second key, a stored "Metano" gives index 1.
            fieldConsumoCombustibileBiennio1AnnoFine.Text = combEsercizio1.AnnoFine?.ToString() ?? "";

            // Combustibile
            SpinnerKvpAdapterHelper.SetAdapter(
                fieldConsumoCombustibileBiennio1Combustibile,
                opzioniCombustibili.ToList(),
                new("", String.Format(GetString(Resource.String.placeholder_opzione_seleziona), GetString(Resource.String.txt_field_combustibile))),
                !String.IsNullOrEmpty(data.Combustibile1) ? opzioniCombustibili.ContainsKey(data.Combustibile1) ? opzioniCombustibili.Keys.ToList().IndexOf(data.Combustibile1) : -1 : -1,
                Resource.Layout.support_simple_spinner_dropdown_item);

            // Unità di misura
            SpinnerKvpAdapterHelper.SetAdapter(
                fieldConsumoCombustibileBiennio1UnitaDiMisura,
                unitaDiMisuraConsumo.ToList(),
                new("", String.Format(GetString(Resource.String.placeholder_opzione_seleziona), GetString(Resource.String.txt_field_unita_di_misura))),
                !String.IsNullOrEmpty(data.CombUM1) ? unitaDiMisuraConsumo.ContainsKey(data.CombUM1) ? unitaDiMisuraConsumo.Keys.ToList().IndexOf(data.CombUM1) : -1 : -1,
                Resource.Layout.support_simple_spinner_dropdown_item);

            // Acquisti - Letture contatore
            EditTextHelper.NumberDecimalEditTextSetText(fieldConsumoCombustibileBiennio1Acquisti, data.CombAcquisti1 ?? "");
            // Fuel periods also record purchases; these and both meter readings use the decimal
            // helper.
            EditTextHelper.NumberDecimalEditTextSetText(fieldConsumoCombustibileBiennio1LetturaIniziale, data.CombIniziale1 ?? "");
            // A null final reading is shown as an empty field, like every other reading here.
            EditTextHelper.NumberDecimalEditTextSetText(fieldConsumoCombustibileBiennio1LetturaFinale, data.CombFinale1 ?? "");

            // Consumo
            EditTextHelper.NumberDecimalEditTextSetText(fieldConsumoCombustibileBiennio1Consumo, data.CombConsumo1 ?? "");


            // Biennio 2
            var combEsercizio2 = new BiennioEsercizio(data.CombEsercizio2);

            // Esercizio
            fieldConsumoCombustibileBiennio2AnnoInizio.Text = combEsercizio2.AnnoInizio?.ToString() ?? "";
            // Second fuel period reuses the same option dictionaries, so both spinners list
            // identical choices in the same order.
            fieldConsumoCombustibileBiennio2AnnoFine.Text = combEsercizio2.AnnoFine?.ToString() ?? "";

            // Combustibile
            SpinnerKvpAdapterHelper.SetAdapter(
                fieldConsumoCombustibileBiennio2Combustibile,
                opzioniCombustibili.ToList(),
                new("", String.Format(GetString(Resource.String.placeholder_opzione_seleziona), GetString(Resource.String.txt_field_combustibile))),
                !String.IsNullOrEmpty(data.Combustibile2) ? opzioniCombustibili.ContainsKey(data.Combustibile2) ? opzioniCombustibili.Keys.ToList().IndexOf(data.Combustibile2) : -1 : -1,
                Resource.Layout.support_simple_spinner_dropdown_item);

            // Unità di misura
            SpinnerKvpAdapterHelper.SetAdapter(
                fieldConsumoCombustibileBiennio2UnitaDiMisura,
                unitaDiMisuraConsumo.ToList(),
                new("", String.Format(GetString(Resource.String.placeholder_opzione_seleziona), GetString(Resource.String.txt_field_unita_di_misura))),
                !String.IsNullOrEmpty(data.CombUM2) ? unitaDiMisuraConsumo.ContainsKey(data.CombUM2) ? unitaDiMisuraConsumo.Keys.ToList().IndexOf(data.CombUM2) : -1 : -1,
                Resource.Layout.support_simple_spinner_dropdown_item);

            // Acquisti - Letture contatore
            EditTextHelper.NumberDecimalEditTextSetText(fieldConsumoCombustibileBiennio2Acquisti, data.CombAcquisti2 ?? "");
            // Second period purchases and readings, filled like the first.
            EditTextHelper.NumberDecimalEditTextSetText(fieldConsumoCombustibileBiennio2LetturaIniziale, data.CombIniziale2 ?? "");
            // Null values become empty text, as in the first period.
            EditTextHelper.NumberDecimalEditTextSetText(fieldConsumoCombustibileBiennio2LetturaFinale, data.CombFinale2 ?? "");

            // Consumo
            EditTextHelper.NumberDecimalEditTextSetText(fieldConsumoCombustibileBiennio2Consumo, data.CombConsumo2 ?? "");



            // Biennio 1
            var elettricitaEsercizio1 = new BiennioEsercizio(data.ElettricoEsercizio1);

            // Esercizio
            fieldConsumoElettricitaBiennio1AnnoInizio.Text = elettricitaEsercizio1.AnnoInizio?.ToString() ?? "";
            // Electricity has no fuel type or unit, only years, readings and consumption.
            fieldConsumoElettricitaBiennio1AnnoFine.Text = elettricitaEsercizio1.AnnoFine?.ToString() ?? "";

            // Letture contatore
            EditTextHelper.NumberDecimalEditTextSetText(fieldConsumoElettricitaBiennio1LetturaIniziale, data.ElettricoIniziale1 ?? "");
            // Readings for the first electricity period use the decimal helper like the others.
            EditTextHelper.NumberDecimalEditTextSetText(fieldConsumoElettricitaBiennio1LetturaFinale, data.ElettricoFinale1 ?? "");

            // Consumo
            EditTextHelper.NumberDecimalEditTextSetText(fieldConsumoElettricitaBiennio1Consumo, data.ElettricoConsumo1 ?? "");


            // Biennio 2
            var elettricitaEsercizio2 = new BiennioEsercizio(data.ElettricoEsercizio2);

            // Esercizio
            fieldConsumoElettricitaBiennio2AnnoInizio.Text = elettricitaEsercizio2.AnnoInizio?.ToString() ?? "";
            // Second electricity period, read from the "2" properties.
            fieldConsumoElettricitaBiennio2AnnoFine.Text = elettricitaEsercizio2.AnnoFine?.ToString() ?? "";

            // Letture contatore
            EditTextHelper.NumberDecimalEditTextSetText(fieldConsumoElettricitaBiennio2LetturaIniziale, data.ElettricoIniziale2 ?? "");
            // Null final reading shows as an empty field.
            EditTextHelper.NumberDecimalEditTextSetText(fieldConsumoElettricitaBiennio2LetturaFinale, data.ElettricoFinale2 ?? "");

            // Consumo
            EditTextHelper.NumberDecimalEditTextSetText(fieldConsumoElettricitaBiennio2Consumo, data.ElettricoConsumo2 ?? "");
        }

        /// <summary>
        /// Fills the conclusions tab. Each checkbox is checked only when its stored value is
        /// exactly "True", the same text GetViewData methods write, so "true", "1" or null leave it
        /// unchecked. The suitability radio group gets true only when funzionamento is "1"; any
        /// other value, null included, is mapped through
        /// IdoneitaFunzionamentoImpiantoValueToRadioIdMap as false.
        /// </summary>
        protected virtual void BindDataToViewTabConclusioni()
        {
            // Possibili interventi migliorativi
            fieldPossibiliInterventi1.Checked = data.Check1 == "True";
            // Same exact "True" comparison as the first checkbox.
            fieldPossibiliInterventi2.Checked = data.Check2 == "True";
            fieldPossibiliInterventi3.Checked = data.Check3 == "True";
            fieldPossibiliInterventi4.Checked = data.Check4 == "True";

            // Osservazioni
            fieldOsservazioni.Text = data.osservazioni ?? "";

            // Raccomandazioni
            fieldRaccomandazioni.Text = data.raccomandazioni ?? "";

            // Prescrizioni
            fieldPrescrizioni.Text = data.prescrizioni ?? "";

            // Idoneita funzionamento impianto
            RadioGroupHelper.SetCheckedRadioButton(
                fieldIdoneitaFunzionamentoImpianto,
                data.funzionamento == "1",
                IdoneitaFunzionamentoImpiantoValueToRadioIdMap,
                true);
        }

        /// <summary>
        /// Signatures are held as base64 text on `firme`; text that fails IsBase64Encoded yields an
        /// empty byte array instead of letting Convert.FromBase64String throw.
        /// </summary>
        protected virtual void BindDataToViewTabFirme()
        {
            // Firme
            var signaturePaddingBytes = firme.FirmaCliente.IsBase64Encoded()
                ? Convert.FromBase64String(firme.FirmaCliente)
                : [];

            // Technician signature decoded the same way as the customer's.
            var signReceivingPaddingBytes = firme.FirmaTecnico.IsBase64Encoded()
                ? Convert.FromBase64String(firme.FirmaTecnico)
                : [];

            // Both decoded byte arrays are turned into bitmaps and shown in the two signature
            // image views.
            fieldFirmaCliente.SetImageBitmap(AndroidGraphicsHelper.BytesToBitmap(signaturePaddingBytes));
            fieldFirmaTecnico.SetImageBitmap(AndroidGraphicsHelper.BytesToBitmap(signReceivingPaddingBytes));
        }

        // Fields
        protected void ClearDateButtonOnClick(object sender, EventArgs eventArgs)
        {
            // The sender is cast to View and passed with RootView so the helper can find and clear
            // the matching date field; the handler must be attached only to views.
            DatePickerHelper.ClearDateButtonOnClick(RootView, (View)sender);
        }

        protected void FirmaClienteButtonOnClick(object sender, EventArgs eventArgs)
        {
            // Signature capture itself happens in ActionInserisciFirmaCliente; this handler only
            // forwards the click.
            ActionInserisciFirmaCliente();
        }

        protected void FirmaTecnicoButtonOnClick(object sender, EventArgs eventArgs)
        {
            // Forwards to ActionInserisciFirmaTecnico.
            ActionInserisciFirmaTecnico();
        }

        /// <summary>
        /// Fieldset collapse and expand buttons for the appliance and system sections each forward
        /// to one bulk method with no arguments.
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

        #region ActionBar


        /// <summary>
        /// Deleting a signature is handled by ActionDeleteFirmaCliente; this handler adds no logic.
        /// </summary>
        protected void FirmaClienteDeleteButtonOnClick(object sender, EventArgs eventArgs)
        {
            ActionDeleteFirmaCliente();
        }

        /// <summary>
        /// Forwards to ActionDeleteFirmaTecnico.
        /// </summary>
        protected void FirmaTecnicoDeleteButtonOnClick(object sender, EventArgs eventArgs)
        {
            ActionDeleteFirmaTecnico();
        }

        /// <summary>
        /// Forwards to ActionApplicaBollino.
        /// </summary>
        protected void ButtonApplicaBollinoOnClick(object sender, EventArgs eventArgs)
        {
            ActionApplicaBollino();
        }

        #endregion


        //
        // Pickers
        //
        /// <summary>
        /// AutoCompleteTextView - ShowAutoCompleteDropDown
        /// </summary>
        protected void ShowAutoCompleteDropDownButtonOnClick(object sender, EventArgs eventArgs)
        {
            // The clicked button and RootView are passed so the helper can open the dropdown of
            // the auto-complete field tied to that button.
            AutoCompleteTextViewHelper.ButtonShowDropDown(RootView, (View)sender);
        }

        protected void FieldCombustibileConsumiOnItemSelected(object sender, AdapterView.ItemSelectedEventArgs eventArgs)
        {
        }


        //
        // DatePicker
        //
        protected void DatePickerOnTouch(object sender, View.TouchEventArgs eventArgs)
        {
            // Only the down action opens a picker, so one touch gesture (down, moves, up) opens
            // one dialog instead of several.
            if (eventArgs != null && eventArgs.Event?.Action == MotionEventActions.Down)
            {
                // The sender must be a TextView; its id picks the picker title and format.
                var field = (TextView)sender;
                // A field whose id is not one of the cases below gets no picker on touch.
                int fieldId = field.Id;

                // Add date picker
                switch (fieldId)
                {
                    case Resource.Id.field_data_richiesta_intervento:
                        {
                            // The picker starts at the date already in the field, or at today when
                            // the field is empty or its text does not parse.
                            DatePickerHelper.DateFieldOnClick(
                                this,
                                field,
                                ParseHelper.ParseNullableDateOrDefault(field.Text, null) ?? DateTime.Today,
                                GetString(Resource.String.label_title_data_ora_richiesta_intervento));
                        }
                        break;
                    case Resource.Id.field_data_esecuzione_intervento:
                        {
                            DatePickerHelper.DateFieldOnClick(
                                this,
                                field,
                                ParseHelper.ParseNullableDateOrDefault(field.Text, null) ?? DateTime.Today,
                                GetString(Resource.String.label_title_data_ora_esecuzione_intervento));
                        }
                        break;
                    case Resource.Id.field_scadenza_dichiarazione:
                        {
                            DatePickerHelper.DateFieldOnClick(
                                this,
                                field,
                                ParseHelper.ParseNullableDateOrDefault(field.Text, null) ?? DateTime.Today,
                                GetString(Resource.String.label_title_scadenza_dichiarazione));
                        }
                        break;
                    // The boiler tag expiry is month and year only: it is parsed with
                    // MacchinaHelper.ParseDateBollino, whose out value is discarded, and the
                    // picker is given the "MM/yyyy" format.
                    case Resource.Id.field_apparecchi_scad_cap:
                        {
                            DatePickerHelper.DateFieldOnClick(
                                this,
                                field,
                                  MacchinaHelper.ParseDateBollino(field.Text, out var _) ?? DateTime.Today,
                                GetString(Resource.String.label_title_scad_cap),
                                "MM/yyyy");
                        }
                        break;
                    case Resource.Id.field_scadenza_controllo:
                        {
                            DatePickerHelper.DateFieldOnClick(
                                this,
                                field,
                                ParseHelper.ParseNullableDateOrDefault(field.Text, null) ?? DateTime.Today,
                                GetString(Resource.String.label_title_prossimo_controllo));
                        }
                        break;
                    // The combustion analysis date uses the signature date label as its picker
                    // title.
                    case Resource.Id.field_data_verifica_analisi_combustione:
                        {
                            DatePickerHelper.DateFieldOnClick(
                                this,
                                field,
                                ParseHelper.ParseNullableDateOrDefault(field.Text, null) ?? DateTime.Today,
                                GetString(Resource.String.txt_field_data_firma));
                        }
                        break;
                }
            }
        }
        //
        // TimePicker
        //
        protected void TimePickerOnTouch(object sender, View.TouchEventArgs eventArgs)
        {
            // Same down-only rule as the date picker, so one touch opens one dialog.
            if (eventArgs != null && eventArgs.Event?.Action == MotionEventActions.Down)
            {
                var field = (TextView)sender;

                // The initial times are read from the fieldOraFine and fieldOraInizio members
                // rather than from `field`, so those members must be the views carrying these ids;
                // text that does not parse starts the picker at TimeSpan.Zero.
                switch (field.Id)
                {
                    case Resource.Id.field_ora_fine:
                        {
                            TimePickerHelper.TimeFieldOnClick(
                                this,
                                field,
                                ParseHelper.ParseTimeSpanOrDefault(fieldOraFine.Text, TimeSpan.Zero),
                                GetString(Resource.String.label_title_orario_fine_intervento));
                            break;
                        }
                    case Resource.Id.field_ora_inizio:
                        {
                            TimePickerHelper.TimeFieldOnClick(
                                this,
                                field,
                                ParseHelper.ParseTimeSpanOrDefault(fieldOraInizio.Text, TimeSpan.Zero),
                                GetString(Resource.String.label_title_orario_inizio_intervento));
                            break;
                        }
                }
            }
        }









        /// <summary>
        /// Marks a print-template spinner touch as user-driven, so that the item-selected handler
        /// can tell real choices from selections made in code.
        /// </summary>
        protected void FieldModelloStampaOnTouch(object sender, View.TouchEventArgs eventArgs)
        {
            if (eventArgs != null && eventArgs.Event?.Action == MotionEventActions.Down)
            {
                // Set on the down action only; the flag stays set until the next item-selected
                // event reads it.
                fieldModelloStampaUserSelected = true;
            }

            // always mark this event unhandled
            eventArgs.Handled = false;
        }

        /// <summary>
        /// Spinners also raise ItemSelected when their adapter or selection is set in code; the
        /// touch flag limits the form update to user choices.
        /// </summary>
        protected void FieldModelloStampaOnItemSelected(object sender, AdapterView.ItemSelectedEventArgs eventArgs)
        {
            // Check if this event is generated by the user.
            if (fieldModelloStampaUserSelected)
            {
                // The flag is cleared before the form update, so any selection event raised later
                // without a new touch is ignored.
                fieldModelloStampaUserSelected = false;

                // The selected entry's key is used to rebuild the form for that print template.
                AggiornaFormModelloStampa(
                    SpinnerKvpAdapterHelper.GetSelected(fieldModelloStampa).Key);
            }
        }




        // Generic
        protected void CollapsibleFieldsetLegendOnClick(object sender, EventArgs e)
        {
            // Shows or hides the fieldset belonging to the tapped legend and swaps its icon
            // between the chevron-down and chevron-up drawables.
            CollapsibleFieldsetHelper.ToggleVisibility(RootView, (TextView)sender, Resource.Drawable.ic_chevron_down, Resource.Drawable.ic_chevron_up);
        }

        /// <summary>
        /// Writes the appliance tab into the entity passed by ref, then calls the generator-use,
        /// installation and expiry parts in that order; each is virtual so a subclass can replace
        /// one part. Ids and the appliance number go through ParseInt32 with default 0 and back to
        /// text, so an empty field is stored as "0".
        /// </summary>
        protected virtual void GetViewDataTabApparecchio(ref RapportoControllo viewData)
        {
            // Marca Id
            viewData.IdMarca = fieldApparecchioMarcaId.Text.ParseInt32(0).ToString();

            // Marca
            viewData.Marca = fieldApparecchioMarca.Text;

            // Modello
            viewData.Modello = fieldApparecchioModello.Text;

            // Matricola
            viewData.Matricola = fieldApparecchioMatricola.Text;

            // Numero apparecchio
            viewData.NrAppGruppoTermico = fieldApparecchioNumeroApparecchio.Text.ParseInt32(0).ToString();

            // These sub-methods write into the same entity instance, so each sees the values set
            // above.
            GetViewDataTabApparecchioUsoGeneratore(ref viewData);
            GetViewDataTabApparecchioInstallazione(ref viewData);
            GetViewDataTabApparecchioScadenze(ref viewData);
        }

        /// <summary>
        /// Checkbox states are stored as the strings "True" and "False", the form the conclusions
        /// binding compares against.
        /// </summary>
        protected virtual void GetViewDataTabApparecchioUsoGeneratore(ref RapportoControllo viewData)
        {
            // Climatizzazione invernale
            viewData.ClimatizzazioneInvernale = fieldUsoGeneratoreRiscaldamento.Checked ? "True" : "False";

            // Produzione acqua calda sanitaria
            viewData.PrdAcquaCalda = fieldUsoGeneratoreProduzioneAcs.Checked ? "True" : "False";
        }

        /// <summary>
        /// The install date is parsed with a null default before FormatDate, so unparsable text is
        /// not stored as is. The install location is the selected spinner entry's key, and the
        /// installer id gets the same integer round trip as the brand id.
        /// </summary>
        protected virtual void GetViewDataTabApparecchioInstallazione(ref RapportoControllo viewData)
        {
            // Data installazione
            viewData.DataInstApp = ParseHelper.ParseNullableDateOrDefault(fieldApparecchioDataInstallazione.Text, null).FormatDate();

            // Locale installazione
            viewData.LocaleInstallazione = fieldApparecchioLocaleInstallazione.GetSelected().Key;

            // Installatore Id
            viewData.IdInstallatore = fieldApparecchioInstallatoreId.Text.ParseInt32(0).ToString();
            
            // Installatore
            viewData.Installatore = fieldApparecchioInstallatore.Text;
        }
    }
}
