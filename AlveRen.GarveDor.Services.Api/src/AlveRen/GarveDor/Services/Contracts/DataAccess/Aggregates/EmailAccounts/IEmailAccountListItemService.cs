/*
 * Declares no members of its own; its whole contract is IReadOnlyDataAccessService bound to the
 * EmailAccountListItem DTO type.
 */
using AlveRen.GarveDor.Services.Dtos.Aggregates.EmailAccounts;
using AlveRen.Services.DataAccess.Contracts.Services;

namespace AlveRen.GarveDor.Services.Contracts.DataAccess.Aggregates.EmailAccounts
{
    public interface IEmailAccountListItemService : IReadOnlyDataAccessService<EmailAccountListItem>
    {
    }
}
