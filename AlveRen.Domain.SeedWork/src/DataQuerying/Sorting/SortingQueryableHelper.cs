using System;
using System.Collections.Generic;
using System.Linq;

#nullable enable

namespace AlveRen.Domain.SeedWork.DataQuerying.Sorting
{

    /// <summary>
    ///     Implements a helper class for sorting.
    /// </summary>
    /// <typeparam name="TSource">A source data type to sort.</typeparam>
    public static class SortingQueryableHelper<TSource>
    {
        /// <summary>
        ///     Applies the specified <paramref name="sorting"/> for the specified <paramref name="queryable"/>.
        /// </summary>
        /// <param name="queryable">The collection of objects to sort.</param>
        /// <param name="sorting">The sorting criterias to apply to specified instance of an <see cref="IQueryable{T}"/>.</param>
        /// <returns>
        ///     A new instance of an <see cref="IQueryable{T}"/> with the sorting conditions from the <paramref name="sorting"/>
        ///     applied to the original instance of an <see cref="IQueryable{T}"/> stored in the <paramref name="queryable"/>..
        /// </returns>
        /// <exception cref="ArgumentNullException">
        ///     Thrown if the specified <paramref name="queryable"/> or <paramref name="sorting"/> is <c>null</c>.
        /// </exception>
        public static IQueryable<TSource> ApplySorting(IQueryable<TSource> queryable, IEnumerable<ISortCondition<TSource>> sorting)
        {
            // Checks run in this order, so queryable is reported first when both arguments are
            // null.
            if (queryable is null)
                throw new ArgumentNullException(nameof(queryable));

            if (sorting is null)
                throw new ArgumentNullException(nameof(sorting));

            // Count and each ElementAt enumerate sorting again; the sequence has to be stable
            // across these passes.
            var sortingConditionCount = sorting.Count();

            if (sortingConditionCount > 0)
            {
                var counter = 0;

                // The first condition must use OrderBy or OrderByDescending to start a new
                // ordering that replaces any earlier one.
                var sortCondition = sorting.ElementAt(counter++);

                // FieldExpression returns object, so value-type keys are boxed; some LINQ
                // providers may not translate that conversion.
                queryable = sortCondition.Direction == SortDirection.Descending
                    ? queryable.OrderByDescending(sortCondition.FieldExpression!)
                    : queryable.OrderBy(sortCondition.FieldExpression!);

                if (sortingConditionCount > 1)
                {
                    // counter is already 1, so the loop adds only the secondary keys with ThenBy,
                    // keeping the primary order.
                    for (; counter < sortingConditionCount; counter++)
                    {
                        sortCondition = sorting.ElementAt(counter);

                        // The cast holds because the first step always yields an
                        // IOrderedQueryable.
                        queryable = sortCondition.Direction == SortDirection.Descending
                            ? ((IOrderedQueryable<TSource>)queryable).ThenByDescending(sortCondition.FieldExpression!)
                            : ((IOrderedQueryable<TSource>)queryable).ThenBy(sortCondition.FieldExpression!);
                    }
                }
            }

            // An empty sorting leaves the query unchanged and unordered.
            return queryable;
        }
    }
}
