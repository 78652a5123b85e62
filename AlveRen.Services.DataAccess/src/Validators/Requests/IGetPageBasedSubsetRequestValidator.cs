/*
 * Validates page-paged get requests by joining the get request rules with the PageIndex and
 * PageSize bounds checks.
 */
using FluentValidation;
using FluentValidation.Validators;

using AlveRen.Services.DataAccess.Contracts.Requests;

namespace AlveRen.Services.DataAccess.Validators.Requests
{
    public class IGetPageBasedSubsetRequestValidator<TSource> : AbstractValidator<IGetPageBasedSubsetRequest<TSource>>
    {
        public IGetPageBasedSubsetRequestValidator()
        {
            Include(new IGetRequestValidator<TSource>());
            Include(new IPageBasedSubsetRequestValidator());
        }
    }
}
