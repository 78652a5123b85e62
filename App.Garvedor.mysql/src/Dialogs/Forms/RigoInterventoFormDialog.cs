/*
 * Edits one detail row of an intervention in a dialog: it loads the VAT code list and the row,
 * shows the row in form widgets, keeps the linked price fields consistent, and saves, inserts or
 * deletes the row. The working copy `data` is shared by every method. Widgets are read into it by
 * GetViewData and written from it by BindDataToView and BindDataToViewPrezzo. When a price field
 * loses focus, or the user picks a VAT code, AggiornaPrezzo back-solves the stored price,
 * quantity, discount or VAT from the edited field and rebinds the price block. The `dataOriginal`
 * snapshot detects unsaved edits, and `initData` seeds the next new row. InitializeView must look
 * up the widgets before any binding method runs, because those methods write to the widgets
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.Graphics;
using App.Garvedor.mysql.Dialogs.Select;
using App.Garvedor.mysql.ExtensionMethods;
using App.Garvedor.mysql.Helpers;
using Xamarin.Essentials;
using App.Garvedor.Domain;
using AlveRen.Parsing;
using Parser = AlveRen.Parsing.Parser;
using ParseHelper = AlveRen.GarveDor.Domain.Helpers.ParseHelper;
using FormatHelper = AlveRen.GarveDor.Domain.Helpers.FormatHelper;
using ModelHelper = AlveRen.GarveDor.Domain.Helpers.ModelHelper;
using CalcoloPrezziHelper = AlveRen.GarveDor.Domain.Helpers.CalcoloPrezziHelper;
using Date = System.DateTime;

namespace App.Garvedor.mysql.Dialogs.Forms
{
    /// <summary>
    /// Only unit price, quantity, discount and VAT are stored on the entity; the discounted,
    /// VAT-inclusive and total fields are always recomputed from them through CalcoloPrezziHelper.
    /// </summary>
    public class RigoInterventoFormDialog : EntityFormDialog<InterventiDettagli>
    {
        /// <summary>
        /// Raised while BindDataToViewPrezzo writes the price widgets.
        /// FieldVariabilePrezzoOnFocusChange returns early while it is set, so focus events during
        /// binding start no recalculation.
        /// </summary>
        private bool isBindingDatiPrezzo = false;
        /// <summary>
        /// Set on a touch-down on the VAT spinner and cleared by the next ItemSelected. Selections
        /// made in code through SetSelectedByIndex therefore do not trigger a price update.
        /// </summary>
        private bool fieldCodiceIvaIdUserSelected = false;

        private ImageButton buttonShowDropDownUnitaDiMisura;
        private ImageButton buttonSearchArticolo;
        
        private EditText fieldCodice;
        private EditText fieldDescrizione;
        private AutoCompleteTextView fieldUnitaDiMisura;
        private EditText fieldQuantita;
        private EditText fieldPrezzo;
        private EditText fieldPercentualeSconto;
        private EditText fieldPrezzoScontato;
        private EditText fieldPrezzoScontatoIvaInclusa;
        private Spinner fieldCodiceIvaId;
        private TextView fieldAliquotaIva;
        private EditText fieldTotale;

        protected override int DialogContentResourceId => Resource.Layout.dialog_rigo_intervento_detail_form;
        protected override int TitleResourceId => Resource.String.form_title_intervento_detail;

        /// <summary>
        /// Source of the VAT code list read in LoadViewDataCodiciIva.
        /// </summary>
        private App.Garvedor.mysql.Resources.DataHelper.Database db = new App.Garvedor.mysql.Resources.DataHelper.Database();
        /// <summary>
        /// Reads, inserts, updates and deletes detail rows by their offline Id.
        /// </summary>
        private LeggiInterventoDettagli dao = new LeggiInterventoDettagli();
        
        /// <summary>
        /// VAT rows keyed by the string Idiva, with the rate in Iva; a row whose Predefinita is "1"
        /// is the fallback when no code matches.
        /// </summary>
        private List<App.Garvedor.Domain.tbIva> elencoIva = new List<App.Garvedor.Domain.tbIva>();
        
        /// <summary>
        /// Working copy edited by the form; it is replaced when the row is loaded.
        /// </summary>
        private InterventiDettagli data = new InterventiDettagli();
        /// <summary>
        /// Clone taken after loading and after each successful save; HasPendingChanges compares
        /// against it.
        /// </summary>
        private InterventiDettagli dataOriginal = new InterventiDettagli();
        /// <summary>
        /// Seed for the row: a nonzero Id reloads an existing row, otherwise its parent ids,
        /// quantity and VAT id prefill a new one.
        /// </summary>
        private InterventiDettagli initData = new InterventiDettagli();

        protected override Dictionary<string, int> FieldToValidationSummaryIdMap { get; set; } = new Dictionary<string, int> { };

        /// <summary>
        /// Only stores the seed; the row itself is built later in LoadViewDataDettaglio.
        /// </summary>
        public RigoInterventoFormDialog(Android.App.Activity activity, InterventiDettagli initData) : base(activity)
        {
            this.initData = initData;
        }

        /// <summary>
        /// Opens the article picker. A non-null selection overwrites the row with the article's
        /// data and rebinds every widget.
        /// </summary>
        protected void ActionSelectArticolo()
        {
            var d = new ArticoloSelectListDialog(this.Activity);
            
            d.Selected += (s, articolo) =>
            {
                if(articolo is not null)
                {
                    AggiornaDaArticolo(articolo);
                    this.BindDataToView();
                }
            };

            d.Show();
        }

        /// <summary>
        /// Replaces code, description, price and VAT with the article's values, resets quantity to
        /// 1 and discount to 0, and uses "NR" as the unit when the article has none.
        /// </summary>
        protected void AggiornaDaArticolo(Deposito articolo)
        {
            data.IDArticoloOffline = articolo.Id;
            data.IDArticolo = articolo.IdArticolo;
            data.ricambio = articolo.Articolo ?? "";
            data.DESLAV = articolo.DescrizioneArticolo ?? "";
            data.quantita = 1.ToString();
            data.UM = articolo.UM is not null && !String.IsNullOrEmpty(articolo.UM) ? articolo.UM : "NR";
            data.Importo = ParseHelper.ParseDoubleOrDefault(articolo.PrezzoVendita).ToString();
            data.Sconto = 0.ToString();
            data.Idiva = Parser.ParseInt32(articolo.IdIva, 0).ToString();
            data.IVA = ParseHelper.ParseDoubleOrDefault(articolo.Iva).ToString();
        }

        /// <summary>
        /// Recomputes the row after the widget with id controlId was edited. Quantity, price and
        /// discount are stored only when the widget text differs from the stored string, and are
        /// normalized through parse and format. The three derived fields have no stored copy, so
        /// they always back-solve the unit price. bindCodIva turns false only for a spinner change,
        /// so the spinner the user just set is not rebuilt.
        /// </summary>
        private void AggiornaPrezzo(int controlId)
        {
            var updated = false;
            var bindCodIva = true;

            switch (controlId)
            {
                case Resource.Id.fieldCodiceIvaId:
                    // The spinner key is compared as a string with the stored id; reselecting the
                    // same code does nothing.
                    var currentElementKey = SpinnerKvpAdapterHelper.GetSelectedKey(fieldCodiceIvaId);
                    if (currentElementKey != data.Idiva)
                    {
                        AggiornaPrezzoDaIdIva(Parser.ParseInt32(currentElementKey, 0));
                        bindCodIva = false;
                        updated = true;
                    }
                    break;
                case Resource.Id.fieldQuantita:
                    if (fieldQuantita.Text != data.quantita)
                    {
                        data.quantita = FormatHelper.FormatDouble(ParseHelper.ParseDoubleOrDefault(fieldQuantita.Text));
                        updated = true;
                    }
                    break;
                case Resource.Id.fieldPrezzo:
                    if (fieldPrezzo.Text != data.Importo)
                    {
                        data.Importo = FormatHelper.FormatDouble(ParseHelper.ParseDoubleOrDefault(fieldPrezzo.Text));
                        updated = true;
                    }
                    break;
                case Resource.Id.fieldPercentualeSconto:
                    if (fieldPercentualeSconto.Text != data.Sconto)
                    {
                        var sconto = ParseHelper.ParseDoubleOrDefault(fieldPercentualeSconto.Text);
                        // An out-of-range discount is pinned, for example 120 becomes 100 and -5
                        // becomes 0.
                        sconto = Math.Clamp(sconto, 0, 100);
                        data.Sconto = FormatHelper.FormatDouble(sconto);
                        updated = true;
                    }
                    break;
                case Resource.Id.fieldPrezzoScontato:
                    AggiornaPrezzoDaPrezzoScontato(ParseHelper.ParseDoubleOrDefault(fieldPrezzoScontato.Text));
                    updated = true;
                    break;
                case Resource.Id.fieldPrezzoScontatoIvaInclusa:
                    AggiornaPrezzoDaPrezzoScontatoIvaInclusa(ParseHelper.ParseDoubleOrDefault(fieldPrezzoScontatoIvaInclusa.Text));
                    updated = true;
                    break;
                case Resource.Id.fieldTotale:
                    AggiornaPrezzoDaTotale(ParseHelper.ParseDoubleOrDefault(fieldTotale.Text));
                    updated = true;
                    break;
            }
           
            if (updated)
            {
                this.BindDataToViewPrezzo(bindCodIva);
            }
        }

        /// <summary>
        /// Stores idIva and looks up its rate. When idIva is 0 or not in the list, it takes the
        /// default row's rate, and 0 if there is no default; the stored id stays idIva even then.
        /// Example: idIva 0 with a default row at 22 gives Idiva "0" and IVA "22".
        /// </summary>
        public void AggiornaPrezzoDaIdIva(int idIva)
        {
            var quantita = ParseHelper.ParseDoubleOrDefault(data.quantita);
            if (quantita < 0) quantita = 0;
            
            var selectedIvaData = idIva != 0 ? elencoIva.FirstOrDefault(x => x.Idiva == idIva.ToString()) : null;
            var defaultIvaData = elencoIva.FirstOrDefault(x => x.Predefinita == "1");
            var iva = selectedIvaData is not null ? ParseHelper.ParseDoubleOrDefault(selectedIvaData.Iva) : defaultIvaData is not null ? ParseHelper.ParseDoubleOrDefault(defaultIvaData.Iva) : 0;
            iva = Math.Clamp(iva, 0, 100);

            data.Idiva = idIva.ToString();
            data.IVA = FormatHelper.FormatDouble(iva);
        }

        /// <summary>
        /// Inverts the discount: price = discounted × 100 / (100 − discount). For example, 80 at a
        /// 20% discount gives 100. At a 100% discount the divisor is zero, so the existing price is
        /// kept. At 0% the price equals the discounted price. Quantity, VAT and discount are
        /// rewritten in normalized form.
        /// </summary>
        protected void AggiornaPrezzoDaPrezzoScontato(double prezzoScontato)
        {
            var quantita = ParseHelper.ParseDoubleOrDefault(data.quantita);
            var iva = Math.Clamp(ParseHelper.ParseDoubleOrDefault(data.IVA), 0, 100);

            var prezzo = ParseHelper.ParseDoubleOrDefault(data.Importo);
            var sconto = Math.Clamp(ParseHelper.ParseDoubleOrDefault(data.Sconto), 0, 100);

            prezzo = sconto == 100 ? prezzo : sconto != 0 ? (prezzoScontato * 100) / (100 - sconto) : prezzoScontato;
            
            data.quantita = FormatHelper.FormatDouble(quantita);
            data.IVA = FormatHelper.FormatDouble(iva);
            data.Importo = FormatHelper.FormatDouble(prezzo);
            data.Sconto = FormatHelper.FormatDouble(sconto);
        }

        /// <summary>
        /// Removes VAT before delegating: net = gross × 100 / (100 + rate), so 122 at 22% gives
        /// 100. The discount is then inverted as above.
        /// </summary>
        public void AggiornaPrezzoDaPrezzoScontatoIvaInclusa(double prezzoScontatoIvaCompresa)
        {
            var quantita = ParseHelper.ParseDoubleOrDefault(data.quantita);
            var iva = Math.Clamp(ParseHelper.ParseDoubleOrDefault(data.IVA), 0, 100);

            if (quantita < 0) quantita = 0;
            if (iva < 0) iva = 0;
            
            var prezzoScontato = ( prezzoScontatoIvaCompresa * 100 ) / (100 + iva);

            AggiornaPrezzoDaPrezzoScontato(prezzoScontato);
        }

        /// <summary>
        /// Back-solves the unit price from a row total. A negative quantity becomes 0. A positive
        /// total with zero quantity forces the quantity to 1 so a price can be derived. A zero
        /// total with zero quantity gives price 0. Every other case uses CalcolaPrezzoUnitario,
        /// rounded to 2 decimals away from zero.
        /// </summary>
        public void AggiornaPrezzoDaTotale(double totale)
        {
            var quantita = ParseHelper.ParseDoubleOrDefault(data.quantita);
            var iva = Math.Clamp(ParseHelper.ParseDoubleOrDefault(data.IVA), 0, 100);
            var sconto = Math.Clamp(ParseHelper.ParseDoubleOrDefault(data.Sconto), 0, 100);

            if (quantita < 0) quantita = 0;
            if (totale > 0 && quantita == 0) quantita = 1;
            
            var prezzo = totale == 0 && quantita == 0 ?
                0 : CalcoloPrezziHelper.CalcolaPrezzoUnitario(totale, quantita, iva, sconto, fractionalDigits: 2, roundingMode: MidpointRounding.AwayFromZero);

            data.quantita = FormatHelper.FormatDouble(quantita);
            data.IVA = FormatHelper.FormatDouble(iva);
            data.Sconto = FormatHelper.FormatDouble(sconto);
            data.Importo = FormatHelper.FormatDouble(prezzo);
        }
        
        /// <summary>
        /// Writes the text fields, then the price block, which also rebuilds the VAT spinner.
        /// </summary>
        protected override void BindDataToView()
        {
            base.BindDataToView();

            fieldCodice.Text = data.ricambio ?? "";
            fieldDescrizione.Text = data.DESLAV ?? "";
            fieldUnitaDiMisura.Text = data.UM ?? "";
            
            this.BindDataToViewPrezzo();
        }

        /// <summary>
        /// Shows the price block from `data`. When bindCodiceIvaId is true, it also writes the
        /// resolved VAT id and rate back into `data` and rebuilds the spinner. The derived fields
        /// are computed from the stored values, not read from the widgets.
        /// </summary>
        public void BindDataToViewPrezzo(bool bindCodiceIvaId = true)
        {
            isBindingDatiPrezzo = true;
            
            // Spinner entries: duplicate Idiva values keep their first row, empty keys are
            // dropped, and entries are sorted by description.
            var elencoIvaByKey = elencoIva
                .GroupBy(x => x.Idiva)
                .Select(x => x.First())
                .Where(x => !String.IsNullOrEmpty(x.Idiva))
                .OrderBy(x => x.DescrizioneIva)
                .Select(x => new KeyValuePair<string, string>(x.Idiva!, x.DescrizioneIva!))
                .ToDictionary(x => x.Key, x => x.Value);
            
            // An id that is 0 or unknown falls back to the default row and adopts that row's id.
            // If there is no default row, the rate is 0 and the id is left as parsed.
            var idIva = Parser.ParseInt32(data.Idiva, 0);
            var selectedIvaData = idIva != 0 ? elencoIva.FirstOrDefault(x => x.Idiva == idIva.ToString()) : null;
            var defaultIvaData = elencoIva.FirstOrDefault(x => x.Predefinita == "1");
            
            double iva = 0;
            if (selectedIvaData is not null)
            {
                iva = ParseHelper.ParseDoubleOrDefault(selectedIvaData.Iva);
            }
            else if (defaultIvaData is not null)
            {
                iva = ParseHelper.ParseDoubleOrDefault(defaultIvaData.Iva);
                idIva = Parser.ParseInt32(defaultIvaData.Idiva, 0);
            }

            if (bindCodiceIvaId)
            {
                data.Idiva = idIva.ToString();
                data.IVA = FormatHelper.FormatDouble(iva);
                // The index comes from the same dictionary that feeds the adapter, so both follow
                // one order; -1 is passed when the id is 0 or not in the list.
                var indexOfSelected = idIva != 0 && elencoIvaByKey.ContainsKey(idIva.ToString()) ? elencoIvaByKey.Keys.ToList().IndexOf(idIva.ToString()) : -1;
                SpinnerKvpAdapterHelper.SetAdapter(fieldCodiceIvaId, elencoIvaByKey.ToList(), new KeyValuePair<string, string>("","Sel. IVA"), -1, Resource.Layout.support_simple_spinner_dropdown_item);
                SpinnerKvpAdapterHelper.SetSelectedByIndex(fieldCodiceIvaId, indexOfSelected);
            }

            // The displayed rate is the one resolved above. GetViewData later reads it back as the
            // stored VAT rate.
            fieldAliquotaIva.Text = FormatHelper.FormatDouble(iva);

            var quantita = ParseHelper.ParseDoubleOrDefault(data.quantita);
            var prezzo = ParseHelper.ParseDoubleOrDefault(data.Importo);
            var sconto = ParseHelper.ParseDoubleOrDefault(data.Sconto);

            var prezzoScontato = GetPrezzoScontato();
            var prezzoScontatoIvaCompresa = GetPrezzoScontatoIvaInclusa();
            var totale = GetTotale();

            EditTextHelper.NumberDecimalEditTextSetText(fieldQuantita, FormatHelper.FormatDouble(quantita));
            EditTextHelper.NumberDecimalEditTextSetText(fieldPrezzo, FormatHelper.FormatDouble(prezzo));
            EditTextHelper.NumberDecimalEditTextSetText(fieldPrezzoScontato, FormatHelper.FormatDouble(prezzoScontato));
            EditTextHelper.NumberDecimalEditTextSetText(fieldPercentualeSconto, FormatHelper.FormatDouble(sconto));
            EditTextHelper.NumberDecimalEditTextSetText(fieldPrezzoScontatoIvaInclusa, FormatHelper.FormatDouble(prezzoScontatoIvaCompresa));
            EditTextHelper.NumberDecimalEditTextSetText(fieldTotale, FormatHelper.FormatDouble(totale));

            isBindingDatiPrezzo = false;
        }

        /// <summary>
        /// Discounted price for a single unit with no VAT.
        /// </summary>
        public double GetPrezzoScontato()
        {

            return CalcoloPrezziHelper.CalcolaPrezzo(
                ParseHelper.ParseDoubleOrDefault(data.Importo), 
                1,
                0,
                ParseHelper.ParseDoubleOrDefault(data.Sconto), 
                true);
        }

        /// <summary>
        /// Discounted price for a single unit including VAT.
        /// </summary>
        public double GetPrezzoScontatoIvaInclusa()
        {
            return CalcoloPrezziHelper.CalcolaPrezzo(
                ParseHelper.ParseDoubleOrDefault(data.Importo), 
                1,
                ParseHelper.ParseDoubleOrDefault(data.IVA), 
                ParseHelper.ParseDoubleOrDefault(data.Sconto), 
                true);
        }

        /// <summary>
        /// Row total: the discounted price times quantity, with VAT.
        /// </summary>
        public double GetTotale()
        {
            return CalcoloPrezziHelper.CalcolaPrezzo(
                ParseHelper.ParseDoubleOrDefault(data.Importo), 
                ParseHelper.ParseDoubleOrDefault(data.quantita),
                ParseHelper.ParseDoubleOrDefault(data.IVA), 
                ParseHelper.ParseDoubleOrDefault(data.Sconto), 
                true);
        }

        protected void ButtonSearchArticoloOnClick(Object sender, EventArgs eventArgs)
        {
            this.ActionSelectArticolo();
        }

        /// <summary>
        /// The button's Tag is set in InitializeView to the unit-of-measure field's id.
        /// </summary>
        protected void ShowAutoCompleteDropDownButtonOnClick(Object sender, EventArgs eventArgs)
        {
            AutoCompleteTextViewHelper.ButtonShowDropDown(this.RootView, (View)sender);
        }

        /// <summary>
        /// On gaining focus the input is simplified for editing. On losing focus the edited field's
        /// view Id selects the recalculation in AggiornaPrezzo. Both are skipped while binding is
        /// in progress.
        /// </summary>
        protected virtual void FieldVariabilePrezzoOnFocusChange(Object sender, View.FocusChangeEventArgs eventArgs)
        {
            if (isBindingDatiPrezzo)
            {
                return;
            }

            if (eventArgs.HasFocus)
            {
                EditTextHelper.MoneyAmountEditTextSimplifyInput((EditText)sender);
            }
            else
            {
                AggiornaPrezzo(((View)sender).Id);
            }
        }
        
        /// <summary>
        /// Acts only after a user touch, and consumes the flag, so a later selection made in code
        /// is ignored.
        /// </summary>
        private void FieldCodiceIvaIdOnItemSelected(Object sender, AdapterView.ItemSelectedEventArgs eventArgs)
        {
            if (fieldCodiceIvaIdUserSelected)
            {
                fieldCodiceIvaIdUserSelected = false;
                AggiornaPrezzo(Resource.Id.fieldCodiceIvaId);
            }
        }
        
        /// <summary>
        /// Handled stays false so the spinner still handles the touch and opens normally.
        /// </summary>
        private void FieldCodiceIvaIdOnTouch(Object sender, View.TouchEventArgs eventArgs)
        {
            if (eventArgs?.Event?.Action == MotionEventActions.Down)
            {
                fieldCodiceIvaIdUserSelected = true;
            }
                
            eventArgs.Handled = false;
        }
        
        /// <summary>
        /// Reads widgets into viewData: the VAT id from the spinner key, the VAT rate from the
        /// displayed label, and quantity, discount and price normalized through parse and format.
        /// The derived fields are not read back.
        /// </summary>
        protected override void GetViewData(ref InterventiDettagli viewData)
        {
            viewData.Idiva = SpinnerKvpAdapterHelper.GetSelectedKey(fieldCodiceIvaId);
            viewData.IVA = FormatHelper.FormatDouble(ParseHelper.ParseDoubleOrDefault(fieldAliquotaIva.Text));
            viewData.ricambio = fieldCodice.Text;
            viewData.DESLAV = fieldDescrizione.Text;
            viewData.UM = fieldUnitaDiMisura.Text;
            viewData.quantita = FormatHelper.FormatDouble(ParseHelper.ParseDoubleOrDefault(fieldQuantita.Text));
            viewData.Sconto = FormatHelper.FormatDouble(ParseHelper.ParseDoubleOrDefault(fieldPercentualeSconto.Text));

            viewData.Importo = FormatHelper.FormatDouble(ParseHelper.ParseDoubleOrDefault(fieldPrezzo.Text));
        }

        /// <summary>
        /// Finds the widgets and attaches handlers. The six price-related inputs share one
        /// decimal-text handler and one focus handler, which tells them apart by view Id.
        /// </summary>
        protected override void InitializeView()
        {
            base.InitializeView();

            this.buttonSearchArticolo = FindViewById<ImageButton>(Resource.Id.buttonSearchArticolo);

            this.fieldCodice = FindViewById<EditText>(Resource.Id.fieldCodice);
            this.fieldDescrizione = FindViewById<EditText>(Resource.Id.fieldDescrizione);
            this.fieldUnitaDiMisura = FindViewById<AutoCompleteTextView>(Resource.Id.fieldUnitaDiMisura);
            this.fieldQuantita = FindViewById<EditText>(Resource.Id.fieldQuantita);
            this.fieldPrezzo = FindViewById<EditText>(Resource.Id.fieldPrezzo);
            this.fieldCodiceIvaId = FindViewById<Spinner>(Resource.Id.fieldCodiceIvaId);
            this.fieldAliquotaIva = FindViewById<TextView>(Resource.Id.fieldAliquotaIva);
            this.fieldPercentualeSconto = FindViewById<EditText>(Resource.Id.fieldPercentualeSconto);
            this.fieldPrezzoScontato = FindViewById<EditText>(Resource.Id.fieldPrezzoScontato);
            this.fieldPrezzoScontatoIvaInclusa = FindViewById<EditText>(Resource.Id.fieldPrezzoScontatoIvaInclusa);
            this.fieldTotale = FindViewById<EditText>(Resource.Id.fieldTotale);
            
            this.fieldQuantita.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldPrezzo.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldPercentualeSconto.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldPrezzoScontatoIvaInclusa.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldPrezzoScontato.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldTotale.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;

            this.fieldQuantita.FocusChange += FieldVariabilePrezzoOnFocusChange;
            this.fieldPrezzo.FocusChange += FieldVariabilePrezzoOnFocusChange;
            this.fieldPercentualeSconto.FocusChange += FieldVariabilePrezzoOnFocusChange;
            this.fieldPrezzoScontatoIvaInclusa.FocusChange += FieldVariabilePrezzoOnFocusChange;
            this.fieldPrezzoScontato.FocusChange += FieldVariabilePrezzoOnFocusChange;
            this.fieldTotale.FocusChange += FieldVariabilePrezzoOnFocusChange;
            this.fieldCodiceIvaId.ItemSelected += FieldCodiceIvaIdOnItemSelected;
            this.fieldCodiceIvaId.Touch += FieldCodiceIvaIdOnTouch;
            
            this.buttonShowDropDownUnitaDiMisura = FindViewById<ImageButton>(Resource.Id.buttonShowDropDownUnitaDiMisura);
            this.buttonShowDropDownUnitaDiMisura.Tag = Resource.Id.fieldUnitaDiMisura.ToString();
            this.buttonShowDropDownUnitaDiMisura.Click += ShowAutoCompleteDropDownButtonOnClick;
            
            this.buttonSearchArticolo.Click += ButtonSearchArticoloOnClick;
        }

        /// <summary>
        /// A missing row or an Id of 0 means the row is not stored yet. This chooses insert over
        /// update and blocks deletion.
        /// </summary>
        public override Boolean IsTransient()
        {
            return (data?.Id ?? 0) == 0;
        }
        
        protected override void LoadViewData()
        {
            LoadViewDataCodiciIva();
            LoadViewDataDettaglio();
        }
        
        protected void LoadViewDataCodiciIva()
        {
            // A null result from the query becomes an empty list, so later lookups find nothing
            // instead of failing.
            elencoIva = db.Selecttbiva() ?? new ();
        }
        
        /// <summary>
        /// A nonzero seed Id reloads the row, falling back to an empty row when it is not found.
        /// Otherwise a new row is built from the seed's parent ids, quantity and VAT id, while IVA
        /// is copied from the current working copy rather than from the seed. The snapshot is taken
        /// last so the loaded state counts as unchanged.
        /// </summary>
        protected void LoadViewDataDettaglio()
        {
            if (initData.Id != 0)
            {
                data = dao.GetByIdOffline(initData.Id) ?? new ();
            }
            else
            {
                data = new InterventiDettagli()
                {
                    Id = 0,
                    IDlavorodettaglio = 0.ToString(),
                    IDlavoro = initData.IDlavoro,
                    IDlavoroOffline = initData.IDlavoroOffline,
                    quantita = initData.quantita,
                    Idiva = initData.Idiva,
                    IVA = data.IVA
                };
            }

            dataOriginal = data.Clone();
        }
        
        protected override void BindViewToData()
        {
            // Passed by ref so the read goes straight into the working copy.
            this.GetViewData(ref data);
        }
        
        /// <summary>
        /// The widgets are read into `data` before saving. On success the snapshot is refreshed and
        /// the saved row becomes the seed for the next input. The callback receives the result
        /// whether the save succeeded or failed.
        /// </summary>
        protected override void ActionSave(Action<Boolean>? onCompleted = null)
        {
            KeyboardHelper.HideKeyboard(this.Window);
            BindViewToData();

            var result = Save(data);
            if (result)
            {
                dataOriginal = data.Clone();
                // Initialize formData for next input 
                initData = data.Clone();

                SnackbarHelper.ShowSuccess(RootView, Resource.String.msg_success_save_record);

                this.OnSaveSuccess(data);
            }
            else
            {
                SnackbarHelper.ShowError(RootView, Resource.String.msg_error_saving_record);
            }

            onCompleted?.Invoke(result);
        }

        /// <summary>
        /// Transience is read from `data`, so entity is expected to be that same object. A nonzero
        /// result from the DAO counts as success.
        /// </summary>
        protected Boolean Save(InterventiDettagli entity)
        {
            return !IsTransient() ? dao.Update(entity) != 0 : dao.Insert(entity) != 0;
        }
        
        /// <summary>
        /// Reading the widgets first overwrites `data` with the current input, which is then
        /// compared with the last loaded or saved snapshot.
        /// </summary>
        protected override Boolean HasPendingChanges()
        {
            BindViewToData();
            
            return ModelHelper.AreDifferent(data, dataOriginal);
        }

        /// <summary>
        /// Keeps only the parent ids, so the next new row belongs to the same intervention with
        /// quantity and VAT id cleared.
        /// </summary>
        protected override void ReinitializeForAddNew()
        {
            initData = new()
            {
                IDlavoro = initData.IDlavoro, 
                IDlavoroOffline = initData.IDlavoroOffline
            };
        }
        
        /// <summary>
        /// An unsaved row reports false without touching storage. OnDeleteSuccess runs only when
        /// the delete by offline Id succeeds.
        /// </summary>
        public override void Delete(Action<Boolean>? onCompleted = null)
        {
            if (IsTransient())
            {
                onCompleted?.Invoke(false);
                return;
            }

            var result = dao.DeleteByIdOffline(data.Id);
            if (result)
            {
                this.OnDeleteSuccess(data);
            }

            onCompleted?.Invoke(result);
        }

        /// <summary>
        /// Number format with a comma decimal separator, two decimal digits and no group separator.
        /// </summary>
        private static readonly System.Globalization.NumberFormatInfo nfi =
            new System.Globalization.NumberFormatInfo
            {
                NumberDecimalSeparator = ",",
                NumberDecimalDigits = 2,
                NumberGroupSeparator = "",
            };
    }
}
