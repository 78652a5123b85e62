/*
 * Filter request that gives the condition as text and as a TSource-to-bool predicate lambda.
 */
using AlveRen.Domain.SeedWork.DataQuerying.Filtering;
using System;
using System.Linq.Expressions;

namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IFilterRequest<TSource>
    {
        string Filter { get; }

        Expression<Func<TSource, bool>> GetFilterExpression();
    }
}
