/*
 * Form lookup request that combines primary-key retrieval, key values and included fields. It adds
 * option fields to exclude and hint fields to include, each as strings and as TSource lambdas.
 */
using AlveRen.Domain.SeedWork.Forms;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq.Expressions;

namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IGetFormByPrimaryKeyRequest<TSource> : IGetByPrimaryKeyRequest<TSource>, IPrimaryKeyValuesRequest<TSource>, IIncludeFieldsRequest<TSource>
    {
        IEnumerable<string> ExcludeOptionsFields { get; }

        IEnumerable<string> IncludeHintsFields { get; }

        IEnumerable<Expression<Func<TSource, object>>> GetExcludeOptionsFieldExpressions();

        IEnumerable<Expression<Func<TSource, object>>> GetIncludeHintsFieldExpressions();
    }
}
