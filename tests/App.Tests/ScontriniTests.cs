/*
 * Covers receipts from the list, through the form and the print request, to the PDFs. The
 * constructor reseeds the database and maps both receipt departments to VAT code 1.
 * NewReceiptWithLine is the shared setup: it syncs presets while online, downloads today's
 * customers and builds a receipt for the first one with the call-fee preset line. SendToPrint puts
 * that receipt on the server's print queue. Tests stand in for the office printer agent by
 * updating the server row, then check the print state read back, the local rows, and the PDF page
 * widths from MediaBox: 595 pt for A4, and 226 pt for the 80 mm strip.
 */
using AndroidStandIn;
using Android.Widget;
using App.Garvedor.Domain;
using App.Garvedor.mysql;
using App.Garvedor.mysql.Activities.Forms;
using App.Tests.Fixtures;

namespace App.Tests
{
    /// <summary>
    /// Receipts on the device: the list (started by name, nothing in the app reaches it), the form with its lines, the
    /// print request to the company database, the print state read back and the receipt PDFs.
    /// </summary>
    [Collection(ActivatedCollection.Name)]
    public class ScontriniTests
    {
        readonly ActivatedFixture fixture;

        public ScontriniTests(ActivatedFixture fixture)
        {
            this.fixture = fixture.ResetAndSeed();
            // The receipt settings name each department's VAT code by its id, as the receipt screens read them.
            ActivatedFixture.Rows("UPDATE scontriniconfigurazioni SET Reparto1 = @IdIva, Reparto2 = @IdIva", new { IdIva = "1" });
        }

        /// <summary>Boots, downloads the presets with the drawer's sync, opens the receipt list and starts a new receipt for today's customer with the call-fee preset.</summary>
        Device NewReceiptWithLine()
        {
            // The call-fee preset (store 99) names its VAT code by id, as the receipt settings do.
            ActivatedFixture.Rows("UPDATE articoli SET Iva = @idIva WHERE IDarticolo = @id", new { idIva = 1, id = 1 });
            // The site is disposed when this method returns, so the online check points at it only
            // while the sync and downloads below run.
            using var site = new LoopbackSite();
            var device = Device.Boot(fixture.Home);
            site.ServeInternetCheck();
            // The drawer's sync downloads the presets while the check finds the device online.
            device.Nav("nav_syncro");
            // Today's appointments bring their customers onto the device.
            device.Nav("nav_appuntamenti1");
            device.Start("ScontrinoListActivity");
            device.Tap("all_fab_add_new");
            device.Tap("scontrino_cliente_input");
            // The first entry in the customer picker is the customer that today's appointment
            // brought down.
            device.Pick("modal_entityselect_list", 0);
            device.Pick("scontrino_form_tablayout", 1);
            device.Tap("fab_add_righiscontrini");
            device.Tap("ButtonSearchArticolo");
            // The menu switches the article search to presets; the first preset is picked and the
            // line is confirmed.
            device.Menu("ActionSelectVocePredefinita");
            device.Pick("modal_entityselect_list", 0);
            device.Tap("buttonRight");
            return device;
        }

        /// <summary>Sends the receipt on screen to the printer and answers no to waiting for the print.</summary>
        static void SendToPrint(Device device)
        {
            device.Pick("scontrino_form_tablayout", 0);
            device.Tap("scontrini_form_fab_submit");
            device.Tap("scontrini_form_fab_send");
            // This reply returns to the receipt list, as the tests show by checking the current
            // activity.
            device.Button(2);
        }

        [Fact]
        public void A_new_receipt_takes_its_customer_and_a_preset_line_with_the_department_VAT_in_its_totals()
        {
            using var device = NewReceiptWithLine();

            // The line is shown as description, quantity and VAT rate.
            Assert.Contains("DIRITTO DI CHIAMATA | 1,00 | IVA 22%", device.Screen());
            // Opened and closed unchanged, the line asks nothing.
            device.Pick("fragment_scontrini_rigoscontrinoform_listview_righi", 0);
            device.Tap("buttonLeft");
            Assert.Null(device.CurrentDialog);
            device.Pick("scontrino_form_tablayout", 0);
            // The line's price includes VAT. With 22 % VAT, 36,60 / 1,22 = 30,00 taxable, and
            // 36,60 − 30,00 = 6,60 VAT.
            Assert.Equal(("36,60", "30,00", "6,60"), (device.View<TextView>("scontrino_totale_input").Text,
                device.View<TextView>("scontrino_totaleimponibile_input").Text, device.View<TextView>("scontrino_totaleiva_input").Text));
            var scontrino = Assert.Single(fixture.Local<Scontrini>());
            var riga = Assert.Single(fixture.Local<ScontriniDettagli>());
            // The local line points to its receipt by the offline id and keeps the gross price
            // 36.60 with department 2.
            Assert.Equal((ActivatedFixture.CustomerId, scontrino.IdOffline, 36.60, 2), (scontrino.IdCliente, riga.IdScontrinoOffline, riga.Prezzo, riga.IdReparto));
            // Saved and started anew, the line form starts empty.
            device.Pick("scontrino_form_tablayout", 1);
            device.Pick("fragment_scontrini_rigoscontrinoform_listview_righi", 0);
            device.Tap("buttonTitleRight");
            device.Menu("modal_title_menuitem_savenew");
            // Save-and-new clears the line form, leaving an empty description and a price of 0,00.
            Assert.Equal(("", "0,00"), (device.View<EditText>("FieldDescrizione").Text, device.View<EditText>("FieldPrezzo").Text));
        }

        [Fact]
        public void A_line_without_description_and_a_malformed_fiscal_code_are_refused_as_the_validators_say()
        {
            using var device = NewReceiptWithLine();

            device.Tap("fab_add_righiscontrini");
            // Confirming an empty new line triggers the required-field validator.
            device.Tap("buttonRight");
            Assert.Contains("0: Campo obbligatorio", device.Screen());
            device.Button(2);
            // Dismissing the error and going back leaves the line unsaved and returns to the
            // receipt.
            device.Back();
            device.Pick("scontrino_form_tablayout", 0);
            // This is an 11-character partial code, short of the 16 characters of a personal
            // fiscal code.
            device.Type("scontrino_codicefiscale_input", "BNCLCU80A01");
            device.Menu("menu_action_scontrino_save");
            Assert.Contains("0: Valore non valido", device.Screen());

            // Neither refusal reached storage: there is still one line, and the receipt's fiscal
            // code is still empty.
            Assert.Single(fixture.Local<ScontriniDettagli>());
            Assert.Equal("", Assert.Single(fixture.Local<Scontrini>()).CodiceFiscale);
        }

        [Fact]
        public void Sent_to_print_the_receipt_waits_in_the_company_database_and_the_list_reads_back_its_print_state()
        {
            // The technician's company is 3, not the first.
            ActivatedFixture.Rows("UPDATE dati_ditta SET IDditta = @ditta", new { ditta = 3 });
            // The local user gets company 3 as well; the server receipt below carries IdDitta 3.
            fixture.ExecuteLocal("UPDATE Utente SET IdDitta = ? WHERE Id = ?", 3, 1);
            using var device = NewReceiptWithLine();

            SendToPrint(device);

            // After the print request, the app is back on the receipt list.
            Assert.IsType<ScontrinoListActivity>(device.CurrentActivity);
            var server = ActivatedFixture.Rows("SELECT * FROM scontrini").Single();
            // DaStampare and Stampato come back from MySQL as sbyte, hence the casts: the receipt
            // is queued (1) and not yet printed (0).
            Assert.Equal(((sbyte)1, (sbyte)0, ActivatedFixture.CustomerId, 3), (server["DaStampare"], server["Stampato"], server["IdCliente"], server["IdDitta"]));
            var riga = ActivatedFixture.Rows("SELECT * FROM scontrinidettagli").Single();
            // The server line links to the server receipt's Id and holds the price as decimal
            // 36.60.
            Assert.Equal((server["Id"], "DIRITTO DI CHIAMATA", 36.60m), (riga["IdScontrino"], riga["Descrizione"], riga["Prezzo"]));

            // The office's printer agent prints it.
            ActivatedFixture.Rows("UPDATE scontrini SET Stampato = @Stampato, Documento = @Documento, DataOra = @DataOra",
                new { Stampato = 1, Documento = "DOCUMENTO N. 0012-0003", DataOra = "13-12-2026 12:05" });
            // The row's menu button opens its item menu. AggiornaStatoStampa copies the server's
            // print fields into the local receipt.
            device.Tap("all_list_view", 0, "item_ButtonMenu");
            device.Menu("menuItem_AggiornaStatoStampa");

            var scontrino = Assert.Single(fixture.Local<Scontrini>());
            // Stampato is cast to int before being compared with the expected printed state 1.
            Assert.Equal((1, "DOCUMENTO N. 0012-0003", "13-12-2026 12:05"), ((int)scontrino.Stampato, scontrino.Documento, scontrino.DataOra));
            Assert.Contains("Stampato", device.Screen());
        }

        [Fact]
        public void The_list_syncs_a_receipt_and_once_printed_saves_its_A4_and_strip_PDFs_to_open_and_share()
        {
            using var device = NewReceiptWithLine();
            // Back leaves the form for the list that the item menus act on.
            device.Back();
            device.Tap("all_list_view", 0, "item_ButtonMenu");
            // Syncing uploads the receipt, creating the single server row whose Id is kept for the
            // last check.
            device.Menu("menuItem_Sincronizza");
            var id = ActivatedFixture.Rows("SELECT Id FROM scontrini").Single()["Id"];
            device.Tap("all_list_view", 0, "item_ButtonMenu");
            device.Menu("menuItem_SaveAndOpen");
            // Before the receipt is printed, save-and-open answers with a message containing "non"
            // instead of a PDF.
            Assert.Contains("non", device.View<TextView>("android:message").Text);
            device.Button(1);

            ActivatedFixture.Rows("UPDATE scontrini SET Stampato = @Stampato, Documento = @Documento, DataOra = @DataOra",
                new { Stampato = 1, Documento = "DOCUMENTO N. 0012-0003", DataOra = "13-12-2026 12:05" });
            device.Tap("all_list_view", 0, "item_ButtonMenu");
            device.Menu("menuItem_AggiornaStatoStampa");
            device.Tap("all_list_view", 0, "item_ButtonMenu");
            device.Menu("menuItem_SaveAndOpen");
            device.Tap("modal_report_params_select_button_pdf");
            var a4 = Assert.Single(device.Intents, i => i.Action == "android.intent.action.VIEW").Data.Path;
            // The file name is built from DataOra, with the space turned into an underscore and
            // the colon into a dash, followed by the document number without its "DOCUMENTO N. "
            // prefix.
            Assert.Contains("/GarveDor/Reports/Scontrini/SCONTRINO_13-12-2026_12-05_0012-0003_", a4);
            // A MediaBox 595 pt wide is an A4 page.
            Assert.Contains("MediaBox[0 0 595", File.ReadAllText(a4));
            File.Delete(a4);
            device.Tap("all_list_view", 0, "item_ButtonMenu");
            device.Menu("menuItem_SaveAndShare");
            device.Tap("modal_report_params_select_button_pdf_a4");
            // The shared path is the text after the last ": " of the single share record.
            var strip = Assert.Single(device.Records, r => r.Kind == "share").Text.Split(": ").Last();
            // A MediaBox 226 pt wide is the 80 mm strip, since 80 mm ≈ 226.8 pt.
            Assert.Contains("MediaBox[0 0 226", File.ReadAllText(strip));
            device.Tap("all_list_view", 0, "item_ButtonMenu");
            device.Menu("menuItem_SaveAndSendByEmail");
            device.Tap("modal_report_params_select_button_pdf_a4");
            var mail = Assert.IsType<EmailMessageFormActivity>(device.CurrentActivity).ViewModel.FormData;
            // The mail form is prefilled with the customer's one address and one attachment.
            Assert.Equal(("l.bianchi@example.com", 1), (Assert.Single(mail.Recipients), mail.AttachmentPaths.Count));
            // The local receipt now holds the server's Id, so the sync wrote that Id back to the
            // device.
            Assert.Equal(id, Assert.Single(fixture.Local<Scontrini>()).Id);
        }
        [Fact]
        public void The_receipt_form_saves_its_printed_receipts_PDF_with_the_lines_and_VAT_to_open_share_and_mail()
        {
            using var device = NewReceiptWithLine();
            // From the form too, archiving before the receipt is printed ends in the "non"
            // message.
            device.Menu("menu_action_scontrino_save_and_archive_open");
            Assert.Contains("non", device.View<TextView>("android:message").Text);
            device.Button(1);
            SendToPrint(device);
            ActivatedFixture.Rows("UPDATE scontrini SET Stampato = @Stampato, Documento = @Documento, DataOra = @DataOra",
                new { Stampato = 1, Documento = "DOCUMENTO N. 0012-0004", DataOra = "13-12-2026 12:05" });
            device.Tap("all_list_view", 0, "item_ButtonMenu");
            device.Menu("menuItem_AggiornaStatoStampa");
            // Reopening the form by offline id loads the receipt with the print state just read
            // back.
            device.Start("ScontrinoFormActivity", "id=" + Assert.Single(fixture.Local<Scontrini>()).IdOffline);

            device.Menu("menu_action_scontrino_save_and_archive_open");
            device.Tap("modal_report_params_select_button_pdf_a4");
            var strip = Assert.Single(device.Intents, i => i.Action == "android.intent.action.VIEW").Data.Path;
            Assert.Contains("/GarveDor/Reports/Scontrini/SCONTRINO_13-12-2026_12-05_0012-0004_", strip);
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(strip))
            {
                var text = string.Join(" ", pdf.GetPage(1).GetWords().Select(w => w.Text));
                // Each printed line shows description, VAT rate and gross price.
                Assert.Contains("DIRITTO DI CHIAMATA 22% 36,60", text);
                // The 36,60 include the VAT at 22 %: 6,60.
                Assert.Contains("DI CUI IVA 6,60", text);
            }
            device.Menu("menu_action_scontrino_save_and_archive_share");
            device.Tap("modal_report_params_select_button_pdf");
            var a4 = Assert.Single(device.Records, r => r.Kind == "share").Text.Split(": ").Last();
            Assert.Contains("MediaBox[0 0 595", File.ReadAllText(a4));
            device.Menu("menu_action_scontrino_save_and_archive_send_by_email");
            device.Tap("modal_report_params_select_button_pdf");
            var mail = Assert.IsType<EmailMessageFormActivity>(device.CurrentActivity).ViewModel.FormData;
            Assert.Equal("l.bianchi@example.com", Assert.Single(mail.Recipients));
            // The single attachment is a file that exists on the device.
            Assert.True(File.Exists(Assert.Single(mail.AttachmentPaths)));
        }
    }
}
