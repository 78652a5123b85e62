/*
 * Validates get-by-primary-key requests only through the include-fields rules; the key value gets
 * no rule from here.
 */
using FluentValidation;

using AlveRen.Services.DataAccess.Contracts.Requests;

namespace AlveRen.Services.DataAccess.Validators.Requests
{
    public class IGetByPrimaryKeyRequestValidator<TSource> : AbstractValidator<IGetByPrimaryKeyRequest<TSource>>
    {
        public IGetByPrimaryKeyRequestValidator()
        {
            Include(new IIncludeFieldsRequestValidator<TSource>());
        }
    }
}
