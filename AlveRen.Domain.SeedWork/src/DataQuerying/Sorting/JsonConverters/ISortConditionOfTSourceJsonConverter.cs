using System;
using System.Text.Json;
using System.Text.Json.Serialization;

#nullable enable

namespace AlveRen.Domain.SeedWork.DataQuerying.Sorting.JsonConverters
{
    /// <summary>
    ///     Defines a <see cref="JsonConverter{T}"/> for serializing <see cref="ISortCondition{TSource}"/> objects.
    /// </summary>
    public class ISortConditionOfTSourceJsonConverter : JsonConverterFactory
    {
        #region Methods

        /// <summary>
        ///     Determines whether the converter instance can convert the specified object type.
        /// </summary>
        /// <param name="typeToConvert">The type to check.</param>
        /// <returns>
        ///     <c>true</c> if the type can be converted; otherwise, <c>false</c>.
        /// </returns>
        public override bool CanConvert(Type typeToConvert)
        {
            // Only ISortCondition<T> itself matches; concrete types such as SortCondition<T> are
            // not handled by this factory.
            if (typeToConvert.IsGenericType is false)
                return false;

            if (typeToConvert.GetGenericTypeDefinition() != typeof(ISortCondition<>))
                return false;

            // The inner converter requires TSource : class, so value-type arguments are refused
            // here.
            return typeToConvert.GetGenericArguments()[0].IsClass;
        }

        /// <summary>
        ///     Creates a converter for a specified type.
        /// </summary>
        /// <param name="typeToConvert">The type to create a converter for.</param>
        /// <param name="options">An object that specifies serialization options to use.</param>
        /// <returns>
        ///     A converter for which <see cref="Type"/> is compatible with <paramref name="typeToConvert"/>.
        /// </returns>
        public override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options)
        {
            // This generic argument becomes TSource of the inner converter through
            // MakeGenericType.
            Type elementType = typeToConvert.GetGenericArguments()[0];

            // Activator looks for a public instance constructor that takes JsonSerializerOptions,
            // so the constructor signature of the inner class must stay as it is.
            return (JsonConverter)Activator.CreateInstance(
                typeof(ISortConditionOfTSourceJsonConverterInner<>).MakeGenericType(new Type[] { elementType }),
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public,
                binder: null,
                args: new object[] { options! },
                culture: null)!;
        }

        #endregion Methods

        /// <summary>
        /// Deserializes the path-based SortCondition and wraps it in SortCondition&lt;TSource&gt;;
        /// writes the same shape back out.
        /// </summary>
        private class ISortConditionOfTSourceJsonConverterInner<TSource> : JsonConverter<ISortCondition<TSource>> where TSource : class
        {
            #region Constructors

            /// <summary>
            /// The options are accepted to match the Activator call but are not used.
            /// </summary>
            public ISortConditionOfTSourceJsonConverterInner(JsonSerializerOptions options)
            {
            }

            #endregion Constructors

            #region Methods

            /// <summary>
            ///     Reads and converts the JSON to type <see cref="ISortCondition{TSource}"/>.
            /// </summary>
            /// <param name="reader">The reader.</param>
            /// <param name="typeToConvert">The type to convert.</param>
            /// <param name="options">An object that specifies serialization options to use.</param>
            /// <returns>
            ///     The converted value.
            /// </returns>
            public override ISortCondition<TSource> Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // Reads through the registered SortCondition converter, which uses the
                // JsonConstructor, so path and direction checks run on input.
                SortCondition? sortCondition = ((JsonConverter<SortCondition>)options.GetConverter(typeof(SortCondition)))
                    .Read(ref reader, typeof(SortCondition), options);

                // Only a JSON null reaches this branch, and it returns null.
                if (sortCondition is null)
                    return null;

                // Rebuilding it as the generic type makes a FieldExpression from the path; a path
                // missing on TSource throws here.
                return new SortCondition<TSource>(sortCondition);
            }

            /// <summary>
            ///     Writes a specified value as JSON.
            /// </summary>
            /// <param name="writer">The writer to write to.</param>
            /// <param name="value">The value to convert to JSON.</param>
            /// <param name="options">An object that specifies serialization options to use.</param>
            public override void Write(Utf8JsonWriter writer, ISortCondition<TSource> value, JsonSerializerOptions options)
            {
                ((JsonConverter<SortCondition>)options.GetConverter(typeof(SortCondition)))
                    .Write(writer, new SortCondition<TSource>(value), options);
            }

            #endregion Methods
        }
    }
}
