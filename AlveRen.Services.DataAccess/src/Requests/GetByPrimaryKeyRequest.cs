/*
 * Describes a lookup of TSource by primary key values, which are handed to the KeyValuesRequest
 * base, plus an optional include list of related properties. The include list is held both as path
 * strings and as typed lambdas. The constructor that receives one form validates it and derives
 * the other through ReflectionHelper. With no include input, an empty one, or a null lambda list,
 * both forms are empty arrays.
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
    public class GetByPrimaryKeyRequest<TSource> : KeyValuesRequest<TSource>, IGetByPrimaryKeyRequest<TSource>
    {
        public IEnumerable<string> IncludeFields
        {
            get => includeFields;
        }

        private IEnumerable<string> includeFields = Array.Empty<string>();
        private IEnumerable<Expression<Func<TSource, object>>> includeFieldExpressions = Array.Empty<Expression<Func<TSource, object>>>();

        /// <summary>
        /// The include forms keep their field initializers, both empty arrays.
        /// </summary>
        public GetByPrimaryKeyRequest(IEnumerable<object> keyValues)
            : base(keyValues)
        {
        }

        public GetByPrimaryKeyRequest(IEnumerable<object> keyValues, IEnumerable<string> includeFields)
            : base(keyValues)
        {
            // An empty list takes the else branch, skipping the path guard and the conversion.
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

        public GetByPrimaryKeyRequest(IEnumerable<object> values, IEnumerable<Expression<Func<TSource, object>>> includeFieldExpressions)
            : base(values)
        {
            // A null or empty lambda list leaves both include forms empty.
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
        /// Returns the lambda form set by the constructors, parallel to IncludeFields.
        /// </summary>
        public IEnumerable<Expression<Func<TSource, object>>> GetIncludeFieldExpressions()
        {
            return includeFieldExpressions;
        }
    }
}
