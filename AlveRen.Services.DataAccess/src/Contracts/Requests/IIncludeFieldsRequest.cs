/*
 * Request naming fields to include, as strings and as TSource member-access lambdas.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IIncludeFieldsRequest<TSource>
    {
        IEnumerable<string> IncludeFields { get; }

        IEnumerable<Expression<Func<TSource, object>>> GetIncludeFieldExpressions();
    }
}
