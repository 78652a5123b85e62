/*
 * Drives the SMS-list and notice screens against the company database that the shared activated
 * fixture seeds. Each test instance resets and reseeds that database, writes the portal user, and
 * disposes its loopback site when done, which stops the listener and puts back the internet-check
 * URL it replaced. Boot must run before the online check is pointed at the site, because each Boot
 * resets the device. The tests seed server rows, drive screens opened by name, and then check two
 * things: what the device recorded (SMS, intents, logs, screen text) and the rows left on the
 * server.
 */
using AndroidStandIn;
using App.Tests.Fixtures;

namespace App.Tests
{
    /// <summary>SMS and WhatsApp lists, and the notices to the technician (legacy screens, started by name).</summary>
    [Collection(ActivatedCollection.Name)]
    public class MessagesTests : IDisposable
    {
        readonly ActivatedFixture fixture;
        readonly LoopbackSite site = new();

        public MessagesTests(ActivatedFixture fixture)
        {
            // Reset and seed come first, so the portal-user update that follows lands on the
            // freshly seeded Utente row with Id 1.
            this.fixture = fixture.ResetAndSeed();
            site.WritePortalUser(fixture);
        }

        public void Dispose() => site.Dispose();

        Device Boot()
        {
            // launch: false boots without opening a start screen; every screen here is started by
            // name afterwards.
            var device = Device.Boot(fixture.Home, launch: false);
            site.ServeInternetCheck();
            return device;
        }

        [Fact]
        public void An_sms_list_is_downloaded_sent_by_sms_and_whatsapp_and_its_recipients_are_marked_sent_in_the_company_database()
        {
            // List 7 has three recipients: 71 has a number and its own text, 72 has a number and
            // empty text, and 73 has no number.
            ActivatedFixture.Insert("listasms", new { ID = 7, Data = DateTime.Today, NomeLista = "PROMO", TestoListaLungo = "Controllo caldaia" });
            ActivatedFixture.Insert("listasmsdettagli", new { ID = 71, IDLista = 7, nomecliente = "BIANCHI LUCA", telefono = "333 1234567", Messaggiocliente = "Sig. Bianchi", CheckInvio = true, CheckInviatoSms = false, CheckInviatoWhatsApp = false });
            ActivatedFixture.Insert("listasmsdettagli", new { ID = 72, IDLista = 7, nomecliente = "VERDI ANNA", telefono = "333 7654321", Messaggiocliente = "", CheckInvio = true, CheckInviatoSms = false, CheckInviatoWhatsApp = false });
            ActivatedFixture.Insert("listasmsdettagli", new { ID = 73, IDLista = 7, nomecliente = "NERI PIA", telefono = "", Messaggiocliente = "Sig.ra Neri", CheckInvio = true, CheckInviatoSms = false, CheckInviatoWhatsApp = false });
            using var device = Boot();

            device.Start("PagListeSMS");
            device.Pick("lstDataSMS", 0);
            Assert.Equal("Controllo caldaia", device.View<Android.Widget.EditText>("description").Text);
            // Every tap goes to row 0. The records and database checks below show these taps
            // reaching 71 by SMS, then 72 by WhatsApp, then 73.
            device.Tap("lst_sms_destinatari_in", 0, "btninoltramessaggiopredefinito");
            device.Tap("lst_sms_destinatari_in", 0, "btninoltraWhatsApppredefinito");
            // WhatsApp checks the number and the text entered, as SMS does.
            device.Tap("lst_sms_destinatari_in", 0, "btninoltraWhatsApppredefinito");
            Assert.Contains("Inserire il numero di telefono.", device.Screen());
            device.Button(1);
            // With both the number and the description now missing, the text message is the one
            // shown, so the text is checked before the number.
            device.Type("description", "");
            device.Tap("lst_sms_destinatari_in", 0, "btninoltraWhatsApppredefinito");
            Assert.Contains("Inserire il testo del messaggio.", device.Screen());
            device.Button(1);
            device.Start("PagListeSMS");

            // The SMS is addressed to the number and carries the list text followed by the
            // recipient's own text, joined by a space.
            Assert.Contains(device.Records, r => r.Kind == "sms" && r.Text == "333 1234567: Controllo caldaia Sig. Bianchi");
            // The number gains a +39 prefix, URL-encoded with the rest of the link (+ as %2B,
            // spaces as %20).
            Assert.Contains(device.Records, r => r.Kind == "intent" && r.Text.Contains("api.whatsapp.com/send?phone=%2B39333%207654321&text=Controllo%20caldaia"));
            // Only 71 is flagged as sent by SMS and only 72 by WhatsApp; 73 was refused both ways,
            // so neither of its flags changes.
            Assert.Equal(["71 True False", "72 False True", "73 False False"],
                ActivatedFixture.Rows("SELECT ID, CheckInviatoSms, CheckInviatoWhatsApp FROM listasmsdettagli ORDER BY ID")
                    .Select(r => $"{r["ID"]} {r["CheckInviatoSms"]} {r["CheckInviatoWhatsApp"]}"));
        }

        [Fact]
        public void A_notice_is_downloaded_shown_marked_done_and_deleted_which_blocks_it_in_the_agenda_and_a_new_message_is_refused_by_mariadb()
        {
            // A NOTIFICHE entry with an HTML body, tied to the seeded customer and technician and
            // not yet blocked, is what PagAvvisi lists.
            ActivatedFixture.Insert("agendablocco", new
            {
                Idagenda = 5, annota = "NOTIFICHE", Annotazione = "<p>Chiamare il cliente</p>", blocco = false, Causale = "RICHIAMO",
                data = DateTime.Today, Scadenza = DateTime.Today.AddDays(3), Idcliente = ActivatedFixture.CustomerId,
                Nominativo = "BIANCHI LUCA", Tecnico = ActivatedFixture.Technician,
            });
            using var device = Boot();

            device.Start("PagAvvisi");
            device.Pick("lstDataAvvisi", 0);
            // A notice tied to a customer shows UFFICIO as its sender, and the HTML tags are
            // stripped from the body.
            Assert.Equal("UFFICIO", device.View<Android.Widget.TextView>("txtMittenteAvviso").Text);
            Assert.Equal("Chiamare il cliente", device.View<Android.Widget.TextView>("txtDataAvviso").Text);
            // Marked done, the notice goes up at the next download as blocco = 'True', which MariaDB refuses.
            device.Check("togbt");
            // Restarting the screen runs the download that uploads the done mark, and that upload
            // logs the MySQL error.
            device.Start("PagAvvisi");
            Assert.Contains(device.Logs, l => l.StartsWith("I/MySqlEx: Incorrect integer value: 'True'"));
            device.Pick("lstDataAvvisi", 0);
            device.Tap("btnEliminaAvviso");
            device.Button(1);

            Assert.IsType<App.Garvedor.mysql.PagAvvisi>(device.CurrentActivity);
            // The upload was refused, so the blocco value that the single server row holds comes
            // from the delete.
            Assert.Equal(true, Assert.Single(ActivatedFixture.Rows("SELECT blocco FROM agendablocco"))["blocco"]);
            // The delete also clears the local notices table.
            Assert.Empty(new App.Garvedor.mysql.Resources.DataHelper.Database().SelectTableAvvisi());

            // Sending writes Appmessaggi with an Access #date#: MariaDB refuses it.
            device.Tap("fab");
            device.Type("lblmessage", "Passo alle 15");
            device.Tap("btnaggiornacontatore");
            Assert.Equal("Salvataggio non avvenuto!", device.View<Android.Widget.TextView>("message").Text);
            // The refused save leaves appmessaggi empty on the server.
            Assert.Empty(ActivatedFixture.Rows("SELECT * FROM appmessaggi"));

            // A colleague's notice (no customer) comes from him, and the reply goes to him.
            ActivatedFixture.Insert("agendablocco", new { Idagenda = 6, annota = "NOTIFICHE", Annotazione = "VERDI PAOLO SCRIVE: Passo alle 15", blocco = false, Tecnico = ActivatedFixture.Technician });
            device.Start("PagAvvisi");
            // This colleague's notice has no customer, so the reply recipient is read from the
            // body.
            device.Pick("lstDataAvvisi", 0);
            device.Tap("btnRispondi");
            // The recipient is the text before SCRIVE:, trailing space kept.
            Assert.Equal("VERDI PAOLO ", device.View<Android.Widget.TextView>("lblTecMSG").Text);
        }
    }
}
