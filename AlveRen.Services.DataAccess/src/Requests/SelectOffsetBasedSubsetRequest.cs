/*
 * Extends the offset-based request with a projection from TSource to TResult, held as text in
 * Select and as an expression returned by GetSelectExpression. The expression constructor derives
 * the text with ToString, and the string constructor parses the text with
 * System.Linq.Dynamic.Core. The copy constructor prefers the source's expression. Offset and limit
 * default to 0 and are range-checked by the base before any projection work.
 */
using System;
using System.Collections.Generic;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using CommunityToolkit.Diagnostics;
using AlveRen.Domain.SeedWork.DataQuerying.Paging.OffsetBased;
using AlveRen.Domain.SeedWork.DataQuerying.Sorting;
using AlveRen.Services.DataAccess.Contracts.Requests;

namespace AlveRen.Services.DataAccess.Requests
{
    public class SelectOffsetBasedSubsetRequest<TSource, TResult> : GetOffsetBasedSubsetRequest<TSource>,
                                                                ISelectOffsetBasedSubsetRequest<TSource, TResult>
    {
        public string Select => _select;

        private string _select;
        private Expression<Func<TSource, TResult>> _selectExpression;

        public SelectOffsetBasedSubsetRequest(
            Expression<Func<TSource, TResult>> selectExpression,
            int offset = 0,
            int limit = 0,
            IEnumerable<Expression<Func<TSource, object>>> includeFieldExpressions = null,
            Expression<Func<TSource, bool>> filterExpression = null,
            IEnumerable<ISortCondition<TSource>> sorting = null)
            :
            base(
                offset,
                limit,
                includeFieldExpressions,
                filterExpression,
                sorting
            )
        {
            // A null projection throws ArgumentNullException, after the base has already validated
            // and stored the window, includes, filter and sorting.
            Guard.IsNotNull(selectExpression, nameof(selectExpression));

            _selectExpression = selectExpression;
            _select = selectExpression.ToString();
        }

        public SelectOffsetBasedSubsetRequest(
            string select,
            int offset = 0,
            int limit = 0,
            IEnumerable<string> includeFields = default,
            string filter = default,
            IEnumerable<ISortCondition<TSource>> sorting = default
            ) :
            base(
                offset,
                limit,
                includeFields,
                filter,
                sorting
            )
        {
            // The guard rejects null and zero-length text only; whitespace-only text goes on to
            // the parser.
            Guard.IsNotNullOrEmpty(select, nameof(select));

            _select = select;
            // The text is parsed as a TSource-to-TResult lambda, and text that does not produce a
            // TResult for TSource makes the constructor throw.
            _selectExpression = DynamicExpressionParser.ParseLambda<TSource, TResult>(new ParsingConfig(), true, select);
        }

        /// <summary>
        /// Reuses the source's select expression; only a source without one is parsed from its
        /// text.
        /// </summary>
        public SelectOffsetBasedSubsetRequest(ISelectOffsetBasedSubsetRequest<TSource, TResult> request)
            : base(request)
        {
            // The text is copied unchanged, so Select reads the same as the source's even when its
            // expression object is reused.
            _select = request.Select;
            _selectExpression = request.GetSelectExpression() ?? DynamicExpressionParser.ParseLambda<TSource, TResult>(new ParsingConfig(), true, request.Select);
        }

        public Expression<Func<TSource, TResult>> GetSelectExpression() => _selectExpression;
    }
}
