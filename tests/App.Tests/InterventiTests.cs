/*
 * Drives a booted device through the intervention screens, from today's appointment to the form,
 * the list, the PDF report, the sync and the receipt, and checks the local tables and the office
 * database. OpenIntervento boots and opens the appointment's intervention, OpenList backs out to
 * the main screen before opening the intervention list, and FillAndSign completes every tab of the
 * form. The constructor reseeds the shared fixture, so each test starts from the same customer,
 * appointment and technician. Expected totals are worked out by hand and also compared with
 * Interventi's static methods.
 */
using AndroidStandIn;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql;
using App.Garvedor.mysql.Activities.Forms;
using App.Garvedor.mysql.Resources.DataHelper;
using App.Tests.Fixtures;
using FormatHelper = AlveRen.GarveDor.Domain.Helpers.FormatHelper;

namespace App.Tests
{
    /// <summary>
    /// Interventions on the device: opened from today's appointment, listed, filled and signed, printed to PDF, synced
    /// to the company database and turned into a receipt.
    /// </summary>
    [Collection(ActivatedCollection.Name)]
    public class InterventiTests
    {
        /// <summary>
        /// Shared across the collection; the constructor's ResetAndSeed clears whatever an earlier
        /// test left.
        /// </summary>
        readonly ActivatedFixture fixture;

        public InterventiTests(ActivatedFixture fixture) => this.fixture = fixture.ResetAndSeed();

        /// <summary>Boots behind the licence check and opens the intervention of today's appointment.</summary>
        internal static Device OpenIntervento(ActivatedFixture fixture)
        {
            var device = Device.Boot(fixture.Home);
            device.Nav("nav_appuntamenti1");
            // The first appointment of today's list; button_intervento opens its intervention, or
            // creates one the first time.
            device.Pick("listView", 0);
            device.Tap("button_intervento");
            return device;
        }

        /// <summary>From the intervention form back to the start, then to the list of interventions.</summary>
        static void OpenList(Device device)
        {
            while (device.CurrentActivity is not MainActivity) device.Back();
            // Back is pressed until MainActivity is current, whatever depth the form reached, so
            // the drawer can be used.
            device.Nav("nav_giornateIntervento");
        }

        /// <summary>
        /// Times from the pickers, labour and call fee, a spare part picked from the van's stock (as the parts download
        /// leaves it), the technician's hours to 10:45 and both signatures.
        /// </summary>
        static void FillAndSign(Device device)
        {
            // The local stock row the part search lists; a price of 2,50 with VAT 22 makes 3,05 a
            // unit.
            new Database().InsertDeposito(new Deposito
            {
                IdDeposito = "1", IdArticolo = "2", IdMagazzino = "14", Articolo = "GU1", DescrizioneArticolo = "GUARNIZIONE",
                PrezzoVendita = "2,50", Iva = "22", IdIva = "1", UM = "NR",
            });
            // Start and end times come through the picker, and Button(1) accepts each.
            device.Tap("ImageViewOraInizio");
            device.Type("timePicker", "08:30");
            device.Button(1);
            device.Tap("ImageViewOraFine");
            device.Type("timePicker", "10:15");
            device.Button(1);
            device.Type("fieldIntervento_ImportoLavoro", "100");
            device.Type("fieldIntervento_ImportoDirittoDiChiamata", "30");
            // 20 paid on account, which the balance subtracts.
            device.Type("fieldIntervento_ImportoAcconto", "20");
            // Collection type 1, which the sync turns into a cash row.
            device.Pick("fieldIntervento_TipoIncasso", 1);
            device.Tap("fabSalva");

            device.Pick("tabLayout", 1);
            device.Tap("fabAddNewRicambio");
            device.Tap("buttonSearchArticolo");
            device.Pick("modal_entityselect_list", 0);
            // 4 units at 2,50 make 10,00, or 12,20 with VAT.
            device.Type("fieldQuantita", "4");
            device.Tap("buttonRight");

            device.Pick("tabLayout", 2);
            device.Tap("fabAddNewTecnico");
            // Only the end is set; the start comes out as 08:30, the intervention's start, as the
            // later check of 02:15 shows.
            device.Tap("fieldOraFine");
            device.Type("timePicker", "10:45");
            device.Button(1);
            device.Tap("buttonRight");

            device.Pick("tabLayout", 3);
            // Customer then technician, each confirmed with buttonCenter.
            device.Tap("buttonFirmaCliente");
            device.Sign("signaturePadView");
            device.Tap("buttonCenter");
            device.Tap("buttonFirmaTecnico");
            device.Sign("signaturePadView");
            device.Tap("buttonCenter");
            // Ends on tab 0, where callers read the header fields and totals.
            device.Pick("tabLayout", 0);
        }

        [Fact]
        public void An_appointment_opens_a_new_intervention_and_then_the_same_one_again()
        {
            using var device = OpenIntervento(fixture);

            // A new form opens with the appointment's customer name.
            Assert.IsType<InterventoFormActivity>(device.CurrentActivity);
            Assert.Equal("BIANCHI LUCA", device.View<TextView>("lblIntervento_Nominativo").Text);
            device.Back();
            // Tapping the same appointment a second time reopens the intervention instead of
            // adding one.
            device.Tap("button_intervento");

            // Single shows that no second local row was made; the row keeps the appointment and
            // customer ids as strings.
            var intervento = Assert.Single(fixture.Local<Interventi>());
            Assert.Equal((ActivatedFixture.AppointmentId.ToString(), ActivatedFixture.CustomerId.ToString()), (intervento.IDAGENDA, intervento.IDcliente));
            // The form was opened with the local row id in its "id" extra.
            Assert.Equal(intervento.Id.ToString(), device.CurrentActivity.Intent.GetStringExtra("id"));
        }

        [Fact]
        public void The_list_syncs_an_intervention_from_its_row_menu_and_asks_before_reopening_it()
        {
            using var device = OpenIntervento(fixture);
            // Saved locally only, so the list row starts unsynced.
            device.Tap("fabSalva");
            OpenList(device);

            Assert.Contains("BIANCHI LUCA", device.Screen());
            // The row's own menu button, not a tap on the row.
            device.Tap("xml_list_res", 0, "btnMenu");
            device.Menu("action_sincronizza");
            Assert.Contains("Record sincronizzato", device.Snackbars);
            // Exactly one codlav row exists for the appointment after the sync from the row menu.
            Assert.Single(ActivatedFixture.Rows("SELECT IDLAVORO FROM codlav WHERE IDAGENDA = @AppointmentId", new { ActivatedFixture.AppointmentId }));

            // Tapping a synced row first asks, with a message that says it is synced; Button(1)
            // goes on to the form.
            device.Pick("xml_list_res", 0);
            Assert.Contains("sincronizzato", device.View<TextView>("android:message").Text);
            device.Button(1);
            Assert.IsType<InterventoFormActivity>(device.CurrentActivity);
        }

        [Fact]
        public void Filled_and_signed_the_intervention_keeps_rows_hours_signatures_and_the_totals_Interventi_computes()
        {
            using var device = OpenIntervento(fixture);
            device.Tap("ImageViewData");
            // The picker takes ISO text; the intervention stores the date as dd/MM/yyyy.
            device.Type("datePicker", "2026-03-10");
            device.Button(1);
            FillAndSign(device);

            var intervento = Assert.Single(fixture.Local<Interventi>());
            var riga = Assert.Single(fixture.Local<InterventiDettagli>());
            var tecnico = Assert.Single(fixture.Local<InterventiDipendenti>());
            var firme = Assert.Single(fixture.Local<Firme>());
            Assert.Equal(("10/03/2026", "08:30", "10:15"), (intervento.data, intervento.oreI1, intervento.oreI2));
            Assert.Equal(("GU1", "4,00", "2,50", "22,00"), (riga.ricambio, riga.quantita, riga.Importo, riga.IVA));
            // 08:30 to 10:45 is 02:15.
            Assert.Equal(("ROSSI MARIO", "08:30", "10:45", "02:15"), (tecnico.Tecnico, tecnico.daOra, tecnico.aOra, tecnico.oreLavorative));
            Assert.True(firme.FirmaCliente.Length > 0 && firme.FirmaTecnico.Length > 0);
            // 122,00 labour + 36,60 call fee + 12,20 part; the balance is less the 20,00 paid on account
            var totale = Interventi.CalcolaTotaleIvaInclusa(intervento, new[] { riga }, 0);
            // The double total is compared to two decimals.
            Assert.Equal(170.80, totale, 2);
            Assert.Equal(FormatHelper.FormatMoneyAmount(totale), device.View<EditText>("fieldIntervento_ImportoRicevuta").Text);
            Assert.Equal(FormatHelper.FormatMoneyAmount(Interventi.CalcolaTotaleRighiIvaInclusa(new[] { riga })), device.View<TextView>("fieldIntervento_TotaleDettagli").Text);
            Assert.Equal(FormatHelper.FormatMoneyAmount(Interventi.CalcolaSaldo(intervento)), device.View<TextView>("fieldIntervento_Saldo").Text);
        }

        [Fact]
        public void The_report_is_saved_as_A4_and_80mm_PDFs_in_the_reports_folder_then_opened_shared_and_mailed()
        {
            using var device = OpenIntervento(fixture);
            // Protocol 15 appears in the report file names.
            device.Type("fieldIntervento_NumeroProtocollo", "15");
            device.Tap("fabSalva");
            device.Pick("tabLayout", 2);
            device.Tap("fabAddNewTecnico");
            // Both times are set for the new technician: 14:05 to 15:40, that is 01:35.
            foreach (var (field, time) in new[] { ("fieldOraInizio", "14:05"), ("fieldOraFine", "15:40") })
            {
                device.Tap(field);
                device.Type("timePicker", time);
                device.Button(1);
            }
            device.Tap("buttonRight");
            OpenList(device);

            device.Tap("xml_list_res", 0, "btnMenu");
            device.Menu("action_savereportandopen");
            device.Tap("modal_report_params_select_button_pdf");
            // The A4 file's path, taken from the VIEW intent.
            var a4 = Assert.Single(device.Intents, i => i.Action == "android.intent.action.VIEW").Data.Path;
            device.Tap("xml_list_res", 0, "btnMenu");
            device.Menu("action_savereportandshare");
            device.Tap("modal_report_params_select_button_pdf_a4");
            // The share record ends with the strip file's path.
            var strip = Assert.Single(device.Records, r => r.Kind == "share").Text.Split(": ").Last();

            // 595 points wide is A4, and 226 points is about 80 mm.
            foreach (var (path, width) in new[] { (a4, "595"), (strip, "226") })
            {
                // Reports are written under the device's home, in GarveDor/Reports/Interventi,
                // named from the protocol and the customer.
                Assert.StartsWith(Path.Combine(fixture.Home, "android"), path);
                Assert.Contains("/GarveDor/Reports/Interventi/INTERVENTO_15_BIANCHI_LUCA_", path);
                var pdf = File.ReadAllText(path);
                Assert.StartsWith("%PDF-", pdf);
                Assert.Contains("MediaBox[0 0 " + width, pdf);
            }
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(a4))
                Assert.Contains("ROSSI MARIO 14:05 15:40 01:35", string.Join(" ", pdf.GetPage(1).GetWords().Select(w => w.Text)));

            // The A4 file is removed so the mailed report, made in the same second, is written
            // without an overwrite question.
            File.Delete(a4);
            device.Tap("xml_list_res", 0, "btnMenu");
            device.Menu("action_savereportandsendbyemail");
            device.Tap("modal_report_params_select_button_pdf");
            var mail = Assert.IsType<EmailMessageFormActivity>(device.CurrentActivity).ViewModel.FormData;
            Assert.True(File.Exists(Assert.Single(mail.AttachmentPaths)));
            // The recipient comes from the customer's record.
            Assert.Equal(new[] { "l.bianchi@example.com" }, mail.Recipients);
        }

        [Fact]
        public void Sync_writes_the_intervention_with_its_parts_hours_signatures_and_cash_row_to_the_company_database()
        {
            using var device = OpenIntervento(fixture);
            FillAndSign(device);

            // One tap sends the header, the part, the hours, both signatures and the cash row.
            device.Tap("fabSincronizza");

            Assert.Contains("Sincronizzazione eseguita", device.Snackbars);
            var codlav = ActivatedFixture.Rows("SELECT * FROM codlav").Single();
            var id = codlav["IDLAVORO"];
            // VAT 22; labour of 100 and a call fee of 30 are stored net, the receipt gross at
            // 170.80, with 20 on account.
            Assert.Equal((22, 100.00m, 30.00m, 170.80m, 20.00m), (codlav["IVA"], codlav["ImportoLavoro"], codlav["Importochiamata"], codlav["ImportoRicevuta"], codlav["Acconto"]));
            var riga = ActivatedFixture.Rows("SELECT * FROM codlavdettaglio").Single();
            // Each child row points to the new IDLAVORO; the part keeps its net unit price of
            // 2.50.
            Assert.Equal((id, "GU1", 2.50m), (riga["IDlavoro"], riga["ricambio"], riga["Importo"]));
            var ore = ActivatedFixture.Rows("SELECT * FROM costidipendenti").Single();
            Assert.Equal((id, "ROSSI MARIO", "02:15"), (ore["IdLavoro"], ore["Tecnico"], ore["oreLavorative"]));
            var firme = ActivatedFixture.Rows("SELECT * FROM tb_firme").Single();
            Assert.Equal(id, firme["IdLavoro"]);
            Assert.True(((byte[])firme["FirmaCliente"]).Length > 0 && ((byte[])firme["FirmaTecnico"]).Length > 0);
            var cassa = ActivatedFixture.Rows("SELECT * FROM cassatecnico").Single();
            // Collection type 1 gives a cash entry for the whole 170.80.
            Assert.Equal((id, "INCASSO CONTANTI", 170.80m), (cassa["IdLavoro"], cassa["Tipo"], cassa["Entrate"]));
            var locale = Assert.Single(fixture.Local<Interventi>());
            // The local row takes the server id and is flagged "1" as synced.
            Assert.Equal((id.ToString(), "1"), (locale.IdLavoro, locale.Sincronizzato));

            device.Tap("fabSincronizza"); // synced again: the cash row is updated, not added
            Assert.Single(ActivatedFixture.Rows("SELECT * FROM cassatecnico"));
        }

        [Fact]
        public void An_intervention_hours_update_reports_whether_the_office_database_took_it()
        {
            // Only the keys and the technician are seeded.
            ActivatedFixture.Insert("costidipendenti", new { IDCostiDipendenti = 50, IdLavoro = 9, Tecnico = ActivatedFixture.Technician });
            var ore = new CodLAVDipendentiDAL { IDCostiDipendenti = 50, IdLavoro = 9, Tecnico = ActivatedFixture.Technician, oreLavorative = "02:15" };

            // The same contract as the workday DAL: true once the office row holds the new hours.
            Assert.True(ore.UpdCODLAVDipendenti(ref ore));
            Assert.Equal("02:15", ActivatedFixture.Rows("SELECT oreLavorative FROM costidipendenti").Single()["oreLavorative"]);
            // With the office database out of reach the update is not saved, and says so.
            fixture.ExecuteLocal("UPDATE Utente SET Connessione = ''");
            Assert.False(ore.UpdCODLAVDipendenti(ref ore));
        }

        /// <summary>
        /// Each case maps the collection type picked on the form to the receipt's payment type and
        /// label: 2 to 3, 3 to 2 and 1 to 1.
        /// </summary>
        [Theory]
        [InlineData(2, 3, "Pagamento elettronico")]
        [InlineData(3, 2, "Assegni")]
        [InlineData(1, 1, "Contanti")]
        public void The_intervention_becomes_a_receipt_for_its_customer_paid_as_collected(int tipoIncasso, int tipoPagamento, string metodo)
        {
            using var device = OpenIntervento(fixture);
            device.Pick("fieldIntervento_TipoIncasso", tipoIncasso);
            device.Tap("fabSalva");

            // Menu action on the form itself, used after saving.
            device.Menu("action_generate_receipt");

            Assert.IsType<ScontrinoFormActivity>(device.CurrentActivity);
            Assert.StartsWith("BIANCHI LUCA", device.View<TextView>("scontrino_cliente_input").Text);
            Assert.Contains($"scontrino_tipopagamento_input Spinner \"{metodo}\"", device.Screen());
            var scontrino = Assert.Single(fixture.Local<Scontrini>());
            // One local receipt, with the customer id and the mapped payment type.
            Assert.Equal((ActivatedFixture.CustomerId, tipoPagamento), (scontrino.IdCliente, scontrino.TipoPagamento));
        }
    }
}
