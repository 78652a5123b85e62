/*
 * Builds human-readable names and paths for properties picked by lambdas, and reads
 * StringLengthAttribute limits from them. Display paths come from
 * PropertyDisplayPathExpressionVisitor, which maps each property access in the body to its display
 * name through GetPropertyDisplayName and GetDisplayNameOrName. That list is then reversed so it
 * runs from the root. The other helpers resolve a single PropertyInfo from the lambda and read its
 * attributes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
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
                /// <summary>
                /// Default separator between display names, so a path reads like "Address &gt;
                /// Town".
                /// </summary>
                public const string DisplayPathSeparator = " > ";

                public static string GetPropertyDisplayPath<T>(Expression<Func<T, object>> expression, string separator = DisplayPathSeparator)
                {
                    if (expression == null)
                    {
                        throw new ArgumentNullException(nameof(expression));
                    }

                    // Example: for o => o.Address.City, where City has Display(Name = "Town") and
                    // Address has no attribute, the result is "Address > Town".
                    var components = GetDisplayPathComponents(expression);
                    return string.Join(separator, components);
                }

                public static IEnumerable<string> GetDisplayPathComponents<T, TProperty>(Expression<Func<T, TProperty>> expression)
                {
                    if (expression == null)
                    {
                        throw new ArgumentNullException(nameof(expression));
                    }

                    var visitor = new PropertyDisplayPathExpressionVisitor();
                    visitor.Visit(expression.Body);
                    var results = visitor.PathComponents;
                    // PathComponents is a List, so Reverse works in place; the visitor added the
                    // outermost property first.
                    results.Reverse();
                    return results;
                }

                public static string GetPropertyDisplayName(PropertyInfo properyInfo)
                {
                    if (properyInfo == null)
                    {
                        throw new ArgumentNullException(nameof(properyInfo));
                    }

                    var displayAttribute = properyInfo.GetCustomAttribute(typeof(DisplayAttribute));
                    // Without a DisplayAttribute, or with an empty Name, the property's own name
                    // is returned.
                    return GetDisplayNameOrName(displayAttribute as DisplayAttribute, properyInfo.Name);
                }

                public static string GetPropertyDisplayName<T>(Expression<Func<T, object>> expression)
                {
                    if (expression == null)
                    {
                        throw new ArgumentNullException(nameof(expression));
                    }

                    // The innermost property, on the type that declares it: o => o.A.B names B.
                    return GetPropertyDisplayName(GetPropertyInfoByExpression(expression));
                }

                public static string GetPropertyName<T>(Expression<Func<T, object>> expression)
                {
                    // See: https://stackoverflow.com/questions/18068732/how-can-i-convert-an-expression-body-into-a-memberexpression
                    var lambda = (LambdaExpression)expression;
                    // A value-type property selected as object is wrapped in a Convert node, so
                    // its operand is unwrapped to reach the member access.
                    var castExpression = lambda.Body as UnaryExpression;
                    // A body that is neither a member access nor a conversion of one fails the
                    // cast. A field access leaves the property null and throws on Name.
                    var memberExpression = castExpression != null ? (MemberExpression)castExpression.Operand : (MemberExpression)lambda.Body;
                    // For o => o.A.B this returns "B", the last member, not the path.
                    return (memberExpression.Member as PropertyInfo).Name;
                }

                public static StringLengthAttribute GetStringLengthAttributeByDelegateExpression<T>(Expression<Func<T, object>> expression)
                {
                    // A null expression gives null here instead of throwing, and the length
                    // getters below then return 0.
                    if (expression == null)
                    {
                        return null;
                    }

                    return GetPropertyCustomAttribute<StringLengthAttribute>(GetPropertyInfoByExpression(expression)) as StringLengthAttribute;
                }

                public static int GetStringMinimumLengthByDelegateExpression<T>(Expression<Func<T, object>> property)
                {
                    // A property without StringLengthAttribute also gives 0.
                    return GetStringLengthAttributeByDelegateExpression(property)?.MinimumLength ?? 0;
                }

                public static int GetStringMaximumLengthByDelegateExpression<T>(Expression<Func<T, object>> property)
                {
                    return GetStringLengthAttributeByDelegateExpression(property)?.MaximumLength ?? 0;
                }

                private class PropertyDisplayPathExpressionVisitor : ExpressionVisitor
                {
                    internal readonly List<string> PathComponents = new List<string>();

                    protected override Expression VisitMember(MemberExpression node)
                    {
                        // Only property accesses are allowed in the path; a field anywhere in the
                        // body throws, with the offending node in the message.
                        if (!(node.Member is PropertyInfo))
                        {
                            var format = AlveRen.ReflectionHelpers.Resources.StringResources.format_exception_argument_invalid_property_expression;
                            throw new ArgumentException(string.Format(format, $"{node}", nameof(node)), $"{nameof(node)}");
                        }

                        PathComponents.Add(GetPropertyDisplayName(node.Member as PropertyInfo));
                        return base.VisitMember(node);
                    }
                }
            }
        }
    }
}
