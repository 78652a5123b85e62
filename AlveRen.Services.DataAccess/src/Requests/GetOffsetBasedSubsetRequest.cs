/*
 * Describes a query of TSource limited to a window given by Offset and Limit, on top of the
 * includes, filter and sorting of GetRequest. Constructors come in an expression family and a
 * string family matching the base. The overloads without a window chain to the window-taking ones
 * with 0 and 0. Every constructor therefore passes through CommunityToolkit guards that throw
 * ArgumentOutOfRangeException for a negative offset or limit. Empty() builds a request with a zero
 * window and no includes, filter or sorting.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using CommunityToolkit.Diagnostics;
using AlveRen.Domain.SeedWork.DataQuerying.Paging.OffsetBased;
using AlveRen.Domain.SeedWork.DataQuerying.Sorting;
using AlveRen.Services.DataAccess.Contracts.Requests;

namespace AlveRen.Services.DataAccess.Requests
{
    public class GetOffsetBasedSubsetRequest<TSource> : GetRequest<TSource>, IGetOffsetBasedSubsetRequest<TSource>
    {
        public int Offset => _offset;

        public int Limit => _limit;

        private int _offset;
        private int _limit;

        /// <summary>
        /// Chains with offset 0 and limit 0, so the range guards in the target constructor still
        /// run.
        /// </summary>
        public GetOffsetBasedSubsetRequest(IEnumerable<Expression<Func<TSource, object>>> includeFieldExpressions = default,
                                           Expression<Func<TSource, bool>> filterExpression = default,
                                           IEnumerable<ISortCondition<TSource>> sorting = default
                                          ) :
            this(
                0,
                0,
                includeFieldExpressions,
                filterExpression,
                sorting
                )
        {
        }

        /// <summary>
        /// String counterpart of the constructor above, also chaining with 0 and 0.
        /// </summary>
        public GetOffsetBasedSubsetRequest(IEnumerable<string> includeFields = default,
                                           string filter = default,
                                           IEnumerable<ISortCondition<TSource>> sorting = default
                                          ) :
            this(
                0,
                0,
                includeFields,
                filter,
                sorting
                )
        {
        }

        public GetOffsetBasedSubsetRequest(
                int offset,
                int limit,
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
            // Zero passes both checks; -1 for either value throws before the fields are set,
            // though the base has already stored includes, filter and sorting.
            Guard.IsGreaterThanOrEqualTo(offset, 0, nameof(offset));
            Guard.IsGreaterThanOrEqualTo(limit, 0, nameof(limit));

            _offset = offset;
            _limit = limit;
        }

        public GetOffsetBasedSubsetRequest(
            int offset,
            int limit,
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
            Guard.IsGreaterThanOrEqualTo(offset, 0, nameof(offset));
            Guard.IsGreaterThanOrEqualTo(limit, 0, nameof(limit));

            _offset = offset;
            _limit = limit;
        }

        /// <summary>
        /// The base copies includes, filter and sorting; the checks then run on the source's
        /// values, so a source reporting a negative Offset or Limit is rejected here too, reported
        /// under the property name.
        /// </summary>
        public GetOffsetBasedSubsetRequest(IGetOffsetBasedSubsetRequest<TSource> request)
            : base(request)
        {
            Guard.IsGreaterThanOrEqualTo(request.Offset, 0, nameof(Offset));
            Guard.IsGreaterThanOrEqualTo(request.Limit, 0, nameof(Limit));

            _offset = request.Offset;
            _limit = request.Limit;
        }

        /// <summary>
        /// The typed default arguments pick the string-path constructor; bare nulls would fit both
        /// five-parameter overloads equally and the call would not compile.
        /// </summary>
        public static GetOffsetBasedSubsetRequest<TSource> Empty()
        {
            return new GetOffsetBasedSubsetRequest<TSource>(0,
                                                            0,
                                                            default(IEnumerable<string>),
                                                            default(string),
                                                            default(IEnumerable<ISortCondition<TSource>>));
        }
    }
}
