/*
 * Lets System.Text.Json handle closed SortCondition<T> types whose type argument is a class, by
 * reusing whatever converter the options supply for the non-generic SortCondition. CanConvert
 * filters the types, and CreateConverter builds a matching inner converter for the type argument
 * through reflection. Reading parses a SortCondition and wraps it in SortCondition<TSource>;
 * writing hands the typed value to the base converter unchanged.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace AlveRen.Domain.SeedWork.DataQuerying.Sorting.JsonConverters
{
    /// <summary>
    /// A JSON converter for the type <see cref="SortCondition{TSource}"/>.
    /// </summary>
    public class SortConditionOfTSourceJsonConverter : JsonConverterFactory
    {
        /// <inheritdoc />
        public override bool CanConvert(Type typeToConvert)
        {
            // Checking whether we need to deal with sort conditions
            if (!typeToConvert.IsGenericType)
                return false;

            // Any other generic type, such as a list of sort conditions, is left to other
            // converters.
            if (typeToConvert.GetGenericTypeDefinition() != typeof(SortCondition<>))
                return false;

            // This mirrors the inner converter's class constraint; MakeGenericType would throw for
            // a value-type argument.
            return typeToConvert.GetGenericArguments()[0].IsClass;
        }

        /// <inheritdoc />
        public override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options)
        {
            var sourceType = typeToConvert.GetGenericArguments()[0];

            // Binds to the public instance constructor that takes the options.
            return (JsonConverter)Activator.CreateInstance(
                typeof(SortConditionOfTSourceJsonConverterInner<>).MakeGenericType(new Type[] { sourceType }),
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
                null,
                new Object[] { options },
                null);
        }

        private class SortConditionOfTSourceJsonConverterInner<TSource>
            : JsonConverter<SortCondition<TSource>>
            where TSource : class
        {
            public SortConditionOfTSourceJsonConverterInner(JsonSerializerOptions options)
            {
            }

            /// <inheritdoc />
            public override SortCondition<TSource> Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // For performance, use the existing converter.
                var baseConverter = (JsonConverter<SortCondition>)options.GetConverter(typeof(SortCondition));
                var baseSortCondition = baseConverter.Read(ref reader, typeof(SortCondition), options);

                // A null from the base converter gives null here, not an empty typed condition.
                if (baseSortCondition == null)
                    return null;

                var result = new SortCondition<TSource>(baseSortCondition);
                return result;
            }

            /// <inheritdoc />
            public override void Write(Utf8JsonWriter writer, SortCondition<TSource> value, JsonSerializerOptions options)
            {
                var baseConverter = (JsonConverter<SortCondition>)options.GetConverter(typeof(SortCondition));
                // The base converter writes the value, so typed and untyped conditions serialize
                // to the same JSON shape.
                baseConverter.Write(writer, value, options);
            }
        }
    }
}
