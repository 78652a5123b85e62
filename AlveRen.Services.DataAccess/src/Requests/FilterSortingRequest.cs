/*
 * Adds an optional sequence of sort conditions to a filter request. Sorting is normalized so that
 * null or empty input becomes an empty array. Constructors given only a filter leave Sorting
 * empty. Those given only sorting use the parameterless base, so the filter is null in both forms.
 */
using AlveRen.Domain.SeedWork.DataQuerying.Sorting;
using AlveRen.Services.DataAccess.Contracts.Requests;
using AlveRen.Services.DataAccess.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;

namespace AlveRen.Services.DataAccess.Requests
{
    public class FilterSortingRequest<TSource> : FilterRequest<TSource>, IFilterSortingRequest<TSource>
    {
        public IEnumerable<ISortCondition<TSource>> Sorting
        {
            get => sorting;
        }

        private IEnumerable<ISortCondition<TSource>> sorting = Array.Empty<ISortCondition<TSource>>();

        public FilterSortingRequest(Expression<Func<TSource, bool>> filterExpression)
            : base(filterExpression)
        {
            
        }

        public FilterSortingRequest(string filter)
            : base(filter)
        {
        }

        /// <summary>
        /// Copies only the filter, so Sorting stays empty.
        /// </summary>
        public FilterSortingRequest(IFilterRequest<TSource> request)
            : base(request)
        {
        }

        public FilterSortingRequest(IEnumerable<ISortCondition<TSource>> sorting)
        {
            // Count() enumerates the whole sequence here; a non-empty sequence is then kept as
            // given, not copied.
            this.sorting = sorting is null || sorting.Count() <= 0 ? Array.Empty<ISortCondition<TSource>>() : sorting;
        }

        /// <summary>
        /// Takes only the source's Sorting; the filter stays null.
        /// </summary>
        public FilterSortingRequest(ISortingRequest<TSource> request)
            : this(request.Sorting)
        {
        }

        public FilterSortingRequest(Expression<Func<TSource, bool>> filterExpression, IEnumerable<ISortCondition<TSource>> sorting = null)
            : base(filterExpression)
        {
            this.sorting = sorting is null || sorting.Count() <= 0 ? Array.Empty<ISortCondition<TSource>>() : sorting;
        }
    }
}
