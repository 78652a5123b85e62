/*
 * Builds and combines dictionaries that map values to display names for option lists.
 * MergeWithValues adds placeholder labels for values missing from an option set. The two Prepend
 * overloads put entries ahead of an existing dictionary. EnumToDictionary and
 * EnumerationClassToDictionary build such dictionaries from an enum or an Enumeration<T> class,
 * keyed by the underlying value.
 */
using AlveRen.Domain.SeedWork.Enumerations;
using AlveRen.Domain.SeedWork.Resources;
using AlveRen.ReflectionHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace AlveRen.Domain.SeedWork.ValueOptions
{
    public static class ValueDisplayOptionsHelper
    {
        public static Dictionary<object, string> MergeWithValues(
            IDictionary<object, string> options,
            IEnumerable<object> values)
        {
            if (options == null)
            {
                throw new ArgumentNullException(nameof(options));
            }

            if (values == null)
            {
                throw new ArgumentNullException(nameof(values));
            }

            // Works on a copy, so the caller's options are not modified.
            var dictionary = new Dictionary<object, string>(options);

            // Distinct keeps dictionary.Add from throwing when the same missing value appears
            // twice.
            var distinctValues = values.Distinct().ToList();

            if (distinctValues.Count() == 0) // Caso in cui la lista è vuota
            {
                return dictionary;
            }

            foreach (var value in distinctValues)
            {
                // Null cannot be a dictionary key, and values that already have a label keep it.
                if (value == null || options.Keys.Contains(value))
                {
                    continue;
                }

                // Example: values [1, 7] with options {1: "A"} add 7, labelled by the not-found
                // format filled with "7".
                dictionary.Add(value, string.Format(StringResources.format_display_value_not_found, value.ToString()));
            }

            return dictionary;
        }

        public static Dictionary<object, string> Prepend(
            object value,
            string displayName,
            IDictionary<object, string> options)
        {
            var dict = new Dictionary<object, string>
            {
                { value, displayName },
            };

            return dict.Prepend(options);
        }

        public static Dictionary<object, string> Prepend(
            this IDictionary<object, string> dictionary,
            IDictionary<object, string> options)
        {
            // Concat places this dictionary's entries before the options. ToDictionary throws if a
            // key appears in both, which is why the providers check for the empty key before
            // calling Prepend.
            var d = dictionary
                .Concat(options)
                .ToDictionary(k => k.Key, v => v.Value);

            return d;
        }

        public static Dictionary<object, string> EnumToDictionary<TEnum>()
            where TEnum : struct, Enum
        {
            var dictionary = new Dictionary<object, string>();

            foreach (var i in Enum.GetValues(typeof(TEnum)).Cast<TEnum>())
            {
                // Parsing the member's name and converting to its type code gives the underlying
                // number. A member Red = 2 on an int-backed enum becomes boxed int 2.
                var value = Convert.ChangeType(Enum.Parse(i.GetType(), i.ToString()), i.GetTypeCode());
                var displayName = ReflectionHelper.DataAnnotations.GetEnumDisplayName(i);

                dictionary.Add(value, displayName);
            }

            return dictionary;
        }

        public static Dictionary<object, string> EnumerationClassToDictionary<TEnumeration, T>()
            where TEnumeration : Enumeration<T>
            where T : IComparable
        {
            var fields = typeof(TEnumeration).GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);

            var dictionary = new Dictionary<object, string>();

            foreach (var fieldInfo in fields)
            {
                var instance = fieldInfo.GetValue(null) as TEnumeration;
                var value = instance.Value as Object;
                var displayName = EnumerationHelper<TEnumeration, T>.GetDisplayName(fieldInfo.Name);

                // TryAdd keeps only the first field returned for a repeated value.
                dictionary.TryAdd(value, displayName);
            }

            return dictionary;
        }
    }
}
