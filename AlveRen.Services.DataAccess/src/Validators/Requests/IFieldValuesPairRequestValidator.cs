/*
 * Validates field-values pair requests by including the field request rules, so only the Field
 * property is checked.
 */
using FluentValidation;

using AlveRen.Services.DataAccess.Contracts.Requests;

namespace AlveRen.Services.DataAccess.Validators.Requests
{
    public class IFieldValuesPairRequestValidator<TSource> : AbstractValidator<IFieldValuesPairRequest<TSource>>
    {
        public IFieldValuesPairRequestValidator()
        {
            Include(new IFieldRequestValidator<TSource>());
        }
    }
}
