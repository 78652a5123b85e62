/*
 * Wires the consumption tab's input views and their events, loads the control report and its
 * lookup lists into the activity's fields, fills GPS coordinates on demand, and stores the client
 * and technician signatures. LoadViewData fills this.data first, and the signature and expiry-type
 * loaders then read its ids. The two signature methods both turn a Bitmap into a Base64 PNG
 * string. Each then upserts the single Firme row found by the report id, refreshes this.firme and
 * rebinds the signature tab before reporting success to an optional callback.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Android.Graphics;
using Android.Locations;
using Android.Widget;

using App.Garvedor.Domain;
using App.Garvedor.mysql.ExtensionMethods;
using App.Garvedor.mysql.Helpers;
using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.Parsing;

namespace App.Garvedor.mysql.Activities.Forms
{
    public abstract partial class RctFormActivity : EntityFormActivity<RapportoControllo>
    {
        #region - DATA FIELD -

        /// <summary>
        /// Retrieve data from input into UI elements
        /// </summary>
        protected virtual void InitializeTabConsumi()
        {
            // Looks up the first biennium of the water top-up group. Each of the four groups below
            // (water top-up, treatment product, fuel, electricity) has two bienniums, with
            // resource ids ending in 1 or 2. These assignments must all run before the
            // subscriptions further down, which dereference the same fields. So the current layout
            // must already contain every id, or the later += throws a NullReferenceException.
            this.fieldConsumoAcquaReintegroBiennio1AnnoInizio = this.FindViewById<EditText>(Resource.Id.fie_ReintegroAcqua_AnnoInizio1);
            this.fieldConsumoAcquaReintegroBiennio1AnnoFine = this.FindViewById<EditText>(Resource.Id.fie_ReintegroAcqua_AnnoFine1);
            this.fieldConsumoAcquaReintegroBiennio1LetturaIniziale = this.FindViewById<EditText>(Resource.Id.fie_ReintegroAcqua_LetturaIniziale1);
            this.fieldConsumoAcquaReintegroBiennio1LetturaFinale = this.FindViewById<EditText>(Resource.Id.fie_ReintegroAcqua_LetturaFinale1);
            this.fieldConsumoAcquaReintegroBiennio1Consumo = this.FindViewById<EditText>(Resource.Id.fie_ReintegroAcqua_Consumo1);

            // Second water top-up biennium; the same five fields as the first, read from the ids
            // ending in 2.
            this.fieldConsumoAcquaReintegroBiennio2AnnoInizio = this.FindViewById<EditText>(Resource.Id.fie_ReintegroAcqua_AnnoInizio2);
            this.fieldConsumoAcquaReintegroBiennio2AnnoFine = this.FindViewById<EditText>(Resource.Id.fie_ReintegroAcqua_AnnoFine2);
            this.fieldConsumoAcquaReintegroBiennio2LetturaIniziale = this.FindViewById<EditText>(Resource.Id.fie_ReintegroAcqua_LetturaIniziale2);
            this.fieldConsumoAcquaReintegroBiennio2LetturaFinale = this.FindViewById<EditText>(Resource.Id.fie_ReintegroAcqua_LetturaFinale2);
            this.fieldConsumoAcquaReintegroBiennio2Consumo = this.FindViewById<EditText>(Resource.Id.fie_ReintegroAcqua_Consumo2);

            this.fieldConsumoProdottoTrattamentoAcquaBiennio1AnnoInizio = this.FindViewById<EditText>(Resource.Id.fie_ProdottoTrattamentoAcqua_AnnoInizio1);
            this.fieldConsumoProdottoTrattamentoAcquaBiennio1AnnoFine = this.FindViewById<EditText>(Resource.Id.fie_ProdottoTrattamentoAcqua_AnnoFine1);
            this.fieldConsumoProdottoTrattamentoAcquaBiennio1 = this.FindViewById<EditText>(Resource.Id.fie_ProdottoTrattamentoAcqua1);
            this.fieldConsumoProdottoTrattamentoAcquaBiennio1UnitaDiMisura = this.FindViewById<EditText>(Resource.Id.fie_ProdottoTrattamentoAcqua_Unita1);
            this.fieldConsumoProdottoTrattamentoAcquaBiennio1Consumo = this.FindViewById<EditText>(Resource.Id.fie_ProdottoTrattamentoAcqua_Consumo1);
            // The treatment product rows also carry three CheckBox views; FindViewById<CheckBox>
            // needs the layout ids to refer to checkbox widgets.
            this.fieldConsumoProdottoTrattamentoAcquaBiennio1CircuitoImpiantoTermico = this.FindViewById<CheckBox>(Resource.Id.fie_ProdottoTrattamentoAcqua_ImpiantoTermico1);
            this.fieldConsumoProdottoTrattamentoAcquaBiennio1CircuitoAcs = this.FindViewById<CheckBox>(Resource.Id.fie_ProdottoTrattamentoAcqua_CircuitoAcs1);
            this.fieldConsumoProdottoTrattamentoAcquaBiennio1AltriAusili = this.FindViewById<CheckBox>(Resource.Id.fie_ProdottoTrattamentoAcqua_AltripAusili1);

            this.fieldConsumoProdottoTrattamentoAcquaBiennio2AnnoInizio = this.FindViewById<EditText>(Resource.Id.fie_ProdottoTrattamentoAcqua_AnnoInizio2);
            this.fieldConsumoProdottoTrattamentoAcquaBiennio2AnnoFine = this.FindViewById<EditText>(Resource.Id.fie_ProdottoTrattamentoAcqua_AnnoFine2);
            this.fieldConsumoProdottoTrattamentoAcquaBiennio2 = this.FindViewById<EditText>(Resource.Id.fie_ProdottoTrattamentoAcqua2);
            this.fieldConsumoProdottoTrattamentoAcquaBiennio2UnitaDiMisura = this.FindViewById<EditText>(Resource.Id.fie_ProdottoTrattamentoAcqua_Unita2);
            this.fieldConsumoProdottoTrattamentoAcquaBiennio2Consumo = this.FindViewById<EditText>(Resource.Id.fie_ProdottoTrattamentoAcqua_Consumo2);
            this.fieldConsumoProdottoTrattamentoAcquaBiennio2CircuitoImpiantoTermico = this.FindViewById<CheckBox>(Resource.Id.fie_ProdottoTrattamentoAcqua_ImpiantoTermico2);
            this.fieldConsumoProdottoTrattamentoAcquaBiennio2CircuitoAcs = this.FindViewById<CheckBox>(Resource.Id.fie_ProdottoTrattamentoAcqua_CircuitoAcs2);
            this.fieldConsumoProdottoTrattamentoAcquaBiennio2AltriAusili = this.FindViewById<CheckBox>(Resource.Id.fie_ProdottoTrattamentoAcqua_AltripAusili2);

            // Both unit-of-measure buttons subscribe the same
            // ShowAutoCompleteDropDownButtonOnClick handler. The only per-button value set here is
            // the Tag, which holds the target unit field's resource id rendered as a decimal
            // string.
            this.buttonShowDropDownProdottoTrattamentoAcquaBiennio1UnitaDiMisura = this.FindViewById<ImageButton>(Resource.Id.btn_ProdTrattamentoAcqua_UnitaDiMisura1);
            this.buttonShowDropDownProdottoTrattamentoAcquaBiennio1UnitaDiMisura.Tag = Resource.Id.fie_ProdottoTrattamentoAcqua_Unita1.ToString();
            this.buttonShowDropDownProdottoTrattamentoAcquaBiennio1UnitaDiMisura.Click += ShowAutoCompleteDropDownButtonOnClick;

            this.buttonShowDropDownProdottoTrattamentoAcquaBiennio2UnitaDiMisura = this.FindViewById<ImageButton>(Resource.Id.btn_ProdTrattamentoAcqua_UnitaDiMisura2);
            this.buttonShowDropDownProdottoTrattamentoAcquaBiennio2UnitaDiMisura.Tag = Resource.Id.fie_ProdottoTrattamentoAcqua_Unita2.ToString();
            this.buttonShowDropDownProdottoTrattamentoAcquaBiennio2UnitaDiMisura.Click += ShowAutoCompleteDropDownButtonOnClick;

            this.fieldConsumoCombustibileBiennio1AnnoInizio = this.FindViewById<EditText>(Resource.Id.fie_Combustibile_AnnoInizio1);
            this.fieldConsumoCombustibileBiennio1AnnoFine = this.FindViewById<EditText>(Resource.Id.fie_Combustibile_AnnoFine1);
            // In the fuel rows, the fuel type and its unit are Spinner views, picked from a list
            // rather than typed, unlike the text fields around them.
            this.fieldConsumoCombustibileBiennio1Combustibile = this.FindViewById<Spinner>(Resource.Id.fie_Combustibile_Combustibile1);
            this.fieldConsumoCombustibileBiennio1UnitaDiMisura = this.FindViewById<Spinner>(Resource.Id.fie_Combustibile_UnitaDiMisura1);
            this.fieldConsumoCombustibileBiennio1Acquisti = this.FindViewById<EditText>(Resource.Id.fie_Combustibile_Acquisti1);
            this.fieldConsumoCombustibileBiennio1LetturaIniziale = this.FindViewById<EditText>(Resource.Id.fie_Combustibile_LetturaIniziale1);
            this.fieldConsumoCombustibileBiennio1LetturaFinale = this.FindViewById<EditText>(Resource.Id.fie_Combustibile_LetturaFinale1);
            this.fieldConsumoCombustibileBiennio1Consumo = this.FindViewById<EditText>(Resource.Id.fie_Combustibile_Consumo1);

            this.fieldConsumoCombustibileBiennio2AnnoInizio = this.FindViewById<EditText>(Resource.Id.fie_Combustibile_AnnoInizio2);
            this.fieldConsumoCombustibileBiennio2AnnoFine = this.FindViewById<EditText>(Resource.Id.fie_Combustibile_AnnoFine2);
            this.fieldConsumoCombustibileBiennio2Combustibile = this.FindViewById<Spinner>(Resource.Id.fie_Combustibile_Combustibile2);
            this.fieldConsumoCombustibileBiennio2UnitaDiMisura = this.FindViewById<Spinner>(Resource.Id.fie_Combustibile_UnitaDiMisura2);
            this.fieldConsumoCombustibileBiennio2Acquisti = this.FindViewById<EditText>(Resource.Id.fie_Combustibile_Acquisti2);
            this.fieldConsumoCombustibileBiennio2LetturaIniziale = this.FindViewById<EditText>(Resource.Id.fie_Combustibile_LetturaIniziale2);
            this.fieldConsumoCombustibileBiennio2LetturaFinale = this.FindViewById<EditText>(Resource.Id.fie_Combustibile_LetturaFinale2);
            this.fieldConsumoCombustibileBiennio2Consumo = this.FindViewById<EditText>(Resource.Id.fie_Combustibile_Consumo2);

            // The electricity rows have no unit or type selector, only years, two meter readings
            // and a consumption value.
            this.fieldConsumoElettricitaBiennio1AnnoInizio = this.FindViewById<EditText>(Resource.Id.fie_Elettricita_AnnoInizio1);
            this.fieldConsumoElettricitaBiennio1AnnoFine = this.FindViewById<EditText>(Resource.Id.fie_Elettricita_AnnoFine1);
            this.fieldConsumoElettricitaBiennio1LetturaIniziale = this.FindViewById<EditText>(Resource.Id.fie_Elettricita_LetturaIniziale1);
            this.fieldConsumoElettricitaBiennio1LetturaFinale = this.FindViewById<EditText>(Resource.Id.fie_Elettricita_LetturaFinale1);
            this.fieldConsumoElettricitaBiennio1Consumo = this.FindViewById<EditText>(Resource.Id.fie_Elettricita_Consumo1);

            this.fieldConsumoElettricitaBiennio2AnnoInizio = this.FindViewById<EditText>(Resource.Id.fie_Elettricita_AnnoInizio2);
            this.fieldConsumoElettricitaBiennio2AnnoFine = this.FindViewById<EditText>(Resource.Id.fie_Elettricita_AnnoFine2);
            this.fieldConsumoElettricitaBiennio2LetturaIniziale = this.FindViewById<EditText>(Resource.Id.fie_Elettricita_LetturaIniziale2);
            this.fieldConsumoElettricitaBiennio2LetturaFinale = this.FindViewById<EditText>(Resource.Id.fie_Elettricita_LetturaFinale2);
            this.fieldConsumoElettricitaBiennio2Consumo = this.FindViewById<EditText>(Resource.Id.fie_Elettricita_Consumo2);
            #endregion

            #region - OTHER ATTRIBUTES -

            // The shared EditTextHelper handler runs after each text change on every reading,
            // purchase and consumption field of the fuel, electricity and water top-up rows. The
            // year fields are not subscribed.
            this.fieldConsumoCombustibileBiennio1Acquisti.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldConsumoCombustibileBiennio1LetturaIniziale.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldConsumoCombustibileBiennio1LetturaFinale.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldConsumoCombustibileBiennio1Consumo.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;

            this.fieldConsumoCombustibileBiennio2Acquisti.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldConsumoCombustibileBiennio2LetturaIniziale.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldConsumoCombustibileBiennio2LetturaFinale.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldConsumoCombustibileBiennio2Consumo.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;

            this.fieldConsumoElettricitaBiennio1LetturaIniziale.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldConsumoElettricitaBiennio1LetturaFinale.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldConsumoElettricitaBiennio1Consumo.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;

            this.fieldConsumoElettricitaBiennio2LetturaIniziale.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldConsumoElettricitaBiennio2LetturaFinale.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldConsumoElettricitaBiennio2Consumo.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;

            this.fieldConsumoAcquaReintegroBiennio1LetturaIniziale.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldConsumoAcquaReintegroBiennio1LetturaFinale.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldConsumoAcquaReintegroBiennio1Consumo.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;

            this.fieldConsumoAcquaReintegroBiennio2LetturaIniziale.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldConsumoAcquaReintegroBiennio2LetturaFinale.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldConsumoAcquaReintegroBiennio2Consumo.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;

            // For the treatment product rows, only the consumption field gets the decimal handler;
            // the product and unit fields stay plain text.
            this.fieldConsumoProdottoTrattamentoAcquaBiennio1Consumo.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;
            this.fieldConsumoProdottoTrattamentoAcquaBiennio2Consumo.AfterTextChanged += EditTextHelper.NumberDecimalEditTextOnAfterTextChanged;

            // Both fuel spinners share one selection handler, so it receives the spinner that
            // fired as sender.
            this.fieldConsumoCombustibileBiennio1Combustibile.ItemSelected += FieldCombustibileConsumiOnItemSelected;
            this.fieldConsumoCombustibileBiennio2Combustibile.ItemSelected += FieldCombustibileConsumiOnItemSelected;

            // Each start/end year pair calls AggiornaCampiBiennio only when a field loses focus
            // (HasFocus false), not on every keystroke. The flag is false when the start field was
            // left and true when the end field was left. Each lambda reads the fields through this
            // when it runs, so it always uses the views assigned above.
            this.fieldConsumoAcquaReintegroBiennio1AnnoInizio.FocusChange += (s, a) => { if (!a.HasFocus)AggiornaCampiBiennio(this.fieldConsumoAcquaReintegroBiennio1AnnoInizio, this.fieldConsumoAcquaReintegroBiennio1AnnoFine, false); };
            this.fieldConsumoAcquaReintegroBiennio1AnnoFine.FocusChange += (s, a) => { if (!a.HasFocus)AggiornaCampiBiennio(this.fieldConsumoAcquaReintegroBiennio1AnnoInizio, this.fieldConsumoAcquaReintegroBiennio1AnnoFine, true); };
            this.fieldConsumoAcquaReintegroBiennio2AnnoInizio.FocusChange += (s, a) => { if (!a.HasFocus)AggiornaCampiBiennio(this.fieldConsumoAcquaReintegroBiennio2AnnoInizio, this.fieldConsumoAcquaReintegroBiennio2AnnoFine, false); };
            this.fieldConsumoAcquaReintegroBiennio2AnnoFine.FocusChange += (s, a) => { if (!a.HasFocus)AggiornaCampiBiennio(this.fieldConsumoAcquaReintegroBiennio2AnnoInizio, this.fieldConsumoAcquaReintegroBiennio2AnnoFine, true); };
            this.fieldConsumoProdottoTrattamentoAcquaBiennio1AnnoInizio.FocusChange += (s, a) => { if (!a.HasFocus)AggiornaCampiBiennio(this.fieldConsumoProdottoTrattamentoAcquaBiennio1AnnoInizio, this.fieldConsumoProdottoTrattamentoAcquaBiennio1AnnoFine, false); };
            this.fieldConsumoProdottoTrattamentoAcquaBiennio1AnnoFine.FocusChange += (s, a) => { if (!a.HasFocus)AggiornaCampiBiennio(this.fieldConsumoProdottoTrattamentoAcquaBiennio1AnnoInizio, this.fieldConsumoProdottoTrattamentoAcquaBiennio1AnnoFine, true); };
            this.fieldConsumoProdottoTrattamentoAcquaBiennio2AnnoInizio.FocusChange += (s, a) => { if (!a.HasFocus)AggiornaCampiBiennio(this.fieldConsumoProdottoTrattamentoAcquaBiennio2AnnoInizio, this.fieldConsumoProdottoTrattamentoAcquaBiennio2AnnoFine, false); };
            this.fieldConsumoProdottoTrattamentoAcquaBiennio2AnnoFine.FocusChange += (s, a) => { if (!a.HasFocus)AggiornaCampiBiennio(this.fieldConsumoProdottoTrattamentoAcquaBiennio2AnnoInizio, this.fieldConsumoProdottoTrattamentoAcquaBiennio2AnnoFine, true); };
            this.fieldConsumoCombustibileBiennio1AnnoInizio.FocusChange += (s, a) => { if (!a.HasFocus)AggiornaCampiBiennio(this.fieldConsumoCombustibileBiennio1AnnoInizio, this.fieldConsumoCombustibileBiennio1AnnoFine, false); };
            this.fieldConsumoCombustibileBiennio1AnnoFine.FocusChange += (s, a) => { if (!a.HasFocus)AggiornaCampiBiennio(this.fieldConsumoCombustibileBiennio1AnnoInizio, this.fieldConsumoCombustibileBiennio1AnnoFine, true); };
            this.fieldConsumoCombustibileBiennio2AnnoInizio.FocusChange += (s, a) => { if (!a.HasFocus)AggiornaCampiBiennio(this.fieldConsumoCombustibileBiennio2AnnoInizio, this.fieldConsumoCombustibileBiennio2AnnoFine, false); };
            this.fieldConsumoCombustibileBiennio2AnnoFine.FocusChange += (s, a) => { if (!a.HasFocus)AggiornaCampiBiennio(this.fieldConsumoCombustibileBiennio2AnnoInizio, this.fieldConsumoCombustibileBiennio2AnnoFine, true); };
            this.fieldConsumoElettricitaBiennio1AnnoInizio.FocusChange += (s, a) => { if (!a.HasFocus)AggiornaCampiBiennio(this.fieldConsumoElettricitaBiennio1AnnoInizio, this.fieldConsumoElettricitaBiennio1AnnoFine, false); };
            this.fieldConsumoElettricitaBiennio1AnnoFine.FocusChange += (s, a) => { if (!a.HasFocus)AggiornaCampiBiennio(this.fieldConsumoElettricitaBiennio1AnnoInizio, this.fieldConsumoElettricitaBiennio1AnnoFine, true); };
            this.fieldConsumoElettricitaBiennio2AnnoInizio.FocusChange += (s, a) => { if (!a.HasFocus)AggiornaCampiBiennio(this.fieldConsumoElettricitaBiennio2AnnoInizio, this.fieldConsumoElettricitaBiennio2AnnoFine, false); };
            this.fieldConsumoElettricitaBiennio2AnnoFine.FocusChange += (s, a) => { if (!a.HasFocus)AggiornaCampiBiennio(this.fieldConsumoElettricitaBiennio2AnnoInizio, this.fieldConsumoElettricitaBiennio2AnnoFine, true); };
        }

        /// <summary>
        /// Click handler that fills the report's coordinates from the device location. The lat/lon
        /// fields of this.data are written only after the permission check passes and a non-null
        /// location comes back. Otherwise this.data is left untouched, and nothing is shown when no
        /// location is available.
        /// </summary>
        protected void RilevaPosizioneButton(Object sender, EventArgs eventArgs)
        {
            var locationHelper = new LocationHelper(this);
            if(locationHelper != null) 
            {
                //Check permesso GPS
                if(!locationHelper.CanGetLocation())
                {
                    // Without location permission, shows the GPS permission dialog and stops
                    // without requesting a location.
                    AlertDialogHelper.ShowDialogAppPermissions(this, Resource.String.msg_gps_message);
                    return;
                }
                
                Location location = locationHelper.GetCurrentLocation();
                if(location != null) 
                {
                    // Latitude and Longitude are doubles; they are cast to decimal before
                    // FormatHelper turns them into the strings stored on the report.
                    data.lat = FormatHelper.FormatGeoCoordinate((decimal)location.Latitude);
                    data.lon = FormatHelper.FormatGeoCoordinate((decimal)location.Longitude);

                    // Rebinds only the coordinate views, so other unsaved edits on the form are
                    // not overwritten.
                    BindDataToViewCoordinate();
                }
            }
        }
        #endregion

        #region - LOAD DATA -

        /// <summary>
        /// Returns true when at least one of the two values parsed from the "Id" entry is nonzero.
        /// With a null dictionary, the ?. skips TryGetValue and the parser receives the empty
        /// initial string. With a dictionary lacking "Id", Dictionary.TryGetValue sets the out
        /// string to null, so the parser receives null rather than "". The second argument 0 is
        /// passed as the fallback in both parses.
        /// </summary>
        protected virtual bool InitParamsValid(Dictionary<string, string> parameters = null)
        {
            string idString = "";
            parameters?.TryGetValue("Id", out idString);
            var intParameters = Parser.ParseInt32(idString, 0);

            string idString2 = "";
            parameters?.TryGetValue("Id", out idString2);
            var intCpar = Parser.ParseInt32(idString2, 0);


            return intParameters != 0 || intCpar != 0;
        }

        /// <summary>
        /// Order matters: LoadViewDataRapportoControllo must run first, because LoadViewDataFirme
        /// and LoadViewDataTipoScadenza read idRapporto, TipoScadenza and TipoManutenzione from
        /// this.data. The list loaders do not depend on each other.
        /// </summary>
        protected override void LoadViewData()
        {
            this.LoadViewDataRapportoControllo();
            this.LoadViewDataListaDitte();
            this.LoadViewDataListaMarche();
            this.LoadViewDataListaInstallatori();
            this.LoadViewDataListaTecnici();
            this.LoadViewDataListaCombustibili();
            this.LoadViewDataListaComuni();
            this.LoadViewDataFirme();
            this.LoadViewDataTipoScadenza();
        }

        protected void LoadViewDataFirme()
        {
            // The report's string idRapporto is parsed to an int to look up its signature row.
            this.firme = this.firmeDao.GetByIdRapporto(Parser.ParseInt32(this.data.idRapporto, 0));

            // With no stored signatures, an empty Firme is kept, so later code can read this.firme
            // without a null check.
            if(this.firme == null) 
            {
                this.firme = new Firme();
            }
        }

        /// <summary>
        /// Loads the expiry-type record for the report, keyed by the pair of expiry id and
        /// maintenance type.
        /// </summary>
        protected void LoadViewDataTipoScadenza()
        {
            var idScadenza = Parser.ParseInt32(this.data.TipoScadenza, 0);
            // The maintenance type is parsed as a byte, matching the second key argument of
            // GetByPrimaryKey.
            var tipoManutenzione = Parser.ParseByte(this.data.TipoManutenzione, 0);

            this.tipoScadenza = this.tipoScadenzaDao.GetByPrimaryKey(idScadenza, tipoManutenzione);
            
            // An unknown key pair leaves a blank TblTipoScadenza in place of null.
            if(this.tipoScadenza == null) 
            {
                this.tipoScadenza = new TblTipoScadenza();
            }
        }


        /// <summary>
        /// Chooses the report from the "idMacchina" intent extra. A missing extra becomes ""
        /// through ??, TryParse fails, the id stays 0 and a new blank report is created. For an
        /// extra of "17", GetByIdMacchina(17) is used, and a null result also falls back to a blank
        /// report.
        /// </summary>
        protected void LoadViewDataRapportoControllo()
        {
            var int32_IdMacchina = 0;
            Int32.TryParse(this.Intent.GetStringExtra("idMacchina") ?? "", out int32_IdMacchina);
            this.data = int32_IdMacchina == 0 ? new RapportoControllo() : this.dao.GetByIdMacchina(int32_IdMacchina) ?? new RapportoControllo();

            // Date and time strings are normalized in place by ParseHelper before the snapshot
            // below, so the form shows the corrected formats.
            this.data.DataInterv = ParseHelper.CorreggiFormatoData(this.data.DataInterv);
            this.data.DataProssimaManutenzione = ParseHelper.CorreggiFormatoData(this.data.DataProssimaManutenzione);
            this.data.ScadenzaAnalisi = ParseHelper.CorreggiFormatoData(this.data.ScadenzaAnalisi);
            this.data.ScadenzaContratto = ParseHelper.CorreggiFormatoData(this.data.ScadenzaContratto);
            this.data.ScadenzaManutenzione = ParseHelper.CorreggiFormatoData(this.data.ScadenzaManutenzione);
            this.data.DataInstApp = ParseHelper.CorreggiFormatoData(this.data.DataInstApp);
            // The sticker expiry is parsed by MacchinaHelper and rewritten as a two-digit month, a
            // slash and a four-digit year. When no date results, the field becomes an empty
            // string.
            DateTime? tempScadenzaBollino = AlveRen.GarveDor.Domain.Aggregates.Macchine.MacchinaHelper.ParseDateBollino(this.data.ScadenzaBollino, out var parsed); 
            this.data.ScadenzaBollino = tempScadenzaBollino.HasValue ? tempScadenzaBollino.Value.ToString("MM/yyyy") : "";
            this.data.DalleOre = ParseHelper.CorreggiFormatoOra(this.data.DalleOre);
            this.data.AlleOre = ParseHelper.CorreggiFormatoOra(this.data.AlleOre);
            // A technician name of exactly "0" is cleared to an empty string; any other value,
            // null included, is kept as is.
            this.data.NomeTecnico = this.data.NomeTecnico != "0" ? this.data.NomeTecnico : "";

            // A null, empty or whitespace-only legale value is replaced with ModelloStampaDefault.
            if(string.IsNullOrWhiteSpace(this.data.legale))
            {
                this.data.legale = this.ModelloStampaDefault;
            }

            // The snapshot is taken after every normalization step, so dataOriginal holds the same
            // values the form is bound to rather than the raw stored ones.
            this.dataOriginal = this.data.Clone();
        }

        /// <summary>
        /// Each list loader here and below replaces a null DAO result with an empty list, so
        /// binding code can enumerate the lists without null checks.
        /// </summary>
        protected void LoadViewDataListaCombustibili()
        {
            this.combustibili = this.combustibileDao.GetList();
            if(this.combustibili == null)
                this.combustibili = new List<Combusti>();
        }

        protected void LoadViewDataListaComuni()
        {
            this.comuni = this.comuneDao.GetList();
            if(this.comuni == null)
                this.comuni = new List<Comuni>();
        }

        protected void LoadViewDataListaTecnici()
        {
            this.tecnici = this.tecnicoDao.GetList();
            if(this.tecnici == null)
                this.tecnici = new List<Collabor>();
        }

        protected void LoadViewDataListaInstallatori()
        {
            this.installatori = this.installatoreDao.GetList();
            if(this.installatori == null)
                this.installatori = new List<Installatori>();
        }

        protected void LoadViewDataListaMarche()
        {
            this.marche = this.marcaDao.GetList();
            if(this.marche == null)
                this.marche = new List<Marche>();
        }
        
        protected void LoadViewDataListaDitte()
        {
            this.ditte = this.dittaDao.GetList();
            if(this.ditte == null)
                this.ditte = new List<Dati_Ditta>();
        }
        #endregion

        #region - FIRME -

        /// <summary>
        /// Stores the client signature on the report's Firme row. A null bitmap leaves firmaBase64
        /// as an empty string, which is then written to FirmaCliente in place of the previous
        /// signature.
        /// </summary>
        protected void SetFirmaCliente(Bitmap signatureBitmap, Action<bool> onCompleted = null)
        {
            string firmaBase64 = "";

            if(signatureBitmap != null)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    // PNG is lossless, so the quality argument of 0 does not lower the image
                    // quality. ToArray copies the bytes before the using block disposes the
                    // stream.
                    signatureBitmap.Compress(Bitmap.CompressFormat.Png, 0, stream);
                    firmaBase64 = System.Convert.ToBase64String(stream.ToArray());
                }
            }

            // The existing row is fetched rather than created fresh, so the technician signature
            // already on it is carried into the update unchanged.
            var firma = this.firmeDao.GetByIdRapporto(Parser.ParseInt32(this.data.idRapporto, 0)) ?? new Firme();

            // The parsed report id and the local report Id are both set on every save, whether the
            // row is new or existing.
            firma.IdRapporto = Parser.ParseInt32(this.data.idRapporto, 0);
            firma.IdRapportoOffline = this.data.Id;
            firma.FirmaCliente = firmaBase64;

            // An Id of 0 marks a row not yet stored, so it is inserted; otherwise it is updated.
            // The returned row count decides the success flag.
            var rowsChanged = firma.Id == 0 ? this.firmeDao.Insert(firma) : this.firmeDao.Update(firma);

            // this.firme is replaced before rebinding so the signature tab shows the value just
            // saved.
            this.firme = firma;
            
            this.BindDataToViewTabFirme();


            // The callback runs after the views are rebound and receives true when at least one
            // row changed.
            onCompleted?.Invoke(rowsChanged != 0);
        }
        
        /// <summary>
        /// Same flow as SetFirmaCliente, but writes FirmaTecnico; a null bitmap stores an empty
        /// string.
        /// </summary>
        protected void SetFirmaTecnico(Bitmap signatureBitmap, Action<bool> onCompleted = null)
        {
            string firmaBase64 = "";

            if(signatureBitmap != null)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    signatureBitmap.Compress(Bitmap.CompressFormat.Png, 0, stream);
                    firmaBase64 = System.Convert.ToBase64String(stream.ToArray());
                }
            }

            if(signatureBitmap != null)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    signatureBitmap.Compress(Bitmap.CompressFormat.Png, 0, stream);
                    firmaBase64 = System.Convert.ToBase64String(stream.ToArray());
                }
            }

            // Fetching the existing row keeps the client signature already on it when only the
            // technician signature changes.
            var firma = this.firmeDao.GetByIdRapporto(Parser.ParseInt32(this.data.idRapporto, 0)) ?? new Firme();

            firma.IdRapporto = Parser.ParseInt32(this.data.idRapporto, 0);
            firma.IdRapportoOffline = this.data.Id;
            firma.FirmaTecnico = firmaBase64;

            // Insert or update follows the same Id check as for the client signature; the row
            // count becomes the success flag.
            var rowsChanged = firma.Id == 0 ? this.firmeDao.Insert(firma) : this.firmeDao.Update(firma);

            this.firme = firma;
            
            this.BindDataToViewTabFirme();

            // Reports true to the optional callback only when the insert or update changed at
            // least one row.
            onCompleted?.Invoke(rowsChanged != 0);
        }
        #endregion
    }
}
