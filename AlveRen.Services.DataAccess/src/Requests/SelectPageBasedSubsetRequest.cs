/*
 * Extends the page-based request with a projection from TSource to TResult, held as text in Select
 * and as an expression returned by GetSelectExpression. The expression constructor derives the
 * text with ToString, and the string constructor parses the text with System.Linq.Dynamic.Core.
 * The copy constructor reuses the source's expression when it has one. Page index and size default
 * to 0 and 1 and are stored unchecked by the base.
 */
using System;
using System.Collections.Generic;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using CommunityToolkit.Diagnostics;
using AlveRen.Domain.SeedWork.DataQuerying.Paging.PageBased;
using AlveRen.Domain.SeedWork.DataQuerying.Sorting;
using AlveRen.Services.DataAccess.Contracts.Requests;

namespace AlveRen.Services.DataAccess.Requests
{
    public class SelectPageBasedSubsetRequest<TSource, TResult> : GetPageBasedSubsetRequest<TSource>,
                                                                ISelectPageBasedSubsetRequest<TSource, TResult>
    {
        public string Select => _select;

        private string _select;
        private Expression<Func<TSource, TResult>> _selectExpression;

        public SelectPageBasedSubsetRequest(
            Expression<Func<TSource, TResult>> selectExpression,
            int pageIndex = 0,
            int pageSize = 1,
            IEnumerable<Expression<Func<TSource, object>>> includeFieldExpressions = null,
            Expression<Func<TSource, bool>> filterExpression = null,
            IEnumerable<ISortCondition<TSource>> sorting = null)
            :
            base(
                pageIndex,
                pageSize,
                includeFieldExpressions,
                filterExpression,
                sorting
            )
        {
            // A null projection throws ArgumentNullException, after the base has already stored
            // the page numbers, includes, filter and sorting.
            Guard.IsNotNull(selectExpression, nameof(selectExpression));

            _selectExpression = selectExpression;
            _select = selectExpression.ToString();
        }

        public SelectPageBasedSubsetRequest(
            string select,
            int pageIndex = 0,
            int pageSize = 1,
            IEnumerable<string> includeFields = default,
            string filter = default,
            IEnumerable<ISortCondition<TSource>> sorting = default
            ) :
            base(
                pageIndex,
                pageSize,
                includeFields,
                filter,
                sorting
            )
        {
            // Null and zero-length text are rejected here; whitespace-only text reaches the
            // parser.
            Guard.IsNotNullOrEmpty(select, nameof(select));

            _select = select;
            // Parsing as a TSource-to-TResult lambda throws when the text does not yield TResult
            // for TSource.
            _selectExpression = DynamicExpressionParser.ParseLambda<TSource, TResult>(new ParsingConfig(), true, select);
        }

        /// <summary>
        /// The base copies the page numbers, includes, filter and sorting, then the projection is
        /// taken from the source.
        /// </summary>
        public SelectPageBasedSubsetRequest(ISelectPageBasedSubsetRequest<TSource, TResult> request)
            : base(request)
        {
            _select = request.Select;
            // The source's expression is used when present; only a source without one has its
            // Select text parsed.
            _selectExpression = request.GetSelectExpression() ?? DynamicExpressionParser.ParseLambda<TSource, TResult>(new ParsingConfig(), true, request.Select);
        }

        public Expression<Func<TSource, TResult>> GetSelectExpression() => _selectExpression;
    }
}
