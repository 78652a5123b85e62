/*
 * Base query description for TSource: include paths, an optional filter and sort conditions. The
 * include and filter values are each held both as text, exposed through the properties, and as
 * expression trees, returned by the Get methods. The expression constructor derives the text
 * through ReflectionHelper and Expression.ToString, while the string constructor derives the
 * expressions through ReflectionHelper and System.Linq.Dynamic.Core parsing. Null or empty
 * includes and sorting become empty arrays, and a missing filter leaves both filter forms null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using AlveRen.Domain.SeedWork.DataQuerying.Sorting;
using AlveRen.Domain.SeedWork.Guards;
using AlveRen.ReflectionHelpers;
using AlveRen.Services.DataAccess.Contracts.Requests;

namespace AlveRen.Services.DataAccess.Requests
{
    public class GetRequest<TSource> : IGetRequest<TSource>
    {
        public IEnumerable<string> IncludeFields => _includeFields;

        public string Filter => _filter;

        public IEnumerable<ISortCondition<TSource>> Sorting => _sorting;

        private IEnumerable<Expression<Func<TSource, object>>> _includeFieldExpressions = Array.Empty<Expression<Func<TSource, object>>>();
        private IEnumerable<string> _includeFields = Array.Empty<string>();

        private Expression<Func<TSource, bool>> _filterExpression;
        private string _filter;

        private IEnumerable<ISortCondition<TSource>> _sorting = Array.Empty<ISortCondition<TSource>>();

        public GetRequest(IEnumerable<Expression<Func<TSource, object>>> includeFieldExpressions = default,
                          Expression<Func<TSource, bool>> filterExpression = default,
                          IEnumerable<ISortCondition<TSource>> sorting = default)
        {
            // Non-empty include expressions are validated as TSource property paths, then turned
            // into path strings for IncludeFields.
            if (includeFieldExpressions is not null && includeFieldExpressions.Count() > 0)
            {
                includeFieldExpressions.IsNotPropertyPathExpressionCollection<TSource>(nameof(includeFieldExpressions));

                _includeFieldExpressions = includeFieldExpressions;

                _includeFields = ReflectionHelper.GetPropertyPathsByExpressions<TSource, object>(_includeFieldExpressions);
            }
            else
            {
                _includeFieldExpressions = Array.Empty<Expression<Func<TSource, object>>>();
                _includeFields = Array.Empty<string>();
            }

            // The text form is the expression's ToString output, for example x => (x.Id > 5) for
            // the lambda x => x.Id > 5.
            if (filterExpression is null)
            {
                _filterExpression = default;
                _filter = default;
            }
            else
            {
                _filterExpression = filterExpression;
                _filter = filterExpression.ToString();
            }

            // Sorting is kept as given unless it is null or empty, in which case it becomes an
            // empty array.
            _sorting = (sorting is null || sorting.Count() <= 0) ?
                Array.Empty<ISortCondition<TSource>>() :
                sorting;
        }

        /// <summary>
        /// String family: paths become expressions and filter text is parsed, the reverse direction
        /// of the constructor above.
        /// </summary>
        public GetRequest(IEnumerable<string> includeFields = default,
                          string filter = default,
                          IEnumerable<ISortCondition<TSource>> sorting = default)

        {
            if (includeFields is not null && includeFields.Count() > 0)
            {
                includeFields.IsNotPropertyPathCollection<TSource>(nameof(includeFields));

                _includeFields = includeFields;

                _includeFieldExpressions = ReflectionHelper.GetPropertyExpressionsByPaths<TSource, object>(_includeFields);
            }
            else
            {
                _includeFields = Array.Empty<string>();
                _includeFieldExpressions = Array.Empty<Expression<Func<TSource, object>>>();
            }

            // Null, empty or whitespace-only text means no filter, and both filter forms stay
            // null.
            if (string.IsNullOrWhiteSpace(filter))
            {
                _filter = default;
                _filterExpression = default;
            }
            else
            {
                _filter = filter;
                // Parses the text as a TSource-to-bool lambda with System.Linq.Dynamic.Core; text
                // that does not parse for TSource makes the constructor throw.
                _filterExpression = DynamicExpressionParser.ParseLambda<TSource, bool>(new ParsingConfig(), true, filter);
            }

            _sorting = (sorting is null || sorting.Count() <= 0) ?
                Array.Empty<ISortCondition<TSource>>() :
                sorting;
        }

        /// <summary>
        /// When the source already has a filter expression, null text is passed so nothing is
        /// parsed, and the body then takes the source's expression and text unchanged; otherwise
        /// the source's text is parsed. Includes always go through the string path, so include
        /// expressions are rebuilt from the source's paths.
        /// </summary>
        public GetRequest(IGetRequest<TSource> request)
            : this(
                  request.IncludeFields,
                  request.GetFilterExpression() is null ? request.Filter : default,
                  request.Sorting)
        {
            if (request.GetFilterExpression() is not null)
            {
                _filterExpression = request.GetFilterExpression();
                _filter = request.Filter;
            }
        }

        public Expression<Func<TSource, bool>> GetFilterExpression() => _filterExpression;

        public IEnumerable<Expression<Func<TSource, object>>> GetIncludeFieldExpressions() => _includeFieldExpressions;
    }
}
