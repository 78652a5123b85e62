/*
 * Get request extended with a projection from TSource to TResult, keeping the projection both as
 * text and as an expression tree. When it is built from an expression, the text is the
 * expression's ToString. When it is built from a string, the expression is parsed with
 * System.Linq.Dynamic.Core. Include fields, filter and sorting pass to the GetRequest base.
 */
using CommunityToolkit.Diagnostics;
using AlveRen.Domain.SeedWork.DataQuerying.Sorting;
using AlveRen.Services.DataAccess.Contracts.Requests;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;

namespace AlveRen.Services.DataAccess.Requests
{
    public class SelectRequest<TSource, TResult> : GetRequest<TSource>, ISelectRequest<TSource, TResult>
    {
        private string select;
        private Expression<Func<TSource, TResult>> selectExpression;

        public string Select { get => select; }

        public SelectRequest(Expression<Func<TSource, TResult>> selectExpression, IEnumerable<Expression<Func<TSource, object>>> includeFieldExpressions = null, Expression<Func<TSource, bool>> filter = null, IEnumerable<ISortCondition<TSource>> sorting = null) : base(includeFieldExpressions, filter, sorting)
        {
            Guard.IsNotNull(selectExpression, nameof(selectExpression));
            this.selectExpression = selectExpression;
            select = selectExpression.ToString();
        }

        public SelectRequest(string select, IEnumerable<string> includeFields = null, string filter = null, IEnumerable<ISortCondition<TSource>> sorting = null) : base(includeFields, filter, sorting)
        {
            // Null or empty select text throws before any parsing.
            Guard.IsNotNullOrEmpty(select, nameof(select));
            this.select = select;
            // Text that Dynamic LINQ cannot parse as a TSource-to-TResult lambda throws here, so a
            // bad select fails at construction.
            selectExpression = DynamicExpressionParser.ParseLambda<TSource, TResult>(new ParsingConfig(), true, select);
        }

        /// <summary>
        /// Reuses the source's select expression; only a source without one is parsed from its
        /// text.
        /// </summary>
        public SelectRequest(ISelectRequest<TSource, TResult> request):base(request)
        {
            // The select text is copied as is, even when the source's expression is reused.
            select = request.Select;
            selectExpression = request.GetSelectExpression() ?? DynamicExpressionParser.ParseLambda<TSource, TResult>(new ParsingConfig(), true, request.Select);
        }

        public Expression<Func<TSource, TResult>> GetSelectExpression() => selectExpression;

    }
}
