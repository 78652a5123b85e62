/*
 * Reads and writes property values on live objects, either by one property name or by a separated
 * path. The path methods resolve the first segment on the object's runtime type. They then either
 * hand the last segment to the single-property method, or read the current value and recurse with
 * the remaining segments rejoined by the separator. Each step looks up names through
 * Type.GetProperty on the runtime type of the value it has reached.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using AlveRen.ReflectionHelpers.Resources;

namespace AlveRen
{
    namespace ReflectionHelpers
    {
        public static partial class ReflectionHelper
        {
            public static object GetPropertyValue(object obj, string propertyName)
            {
                if(obj == null)
                {
                    throw new ArgumentNullException(nameof(obj));
                }

                var type = obj.GetType();
                // GetProperty with only a name matches public properties, including static ones,
                // and compares names with exact case.
                var info = type.GetProperty(propertyName);
                if (info == null)
                {
                    throw new InvalidOperationException(
                        string.Format(
                            StringResources.format_invalid_operation_exception_property_not_found,
                            type.Name,
                            propertyName)
                        );
                }

                return info.GetValue(obj);
            }

            public static object GetPropertyValueByPath(object obj, string path, string separator = ReflectionHelper.PathSeparatorDefault)
            {
                if (obj == null)
                {
                    throw new ArgumentNullException(nameof(obj));
                }

                if (string.IsNullOrWhiteSpace(path))
                {
                    throw new ArgumentException(string.Format(StringResources.format_exception_argument_empty_string, nameof(path)), nameof(path));
                }

                var type = obj.GetType();
                var segments = path.Split(separator);
                // The first segment is checked here, so a missing name fails and reports the type
                // it was looked up on before any value is read.
                var info = type.GetProperty(segments[0]);
                if (info == null)
                {
                    throw new InvalidOperationException(
                        string.Format(
                            StringResources.format_invalid_operation_exception_property_not_found, 
                            type.Name, 
                            segments[0])
                        );
                }

                // A single segment is read by GetPropertyValue, which looks the property up again.
                if (segments.Length < 2)
                {
                    return GetPropertyValue(obj, segments[0]);
                }

                // Example: "A.B.C" reads A, then recurses with "B.C" on A's value. A null value
                // along the way fails the null check of the next call, and a trailing separator
                // leaves an empty rest that fails the path check.
                return GetPropertyValueByPath(info.GetValue(obj), segments[1..].Aggregate((a,i) => a + separator + i), separator);
            }

            public static void SetPropertyValue(object obj, string propertyName, object value)
            {
                if (obj == null)
                {
                    throw new ArgumentNullException(nameof(obj));
                }

                var type = obj.GetType();
                var info = type.GetProperty(propertyName);
                if (info == null)
                {
                    throw new InvalidOperationException(
                        string.Format(
                            StringResources.format_invalid_operation_exception_property_not_found,
                            type.Name,
                            propertyName)
                        );
                }

                // Only an exact type match (for a nullable property, its underlying type) is written;
                // a derived type or a boxed value of another type is ignored without error. A null
                // value throws here.
                if (!(Nullable.GetUnderlyingType(info.PropertyType) ?? info.PropertyType).Equals(value.GetType()))
                {
                    return;
                }

                info.SetValue(obj, value);
            }

            public static void SetPropertyValueByPath(object obj, string path, object value, string separator = ReflectionHelper.PathSeparatorDefault)
            {
                if (obj == null)
                {
                    throw new ArgumentNullException(nameof(obj));
                }

                if (string.IsNullOrWhiteSpace(path))
                {
                    throw new ArgumentException(string.Format(StringResources.format_exception_argument_empty_string, nameof(path)), nameof(path));
                }

                var type = obj.GetType();
                var segments = path.Split(separator);
                var info = type.GetProperty(segments[0]);
                if (info == null)
                {
                    throw new InvalidOperationException(
                        string.Format(
                            StringResources.format_invalid_operation_exception_property_not_found,
                            type.Name,
                            segments[0])
                        );
                }

                // The value is written only at the last segment, through SetPropertyValue and its
                // type-match rule.
                if (segments.Length < 2)
                {
                    SetPropertyValue(obj, segments[0], value);
                    return;
                }

                // Every earlier segment is read, not written, so the path must reach an existing
                // object; a null along the way throws ArgumentNullException.
                SetPropertyValueByPath(info.GetValue(obj), segments[1..].Aggregate((a, i) => a + separator + i), value, separator);
            }
        }
    }
}
