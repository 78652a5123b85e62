/*
 * Turns string inputs into typed values for TSource properties. Each field is a dotted property
 * path resolved by reflection, and each value string is JSON-deserialized into that property's
 * type. The two collection methods pair fields with value strings by position and call
 * ParseFieldValue for each pair. Failures come back as a faulted Result holding a FluentValidation
 * ValidationException instead of being thrown.
 */
using AlveRen.ReflectionHelpers;
using AlveRen.Services.DataAccess.Resources;
using FluentValidation;
using FluentValidation.Results;
using LanguageExt.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace AlveRen.Services.DataAccess.Helpers
{
    public class ParseRequestHelper
    {
        public static Result<IEnumerable<object>> ParsePrimaryKeyValues<TSource>(IEnumerable<string> fields, IEnumerable<string> valueStrings)
        {
            return ParseFieldValuePairCollection<TSource>(fields, valueStrings);
        }

        public static Result<IEnumerable<object>> ParseFieldValuePairCollection<TSource>(IEnumerable<string> fields, IEnumerable<string> valueStrings)
        {
            int fieldCount = fields.Count();
            // When there are no fields, the result is empty whatever the value strings hold.
            if (fieldCount == 0)
            {
                return new Result<IEnumerable<object>>(Array.Empty<object>());
            }

            var values = new List<object>(fieldCount);

            int valueStringsCount = valueStrings.Count();
            // Only the first min(fields, values) positions are parsed; with 3 fields and 2 value
            // strings the third field is dropped and 2 values return.
            int minCount = Math.Min(fieldCount, valueStringsCount);

            // trova la corrispondenza field <=> value, rimuove un parametro, quando non c'è una corrispondenza
            for (int i = 0; i < minCount; i++)
            {
                var field = fields.ElementAt(i);
                var valueString = valueStrings.ElementAt(i);
                var valueParsed = ParseFieldValue<TSource>(field, field, valueString);
                // The first failing pair ends the loop and its exception is returned; values
                // parsed so far are discarded.
                if (valueParsed.IsFaulted)
                {
                    return new Result<IEnumerable<object>>(valueParsed.Match<Exception>(value => null, error => error));
                }
                values.Add(valueParsed.Match<object>(value => value, error => null));
            }

            return new Result<IEnumerable<object>>(values);
        }

        /// <summary>
        /// propertyName labels the ValidationFailure while field is the path actually resolved; the
        /// collection parser passes the same string for both.
        /// </summary>
        public static Result<object> ParseFieldValue<TSource>(string propertyName, string field, string valueString)
        {
            PropertyInfo? field1PropertyInfo = null;
            try
            {
                // Path segments are separated by '.'; a thrown exception and a null result both
                // map to the same invalid-path failure.
                field1PropertyInfo = ReflectionHelper.GetPropertyInfoByPath(typeof(TSource), field, ".");
            }
            catch (Exception)
            {
                return new Result<object>(new ValidationException(new[] { new ValidationFailure(propertyName, string.Format(StringResources.format_validation_error_invalid_property_path, propertyName, field)) }));
            }

            if (field1PropertyInfo == null)
            {
                return new Result<object>(new ValidationException(new[] { new ValidationFailure(propertyName, string.Format(StringResources.format_validation_error_invalid_property_path, propertyName, field)) }));
            }
               

            object? value = null;
            try
            {
                // The value string is read as JSON: an int property takes 42, while a string
                // property needs its text inside quotes; malformed input becomes an invalid-value
                // failure.
                value = JsonSerializer.Deserialize(valueString, field1PropertyInfo.PropertyType);
            }
            catch (Exception)
            {
                return new Result<object>(new ValidationException(new[] { new ValidationFailure(propertyName, string.Format(StringResources.format_validation_error_valore_non_valido, propertyName, valueString)) }));
            }

            return new Result<object>(value);
        }

    }
}
