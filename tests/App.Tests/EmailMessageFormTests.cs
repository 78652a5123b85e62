/*
 * A single test saves today's intervention and builds its PDF report into the e-mail form. It
 * checks that the form rejects a malformed recipient. It then sends the mail twice: once through
 * the in-process API server, and once without reply straight into the queue database. Both sends
 * must leave a queue row naming the company, the sender, the customer and the PDF. The constructor
 * resets and seeds the fixture, then creates the queue user the no-reply connection signs in with,
 * granted only INSERT.
 */
using Android.App;
using Android.Widget;
using App.Garvedor.mysql.Activities.Forms;
using App.Garvedor.mysql.AppSettings;
using App.Garvedor.mysql.Helpers;
using App.Tests.Fixtures;

namespace App.Tests
{
    /// <summary>
    /// A report mailed from the e-mail form: sent through the REST API replacement (run in this process) and without
    /// reply through the e-mail queue database; both land in the queue table.
    /// </summary>
    [Collection(ActivatedCollection.Name)]
    public class EmailMessageFormTests
    {
        readonly ActivatedFixture fixture;

        public EmailMessageFormTests(ActivatedFixture fixture)
        {
            this.fixture = fixture.ResetAndSeed();
            // The queue database's user, as the no-reply connection names it.
            ActivatedFixture.Rows("CREATE USER IF NOT EXISTS '<DB_USER>'@'%' IDENTIFIED BY '<DB_PASSWORD>'; GRANT INSERT ON sendmailclientidbase.* TO '<DB_USER>'@'%'");
        }

        [Fact]
        public void The_report_mail_refuses_a_bad_address_then_is_queued_through_the_API_and_without_reply_with_its_PDF()
        {
            // The technician's company is 3, not the first: the queue rows name it.
            ActivatedFixture.Rows("UPDATE dati_ditta SET IDditta = @ditta; UPDATE mittente SET IdDitta = @ditta", new { ditta = 3 });
            fixture.ExecuteLocal("UPDATE Utente SET IdDitta = ? WHERE Id = ?", 3, 1);
            using var server = ApiReplacement.Start();
            // The server runs the service for company 3, the company the local user is moved to,
            // before the app boots and signs in.
            ApiReplacement.SetServiceEndDate(server, 3);
            using var device = ApiReplacement.Boot(fixture, server, () =>
            {
                // On the first boot the app stores the technician's credentials and the queue
                // database's host and port, which it reads when it starts again.
                AuthenticationHelper.StoreCredentialsToSharedPreferences(
                    Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Application.Context), ApiReplacement.Login());
                Settings.SendEmailDbHost = ActivatedFixture.DbHost;
                Settings.SendEmailDbPort = int.Parse(ActivatedFixture.DbPort);
            });
            device.Nav("nav_appuntamenti1");
            device.Pick("listView", 0);
            device.Tap("button_intervento");
            device.Type("fieldIntervento_NumeroProtocollo", "36");
            device.Tap("fabSalva");
            device.Menu("action_save_and_send");
            device.Tap("modal_report_params_select_button_pdf");
            var pdf = Assert.Single(Assert.IsType<EmailMessageFormActivity>(device.CurrentActivity).ViewModel.FormData.AttachmentPaths);

            device.Tap("activity_form_email_tab_recipients_button_add");
            // The address has no @, so the dialog shows the validation message, and button 2 then
            // closes it without adding the recipient.
            device.Type("dialog_chip_message_get_text_field_text", "bianchi.example.com");
            device.Button(1);
            Assert.Equal("Indirizzo e-mail non valido", device.View<TextView>("dialog_chip_message_get_text_field_text_validation_summary").Text);
            device.Button(2);
            device.Menu("menu_form_email_send");
            device.Menu("menu_form_email_send_noreply");

            // Each send shows its own snackbar, so two are expected.
            Assert.Equal(2, device.Snackbars.Count(s => s == "Messaggio inviato"));
            var queued = ActivatedFixture.Rows("SELECT * FROM sendmailclientidbase.sendmail");
            Assert.Equal(2, queued.Count);
            Assert.All(queued, row =>
            {
                Assert.Equal(("TERMOSERVICE SRL", "ufficio@example.com", "l.bianchi@example.com", Path.GetFileName(pdf)),
                    (row["ditta"], row["Mittente"], row["Destinatari"], row["Allegato1Nome"]));
                // The queued attachment holds the PDF file's bytes unchanged.
                Assert.Equal(File.ReadAllBytes(pdf), row["Allegato1"]);
            });
        }
    }
}
