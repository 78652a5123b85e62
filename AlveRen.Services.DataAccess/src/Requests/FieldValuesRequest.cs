/*
 * Pairs one validated field of TSource with a sequence of values. Constructors that take only a
 * field leave Values as an empty array, while those that take values reject null but accept an
 * empty sequence.
 */
using AlveRen.Services.DataAccess.Contracts.Requests;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace AlveRen.Services.DataAccess.Requests
{
    public class FieldValuesRequest<TSource> : FieldRequest<TSource>, IFieldValuesPairRequest<TSource>
    {
        public IEnumerable<Object> Values
        {
            get => values;
        }

        private IEnumerable<Object> values = Array.Empty<Object>();

        public FieldValuesRequest(Expression<Func<TSource, object>> fieldExpression)
            : base(fieldExpression)
        {
        }

        public FieldValuesRequest(string field)
            : base(field)
        {
        }

        public FieldValuesRequest(Expression<Func<TSource, object>> fieldExpression, IEnumerable<Object> values)
            : base(fieldExpression)
        {
            CommunityToolkit.Diagnostics.Guard.IsNotNull(values, nameof(values));

            this.values = values;
        }

        public FieldValuesRequest(string field, IEnumerable<Object> values)
            : base(field)
        {
            CommunityToolkit.Diagnostics.Guard.IsNotNull(values, nameof(values));

            this.values = values;
        }

        /// <summary>
        /// Copies through the source's path, so the field is validated again; the values sequence
        /// is shared, not copied.
        /// </summary>
        public FieldValuesRequest(IFieldValuesPairRequest<TSource> request)
            : this(request.Field, request.Values)
        {
        }

        /// <summary>
        /// Wraps the single value in a one-element array, so a pair with Value 5 becomes Values { 5
        /// } and a null Value becomes { null }, not an empty list.
        /// </summary>
        public FieldValuesRequest(IFieldValuePairRequest<TSource> request)
            : this(request.Field, new Object[] { request.Value })
        {
        }
    }
}
