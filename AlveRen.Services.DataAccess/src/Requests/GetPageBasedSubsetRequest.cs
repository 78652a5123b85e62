/*
 * Describes a query of TSource for one page, identified by PageIndex and PageSize, on top of the
 * includes, filter and sorting of GetRequest. Both constructor families default to page 0 of size
 * 1 and store the two numbers as given, with no range check, so negative values pass through. The
 * copy constructor lets the base copy the rest and takes the page numbers from the source.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using AlveRen.Domain.SeedWork.DataQuerying.Paging.PageBased;
using AlveRen.Domain.SeedWork.DataQuerying.Sorting;
using AlveRen.Services.DataAccess.Contracts.Requests;

namespace AlveRen.Services.DataAccess.Requests
{
    public class GetPageBasedSubsetRequest<TSource> : GetRequest<TSource>, IGetPageBasedSubsetRequest<TSource>
    {
        public int PageIndex => _pageIndex;

        public int PageSize => _pageSize;

        private int _pageIndex;
        private int _pageSize;

        /// <summary>
        /// A call giving only page numbers, or no arguments, matches this overload and the string
        /// one equally and is ambiguous; name or type a later argument to pick one.
        /// </summary>
        public GetPageBasedSubsetRequest(
                int pageIndex = 0,
                int pageSize = 1,
                IEnumerable<Expression<Func<TSource, object>>> includeFieldExpressions = default,
                Expression<Func<TSource, bool>> filterExpression = default,
                IEnumerable<ISortCondition<TSource>> sorting = default
                ) :
            base(
                includeFieldExpressions,
                filterExpression,
                sorting
                )
        {
            _pageIndex = pageIndex;
            _pageSize = pageSize;
        }

        public GetPageBasedSubsetRequest(
                int pageIndex = 0,
                int pageSize = 1,
                IEnumerable<string> includeFields = default,
                string filter = default,
                IEnumerable<ISortCondition<TSource>> sorting = default
                ) :
            base(
                includeFields,
                filter,
                sorting
                )
        {
            _pageIndex = pageIndex;
            _pageSize = pageSize;
        }

        public GetPageBasedSubsetRequest(IGetPageBasedSubsetRequest<TSource> request)
            : base(request)
        {
            _pageIndex = request.PageIndex;
            _pageSize = request.PageSize;
        }

    }
}
