/*
 * Lists an enum's member names and turns enum values into display text, using a DisplayAttribute
 * when one is set and the member name otherwise. The display-name list parses each name back to a
 * value and sends it through the single-value lookup. That lookup resolves resource-backed names
 * through GetDisplayNameOrName.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

namespace AlveRen
{
    namespace ReflectionHelpers
    {
        public static partial class ReflectionHelper
        {
            public static partial class DataAnnotations
            {
                public static IList<string> GetEnumNames<TEnum>() where TEnum : struct, System.Enum
                {
                    var info = typeof(TEnum);
                    // The public static fields of an enum are its named members; these flags leave
                    // out the instance field that holds the underlying value.
                    var fields = info.GetFields(BindingFlags.Static | BindingFlags.Public);
                    return fields.Select((fi) => fi.Name).ToList();
                }

                public static IList<string> GetEnumDisplayNames<TEnum>() where TEnum : struct, System.Enum
                {
                    // Members that share one value parse to the same value, so they may end up
                    // with the same display name.
                    return GetEnumNames<TEnum>().Select((obj) => GetEnumDisplayName((TEnum)Enum.Parse(typeof(TEnum), obj, true))).ToList();
                }

                public static string GetEnumDisplayName<TEnum>(TEnum value) where TEnum : struct, System.Enum
                {
                    // Get the Name of the Enum member.
                    var fi = value.GetType().GetField(value.ToString());
                    // A value that is not exactly one named member, such as an undefined number,
                    // finds no field and throws here.
                    if (fi == null)
                    {
                        throw new Exception();
                    }

                    // If the Name has the Display annotation, return that.
                    // Otherwise, return the default name of the Enum.
                    var displayAttribute = fi?.GetCustomAttributes(typeof(DisplayAttribute), inherit: false).FirstOrDefault();
                    var result = GetDisplayNameOrName(displayAttribute as DisplayAttribute, fi.Name);
                    return string.IsNullOrEmpty(result) ? value.ToString() : result;
                }
            }
        }
    }
}
