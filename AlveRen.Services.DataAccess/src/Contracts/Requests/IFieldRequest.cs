/*
 * Single-field request that gives the field as text and as a TSource member lambda.
 */
using System;
using System.Linq.Expressions;

namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IFieldRequest<TSource>
    {
        string Field { get; }

        Expression<Func<TSource, object>> GetFieldExpression();
    }
}
