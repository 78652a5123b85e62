/*
 * Names one property of TSource in two matching forms, a path string and a typed lambda. Each
 * constructor validates the form it gets and derives the other through ReflectionHelper, so Field
 * and GetFieldExpression agree. The copy constructor goes through the source's path string and
 * therefore validates it again.
 */
using AlveRen.Domain.SeedWork.Guards;
using AlveRen.ReflectionHelpers;
using AlveRen.Services.DataAccess.Contracts.Requests;
using System;
using System.Linq.Expressions;

namespace AlveRen.Services.DataAccess.Requests
{
    public class FieldRequest<TSource> : IFieldRequest<TSource>
    {
        private string field;
        private Expression<Func<TSource, object>> fieldExpression;

        public string Field
        {
            get => this.field;
        }

        public FieldRequest(Expression<Func<TSource, object>> fieldExpression)
        {
            GuardExtensions.IsNotPropertyPathExpression(fieldExpression, nameof(fieldExpression));

            this.fieldExpression = fieldExpression;
            this.field = ReflectionHelper.GetPropertyPathByExpression<TSource, object>(fieldExpression);
        }

        /// <summary>
        /// The path is checked against TSource before the lambda is built from it.
        /// </summary>
        public FieldRequest(string field)
        {
            GuardExtensions.IsNotPropertyPath<TSource>(field, nameof(field));

            this.field = field;
            this.fieldExpression = ReflectionHelper.GetPropertyExpressionByPath<TSource, object>(field);
        }

        public FieldRequest(IFieldRequest<TSource> request)
            : this(request.Field)
        {
        }

        public Expression<Func<TSource, object>> GetFieldExpression()
        {
            return this.fieldExpression;
        }
    }
}
