/*
 * Describes a lookup of TSource by key fields, given as field-value pairs stored by the base, plus
 * an optional list of related properties to include. The include list is kept both as path strings
 * and as typed lambdas. Each constructor validates the form it receives and derives the other
 * through ReflectionHelper. Without include input, or with an empty one, both forms stay empty
 * arrays.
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
    public class GetByKeyRequest<TSource> : FieldValuePairCollectionRequest<TSource>, IGetByKeyRequest<TSource>, IIncludeFieldsRequest<TSource>
    {
        public IEnumerable<string> IncludeFields
        {
            get => includeFields;
        }

        private IEnumerable<string> includeFields = Array.Empty<string>();
        private IEnumerable<Expression<Func<TSource, object>>> includeFieldExpressions = Array.Empty<Expression<Func<TSource, object>>>();

        /// <summary>
        /// Only the key pairs are passed on; both include forms are set to empty arrays.
        /// </summary>
        public GetByKeyRequest(IEnumerable<IFieldValuePairRequest<TSource>> fieldValueCollection)
            : base(fieldValueCollection)
        {
            this.includeFields = Array.Empty<string>();
            this.includeFieldExpressions = Array.Empty<Expression<Func<TSource, object>>>();
        }

        public GetByKeyRequest(IEnumerable<IFieldValuePairRequest<TSource>> fieldValueCollection, IEnumerable<string> includeFields)
            : base(fieldValueCollection)
        {
            // An empty list skips validation and conversion and yields empty arrays in both forms.
            if (includeFields.Count() > 0)
            {
                GuardExtensions.IsNotPropertyPathCollection<TSource>(includeFields, nameof(includeFields));

                this.includeFields = includeFields;
                this.includeFieldExpressions = ReflectionHelper.GetPropertyExpressionsByPaths<TSource, object>(includeFields);
            }
            else
            {
                this.includeFields = Array.Empty<string>();
                this.includeFieldExpressions = Array.Empty<Expression<Func<TSource, object>>>();
            }
        }

        public GetByKeyRequest(IEnumerable<IFieldValuePairRequest<TSource>> fieldValueCollection, IEnumerable<Expression<Func<TSource, object>>> includeFieldExpressions)
            : base(fieldValueCollection)
        {
            // A null lambda list is treated the same as an empty one.
            if (includeFieldExpressions != null && includeFieldExpressions.Count() > 0)
            {
                GuardExtensions.IsNotPropertyPathExpressionCollection(includeFieldExpressions, nameof(includeFieldExpressions));

                this.includeFieldExpressions = includeFieldExpressions;
                this.includeFields = ReflectionHelper.GetPropertyPathsByExpressions<TSource, object>(includeFieldExpressions);
            }
            else
            {
                this.includeFields = Array.Empty<string>();
                this.includeFieldExpressions = Array.Empty<Expression<Func<TSource, object>>>();
            }
        }

        /// <summary>
        /// Returns the lambda form set by the constructors; both forms are empty arrays together
        /// when no includes were given.
        /// </summary>
        public IEnumerable<Expression<Func<TSource, object>>> GetIncludeFieldExpressions()
        {
            return includeFieldExpressions;
        }
    }
}
