using AndroidStandIn;
using App.Garvedor.Domain;
using App.Garvedor.mysql;
using App.Garvedor.mysql.Activities.Forms;
using App.Garvedor.mysql.Dialogs;
using App.Tests.Fixtures;
using LanguageExt.Common;
using System.Reflection;
using UglyToad.PdfPig;

namespace App.Tests
{
    /// <summary>
    /// Plants and control reports on the device: the plants list with due dates, the RCT forms (fill, sign,
    /// validate, due dates), their PDFs, the sync with its MD5 check and the gas-appliance print model.
    /// </summary>
    [Collection(ActivatedCollection.Name)]
    public class PlantsTests
    {
        readonly ActivatedFixture fixture;
        /// <summary>
        /// Today's date in the form's own dd/MM/yyyy format, set once when the class is first used;
        /// it is compared with the saved check date.
        /// </summary>
        static readonly string Today = DateTime.Today.ToString("dd/MM/yyyy");

        /// <summary>
        /// Every test starts from the reset, seeded state, so rows written by one test never reach
        /// another.
        /// </summary>
        public PlantsTests(ActivatedFixture fixture) => this.fixture = fixture.ResetAndSeed();

        /// <summary>A machine of the appointment besides the seeded boiler (maintenance type and thermal group as in macchine).</summary>
        static void SeedMachine(int id, string tipoManutenzione, int gruppoTermico = 0)
        {
            // Machine of the seeded customer with brand 1, model "M"+id and serial "S"+id (id 2
            // gives M2 and S2), fuel code M, comune 1 and plant state VALIDO.
            ActivatedFixture.Insert("macchine", new
            {
                IdMacchine = id, IdCliente = ActivatedFixture.CustomerId, IdMarca = 1, Modello = "M" + id, MATRICOLA = "S" + id,
                TipoManutenzione = tipoManutenzione, GruppoTermico = gruppoTermico, COD_COMB = "M", idComune = 1,
                IndUbicazione = "VIA VERDI", StatoImpianto = "VALIDO",
            });
            // Linking the machine to the seeded appointment is what makes the agenda download
            // bring it onto the device; without this row the plants list would not show it.
            ActivatedFixture.Insert("agendamapmacchine", new { IDAgenda = ActivatedFixture.AppointmentId, IdMacchine = id });
        }

        /// <summary>Boots, downloads today's agenda (with its machines) and opens the plants list.</summary>
        Device OpenPlants()
        {
            var device = Device.Boot(fixture.Home);
            // Opening the appointments first downloads today's agenda and its machines; the plants
            // list opened next reads what that download stored.
            device.Nav("nav_appuntamenti1");
            device.Nav("nav_anagrafica_apparecchio");
            return device;
        }

        /// <summary>
        /// Local report of the seeded boiler, read by machine id; tests call it again after each
        /// step to see what the form saved.
        /// </summary>
        static RapportoControllo Boiler() => new LeggiImpianto().GetByIdMacchina(ActivatedFixture.MachineId);

        /// <summary>
        /// From the appointment: RCT, accept the check date and times of the appointment, fill what the type 1
        /// validator requires, sign both signatures and save past the warnings.
        /// </summary>
        static void FillAndSignRct1(Device device)
        {
            device.Nav("nav_appuntamenti1");
            device.Pick("listView", 0);
            device.Tap("button_rct");
            // Button(1) accepts the prompt that copies the appointment's date and times into the
            // check date and times (09:00 to 10:00, as asserted later).
            device.Button(1);
            // Tab indices used here: 8 is the check type, 9 the plant, 2 the thermal group and 7
            // the signatures.
            device.Pick("rctTabContainerTabLayout", 8);
            device.Check("rapportoControlloFormField_TipoControllo_Manutenzione");
            device.Pick("rctTabContainerTabLayout", 9);
            device.Tap("rapportoControlloImpiantoLayout_ButtonExpandFieldsets");
            // Typed with a decimal comma; it is saved as "24,50" and reaches the server as 24.5.
            device.Type("textinputEdittextRapportoControllo_PmT", "24,5");
            // Item 1 of the responsibility title is saved as TipoAnagrafica "1".
            device.Pick("rapportoControlloFormField_TitoloResponsabilita", 1);
            device.Type("textinputEdittextRapportoControllo_ResponsabileIndirizzo", "VIA VERDI");
            device.Type("textinputEdittextRapportoControllo_ResponsabileCodiceFiscale", "BNCLCU70A01F205X");
            device.Type("textinputEdittextTrattamentoAcqua_DurezzaAcqua", "25");
            device.Check("textinputRadioAcqAcs_Presente");
            device.Check("radioTermoregTipoDistribuzioneVerticale");
            device.Check("textinputEdittextRapportoControlloUsoGeneratore_Riscaldamento");
            device.Pick("rctTabContainerTabLayout", 2);
            device.Type("rctPotenzaTermicaUtile", "23");
            device.Type("textinputEdittextRapportoControllo_Identificativomatricolaapparecchiatura", "1");
            device.Pick("rctGruppoTermicoTipo", 1);
            device.Check("rctTiraggioNaturale");
            device.Pick("rctTabContainerTabLayout", 7);
            device.Tap("rapportoControlloFirmaLayout_FirmaCliente");
            // Each signature pad is filled and then confirmed with buttonCenter; both signatures
            // must end up stored for report 1.
            device.Sign("signaturePadView");
            device.Tap("buttonCenter");
            device.Tap("rapportoControlloFirmaLayout_FirmaTecnico");
            device.Sign("signaturePadView");
            device.Tap("buttonCenter");
            device.Tap("menu_fab_submit_button_base");
            device.Tap("menu_fab_save_button");
            // The type 1 validator must raise warnings here; buttonRight saves past them. If the
            // form raised none, this assertion would fail before saving.
            Assert.IsType<ValidationResultDialog>(device.CurrentDialog);
            device.Tap("buttonRight");
        }

        /// <summary>The form's sync; the values it rewrote on reload count as changes, so it saves first (past the warnings).</summary>
        static void Sync(Device device)
        {
            device.Menu("action_sync");
            // The dialog is handled only when it appears, so the same helper serves a first sync
            // and the repeated ones where nothing was rewritten.
            if (device.CurrentDialog is ValidationResultDialog) device.Tap("buttonRight");
        }

        /// <summary>
        /// Returns the text of each page in page order. Callers join the pages with spaces and
        /// search for substrings, because labels and values can run together, as in "Cognome"
        /// followed directly by the surname.
        /// </summary>
        static List<string> PdfText(string path)
        {
            using var pdf = PdfDocument.Open(path);
            return pdf.GetPages().Select(p => p.Text).ToList();
        }

        [Fact]
        public void The_plants_list_shows_the_appointment_machines_with_their_due_dates_and_syncs_a_row()
        {
            using var device = OpenPlants();

            // Only the seeded boiler is listed; its two due dates, 30 and 60 days on, must appear
            // on screen.
            Assert.Equal(1, device.View<Android.Widget.ListView>("listView").Adapter.Count);
            Assert.Contains(DateTime.Today.AddDays(30).ToString("dd/MM/yyyy"), device.Screen());
            Assert.Contains(DateTime.Today.AddDays(60).ToString("dd/MM/yyyy"), device.Screen());

            // The popup button inside row 0 opens that row's menu, so nav_sincronizza syncs that
            // plant alone and its Sincronizzato turns to "1".
            device.Tap("listView", 0, "ButtonPopupMenu");
            device.Menu("nav_sincronizza");

            Assert.Contains("Rapporto sincronizzato", device.Snackbars);
            Assert.Equal("1", Boiler().Sincronizzato);
        }

        [Fact]
        public void A_type_1_report_is_filled_signed_and_saved_and_its_due_dates_updated()
        {
            using var device = Device.Boot(fixture.Home);
            FillAndSignRct1(device);

            Assert.Contains("Record salvato", device.Snackbars);
            var rct = Boiler();
            // Check date and times come from the appointment; Manutenzione is stored as the string
            // "True".
            Assert.Equal((Today, "09:00", "10:00", "True"), (rct.DataInterv, rct.DalleOre, rct.AlleOre, rct.Manutenzione));
            // Hardness typed as 25 is stored as "25,00" and power typed as 24,5 as "24,50"; codes
            // are stored as strings.
            Assert.Equal(("1", "BNCLCU70A01F205X", "25,00", "24,50"), (rct.TipoAnagrafica, rct.ResponsabileCodFis, rct.DurezzaAcqua, rct.PotTermCentraleUtile));
            // The vertical distribution radio is stored as "2" and the ACS-present radio as "1";
            // the thermal group count is "1".
            Assert.Equal(("1", "2", "True", "1"), (rct.TrattamentodurezzaACS, rct.TermoregolazioneDistribuzione, rct.tiraggioNat, rct.NrAppGruppoTermico));
            // Signatures are read by report id 1, the seeded boiler's report.
            var firme = new LeggiFirme().GetByIdRapporto(1);
            Assert.NotEmpty(firme.FirmaCliente);
            Assert.NotEmpty(firme.FirmaTecnico);

            device.Tap("menu_fab_submit_button_base");
            device.Tap("menu_fab_scadenze_button");
            device.Tap("buttonLeft");   // Calcola: from the check date, 2 years for the analysis
            device.Tap("buttonCenter"); // Salva
            device.Tap("buttonCenter"); // options: this machine, the dates computed
            // Calcola sets the analysis due date to two years after the check date; Salva and the
            // option of this machine with the computed dates write it.
            Assert.Equal(DateTime.Today.AddYears(2).ToString("dd/MM/yyyy"), Boiler().ScadenzaAnalisi);

            // Saved and reopened, the form shows the answers saved (radio buttons included).
            device.Menu("itemSaveAndClose");
            device.Tap("buttonRight");
            // The device goes back to the appointments and then to the plants list, so the list
            // and the reopened form show what was stored.
            device.Back();
            device.Nav("nav_anagrafica_apparecchio");
            Assert.Contains(DateTime.Today.AddYears(2).ToString("dd/MM/yyyy"), device.Screen());
            device.Pick("listView", 0);
            device.Pick("rctTabContainerTabLayout", 9);
            device.Tap("rapportoControlloImpiantoLayout_ButtonExpandFieldsets");
            // The radio buttons must come back checked after the reload, not only the text fields.
            Assert.True(device.View<Android.Widget.RadioButton>("radioTermoregTipoDistribuzioneVerticale").Checked);
            Assert.True(device.View<Android.Widget.RadioButton>("textinputRadioAcqAcs_Presente").Checked);
        }

        /// <summary>
        /// Each row gives the maintenance type, the thermal group, the form expected, the tab, the
        /// field, the value typed and the text expected in the PDF. Type "3" opens Rct2, type "4"
        /// opens Rct3, and type "1" with thermal group 7 opens the biomass form; on Rct3 the
        /// measure 48,5 prints as "48,50kW".
        /// </summary>
        [Theory]
        [InlineData("3", 0, typeof(Rct2FormActivity), 9, "textinputOssERaccom_Osservazioni", "FILTRI PULITI", "FILTRI PULITI")]
        [InlineData("4", 0, typeof(Rct3FormActivity), 5, "rct_form_tab_misure_0_fld_misure_professionale_rendimento_combustione", "48,5", "48,50kW")]
        [InlineData("1", 7, typeof(RctBiomassaFormActivity), 6, "textinputOssERaccom_Osservazioni", "CANNA PULITA", "CANNA PULITA")]
        public void Each_kind_of_report_opens_from_the_list_saves_and_prints_what_was_typed(string tipoManutenzione, int gruppoTermico, Type form, int tab, string field, string typed, string printed)
        {
            // Machine 2 is seeded before boot; row 0 must be machine 2, since its report is the
            // one read back below.
            SeedMachine(2, tipoManutenzione, gruppoTermico);
            using var device = OpenPlants();

            device.Pick("listView", 0);
            Assert.IsType(form, device.CurrentActivity);
            device.Pick("rctTabContainerTabLayout", tab);
            device.Type(field, typed);
            device.Tap("menu_fab_submit_button_base");
            device.Tap("menu_fab_save_button");
            // Only some kinds raise warnings, so the dialog is passed only when it is shown.
            if (device.CurrentDialog is ValidationResultDialog) device.Tap("buttonRight");

            Assert.Contains("Record salvato", device.Snackbars);
            var rct = new LeggiImpianto().GetByIdMacchina(2);
            // Modificato "1" with Sincronizzato "0" means saved on the device and not yet synced.
            Assert.Equal(("1", "0"), (rct.Modificato, rct.Sincronizzato));

            // The report dialog offers the kind's print models with its default chosen.
            device.Menu("action_save_report_open");
            device.Tap("modal_report_params_select_button_pdf");
            // The PDF path is the data of the last intent fired; the typed value must appear
            // somewhere in its text.
            Assert.Contains(printed, string.Join(" ", PdfText(device.Intents.Last().Data.Path)));
        }

        [Fact]
        public void A_report_missing_a_required_value_is_refused_until_confirmed()
        {
            using var device = OpenPlants();
            device.Pick("listView", 0);
            // Saving the untouched boiler report makes the validator refuse it for the missing
            // responsible type.
            device.Tap("menu_fab_submit_button_base");
            device.Tap("menu_fab_save_button");

            Assert.IsType<ValidationResultDialog>(device.CurrentDialog);
            Assert.Contains("Il campo tipo responsabile è obbligatorio.", device.Screen());
            // buttonLeft leaves without saving, so Modificato stays null.
            device.Tap("buttonLeft");
            Assert.Null(Boiler().Modificato);
        }

        [Fact]
        public void The_report_is_saved_as_pdf_per_print_model_and_size_then_opened_shared_and_mailed()
        {
            using var device = OpenPlants();

            device.Tap("listView", 0, "ButtonPopupMenu");
            device.Menu("nav_create_rct_report_and_open");
            // Print model item 5; the A4 file name carries the report type, the customer's surname
            // and name, and the size.
            device.Pick("modal_report_params_select_field_modello_stampa", 5); // RCT 1 Lombardia
            device.Tap("modal_report_params_select_button_pdf");
            var a4 = device.Intents.Last().Data.Path;
            Assert.Matches("RCT_1_BIANCHI_LUCA_A4_.*PDF$", a4);
            Assert.Contains("CognomeBIANCHINomeLUCA", string.Join(" ", PdfText(a4)));

            device.Tap("listView", 0, "ButtonPopupMenu");
            device.Menu("nav_create_rct_report_and_share");
            device.Tap("modal_report_params_select_button_pdf_a4");
            // The share record holds a prefix that ends in ": " before the file path; the slice
            // below keeps only the path.
            var strip = device.Records.Last(r => r.Kind == "share").Text;
            // The shared file is the 80MM strip and not the A4 file; its name differs only in the
            // size part.
            Assert.Matches("RCT_1_BIANCHI_LUCA_80MM_.*PDF$", strip);
            Assert.Contains("BIANCHI", string.Join(" ", PdfText(strip[(strip.IndexOf(": ") + 2)..])));

            device.Tap("listView", 0, "ButtonPopupMenu");
            device.Menu("nav_create_rct_report_and_send_by_email");
            device.Tap("modal_report_params_select_button_pdf");
            // Mailing opens the message form with the customer's address filled in and the PDF as
            // its one attachment.
            Assert.IsType<EmailMessageFormActivity>(device.CurrentActivity);
            Assert.Contains("l.bianchi@example.com", device.Screen());
            Assert.Contains("Allegati (1)", device.Screen());
        }

        [Fact]
        public void The_boxes_ticked_on_the_form_are_ticked_in_the_report_data_set()
        {
            using var device = Device.Boot(fixture.Home);
            FillAndSignRct1(device);

            // The data set the form's report prints from (the maintenance box is in no print model's layout).
            RapportoControlloReportDataSet dataSet = null;
            // GetReportDataSet is non-public, so it is invoked by reflection with the report id
            // and a callback. The callback keeps the data set only when the result is a success.
            typeof(RctFormActivity).GetMethod("GetReportDataSet", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(device.CurrentActivity, [Boiler().Id, (Action<Result<RapportoControlloReportDataSet>>)(r => r.IfSucc(d => dataSet = d))]);
            // The data set is built on another thread; driving the UI once lets the app finish it
            // before the assertion. If building fails, dataSet stays null.
            device.Pick("rctTabContainerTabLayout", 0); // the app finishes the data set's thread meanwhile

            // All three flags match boxes ticked in FillAndSignRct1: the maintenance check type,
            // natural draught and heating use.
            Assert.Equal((true, true, true), (dataSet.RapportoDiManutenzione, dataSet.TiraggioNaturale, dataSet.UsoGeneratoreRiscaldamento));
        }

        [Fact]
        public void The_water_treatment_product_typed_on_the_form_is_in_the_report_data_set_with_its_period()
        {
            using var device = OpenPlants();
            device.Pick("listView", 0);
            device.Pick("rctTabContainerTabLayout", 9);
            device.Tap("rapportoControlloImpiantoLayout_ButtonExpandFieldsets");
            // Years and product name go into the first row of the water-treatment products, then
            // the report is saved past the warnings.
            device.Type("fie_ProdottoTrattamentoAcqua_AnnoInizio1", "2024");
            device.Type("fie_ProdottoTrattamentoAcqua_AnnoFine1", "2025");
            device.Type("fie_ProdottoTrattamentoAcqua1", "ADDOLCENTE");
            device.Tap("menu_fab_submit_button_base");
            device.Tap("menu_fab_save_button");
            device.Tap("buttonRight");

            RapportoControlloReportDataSet dataSet = null;
            typeof(RctFormActivity).GetMethod("GetReportDataSet", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(device.CurrentActivity, [Boiler().Id, (Action<Result<RapportoControlloReportDataSet>>)(r => r.IfSucc(d => dataSet = d))]);
            device.Pick("rctTabContainerTabLayout", 0);

            // The data set carries the product name as text and the period years as numbers, in
            // its first biennium.
            Assert.Equal(("ADDOLCENTE", 2024, 2025), (dataSet.ProdottoTrattamentoAcquaBiennio1NomeProdotto,
                dataSet.ProdottoTrattamentoAcquaBiennio1Esercizio.AnnoInizio, dataSet.ProdottoTrattamentoAcquaBiennio1Esercizio.AnnoFine));
        }

        [Fact]
        public void A_report_syncs_to_the_company_database_and_a_newer_server_plant_is_only_overwritten_when_confirmed()
        {
            var inserita = DateTime.Today.AddYears(-1);
            // The server report gets an insertion date one year back and two flags that the device
            // does not carry, so the sync must keep them.
            ActivatedFixture.Rows("UPDATE t_rappcontr SET DataInserimento = @inserita, Scia = 1, PraticaInail = 1 WHERE idRapporto = 1", new { inserita });
            // The same holds for these machine columns: they are set only on the server.
            ActivatedFixture.Rows("UPDATE macchine SET DestDuso = 2, ApparecchioFgas = 1, rendimentominimo = 90, Destinazione = 1");
            using var device = Device.Boot(fixture.Home);
            FillAndSignRct1(device);

            Sync(device);
            Assert.Contains("Sincronizzazione eseguita", device.Snackbars);
            var macchina = ActivatedFixture.Rows("SELECT TipoAnagrafica, ResponsabileCodFis, PotTermCentraleUtile FROM macchine WHERE IdMacchine = @MachineId", new { ActivatedFixture.MachineId }).Single();
            // After the sync the server machine carries the form's responsible type, fiscal code
            // and power.
            Assert.Equal((1, "BNCLCU70A01F205X", 24.5), (Convert.ToInt32(macchina["TipoAnagrafica"]), (string)macchina["ResponsabileCodFis"], (double)macchina["PotTermCentraleUtile"]));
            var rapporto = ActivatedFixture.Rows("SELECT DalleOre, TrattamentoDurezzaAcs, TermoregolazioneDistribuzione, DataInserimento FROM t_rappcontr WHERE idRapporto = @idRapporto", new { idRapporto = 1 }).Single();
            // The report's hours and codes come from the device, while DataInserimento keeps its
            // server value.
            Assert.Equal(("09:00", 1, 2, inserita), ((string)rapporto["DalleOre"], Convert.ToInt32(rapporto["TrattamentoDurezzaAcs"]), Convert.ToInt32(rapporto["TermoregolazioneDistribuzione"]), (DateTime)rapporto["DataInserimento"]));
            // What the device doesn't carry keeps the server's value.
            Assert.Equal("1,1,2,1,90,1", string.Join(",", ActivatedFixture.Rows("SELECT Scia, PraticaInail, DestDuso, ApparecchioFgas + 0, rendimentominimo, Destinazione + 0 FROM t_rappcontr JOIN macchine ON idApparecchio = IdMacchine").Single().Values));
            // Exactly one signature row for report 1, holding both signatures.
            Assert.Single(ActivatedFixture.Rows("SELECT id FROM tb_firme WHERE IdRapporto = @idRapporto AND FirmaCliente IS NOT NULL AND FirmaTecnico IS NOT NULL", new { idRapporto = 1 }));

            // Synced again with nothing changed on the server: no question asked.
            Sync(device);
            Assert.Null(device.CurrentDialog);
            Assert.Equal(2, device.Snackbars.Count(s => s == "Sincronizzazione eseguita"));

            // The office changes the plant meanwhile: the sync asks first; cancelled, the server keeps its value.
            ActivatedFixture.Rows("UPDATE macchine SET Modello = @Modello WHERE IdMacchine = @MachineId", new { Modello = "LUNA 28", ActivatedFixture.MachineId });
            Sync(device);
            Assert.Contains("I parametri definitivi dell’impianto sono cambiati. Sincronizzare comunque?", device.Screen());
            // Button(2) declines the overwrite, so the server keeps the office's model.
            device.Button(2);
            Assert.Equal("LUNA 28", ActivatedFixture.Rows("SELECT Modello FROM macchine WHERE IdMacchine = @MachineId", new { ActivatedFixture.MachineId }).Single()["Modello"]);
            Sync(device);
            // Button(1) confirms, and the device's model overwrites the server's.
            device.Button(1);
            Assert.Equal("LUNA 24", ActivatedFixture.Rows("SELECT Modello FROM macchine WHERE IdMacchine = @MachineId", new { ActivatedFixture.MachineId }).Single()["Modello"]);
        }

        [Fact]
        public void A_server_plant_changed_only_in_an_accented_letter_is_seen_as_changed_at_sync()
        {
            // The accented model is set before boot, so the device downloads it with the agenda.
            ActivatedFixture.Rows("UPDATE macchine SET Modello = @Modello WHERE IdMacchine = @MachineId", new { Modello = "LUNA PIÙ", ActivatedFixture.MachineId });
            using var device = Device.Boot(fixture.Home);
            FillAndSignRct1(device);

            // The server value then differs only in the accented letter; the sync must still ask
            // before overwriting it.
            ActivatedFixture.Rows("UPDATE macchine SET Modello = @Modello WHERE IdMacchine = @MachineId", new { Modello = "LUNA PIÈ", ActivatedFixture.MachineId });
            Sync(device);
            Assert.Contains("I parametri definitivi dell’impianto sono cambiati. Sincronizzare comunque?", device.Screen());
        }

        [Fact]
        public void A_customer_plants_download_adds_the_new_plants_with_their_report_and_keeps_those_already_on_the_device()
        {
            // Both flags are set on the server report before the device downloads the agenda, so
            // the boiler arrives with them.
            ActivatedFixture.Rows("UPDATE t_rappcontr SET Int_FuoriGar = 1, TrattamentoDurezzaAcs = 1 WHERE idRapporto = 1");
            using var device = Device.Boot(fixture.Home);
            device.Nav("nav_appuntamenti1");
            // Machine 2 and its report are inserted only after the download, so only the customer
            // download can bring them.
            ActivatedFixture.Insert("macchine", new { IdMacchine = 2, IdCliente = ActivatedFixture.CustomerId, Modello = "M2", StatoImpianto = "VALIDO", tipo_B = true });
            ActivatedFixture.Insert("t_rappcontr", new
            {
                idRapporto = 2, idApparecchio = 2, Check1 = true, Int_FuoriGar = true, TrattamentoDurezzaAcs = 1,
                TrattamentoDurezzainRiscaldamentoFiltraz = 1, TrattamentodurezzaACSCondiz = 1,
            });
            // The boiler's local record is kept before the download, to compare its id afterwards.
            var boiler = Boiler();
            Assert.Equal(("True", "1"), (boiler.Int_FuoriGar, boiler.TrattamentodurezzaACS));

            // Downloads all plants of the customer into the local store.
            new LeggiImpianto().LeggiImpiantoCliente(ActivatedFixture.CustomerId);

            // The boiler keeps its local id and its model; the row already on the device is not
            // replaced.
            Assert.Equal((boiler.Id, "LUNA 24"), (Boiler().Id, Boiler().Modello));
            var m2 = new LeggiImpianto().GetByIdMacchina(2);
            // The new plant comes with its report, and its flags are stored as "True" or "1".
            Assert.Equal(("M2", "True", "True", "True", "1", "1", "1"), (m2.Modello, m2.tipo_B, m2.Check1, m2.Int_FuoriGar,
                m2.TrattamentodurezzaACS, m2.TrattamentoDurezzainRiscaldamentoFiltraz, m2.TrattamentodurezzaACSCondiz));
        }

        [Fact]
        public void The_gas_appliance_report_comes_with_the_type_1_print_models_of_the_plants_list()
        {
            using var device = OpenPlants();
            device.Tap("listView", 0, "ButtonPopupMenu");
            device.Menu("nav_create_rct_report_and_open");
            // Print model item 8 is offered in the plants list's report dialog together with the
            // type 1 models.
            device.Pick("modal_report_params_select_field_modello_stampa", 8); // RCM apparecchio gas
            device.Tap("modal_report_params_select_button_pdf");

            var text = string.Join(" ", PdfText(device.Intents.Last().Data.Path));
            Assert.Contains("Rapporto di controllo e manutenzione apparecchio a gas", text);
            // The gas-appliance print is filled from the same plant data, including the customer's
            // surname and name.
            Assert.Contains("CognomeBIANCHINomeLUCA", text);
        }
    }
}
