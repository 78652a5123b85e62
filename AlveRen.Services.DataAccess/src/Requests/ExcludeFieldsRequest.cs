/*
 * Describes which properties of TSource to leave out, kept in two matching forms: property path
 * strings exposed through ExcludeFields and typed lambdas returned by GetExcludeFieldExpressions.
 * Each input constructor validates the form it receives and derives the other through
 * ReflectionHelper, so both fields name the same properties. A null argument is rejected, while an
 * empty one leaves both fields as empty arrays. The parameterless constructor keeps the empty
 * field initializers.
 */
using AlveRen.Domain.SeedWork.Guards;
using AlveRen.ReflectionHelpers;
using AlveRen.Services.DataAccess.Contracts.Requests;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace AlveRen.Services.DataAccess.Requests
{
    public class ExcludeFieldsRequest<TSource> : IExcludeFieldsRequest<TSource>
    {
        public IEnumerable<string> ExcludeFields
        {
            get => excludeFields;
        }

        private IEnumerable<Expression<Func<TSource, object>>> excludeFieldExpressions = Array.Empty<Expression<Func<TSource, object>>>();
        private IEnumerable<string> excludeFields = Array.Empty<string>();

        public ExcludeFieldsRequest()
        {
        }

        public ExcludeFieldsRequest(IEnumerable<Expression<Func<TSource, object>>> excludeFieldExpressions)
        {
            CommunityToolkit.Diagnostics.Guard.IsNotNull(excludeFieldExpressions, nameof(excludeFieldExpressions));

            // Count() walks the whole sequence; an empty input skips both the path guard and the
            // conversion, so it is never reported as invalid.
            if (excludeFieldExpressions.Count() > 0)
            {
                GuardExtensions.IsNotPropertyPathExpressionCollection(excludeFieldExpressions, nameof(excludeFieldExpressions));

                this.excludeFieldExpressions = excludeFieldExpressions;
                this.excludeFields = ReflectionHelper.GetPropertyPathsByExpressions<TSource, object>(excludeFieldExpressions);
            }
            else
            {
                this.excludeFieldExpressions = Array.Empty<Expression<Func<TSource, object>>>();
                this.excludeFields = Array.Empty<string>();
            }
        }

        public ExcludeFieldsRequest(IEnumerable<string> excludeFields)
        {
            CommunityToolkit.Diagnostics.Guard.IsNotNull(excludeFields, nameof(excludeFields));

            if (excludeFields.Count() > 0)
            {
                GuardExtensions.IsNotPropertyPathCollection<TSource>(excludeFields, nameof(excludeFields));

                this.excludeFields = excludeFields;
                this.excludeFieldExpressions = ReflectionHelper.GetPropertyExpressionsByPaths<TSource, object>(excludeFields);
            }
            else
            {
                this.excludeFields = Array.Empty<string>();
                this.excludeFieldExpressions = Array.Empty<Expression<Func<TSource, object>>>();
            }
        }

        /// <summary>
        /// Rebuilds from the source's path strings only, so non-empty paths are validated again and
        /// fresh expressions are derived instead of reusing the source's.
        /// </summary>
        public ExcludeFieldsRequest(IExcludeFieldsRequest<TSource> request)
            : this(request.ExcludeFields)
        {
        }

        public IEnumerable<Expression<Func<TSource, object>>> GetExcludeFieldExpressions()
        {
            return excludeFieldExpressions;
        }
    }
}
