/*
 * Holds a boolean predicate over TSource both as text and as a typed lambda. A lambda input
 * supplies the text through Expression.ToString, while text input is compiled into a lambda by the
 * System.Linq.Dynamic.Core parser. Null or blank input, and the parameterless constructor, leave
 * both forms null.
 */
using AlveRen.Services.DataAccess.Contracts.Requests;
using AlveRen.Services.DataAccess.Resources;
using System;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;

namespace AlveRen.Services.DataAccess.Requests
{
    public class FilterRequest<TSource> : IFilterRequest<TSource>
    {
        private Expression<Func<TSource, bool>> filterExpression;
        private string filter;

        public string Filter
        {
            get => this.filter;
        }

        public FilterRequest()
        {
        }

        public FilterRequest(Expression<Func<TSource, bool>> filterExpression)
        {
            if (filterExpression == null)
            {
                this.filterExpression = null;
                this.filter = null;
            }
            else
            {
                this.filterExpression = filterExpression;
                // The text is the expression tree's own rendering, so x => x.Age > 5 becomes "x =>
                // (x.Age > 5)".
                this.filter = filterExpression.ToString();
            }
        }

        public FilterRequest(string filter)
        {
            if (string.IsNullOrWhiteSpace(filter))
            {
                this.filter = null;
                this.filterExpression = null;
            }
            else
            {
                this.filter = filter;
                // Parsing happens here, so a filter the parser cannot read throws during
                // construction rather than when a query runs.
                this.filterExpression = DynamicExpressionParser.ParseLambda<TSource, bool>(new ParsingConfig(), true, filter);
            }
        }

        /// <summary>
        /// Copies both the text and the typed expression from the source request; a source
        /// without an expression is parsed from its text.
        /// </summary>
        public FilterRequest(IFilterRequest<TSource> request)
            : this(request.GetFilterExpression() is null ? request.Filter : null)
        {
            // In this case the chained call received null, which left both fields null, so the
            // source's text and expression are copied directly without reparsing.
            if (request.GetFilterExpression() is not null)
            {
                this.filter = request.Filter;
                this.filterExpression = request.GetFilterExpression();
            }
        }

        public Expression<Func<TSource, bool>> GetFilterExpression()
        {
            return filterExpression;
        }
    }
}
