/*
 * Tests a site job of kind 3 that the office booked on today's appointment: the constructor resets
 * and seeds the fixture, then adds that job as codlav row 10. The test downloads it through the
 * appointments screen and adds a technician's hours in its form. It then syncs them to
 * costidipendenti, and finally opens and mails the job's PDF report.
 */
using AndroidStandIn;
using App.Garvedor.Domain;
using App.Garvedor.mysql;
using App.Tests.Fixtures;
using UglyToad.PdfPig;

namespace App.Tests
{
    /// <summary>Site "lavorazioni": the interventions of kind 3, listed and edited on screens nothing opens but their name.</summary>
    [Collection(ActivatedCollection.Name)]
    public class CantiereLavorazioneTests
    {
        readonly ActivatedFixture fixture;

        public CantiereLavorazioneTests(ActivatedFixture fixture)
        {
            this.fixture = fixture.ResetAndSeed();
            // A site job the office booked on today's appointment.
            ActivatedFixture.Insert("codlav", new
            {
                IdLavoro = 10, IDAGENDA = ActivatedFixture.AppointmentId, idcliente = ActivatedFixture.CustomerId, data = DateTime.Today,
                TipoIntervento = "3", AnagraficaCliente = "BIANCHI LUCA", Tecnico = ActivatedFixture.Technician, deslav = "POSA TUBAZIONI", Iva = 22,
            });
        }

        [Fact]
        public void A_site_job_gets_its_technician_synced_and_its_report_opened_with_the_technicians_company()
        {
            // The technician's company is 3, not the first.
            ActivatedFixture.Rows("UPDATE dati_ditta SET IDditta = @ditta", new { ditta = 3 });
            // The local user row moves to company 3 as well, so the PDF check below passes only if
            // the report finds the company through the technician's own IdDitta.
            fixture.ExecuteLocal("UPDATE Utente SET IdDitta = ? WHERE Id = ?", 3, 1);
            using var device = Device.Boot(fixture.Home);
            // The appointments' download brings the jobs booked on them.
            device.Nav("nav_appuntamenti1");
            // Single shows the download brought exactly the one job; its Iva 22 is stored locally
            // as the text "22".
            Assert.Equal("22", Assert.Single(fixture.Local<Interventi>()).IVA);
            device.Start("CantiereLavorazioneListActivity");
            device.Pick("lstDataInterventi", 0);
            Assert.IsType<CantiereLavorazioneFormActivity>(device.CurrentActivity);

            device.Pick("tabLayout", 2);
            device.Tap("fabAddNewTecnico");
            device.Type("fieldOraInizio", "08:00");
            device.Type("fieldOraFine", "11:30");
            device.Tap("buttonRight");
            // Row 0 shows the technician twice, the two typed times and their difference: 08:00 to
            // 11:30 gives 03:30.
            Assert.Contains("0: ROSSI MARIO | ROSSI MARIO | 08:00 | 11:30 | 03:30", device.Screen());
            device.Pick("tabLayout", 0);
            device.Tap("fabSincronizza");

            // Syncing writes exactly one cost row, tied to job 10 and holding the typed times in
            // the order of the SELECT.
            var cost = ActivatedFixture.Rows("SELECT IdLavoro, Tecnico, daOra, aOra FROM costidipendenti").Single();
            Assert.Equal("10 ROSSI MARIO 08:00 11:30", string.Join(" ", cost.Values));
            device.Back();
            device.Tap("lstDataInterventi", 0, "item_ButtonMenu");
            device.Menu("menuItem_SaveAndOpen");
            device.Tap("modal_report_params_select_button_pdf");
            var opened = device.Intents.Last();
            Assert.Equal("android.intent.action.VIEW", opened.Action);
            // The view intent carries a file URI; LocalPath turns it into the path PdfPig opens.
            var path = new Uri(opened.Data.ToString()).LocalPath;
            using (var pdf = PdfDocument.Open(path))
                Assert.Contains("TERMOSERVICE", pdf.GetPage(1).Text);
            File.Delete(path); // a file of the same second would ask before overwriting
            device.Tap("lstDataInterventi", 0, "item_ButtonMenu");
            device.Menu("menuItem_SaveAndSendByEmail");
            device.Tap("modal_report_params_select_button_pdf");
            // Mailing the report puts exactly one attachment, the new PDF, on the e-mail form.
            var attached = Assert.Single(Assert.IsType<App.Garvedor.mysql.Activities.Forms.EmailMessageFormActivity>(device.CurrentActivity).ViewModel.FormData.AttachmentPaths);
            Assert.True(File.Exists(attached));
            // The opened PDF and the attached one are saved in the same folder.
            Assert.Equal(Path.GetDirectoryName(path), Path.GetDirectoryName(attached));
        }
    }
}
