/*
 * Joins the field request rules with the general get request rules (filter, sorting and include
 * fields) for single-field get requests.
 */
using FluentValidation;

using AlveRen.Services.DataAccess.Contracts.Requests;

namespace AlveRen.Services.DataAccess.Validators.Requests
{
    public class IGetFieldRequestValidator<TSource> : AbstractValidator<IGetFieldRequest<TSource>>
    {
        public IGetFieldRequestValidator()
        {
            Include(new IFieldRequestValidator<TSource>());
            Include(new IGetRequestValidator<TSource>());
        }
    }
}
