/*
 * Resolves PropertyInfo objects from a property lambda or from a separated path. The path lookup
 * walks declared property types and recurses with the rest of the path. The generic and object
 * overloads only choose the starting type.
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
            /// <summary>
            /// Returns the MemberInfo value corresponding to a lambda expression.
            /// </summary>
            /// <typeparam name="T">Type containing the referenced property</typeparam>
            /// <typeparam name="TProperty">Type of the property</typeparam>
            /// <param name="propertyExpression">Lambda expontaintent that references a property</param>
            /// <returns>PropertyInfo obtained via expression reference</returns>
            public static PropertyInfo GetPropertyInfoByExpression<T, TProperty>(Expression<Func<T, TProperty>> propertyExpression)
            {
                // See: https://stackoverflow.com/questions/18068732/how-can-i-convert-an-expression-body-into-a-memberexpression
                var lambda = (LambdaExpression)propertyExpression;
                // Unwraps the Convert node added when a value-type property is boxed to the
                // lambda's return type.
                var castExpression = lambda.Body as UnaryExpression;
                var memberExpression = (castExpression != null ? (MemberExpression)castExpression.Operand : (MemberExpression)lambda.Body);
                // For o => o.A.B this is B's PropertyInfo. A field access fails this cast, and a
                // body without a member access fails the cast above.
                return (PropertyInfo)memberExpression.Member;
            }

            public static PropertyInfo GetPropertyInfoByPath(Type type, string path, string separator = ReflectionHelper.PathSeparatorDefault)
            {
                if (type == null)
                {
                    throw new ArgumentNullException(nameof(type));
                }

                if (string.IsNullOrWhiteSpace(path))
                {
                    throw new ArgumentException(string.Format(StringResources.format_exception_argument_empty_string, nameof(path)), nameof(path));
                }

                var segments = path.Split(separator);
                var info = type.GetProperty(segments[0]);

                // A missing segment gives null instead of the InvalidOperationException that the
                // value getters throw.
                if(info == null)
                {
                    return null;
                }

                if(segments.Length < 2)
                {
                    return info;
                }
                
                // The next step uses the declared PropertyType, not a runtime value, so a property
                // that exists only on a derived type is not found. Example: "A.B" looks up A on
                // type, then B on A's property type.
                return GetPropertyInfoByPath(info.PropertyType, segments[1..].Aggregate((a, i) => a + separator + i), separator);
            }

            public static PropertyInfo GetPropertyInfoByPath<T>(string path, string separator = ReflectionHelper.PathSeparatorDefault)
            {
                return GetPropertyInfoByPath(typeof(T), path, separator);
            }

            public static PropertyInfo GetPropertyInfoByPath(object obj, string path, string separator = ReflectionHelper.PathSeparatorDefault)
            {
                if (obj == null)
                {
                    throw new ArgumentNullException(nameof(obj));
                }

                // Starts from the runtime type of obj, which can expose more properties than its
                // declared type.
                return GetPropertyInfoByPath(obj.GetType(), path, separator);
            }
        }
    }
}
