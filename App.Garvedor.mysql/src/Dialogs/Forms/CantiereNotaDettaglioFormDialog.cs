/*
 * Creates or edits one material line of a site note, covering the article code, description, unit
 * of measure and quantity. LoadViewData loads the VAT code list and the line, either reloaded by
 * Id or built from the template's workday, note and quantity. The search button opens an article
 * selection dialog, and the chosen article fills the line before the whole view is rebound. The
 * quantity is stored as a normalised number when its field loses focus. Saving follows the same
 * pattern as the other form dialogs: read the view, insert or update by Id, then refresh the
 * snapshot and the template.
 */
using App.Garvedor.Domain;
using App.Garvedor.mysql.ExtensionMethods;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Resources.DataHelper;
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.Text;
using App.Garvedor.mysql.Dialogs.Select;
using AlveRen.GarveDor.Domain.Helpers;

namespace App.Garvedor.mysql.Dialogs.Forms
{
    public class CantiereNotaDettaglioFormDialog : EntityFormDialog<GiornateCantiereMateriali>
    {
        /// <summary>
        /// When true, FieldVariabilePrezzoOnFocusChange returns at once without changing the field
        /// or the line.
        /// </summary>
        private bool isBindingDatiPrezzo;
        /// <summary>
        /// Set by a finger-up touch and cleared by the next FieldCodiceIvaIdOnItemSelected, so that
        /// only a user-driven selection calls AggiornaPrezzo.
        /// </summary>
        private bool fieldCodiceIvaIdUserSelected;

        readonly Database db = new Database();
        readonly LeggiGiornateCantiereMateriali dao = new LeggiGiornateCantiereMateriali();
        /// <summary>
        /// Filled by LoadViewDataCodiciIva, and an empty list when the database call returns null.
        /// </summary>
        List<tbIva> elencoIva = new List<tbIva>();

        /// <summary>
        /// data is the line being edited, dataOriginal the snapshot for HasPendingChanges, and
        /// initData the template passed in and later replaced by ReinitializeForAddNew.
        /// </summary>
        private GiornateCantiereMateriali data = new GiornateCantiereMateriali();
        private GiornateCantiereMateriali dataOriginal = new GiornateCantiereMateriali();
        private GiornateCantiereMateriali initData = new GiornateCantiereMateriali();

        protected override Dictionary<string, int> FieldToValidationSummaryIdMap { get; set; }
            = new Dictionary<string, int>();

        ImageButton buttonSearchArticolo;
        EditText fieldCodice;
        EditText fieldDescrizione;
        EditText fieldUnitaDiMisura;
        EditText fieldQuantita;

        protected override int DialogContentResourceId { get; } = Resource.Layout.cantiere_nota_dettaglio_form_dialog;
        protected override int TitleResourceId { get; set; } = Resource.String.di_invoice_bill_reason_add_view_title;

        public CantiereNotaDettaglioFormDialog(Activity activity, GiornateCantiereMateriali initData) : base(activity)
        {
            this.initData = initData;
        }


        /// <summary>
        /// A null selection is ignored. Otherwise the line is updated and the whole view is rebound
        /// from data, so any text typed into the fields but not yet read back is replaced.
        /// </summary>
        protected void ActionSelectArticolo()
        {
            var dlgArt = new ArticoloSelectListDialog(Activity);
            dlgArt.Selected += (s, a) =>
            {
                if (a != null)
                {
                    AggiornaDaArticolo(a);
                    BindDataToView();
                }
            };

            dlgArt.Show();
        }

        /// <summary>
        /// A null code or description becomes an empty string. The quantity is reset to 1, and the
        /// unit falls back to NR when the article has none.
        /// </summary>
        protected void AggiornaDaArticolo(Deposito articolo)
        {
            data.IDArticolo = articolo.IdArticolo;
            data.Articolo = articolo.Articolo ?? "";
            data.descrizionearticolo = articolo.DescrizioneArticolo ?? "";

            data.Quantita = 1.ToString();
            data.UnitaDiMisura = !string.IsNullOrEmpty(articolo.UM)
                ? articolo.UM
                : "NR";
        }

        /// <summary>
        /// For the quantity field only, stores the parsed and reformatted number when the text
        /// differs from the stored value. Other ids have no effect.
        /// </summary>
        private void AggiornaPrezzo(int controlId)
        {
            var changed = false;

            switch (controlId)
            {
                case Resource.Id.CantiereNotaDettaglio_Quantita_Field:
                    if (fieldQuantita.Text != data.Quantita)
                    {
                        // Unparsable text such as "abc" is stored as the formatted value of 0.
                        data.Quantita = FormatHelper.FormatDouble(ParseHelper.ParseDoubleOrDefault(fieldQuantita.Text, 0));
                        changed = true;
                    }
                    break;
            }
        }

        public void AggiornaPrezzoDaIdIva(int idIva)
        {
        }

        protected void AggiornaPrezzoDaPrezzoScontato(double prezzoScontato)
        {
        }

        public void AggiornaPrezzoDaPrezzoScontatoIvaInclusa(double prezzoScontatoIvaCompresa)
        {
        }

        public void AggiornaPrezzoDaTotale(double totale)
        {
        }

        /// <summary>
        /// The quantity is parsed and reformatted before being shown, so a missing or non-numeric
        /// stored value appears as 0.
        /// </summary>
        protected override void BindDataToView()
        {
            base.BindDataToView();

            fieldCodice.Text = data.Articolo ?? "";
            fieldDescrizione.Text = data.descrizionearticolo ?? "";
            fieldUnitaDiMisura.Text = data.UnitaDiMisura ?? "";
            fieldUnitaDiMisura.Text = data.UnitaDiMisura ?? "";

            EditTextHelper.NumberDecimalEditTextSetText(fieldQuantita,
                FormatHelper.FormatDouble(ParseHelper.ParseDoubleOrDefault(data.Quantita, 0)));
        }

        protected void ButtonSearchArticoloOnClick(object sender, EventArgs eventArgs)
        {
            ActionSelectArticolo();
        }

        protected void ShowAutoCompleteDropDownButtonOnClick(object sender, EventArgs eventArgs)
        {
            AutoCompleteTextViewHelper.ButtonShowDropDown(RootView, (View)sender);
        }

        /// <summary>
        /// Gaining focus lets the helper simplify the text for editing, and losing focus stores the
        /// value through AggiornaPrezzo.
        /// </summary>
        protected virtual void FieldVariabilePrezzoOnFocusChange(object sender, View.FocusChangeEventArgs eventArgs)
        {
            if (isBindingDatiPrezzo)
            { return; }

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
        /// Runs AggiornaPrezzo only when a preceding touch set the flag, and clears the flag first
        /// so that later programmatic selections are ignored.
        /// </summary>
        private void FieldCodiceIvaIdOnItemSelected(object sender, AdapterView.ItemSelectedEventArgs eventArgs)
        {
            if (fieldCodiceIvaIdUserSelected)
            {
                fieldCodiceIvaIdUserSelected = false;
                AggiornaPrezzo(Resource.Id.di_invoice_bill_reason_vatcode_field);
            }
        }

        /// <summary>
        /// Handled stays false so that the view still processes the touch normally.
        /// </summary>
        private void FieldCodiceIvaIdOnTouch(object sender, View.TouchEventArgs eventArgs)
        {
            if ((eventArgs != null && (eventArgs.Event?.Action.Equals(MotionEventActions.Up) ?? false)))
            {
                fieldCodiceIvaIdUserSelected = true;
            }

            eventArgs.Handled = false;
        }


        /// <summary>
        /// The quantity is normalised to a formatted number. IDArticolo is not read from the view,
        /// so it keeps the value set on load or by AggiornaDaArticolo.
        /// </summary>
        protected override void GetViewData(ref GiornateCantiereMateriali viewData)
        {
            viewData.Articolo = fieldCodice.Text;
            viewData.descrizionearticolo = fieldDescrizione.Text;
            viewData.UnitaDiMisura = fieldUnitaDiMisura.Text;
            viewData.Quantita = FormatHelper.FormatDouble(ParseHelper.ParseDoubleOrDefault(fieldQuantita.Text, 0));
        }

        /// <summary>
        /// The views must be found before their handlers are attached. The quantity field gets both
        /// the decimal text filter and the focus handler.
        /// </summary>
        protected override void InitializeView()
        {
            base.InitializeView();

            buttonSearchArticolo = FindViewById<ImageButton>(Resource.Id.CantiereNotaDettaglio_ButtonSearchArticolo);
            fieldCodice = FindViewById<EditText>(Resource.Id.CantiereNotaDettaglio_Codice_Field);
            fieldDescrizione = FindViewById<EditText>(Resource.Id.CantiereNotaDettaglio_Descrizione_Field);
            fieldUnitaDiMisura = FindViewById<EditText>(Resource.Id.CantiereNotaDettaglio_UnitaDiMisura_Field);
            fieldQuantita = FindViewById<EditText>(Resource.Id.CantiereNotaDettaglio_Quantita_Field);

            fieldQuantita.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            fieldQuantita.FocusChange += FieldVariabilePrezzoOnFocusChange;

            buttonSearchArticolo.Click += ButtonSearchArticoloOnClick;
        }

        /// <summary>
        /// An Id of zero marks a line that has not been stored yet. This chooses insert in Save and
        /// makes Delete refuse the line.
        /// </summary>
        public override bool IsTransient()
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
            elencoIva = db.Selecttbiva() ?? new List<tbIva>();
        }

        protected void LoadViewDataDettaglio()
        {
            // An existing line is reloaded from the offline store. A new line keeps only the
            // workday, note and quantity from the template, with zero identifiers.
            if (initData.Id != 0)
            {
                data = dao.GetByIdOffline(initData.Id) ?? new GiornateCantiereMateriali();
            }
            else
            {
                data = new GiornateCantiereMateriali
                {
                    Id = 0,
                    IDDettaglionote = 0.ToString(),
                    IdGiornata = initData.IdGiornata,
                    IDnota = initData.IDnota,
                    Quantita = initData.Quantita,
                };
            }

            // The snapshot is taken from the freshly built line, so HasPendingChanges compares
            // against the loaded state.
            dataOriginal = data.Clone();
        }

        protected override void BindViewToData()
        {
            GetViewData(ref data);
        }

        /// <summary>
        /// The view is read into data before saving. On success, the snapshot and the template are
        /// replaced so that no pending change remains.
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
        protected bool Save(GiornateCantiereMateriali entity)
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
        /// The fields are bound into data before the comparison, so unsaved edits are detected, but
        /// this also overwrites data.
        /// </summary>
        protected override bool HasPendingChanges()
        {
            BindViewToData();

            return ModelHelper.AreDifferent(data, dataOriginal);
        }

        /// <summary>
        /// Keeps the workday and the note, with a null note becoming an empty string. The quantity
        /// is not carried over, so the next new line shows 0.
        /// </summary>
        protected override void ReinitializeForAddNew()
        {
            initData = new GiornateCantiereMateriali
            {
                IdGiornata = initData.IdGiornata,
                IDnota = initData.IDnota ?? "",
            };
        }

        /// <summary>
        /// An unsaved line reports false without touching the store. OnDeleteSuccess runs only when
        /// the offline delete succeeds.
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
