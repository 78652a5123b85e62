/*
 * Runs the get-by-primary-key rules, then requires every entry of ExcludeOptionsFields and
 * IncludeHintsFields to be a property path on TSource. RuleForEach checks each element on its own,
 * so one bad entry fails only at its own index.
 */
using FluentValidation;

using AlveRen.Services.DataAccess.Contracts.Requests;
using AlveRen.Services.DataAccess.Validators.PropertyValidators;

namespace AlveRen.Services.DataAccess.Validators.Requests
{
    public class IGetFormByPrimaryKeyRequestValidator<TSource> : AbstractValidator<IGetFormByPrimaryKeyRequest<TSource>>
    {
        public IGetFormByPrimaryKeyRequestValidator()
        {
            Include(new IGetByPrimaryKeyRequestValidator<TSource>());
            RuleForEach(x => x.ExcludeOptionsFields)
                .PropertyPath<IGetFormByPrimaryKeyRequest<TSource>, TSource>();
            RuleForEach(x => x.IncludeHintsFields)
                .PropertyPath<IGetFormByPrimaryKeyRequest<TSource>, TSource>();
        }
    }
}
