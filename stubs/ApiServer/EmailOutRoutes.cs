// REST API server replacement, Services/EmailOut: puts the messages into the e-mail queue table, mapped as the app's DsSendEmail maps them.
using AlveRen.GarveDor.Services.Dtos.Services.EmailOut;

namespace ApiServer;

public static class EmailOutRoutes
{
    /// <summary>The queue has five attachment slots.</summary>
    public const int AttachmentSlots = 5;

    public static void Map(RouteGroupBuilder group)
    {
        group.MapPost("SendEmail", Queue);
        group.MapPost("SendEmailNoReply", Queue);
    }

    /// <summary>
    /// ditta is the name of the request's company, Mittente the sender's address, Destinatari the recipients joined
    /// with ", ", then subject, body and the first five attachments with their names; a value that is null is left
    /// out. CC, BCC and reply-to have no column.
    /// </summary>
    private static IResult Queue(SendEmailRequest request, CompanyDatabase db)
    {
        var message = request.EmailMessage;
        var columns = new Dictionary<string, object>();
        void Add(string column, object value)
        {
            if (value != null)
                columns.Add(column, value);
        }
        Add("ditta", db.CompanyName(request.DittaId));
        Add("Mittente", message.Sender.Email);
        Add("Destinatari", string.Join(", ", message.Recipients));
        Add("Oggetto", message.Subject);
        Add("TestoMessaggio", message.Body);
        var attachments = message.Attachments.Take(AttachmentSlots).ToList();
        for (var i = 0; i < attachments.Count; i++)
        {
            Add("Allegato" + (i + 1), attachments[i].FileContent);
            Add("Allegato" + (i + 1) + "Nome", attachments[i].FileName);
        }
        db.QueueEmail(columns);
        return Results.Ok();
    }
}
