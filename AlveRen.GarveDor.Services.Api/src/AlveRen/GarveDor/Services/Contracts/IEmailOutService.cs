/*
 * Declares two e-mail sending members that each take a SendEmailRequest and give a LanguageExt
 * Result<bool>.
 */
using AlveRen.GarveDor.Services.Dtos.Services.EmailOut;
using LanguageExt.Common;

namespace AlveRen.GarveDor.Services.Contracts
{
    public interface IEmailOutService
    {
        Result<bool> SendEmail(SendEmailRequest request);
        Result<bool> SendEmailNoReply(SendEmailRequest request);
    }
}
