/*
 * Adds nothing to IDataAccessService; its only role is to bind that contract to the EmailAccount
 * domain aggregate.
 */
using AlveRen.GarveDor.Domain.Aggregates.EmailAccounts;
using AlveRen.Services.DataAccess.Contracts.Services;

namespace AlveRen.GarveDor.Services.Contracts.DataAccess.Aggregates.EmailAccounts
{
    public interface IEmailAccountService : IDataAccessService<EmailAccount>
    {
    }
}
