/*
 * Tests the customer screens, working on the customers that the appointments download brings in.
 * The constructor adds a second customer on a different street, with an appointment today, so the
 * address book holds two customers. Each test boots through BootWithAddressBook. The tests then
 * check the list and its search, the intents of the customer card, an edit through the card that
 * reaches MariaDB, and the same edit through the legacy card.
 */
using AndroidStandIn;
using App.Garvedor.mysql;
using App.Garvedor.mysql.Resources.DataHelper;
using App.Tests.Fixtures;

namespace App.Tests
{
    /// <summary>Customers: the address book the agenda fills, details and contacts, the edit pushed to the office, the legacy card.</summary>
    [Collection(ActivatedCollection.Name)]
    public class CustomersTests
    {
        readonly ActivatedFixture fixture;

        public CustomersTests(ActivatedFixture fixture)
        {
            this.fixture = fixture.ResetAndSeed();
            ActivatedFixture.Insert("clienti", new { IdCliente = 2, rag_soc = "VERDI ANNA", IdComune = 1, INDIRIZZO = "CORSO COMO", numero = "8" });
            ActivatedFixture.Insert("agenda", new
            {
                IDAgenda = 2, data = DateTime.Today, ora = DateTime.Today.AddHours(14), nominativo = "VERDI ANNA",
                annota = "DA EFFETTUARE", tecnico = ActivatedFixture.Technician, idcliente = 2,
            });
        }

        /// <summary>Boots and opens the agenda once: its download brings the appointments' customers into the address book.</summary>
        Device BootWithAddressBook()
        {
            var device = Device.Boot(fixture.Home);
            device.Nav("nav_appuntamenti1");
            // Back leaves the appointments screen before each test opens its own.
            device.Back();
            return device;
        }

        /// <summary>
        /// Index 0 throws if no customer row has that id.
        /// </summary>
        static Dictionary<string, object> Cliente(int id) => ActivatedFixture.Rows("SELECT * FROM clienti WHERE idcliente = @id", new { id })[0];

        [Fact]
        public void the_address_book_lists_the_downloaded_customers_and_searches_name_and_address()
        {
            using var device = BootWithAddressBook();
            device.Nav("nav_inizio_Ap");
            Assert.Contains("VERDI ANNA", device.Screen());
            Assert.Contains("BIANCHI LUCA", device.Screen());

            device.Type("field_search", "CORSO");
            // The screen is read before the next search, since typing a new term replaces the
            // list.
            var found = device.Screen();
            device.Type("field_search", "ROSSI");

            Assert.Contains("VERDI ANNA", found);
            Assert.DoesNotContain("BIANCHI LUCA", found);
            // Neither customer's name nor address contains "ROSSI", so the second search leaves
            // the second customer off the list.
            Assert.DoesNotContain("ANNA", device.Screen());
        }

        [Fact]
        public void the_customer_card_calls_texts_whatsapps_mails_and_navigates()
        {
            using var device = BootWithAddressBook();
            device.Start("ClienteAppuntamentoDetailsActivity", "id=1");

            device.Tap("ActivityClienteAppuntamentoDetailsCallTelefonoImageView");
            // Button 1 answers the dialog the call tap opens, before the next tap.
            device.Button(1);
            device.Tap("ActivityClienteAppuntamentoDetailsSmsCellulareImageView");
            device.Tap("ActivityClienteAppuntamentoDetailsWhatsAppCellulareImageView");
            device.Tap("ActivityClienteAppuntamentoDetailsEmailImageView");
            // The e-mail tap shows a list; its first entry is picked, which gives the SEND intent
            // below.
            device.Pick("android:list", 0);
            device.Tap("ActivityClienteAppuntamentoDetailsMapImageView");

            // The intents follow the taps in order. The WhatsApp number gets the +39 prefix,
            // URL-encoded. The mail address is the one the seed stores in the customer's fax
            // column. The map query joins house number, street, town, province and postcode from
            // clienti and t_comuni.
            Assert.Equal(new[]
            {
                "android.intent.action.CALL tel:02 7654321",
                "android.intent.action.VIEW sms:333 1234567",
                "android.intent.action.VIEW http://api.whatsapp.com/send?phone=%2B39333%201234567&text=",
                "android.intent.action.SEND mailto: type=text/plain android.intent.extra.EMAIL=[l.bianchi@example.com]",
                "android.intent.action.VIEW geo:0,0?q=5, VIA VERDI, MILANO, MI, 20121",
            }, device.Records.Where(r => r.Kind == "intent").Select(r => r.Text));
        }

        [Fact]
        public void an_edited_customer_reaches_the_office_and_shows_as_modified_and_synced()
        {
            // Km is set in the office row beforehand; the check below shows the save keeps it.
            ActivatedFixture.Rows("UPDATE clienti SET Km = @km WHERE idcliente = @id", new { km = 12, id = 1 });
            using var device = BootWithAddressBook();
            device.Start("ClienteAppuntamentoDetailsActivity", "id=1");
            device.Tap("ActivityClienteAppuntamentoDetailsModificaButton");

            device.Type("ActivityClienteCellulareImmettiFormField", "347 7654321");
            device.Type("ActivityClientePianoformField", "3");
            device.Check("ActivityClienteFormIndirizzoZtlYesRadioButton");
            device.Menu("itemSaveAndClose");

            Assert.Contains("Cliente salvato", device.Snackbars);
            var row = Cliente(1);
            // The typed mobile number and floor, the ZTL radio read as true, and the untouched Km
            // are all read back from MariaDB.
            Assert.Equal(("347 7654321", "3", true, 12), (row["cellulare"], row["piano"], row["ZTL"], row["Km"]));
            // Saved and closed, the card is back on screen.
            Assert.Contains("ActivityClienteAppuntamentoDetailsSincronizzatoField", device.Screen());
            // The local copy holds the new mobile number too.
            Assert.Equal("347 7654321", new Database().Selectcliente(1)[0].Cellulare);
        }

        [Fact]
        public void the_legacy_card_shows_the_customer_and_its_edit_reaches_the_office()
        {
            // The legacy card checks for an internet connection, which the loopback site answers.
            using var site = new LoopbackSite();
            using var device = BootWithAddressBook();
            site.ServeInternetCheck();
            device.Start("PagInfoCliente", "idcliente=1", "idmacchina=");
            Assert.Contains("BIANCHI LUCA", device.Screen());

            device.Tap("fabciao");
            // This field is saved into the customer's cellulare column, as the check below shows.
            device.Type("ctlFAXaux12", "348 1112223");
            device.Type("ctlcitofono", "BIANCHI");
            device.Tap("btnsalva");
            // Button 1 answers the dialog the save tap opens.
            device.Button(1);

            Assert.Contains("Modifiche salvate correttamente", device.Toasts);
            Assert.IsType<PagInfoCliente>(device.CurrentActivity);
            var row = Cliente(1);
            Assert.Equal("348 1112223", row["cellulare"]);
            Assert.Equal("BIANCHI", row["citofono"]);
            // The local row is left with Modificato "0" once the edit is saved to the office.
            Assert.Equal("0", new Database().Selectcliente(1)[0].Modificato);
        }
    }
}
