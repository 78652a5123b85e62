/*
 * Contract for a request naming fields to leave out, both as strings and as typed member-access
 * lambdas over TSource.
 */
using AlveRen.Domain.SeedWork.Forms;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IExcludeFieldsRequest<TSource>
    {
        IEnumerable<string> ExcludeFields { get; }
        
        IEnumerable<Expression<Func<TSource, object>>> GetExcludeFieldExpressions();
    }
}
