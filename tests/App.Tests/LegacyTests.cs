/*
 * Opens older screens by name on a booted device, without the launch flow, and checks the
 * spare-parts download and search, the catalogue web view, camera photos and combustion reports
 * sent to xmlrapporti. Each test reseeds the shared fixture, and the constructor writes the portal
 * user to a fresh loopback site that Dispose releases. Appliance builds the local appliance card
 * that the report screens start from. Reports are filled on the card's report screen, saved, and
 * read back from the office database.
 */
using AndroidStandIn;
using App.Garvedor.Domain;
using App.Garvedor.mysql.Resources.DataHelper;
using App.Tests.Fixtures;

namespace App.Tests
{
    /// <summary>Spare parts, the parts catalogue, photos and the legacy combustion reports (screens started by name).</summary>
    [Collection(ActivatedCollection.Name)]
    public class LegacyTests : IDisposable
    {
        readonly ActivatedFixture fixture;
        readonly LoopbackSite site = new();

        public LegacyTests(ActivatedFixture fixture)
        {
            this.fixture = fixture.ResetAndSeed();
            site.WritePortalUser(fixture);
        }

        public void Dispose() => site.Dispose();

        [Fact]
        public void Spare_parts_download_the_van_stock_or_the_price_list_and_are_searched()
        {
            // A van deposit for the technician with one movement: a carico of 10 less a Quantita
            // of 4 leaves the Qt. 6 shown.
            ActivatedFixture.Insert("deposito", new { IDDEPOSITO = 3, Tecnico = ActivatedFixture.TechnicianId });
            ActivatedFixture.Insert("dettaglimovimenti", new { IDDEPOSITO = 3, IDArticolo = 2, carico = 10.0, Quantita = 4.0 });
            // Booted with launch: false; each screen is then opened by name with Start.
            using var device = Device.Boot(fixture.Home, launch: false);

            device.Start("PagRicambi");
            // The menu asks which list to download: Button(1) gives the van stock with quantities,
            // Button(2) the price list.
            device.Menu("nav_listino");
            device.Button(1);
            // 2,5 plus 22% VAT is 3,05.
            Assert.Contains("0: GU1 | GUARNIZIONE | Qt. 6 Pr.: 2,5 (22) Pr.Iva Comp: 3,05", device.Screen());
            device.Type("edtCercaRicambio", "VALVOLA");
            // A search with no match empties the list.
            Assert.Equal(0, device.View<Android.Widget.ListView>("lstDataRicambi").Adapter.Count);
            device.Menu("nav_listino");
            device.Button(2);

            Assert.Contains("0: GU1 | GUARNIZIONE |  Prezzo: 2,5 (22) Pr.Iva Comp: 3,05", device.Screen());
        }

        [Fact]
        public void The_exploded_view_catalogue_opens_in_the_web_view()
        {
            using var device = Device.Boot(fixture.Home, launch: false);

            device.Start("PagEsplosi");

            // Opening the screen records one web load of the catalogue page.
            Assert.Contains(device.Records, r => r.Kind == "web" && r.Text == "https://www.parts-catalog.example/esplosimobile.aspx");
        }

        [Fact]
        public void A_photo_from_the_camera_is_saved_in_the_pictures_folder_and_shown()
        {
            using var device = Device.Boot(fixture.Home, launch: false);

            device.Start("PagFoto");
            device.Tap("fab");

            // Exactly one file in Pictures/GarveDor under the device's home.
            var photo = Assert.Single(Directory.GetFiles(Path.Combine(fixture.Home, "android", "sdcard", "Pictures", "GarveDor")));
            // Named with a 36-character GUID.
            Assert.Matches(@"myPhoto_[0-9a-f-]{36}\.jpg$", photo);
            // The camera gets the file through the app's provider: a file: uri leaving the app throws on Android 7 and later.
            Assert.Contains(device.Records, r => r.Kind == "intent" && r.Text.Contains("output=content://app.garvedor.mysql.provider/"));
            // A broadcast names the new file.
            Assert.Contains(device.Records, r => r.Kind == "broadcast" && r.Text.EndsWith(Path.GetFileName(photo)));
            Assert.Contains("imageView1 ImageView [image 640x480]", device.Screen());
        }

        [Fact]
        public void A_combustion_report_made_from_the_appliance_card_is_sent_to_the_company_database()
        {
            // The appliance card exists only locally; id 1 is the row opened below through the id
            // extra.
            new Database().InsertApparecchio(Appliance(ActivatedFixture.MachineId, "TERMICO"));
            using var device = Device.Boot(fixture.Home, launch: false);
            device.Gps(45.4642, 9.19);

            device.Start("Apparecchio", "id=1");
            // The card's map marks the current fix, printed with decimal commas.
            Assert.Contains("-- map: marker 45,4642 9,19", device.Screen());
            device.Tap("btntrc");
            // Values typed with decimal commas reach the office as 120.5 and 9.1.
            device.Type("etTempFumi", "120,5");
            device.Type("etCO2", "9,1");
            device.Check("toggleChiuso");
            device.Tap("btnSalvaRtc1");

            var row = Assert.Single(ActivatedFixture.Rows("SELECT * FROM xmlrapporti WHERE IdMacchine = @MachineId", new { ActivatedFixture.MachineId }));
            Assert.Equal((120.5, 9.1, DateTime.Today.ToString("dd/MM/yyyy"), ActivatedFixture.Technician),
                (row["temp_fumi"], row["Co2"], row["DataInterv"], row["Tecnico"]));
            // After the send, the local RTC1 table holds no report.
            Assert.Empty(new Database().SelectTableRTC1());
        }

        [Fact]
        public void A_combustion_report_stored_closed_and_saved_again_untouched_is_sent_with_its_CO()
        {
            new Database().InsertApparecchio(Appliance(ActivatedFixture.MachineId, "TERMICO"));
            using var device = Device.Boot(fixture.Home, launch: false);
            device.Start("Apparecchio", "id=1");
            device.Tap("btntrc");
            // Writes CO 1,5 and the closed flag SI straight into the local report row, so the next
            // save, with nothing touched, has to send them.
            fixture.ExecuteLocal("UPDATE RapportoRTC1 SET Co = ?, Chiuso = ?", "1,5", "SI");

            device.Start("Apparecchio", "id=1");
            device.Tap("btntrc");
            device.Tap("btnSalvaRtc1");

            var row = Assert.Single(ActivatedFixture.Rows("SELECT Co FROM xmlrapporti WHERE IdMacchine = @MachineId", new { ActivatedFixture.MachineId }));
            // The 1,5 arrives as 1.5.
            Assert.Equal(1.5, row["Co"]);
        }

        /// <summary>
        /// Each case builds a climate report, saves it twice and syncs from the reports list; the
        /// last value is how many xmlrapporti rows should arrive.
        /// </summary>
        [Theory]
        [InlineData(true, "Sincronizzazione avvenuta con successo", 1)]
        [InlineData(false, "Attenzione Applicazione non Attiva", 0)]
        public void The_reports_list_syncs_the_closed_reports_only_while_todays_activation_holds(bool activeToday, string toast, int sent)
        {
            new Database().InsertApparecchio(Appliance(2, "CLIMA"));
            // Changes user 1's Riattiva so the activation check fails and the list sends nothing.
            if (!activeToday)
                fixture.ExecuteLocal("UPDATE Utente SET Riattiva = ? WHERE Id = ?", 1012000, 1);
            using var device = Device.Boot(fixture.Home, launch: false);

            device.Start("Apparecchio", "id=2");
            device.Tap("btntrc");
            device.Type("eTCondensa", "45,5");
            device.Check("id_toggleButton");
            device.Tap("btnsalvartc");
            device.Start("Apparecchio", "id=2"); // reopened and saved again, the toggle untouched
            device.Tap("btntrc");
            device.Tap("btnsalvartc");
            device.Start("PagListaRTC");
            device.Menu("m_aggiorna");

            Assert.Contains(toast, device.Toasts);
            // 45,5 as typed arrives as 45.5, once or not at all.
            Assert.Equal(Enumerable.Repeat(45.5, sent), ActivatedFixture.Rows("SELECT ClimaTCondensa FROM xmlrapporti WHERE IdMacchine = @id", new { id = 2 }).Select(r => (double)r["ClimaTCondensa"]));
        }

        /// <summary>
        /// The address fields that are not used hold empty strings rather than null.
        /// </summary>
        static Apparecchi Appliance(int id, string tipo) => new()
        {
            Id = id, IdCliente = ActivatedFixture.CustomerId, Tipo = tipo, apparecchio = "BAXI LUNA 24 BX2400123", comune = "MILANO",
            prov = "MI", cap = "20121", IndUbicazione = "VIA VERDI 5", scala = "", Piano = "", INTERNO = "", LocaleInstallazione = "CUCINA",
            Responsabile = "BIANCHI LUCA", Cliente = "BIANCHI LUCA", ResponsabileTelefono = "02 7654321",
            scadenzamanutenzione = "", scadenzaanalisi = "", scadenzaBollino = "",
        };
    }
}
