/*
 * Fills in the gas-appliance check form for machine 1 and then reads back what it stored and
 * printed. Opening the appointments first downloads the machine, so the form, started by name with
 * idMacchina=1, shows its model, serial and responsible person. Values are typed across several
 * tabs and saved with the floating button, then read back through LeggiImpianto. The two
 * signatures are read back through LeggiFirme by the report's Id. Both report formats are then
 * generated, and PdfPig extracts their words to show the typed values reach each PDF.
 */
using AndroidStandIn;
using App.Garvedor.Domain;
using App.Garvedor.mysql;
using App.Garvedor.mysql.Activities.Forms;
using App.Tests.Fixtures;
using UglyToad.PdfPig;

namespace App.Tests
{
    /// <summary>The gas-appliance check form (started by name): the machine's data, save, signatures and its report.</summary>
    [Collection(ActivatedCollection.Name)]
    public class RcmApparecchioGasFormTests
    {
        readonly ActivatedFixture fixture;

        public RcmApparecchioGasFormTests(ActivatedFixture fixture) => this.fixture = fixture.ResetAndSeed();

        /// <summary>
        /// Joins every word of every page with single spaces, so a multi-word phrase matches as
        /// long as its words come out in order.
        /// </summary>
        static string PdfWords(string path)
        {
            using var pdf = PdfDocument.Open(path);
            return string.Join(" ", pdf.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
        }

        [Fact]
        public void The_gas_appliance_form_shows_the_machine_saves_signs_and_prints_what_was_typed()
        {
            using var device = Device.Boot(fixture.Home);
            device.Nav("nav_appuntamenti1"); // downloads the appointment's machine
            device.Start("RcmApparecchioGasFormActivity", "idMacchina=1");

            Assert.IsType<RcmApparecchioGasFormActivity>(device.CurrentActivity);
            Assert.Equal(("LUNA 24", "BX2400123"), (device.View<Android.Widget.TextView>("apparecchio_modello_textView").Text, device.View<Android.Widget.TextView>("apparecchio_matricola_textView").Text));
            Assert.Equal("BIANCHI", device.View<Android.Widget.TextView>("impianto_responsabile_cognome_textView").Text);

            // The tabs used are 1 (protocol and times), 2 (section B answers), 4 (manufacturer
            // checks), 6 (work done and observations) and 7 (signatures).
            device.Pick("form_rcm_apparecchio_gas_tabLayout", 1);
            device.Type("rapporto_numero_protocollo", "RCM-7");
            device.Type("rapporto_ora_inizio", "08:30");
            device.Type("rapporto_ora_fine", "09:15");
            device.Pick("form_rcm_apparecchio_gas_tabLayout", 2);
            device.Check("rapporto_b2_1_si");
            device.Pick("form_rcm_apparecchio_gas_tabLayout", 4);
            device.Check("rapporto_verifiche_fabbricante_esito_positivo_no");
            device.Pick("form_rcm_apparecchio_gas_tabLayout", 6);
            device.Type("rapporto_lavori_effettuati_editText", "TERMOCOPPIA SOSTITUITA");
            device.Type("rapporto_osservazioni_editText", "NESSUNA PERDITA");
            device.Tap("fabSave");

            Assert.Contains("Record salvato", device.Snackbars);
            var rcm = new LeggiImpianto().GetByIdMacchina(ActivatedFixture.MachineId);
            // The radio answers are stored as codes: the "yes" on B2_1 becomes "1", and the
            // manufacturer check's "no" becomes "2" in Campo3.
            Assert.Equal(("RCM-7", "08:30", "09:15", "1", "2"), (rcm.Prot, rcm.DalleOre, rcm.AlleOre, rcm.B2_1, rcm.Campo3));
            // After the save, Modificato is "1" and Sincronizzato is "0".
            Assert.Equal(("TERMOCOPPIA SOSTITUITA", "NESSUNA PERDITA", "1", "0"), (rcm.Lavori, rcm.osservazioni, rcm.Modificato, rcm.Sincronizzato));

            device.Pick("form_rcm_apparecchio_gas_tabLayout", 7);
            device.Tap("rapporto_firma_cliente_button");
            device.Sign("signaturePadView");
            device.Tap("buttonCenter");
            device.Tap("rapporto_firma_tecnico_button");
            device.Sign("signaturePadView");
            device.Tap("buttonCenter");
            // The signatures are stored against the saved report's Id, read as an offline report.
            var firme = new LeggiFirme().GetByIdRapportoOffline(rcm.Id);
            Assert.NotEmpty(firme.FirmaCliente);
            Assert.NotEmpty(firme.FirmaTecnico);

            // A4 opened, 80 mm shared: both print the values typed.
            device.Menu("action_save_reportAndOpen");
            device.Tap("modal_report_params_select_button_pdf");
            // The opened file's path is the data of the last intent the device recorded.
            var a4 = device.Intents.Last().Data.Path;
            device.Menu("action_save_reportAndShare");
            device.Tap("modal_report_params_select_button_pdf_a4");
            // A share record reads "…: path", so the path starts two characters after the first ":
            // ".
            var strip = device.Records.Last(r => r.Kind == "share").Text;
            foreach (var path in new[] { a4, strip[(strip.IndexOf(": ") + 2)..] })
            {
                // Each file name is RCM_GAS_, then the protocol, then the customer name
                // upper-cased with underscores, then the format, and it ends in PDF.
                Assert.Matches("RCM_GAS_RCM-7_BIANCHI_LUCA_(A4|80MM)_.*PDF$", path);
                var text = PdfWords(path);
                Assert.Contains("RCM-7", text);
                Assert.Contains("LUNA 24", text);
                Assert.Contains("08:30", text);
                Assert.Contains("TERMOCOPPIA SOSTITUITA", text);
                Assert.Contains("NESSUNA PERDITA", text);
            }
        }
    }
}
