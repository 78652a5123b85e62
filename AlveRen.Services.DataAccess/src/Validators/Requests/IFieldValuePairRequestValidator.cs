/*
 * Validates field-value pair requests by including the field request rules, so only the Field
 * property is checked.
 */
using FluentValidation;

using AlveRen.Services.DataAccess.Contracts.Requests;

namespace AlveRen.Services.DataAccess.Validators.Requests
{
    public class IFieldValuePairRequestValidator<TSource> : AbstractValidator<IFieldValuePairRequest<TSource>>
    {
        public IFieldValuePairRequestValidator()
        {
            Include(new IFieldRequestValidator<TSource>());
        }
    }
}
