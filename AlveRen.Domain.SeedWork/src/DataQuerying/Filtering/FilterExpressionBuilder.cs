/*
 * Builds LINQ expression-tree predicates of type Func<TSource, bool>. They cover string matching
 * (contains, starts with, ends with, equals, optionally case-insensitive), relational comparisons,
 * and combining predicates with and, or and not. Inputs arrive as dot-separated property paths,
 * selector lambdas or ready-made member expressions. Each string-operation family reduces them to
 * a parameter plus a MemberExpression and hands both to one core overload, which builds the string
 * method call and wraps it in a lambda. The combinators rebind each sub-predicate's parameter onto
 * one shared parameter through the nested ParameterBinder visitor, so separately built pieces can
 * sit in one lambda body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

using CommunityToolkit.Diagnostics;

using AlveRen.Domain.SeedWork.Guards;

namespace AlveRen.Domain.SeedWork.DataQuerying.Filtering
{
    /// <summary>
    /// Expression trees bind parameters by object identity, not by name, so a returned lambda only
    /// compiles if its body refers to the very ParameterExpression instance passed as its
    /// parameter; the path-based overloads keep this by building the member chain on the same
    /// parameter they pass on.
    /// </summary>
    public static class FilterExpressionBuilder
    {
        /// <summary>
        /// Name given to each parameter these methods create themselves; every such call makes a
        /// new parameter object even though the names match.
        /// </summary>
        private const string ParameterExpressionNameDefault = "o";
        /// <summary>
        /// Separates nested property names in a path, so "Customer.Name" yields the chain
        /// o.Customer.Name.
        /// </summary>
        private const string PathSeparator = ".";

        /// <summary>
        /// For path "Customer.Name" and value "ann" the result is o =&gt;
        /// o.Customer.Name.Contains("ann"), or the upper-cased form of both sides when
        /// caseSensitive is false.
        /// </summary>
        public static Expression<Func<TSource, bool>> StringPropertyContains<TSource>(string propertyPath, string value, bool caseSensitive = true)
        {
            propertyPath.IsNotPropertyPath<TSource, string>(nameof(propertyPath));

            var parameterExpression = Expression.Parameter(typeof(TSource), ParameterExpressionNameDefault);
            // The selector is built on parameterExpression itself, so the member pulled out of it
            // and the lambda made by the core overload share one parameter.
            var propertyExpression = GetPropertyExpressionByPath<TSource, string>(propertyPath, parameterExpression);
            // The selector's body is a conversion node around the property chain; this call strips
            // it back to the bare MemberExpression the core overload expects.
            var memberExpression = GetMemberExpressionBySelectorExpression<TSource, string>(propertyExpression);
            // The search text becomes a constant in the tree; it is captured now, and later
            // changes to the caller's variable do not affect the predicate.
            var argumentExpression = Expression.Constant(value);

            return StringPropertyContains<TSource>(parameterExpression, memberExpression, argumentExpression, caseSensitive);
        }

        public static Expression<Func<TSource, bool>> StringPropertyContains<TSource>(string parameterName, string propertyPath, string value, bool caseSensitive = true)
        {
            // The CommunityToolkit guard throws for a null or empty name before any node is built.
            Guard.IsNotNullOrEmpty(parameterName, nameof(parameterName));
            propertyPath.IsNotPropertyPath<TSource, string>(nameof(propertyPath));

            var parameterExpression = Expression.Parameter(typeof(TSource), ParameterExpressionNameDefault);
            var propertyExpression = GetPropertyExpressionByPath<TSource, string>(propertyPath, parameterExpression);
            var memberExpression = GetMemberExpressionBySelectorExpression<TSource, string>(propertyExpression);
            var argumentExpression = Expression.Constant(value);

            return StringPropertyContains<TSource>(parameterExpression, memberExpression, argumentExpression, caseSensitive);
        }

        /// <summary>
        /// The member is taken from the caller's selector, so it keeps referring to the selector's
        /// own parameter. The lambda reuses that same parameter.
        /// </summary>
        public static Expression<Func<TSource, bool>> StringPropertyContains<TSource>(Expression<Func<TSource, string>> propertyExpression, ConstantExpression argumentExpression, bool caseSensitive = true)
        {
            Guard.IsNotNull(propertyExpression, nameof(propertyExpression));

            // The shape check runs before GetMemberExpressionBySelectorExpression casts the
            // selector body, so an unsupported selector is reported against this argument's name.
            propertyExpression.IsNotPropertyPathExpression<TSource, string>(nameof(propertyExpression));

            var parameterExpression = propertyExpression.Parameters[0];
            var memberExpression = GetMemberExpressionBySelectorExpression<TSource, string>(propertyExpression);

            return StringPropertyContains<TSource>(parameterExpression, memberExpression, argumentExpression, caseSensitive);
        }

        /// <summary>
        /// The returned lambda is bound to the parameter passed in, while the member keeps whatever
        /// parameter the selector was written with.
        /// </summary>
        public static Expression<Func<TSource, bool>> StringPropertyContains<TSource>(ParameterExpression propertyExpressions, Expression<Func<TSource, string>> propertyExpression, ConstantExpression argumentExpression, bool caseSensitive = true)
        {
            Guard.IsNotNull(propertyExpression, nameof(propertyExpression));

            propertyExpression.IsNotPropertyPathExpression<TSource, string>(nameof(propertyExpression));

            var memberExpression = GetMemberExpressionBySelectorExpression<TSource, string>(propertyExpression);

            return StringPropertyContains<TSource>(propertyExpressions, memberExpression, argumentExpression, caseSensitive);
        }

        /// <summary>
        /// A new parameter named by the default constant is created for the lambda; the member
        /// expression is passed through unchanged.
        /// </summary>
        public static Expression<Func<TSource, bool>> StringPropertyContains<TSource>(MemberExpression propertyExpression, ConstantExpression argumentExpression, bool caseSensitive = true) =>
            StringPropertyContains<TSource>(Expression.Parameter(typeof(TSource), ParameterExpressionNameDefault), propertyExpression, argumentExpression, caseSensitive);

        /// <summary>
        /// Core of the Contains family; every other Contains overload ends here after turning its
        /// input into a parameter plus member expression.
        /// </summary>
        public static Expression<Func<TSource, bool>> StringPropertyContains<TSource>(ParameterExpression parameterExpression, MemberExpression propertyExpression, ConstantExpression argumentExpression, bool caseSensitive = true)
        {
            Guard.IsNotNull(parameterExpression, nameof(parameterExpression));
            Guard.IsNotNull(propertyExpression, nameof(propertyExpression));
            Guard.IsNotNull(argumentExpression, nameof(argumentExpression));

            // Reflection asks for the exact single-string signature, so the char and
            // StringComparison overloads of Contains are not picked; in memory this overload
            // compares ordinally.
            var methodInfo = typeof(string).GetMethod(nameof(string.Contains), new[] { typeof(string) });

            // With caseSensitive false both the property value and the argument are wrapped in
            // parameterless ToUpper calls, resolved by name, so the test runs on upper-cased
            // copies: "Smith" with "MIT" is false when case-sensitive and true as
            // "SMITH".Contains("MIT") otherwise.
            var methodBodyExpression = Expression.Call(caseSensitive ? propertyExpression : Expression.Call(propertyExpression, nameof(string.ToUpper), null), methodInfo, caseSensitive ? argumentExpression : Expression.Call(argumentExpression, nameof(string.ToUpper), null));

            // The call node is the whole lambda body; nothing here checks that propertyExpression
            // refers to parameterExpression.
            return Expression.Lambda<Func<TSource, bool>>(methodBodyExpression, parameterExpression);
        }

        /// <summary>
        /// Mirrors the Contains path overload; only the string method chosen by the core overload
        /// differs.
        /// </summary>
        public static Expression<Func<TSource, bool>> StringPropertyEndsWith<TSource>(string propertyPath, string value, bool caseSensitive = true)
        {
            propertyPath.IsNotPropertyPath<TSource, string>(nameof(propertyPath));

            var parameterExpression = Expression.Parameter(typeof(TSource), ParameterExpressionNameDefault);
            var propertyExpression = GetPropertyExpressionByPath<TSource, string>(propertyPath, parameterExpression);
            var memberExpression = GetMemberExpressionBySelectorExpression<TSource, string>(propertyExpression);
            var argumentExpression = Expression.Constant(value);

            return StringPropertyEndsWith<TSource>(parameterExpression, memberExpression, argumentExpression, caseSensitive);
        }

        /// <summary>
        /// Same flow as the path overload above, with a guard on the name argument first.
        /// </summary>
        public static Expression<Func<TSource, bool>> StringPropertyEndsWith<TSource>(string parameterName, string propertyPath, string value, bool caseSensitive = true)
        {
            Guard.IsNotNullOrEmpty(parameterName, nameof(parameterName));
            propertyPath.IsNotPropertyPath<TSource, string>(nameof(propertyPath));

            var parameterExpression = Expression.Parameter(typeof(TSource), ParameterExpressionNameDefault);
            var propertyExpression = GetPropertyExpressionByPath<TSource, string>(propertyPath, parameterExpression);
            var memberExpression = GetMemberExpressionBySelectorExpression<TSource, string>(propertyExpression);
            var argumentExpression = Expression.Constant(value);

            return StringPropertyEndsWith<TSource>(parameterExpression, memberExpression, argumentExpression, caseSensitive);
        }

        /// <summary>
        /// The lambda reuses the selector's own first parameter, so the member taken from the
        /// selector and the lambda agree.
        /// </summary>
        public static Expression<Func<TSource, bool>> StringPropertyEndsWith<TSource>(Expression<Func<TSource, string>> propertyExpression, ConstantExpression argumentExpression, bool caseSensitive = true)
        {
            Guard.IsNotNull(propertyExpression, nameof(propertyExpression));

            propertyExpression.IsNotPropertyPathExpression<TSource, string>(nameof(propertyExpression));

            var parameterExpression = propertyExpression.Parameters[0];
            var memberExpression = GetMemberExpressionBySelectorExpression<TSource, string>(propertyExpression);

            return StringPropertyEndsWith<TSource>(parameterExpression, memberExpression, argumentExpression, caseSensitive);
        }

        /// <summary>
        /// The lambda is bound to the given parameter; the member comes from the selector
        /// unchanged.
        /// </summary>
        public static Expression<Func<TSource, bool>> StringPropertyEndsWith<TSource>(ParameterExpression parameterExpression, Expression<Func<TSource, string>> propertyExpression, ConstantExpression argumentExpression, bool caseSensitive = true)
        {
            Guard.IsNotNull(propertyExpression, nameof(propertyExpression));

            propertyExpression.IsNotPropertyPathExpression<TSource, string>(nameof(propertyExpression));

            var memberExpression = GetMemberExpressionBySelectorExpression<TSource, string>(propertyExpression);

            return StringPropertyEndsWith<TSource>(parameterExpression, memberExpression, argumentExpression, caseSensitive);
        }

        /// <summary>
        /// Creates a fresh default-named parameter and forwards to the core EndsWith overload.
        /// </summary>
        public static Expression<Func<TSource, bool>> StringPropertyEndsWith<TSource>(MemberExpression propertyExpression, ConstantExpression argumentExpression, bool caseSensitive = true) =>
            StringPropertyEndsWith<TSource>(Expression.Parameter(typeof(TSource), ParameterExpressionNameDefault), propertyExpression, argumentExpression, caseSensitive);

        /// <summary>
        /// Core of the EndsWith family; guards all three inputs before building the call.
        /// </summary>
        public static Expression<Func<TSource, bool>> StringPropertyEndsWith<TSource>(ParameterExpression parameterExpression, MemberExpression propertyExpression, ConstantExpression argumentExpression, bool caseSensitive = true)
        {
            Guard.IsNotNull(parameterExpression, nameof(parameterExpression));
            Guard.IsNotNull(propertyExpression, nameof(propertyExpression));
            Guard.IsNotNull(argumentExpression, nameof(argumentExpression));

            // The single-argument EndsWith(string) overload is chosen, which in memory uses a
            // culture-sensitive comparison.
            var methodInfo = typeof(string).GetMethod(nameof(string.EndsWith), new[] { typeof(string) });

            // Same upper-casing scheme as Contains: "report.PDF" ends with ".pdf" only when
            // caseSensitive is false, as "REPORT.PDF".EndsWith(".PDF").
            var methodBodyExpression = Expression.Call(caseSensitive ? propertyExpression : Expression.Call(propertyExpression, nameof(string.ToUpper), null), methodInfo, caseSensitive ? argumentExpression : Expression.Call(argumentExpression, nameof(string.ToUpper), null));

            return Expression.Lambda<Func<TSource, bool>>(methodBodyExpression, parameterExpression);
        }

        /// <summary>
        /// Mirrors the other path overloads; the result has the form o =&gt; o.Path.Equals(value).
        /// </summary>
        public static Expression<Func<TSource, bool>> StringPropertyEquals<TSource>(string propertyPath, string value, bool caseSensitive = true)
        {
            propertyPath.IsNotPropertyPath<TSource, string>(nameof(propertyPath));

            var parameterExpression = Expression.Parameter(typeof(TSource), ParameterExpressionNameDefault);
            var propertyExpression = GetPropertyExpressionByPath<TSource, string>(propertyPath, parameterExpression);
            var memberExpression = GetMemberExpressionBySelectorExpression<TSource, string>(propertyExpression);
            var argumentExpression = Expression.Constant(value);

            return StringPropertyEquals<TSource>(parameterExpression, memberExpression, argumentExpression, caseSensitive);
        }

        /// <summary>
        /// Guards the name argument, then follows the same path-to-member flow as the overload
        /// above.
        /// </summary>
        public static Expression<Func<TSource, bool>> StringPropertyEquals<TSource>(string parameterName, string propertyPath, string value, bool caseSensitive = true)
        {
            Guard.IsNotNullOrEmpty(parameterName, nameof(parameterName));

            propertyPath.IsNotPropertyPath<TSource, string>(nameof(propertyPath));

            var parameterExpression = Expression.Parameter(typeof(TSource), ParameterExpressionNameDefault);
            var propertyExpression = GetPropertyExpressionByPath<TSource, string>(propertyPath, parameterExpression);
            var memberExpression = GetMemberExpressionBySelectorExpression<TSource, string>(propertyExpression);
            var argumentExpression = Expression.Constant(value);

            return StringPropertyEquals<TSource>(parameterExpression, memberExpression, argumentExpression, caseSensitive);
        }

        /// <summary>
        /// The lambda takes its parameter from the selector, keeping body and parameter the same
        /// object.
        /// </summary>
        public static Expression<Func<TSource, bool>> StringPropertyEquals<TSource>(Expression<Func<TSource, string>> propertyExpression, ConstantExpression argumentExpression, bool caseSensitive = true)
        {
            Guard.IsNotNull(propertyExpression, nameof(propertyExpression));

            propertyExpression.IsNotPropertyPathExpression<TSource, string>(nameof(propertyExpression));

            var parameterExpression = propertyExpression.Parameters[0];
            var memberExpression = GetMemberExpressionBySelectorExpression<TSource, string>(propertyExpression);

            return StringPropertyEquals<TSource>(parameterExpression, memberExpression, argumentExpression, caseSensitive);
        }

        /// <summary>
        /// The lambda is bound to the parameter passed in; only the member is taken from the
        /// selector.
        /// </summary>
        public static Expression<Func<TSource, bool>> StringPropertyEquals<TSource>(ParameterExpression propertyExpressions, Expression<Func<TSource, string>> propertyExpression, ConstantExpression argumentExpression, bool caseSensitive = true)
        {
            Guard.IsNotNull(propertyExpression, nameof(propertyExpression));

            propertyExpression.IsNotPropertyPathExpression<TSource, string>(nameof(propertyExpression));

            var memberExpression = GetMemberExpressionBySelectorExpression<TSource, string>(propertyExpression);

            return StringPropertyEquals<TSource>(propertyExpressions, memberExpression, argumentExpression, caseSensitive);
        }

        /// <summary>
        /// Forwards with a newly created default-named parameter.
        /// </summary>
        public static Expression<Func<TSource, bool>> StringPropertyEquals<TSource>(MemberExpression propertyExpression, ConstantExpression argumentExpression, bool caseSensitive = true) =>
            StringPropertyEquals<TSource>(Expression.Parameter(typeof(TSource), ParameterExpressionNameDefault), propertyExpression, argumentExpression, caseSensitive);

        /// <summary>
        /// Core of the Equals family; all Equals overloads arrive here.
        /// </summary>
        public static Expression<Func<TSource, bool>> StringPropertyEquals<TSource>(ParameterExpression parameterExpression, MemberExpression propertyExpression, ConstantExpression argumentExpression, bool caseSensitive = true)
        {
            Guard.IsNotNull(parameterExpression, nameof(parameterExpression));
            Guard.IsNotNull(propertyExpression, nameof(propertyExpression));
            Guard.IsNotNull(argumentExpression, nameof(argumentExpression));

            // Matching on exactly one string parameter selects the instance Equals(string), not
            // Equals(object) or the static two-argument form; it compares ordinally in memory.
            var methodInfo = typeof(string).GetMethod(nameof(string.Equals), new[] { typeof(string) });

            // With caseSensitive false, "Ann" and "ANN" match because both sides become "ANN"
            // before Equals runs.
            var methodBodyExpression = Expression.Call(caseSensitive ? propertyExpression : Expression.Call(propertyExpression, nameof(string.ToUpper), null), methodInfo, caseSensitive ? argumentExpression : Expression.Call(argumentExpression, nameof(string.ToUpper), null));

            return Expression.Lambda<Func<TSource, bool>>(methodBodyExpression, parameterExpression);
        }

        /// <summary>
        /// Mirrors the other path overloads; the result has the form o =&gt;
        /// o.Path.StartsWith(value).
        /// </summary>
        public static Expression<Func<TSource, bool>> StringPropertyStartsWith<TSource>(string propertyPath, string value, bool caseSensitive = true)
        {
            propertyPath.IsNotPropertyPath<TSource, string>(nameof(propertyPath));

            var parameterExpression = Expression.Parameter(typeof(TSource), ParameterExpressionNameDefault);
            var propertyExpression = GetPropertyExpressionByPath<TSource, string>(propertyPath, parameterExpression);
            var memberExpression = GetMemberExpressionBySelectorExpression<TSource, string>(propertyExpression);
            var argumentExpression = Expression.Constant(value);

            return StringPropertyStartsWith<TSource>(parameterExpression, memberExpression, argumentExpression, caseSensitive);
        }

        /// <summary>
        /// Guards the name argument first, then builds the member chain over a newly created
        /// parameter as the other path overloads do.
        /// </summary>
        public static Expression<Func<TSource, bool>> StringPropertyStartsWith<TSource>(string parameterName, string propertyPath, string value, bool caseSensitive = true)
        {
            Guard.IsNotNullOrEmpty(parameterName, nameof(parameterName));
            propertyPath.IsNotPropertyPath<TSource>(nameof(propertyPath));

            var parameterExpression = Expression.Parameter(typeof(TSource), ParameterExpressionNameDefault);
            var propertyExpression = GetPropertyExpressionByPath<TSource, string>(propertyPath, parameterExpression);
            var memberExpression = GetMemberExpressionBySelectorExpression<TSource, string>(propertyExpression);
            var argumentExpression = Expression.Constant(value);

            return StringPropertyStartsWith<TSource>(parameterExpression, memberExpression, argumentExpression, caseSensitive);
        }

        /// <summary>
        /// The lambda reuses the selector's first parameter, so the extracted member stays bound to
        /// it.
        /// </summary>
        public static Expression<Func<TSource, bool>> StringPropertyStartsWith<TSource>(Expression<Func<TSource, string>> propertyExpression, ConstantExpression argumentExpression, bool caseSensitive = true)
        {
            Guard.IsNotNull(propertyExpression, nameof(propertyExpression));

            propertyExpression.IsNotPropertyPathExpression<TSource, string>(nameof(propertyExpression));

            var parameterExpression = propertyExpression.Parameters[0];
            var memberExpression = GetMemberExpressionBySelectorExpression<TSource, string>(propertyExpression);

            return StringPropertyStartsWith<TSource>(parameterExpression, memberExpression, argumentExpression, caseSensitive);
        }

        /// <summary>
        /// The lambda is bound to the given parameter while the member keeps the selector's
        /// parameter.
        /// </summary>
        public static Expression<Func<TSource, bool>> StringPropertyStartsWith<TSource>(ParameterExpression parameterExpression, Expression<Func<TSource, string>> propertyExpression, ConstantExpression argumentExpression, bool caseSensitive = true)
        {
            Guard.IsNotNull(propertyExpression, nameof(propertyExpression));

            propertyExpression.IsNotPropertyPathExpression<TSource, string>(nameof(propertyExpression));

            var memberExpression = GetMemberExpressionBySelectorExpression<TSource, string>(propertyExpression);

            return StringPropertyStartsWith<TSource>(parameterExpression, memberExpression, argumentExpression, caseSensitive);
        }

        /// <summary>
        /// Forwards with a newly created default-named parameter.
        /// </summary>
        public static Expression<Func<TSource, bool>> StringPropertyStartsWith<TSource>(MemberExpression propertyExpression, ConstantExpression argumentExpression, bool caseSensitive = true) =>
            StringPropertyStartsWith<TSource>(Expression.Parameter(typeof(TSource), ParameterExpressionNameDefault), propertyExpression, argumentExpression, caseSensitive);

        /// <summary>
        /// Core of the StartsWith family; guards its inputs before building the call.
        /// </summary>
        public static Expression<Func<TSource, bool>> StringPropertyStartsWith<TSource>(ParameterExpression parameterExpression, MemberExpression propertyExpression, ConstantExpression argumentExpression, bool caseSensitive = true)
        {
            Guard.IsNotNull(parameterExpression, nameof(parameterExpression));
            Guard.IsNotNull(propertyExpression, nameof(propertyExpression));
            Guard.IsNotNull(argumentExpression, nameof(argumentExpression));

            // Selects StartsWith(string), which in memory compares using the current culture.
            var methodInfo = typeof(string).GetMethod(nameof(string.StartsWith), new[] { typeof(string) });

            // With caseSensitive false, "Alpha" starts with "al" because the test becomes
            // "ALPHA".StartsWith("AL").
            var methodBodyExpression = Expression.Call(caseSensitive ? propertyExpression : Expression.Call(propertyExpression, nameof(string.ToUpper), null), methodInfo, caseSensitive ? argumentExpression : Expression.Call(argumentExpression, nameof(string.ToUpper), null));

            return Expression.Lambda<Func<TSource, bool>>(methodBodyExpression, parameterExpression);
        }

        /// <summary>
        /// The comparison families take any Expression as the left operand, so a converted or
        /// computed value works as well as a plain member.
        /// </summary>
        public static Expression<Func<TSource, bool>> Equal<TSource>(Expression propertyExpression, ConstantExpression argumentExpression) =>
            Equal<TSource>(Expression.Parameter(typeof(TSource), ParameterExpressionNameDefault), propertyExpression, argumentExpression);

        /// <summary>
        /// Expression.Equal requires both operands to have the same type, so an int property
        /// compared with a long constant throws InvalidOperationException; the constant must be
        /// built with the property's exact type, nullable included.
        /// </summary>
        public static Expression<Func<TSource, bool>> Equal<TSource>(ParameterExpression parameterExpression, Expression propertyExpression, ConstantExpression argumentExpression)
        {
            var predicateExpression = Expression.Equal(propertyExpression, argumentExpression);

            return Expression.Lambda<Func<TSource, bool>>(predicateExpression, parameterExpression);
        }

        /// <summary>
        /// Forwards with a newly created default-named parameter.
        /// </summary>
        public static Expression<Func<TSource, bool>> NotEqual<TSource>(Expression propertyExpression, ConstantExpression argumentExpression) =>
            NotEqual<TSource>(Expression.Parameter(typeof(TSource), ParameterExpressionNameDefault), propertyExpression, argumentExpression);

        /// <summary>
        /// Same type rule as Equal; the node uses the type's inequality operator when one is
        /// defined.
        /// </summary>
        public static Expression<Func<TSource, bool>> NotEqual<TSource>(ParameterExpression parameterExpression, Expression propertyExpression, ConstantExpression argumentExpression)
        {
            var predicateExpression = Expression.NotEqual(propertyExpression, argumentExpression);

            return Expression.Lambda<Func<TSource, bool>>(predicateExpression, parameterExpression);
        }

        public static Expression<Func<TSource, bool>> LessThan<TSource>(Expression propertyExpression, ConstantExpression argumentExpression) =>
            LessThan<TSource>(Expression.Parameter(typeof(TSource), ParameterExpressionNameDefault), propertyExpression, argumentExpression);

        /// <summary>
        /// Expression.LessThan needs a less-than operator for the operand type; numbers and
        /// DateTime have one, while string does not and makes this throw InvalidOperationException.
        /// </summary>
        public static Expression<Func<TSource, bool>> LessThan<TSource>(ParameterExpression parameterExpression, Expression propertyExpression, ConstantExpression argumentExpression)
        {
            var predicateExpression = Expression.LessThan(propertyExpression, argumentExpression);

            return Expression.Lambda<Func<TSource, bool>>(predicateExpression, parameterExpression);
        }

        public static Expression<Func<TSource, bool>> LessThanOrEqual<TSource>(Expression propertyExpression, ConstantExpression argumentExpression) =>
            LessThanOrEqual<TSource>(Expression.Parameter(typeof(TSource), ParameterExpressionNameDefault), propertyExpression, argumentExpression);

        /// <summary>
        /// Same operator and type-matching rules as LessThan; for 5 against 5 this predicate is
        /// true where LessThan is false.
        /// </summary>
        public static Expression<Func<TSource, bool>> LessThanOrEqual<TSource>(ParameterExpression parameterExpression, Expression propertyExpression, ConstantExpression argumentExpression)
        {
            var predicateExpression = Expression.LessThanOrEqual(propertyExpression, argumentExpression);

            return Expression.Lambda<Func<TSource, bool>>(predicateExpression, parameterExpression);
        }

        public static Expression<Func<TSource, bool>> GreaterThan<TSource>(Expression propertyExpression, ConstantExpression argumentExpression) =>
            GreaterThan<TSource>(Expression.Parameter(typeof(TSource), ParameterExpressionNameDefault), propertyExpression, argumentExpression);

        /// <summary>
        /// Needs a greater-than operator for the operand type and matching operand types, as with
        /// LessThan.
        /// </summary>
        public static Expression<Func<TSource, bool>> GreaterThan<TSource>(ParameterExpression parameterExpression, Expression propertyExpression, ConstantExpression argumentExpression)
        {
            var predicateExpression = Expression.GreaterThan(propertyExpression, argumentExpression);

            return Expression.Lambda<Func<TSource, bool>>(predicateExpression, parameterExpression);
        }

        public static Expression<Func<TSource, bool>> GreaterThanOrEqual<TSource>(Expression propertyExpression, ConstantExpression argumentExpression) =>
            GreaterThanOrEqual<TSource>(Expression.Parameter(typeof(TSource), ParameterExpressionNameDefault), propertyExpression, argumentExpression);

        /// <summary>
        /// Boundary values pass: a property of 10 against the constant 10 gives true.
        /// </summary>
        public static Expression<Func<TSource, bool>> GreaterThanOrEqual<TSource>(ParameterExpression parameterExpression, Expression propertyExpression, ConstantExpression argumentExpression)
        {
            var predicateExpression = Expression.GreaterThanOrEqual(propertyExpression, argumentExpression);

            return Expression.Lambda<Func<TSource, bool>>(predicateExpression, parameterExpression);
        }

        /// <summary>
        /// Turns a predicate into a body bound to the given parameter so it can be joined with
        /// others in one lambda.
        /// </summary>
        private static Expression GetPredicateExpression(Expression exptession, ParameterExpression parameter)
        {
            var lambda = exptession as LambdaExpression;
            // A lambda contributes only its body; any other expression is used as it stands, ready
            // for rebinding.
            var expressionBody = lambda != null ? lambda.Body : exptession;

            // Every parameter node of the target parameter's type is replaced, whatever its name;
            // x => x.A > 1 rebound to o becomes o.A > 1.
            return new ParameterBinder { value = parameter }.Visit(expressionBody);
        }

        /// <summary>
        /// Accepts a selector whose body is a member access, or a member access wrapped in one
        /// unary node such as the conversion GetPropertyExpressionByPath adds.
        /// </summary>
        public static MemberExpression GetMemberExpressionBySelectorExpression<T, TProperty>(Expression<Func<T, TProperty>> expression)
        {
            Guard.IsNotNull(expression, nameof(expression));

            expression.IsNotPropertyPathExpression<T, TProperty>(nameof(expression));

            // Viewing the selector as a LambdaExpression gives access to its untyped body.
            LambdaExpression lambdaExpression = expression;

            var body = lambdaExpression.Body;

            // Selectors from GetPropertyExpressionByPath always reach the second branch, because
            // that method wraps the chain in Convert; a plain x => x.Name reaches the first.
            return body is MemberExpression memberExpression ? memberExpression : (MemberExpression)((UnaryExpression)body).Operand;
        }

        /// <summary>
        /// Path to selector to member; the member is bound to a newly created default-named
        /// parameter.
        /// </summary>
        public static MemberExpression GetMemberExpressionByPropertyPath<T, TProperty>(string path)
        {
            var selectorExpression = GetPropertyExpressionByPath<T, TProperty>(path);

            return GetMemberExpressionBySelectorExpression(selectorExpression);
        }

        /// <summary>
        /// As above, but the parameter is created with the caller's name.
        /// </summary>
        public static MemberExpression GetMemberExpressionByPropertyPath<T, TProperty>(string path, string parameterName)
        {
            var selectorExpression = GetPropertyExpressionByPath<T, TProperty>(path, parameterName);

            return GetMemberExpressionBySelectorExpression(selectorExpression);
        }

        /// <summary>
        /// The member chain is built directly on the caller's parameter object, so it can be placed
        /// in a lambda over that parameter.
        /// </summary>
        public static MemberExpression GetMemberExpressionByPropertyPath<T, TProperty>(string path, ParameterExpression parameterExpression)
        {
            var selectorExpression = GetPropertyExpressionByPath<T, TProperty>(path, parameterExpression);

            return GetMemberExpressionBySelectorExpression(selectorExpression);
        }

        /// <summary>
        /// Builds the selector over a newly created parameter with the default name.
        /// </summary>
        private static Expression<Func<T, TProperty>> GetPropertyExpressionByPath<T, TProperty>(string path) =>
            GetPropertyExpressionByPath<T, TProperty>(path, Expression.Parameter(typeof(T), ParameterExpressionNameDefault));

        /// <summary>
        /// Builds the selector over a new parameter carrying the given name.
        /// </summary>
        private static Expression<Func<T, TProperty>> GetPropertyExpressionByPath<T, TProperty>(string path, string parameterName) =>
            GetPropertyExpressionByPath<T, TProperty>(path, Expression.Parameter(typeof(T), parameterName));

        private static Expression<Func<T, TProperty>> GetPropertyExpressionByPath<T, TProperty>(string path, ParameterExpression parameterExpression)
        {
            // The path guard runs before any property lookup is attempted.
            path.IsNotPropertyPath<T, TProperty>(nameof(path));

            // Folds the path parts left to right starting from the parameter: "Customer.Name"
            // becomes Property(Property(o, "Customer"), "Name"); a name missing on the current
            // type makes Expression.Property throw ArgumentException.
            var propertyExpression = path.Split(PathSeparator).Aggregate(
                                                                         (Expression)parameterExpression,
                                                                         Expression.Property
                                                                        );

            // The chain is always converted to TProperty, even when the types already match, which
            // is the unary node GetMemberExpressionBySelectorExpression unwraps.
            return Expression.Lambda<Func<T, TProperty>>(Expression.Convert(propertyExpression, typeof(TProperty)), parameterExpression);
        }

        /// <summary>
        /// Two-operand form; both predicates are rebound onto a newly created default-named
        /// parameter.
        /// </summary>
        public static Expression<Func<TSource, bool>> And<TSource>(Expression expression1, Expression expression2) =>
            And<TSource>(Expression.Parameter(typeof(TSource), ParameterExpressionNameDefault), [expression1, expression2]);

        /// <summary>
        /// Two-operand form bound to the caller's parameter.
        /// </summary>
        public static Expression<Func<TSource, bool>> And<TSource>(ParameterExpression parameterExpression, Expression expression1, Expression expression2) =>
            And<TSource>(parameterExpression, [expression1, expression2]);

        /// <summary>
        /// Sequence form bound to a newly created default-named parameter.
        /// </summary>
        public static Expression<Func<TSource, bool>> And<TSource>(IEnumerable<Expression> expressions) =>
            And<TSource>(Expression.Parameter(typeof(TSource), ParameterExpressionNameDefault), expressions);

        /// <summary>
        /// Joins the rebound predicates left to right with short-circuit AndAlso: three inputs a,
        /// b, c give o =&gt; (a &amp;&amp; b) &amp;&amp; c.
        /// </summary>
        public static Expression<Func<TSource, bool>> And<TSource>(ParameterExpression parameterExpression, IEnumerable<Expression> expressions)
        {
            Guard.IsNotNull(parameterExpression, nameof(parameterExpression));
            Guard.IsNotNull(expressions, nameof(expressions));

            // An empty sequence makes ElementAt(0) throw ArgumentOutOfRangeException; a single
            // element is returned as the whole body.
            Expression? predicateExpression = GetPredicateExpression(expressions.ElementAt(0), parameterExpression);

            // Count and ElementAt are evaluated on each pass, so the sequence must yield the same
            // elements every time it is enumerated.
            for (var i = 1; i < expressions.Count(); i++)
            {
                // AndAlso throws unless each rebound body is of type bool.
                predicateExpression = Expression.AndAlso(predicateExpression, GetPredicateExpression(expressions.ElementAt(i), parameterExpression));
            }

            // The combined body refers only to parameterExpression after rebinding, so the lambda
            // is bound consistently.
            return Expression.Lambda<Func<TSource, bool>>(predicateExpression, parameterExpression);
        }

        /// <summary>
        /// Two-operand form; predicates are rebound onto a newly created default-named parameter.
        /// </summary>
        public static Expression<Func<TSource, bool>> Or<TSource>(Expression expression1, Expression expression2) =>
            Or<TSource>(Expression.Parameter(typeof(TSource), ParameterExpressionNameDefault), [expression1, expression2]);

        /// <summary>
        /// Two-operand form bound to the caller's parameter.
        /// </summary>
        public static Expression<Func<TSource, bool>> Or<TSource>(ParameterExpression parameterExpression, Expression expression1, Expression expression2) =>
            Or<TSource>(parameterExpression, [expression1, expression2]);

        /// <summary>
        /// Sequence form bound to a newly created default-named parameter.
        /// </summary>
        public static Expression<Func<TSource, bool>> Or<TSource>(IEnumerable<Expression> expressions) =>
            Or<TSource>(Expression.Parameter(typeof(TSource), ParameterExpressionNameDefault), expressions);

        /// <summary>
        /// Same fold as And, using short-circuit OrElse: a, b, c give o =&gt; (a || b) || c.
        /// </summary>
        public static Expression<Func<TSource, bool>> Or<TSource>(ParameterExpression parameterExpression, IEnumerable<Expression> expressions)
        {
            Guard.IsNotNull(parameterExpression, nameof(parameterExpression));
            Guard.IsNotNull(expressions, nameof(expressions));

            // An empty sequence throws here, as in And; one element becomes the body unchanged.
            Expression? predicateExpression = GetPredicateExpression(expressions.ElementAt(0), parameterExpression);

            for (var i = 1; i < expressions.Count(); i++)
            {
                // Each element must produce a bool body for OrElse to accept it.
                predicateExpression = Expression.OrElse(predicateExpression, GetPredicateExpression(expressions.ElementAt(i), parameterExpression));
            }

            return Expression.Lambda<Func<TSource, bool>>(predicateExpression, parameterExpression);
        }

        /// <summary>
        /// Negates a predicate after rebinding it onto a newly created default-named parameter.
        /// </summary>
        public static Expression<Func<TSource, bool>> Not<TSource>(Expression expression) =>
            Not<TSource>(Expression.Parameter(typeof(TSource), ParameterExpressionNameDefault), expression);

        public static Expression<Func<TSource, bool>> Not<TSource>(ParameterExpression parameterExpression, Expression expression)
        {
            Guard.IsNotNull(parameterExpression, nameof(parameterExpression));
            Guard.IsNotNull(expression, nameof(expression));

            // The predicate is rebound before negation, so o => !(body) refers only to the given
            // parameter; for a bool body Expression.Not is a logical not.
            return Expression.Lambda<Func<TSource, bool>>(Expression.Not(GetPredicateExpression(expression, parameterExpression)), parameterExpression);
        }

        /// <summary>
        /// Visitor that swaps parameter nodes for the one held in value; every other node is
        /// visited and rebuilt as usual.
        /// </summary>
        private class ParameterBinder : ExpressionVisitor
        {
            /// <summary>
            /// Target parameter; while it is null the visitor leaves every node unchanged.
            /// </summary>
            public ParameterExpression? value;

            /// <summary>
            /// Matching is by type only, so every parameter of the target's type is swapped, and
            /// parameters of other types are kept.
            /// </summary>
            protected override Expression VisitParameter(ParameterExpression node) =>
                node.Type == value?.Type ? value : base.VisitParameter(node);
        }
    }
}
