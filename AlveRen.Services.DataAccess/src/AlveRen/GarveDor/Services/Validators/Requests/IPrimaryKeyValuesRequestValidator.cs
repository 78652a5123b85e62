/*
 * Validator type for requests carrying several primary key values. Its constructor adds no rules,
 * so it reports no failures itself.
 */
using FluentValidation;
using FluentValidation.Validators;

using AlveRen.Services.DataAccess.Contracts.Requests;

namespace AlveRen.GarveDor.Services.Validators.Requests
{
    public class IPrimaryKeyValuesRequestValidator<TEntity>
        : AbstractValidator<IPrimaryKeyValuesRequest<TEntity>>
    {
        public IPrimaryKeyValuesRequestValidator()
        {
        }
    }
}
