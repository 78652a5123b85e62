/*
 * Edit form for one client record, built on the EntityFormActivity<Rubrica> hooks. LoadViewData
 * reads the record by the "id" extra and keeps a clone in dataOriginal; HasPendingChanges copies
 * the fields back into data and compares it with that clone. ActionSave sends the values to
 * ClientiDAL.UpdClienti, then always writes data locally through LeggiCliente with Modificato "1"
 * and Sincronizzato set from the remote result, and refreshes dataOriginal only when the remote
 * update succeeded. The two yes/no radio groups are stored as the strings "True" and "False"
 * through value-to-radio-id dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

using AlveRen.GarveDor.Domain.Helpers;
using App.Garvedor.Domain;
using Domain = App.Garvedor.Domain;

using App.Garvedor.mysql.ExtensionMethods;
using AppHelper = App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Resources.DataHelper;

namespace App.Garvedor.mysql.Activities.Forms
{
    [Activity(Label = "@string/activity_label_form_cliente", Theme = "@style/AppTheme.NoActionBar", ConfigurationChanges = ConfigChanges.Locale|ConfigChanges.Orientation|ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class ClienteAppuntamentoFormActivity : EntityFormActivity<Rubrica>
    {
        /// <summary>
        /// Fallback passed to the radio helpers and used in BindDataToView when data.ZTL is null,
        /// so the No button is checked.
        /// </summary>
        protected const string IndirizzoZtlValueDefault = "False";
        /// <summary>
        /// Keys are the strings stored in Rubrica.ZTL; each access builds a new dictionary.
        /// </summary>
        protected static Dictionary<string, int> IndirizzoZtlValueToRadioIdMap
        {
            get
            {
                var map = new Dictionary<string, int>();
                map.Add("True", Resource.Id.ActivityClienteFormIndirizzoZtlYesRadioButton);
                map.Add("False", Resource.Id.ActivityClienteFormIndirizzoZtlNoRadioButton);
                return map;
            }
        }
        /// <summary>
        /// Fallback used in BindDataToView when data.Parcheggio is null and passed to the radio
        /// helpers.
        /// </summary>
        protected const string IndirizzoParcheggioDifficileValueDefault = "False";
        /// <summary>
        /// Keys are the strings stored in Rubrica.Parcheggio; each access builds a new dictionary.
        /// </summary>
        protected static Dictionary<string, int> IndirizzoParcheggioDifficileValueToRadioIdMap
        {
            get
            {
                var map = new Dictionary<string, int>();
                map.Add("True", Resource.Id.ActivityClienteFormIndirizzoParcheggioDifficileYesRadioButton);
                map.Add("False", Resource.Id.ActivityClienteFormIndirizzoParcheggioDifficileNoRadioButton);
                return map;
            }
        }

        protected EditText fieldRagioneSociale;
        protected EditText fieldIndirizzo;
        protected EditText fieldNumeroCivico;
        protected TextView fieldComune;
        protected TextView fieldCap;
        protected TextView fieldProvincia;
        protected EditText fieldCitofono;
        protected EditText fieldPiano;
        protected EditText fieldInterno;
        protected EditText fieldScala;
        protected RadioGroup fieldIndirizzoZtl;
        protected RadioButton fieldIndirizzoZtlSi;
        protected RadioButton fieldIndirizzoZtlNo;
        protected RadioGroup fieldIndirizzoParcheggioDifficile;
        protected RadioButton fieldIndirizzoParcheggioDifficileSi;
        protected RadioButton fieldIndirizzoParcheggioDifficileNo;
        /// <summary>
        /// Typed as TextView but found as an EditText, and its text is copied into Km unchanged.
        /// </summary>
        protected TextView fieldIndirizzoKm;
        protected EditText fieldCodiceFiscale;
        protected EditText fieldPartitaIva;
        protected EditText fieldCodiceDestinatarioSdi;
        protected EditText fieldTelefono;
        protected EditText fieldCellulare;
        protected EditText fieldEmail;
        protected EditText fieldPec;

        /// <summary>
        /// Null until LoadViewData runs; IsTransient guards for that.
        /// </summary>
        protected Rubrica data;

        protected override int EditTitleResourceId
        {
            get { return Resource.String.action_edit_cliente; }
        }

        protected override int CreateTitleResourceId
        {
            get { return Resource.String.action_create_cliente; }
        }

        protected override int ContentViewResourceId
        {
            get { return Resource.Layout.activity_cliente_form; }
        }

        protected override int MenuResourceId
        {
            get { return Resource.Menu.menu_cliente_form_2; }
        }

        #region Data

        /// <summary>
        /// Snapshot for change detection, refreshed on load and after a save that reached the
        /// remote update.
        /// </summary>
        protected Rubrica dataOriginal = new Rubrica();

        /// <summary>
        /// HasPendingChanges overwrites data with the current view values before comparing.
        /// </summary>
        protected override bool HasPendingChanges()
        {
            BindViewToData();
            return data.AreDifferent(dataOriginal);
        }

        protected override void BindViewToData()
        {
            // GetViewData sets properties on the object held in data, so data itself takes the
            // edited values.
            GetViewData(ref data);
        }

        /// <summary>
        /// The view is read into data first, so the DAL receives exactly what is on screen.
        /// </summary>
        public override void ActionSave(Action<bool> onCompleted = null)
        {
            AppHelper.KeyboardHelper.HideKeyboard(Window);
            BindViewToData();
            ClientiDAL cliente = new ClientiDAL();
            cliente.IdCliente = data.Id;
            cliente.Rag_soc = data.Rag_Soc;
            cliente.INDIRIZZO = data.Indirizzo;
            cliente.numero = data.Numero;
            cliente.Citofono = data.Citofono;
            cliente.Scala = data.Scala;
            cliente.piano = data.Piano;
            cliente.Interno = data.Interno;
            cliente.telefono = data.Telefono;
            cliente.cellulare = data.Cellulare;
            cliente.fax = data.Email;
            cliente.Pec = data.Pec;
            cliente.PartitaIva = data.PIva;
            cliente.COD_FIS = data.CodFis;
            cliente.CodiceDestinatario = data.CodiceDestinatario;
            // Case-insensitive comparison: "True", "true" or "TRUE" give true, while null or any
            // other text gives false.
            cliente.ZTL = (string.Compare(data.ZTL, "true", true) == 0) ? true : false;
            cliente.Parcheggio = (string.Compare(data.Parcheggio, "true", true) == 0) ? true : false;
            cliente.Km = AlveRen.Parsing.Parser.ParseInt32(data.Km, 0);
            // The remote result decides Sincronizzato; Modificato becomes "1" on both paths.
            var rsp = cliente.UpdClienti(ref cliente);
            if (rsp)
            {
                data.Sincronizzato = "1";
                data.Modificato = "1";
            }
            else
            {
                data.Sincronizzato = "0";
                data.Modificato = "1";
            }
            // The local write happens whether or not the remote update succeeded, so the edited
            // values are kept locally.
            LeggiCliente modifica = new LeggiCliente();
            modifica.Update(data);
            // Holds only when rsp was true. After a failed remote update dataOriginal keeps the
            // old values, so HasPendingChanges still reports changes.
            if (data.Sincronizzato == "1" && data.Modificato == "1")
            {
                dataOriginal = data.Clone();
                AppHelper.SnackbarHelper.ShowSuccess(RootView, Resource.String.success_cliente_save);
            }
            else
            {
                AppHelper.SnackbarHelper.ShowError(RootView, Resource.String.error_cliente_save);
            }

            // Update view data
            BindDataToView();
            // The caller receives the remote update result, not the local one.
            onCompleted?.Invoke(rsp);
        }
        #endregion

        protected override void InitializeView()
        {
            base.InitializeView();

            fieldRagioneSociale = FindViewById<EditText>(Resource.Id.ActivityClienteFormRagioneSocialeField);
            fieldIndirizzo = FindViewById<EditText>(Resource.Id.ActivityClienteFormViaField);
            fieldNumeroCivico = FindViewById<EditText>(Resource.Id.ActivityClienteFormCivicoField);
            fieldComune = FindViewById<TextView>(Resource.Id.ActivityClienteFormComuneField);
            fieldCap = FindViewById<TextView>(Resource.Id.ActivityClienteFormCapField);
            fieldProvincia = FindViewById<TextView>(Resource.Id.ActivityClienteFormProvinciaField);
            fieldCitofono = FindViewById<EditText>(Resource.Id.ActivityClienteCitofonoformField);
            fieldScala = FindViewById<EditText>(Resource.Id.ActivityClienteScalaformField);
            fieldPiano = FindViewById<EditText>(Resource.Id.ActivityClientePianoformField);
            fieldInterno = FindViewById<EditText>(Resource.Id.ActivityClienteInternoFormField);
            fieldIndirizzoZtl = FindViewById<RadioGroup>(Resource.Id.ActivityClienteFormIndirizzoZtlField);
            fieldIndirizzoZtlSi = FindViewById<RadioButton>(Resource.Id.ActivityClienteFormIndirizzoZtlYesRadioButton);
            fieldIndirizzoZtlNo = FindViewById<RadioButton>(Resource.Id.ActivityClienteFormIndirizzoZtlNoRadioButton);
            fieldIndirizzoParcheggioDifficile = FindViewById<RadioGroup>(Resource.Id.ActivityClienteFormIndirizzoParcheggioDifficileField);
            fieldIndirizzoParcheggioDifficileSi = FindViewById<RadioButton>(Resource.Id.ActivityClienteFormIndirizzoParcheggioDifficileYesRadioButton);
            fieldIndirizzoParcheggioDifficileNo = FindViewById<RadioButton>(Resource.Id.ActivityClienteFormIndirizzoParcheggioDifficileNoRadioButton);
            fieldIndirizzoKm = FindViewById<EditText>(Resource.Id.ActivityClienteFormIndirkmField);
            fieldTelefono = FindViewById<EditText>(Resource.Id.ActivityClienteTelefonoImmettiFormField);
            fieldCellulare = FindViewById<EditText>(Resource.Id.ActivityClienteCellulareImmettiFormField);
            fieldEmail = FindViewById<EditText>(Resource.Id.ActivityClienteEmailImmettiFormField);
            fieldPec = FindViewById<EditText>(Resource.Id.ActivityClientePecFormField);
            fieldCodiceDestinatarioSdi = FindViewById<EditText>(Resource.Id.ActivityClienteFormCodiceDestinatarioSdiField);
            fieldCodiceFiscale = FindViewById<EditText>(Resource.Id.ActivityClienteFormCodiceFiscaleField);
            fieldPartitaIva = FindViewById<EditText>(Resource.Id.ActivityClienteFormPartitaIvaField);

            // To Upper
            fieldRagioneSociale.FocusChange += AppHelper.EditTextHelper.UpperCaseFieldOnFocusChange;
            fieldCodiceDestinatarioSdi.FocusChange += AppHelper.EditTextHelper.UpperCaseFieldOnFocusChange;
            fieldCodiceFiscale.FocusChange += AppHelper.EditTextHelper.UpperCaseFieldOnFocusChange;
        }
        
        /// <summary>
        /// Comune, Cap and Provincia are not read back, so data keeps the loaded values for them.
        /// </summary>
        protected override void GetViewData(ref Rubrica viewData)
        {
            viewData.Rag_Soc = fieldRagioneSociale.Text;
            viewData.PIva = fieldPartitaIva.Text;
            viewData.CodFis = fieldCodiceFiscale.Text;
            viewData.Indirizzo = fieldIndirizzo.Text;
            viewData.Numero = fieldNumeroCivico.Text;
            viewData.Citofono = fieldCitofono.Text;
            viewData.Scala = fieldScala.Text;
            viewData.Piano = fieldPiano.Text;
            viewData.Interno = fieldInterno.Text;
            viewData.Km = fieldIndirizzoKm.Text;
            viewData.Telefono = fieldTelefono.Text;
            viewData.Cellulare = fieldCellulare.Text;
            viewData.Email = fieldEmail.Text;
            viewData.Pec = fieldPec.Text;
            viewData.CodiceDestinatario = fieldCodiceDestinatarioSdi.Text;
            // The checked radio id is turned back into "True" or "False" through the map, with
            // "False" passed as fallback.
            viewData.Parcheggio = AppHelper.RadioGroupHelper.GetCheckedRadioButtonValue(fieldIndirizzoParcheggioDifficile, IndirizzoParcheggioDifficileValueToRadioIdMap, IndirizzoParcheggioDifficileValueDefault);
            viewData.ZTL = AppHelper.RadioGroupHelper.GetCheckedRadioButtonValue(fieldIndirizzoZtl, IndirizzoZtlValueToRadioIdMap, IndirizzoZtlValueDefault);
        }
        
        protected override void BindDataToView()
        {
            // The base part runs first, then every field is overwritten from data, including the
            // read-only Comune, Cap and Provincia.
            base.BindDataToView();

            fieldRagioneSociale.Text = data.Rag_Soc;
            fieldIndirizzo.Text = data.Indirizzo;
            fieldNumeroCivico.Text = data.Numero;
            fieldComune.Text = data.Comune;
            fieldCap.Text = data.Cap;
            fieldProvincia.Text = data.Provincia;
            fieldCitofono.Text = data.Citofono;
            fieldScala.Text = data.Scala;
            fieldPiano.Text = data.Piano;
            fieldInterno.Text = data.Interno;
            // A null ZTL is replaced by "False" before lookup, so the No button is checked.
            AppHelper.RadioGroupHelper.SetCheckedRadioButton(fieldIndirizzoZtl, data.ZTL ?? IndirizzoZtlValueDefault, IndirizzoZtlValueToRadioIdMap, IndirizzoZtlValueDefault);
            AppHelper.RadioGroupHelper.SetCheckedRadioButton(fieldIndirizzoParcheggioDifficile, data.Parcheggio ?? IndirizzoParcheggioDifficileValueDefault, IndirizzoParcheggioDifficileValueToRadioIdMap, IndirizzoParcheggioDifficileValueDefault);
            fieldIndirizzoKm.Text = data.Km;
            fieldTelefono.Text = data.Telefono;
            fieldCellulare.Text = data.Cellulare;
            fieldEmail.Text = data.Email;
            fieldPec.Text = data.Pec;
            fieldCodiceDestinatarioSdi.Text = data.CodiceDestinatario;
            fieldCodiceFiscale.Text = data.CodFis;
            fieldPartitaIva.Text = data.PIva;
        }

        protected override void LoadViewData()
        {
            // Same lookup as the details screen, so both activities resolve the "id" extra to the
            // same record.
            var db = new Database();

            int clienteId;
            int.TryParse(Intent.GetStringExtra("id") ?? "", out clienteId);
            
            data = db.Selectcliente(clienteId).FirstOrDefault() ?? new Rubrica();
            // The clone taken right after loading is the baseline for HasPendingChanges.
            dataOriginal = data.Clone();
        }

        /// <summary>
        /// Left empty, so the form has no validation summaries to show.
        /// </summary>
        protected override void BindDataToViewValidationSummaries()
        {
        }

        protected override bool IsTransient()
        {
            // A record with Id 0, or a null data, counts as a new record.
            return (data?.Id ?? 0) == 0;
        }
    }
}
