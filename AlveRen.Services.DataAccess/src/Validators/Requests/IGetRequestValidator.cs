/*
 * Bundles the filter, sorting and include-fields validators, so any validator that includes this
 * one checks all three.
 */
using FluentValidation;

using AlveRen.Services.DataAccess.Contracts.Requests;

namespace AlveRen.Services.DataAccess.Validators.Requests
{
    public class IGetRequestValidator<TSource> : AbstractValidator<IGetRequest<TSource>>
    {
        public IGetRequestValidator()
        {
            Include(new IFilterRequestValidator<TSource>());
            Include(new ISortingRequestValidator<TSource>());
            Include(new IIncludeFieldsRequestValidator<TSource>());
        }
    }
}
