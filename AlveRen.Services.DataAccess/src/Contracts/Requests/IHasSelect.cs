/*
 * Projection contract that gives the selection as text and as a TSource-to-TResult lambda.
 */
using System;
using System.Linq.Expressions;

namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IHasSelect<TSource, TResult>
    {
        string Select { get; }
        Expression<Func<TSource, TResult>> GetSelectExpression();
    }
}
