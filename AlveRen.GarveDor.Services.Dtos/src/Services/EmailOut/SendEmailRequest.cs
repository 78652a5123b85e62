/*
 * Asks for an email to be sent for a given DittaId. EmailMessage is never null, because the
 * constructor assigns through the property, which turns a null message into an empty one.
 */
using AlveRen.GarveDor.Domain.Types.Email;

namespace AlveRen.GarveDor.Services.Dtos.Services.EmailOut
{
    public class SendEmailRequest
    {
        public int DittaId { get; set; }

        private EmailMessage emailMessage = new EmailMessage();
        public EmailMessage EmailMessage
        {
            get => emailMessage ?? new EmailMessage();
            set => emailMessage = value ?? new EmailMessage();
        }

        public SendEmailRequest() { }
        public SendEmailRequest(int dittaId, EmailMessage emailMessage)
        {
            DittaId = dittaId;
            EmailMessage = emailMessage;
        }
    }
}
