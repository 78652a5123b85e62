/*
 * Builds typed lambda expressions from dotted property paths and turns such lambdas back into
 * paths. Building walks the path one segment at a time from a parameter expression. Reading back
 * runs PropertyPathExpressionVisitor over the lambda body and reverses the names it collects. The
 * Try variants wrap the builders and turn any exception into a false result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices.ComTypes;
using System.Text;

namespace AlveRen
{
    namespace ReflectionHelpers
    {
        public static partial class ReflectionHelper
        {
            public static Expression<Func<T, TProperty>> GetPropertyExpressionByPath<T, TProperty>(string path)
            {
                return GetPropertyExpressionByPath<T, TProperty>(path, Expression.Parameter(typeof(T), ParameterExpressionNameDefault));
            }

            public static Expression<Func<T, TProperty>> GetPropertyExpressionByPath<T, TProperty>(string path, string parameterName)
            {
                return GetPropertyExpressionByPath<T, TProperty>(path, Expression.Parameter(typeof(T), parameterName));
            }

            public static Expression<Func<T, TProperty>> GetPropertyExpressionByPath<T, TProperty>(string path, ParameterExpression parameterExpression)
            {
                // Get an expression returning the property value, starting with the parameter passed in,
                //    and applying each segment of the path.
                Expression expression = parameterExpression;
                // Each segment becomes a property access on the result of the previous one, so
                // "A.B" on T yields o.A.B. If a segment is not a property of the current type,
                // Expression.Property throws. An empty path gives one empty segment, which throws
                // too.
                foreach (var segment in path.Split(PathSeparatorDefault))
                {
                    // The final conversion to TProperty lets an int property, for example, be
                    // returned from a Func<T, object> by boxing it; a type with no conversion
                    // makes Expression.Convert throw.
                    expression = Expression.Property(expression, segment);
                }

                // Wrap expression into lamda that accepts the input parameter (i.e. the instance of T).
                return Expression.Lambda<Func<T, TProperty>>(Expression.Convert(expression, typeof(TProperty)), parameterExpression);
            }

            public static IEnumerable<Expression<Func<T, TProperty>>> GetPropertyExpressionsByPaths<T, TProperty>(IEnumerable<string> paths)
            {
                return GetPropertyExpressionsByPaths<T, TProperty>(paths, ParameterExpressionNameDefault);
            }

            public static IEnumerable<Expression<Func<T, TProperty>>> GetPropertyExpressionsByPaths<T, TProperty>(IEnumerable<string> paths, string parameterName)
            {
                return GetPropertyExpressionsByPaths<T, TProperty>(paths, Expression.Parameter(typeof(T), parameterName));
            }

            public static IEnumerable<Expression<Func<T, TProperty>>> GetPropertyExpressionsByPaths<T, TProperty>(IEnumerable<string> paths, ParameterExpression parameterExpression)
            {
                // An empty input returns an empty array instead of a new list.
                if (paths.Count() == 0)
                {
                    return Array.Empty<Expression<Func<T, TProperty>>>();
                }

                // All lambdas share the one parameter expression passed in, and they are built
                // eagerly, so the first bad path throws before anything is returned.
                var results = new List<Expression<Func<T, TProperty>>>();
                foreach (var path in paths)
                {
                    results.Add(GetPropertyExpressionByPath<T, TProperty>(path, parameterExpression));
                }

                return results;
            }

            public static string GetPropertyPathByExpression<T, TProperty>(Expression<Func<T, TProperty>> expression)
            {
                if (expression == null)
                {
                    throw new ArgumentNullException(nameof(expression));
                }

                // Example: o => o.A.B gives the segments A and B, joined as "A.B".
                return string.Join(PathSeparatorDefault, GetPropertyPathSegments(expression));
            }

            public static IEnumerable<string> GetPropertyPathSegments<T, TProperty>(Expression<Func<T, TProperty>> expression)
            {
                if (expression == null)
                {
                    throw new ArgumentNullException(nameof(expression));
                }

                var visitor = new PropertyPathExpressionVisitor();
                // The visitor records the outermost member first, so o => o.A.B collects B then A.
                // The base visitor passes through a Convert around the body, such as when a
                // value-type property is boxed to object. Any field access in the body throws
                // ArgumentException.
                visitor.Visit(expression.Body);
                var results = visitor.PathSegments;
                // results is the visitor's List, so Reverse flips it in place into root-first
                // order.
                results.Reverse();
                return results;
            }

            public static IEnumerable<string> GetPropertyPathsByExpressions<T, TProperty>(IEnumerable<Expression<Func<T, TProperty>>> expressions)
            {
                // Each expression is converted eagerly; a null entry throws ArgumentNullException
                // from the single-expression overload.
                if (expressions.Count() == 0)
                {
                    return Array.Empty<string>();
                }

                var results = new List<string>();
                foreach (var expression in expressions)
                {
                    results.Add(GetPropertyPathByExpression(expression));
                }

                return results;
            }

            public static bool TryGetPropertyExpressionByPath<T, TProperty>(string path,
                out Expression<Func<T, TProperty>> expression)
            {
                // Any exception from the builder, including one for a missing property or a null
                // path, is caught and reported as false with a null expression.
                try
                {
                    expression = GetPropertyExpressionByPath<T, TProperty>(path);
                    return true;
                }
                catch
                {
                    expression = null;
                    return false;
                }
            }

            public static bool TryGetPropertyExpressionByPath<T, TProperty>(string path, string parameterName,
                out Expression<Func<T, TProperty>> expression)
            {
                try
                {
                    expression = GetPropertyExpressionByPath<T, TProperty>(path, parameterName);
                    return true;
                }
                catch
                {
                    expression = null;
                    return false;
                }
            }
            public static bool TryGetPropertyExpressionByPath<T, TProperty>(string path, ParameterExpression parameterExpression,
                out Expression<Func<T, TProperty>> expression)
            {
                try
                {
                    expression = GetPropertyExpressionByPath<T, TProperty>(path, parameterExpression);
                    return true;
                }
                catch
                {
                    expression = null;
                    return false;
                }
            }
        }
    }
}
