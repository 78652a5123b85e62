/*
 * Checks that a string parses as a System.Linq.Dynamic.Core lambda from TEntity to bool, using a
 * new default ParsingConfig on each call. Any exception the parser throws becomes a failed check
 * instead of propagating. No message template is overridden here, so the failure text comes from
 * the FluentValidation base.
 */
using System.Linq.Dynamic.Core;
using FluentValidation.Validators;

using AlveRen.Services.DataAccess.Resources;

namespace AlveRen.Services.DataAccess.Validators.PropertyValidators
{
    public class FilterExpressionValidator<T, TEntity>
        : PropertyValidator<T, string>
    {
        // Properties.
        public override string Name { get { return "FilterExpressionValidator"; } }

        // Constructors.
        public FilterExpressionValidator()
        {
        }

        // Methods.
        public override bool IsValid(FluentValidation.ValidationContext<T> context, string value)
        {
            try
            {
                // The parsed lambda is thrown away; only whether parsing succeeds matters.
                DynamicExpressionParser.ParseLambda<TEntity, bool>(new ParsingConfig(), true, value);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
