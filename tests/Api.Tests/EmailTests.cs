/*
 * Runs against the shared in-process API server, each test through an ApiServiceContext signed in
 * as the fixture's technician. A mail sent without reply must show up as a row of the queue
 * database's sendmail table. E-mail accounts must be listed filtered, sorted and paged, read by
 * key only within the signed-in company, and offered as value options. Every test first sets the
 * company's service end date, since the fixture leaves it unset.
 */
using System.Text;
using AlveRen.Domain.SeedWork.DataQuerying.Sorting;
using AlveRen.GarveDor.Domain.Aggregates.EmailAccounts;
using AlveRen.GarveDor.Domain.Types.Email;
using AlveRen.GarveDor.Services.Api;
using AlveRen.GarveDor.Services.Dtos.Aggregates.EmailAccounts;
using AlveRen.GarveDor.Services.Dtos.Services.EmailOut;
using AlveRen.Services.DataAccess.Requests;

namespace Api.Tests;

[Collection(ApiServerCollection.Name)]
public class EmailTests(ApiServerFixture server)
{
    [Fact]
    public void SentMessageLandsInTheQueue()
    {
        server.SetServiceEndDate();
        var emailOut = new ApiServiceContext(server.BaseUrl, ApiServerFixture.Login()).EmailOutService;
        // A fresh Guid makes the subject unique, so the query below finds only this test's row,
        // although the queue database lives for the whole collection.
        var subject = "Rapporto " + Guid.NewGuid();
        var message = new EmailMessage
        {
            Sender = new EmailAddress("ufficio@example.com", "TERMOSERVICE SRL"),
            Recipients = { "l.bianchi@example.com", "m.bianchi@example.com" },
            CcRecipients = { "copia@example.com" },
            Subject = subject,
            Body = "In allegato il rapporto.",
            Attachments = { new EmailAttachment("rapporto.pdf", Encoding.ASCII.GetBytes("%PDF-1.4"), "application/pdf") },
        };

        // SendEmail takes the app's path (tests/App.Tests); the no-reply call only the client's.
        Assert.True(emailOut.SendEmailNoReply(new SendEmailRequest(ApiServerFixture.DittaId, message)).IsSuccess);
        var row = Assert.Single(ApiServerFixture.Rows($"SELECT * FROM `{ApiServerFixture.QueueDb}`.sendmail WHERE Oggetto = @Oggetto", ("@Oggetto", subject)));
        Assert.Equal("TERMOSERVICE SRL", row["ditta"]);
        Assert.Equal("ufficio@example.com", row["Mittente"]);
        // Both recipients are joined with a comma and a space into one column; the copy recipient
        // is not part of it.
        Assert.Equal("l.bianchi@example.com, m.bianchi@example.com", row["Destinatari"]);
        Assert.Equal("In allegato il rapporto.", row["TestoMessaggio"]);
        Assert.Equal("rapporto.pdf", row["Allegato1Nome"]);
        Assert.Equal("%PDF-1.4", Encoding.ASCII.GetString((byte[])row["Allegato1"]));
        // Only one attachment was sent, so the second attachment slot stays null.
        Assert.Null(row["Allegato2"]);
    }

    [Fact]
    public void AccountListIsFilteredSortedAndPaged()
    {
        server.SetServiceEndDate();
        var accounts = new ApiServiceContext(server.BaseUrl, ApiServerFixture.Login()).EmailAccountListItemService;

        // Three of the fixture's four senders belong to company 1, and two of those end in the
        // filtered domain; sender 4, of company 2, is never counted. Sorted descending, sender 1
        // comes before sender 2, so page index 1 of size 1 holds sender 2.
        var page = accounts.GetPageBasedSubsetResult(new GetPageBasedSubsetRequest<EmailAccountListItem>(
            pageIndex: 1, pageSize: 1, includeFields: Array.Empty<string>(), filter: "Email.EndsWith(\"@example.com\")",
            sorting: new[] { new SortCondition<EmailAccountListItem>("Email", SortDirection.Descending) }));

        var result = page.Match(value => value, error => throw error);
        // TotalResultCount counts the filtered rows (2), while TotalCount counts all of the
        // company's rows (3).
        Assert.Equal(2, result.TotalResultCount);
        Assert.Equal(3, result.TotalCount);
        var item = Assert.Single(result.Results);
        Assert.Equal("assistenza@example.com", item.Email);
        Assert.Equal("TERMOSERVICE SRL", item.Ditta.Display);
    }

    [Fact]
    public void AccountIsReadByKeyOnlyInItsCompany()
    {
        server.SetServiceEndDate();
        var accounts = new ApiServiceContext(server.BaseUrl, ApiServerFixture.Login()).EmailAccountService;

        // Sender 1 is the one with host, port and encryption set; its Porta text "587" comes back
        // as the int 587.
        var account = accounts.GetByPrimaryKey(new GetByPrimaryKeyRequest<EmailAccount>(new object[] { 1 })).Match(value => value, error => throw error);
        Assert.Equal(("smtp.example.com", 587, "TLS"), (account.Host, account.Port, account.TipoCrittografia));

        // Sender 4 exists but belongs to company 2, so the read returns null instead of failing.
        Assert.Null(accounts.GetByPrimaryKey(new GetByPrimaryKeyRequest<EmailAccount>(new object[] { 4 })).Match(value => value, error => throw error));
        var options = accounts.GetPrimaryKeyValueDisplayOptions(new GetOffsetBasedSubsetRequest<EmailAccount>(0, 0, Array.Empty<string>(), "Email.Contains(\"fatture\")"))
            .Match(value => value, error => throw error);
        // Only sender 3 contains the filtered word; its key comes back as the string "3" and its
        // display value is its e-mail.
        Assert.Equal("fatture@altro.it", Assert.Single(options, x => (string)x.Key == "3").Value);
    }

    [Fact]
    public void FieldOptionsListTheValuesInUse()
    {
        server.SetServiceEndDate();
        var context = new ApiServiceContext(server.BaseUrl, ApiServerFixture.Login());

        var encryptions = context.EmailAccountService.GetFieldValueDisplayOptions(new GetFieldRequest<EmailAccount>("TipoCrittografia"))
            .Match(value => value, error => throw error);
        // Sender 1 has TLS and senders 2 and 3 have no encryption type, which shows as "Nessuna";
        // Order() makes the check independent of the server's order.
        Assert.Equal(new[] { "Nessuna", "TLS" }, encryptions.Keys.Cast<string>().Order());

        var companies = context.EmailAccountListItemService.GetFilterValueDisplayOptions(new GetFieldRequest<EmailAccountListItem>("Ditta"))
            .Match(value => value, error => throw error);
        // Sender 4's company is left out, leaving one option whose key is company 1 as a string.
        Assert.Equal(KeyValuePair.Create<object, string>("1", "TERMOSERVICE SRL"), Assert.Single(companies));
    }
}
