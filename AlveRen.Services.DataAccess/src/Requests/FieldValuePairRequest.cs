/*
 * Pairs one validated field of TSource with a single value. The field goes through FieldRequest's
 * validation and conversion, while the value is stored unchecked and may be null.
 */
using AlveRen.Services.DataAccess.Contracts.Requests;
using System;
using System.Linq.Expressions;

namespace AlveRen.Services.DataAccess.Requests
{
    public class FieldValuePairRequest<TSource> : FieldRequest<TSource>, IFieldValuePairRequest<TSource>
    {
        public Object Value { get; }

        public FieldValuePairRequest(Expression<Func<TSource, object>> fieldExpression, object value)
            : base(fieldExpression)
        {
            this.Value = value;
        }

        public FieldValuePairRequest(string field, object value)
            : base(field)
        {
            this.Value = value;
        }

        /// <summary>
        /// Copies through the source's path string, so the field is validated again.
        /// </summary>
        public FieldValuePairRequest(IFieldValuePairRequest<TSource> request)
            : this(request.Field, request.Value)
        {
        }
    }
}
