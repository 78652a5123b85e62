/*
 * Builds flat value lists for option controls. Prepend puts one or more values ahead of an
 * existing sequence and returns a materialised list. EnumToValueOptions and
 * EnumClassToValueOptions take the underlying values from an enum, or from the public static
 * fields of an Enumeration<T> class. Repeats are removed unless distinct is false.
 */
using AlveRen.Domain.SeedWork.Enumerations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace AlveRen.Domain.SeedWork.ValueOptions
{
    public static class ValueOptionsHelper
    {
        #region Public Methods

        public static IEnumerable<object> Prepend(object value, IEnumerable<object> options)
        {
            return Prepend(new List<object> { value }, options);
        }

        public static IEnumerable<object> Prepend(IList<object> values, IEnumerable<object> options)
        {
            var result = values.Concat(options);

            // ToList runs the concatenation once, so the returned list does not re-read options
            // when it is enumerated later.
            var list = result.ToList();

            return list;
        }

        public static IEnumerable<object> EnumToValueOptions<T>(bool distinct = true)
            where T : struct, Enum
        {
            var options = new List<object>();

            foreach (var item in Enum.GetValues(typeof(T)).Cast<T>())
            {
                // Yields the underlying number; a byte-backed enum gives boxed bytes.
                var value = Convert.ChangeType(Enum.Parse(item.GetType(), item.ToString()), item.GetTypeCode());

                options.Add(value);
            }

            if (!distinct)
            {
                return options;
            }

            // Distinct compares boxed values with Equals, keeping the first of any aliases that
            // share a number.
            return options.Distinct().ToList();
        }

        public static IEnumerable<object> EnumClassToValueOptions<TEnumeration, T>(bool distinct = true)
            where TEnumeration : Enumeration<T>
            where T : IComparable
        {
            var fields = typeof(TEnumeration).GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);

            var options = new List<object>();

            foreach (var fieldInfo in fields)
            {
                var instance = fieldInfo.GetValue(null);

                // A static field holding null is skipped rather than failing when its Value is
                // read.
                if (instance == null)
                {
                    continue;
                }

                // A direct cast, so every non-null public static field declared here must hold a
                // TEnumeration or it throws.
                var value = ((TEnumeration)instance).Value as Object;

                options.Add(value);
            }

            if (!distinct)
            {
                return options;
            }

            return options.Distinct().ToList();
        }

        #endregion Public Methods
    }
}
