/*
 * Describes a primary-key fetch of one TSource that carries two more lists of TSource property
 * paths beyond the base keys and includes: ExcludeOptionsFields and IncludeHintsFields. Each list
 * is kept twice, as path strings exposed by the properties and as expression trees returned by the
 * Get methods. The setters and constructors derive one form from the other through
 * ReflectionHelper. Callers may give either form, and every non-empty input is run through the
 * TSource path guards before it is stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text.Json.Serialization;
using AlveRen.Domain.SeedWork.Guards;
using AlveRen.ReflectionHelpers;
using AlveRen.Services.DataAccess.Contracts.Requests;

namespace AlveRen.Services.DataAccess.Requests
{
    public class GetFormByPrimaryKeyRequest<TSource> : GetByPrimaryKeyRequest<TSource>, IGetFormByPrimaryKeyRequest<TSource>
    {
        /// <summary>
        /// JsonInclude marks this list for System.Text.Json; reading it never yields null because
        /// the getter falls back to an empty array.
        /// </summary>
        [JsonInclude]
        public IEnumerable<string> ExcludeOptionsFields
        {
            get => _excludeOptionsFields ??= Array.Empty<string>();
            set
            {
                // Null is stored as an empty array, so later reads through the getter get an empty
                // sequence rather than null.
                if (value is null)
                {
                    _excludeOptionsFields = Array.Empty<string>();
                    return;
                }
                // Only a non-empty sequence is validated with IsNotPropertyPathCollection against
                // TSource and then kept.
                if (value.Count() > 0)
                {
                    value.IsNotPropertyPathCollection<TSource>(nameof(value));

                    _excludeOptionsFields = value;
                    // The expressions are rebuilt from the accepted paths so that
                    // GetExcludeOptionsFieldExpressions matches the strings just stored.
                    _excludeOptionsFieldExpressions = ReflectionHelper.GetPropertyExpressionsByPaths<TSource,object>(_excludeOptionsFields);
                }
                else
                {
                    // An empty sequence resets both the paths and the expressions to empty arrays.
                    _excludeOptionsFields = Array.Empty<string>();
                    _excludeOptionsFieldExpressions = Array.Empty<Expression<Func<TSource, object>>>();
                }                
            }
        }
        /// <summary>
        /// Mirrors ExcludeOptionsFields with the same null, empty and validation handling, feeding
        /// the hints expression list instead.
        /// </summary>
        [JsonInclude]
        public IEnumerable<string> IncludeHintsFields
        {
            get => _includeHintsFields ??= Array.Empty<string>();
            set
            {
                if (value is null)
                {
                    _includeHintsFields = Array.Empty<string>();
                    return;
                }
                if (value.Count() > 0)
                {
                    value.IsNotPropertyPathCollection<TSource>(nameof(value));

                    _includeHintsFields = value;
                    _includeHintsFieldExpressions = ReflectionHelper.GetPropertyExpressionsByPaths<TSource, object>(_includeHintsFields);
                }
                else
                {
                    _includeHintsFields = Array.Empty<string>();
                    _includeHintsFieldExpressions = Array.Empty<Expression<Func<TSource, object>>>();
                }
            }
        }
        /// <summary>
        /// These three pass-through constructors leave both extra lists at the empty arrays from
        /// the field initializers.
        /// </summary>
        public GetFormByPrimaryKeyRequest(IEnumerable<object> keyValues) : base(keyValues)
        {
        }
        public GetFormByPrimaryKeyRequest(IEnumerable<object> keyValues, IEnumerable<Expression<Func<TSource, object>>> includeFieldExpressions) : base(keyValues, includeFieldExpressions)
        {
        }
        public GetFormByPrimaryKeyRequest(IEnumerable<object> keyValues, IEnumerable<string> includeFields) : base(keyValues, includeFields)
        {
        }
        /// <summary>
        /// Expression form: the chained constructor handles keys and include expressions, then each
        /// non-empty extra list is validated, turned into paths and assigned through its property.
        /// </summary>
        public GetFormByPrimaryKeyRequest(IEnumerable<object> keyValues, IEnumerable<Expression<Func<TSource, object>>> includeFieldExpressions, IEnumerable<Expression<Func<TSource, object>>> excludeOptionsFieldExpressions = default, IEnumerable<Expression<Func<TSource, object>>> includeHintsFieldExpressions = default) : this(keyValues, includeFieldExpressions)
        {
            // A null or empty list leaves the empty arrays from the initializers in place.
            if (excludeOptionsFieldExpressions is not null && excludeOptionsFieldExpressions.Count() > 0)
            {
                excludeOptionsFieldExpressions.IsNotPropertyPathExpressionCollection<TSource>(nameof(excludeOptionsFieldExpressions));

                _excludeOptionsFieldExpressions = excludeOptionsFieldExpressions;
                var excludeFields = new List<string>();
                foreach (var exp in _excludeOptionsFieldExpressions)
                {
                    excludeFields.Add(ReflectionHelper.GetPropertyPathByExpression<TSource, object>(exp));
                }
                // The setter validates these paths again and regenerates
                // _excludeOptionsFieldExpressions from them, replacing the list stored just above.
                ExcludeOptionsFields = excludeFields;
            }
            if (includeHintsFieldExpressions is not null && includeHintsFieldExpressions.Count() > 0)
            {
                includeHintsFieldExpressions.IsNotPropertyPathExpressionCollection<TSource>(nameof(includeHintsFieldExpressions));

                _includeHintsFieldExpressions = includeHintsFieldExpressions;
                var hintsFields = new List<string>();
                foreach (var exp in _includeHintsFieldExpressions)
                {
                    hintsFields.Add(ReflectionHelper.GetPropertyPathByExpression<TSource, object>(exp));
                }
                IncludeHintsFields = hintsFields;
            }
        }
        /// <summary>
        /// String form: each non-empty path list is validated, stored through its setter, then
        /// resolved one path at a time into expressions.
        /// </summary>
        public GetFormByPrimaryKeyRequest(IEnumerable<object> keyValues, IEnumerable<string> includeFields, IEnumerable<string> excludeOptionsFields = default, IEnumerable<string> includeHintsFields = default) : base(keyValues, includeFields)
        {
            if (excludeOptionsFields is not null && excludeOptionsFields.Count() > 0)
            {
                excludeOptionsFields.IsNotPropertyPathCollection<TSource>(nameof(excludeOptionsFields));

                ExcludeOptionsFields = excludeOptionsFields;
                var excludeFieldExpressions = new List<Expression<Func<TSource, object>>>();

                foreach (var path in ExcludeOptionsFields)
                {
                    excludeFieldExpressions.Add(ReflectionHelper.GetPropertyExpressionByPath<TSource, object>(path));
                }
                // This list, built path by path, replaces the one the setter derived, and it is
                // what GetExcludeOptionsFieldExpressions returns.
                _excludeOptionsFieldExpressions = excludeFieldExpressions;
            }
            if (includeHintsFields is not null && includeHintsFields.Count() > 0)
            {
                includeHintsFields.IsNotPropertyPathCollection<TSource>(nameof(includeHintsFields));

                IncludeHintsFields = includeHintsFields;
                var hintsFieldExpressions = new List<Expression<Func<TSource, object>>>();

                foreach (var path in IncludeHintsFields)
                {
                    hintsFieldExpressions.Add(ReflectionHelper.GetPropertyExpressionByPath<TSource, object>(path));
                }
                _includeHintsFieldExpressions = hintsFieldExpressions;
            }
        }
        /// <summary>
        /// Copies another request through the string constructor, so the copy's expressions are
        /// rebuilt from the source's path strings rather than taken from the source.
        /// </summary>
        public GetFormByPrimaryKeyRequest(IGetFormByPrimaryKeyRequest<TSource> request) : this(request.KeyValues,
                                                                                                request.IncludeFields,
                                                                                                request.ExcludeOptionsFields,
                                                                                                request.IncludeHintsFields)
        {
        }
        /// <summary>
        /// Both expression lists start as empty arrays from the initializers and change only
        /// through the setters and constructors above.
        /// </summary>
        public IEnumerable<Expression<Func<TSource, object>>> GetExcludeOptionsFieldExpressions() => _excludeOptionsFieldExpressions;

        public IEnumerable<Expression<Func<TSource, object>>> GetIncludeHintsFieldExpressions() => _includeHintsFieldExpressions;

        private IEnumerable<Expression<Func<TSource, object>>> _excludeOptionsFieldExpressions = Array.Empty<Expression<Func<TSource, object>>>();
        private IEnumerable<string> _excludeOptionsFields = Array.Empty<string>();
        private IEnumerable<Expression<Func<TSource, object>>> _includeHintsFieldExpressions = Array.Empty<Expression<Func<TSource, object>>>();
        private IEnumerable<string> _includeHintsFields = Array.Empty<string>();
    }
}
