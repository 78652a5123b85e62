/*
 * Drives the agenda screens of a booted device against a seeded office database and checks both
 * sides. It checks which appointments each day's list shows, what an arrival or a note writes to
 * the office agenda table and to the local LeggiAgenda copy, which intents the detail icons fire,
 * and how a new appointment is checked and saved. The constructor reseeds through the shared
 * fixture and adds three appointments, so each test starts from four office rows. The last test
 * instead fills the local customer and machine tables directly and boots without launching.
 */
using AndroidStandIn;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql;
using App.Tests.Fixtures;

namespace App.Tests
{
    /// <summary>The agenda: download and list, arrival with GPS, details and contacts, notes, a new appointment.</summary>
    [Collection(ActivatedCollection.Name)]
    public class AgendaTests
    {
        /// <summary>
        /// The fixture is shared by the collection. The constructor runs before each test, and
        /// ResetAndSeed returns the fixture after restoring the seed.
        /// </summary>
        readonly ActivatedFixture fixture;

        public AgendaTests(ActivatedFixture fixture)
        {
            this.fixture = fixture.ResetAndSeed();
            // Today's appointment with address and phones as the office writes them, one yesterday, one
            // tomorrow, and one today of another technician.
            ActivatedFixture.Rows("UPDATE agenda SET indirizzo = @indirizzo, telefono = @telefono WHERE IDagenda = @AppointmentId",
                new { indirizzo = "20121 MILANO (MI) - VIA VERDI, 5", telefono = "02 7654321 - 333 1234567", ActivatedFixture.AppointmentId });
            // Ids 2 to 4 have to differ from the seeded appointment's id, since a later test
            // counts exactly four office rows: these three plus the seeded one.
            Appointment(2, -1, "VERDI ANNA", ActivatedFixture.Technician);
            Appointment(3, 1, "NERI PAOLO", ActivatedFixture.Technician);
            Appointment(4, 0, "GIALLI ELSA", "ALTRO TECNICO");
        }

        /// <summary>
        /// days is an offset from today (-1 gives yesterday, 1 gives tomorrow). Each row runs 14:00
        /// to 15:00 on that day: ora and FineOra are the same date with 14 and 15 hours added.
        /// </summary>
        static void Appointment(int id, int days, string customer, string technician) =>
            ActivatedFixture.Insert("agenda", new
            {
                IDAgenda = id, data = DateTime.Today.AddDays(days), ora = DateTime.Today.AddDays(days).AddHours(14),
                FineOra = DateTime.Today.AddDays(days).AddHours(15), nominativo = customer, indirizzo = "VIA ROMA 1",
                causale = "RIPARAZIONE", annota = "DA EFFETTUARE", tecnico = technician,
            });

        /// <summary>
        /// Reads an office row back after a device action by taking the first row returned for the
        /// id.
        /// </summary>
        static Dictionary<string, object> Agenda(int id) => ActivatedFixture.Rows("SELECT * FROM agenda WHERE IDagenda = @id", new { id })[0];

        [Fact]
        public void the_agenda_lists_the_technicians_appointments_of_today_yesterday_and_tomorrow()
        {
            // The first screen, before any pick, is today's list. Picks 1 and 2 on FieldGiorno
            // switch it to yesterday and tomorrow, as the assertions below expect.
            using var device = Device.Boot(fixture.Home);

            device.Nav("nav_appuntamenti1");
            var today = device.Screen();
            device.Pick("FieldGiorno", 1);
            var yesterday = device.Screen();
            device.Pick("FieldGiorno", 2);
            var tomorrow = device.Screen();

            Assert.Contains("BIANCHI LUCA", today);
            Assert.DoesNotContain("GIALLI ELSA", today);
            Assert.Contains("VERDI ANNA", yesterday);
            Assert.DoesNotContain("BIANCHI LUCA", yesterday);
            Assert.Contains("NERI PAOLO", tomorrow);
            // Downloaded again, today's appointment keeps one team row for its technician.
            device.Nav("nav_appuntamenti1");
            // Counting the TecniciInterventi rows for the appointment catches a repeated download
            // that would add a second team row instead of keeping one.
            Assert.Single(fixture.Local<TecniciInterventi>(), t => t.IDagenda == ActivatedFixture.AppointmentId.ToString());
        }

        [Fact]
        public void arrival_writes_time_and_position_to_the_office_and_asks_before_overwriting()
        {
            using var device = Device.Boot(fixture.Home);
            // The fix is set before the tap, and its coordinates come back from the office row as
            // decimals (45.4642 and 9.19).
            device.Gps(45.4642, 9.19);
            device.Nav("nav_appuntamenti1");
            // Sets the lower bound for the arrival time a second back, which gives the range check
            // some slack around the write.
            var before = DateTime.Now.AddSeconds(-1);

            // The popup button on the first list row is the arrival action. Its write goes
            // straight to the office, and the local copy is marked as synced ("1").
            device.Tap("listView", 0, "ButtonPopupMenu");

            var row = Agenda(1);
            Assert.InRange((DateTime)row["DataArrivo"], before, DateTime.Now);
            Assert.Equal(45.4642m, (decimal)row["latArrivo"]);
            Assert.Equal(9.19m, (decimal)row["lonArrivo"]);
            Assert.Contains("Salvataggio eseguito", device.Snackbars);
            Assert.Equal("1", new LeggiAgenda().GetById("1").Sincronizzato);
            // Downloaded again into an emptied device (as after the next start), the row shows the arrival; a second
            // arrival asks, and "No" leaves it on the device too.
            fixture.ExecuteLocal("DELETE FROM Appuntamenti");
            device.Nav("nav_appuntamenti1");
            // The list must show the downloaded arrival formatted as dd/MM/yyyy HH:mm.
            Assert.Contains(((DateTime)row["DataArrivo"]).ToString("dd/MM/yyyy HH:mm"), device.Screen());
            // A second fix at other coordinates, answered with button 2 (No), must leave the first
            // position in place. Locally it reads back as text with ten decimals: 45.4642 becomes
            // "45.4642000000".
            device.Gps(45.5, 9.3);
            device.Tap("listView", 0, "ButtonPopupMenu");
            Assert.Contains("Sovrascrivere?", device.Screen());
            device.Button(2);
            Assert.Equal("45.4642000000", new LeggiAgenda().GetById("1").latArrivo);
        }

        [Fact]
        public void the_details_call_text_whatsapp_and_navigate_to_the_customer()
        {
            using var device = Device.Boot(fixture.Home);
            device.Nav("nav_appuntamenti1");
            device.Pick("listView", 0);

            device.Tap("imageViewCallCellulare");
            // Button 1 confirms the call prompt; the SMS, WhatsApp and map icons fire without one.
            device.Button(1);
            device.Tap("imageViewSmsTelefono");
            device.Tap("imageViewWhatsAppCellulare");
            device.Tap("imageViewMap");

            // These are worked from the seeded fields. telefono "02 7654321 - 333 1234567" splits
            // at " - " into the landline for SMS and the mobile for calls and WhatsApp, where the
            // mobile gets +39, escaped as %2B39. indirizzo "20121 MILANO (MI) - VIA VERDI, 5"
            // becomes number, street, town, province, postcode in the geo query.
            Assert.Equal(new[]
            {
                "android.intent.action.CALL tel:333 1234567",
                "android.intent.action.VIEW sms:02 7654321",
                "android.intent.action.VIEW http://api.whatsapp.com/send?phone=%2B39333%201234567&text=",
                "android.intent.action.VIEW geo:0,0?q=5, VIA VERDI, MILANO, MI, 20121",
            }, device.Records.Where(r => r.Kind == "intent").Select(r => r.Text));
        }

        [Fact]
        public void the_technicians_note_reaches_the_office_and_highlights_the_appointment()
        {
            using var device = Device.Boot(fixture.Home);
            device.Nav("nav_appuntamenti1");
            device.Pick("listView", 0);

            // Button 1 saves the note typed into the dialog's EditText. The note must reach
            // notetecnico with Evidenzia set, show on the detail screen, and mark the local row as
            // synced.
            device.Tap("button_notetecnico");
            device.Type("EditText", "Perdita d'acqua dal circolatore");
            device.Button(1);

            var row = Agenda(1);
            Assert.Equal("Perdita d'acqua dal circolatore", row["notetecnico"]);
            Assert.Equal(true, row["Evidenzia"]);
            Assert.Equal("Perdita d'acqua dal circolatore", device.View<TextView>("fieldNoteTecnico").Text);
            Assert.Equal("1", new LeggiAgenda().GetById("1").Sincronizzato);
        }

        [Fact]
        public void a_new_appointment_needs_a_customer_and_its_insert_is_rejected_by_mariadb_as_written()
        {
            using var device = Device.Boot(fixture.Home);
            device.Nav("nav_appuntamenti1");
            device.Start("pagAppuntamentoNuovo");

            // Saving with no customer must stop at the warning, and button 1 closes it.
            device.Tap("btnNuovoAppSalvaAppuntamento");
            Assert.Contains("Attenzione, manca il Cliente!", device.Screen());
            device.Button(1);

            // Typing BIAN and picking the first suggestion fills the form from the seeded
            // customer. The address is built as town, province in brackets, three spaces, then
            // street.
            device.Type("txtNuovoAppCliente", "BIAN");
            device.Pick("txtNuovoAppCliente", 0);
            Assert.Equal("MILANO (MI)   VIA VERDI", device.View<EditText>("txtNuovoAppIndirizzo").Text);
            Assert.Equal("02 7654321 - 333 1234567", device.View<EditText>("txtNuovoAppTelefono").Text);
            device.Tap("btnNuovoAppSalvaAppuntamento");

            // The statement uses #date# literals: MariaDB refuses it and the screen says so.
            Assert.Contains("Salvataggio non avvenuto!", device.Screen());
            // The count is still the four rows from the constructor, so the refused insert left
            // the office agenda unchanged.
            Assert.Equal(4, ActivatedFixture.Rows("SELECT IDagenda FROM agenda").Count);
        }

        [Fact]
        public void a_new_appointment_takes_the_machine_picked_the_first_too_and_skips_empty_fields()
        {
            // The local customer and machine tables are filled directly, so the form's suggestions
            // come from these rows. The device boots with launch: false and opens the form
            // straight away.
            var db = new App.Garvedor.mysql.Resources.DataHelper.Database();
            db.InsertCliente(new Rubrica { Id = 9, Rag_Soc = "NERI PAOLO" });
            db.InsertCliente(new Rubrica { Id = 1, Rag_Soc = "BIANCHI LUCA", Comune = "MILANO", Provincia = "MI", Indirizzo = "VIA VERDI" });
            db.InsertApparecchio(new Apparecchi { Id = 7, IdCliente = 1, apparecchio = "BAXI", comune = "MONZA", prov = "MB", IndUbicazione = "VIA ROMA 1", ResponsabileTelefono = "039 111" });
            db.InsertApparecchio(new Apparecchi { Id = 8, IdCliente = 1, apparecchio = "RIELLO" });
            using var device = Device.Boot(fixture.Home, launch: false);
            device.Start("pagAppuntamentoNuovo");
            string Text(string id) => device.View<TextView>(id).Text;

            // A customer and a machine with empty fields are picked without a crash; the machine list has no
            // placeholder, so its first row, shown at once and picked again, is a machine too.
            device.Type("txtNuovoAppCliente", "NERI");
            device.Pick("txtNuovoAppCliente", 0);
            // NERI PAOLO has no phone, so the phone field stays empty.
            Assert.Equal("", Text("txtNuovoAppTelefono"));
            device.Type("txtNuovoAppCliente", "BIAN");
            device.Pick("txtNuovoAppCliente", 0);
            // Picking BIANCHI selects machine 7 at once, and the machine's own place and phone
            // replace the customer's: "MONZA (MB)   VIA ROMA 1" and "039 111".
            Assert.Equal(("7", "MONZA (MB)   VIA ROMA 1", "039 111"), (Text("txtNuovoAppId"), Text("txtNuovoAppIndirizzo"), Text("txtNuovoAppTelefono")));
            // Index 1 is machine 8. Going back to 0 must select 7 again rather than leave 8 in the
            // field.
            device.Pick("DdlMacchine", 1);
            Assert.Equal("8", Text("txtNuovoAppId"));
            device.Pick("DdlMacchine", 0);
            Assert.Equal("7", Text("txtNuovoAppId"));
        }
    }
}
