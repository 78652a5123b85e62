/*
 * Drives the app end to end on a simulated device booted from a home directory: tests type into
 * views, tap buttons, open drawer and menu items, then check the current activity, the snackbars
 * and toasts, and the rows in the local and company databases. The constructor resets and reseeds
 * the shared activated fixture before each test, so local rows one test changes never reach the
 * next. Several tests alter the stored state before booting, because the start reads it: they
 * renumber the user, backdate the activation stamp or empty the connection. Sync tests use a
 * loopback site and call ServeInternetCheck once the online check should pass, or point the check
 * at an unused port to stay offline.
 */
using AndroidStandIn;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql;
using App.Garvedor.mysql.AppSettings;
using App.Garvedor.mysql.Resources.DataHelper;
using App.Tests.Fixtures;

namespace App.Tests
{
    /// <summary>Setup, sync and moving around: the connection, the daily activation, the start's download, the drawer.</summary>
    [Collection(ActivatedCollection.Name)]
    public class SetupTests
    {
        /// <summary>
        /// The fixture shared by the whole collection, already reset and reseeded for this test.
        /// </summary>
        readonly ActivatedFixture fixture;

        /// <summary>
        /// xUnit builds a new class instance for every test, while the collection shares one
        /// fixture instance, so resetting here makes each test independent of the order tests run
        /// in.
        /// </summary>
        public SetupTests(ActivatedFixture fixture) => this.fixture = fixture.ResetAndSeed();

        [Fact]
        public void an_empty_company_number_is_saved_as_0_and_shown_again_as_1()
        {
            // Uses a fresh temporary home instead of fixture.Home, so the device has no stored
            // user or activation; the finally block removes it.
            var home = Directory.CreateTempSubdirectory("garvedor-fresh-").FullName;
            try
            {
                // Never activated: the start opens the connection screen in its place; the licence server refuses.
                using (var device = Device.Boot(home))
                {
                    Assert.IsType<ConfigurazioniFormActivity>(device.CurrentActivity);
                    device.Type("edtUtenteMysql", "tecnico");
                    // The company number is left empty on purpose, to show how an empty field is
                    // stored and shown.
                    device.Type("edtIdDitta", "");
                    device.Tap("saveFab");

                    Assert.Contains("Errore connessione!", device.Snackbars);
                    var utente = new Database().GetUtenteById(1);
                    // The user row is saved even though the connection failed, and the empty
                    // company number is stored as 0.
                    Assert.Equal(("tecnico", 0), (utente.User, utente.IdDitta));
                }
                // A second boot from the same home reads the row saved above, and the field then
                // shows "1" where 0 was stored.
                using var again = Device.Boot(home);
                Assert.Equal("1", again.View<EditText>("edtIdDitta").Text);
            }
            finally
            {
                // Recursive delete, so the files both boots left in the home are removed too.
                Directory.Delete(home, true);
            }
        }

        [Fact]
        public void saved_on_an_activated_device_the_stored_activation_stays_and_the_technician_is_read_from_collabor()
        {
            // The fixture's home is already activated, so the start passes the connection screen,
            // and the settings are opened from the drawer.
            using var device = Device.Boot(fixture.Home);
            device.Nav("nav_impostazioni");

            // Saves the settings as loaded, without editing any field.
            device.Tap("saveFab");

            Assert.Contains("Test connessione OK!", device.Snackbars);
            var utente = new Database().GetUtenteById(1);
            Assert.Equal(ActivatedFixture.ConnectionString, utente.Connessione);
            // The flags are compared as the strings "False" and "True", and the colour as "2",
            // because that is how the user row holds them after the technician is read.
            Assert.Equal((ActivatedFixture.Technician, "False", "False", "True", "2"),
                (utente.Tecnico, utente.Agenda, utente.Blocca, utente.Abilitato, utente.Colore));
        }

        [Fact]
        public void saved_when_no_user_has_id_1_the_connection_screen_reports_the_failed_connection()
        {
            // Moves the only user from id 1 to id 2, so every lookup of user 1 finds nothing.
            fixture.ExecuteLocal("UPDATE Utente SET Id = ? WHERE Id = ?", 2, 1);
            using var device = Device.Boot(fixture.Home);

            device.Tap("saveFab");

            Assert.Contains("Errore connessione!", device.Snackbars);
            // Saving does not create a user 1 when none exists.
            Assert.Null(new Database().GetUtenteById(1));
        }

        [Fact]
        public void todays_activation_needs_no_server_and_another_days_is_refused_and_leaves_only_the_connection_screen()
        {
            // The licence server refuses everything: true can only come from today's stamp, a forced activation fails.
            Assert.True(new ConfiguraMobile().Riattiva());
            // Passing true forces the server call even when today's stamp is present, and the
            // refusing server makes it return false.
            Assert.False(new ConfiguraMobile().Riattiva(true));

            // The stamp is the date as ddMMyyyy read as an int: 5 March 2024 gives "05032024" and
            // then 5032024, so the leading zero is lost.
            var yesterday = int.Parse(DateTime.Today.AddDays(-1).ToString("ddMMyyyy"));
            fixture.ExecuteLocal("UPDATE Utente SET Riattiva = ? WHERE Id = ?", yesterday, 1);

            using var device = Device.Boot(fixture.Home);

            Assert.IsType<ConfigurazioniFormActivity>(device.CurrentActivity);
            // No VAT rows: the start stopped at the connection screen before any reference table
            // was downloaded.
            Assert.Empty(new Database().Selecttbiva());
            // The refused reactivation leaves yesterday's stamp as it was.
            Assert.Equal(yesterday, new Database().GetUtenteById(1).Riattiva);
            // Nothing of the app behind it: back leaves the app.
            device.Back();
            // The connection screen is the only activity, so back closes the device.
            Assert.True(device.Closed);
        }

        [Fact]
        public void the_first_start_downloads_the_reference_tables_and_a_new_start_or_going_home_keeps_local_work()
        {
            // OpenIntervento boots the device and opens a job, and that first start is what
            // downloads the reference tables checked below.
            using (var first = InterventiTests.OpenIntervento(fixture))
            {
                Assert.Equal("IVA 22%", Assert.Single(new Database().Selecttbiva()).DescrizioneIva);
                Assert.Equal("TERMOSERVICE SRL", new LeggiDitte().GetById(ActivatedFixture.CompanyId).Nome_Ditta);
                // Types a protocol number and saves it, so there is local work a later start must
                // keep.
                first.Type("fieldIntervento_NumeroProtocollo", "36");
                first.Tap("fabSalva");
            }
            // A second boot from the same home; the assertions after it show this start neither
            // loses nor duplicates local rows.
            using var device = Device.Boot(fixture.Home);
            // The saved job is the only one and still holds its protocol number.
            Assert.Equal("36", Assert.Single(fixture.Local<Interventi>()).NrRicevuta);
            device.Nav("nav_giornateIntervento");
            Assert.Contains("BIANCHI LUCA", device.Screen());

            device.Nav("nav_inizio1");

            Assert.IsType<MainActivity>(device.CurrentActivity);
            // Exactly one agenda row and one VAT row after going home, so returning to the main
            // screen does not append a second copy.
            Assert.Single(new LeggiAgenda().GetList());
            Assert.Single(new Database().Selecttbiva());
            device.Back();
            Assert.True(device.Closed);
        }

        [Fact]
        public void sync_pushes_an_offline_customer_change_and_downloads_vat_and_notices()
        {
            // Adds a notice row to the company database's agendablocco table, dated today with a
            // deadline seven days on, for the sync to download.
            ActivatedFixture.Insert("agendablocco", new
            {
                Idagenda = 50, annota = "NOTIFICHE", blocco = false, data = DateTime.Today, Scadenza = DateTime.Today.AddDays(7),
                Causale = "BOLLINO IN SCADENZA", Nominativo = "BIANCHI LUCA", Tecnico = ActivatedFixture.Technician, Idcliente = 1,
            });
            // Disposed at the end of the test, which stops the loopback site.
            using var site = new LoopbackSite();
            using var device = Device.Boot(fixture.Home);
            device.Nav("nav_appuntamenti1");
            // Offline: the online check's page is on a port nothing listens on.
            Settings.InternetCheckUrl = "http://127.0.0.1:9/";
            device.Start("PagModificheCliente", "id=1");
            device.Type("ctlFAXaux12", "348 1112223");
            device.Tap("btnsalva");
            // Presses the dialog's button 1 to finish the save.
            device.Button(1);
            // The company database still has the old number and the local customer is flagged
            // Modificato = "1", so while offline the change went only to the local copy.
            Assert.Equal("333 1234567", CellulareInMariaDb());
            Assert.Equal("1", new Database().Selectcliente(1)[0].Modificato);

            // From here on the online check is answered, so the sync sees the device as online.
            site.ServeInternetCheck();
            device.Nav("nav_syncro");

            Assert.Contains("Sincronizzazione eseguita correttamente", device.Toasts);
            Assert.Equal("348 1112223", CellulareInMariaDb());
            // The flag goes back to "0" once the change has been pushed.
            Assert.Equal("0", new Database().Selectcliente(1)[0].Modificato);
            Assert.Equal("BOLLINO IN SCADENZA", Assert.Single(new Database().SelectTableAvvisi()).Causale);
            Assert.Single(new Database().Selecttbiva());
            // Today's appointments are stored again, not just emptied.
            Assert.Equal("BIANCHI LUCA", Assert.Single(new LeggiAgenda().GetList()).nominativo);
        }

        [Fact]
        public void sync_reports_its_error_while_the_company_database_is_out_of_reach_and_the_customer_change_waits()
        {
            using var site = new LoopbackSite();
            using var device = Device.Boot(fixture.Home);
            site.ServeInternetCheck();
            device.Nav("nav_appuntamenti1");
            // Empties the stored connection after boot, so the sync cannot reach the company
            // database.
            fixture.ExecuteLocal("UPDATE Utente SET Connessione = ''");
            device.Start("PagModificheCliente", "id=1");
            device.Type("ctlFAXaux12", "348 1112223");
            device.Tap("btnsalva");
            device.Button(1);

            device.Nav("nav_syncro");

            Assert.Contains("Errore Sincronizzazione", device.Toasts);
            // The flag stays "1", so the change is still waiting to be pushed at a later sync.
            Assert.Equal("1", new Database().Selectcliente(1)[0].Modificato);
        }

        static object CellulareInMariaDb() => ActivatedFixture.Rows("SELECT cellulare FROM clienti WHERE idcliente = @CustomerId", new { ActivatedFixture.CustomerId })[0]["cellulare"];

        [Theory]
        [InlineData("nav_anagrafica_apparecchio", typeof(ApparecchioListActivity), "LUNA 24")]
        [InlineData("nav_inizio_Ap", typeof(ClienteAppuntamentoListActivity), "BIANCHI LUCA")]
        [InlineData("nav_giornateCantiere", typeof(CantiereGiornataListActivity), "CENTRALE TERMICA")]
        [InlineData("nav_giornateIntervento", typeof(InterventoListActivity), "")]
        [InlineData("nav_appuntamenti1", typeof(AppuntamentoListActivity), "BIANCHI LUCA")]
        [InlineData("nav_impostazioni", typeof(ConfigurazioniFormActivity), ActivatedFixture.Username)]
        public void each_drawer_item_opens_its_screen_with_its_data(string item, Type screen, string data)
        {
            // Each case boots its own device from the fixture's home.
            using var device = Device.Boot(fixture.Home);
            // The agenda's download brings its customers into the address book.
            device.Nav("nav_appuntamenti1");
            // Goes back to the main screen before opening the drawer item under test.
            device.Back();

            device.Nav(item);

            Assert.IsType(screen, device.CurrentActivity);
            // The nav_giornateIntervento row passes an empty string, and every string contains the
            // empty string, so that row checks only the screen type.
            Assert.Contains(data, device.Screen());
        }

        [Theory]
        [InlineData("PagAvvisi", "nav_back")]
        [InlineData("PagAvviso", "nav_home")]
        [InlineData("PagInfoCliente", "menu_delete", "idcliente=1", "idmacchina=")]
        [InlineData("PagListaRTC", "m_drawer_home")]
        [InlineData("PagListeSMS", "nav_indietro")]
        [InlineData("PagMainWeb", "nav_indietro_chiudi")]
        [InlineData("PagModificheCliente", "action_home", "id=1")]
        [InlineData("PagNuovoAvviso", "action_home")]
        [InlineData("PagWebAgendaInterventi", "idHome")]
        [InlineData("PagWebAnagrafiche", "idingranaggio")]
        [InlineData("PagWebAssistenze", "action_home")]
        [InlineData("PagWebContabilita", "opzioni_quit")]
        [InlineData("PagWebDocumenti", "opzioni_quit")]
        [InlineData("PagWebMagazzino", "mnuHome")]
        [InlineData("PagWebTabelle", "mnuHome")]
        [InlineData("pagAppuntamentoNuovo", "action_aggiorna")]
        [InlineData("pagListaDDT", "menu_refresh")]
        [InlineData("pagListaFatture", "menu_refresh")]
        [InlineData("pagListaNote", "btn_lista")]
        [InlineData("pagListaPreventivi", "m_home")]
        [InlineData("pagListaRicevute", "m_home")]
        [InlineData("pagListaScadenze", "action_home")]
        [InlineData("pagListaWebAppuntamenti", "action_home")]
        [InlineData("pagListaWebInterventi", "action_menu")]
        [InlineData("pagListaWebNotifiche", "action_menu")]
        [InlineData("pagWebAnaClienti", "nav_home")]
        [InlineData("pagWebAnaFornitori", "nav_home")]
        [InlineData("pagWebCliente", "playmusic")]
        [InlineData("pagWebFatturazione", "opzioni_quit")]
        public void a_screens_home_item_opens_the_home_screen(string screen, string item, params string[] extras)
        {
            // The legacy and online-office screens read the portal host and the technician's flags too.
            using var site = new LoopbackSite();
            // Writes the portal user data the fixture needs before the device boots and reads it.
            site.WritePortalUser(fixture);
            using var device = Device.Boot(fixture.Home);
            // Opens the appointments first, so the agenda download brings customer 1 into the
            // address book for the screens started with idcliente=1 or id=1.
            device.Nav("nav_appuntamenti1");
            // The extras are "key=value" strings passed to the screen, and most rows pass none.
            device.Start(screen, extras);

            // Some screens have the item in the options menu, others in their own drawer.
            try { device.Menu(item); }
            catch (DeviceException) { device.Nav(item); }

            // Whichever way the item was reached, it must end on the main screen.
            Assert.IsType<MainActivity>(device.CurrentActivity);
        }
    }
}
