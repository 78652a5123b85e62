/*
 * Validates requests that carry a single primary key value. PrimaryKeyValue must pass
 * KeyNotNullOrDefault, so null, values TypeHelper treats as null or default, and empty strings all
 * fail.
 */
using FluentValidation;


using AlveRen.Services.DataAccess.Contracts.Requests;
using AlveRen.Services.DataAccess.Validators.PropertyValidators;

namespace AlveRen.GarveDor.Services.Validators.Requests
{
    public class IPrimaryKeyValueRequestValidator<TPrimaryKey>
        : AbstractValidator<IPrimaryKeyValueRequest<TPrimaryKey>>
    {
        public IPrimaryKeyValueRequestValidator()
        {
            RuleFor(x => x.PrimaryKeyValue)
                .KeyNotNullOrDefault();
        }
    }
}
