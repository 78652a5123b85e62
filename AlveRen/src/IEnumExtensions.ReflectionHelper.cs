/*
 * Repeats the enum name and display-name helpers directly on ReflectionHelper and adds a way to
 * list every member of an enum as typed values. The display lookup here reads
 * DisplayAttribute.Name as literal text and does no resource lookup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace AlveRen
{
    namespace ReflectionHelpers
    {
        public static partial class ReflectionHelper
        {
            public static IList<T> GetEnumValues<T>(Enum e) where T : struct, System.Enum
            {
                var values = new List<T>();
                // Only the runtime type of e is used; its own value does not affect the result,
                // and each member name is parsed back into a value of that type.
                foreach (var fi in e.GetType().GetFields(BindingFlags.Static | BindingFlags.Public))
                {
                    values.Add((T)Enum.Parse(e.GetType(), fi.Name, false));
                }

                return values;
            }

            public static IList<string> GetEnumNames<TEnum>() where TEnum : struct, System.Enum
            {
                var info = typeof(TEnum);
                var fields = info.GetFields(BindingFlags.Static | BindingFlags.Public);
                return fields.Select((fi) => fi.Name).ToList();
            }

            public static IList<string> GetEnumDisplayNames<TEnum>() where TEnum : struct, System.Enum
            {
                return GetEnumNames<TEnum>().Select((obj) => GetEnumDisplayName((TEnum)Enum.Parse(typeof(TEnum), obj, true))).ToList();
            }

            public static string GetEnumDisplayName<TEnum>(TEnum value) where TEnum : struct, System.Enum
            {
                // Use the Display annotation's name if present, otherwise the name of the Enum member.
                var fi = value.GetType().GetField(value.ToString());
                var displayAttribute = fi?.GetCustomAttributes(typeof(DisplayAttribute), inherit: false).FirstOrDefault() as DisplayAttribute;
                // An undefined value leaves fi null, so the attribute is null and the method
                // returns value.ToString() instead of throwing; an attribute with an empty Name
                // gives the same result.
                return string.IsNullOrEmpty(displayAttribute?.Name) ? value.ToString() : displayAttribute.Name;
            }
        }
    }
}
