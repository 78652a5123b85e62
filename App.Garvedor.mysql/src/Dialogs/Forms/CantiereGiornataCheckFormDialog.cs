/*
 * Edits one GiornateCantiereLavorazione record as a form dialog built on EntityFormDialog. Loading
 * reads the VAT code list from the database. Saving copies the view into data, then inserts or
 * updates it through the dao depending on whether its Id is zero. After a successful save, data
 * becomes the new baseline for HasPendingChanges, the SaveSuccess event is raised, and the
 * optional callback always gets the result. Deletion goes by Id and reports its result the same
 * way. A text-change handler rewrites decimal input so it uses a single comma as separator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Pdf;
using Android.Graphics;
using Android.Net.Http;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Telephony;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;

using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.RecyclerView.Widget.Util;

using App.Garvedor.mysql;
using App.Garvedor.mysql.ExtensionMethods;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Models;
using App.Garvedor.mysql.Resources.DataHelper;


using Google.Android.Material.BottomNavigation;
using Google.Android.Material.Bottomsheet;
using Google.Android.Material.Button;
using Google.Android.Material.Chip;
using Google.Android.Material.Slider;
using Google.Android.Material.Tabs;
using Google.Android.Material.TextField;

using iText.StyledXmlParser.Jsoup.Nodes;

using AlveRen.GarveDor.Domain.Helpers;

using Java.Lang;
using Java.Security;
using Java.Util;

using Xamarin.Essentials;


using static Android.Graphics.Paint;
using static Android.Preferences.PreferenceGroup;
using static Android.Provider.CallLog;
using static Android.Telecom.Call;
using static Android.Views.View;
using static Android.Widget.CompoundButton;
namespace App.Garvedor.mysql.Dialogs.Forms
{
    public class CantiereGiornataCheckFormDialog
        : EntityFormDialog<Domain.GiornateCantiereLavorazione>
    {
        #region BindViewClick_Indithify
        #endregion

        #region Fields

        /// <summary>
        /// While true, NumberDecimalFieldOnAfterTextChanged returns at once and leaves the text
        /// untouched.
        /// </summary>
        private bool isBindingDatiPrezzo = false;
        private bool fieldCodiceIvaIdUserSelected;

        private Database db = new Database();
        private LeggiGiornateCantiereLavorazione dao = new LeggiGiornateCantiereLavorazione();
        private List<Domain.tbIva> elencoIva = new List<Domain.tbIva>();

        private Domain.GiornateCantiereLavorazione data = new Domain.GiornateCantiereLavorazione();
        /// <summary>
        /// Baseline that HasPendingChanges compares data against; it is reset only after a
        /// successful save.
        /// </summary>
        private Domain.GiornateCantiereLavorazione dataOriginal = new Domain.GiornateCantiereLavorazione();
        private Domain.GiornateCantiereLavorazione initData = new Domain.GiornateCantiereLavorazione();
        #region BindId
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
        #endregion


        #endregion

        #region Properties
        protected override int DialogContentResourceId => Resource.Layout.form_cantiere_giornate;

        protected override int TitleResourceId => Resource.String.add_servizicontratti_servizi;

        /// <summary>
        /// Overrides the base default of true, so this form does not open full screen.
        /// </summary>
        protected override bool FullScreen => false;

        /// <summary>
        /// Left empty, so no field is linked to a validation summary view.
        /// </summary>
        protected override Dictionary<string, int> FieldToValidationSummaryIdMap { get; set; } =
                                                   new Dictionary<string, int>();
        #endregion

        #region Constructor

        /// <summary>
        /// The given record is only stored here; the base constructor receives just the activity.
        /// </summary>
        public CantiereGiornataCheckFormDialog(Activity activity, Domain.GiornateCantiereLavorazione initData)
                                                                                    : base(activity)
        {
            this.initData = initData;
        }

        #endregion

        #region Load and Bind Logic

        #region BindViewToData

        protected override void BindDataToView()
        {
            base.BindDataToView();
        }

        protected override void GetViewData(ref Domain.GiornateCantiereLavorazione viewData)
        {
        }
        #endregion

        #region Initialize

        protected override void InitializeView()
        {
            base.InitializeView();
        }


        #endregion

        public override bool IsTransient()
        {
            // A null data or an Id of 0 counts as a record not yet stored, so Save inserts instead
            // of updating.
            return (data?.Id ?? 0) == 0;
        }

        protected override void LoadViewData()
        {
            // VAT codes are loaded before the detail so that they are ready when the detail is
            // read.
            LoadViewDataCodiciIva();

            LoadViewDataDettaglio();
        }


        protected void LoadViewDataCodiciIva()
        {
            // A null result becomes an empty list, so elencoIva is never null after loading.
            elencoIva = db.Selecttbiva() ?? new List<Domain.tbIva>();
        }

        protected void LoadViewDataDettaglio()
        {

        }

        protected override void BindViewToData()
        {
            // Pulls the current view values into the data field through GetViewData.
            GetViewData(ref data);
        }

        protected override void ActionSave(Action<bool> onCompleted = null)
        {
            KeyboardHelper.HideKeyboard(this.Window);

            // The view must be copied into data before Save, or the values last shown on screen
            // would not be stored.
            BindViewToData();

            bool result = Save(data);

            if (result)
            {

                // The saved record becomes the new comparison baseline, so closing right after a
                // save asks for no confirmation.
                dataOriginal = data.Clone();
                initData = data.Clone();

                SnackbarHelper.ShowSuccess(RootView, Resource.String.modal_message_savesuccessfull);
                // SaveSuccess is raised only on success and before the callback, so listeners see
                // the record before any dismiss is scheduled.
                OnSaveSuccess(data);
            }
            else
            {
                SnackbarHelper.ShowError(RootView, Resource.String.modal_message_saveerror);
            }

            if (onCompleted != null)
            {
                // The callback receives the save result, so Save-and-close dismisses only when the
                // save succeeded.
                onCompleted(result);
            }
        }
        /// <summary>
        /// Any nonzero return from the dao counts as success, for both Update and Insert.
        /// </summary>
        protected bool Save(Domain.GiornateCantiereLavorazione entity)
        {
            if (!IsTransient())
            {
                return dao.Update(entity) != 0;
            }
            else
            {
                return dao.Insert(entity) != 0;
            }
        }

        protected override bool HasPendingChanges()
        {
            // Rebinds first, so the comparison uses what is on screen now and not an older copy.
            BindViewToData();
            return ModelHelper.AreDifferent(data, dataOriginal);
        }

        protected override void ReinitializeForAddNew()
        {
        }


        public override void Delete(Action<bool> onCompleted = null)
        {

            // A record that has never been stored cannot be deleted: the callback gets false and
            // the dao is not called.
            if (IsTransient())
            {
                if (onCompleted != null)
                {
                    onCompleted(false);
                }
                return;
            }

            // Deletes by the Id of the record currently held in data.
            bool result = dao.DeleteByIdOffline(data.Id);

            if (result)
            {
                OnDeleteSuccess(data);
            }

            if (onCompleted != null)
            {
                onCompleted(result);
            }
        }

        #endregion



        /// <summary>
        /// Example: "12.5.3" becomes "12,5,3", which has two commas, so everything after the first
        /// comma loses its commas and the text becomes "12,53". "1,5" is already in the final form
        /// and returns without any change.
        /// </summary>
        private void NumberDecimalFieldOnAfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs eventArgs)
        {

            if (isBindingDatiPrezzo)
            {
                return;
            }
            try
            {
                EditText field = (EditText)sender;
                string s;

                // Only edits typed into the focused field are rewritten; text set in code on an
                // unfocused field is left as it is.
                if (!field.IsFocused)
                    return;

                s = field.Text;
                if (string.IsNullOrEmpty(s))
                    return;

                bool dot = s.Contains(".");
                bool comma = s.Contains(",");

                // Plain integers need no rewriting.
                if (!dot && !comma)
                    return;

                if (dot)
                    s = field.Text?.Replace(".", ",");

                // Splitting on commas gives one more part than there are commas, hence the minus
                // one.
                var countComma = s.Split(",").Count() - 1;

                if (countComma > 1)
                {
                    var firstIndexComma = s.Substring(0, s.IndexOf(",") + 1);
                    s = firstIndexComma + s[(firstIndexComma.Length)..].Replace(",", "");
                }

                if (field.Text == s)
                    return;

                // The caret is saved before the text is replaced so it can be put back afterwards.
                var pos = field.SelectionStart;

                // Unsubscribing while Text is set keeps the assignment from calling this handler
                // again.
                field.AfterTextChanged -= NumberDecimalFieldOnAfterTextChanged;

                field.Text = s;
                field.AfterTextChanged += NumberDecimalFieldOnAfterTextChanged;

                // The caret is clamped to the new length, because dropping commas can shorten the
                // text.
                field.SetSelection(System.Math.Min(pos, s.Length));

            }
            catch
            {

            }
        }

    }
}
