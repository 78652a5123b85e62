/*
 * Drives a booted device through the building-site workday screens and checks the local store and
 * the office database after each step. The constructor reseeds the shared fixture and gives every
 * workday and checklist row the same server day id, so each test starts with its day in the list.
 * OpenList boots and answers the online check through the loopback site. Arrive records the
 * arrival with a GPS fix, and FillTaskAndHours completes the form's task, technician and hours
 * tabs. Tests then compare what the screens show with rows read back through ActivatedFixture.Rows
 * and fixture.Local.
 */
using System.Globalization;
using AndroidStandIn;
using App.Garvedor.Domain;
using App.Garvedor.mysql;
using App.Garvedor.mysql.Resources.DataHelper;
using App.Tests.Fixtures;

namespace App.Tests
{
    /// <summary>Building-site workdays: today's download and the arrival, the day's form, its goods and its report.</summary>
    [Collection(ActivatedCollection.Name)]
    public class CantiereGiornataTests : IDisposable
    {
        // The day's server id (IdGiornata) differs from its local row id, as it does on a phone.
        const int Giornata = 7;

        /// <summary>
        /// Shared by the classes of the collection; ResetAndSeed in the constructor keeps one
        /// test's rows from reaching the next.
        /// </summary>
        readonly ActivatedFixture fixture;
        /// <summary>
        /// A fresh loopback site for each test, released by Dispose after it.
        /// </summary>
        readonly LoopbackSite site = new();

        public CantiereGiornataTests(ActivatedFixture fixture)
        {
            this.fixture = fixture.ResetAndSeed();
            // Both tables take the same IdGiornata, so the day and its checklist rows stay linked
            // to one server day.
            ActivatedFixture.Rows("UPDATE cantierigiornate SET IdGiornata = @Giornata; UPDATE cantierigiornatechecklist SET IdGiornata = @Giornata", new { Giornata });
        }

        public void Dispose() => site.Dispose();

        /// <summary>Boots, with the app's online check answered here, and opens the drawer's workday list.</summary>
        Device OpenList()
        {
            var device = Device.Boot(fixture.Home);
            // Answered after boot and before the drawer opens the list that downloads today's
            // days.
            site.ServeInternetCheck();
            device.Nav("nav_giornateCantiere");
            return device;
        }

        static Device Arrive(Device device)
        {
            // The fix is set before the tap because the arrival stores the position current at
            // that moment; latStartDate and lonStartDate later read back 45.4642 and 9.19.
            device.Gps(45.4642, 9.19);
            device.Tap("list", 0, "item_ButtonArrivo");
            // Returning the device lets tests chain the calls as Arrive(OpenList()).
            return device;
        }

        /// <summary>In the open day: the first task done in full, a technician added, the day's hours set.</summary>
        static void FillTaskAndHours(Device device, string start, string end)
        {
            // Tab 1 holds the tasks; the full-completion radio of the first task is what the
            // office later holds as CheckLavorazione 2.
            device.Pick("tablayout_cantiere_giornata", 1);
            device.Tap("listview_cantiere_giornata_lavorazioni", 0, "fieldLavorazioneRadioTotali");
            device.Pick("tablayout_cantiere_giornata", 2);
            // Tab 2 holds the technicians; buttonRight confirms the one added.
            device.Tap("fab_cantiere_giornata_add_new_tecnico");
            device.Tap("buttonRight");
            // The hours come from the menu's time range dialog, and buttonCenter confirms it; an
            // end before the start is refused, as the second test shows.
            device.Menu("menu_item_cantiere_giornata_imposta_ore_lavorate");
            device.Type("modal_time_range_select_field_start_time", start);
            device.Type("modal_time_range_select_field_end_time", end);
            device.Tap("buttonCenter");
        }

        /// <summary>
        /// Before the arrival the list only warns. After it, the arrival time and position reach
        /// cantierigiornate, a reload shows that time, the form opens, and a local-only change and
        /// the goods note survive another download.
        /// </summary>
        [Fact]
        public void Todays_workday_opens_only_after_the_arrival_which_the_office_gets_with_its_position()
        {
            // The day's goods note, still without lines.
            ActivatedFixture.Insert("note", new { IDnota = 5, IdGiornata = Giornata });
            using var device = OpenList();
            device.Pick("list", 0);
            // Picking the day before any arrival shows this message instead of the form, and
            // Button(1) closes it.
            Assert.Contains("Ora di arrivo non registrata.", device.Screen());
            device.Button(1);

            Arrive(device);

            var day = ActivatedFixture.Rows("SELECT OraArrivo, latStartDate, lonStartDate FROM cantierigiornate").Single();
            var arrival = (DateTime)day["OraArrivo"];
            // OraArrivo is the device clock at the tap, so it is checked to within two minutes of
            // now rather than exactly.
            Assert.Equal(DateTime.Now, arrival, TimeSpan.FromMinutes(2));
            Assert.Equal((45.4642m, 9.19m), ((decimal)day["latStartDate"], (decimal)day["lonStartDate"]));
            // The next download keeps the arrival time the office now holds.
            device.Back();
            device.Nav("nav_giornateCantiere");
            // The row text ends with the arrival formatted HH:mm, the same value read from the
            // office row above.
            Assert.Contains("CENTRALE TERMICA | MILANO (MI) VIA VERDI 5 | 0 | " + arrival.ToString("HH:mm"), device.Screen());
            device.Pick("list", 0);
            Assert.IsType<CantiereGiornataFormActivity>(device.CurrentActivity);
            // A change saved on the phone only, not yet synced, outlives the next download.
            device.Type("input_cantiere_giornata_lavorazioni_extra", "Caldaia montata");
            // Saved locally only; the sync button is not tapped.
            device.Tap("fab_cantiere_giornata_salva");
            device.Back();
            device.Back();
            device.Nav("nav_giornateCantiere");
            device.Pick("list", 0);
            Assert.Equal("Caldaia montata", device.View<Android.Widget.EditText>("input_cantiere_giornata_lavorazioni_extra").Text);
            // The seeded note with IDnota 5 came down with the day and is held locally as the
            // string "5".
            Assert.Equal("5", Assert.Single(fixture.Local<GiornateCantiereMateriali>()).IDnota);
        }

        [Fact]
        public void A_workday_filled_signed_and_closed_reaches_the_office_once()
        {
            // A second technician with an hourly rate of 25.5, added on the office side for this
            // day.
            ActivatedFixture.Insert("costidipendenti", new { IDCostiDipendenti = 50, IdGiornata = Giornata, DescrizioneCosto = "VERDI PAOLO", Tecnico = "VERDI PAOLO", ImportoCostoOra = 25.5 });
            using var device = Arrive(OpenList());
            device.Pick("list", 0);

            FillTaskAndHours(device, "12:30", "08:00");
            // 12:30 to 08:00 runs backwards, so the dialog refuses it; Button(1) closes the error
            // and the range is entered again the right way round.
            Assert.Contains("Intervallo orario non valido", device.Screen());
            device.Button(1);
            device.Menu("menu_item_cantiere_giornata_imposta_ore_lavorate");
            device.Type("modal_time_range_select_field_start_time", "08:00");
            device.Type("modal_time_range_select_field_end_time", "12:30");
            device.Tap("buttonCenter");
            // Customer signature first, then the technician's; each pass syncs right after
            // signing, so the first sync sends a day that holds only the customer's signature.
            foreach (var button in new[] { "btnFirmaClientecantierigiornateform", "btnFirmacantierigiornateform" })
            {
                device.Pick("tablayout_cantiere_giornata", 3);
                device.Tap(button);
                device.Sign("signaturePadView");
                device.Tap("buttonCenter");
                // A sync with the customer's signature only keeps it too.
                device.Pick("tablayout_cantiere_giornata", 0);
                device.Tap("fab_cantiere_giornata_sincronizza");
                // Single also shows that the second sync updates the same tb_firme row rather than
                // adding one.
                Assert.NotEmpty((byte[])ActivatedFixture.Rows("SELECT FirmaCliente FROM tb_firme").Single()["FirmaCliente"]);
            }
            // Cancel on the delete prompt keeps the signature.
            device.Pick("tablayout_cantiere_giornata", 3);
            // The technician's signature delete button; Button(2) is the Annulla the prompt shows.
            device.Tap("btnEliminaFirmaTecniccantierigiornateform");
            Assert.Contains("android:button2 Button \"Annulla\"", device.Screen());
            device.Button(2);
            device.Pick("tablayout_cantiere_giornata", 0);
            device.Type("input_cantiere_giornata_lavorazioni_extra", "Caldaia montata");
            // State choice 1, which the office later holds as StatoMobile 1.
            device.Pick("input_cantiere_giornata_stato", 1);
            // A new fix before saving: closing stores it as the end position, 45.47 and 9.2.
            device.Gps(45.47, 9.2);
            device.Tap("fab_cantiere_giornata_salva");
            // Button(1) answers the prompt the save raises before the sync.
            device.Button(1);
            device.Tap("fab_cantiere_giornata_sincronizza");

            var day = ActivatedFixture.Rows("SELECT * FROM cantierigiornate").Single();
            Assert.Equal((1, "Caldaia montata", 45.47m, 9.2m), ((int)day["StatoMobile"], (string)day["AnnotazioneRientro"], (decimal)day["latEndDate"], (decimal)day["lonEndDate"]));
            // OraFine, like the arrival, is the clock at closing, checked to within two minutes.
            Assert.Equal(DateTime.Now, (DateTime)day["OraFine"], TimeSpan.FromMinutes(2));
            Assert.Equal(2, ActivatedFixture.Rows("SELECT CheckLavorazione FROM cantierigiornatechecklist").Single()["CheckLavorazione"]);
            // Rows are ordered by technician and every value is turned to text with the invariant
            // culture, so decimals print with a point.
            var costs = ActivatedFixture.Rows("SELECT Tecnico, daOra, aOra, oreLavorative, ImportoCostoOra, ImportoCostoGiorno FROM costidipendenti ORDER BY Tecnico")
                .Select(r => string.Join(" ", r.Values.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture))));
            // 08:00 to 12:30 gives 04:30, that is 4.5 hours: 4.5 × 25.00 = 112.50 and 4.5 × 25.50
            // = 114.75 for the day.
            Assert.Equal(new[] { "ROSSI MARIO 08:00 12:30 04:30 25.00 112.50", "VERDI PAOLO 08:00 12:30 04:30 25.50 114.75" }, costs);
            var signatures = ActivatedFixture.Rows("SELECT FirmaCliente, FirmaTecnico FROM tb_firme").Single();
            // Both columns of the single row hold signature bytes.
            Assert.All(signatures.Values, s => Assert.NotEmpty((byte[])s));
        }

        [Fact]
        public void A_workday_hours_update_reports_whether_the_office_database_took_it()
        {
            // Only the key fields and the technician are seeded; the update fills oreLavorative.
            ActivatedFixture.Insert("costidipendenti", new { IDCostiDipendenti = 50, IdGiornata = Giornata, Tecnico = "VERDI PAOLO" });
            var ore = new GiornataCostiDipendentiDAL { IDCostiDipendenti = 50, IdGiornata = Giornata, Tecnico = "VERDI PAOLO", oreLavorative = "04:30" };

            // The DAL passes itself by ref and returns true once the office row is written.
            Assert.True(ore.UpdGiornataDipendenti(ref ore));
            Assert.Equal("04:30", ActivatedFixture.Rows("SELECT oreLavorative FROM costidipendenti").Single()["oreLavorative"]);
            // With the office database out of reach the update is not saved, and says so.
            fixture.ExecuteLocal("UPDATE Utente SET Connessione = ''");
            Assert.False(ore.UpdGiornataDipendenti(ref ore));
        }

        [Fact]
        public void Goods_used_on_the_day_are_kept_with_it_from_the_list_and_from_its_form()
        {
            // Goods are added from the row menu through an article search, then seen again in the
            // day form's manual goods order.
            using var device = Arrive(OpenList());
            // Articles as the sync of the spare parts leaves them.
            var db = new Database();
            // Local article rows; only the second matches the lower-case search below.
            db.InsertDeposito(new Deposito { IdArticolo = "2", Articolo = "GU1", DescrizioneArticolo = "GUARNIZIONE", UM = "NR" });
            db.InsertDeposito(new Deposito { IdArticolo = "3", Articolo = "TB22", DescrizioneArticolo = "TUBO RAME 22" });

            device.Tap("list", 0, "item_ButtonMenu");
            device.Menu("menuItem_Materiali");
            // The goods screen is headed with the site name of the chosen day.
            Assert.Equal("CENTRALE TERMICA", device.View<Android.Widget.TextView>("gg_cantiere_nota_cantiere").Text);
            device.Tap("addNewFab");
            device.Tap("CantiereNotaDettaglio_ButtonSearchArticolo");
            device.Type("modal_entityselect_list_field_search", "tubo");
            device.Tap("modal_entityselect_list_button_search");
            device.Pick("modal_entityselect_list", 0);
            // Typed with a decimal comma and stored as "3,50", with two decimals.
            device.Type("CantiereNotaDettaglio_Quantita_Field", "3,5");
            device.Tap("buttonRight");

            var goods = Assert.Single(fixture.Local<GiornateCantiereMateriali>());
            // The line carries the day's server id 7, not its local row id, as a string.
            Assert.Equal((Giornata.ToString(), "3", "TB22", "NR", "3,50"), (goods.IdGiornata, goods.IDArticolo, goods.Articolo, goods.UnitaDiMisura, goods.Quantita));
            device.Back();
            device.Pick("list", 0);
            device.Menu("menu_item_cantiere_giornata_merce_ordine_manuale");
            // The same line, at index 0, in the manual goods order of the day form.
            Assert.Contains("0: TB22 | TUBO RAME 22 | NR | 3,50", device.Screen());
        }

        [Fact]
        public void The_workday_report_prints_the_day_its_tasks_hours_goods_and_signature_to_open_share_and_mail()
        {
            // Builds a day with a goods line, a task, hours from 14:05 to 15:40, the customer
            // signature and a note, then prints the report three ways from the row menu.
            using var device = Arrive(OpenList());
            new Database().InsertDeposito(new Deposito { IdArticolo = "3", Articolo = "TB22", DescrizioneArticolo = "TUBO RAME 22", UM = "NR" });
            // Read from the office row so the printed arrival can be matched in HH:mm.
            var arrival = ((DateTime)ActivatedFixture.Rows("SELECT OraArrivo FROM cantierigiornate").Single()["OraArrivo"]).ToString("HH:mm");
            device.Tap("list", 0, "item_ButtonMenu");
            device.Menu("menuItem_Materiali");
            device.Tap("addNewFab");
            device.Tap("CantiereNotaDettaglio_ButtonSearchArticolo");
            // No search is typed, so the single local article is the first entry.
            device.Pick("modal_entityselect_list", 0);
            device.Type("CantiereNotaDettaglio_Quantita_Field", "3,5");
            device.Tap("buttonRight");
            device.Back();
            device.Pick("list", 0);
            FillTaskAndHours(device, "14:05", "15:40");
            device.Pick("tablayout_cantiere_giornata", 3);
            device.Tap("btnFirmaClientecantierigiornateform");
            device.Sign("signaturePadView");
            device.Tap("buttonCenter");
            device.Pick("tablayout_cantiere_giornata", 0);
            device.Type("input_cantiere_giornata_lavorazioni_extra", "Caldaia montata");
            device.Tap("fab_cantiere_giornata_salva");
            device.Back();

            device.Tap("list", 0, "item_ButtonMenu");
            device.Menu("menuItem_SaveAndOpen");
            device.Tap("modal_report_params_select_button_pdf");
            // Opening sends one VIEW intent, whose data path is the saved PDF.
            var path = Assert.Single(device.Intents, i => i.Action == "android.intent.action.VIEW").Data.Path;
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(path))
            {
                // The words of all pages are joined by spaces, so a value of several words is
                // found as one phrase.
                var text = string.Join(" ", pdf.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
                // 14:05 to 15:40 prints as 01:35 worked.
                foreach (var printed in new[] { "BIANCHI LUCA", "CENTRALE TERMICA", "MILANO (MI) VIA VERDI 5", DateTime.Today.ToString("dd/MM/yyyy"), arrival,
                    "SMONTAGGIO", "Caldaia montata", "ROSSI MARIO 14:05 15:40 01:35", "TB22 TUBO RAME 22 NR 3,50", "TERMOSERVICE SRL" })
                    Assert.Contains(printed, text);
                // The customer's signature, besides the check boxes.
                Assert.Contains(pdf.GetPages().SelectMany(p => p.GetImages()), i => i.WidthInSamples > 100);
            }
            device.Tap("list", 0, "item_ButtonMenu");
            device.Menu("menuItem_SaveAndShare");
            device.Tap("modal_report_params_select_button_pdf_a4");
            // The share record ends with the file path after its last ": "; a page 226 points wide
            // is about 80 mm, where A4 is 595.
            Assert.Contains("MediaBox[0 0 226", File.ReadAllText(Assert.Single(device.Records, r => r.Kind == "share").Text.Split(": ").Last()));
            File.Delete(path); // a file of the same second would ask before overwriting
            device.Tap("list", 0, "item_ButtonMenu");
            device.Menu("menuItem_SaveAndSendByEmail");
            device.Tap("modal_report_params_select_button_pdf");
            // Mailing opens the email form with the saved report as its only attachment.
            var attached = Assert.Single(Assert.IsType<App.Garvedor.mysql.Activities.Forms.EmailMessageFormActivity>(device.CurrentActivity).ViewModel.FormData.AttachmentPaths);
            Assert.True(File.Exists(attached));
            // The opened and the mailed report are saved in the same folder.
            Assert.Equal(Path.GetDirectoryName(path), Path.GetDirectoryName(attached));
        }
    }
}
