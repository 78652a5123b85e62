/*
 * Implements an Android form dialog for creating or editing a single receipt line
 * (ScontriniDettagli) and storing it through the LeggiScontriniDettagli data access object.
 * LoadViewData loads the line, the VAT codes and configuration record 1, then maps each of the
 * four reparti to a VAT code. Only the VAT-inclusive unit price, quantity, reparto and description
 * are stored; net price and totals are derived from them each time the view is bound. Leaving a
 * price field recalculates the line from that field and rebinds every price field. A reparto
 * change does the same, but only when the user picks it. ActionSave copies the view into the data,
 * validates it and then inserts or updates the line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;
using Google.Android.Material.Tabs;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Dialogs.Select;
using App.Garvedor.mysql.ExtensionMethods;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Models.Validation;
using Android.App;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using App.Garvedor.mysql.Resources.DataHelper;
using App.Garvedor.mysql.ViewModels.Forms.Validators;
using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.GarveDor.Domain.Aggregates.Scontrini;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.Parsing;
using FluentValidation.Results;
using Math = System.Math;
using PopupMenu = AndroidX.AppCompat.Widget.PopupMenu;

namespace App.Garvedor.mysql.Dialogs.Forms
{
    public class RigoScontrinoFormDialog : EntityFormDialog<ScontriniDettagli>
    {
        /// <summary>
        /// Set on a touch-down on the reparto spinner and cleared by the next ItemSelected, so only
        /// user picks trigger a price recalculation.
        /// </summary>
        private bool fieldRepartoIdUserSelected;
        /// <summary>
        /// True while BindDataToViewPrezzo writes the price fields, so the focus handler ignores
        /// focus changes caused by that rebinding.
        /// </summary>
        private bool isBindingDatiPrezzo;

        private ImageButton buttonSearchArticolo;
        private EditText fieldDescrizione;
        private EditText fieldQuantita;
        private EditText fieldPrezzo;
        private EditText fieldPrezzoIvaInclusa;
        private Spinner fieldRepartoId;
        private TextView fieldAliquotaIva;
        private EditText fieldTotaleImponibile;
        private TextView fieldTotaleIva;
        private EditText fieldTotaleIvaInclusa;
        
        /// <summary>
        /// VAT code rows from the local database; BuildRepartoToCodiceIvaMap reads them.
        /// </summary>
        private List<tbIva> codiciIva;
        private ScontriniConfigurazioni configurazioni;
        /// <summary>
        /// Working copy of the line being edited: the view is bound from it, and view edits are
        /// copied back into it.
        /// </summary>
        private ScontriniDettagli data;
        /// <summary>
        /// Snapshot of the last loaded or saved state; HasPendingChanges compares the working copy
        /// against it.
        /// </summary>
        private ScontriniDettagli dataOriginal;
        /// <summary>
        /// Seed for the line: a non-zero IdOffline loads a stored line, otherwise its values
        /// (parent receipt ids, quantity, reparto, price, description) initialise a new one.
        /// </summary>
        private ScontriniDettagli initData;
        
        private Database db;
        private LeggiScontriniConfigurazioni configurazioniDao;
        private LeggiScontriniDettagli dao;
        /// <summary>
        /// Filled by BuildRepartoToCodiceIvaMap with keys 1 to 4; GetAliquotaIvaByIdReparto needs
        /// it, so LoadViewData must have run before any price is bound or recalculated.
        /// </summary>
        private Dictionary<int, tbIva> repartoIdToCodiceIvaMap;

        private ScontrinoRigoFormValidator validator;
        
        protected override int DialogContentResourceId => Resource.Layout.DialogContentRigoScontrinoForm;
        protected override int TitleResourceId => Resource.String.ScontrinoRigoFormDialogTitle;
        protected int SearchMenuResourceId => Resource.Menu.ScontrinoRigoVariabileSearchActionsMenu;
        protected override Dictionary<string, int> FieldToValidationSummaryIdMap { get; set; }
        /// <summary>
        /// Created on first use with the application context, not the dialog's context.
        /// </summary>
        protected ScontrinoRigoFormValidator Validator => 
            validator ??= new ScontrinoRigoFormValidator(Android.App.Application.Context);

        public RigoScontrinoFormDialog(Activity activity, ScontriniDettagli initData) : base(activity)
        {
            this.initData = initData;
            data = new ScontriniDettagli();
            db = new Database();
            configurazioniDao = new LeggiScontriniConfigurazioni();
            dao = new LeggiScontriniDettagli();
            // The line's layout has no validation summaries: errors are shown in the dialog.
            FieldToValidationSummaryIdMap = new Dictionary<string, int>();
        }

        
        /// <summary>
        /// Fills the working line from a chosen article: description, quantity 1, VAT-inclusive
        /// price and a reparto matched on the article's VAT code.
        /// </summary>
        protected void AggiornaDaArticolo(Deposito articolo)
        {
            data.Descrizione = articolo.DescrizioneArticolo ?? "";
            
            // MaxCaratteri comes from configuration; zero or an unparsable value disables the
            // length limit.
            var maxCaratteri = Parser.ParseInt32(configurazioni.MaxCaratteri, 0);
            if (maxCaratteri > 0)
            {
                // Tronca la stringa se la sua lunghezza è maggiore
                if ((data.Descrizione?.Length ?? 0) > maxCaratteri)
                {
                    // Keeps the first maxCaratteri - 1 characters; with a limit of 20, a
                    // 25-character description becomes 19 characters.
                    data.Descrizione = data.Descrizione.Substring(0, maxCaratteri - 1);
                }
            }

            var prezzoVendita = ParseHelper.ParseDoubleOrDefault(articolo.PrezzoVendita, 0.0);
            var aliquotaIva = ParseHelper.ParseDoubleOrDefault(articolo.Iva, 0.0);
            data.Quantita = 1.0;
            // The article's sale price is taken as net and grossed up by its VAT rate, rounded to
            // cents: 10.00 at 22 gives 10 × 1.22 = 12.20.
            data.Prezzo = Math.Round(prezzoVendita * ((100.0 + aliquotaIva) / 100.0), 2, MidpointRounding.AwayFromZero);
            
            // Configured reparti 2, 3 and 4 each carry a VAT code id; the article goes to the
            // first reparto whose code equals its own.
            var repartoIdCodiceIvaId1 = Parser.ParseInt32(configurazioni.Reparto2, 0);
            var repartoIdCodiceIvaId2 = Parser.ParseInt32(configurazioni.Reparto3, 0);
            var repartoIdCodiceIvaId3 = Parser.ParseInt32(configurazioni.Reparto4, 0);
            var articoloCodiceIvaId = Parser.ParseInt32(articolo.IdIva, 0);
            // Checked in the order 2, 3, 4 so the first match wins; an article whose code matches
            // none of them falls back to reparto 1.
            if (articoloCodiceIvaId == repartoIdCodiceIvaId1) { data.IdReparto = 2; }
            else if (articoloCodiceIvaId == repartoIdCodiceIvaId2) { data.IdReparto = 3; }
            else if (articoloCodiceIvaId == repartoIdCodiceIvaId3) { data.IdReparto = 4; }
            else { data.IdReparto = 1; }
        }

        /// <summary>
        /// Same steps as AggiornaDaArticolo, applied to a predefined receipt entry instead of a
        /// stock article.
        /// </summary>
        protected void AggiornaDaVocePredefinita(VocePredefinitaScontrino articolo)
        {
            data.Descrizione = articolo.DescrizioneArticolo ?? "";
            
            var maxCaratteri = Parser.ParseInt32(configurazioni.MaxCaratteri, 0);
            if (maxCaratteri > 0)
            {
                // Tronca la stringa se la sua lunghezza è maggiore
                if ((data.Descrizione?.Length ?? 0) > maxCaratteri)
                {
                    data.Descrizione = data.Descrizione.Substring(0, maxCaratteri - 1);
                }
            }

            var prezzoVendita = ParseHelper.ParseDoubleOrDefault(articolo.PrezzoVendita, 0.0);
            var aliquotaIva = ParseHelper.ParseDoubleOrDefault(articolo.Iva, 0.0);
            data.Quantita = 1.0;
            data.Prezzo = Math.Round(prezzoVendita * ((100.0 + aliquotaIva) / 100.0), 2, MidpointRounding.AwayFromZero);
            
            var repartoIdCodiceIvaId1 = Parser.ParseInt32(configurazioni.Reparto2, 0);
            var repartoIdCodiceIvaId2 = Parser.ParseInt32(configurazioni.Reparto3, 0);
            var repartoIdCodiceIvaId3 = Parser.ParseInt32(configurazioni.Reparto4, 0);
            var articoloCodiceIvaId = Parser.ParseInt32(articolo.IdIva, 0);
            if (articoloCodiceIvaId == repartoIdCodiceIvaId1) { data.IdReparto = 2; }
            else if (articoloCodiceIvaId == repartoIdCodiceIvaId2) { data.IdReparto = 3; }
            else if (articoloCodiceIvaId == repartoIdCodiceIvaId3) { data.IdReparto = 4; }
            else { data.IdReparto = 1; }
        }
        
        /// <summary>
        /// Opens the article picker; a non-null selection overwrites the working line and refreshes
        /// the whole view.
        /// </summary>
        protected void ActionSelectArticolo()
        {
            var dialog = new ArticoloSelectListDialog(Activity);
            dialog.Selected += (s, a) =>
            {
                if (a != null)
                {
                    AggiornaDaArticolo(a);
                    BindDataToView();
                }
            };
            dialog.Show();
        }

        /// <summary>
        /// Save flow: hide keyboard, copy view into data, validate, then either show the messages
        /// or persist and report.
        /// </summary>
        protected override void ActionSave(Action<bool> onCompleted = null)
        {
            // Nasconde la tastiera
            KeyboardHelper.HideKeyboard(Window);
            
            //Aggiorna la rappresentazione dati effettuno il bind dei dati della vista
            BindViewToData();

            //Valida i dati
            ValidationResult = Validate();
            
            // Lambda di callback post-validazione
            Action<bool> postValidationCallback = result =>
            {
                // Verifica se la validazione è passata
                if (result)
                {
                    // Refreshes both snapshots after a successful save, so HasPendingChanges
                    // reports no changes and a later reload starts from the saved values.
                    dataOriginal = data.Clone();
                    initData = data.Clone();

                    SnackbarHelper.ShowSuccess(RootView, Resource.String.SaveSuccessful, 0);
                    OnSaveSuccess(data);
                }
                else
                {
                    // Notifica l'errore
                    SnackbarHelper.ShowError(RootView, Resource.String.SaveFailed, 0);
                }

                // Aggiorna la vista riassociando il contenuto della struttura dati all'interfaccia grafica
                BindDataToView();

                // Se è prevista una lambda di callback la invoca passando l'esito della validazione
                onCompleted?.Invoke(result);
            };

            //Se sono presenti messaggi di validazione
            if (!ValidationResult.IsEmpty())
            {
                // Mostra l'elenco degli errori
                var dialog = new ValidationResultDialog(Context, Resource.String.ValidationMessageTitleError,
                    ValidationResult.Errors, ValidationResult.Warnings, ValidationResult.Infos);
                // The only button on the message dialog reports failure to the caller; nothing is
                // saved while the validation result is non-empty.
                dialog.SetDialogButton((int)DialogButtonType.Negative, Context.GetString(Resource.String.ActionCancel), 
                    (s, a) => onCompleted?.Invoke(false));
                dialog.Show();
                // Also updates the per-field summaries, although the map set in the constructor
                // has no entries for this layout.
                BindDataToViewValidationSummaries();
            }
            else
            {
                // In caso di dati validati con successo, salva i dati
                Save(postValidationCallback);
            }
        }

        /// <summary>
        /// Same pattern as ActionSelectArticolo, using the predefined-entry picker and
        /// AggiornaDaVocePredefinita.
        /// </summary>
        protected void ActionSelectVocePredefinita()
        {
            var dialog = new ScontrinoVocePredefinitaSelectListDialog(Activity);
            dialog.Selected += (s, a) =>
            {
                if (a != null)
                {
                    AggiornaDaVocePredefinita(a);
                    BindDataToView();
                }
            };
            dialog.Show();
        }

        /// <summary>
        /// Recalculates the working line from the field that just lost focus or from the reparto
        /// spinner, then rebinds all price fields; controlId picks which input drives the change.
        /// </summary>
        private void AggiornaPrezzo(int controlId)
        {
            var ricalcolaPrezzi = false;
            switch (controlId)
            {
                case Resource.Id.FieldPrezzo:
                    // The net price field is not stored directly: SetImponibile converts it with
                    // the current reparto's VAT rate. An empty or unparsable field changes nothing
                    // and skips the rebind.
                    var imponibile = ParseHelper.ParseNullableDoubleOrDefault(fieldPrezzo.Text);
                    if (imponibile != null)
                    {
                        data.SetImponibile(imponibile.Value, GetAliquotaIvaByIdReparto(data.IdReparto), true, 2, MidpointRounding.AwayFromZero);
                        ricalcolaPrezzi = true;
                    }
                    break;
                case Resource.Id.FieldPrezzoIvaInclusa:
                    // Here an unparsable entry becomes a price of 0 and is still applied, unlike
                    // the nullable-parsed fields.
                    data.Prezzo = ParseHelper.ParseDoubleOrDefault(fieldPrezzoIvaInclusa.Text, 0);
                    ricalcolaPrezzi = true;
                    break;
                case Resource.Id.FieldQuantita:
                    // An unparsable quantity becomes 1.
                    data.Quantita = ParseHelper.ParseDoubleOrDefault(fieldQuantita.Text, 1);
                    ricalcolaPrezzi = true;
                    break;
                case Resource.Id.FieldRepartoId:
                    // Reads the spinner's selected key; the placeholder entry or a non-numeric key
                    // yields reparto 0.
                    data.IdReparto =
                        Parser.ParseInt32(SpinnerKvpAdapterHelper.GetSelectedKey(fieldRepartoId, default(KeyValuePair<string, string>)), 0);
                    ricalcolaPrezzi = true;
                    break;
                case Resource.Id.FieldTotaleImponibile:
                    var totaleImponibile = ParseHelper.ParseNullableDoubleOrDefault(fieldTotaleImponibile.Text);
                    if (totaleImponibile != null)
                    {
                        data.SetTotaleImponibile(totaleImponibile.Value, GetAliquotaIvaByIdReparto(data.IdReparto), true, 2, MidpointRounding.AwayFromZero);
                        ricalcolaPrezzi = true;
                    }
                    break;
                case Resource.Id.FieldTotaleIvaInclusa:
                    var totaleIvaInclusa = ParseHelper.ParseNullableDoubleOrDefault(fieldTotaleIvaInclusa.Text);
                    if (totaleIvaInclusa != null)
                    {
                        data.SetTotaleIvaInclusa(totaleIvaInclusa.Value, true, 2, MidpointRounding.AwayFromZero);
                        ricalcolaPrezzi = true;
                    }
                    break;
            }

            if (ricalcolaPrezzi)
            {
                BindDataToViewPrezzo();
            }
        }
        
        /// <summary>
        /// Sets the unit price from a net line total. A negative quantity becomes 0, and a positive
        /// total with zero quantity forces quantity 1 so a unit price can be derived.
        /// </summary>
        public void AggiornaPrezzoDaTotale(double totale)
        {
            var quantita = data.Quantita;
            var aliquotaIva = GetAliquotaIvaByIdReparto(data.IdReparto);

            if (quantita < 0) quantita = 0;
            if (totale > 0 && quantita == 0) quantita = 1;
            // A zero total with zero quantity gives a zero net price without calling the helper;
            // other cases go through CalcolaPrezzoUnitario rounded to two decimals.
            var prezzoNetto = totale == 0 && quantita == 0 ? 0 : CalcoloPrezziHelper.CalcolaPrezzoUnitario(totale, quantita, 0, 0, true, 2, MidpointRounding.AwayFromZero);
            
            data.Quantita = quantita;
            // The net unit price is grossed up with the reparto's VAT rate before being stored,
            // because Prezzo holds the VAT-inclusive value.
            data.Prezzo = CalcoloPrezziHelper.CalcolaPrezzo(prezzoNetto, 1, aliquotaIva, 0, false, 2, MidpointRounding.AwayFromZero);
        }
        
        /// <summary>
        /// Same quantity rules as AggiornaPrezzoDaTotale, but the total already includes VAT, so
        /// the derived unit price is stored as is.
        /// </summary>
        public void AggiornaPrezzoDaTotaleIvaInclusa(double totaleIvaInclusa)
        {
            var quantita = data.Quantita;
            var aliquotaIva = GetAliquotaIvaByIdReparto(data.IdReparto);

            if (quantita < 0) quantita = 0;
            if (totaleIvaInclusa > 0 && quantita == 0) quantita = 1;
            var prezzoIvaInclusa = totaleIvaInclusa == 0 && quantita == 0 ? 0 : CalcoloPrezziHelper.CalcolaPrezzoUnitario(totaleIvaInclusa, quantita, 0, 0, false, 2, MidpointRounding.AwayFromZero);
            
            data.Quantita = quantita;
            data.Prezzo = prezzoIvaInclusa;
        }
        
        /// <summary>
        /// Only clamps a negative quantity to 0; the given net price is converted to the
        /// VAT-inclusive price.
        /// </summary>
        public void AggiornaPrezzoDaPrezzoNetto(double prezzoNetto)
        {
            var quantita = data.Quantita;
            var aliquotaIva = GetAliquotaIvaByIdReparto(data.IdReparto);

            if (quantita < 0) quantita = 0;
            
            data.Quantita = quantita;
            data.Prezzo = CalcoloPrezziHelper.CalcolaPrezzo(prezzoNetto, 1, aliquotaIva, 0, false, 2, MidpointRounding.AwayFromZero);
        }
        
        /// <summary>
        /// Binds the description here; every price-related field and the reparto spinner go through
        /// BindDataToViewPrezzo.
        /// </summary>
        protected override void BindDataToView()
        {
            base.BindDataToView();
            
            var stringValueKvps = new EnumOptionsProvider<ScontrinoRepartoIdValues>()
                .GetValueDisplayOptions()
                .ToDictionary(x => x.Key.ToString(), x => x.Value);

            fieldDescrizione.Text = data?.Descrizione ?? "";
            
            BindDataToViewPrezzo();
        }

        /// <summary>
        /// Rewrites the reparto spinner and all price fields from the working line, deriving net
        /// values, VAT and totals from Prezzo, Quantita and the reparto's VAT rate.
        /// </summary>
        protected void BindDataToViewPrezzo()
        {
            // Raised before any field is written so focus changes fired during binding don't call
            // AggiornaPrezzo; lowered again at the end.
            isBindingDatiPrezzo = true;
            
            var intValueKvps = new EnumOptionsProvider<ScontrinoRepartoIdValues>()
                .GetValueDisplayOptions()
                .ToDictionary(x => x.Key.ToString(), x => x.Value);

            // Rebuilds the adapter each time with a leading placeholder entry; the selection is
            // the reparto's position among the enum keys, or -1 when the reparto is not among
            // them.
            SpinnerKvpAdapterHelper.SetAdapter(fieldRepartoId, intValueKvps.ToList(),
                new KeyValuePair<string, string>("", string.Format(Context.GetString(Resource.String.FormFieldSelectDefaultEntry), Context.GetString(Resource.String.FormFieldDefaultEntryUndefined))),
                intValueKvps.Keys.ToList().IndexOf(data.IdReparto.ToString()), Resource.Layout.SpinnerDisplayTemplate);
            
            var aliquotaIva = GetAliquotaIvaByIdReparto(data.IdReparto);
            fieldAliquotaIva.Text = FormatHelper.FormatDouble(aliquotaIva);
            
            // Totale IVA
            fieldTotaleIva.Text = FormatHelper.FormatDouble(
                data.GetTotaleImportoIva(aliquotaIva, true, 2, MidpointRounding.AwayFromZero));
            
            EditTextHelper.NumberDecimalEditTextSetText(fieldQuantita, FormatHelper.FormatDouble(data.Quantita));
            
            // The net unit price field shows a value derived from the stored VAT-inclusive price,
            // not a stored field.
            EditTextHelper.NumberDecimalEditTextSetText(fieldPrezzo, FormatHelper.FormatDouble(data.GetImponibile(aliquotaIva, true, 2, MidpointRounding.AwayFromZero)));
            EditTextHelper.NumberDecimalEditTextSetText(fieldPrezzoIvaInclusa, FormatHelper.FormatDouble(data.Prezzo));

            EditTextHelper.NumberDecimalEditTextSetText(fieldTotaleImponibile, FormatHelper.FormatDouble(data.GetTotaleImponibile(aliquotaIva, true, 2, MidpointRounding.AwayFromZero)));
            EditTextHelper.NumberDecimalEditTextSetText(fieldTotaleIvaInclusa, FormatHelper.FormatDouble(data.GetTotaleIvaInclusa(true, 2, MidpointRounding.AwayFromZero)));
            
            isBindingDatiPrezzo = false;
        }

        /// <summary>
        /// The search button opens a popup menu that offers picking either an article or a
        /// predefined entry.
        /// </summary>
        protected void ButtonSearchArticoloOnClick(object sender, EventArgs eventArgs)
        {
            var popup = new PopupMenu(Context, (View) sender);
            popup.Inflate(SearchMenuResourceId);
            popup.MenuItemClick += SearchMenuItemOnClick;
            popup.Show();
        }
        
        /// <summary>
        /// Gaining focus simplifies the amount text for editing; losing focus applies the edited
        /// value to the line via the field's id.
        /// </summary>
        protected virtual void FieldVariabilePrezzoOnFocusChange(object sender, View.FocusChangeEventArgs eventArgs)
        {
            if (isBindingDatiPrezzo) return;
            
            var v = (TextView) sender;
            // Ha ottenuto il focus
            if (eventArgs.HasFocus)
            {
                EditTextHelper.MoneyAmountEditTextSimplifyInput((EditText)v);
            }
            else
            {
                AggiornaPrezzo(v.Id);
            }
        }
        
        /// <summary>
        /// Spinners also raise ItemSelected when their adapter or selection is set from code; the
        /// touch flag keeps those events from recalculating prices.
        /// </summary>
        private void FieldRepartoIdOnItemSelected(object sender, AdapterView.ItemSelectedEventArgs eventArgs)
        {
            if (!fieldRepartoIdUserSelected) return;
            fieldRepartoIdUserSelected = false;
            AggiornaPrezzo(Resource.Id.FieldRepartoId);
        }
        
        /// <summary>
        /// Marks that the user started touching the spinner; Handled stays false so the spinner
        /// still opens its list normally.
        /// </summary>
        private void FieldRepartoIdOnTouch(object sender, View.TouchEventArgs eventArgs)
        {
            // Verifica che il valore di MotionAction sia "ACTION_DOWN" (codice 0)
            if (eventArgs?.Event is { Action: MotionEventActions.Down })
            {
                fieldRepartoIdUserSelected = true;
            }
            eventArgs.Handled = false;
        }

        /// <summary>
        /// Looks up the VAT code mapped to the reparto and parses its rate; an unknown reparto uses
        /// an empty rate string. The result is clamped to 0–100, so a stored "150" yields 100.
        /// </summary>
        protected double GetAliquotaIvaByIdReparto(int idReparto)
        {
            var iva = repartoIdToCodiceIvaMap.TryGetValue(idReparto, out var codiceIva) ? codiceIva.Iva : ""; 
            return Math.Clamp(ParseHelper.ParseDoubleOrDefault(iva), 0.0, 100.0);
        }
        
        /// <summary>
        /// Copies the editable fields into the given line; the price comes only from the
        /// VAT-inclusive field, so net and total fields reach the data only through AggiornaPrezzo.
        /// </summary>
        protected override void GetViewData(ref ScontriniDettagli viewData)
        {
            viewData.IdReparto = Parser.ParseInt32(SpinnerKvpAdapterHelper.GetSelectedKey(fieldRepartoId, default(KeyValuePair<string, string>)), 0);
            viewData.Descrizione = fieldDescrizione.Text;
            viewData.Quantita = ParseHelper.ParseDoubleOrDefault(fieldQuantita.Text);
            viewData.Prezzo = ParseHelper.ParseDoubleOrDefault(fieldPrezzoIvaInclusa.Text);
        }

        /// <summary>
        /// Finds the views and wires their handlers; this must run before any binding, since the
        /// bind methods use these fields.
        /// </summary>
        protected override void InitializeView()
        {
            base.InitializeView();
            
            buttonSearchArticolo = FindViewById<ImageButton>(Resource.Id.ButtonSearchArticolo);
            fieldDescrizione = FindViewById<EditText>(Resource.Id.FieldDescrizione);
            fieldQuantita = FindViewById<EditText>(Resource.Id.FieldQuantita);
            fieldPrezzo = FindViewById<EditText>(Resource.Id.FieldPrezzo);
            fieldPrezzoIvaInclusa = FindViewById<EditText>(Resource.Id.FieldPrezzoIvaInclusa);
            fieldRepartoId = FindViewById<Spinner>(Resource.Id.FieldRepartoId);
            fieldAliquotaIva = FindViewById<TextView>(Resource.Id.FieldAliquotaIva);
            fieldTotaleImponibile = FindViewById<EditText>(Resource.Id.FieldTotaleImponibile);
            fieldTotaleIva = FindViewById<TextView>(Resource.Id.FieldTotaleIva);
            fieldTotaleIvaInclusa = FindViewById<EditText>(Resource.Id.FieldTotaleIvaInclusa);

            // Every editable number field gets the shared decimal-input handler.
            fieldQuantita.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldPrezzo.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldPrezzoIvaInclusa.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldTotaleImponibile.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldTotaleIvaInclusa.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            
            fieldQuantita.FocusChange += FieldVariabilePrezzoOnFocusChange;
            fieldPrezzo.FocusChange += FieldVariabilePrezzoOnFocusChange;
            fieldQuantita.FocusChange += FieldVariabilePrezzoOnFocusChange;
            fieldPrezzoIvaInclusa.FocusChange += FieldVariabilePrezzoOnFocusChange;
            fieldTotaleImponibile.FocusChange += FieldVariabilePrezzoOnFocusChange;
            fieldTotaleIvaInclusa.FocusChange += FieldVariabilePrezzoOnFocusChange;
            
            // ItemSelected and Touch cooperate through fieldRepartoIdUserSelected.
            fieldRepartoId.ItemSelected += FieldRepartoIdOnItemSelected;
            fieldRepartoId.Touch += FieldRepartoIdOnTouch;
    
            buttonSearchArticolo.Click += ButtonSearchArticoloOnClick;
        }
        
        /// <summary>
        /// Routes the popup's two actions to their pickers; any other item id is ignored.
        /// </summary>
        private void SearchMenuItemOnClick(object sender, PopupMenu.MenuItemClickEventArgs eventArgs)
        {
            switch (eventArgs.Item.ItemId)
            {
                case Resource.Id.ActionSelectArticolo: 
                    ActionSelectArticolo();
                    break;
                case Resource.Id.ActionSelectVocePredefinita: 
                    ActionSelectVocePredefinita();
                    break;
            }
        }
        
        /// <summary>
        /// A line with IdOffline 0 has not been stored yet: Save inserts it and Delete refuses it.
        /// </summary>
        public override bool IsTransient()
        {
            return (data?.IdOffline ?? 0) == 0;
        }
        protected override void BindViewToData()
        {
            //Prende il contenuto della vista e lo inserisce nella struttura dati
            GetViewData(ref data);
        }

        /// <summary>
        /// Order matters: the line, VAT codes and configuration must all be loaded before the
        /// reparto map is built from them.
        /// </summary>
        protected override void LoadViewData()
        {
            LoadViewDataRigo();
            LoadViewDataCodiciIva();
            LoadViewDataConfigurazioni();
            BuildRepartoToCodiceIvaMap();
        }

        /// <summary>
        /// Loads the stored line by IdOffline, or builds a new one when initData has no id or no
        /// row is found; the clone is the baseline for change detection.
        /// </summary>
        protected void LoadViewDataRigo()
        {
            data = initData.IdOffline != 0
                ? dao.GetByIdOffline(initData.IdOffline) ?? InitializeNew()
                : InitializeNew();
            dataOriginal = data.Clone();
        }

        /// <summary>
        /// Maps reparti 1 to 4 to the VAT codes named in configuration by comparing ids as strings;
        /// a code that isn't found maps to an empty tbIva.
        /// </summary>
        protected void BuildRepartoToCodiceIvaMap()
        {
            var repartoiCodiceIvaId = Parser.ParseInt32(configurazioni.Reparto1);
            var reparto2CodiceIvaId = Parser.ParseInt32(configurazioni.Reparto2);
            var reparto3CodiceIvaId = Parser.ParseInt32(configurazioni.Reparto3);
            var reparto4CodiceIvaId = Parser.ParseInt32(configurazioni.Reparto4);
            repartoIdToCodiceIvaMap = new Dictionary<int, tbIva>
            {
                { 1, codiciIva.FirstOrDefault(x => x.Idiva == repartoiCodiceIvaId.ToString()) ?? new tbIva() },
                { 2, codiciIva.FirstOrDefault(x => x.Idiva == reparto2CodiceIvaId.ToString()) ?? new tbIva() },
                { 3, codiciIva.FirstOrDefault(x => x.Idiva == reparto3CodiceIvaId.ToString()) ?? new tbIva() },
                { 4, codiciIva.FirstOrDefault(x => x.Idiva == reparto4CodiceIvaId.ToString()) ?? new tbIva() },
            };
        }
        /// <summary>
        /// New line with no ids of its own, linked to the parent receipt from initData; a zero
        /// reparto defaults to 1.
        /// </summary>
        protected ScontriniDettagli InitializeNew()
        {
            return new ScontriniDettagli
            {
                Id = 0,
                IdOffline = 0,
                IdScontrino = initData.IdScontrino,
                IdScontrinoOffline = initData.IdScontrinoOffline,
                Quantita = initData.Quantita,
                IdReparto = initData.IdReparto != 0 ? initData.IdReparto : 1,
                Prezzo = initData.Prezzo,
                Descrizione = initData.Descrizione,
            };
        }
        
        protected void LoadViewDataCodiciIva()
        {
            // A null result from the database becomes an empty list, so the map lookups still run.
            codiciIva = db.Selecttbiva() ?? new List<tbIva>();
        }
        
        protected void LoadViewDataConfigurazioni()
        {
            // Only configuration record 1 is read; if it is missing an empty configuration is
            // used.
            configurazioni = configurazioniDao.GetById(1) ?? new ScontriniConfigurazioni();
        }
        
        /// <summary>
        /// Inserts transient lines and updates stored ones; a zero return from the data access
        /// object counts as failure and is passed to the callback.
        /// </summary>
        protected virtual void Save(Action<bool> onCompleted)
        {
            var result = IsTransient()
                ? dao.Insert(data) != 0
                : dao.Update(data) != 0;
            
            // Invoca la lambda di callback se specificata
            onCompleted?.Invoke(result);
        }

        protected override bool HasPendingChanges()
        {
            // Copies the current view into the data first, so edits not yet saved count as
            // changes.
            BindViewToData();
            return ModelHelper.AreDifferent(data, dataOriginal);
        }

        /// <summary>
        /// Keeps only the parent receipt ids; with IdOffline 0, the next LoadViewDataRigo builds a
        /// fresh line through InitializeNew.
        /// </summary>
        protected override void ReinitializeForAddNew()
        {
            // Reinizializza lo stato contenente la struttura dati per ripartire da zero mantenendo eventuali relazioni con i dati padre 
            initData = new ScontriniDettagli
            {
                IdScontrino = initData.IdScontrino,
                IdScontrinoOffline = initData.IdScontrinoOffline
            };
        }
        
        /// <summary>
        /// Transient lines report failure without touching storage; otherwise the row is deleted by
        /// IdOffline and the success hook runs before the callback.
        /// </summary>
        public override void Delete(Action<bool> onCompleted = null)
        {
            if (IsTransient())
            {
                onCompleted?.Invoke(false);
                return;
            }

            var executed = dao.DeleteByIdOffline(data.IdOffline);
            if (executed)
            {
                // Notifica il successo
                OnDeleteSuccess(data);
            }

            onCompleted?.Invoke(executed);
        }
        
        /// <summary>
        /// Runs the FluentValidation validator on the working line and splits its result into
        /// errors, warnings and infos for the dialog.
        /// </summary>
        public ValidationResultCollection Validate()
        {
            if (Validator == null)
            {
                return new ValidationResultCollection();
            }

            var result = Validator.Validate(data);
            var errors = result.GetValidationErrors();
            var warnings = result.GetValidationWarnings();
            var infos = result.GetValidationInfos();
            var validationResults = new ValidationResultCollection(errors, warnings, infos);
            
            return validationResults;
        }
    }
}
