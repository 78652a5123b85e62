using AndroidStandIn;
using App.Tests.Fixtures;

namespace App.Tests
{
    /// <summary>
    /// The online office (started by name): hubs, lists on the company database in the SQL the code writes, records
    /// opened in the portal. Where MariaDB refuses that SQL the list stays empty and the error is logged.
    /// </summary>
    [Collection(ActivatedCollection.Name)]
    public class OnlineOfficeTests : IDisposable
    {
        /// <summary>
        /// Browser intent text that a picked list row must fire: the login page of the fixed web
        /// portal host, with the portal user and password as query values. Tests compare the last
        /// recorded intent with this whole string, so any change in order or encoding fails them.
        /// </summary>
        const string PortalLogin = "android.intent.action.VIEW https://www.webportal.example/login.aspx?user=mrossi&pass=caldaia24";

        /// <summary>
        /// Holds the fixture that ResetAndSeed returns, so Home and ExecuteLocal work on the
        /// freshly seeded state.
        /// </summary>
        readonly ActivatedFixture fixture;
        /// <summary>
        /// Each test instance gets its own site, and every web-view address is built on its Host;
        /// it is disposed in Dispose.
        /// </summary>
        readonly LoopbackSite site = new();

        public OnlineOfficeTests(ActivatedFixture fixture)
        {
            // ResetAndSeed must run first: the rows inserted below point at the seeded customer 1
            // and company 1.
            this.fixture = fixture.ResetAndSeed();
            // The screens build their portal login and archive addresses from the credentials
            // written here.
            site.WritePortalUser(fixture);
            // A single captured date feeds every insert, so the DDT date and the deadline 30 days
            // on match the {today} and {due} placeholders of the list theory.
            var today = DateTime.Today;
            // Supplier and installer both point at city 1, which the lists render as "address -
            // MILANO".
            ActivatedFixture.Insert("fornitoregas", new { IDfornitoregas = 4, nome = "GAS CITTA SPA", via = "VIA GAS 1", citta = "1" });
            ActivatedFixture.Insert("installatori", new { IdInstallatore = 6, RagioneSociale = "IDRAULICA NERI", Indirizzo = "VIA TUBI 2", Idcomune = 1 });
            ActivatedFixture.Insert("fornitori", new { IDfornitore = 8, rag_soc = "RICAMBI NORD SRL", INDIRIZZO = "VIA PEZZI 3" });
            // Quote 11 and its amount row share IdConsuntivo 11; the quotes list shows it as "|
            // 250 | P12 Rev. 0".
            ActivatedFixture.Insert("masterconsuntivo", new { IdConsuntivo = 11, Data = today, IdCliente = 1, IdDitta = 1, Numero = "P12", Revisione = "0" });
            ActivatedFixture.Insert("consuntivo", new { IdConsuntivo = 11, Importo = 250.0 });
            // Movement type 10 marks document 21 as a receipt and type 1 marks document 22 as an
            // invoice, so the receipts list and the invoices list each get their own row.
            ActivatedFixture.Insert("tbtipomovimento", new { IDTipoMovimento = 10, Tipologia = "RICEVUTA" });
            ActivatedFixture.Insert("fatture", new { IDFattura = 21, Data = today, IDCLIENTE = 1, IdDitta = 1, IDTipoMovimento = 10, numero = "R5", AnagraficaRagioneSociale = "BIANCHI LUCA" });
            ActivatedFixture.Insert("tbtipomovimento", new { IDTipoMovimento = 1, Tipologia = "FATTURA" });
            ActivatedFixture.Insert("fatture", new { IDFattura = 22, Data = today, IDCLIENTE = 1, IdDitta = 1, IDTipoMovimento = 1, numero = "F9", AnagraficaRagioneSociale = "BIANCHI LUCA" });
            ActivatedFixture.Insert("documentiditrasporto", new { IDDDT = 31, DATA = today, IDCLIENTE = 1, IdDitta = 1, numero = "D7" });
            // Deadline on receipt 21, due 30 days on with amount 100; it forms the "{due} | 100"
            // row of the deadlines list.
            ActivatedFixture.Insert("scadenzeattive", new { IDSCADENZEATTIVE = 41, IDFATTURA = 21, DATASCADENZA = today.AddDays(30), NUMEROFATTURA = "R5", IMPORTOSCADENZA = 100.0 });
        }

        /// <summary>
        /// xUnit builds a new instance for every test, so the site is shut after every test.
        /// </summary>
        public void Dispose() => site.Dispose();

        /// <summary>
        /// With launch false no start screen opens; each test starts the screen it needs by name.
        /// </summary>
        Device Boot() => Device.Boot(fixture.Home, launch: false);

        /// <summary>
        /// Item count of the adapter behind the ListView with the given id. It is used to assert
        /// that a list stayed at zero rows.
        /// </summary>
        static int Rows(Device device, string list) => device.View<Android.Widget.ListView>(list).Adapter.Count;

        [Fact]
        public void The_office_search_is_refused_by_mariadb_and_a_new_customer_is_saved_but_its_card_is_not_read()
        {
            using var device = Boot();

            // The search is typed into the web customers screen; although the seeded customer
            // matches, the list must stay at zero rows.
            device.Start("PagMainWeb");
            device.Type("txtCercaWeb", "BIANCHI");
            Assert.Equal(0, Rows(device, "lstDataClientiWeb"));

            // fabWeb opens the new-customer form; fabM saves it, and Button(1) confirms the dialog
            // that follows.
            device.Tap("fabWeb");
            device.Type("txtRagSoc", "Verdi Anna");
            device.Type("txtIndirizzo", "Via Po");
            device.Type("txtCell", "333 7654321");
            device.Type("txtScala", "b");
            device.Type("txtCitof", "Verdi");
            device.Tap("fabM");
            device.Button(1);

            Assert.Contains("Modifiche salvate correttamente", device.Toasts);
            // The id the form shows after saving is the key used to find the new row in clienti.
            var id = device.View<Android.Widget.TextView>("txtId").Text;
            var row = Assert.Single(ActivatedFixture.Rows("SELECT rag_soc, INDIRIZZO, cellulare, scala, citofono, Tipo FROM clienti WHERE IdCliente = @id", new { id }));
            // Text fields come back upper-cased (a lower-case b for the staircase is stored as B),
            // the mobile keeps its spaces, and Tipo is 1.
            Assert.Equal(("VERDI ANNA", "VIA PO", "333 7654321", "B", "VERDI", 1), (row["rag_soc"], row["INDIRIZZO"], row["cellulare"], row["scala"], row["citofono"], row["Tipo"]));
            // The card reads the customer through [Zone]: no row comes back and the card opens without a title.
            device.Start("pagSchedaCliente", "id=" + id);
            Assert.IsType<App.Garvedor.mysql.pagSchedaCliente>(device.CurrentActivity);
        }

        /// <summary>
        /// Each row gives the hub screen, the tile to tap, the list id and a text the screen must
        /// contain. {today} and {due} stand for today and today plus 30 days, both formatted as
        /// dd/MM/yyyy.
        /// </summary>
        [Theory]
        [InlineData("PagWebAnagrafiche", "layoutAnaFornitoriUtenze", "listListaWebAnaFornitoriGas", "0: GAS CITTA SPA | VIA GAS 1 - MILANO")]
        [InlineData("PagWebAnagrafiche", "layoutAnaInstallatori", "listListaWebAnaInstallatori", "0: IDRAULICA NERI | VIA TUBI 2 - MILANO")]
        [InlineData("PagWebAssistenze", "ApriBolliniLayout", "listListaBollini", "0: BIANCHI LUCA")]
        [InlineData("PagWebAgendaInterventi", "LayoutAgenda", "ListListaWebAppuntamenti", "0: ")]
        [InlineData("pagWebFatturazione", "layoutTasto_preventivi", "listListaPreventivi", "| 250 | P12 Rev. 0")]
        [InlineData("pagWebFatturazione", "layoutTasto_ricevute", "listListaRicevute", "0: BIANCHI LUCA |")]
        [InlineData("pagWebFatturazione", "layoutTasto_ddt", "listListaDDT", "0: BIANCHI LUCA | {today} | D7")]
        [InlineData("pagWebFatturazione", "layoutTasto_scadenze", "ListListaScadenze", "0: BIANCHI LUCA | {due} | 100")]
        [InlineData("pagWebFatturazione", "layoutTasto_web", "listListaFatture", "0: BIANCHI LUCA")]
        public void An_office_list_shows_the_company_rows_and_a_row_opens_the_portal_in_the_browser(string hub, string tile, string list, string row)
        {
            using var device = Boot();

            device.Start(hub);
            device.Tap(tile);
            // Both placeholders are filled in at run time. For the deadlines list this yields the
            // deadline seeded in the constructor, with its date and the amount 100.
            Assert.Contains(row.Replace("{today}", $"{DateTime.Today:dd/MM/yyyy}").Replace("{due}", $"{DateTime.Today.AddDays(30):dd/MM/yyyy}"), device.Screen());
            // Picking the first row must leave pagLGWeb as the current activity and fire the
            // portal login intent, whatever list it came from.
            device.Pick(list, 0);

            Assert.IsType<App.Garvedor.mysql.pagLGWeb>(device.CurrentActivity);
            Assert.Equal(PortalLogin, device.Records.Last(r => r.Kind == "intent").Text);
        }

        /// <summary>
        /// Tiles in this theory open their lists, but only the item count is checked; no row is
        /// picked and no portal is opened.
        /// </summary>
        [Theory]
        [InlineData("PagWebAnagrafiche", "layoutAnaClienti", "listListaWebAnaClienti")]
        [InlineData("PagWebAnagrafiche", "layoutAnaFornitori", "listListaWebAnaFornitori")]
        [InlineData("PagWebAssistenze", "ApriGaranziaLayout", "listListaGaranzia")]
        [InlineData("PagWebAssistenze", "ApriManutenzioniLayout", "listListaManutenzioni")]
        [InlineData("PagWebAssistenze", "ApriContrattiLayout", "listListaContratti")]
        [InlineData("PagWebAssistenze", "ApriFGasLayout", "listListaFGas")]
        [InlineData("PagWebAgendaInterventi", "LayoutInterventi", "ListListaWebInterventi")]
        [InlineData("PagWebAgendaInterventi", "LayoutNotifiche", "ListListaWebNotifiche")]
        [InlineData("pagWebFatturazione", "layoutTasto_note", "xmlListaNote")]
        public void An_office_list_whose_sql_mariadb_refuses_stays_empty(string hub, string tile, string list)
        {
            using var device = Boot();

            device.Start(hub);
            device.Tap(tile);

            Assert.Equal(0, Rows(device, list));
        }

        [Fact]
        public void The_supplier_document_archive_opens_in_the_web_view_at_the_company_portal()
        {
            using var device = Boot();

            device.Start("PagWebAnagrafiche");
            device.Tap("layoutArchiviDocumentiFornitori");
            // Typing the prefix offers the seeded supplier 8 as the first suggestion; picking it
            // loads that supplier's archive.
            device.Type("autocompleteFornitorepagWebAnaDocumentiFornitori", "RIC");
            device.Pick("autocompleteFornitorepagWebAnaDocumentiFornitori", 0);

            // The archive address carries the portal user, the password and the picked supplier's
            // id 8, on the loopback site's host.
            Assert.Contains(device.Records, r => r.Kind == "web" && r.Text == $"https://{site.Host}/ArchivioFornitoreWeb.aspx?u=mrossi&p=caldaia24&id=8");
        }

        [Fact]
        public void The_agenda_hub_counts_the_open_notices_and_opens_the_interventions_archive()
        {
            // Two unblocked agenda rows dated today: a notice for the fixture's technician and a
            // deadline. Both are inserted before boot, so the hub counts them when it opens.
            ActivatedFixture.Insert("agendablocco", new { Idagenda = 5, annota = "NOTIFICHE", blocco = false, datachiamata = DateTime.Today, Tecnico = ActivatedFixture.Technician });
            ActivatedFixture.Insert("agendablocco", new { Idagenda = 7, annota = "SCADENZE", blocco = false, data = DateTime.Today, datachiamata = DateTime.Today });
            using var device = Boot();

            device.Start("PagWebAgendaInterventi");
            // Deadlines due up to today, notices and warnings are counted.
            Assert.Equal(" 2 ", device.View<Android.Widget.TextView>("notificaBadge").Text);
            // The interventions archive tile loads the customer archive address with
            // tipo=INTERVENTI.
            device.Tap("LayoutPDFInterventi");

            Assert.Contains(device.Records, r => r.Kind == "web" && r.Text == $"https://{site.Host}/ArchivioClienteWeb.aspx?u=mrossi&p=caldaia24&tipo=INTERVENTI");
        }

        [Fact]
        public void The_portal_pages_open_in_the_web_view_at_the_company_host_with_the_login()
        {
            using var device = Boot();

            // LgWeb loads the login page once, and the home menu item loads it a second time; the
            // expected list holds both loads in order.
            device.Start("LgWeb");
            device.Menu("home");
            // The url passed to ApriWeb is URL-encoded ('/' as %2F, '?' as %3F, '=' as %3D) and
            // then wrapped by ControlloAccessoRemoto together with the credentials.
            device.Start("ApriWeb", "url=LGAmministrazione/agenda/intervento.aspx?id=3");

            Assert.Equal(
                [$"https://{site.Host}/login.aspx?user=mrossi&password=caldaia24",
                 $"https://{site.Host}/login.aspx?user=mrossi&password=caldaia24",
                 $"https://{site.Host}/ControlloAccessoRemoto.aspx?url=LGAmministrazione%2Fagenda%2Fintervento.aspx%3Fid%3D3&u=mrossi&p=caldaia24"],
                device.Records.Where(r => r.Kind == "web").Select(r => r.Text));
        }

        [Fact]
        public void A_password_with_an_ampersand_reaches_the_portal_pages_whole()
        {
            // The password of local user 1 gets an ampersand before boot. Every address must carry
            // it as %26, or the query would split at it.
            fixture.ExecuteLocal("UPDATE Utente SET Password = ? WHERE Id = ?", "caldaia&24", 1);
            using var device = Boot();

            device.Start("LgWeb");
            // Each of the first three screens records one web-view load, in the order asserted
            // below; pagLGWeb fires the browser intent instead.
            device.Start("pagListaWebArchivioPdf", "tipo=INTERVENTI");
            device.Start("pagListaWebArchivioPdfFornitori");
            device.Start("pagLGWeb", "url=x");

            Assert.Equal(
                [$"https://{site.Host}/login.aspx?user=mrossi&password=caldaia%2624",
                 $"https://{site.Host}/ArchivioClienteWeb.aspx?u=mrossi&p=caldaia%2624&tipo=INTERVENTI",
                 $"https://{site.Host}/ArchivioFornitoreWeb.aspx?u=mrossi&p=caldaia%2624"],
                device.Records.Where(r => r.Kind == "web").Select(r => r.Text));
            // The browser intent also carries the encoded password, and nothing else in it
            // changes.
            Assert.Equal(PortalLogin.Replace("caldaia24", "caldaia%2624"), device.Records.Last(r => r.Kind == "intent").Text);
        }

        [Fact]
        public void An_office_section_opens_from_the_drawer_only_while_licence_days_are_left_and_it_is_not_blocked()
        {
            using var device = Boot();
            device.Start("PagMainWeb");

            // Each case gives the licence days left, the Fatture flag and the screen expected
            // after the drawer item. With 30 days and True, or with 0 days, the device stays on
            // PagMainWeb. Only 30 days with False opens billing.
            foreach (var (days, fatture, screen) in new[] { (30, "True", "PagMainWeb"), (0, "False", "PagMainWeb"), (30, "False", "pagWebFatturazione") })
            {
                // The local user row is changed between taps, and each drawer tap acts on the
                // values written just before it.
                fixture.ExecuteLocal("UPDATE Utente SET ScadAttivazione = ?, Fatture = ? WHERE Id = ?", days, fatture, 1);
                device.Nav("nav_fatturazione");
                Assert.Equal(screen, device.CurrentActivity.GetType().Name);
            }
            // Exactly two refusal toasts, one for each case that stayed on PagMainWeb.
            Assert.Equal(["Accesso non consentito", "Accesso non consentito"], device.Toasts);
        }
    }
}
