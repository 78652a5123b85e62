/*
 * Asks for the values of one property of TSource within an offset-based subset of records. Offset,
 * limit, include list, filter and sorting are passed to the GetOffsetBasedSubsetRequest base,
 * which is built before the field is checked. The field itself is held as a path string and a
 * typed lambda. Each constructor validates the form it gets and derives the other through
 * ReflectionHelper.
 */
using AlveRen.Domain.SeedWork.DataQuerying.Sorting;
using AlveRen.Domain.SeedWork.Guards;
using AlveRen.ReflectionHelpers;
using AlveRen.Services.DataAccess.Contracts.Requests;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace AlveRen.Services.DataAccess.Requests
{
    public class GetFieldRequest<TSource> : GetOffsetBasedSubsetRequest<TSource>, IGetFieldRequest<TSource>
    {
        private string field;
        private Expression<Func<TSource, object>> fieldExpression;

        public string Field
        {
            get => this.field;
        }

        public GetFieldRequest(Expression<Func<TSource, object>> fieldExpression, int offset = 0, int limit = 0, IEnumerable<Expression<Func<TSource, object>>> includeFieldExpressions = null, Expression<Func<TSource, bool>> filterExpression = null, IEnumerable<ISortCondition<TSource>> sorting = null)
            : base(offset, limit, includeFieldExpressions, filterExpression, sorting)
        {
            GuardExtensions.IsNotPropertyPathExpression(fieldExpression, nameof(fieldExpression));

            this.fieldExpression = fieldExpression;
            this.field = ReflectionHelper.GetPropertyPathByExpression<TSource, object>(fieldExpression);
        }

        public GetFieldRequest(string field, int offset = 0, int limit = 0, IEnumerable<string> includeFields = null, string filter = null, IEnumerable<ISortCondition<TSource>> sorting = null)
            : base(offset, limit, includeFields, filter, sorting)
        {
            GuardExtensions.IsNotPropertyPath<TSource>(field, nameof(field));

            this.field = field;
            this.fieldExpression = ReflectionHelper.GetPropertyExpressionByPath<TSource, object>(field);
        }

        /// <summary>
        /// Keeps the source's filter expression, as the paged request's copy does; the field is
        /// re-validated.
        /// </summary>
        public GetFieldRequest(IGetFieldRequest<TSource> request)
            : base(request)
        {
            // The field is taken through its path string and validated again; its lambda is
            // rebuilt from the path rather than copied from the source.
            GuardExtensions.IsNotPropertyPath<TSource>(request.Field, nameof(request.Field));

            this.field = request.Field;
            this.fieldExpression = ReflectionHelper.GetPropertyExpressionByPath<TSource, object>(request.Field);
        }

        /// <summary>
        /// Only the field is copied; offset and limit default to 0, and includes, filter and
        /// sorting to null, before reaching the base.
        /// </summary>
        public GetFieldRequest(IFieldRequest<TSource> request)
            : this(request.Field)
        {
        }

        public Expression<Func<TSource, object>> GetFieldExpression()
        {
            return fieldExpression;
        }
    }
}
