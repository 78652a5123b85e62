/*
 * A sort condition is a field name and a direction that serialize to JSON, with the direction
 * written as its enum name.
 */
using System;
using System.Linq.Expressions;
using System.Text.Json.Serialization;

namespace AlveRen.Domain.SeedWork.DataQuerying.Sorting
{
    public interface ISortCondition
    {
        [JsonInclude]
        string Field { get; }

        [JsonInclude]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        SortDirection Direction { get; }
    }

    public interface ISortCondition<TSource> : ISortCondition
    {
        /// <summary>
        /// The expression is left out of JSON, so only Field and Direction are serialized.
        /// </summary>
        [JsonIgnore]
        Expression<Func<TSource, object>> FieldExpression { get; }
    }
}
