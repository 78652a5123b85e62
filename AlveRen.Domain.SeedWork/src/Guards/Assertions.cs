using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using AlveRen.ReflectionHelpers;

#nullable enable

namespace AlveRen.Domain.SeedWork.Guards
{

    /// <summary>
    ///     Defines a guard clause (class is derived from Ardalis Guidclauses).
    /// </summary>
    public static class Assertions
    {
        #region Fields

        /// <summary>
        /// Paths are split on this separator only, so a segment such as "Addresses[12 -24]" is
        /// rejected by IsPropertyIdentifier; indexers are not accepted as path segments.
        /// </summary>
        private const string PathSeparator = ".";
        /// <summary>
        /// Name of the lambda parameter used while walking a path; it appears only in the built
        /// expression and has no effect on the result.
        /// </summary>
        private const string ParameterExpressionNameDefault = "o";

        #endregion Fields

        #region Methods

        /// <summary>
        ///     Indicates whether the specified <paramref name="path"/> designates a non-null and non-empty
        ///     property path of type <typeparamref name="T"/>.
        /// </summary>
        /// <param name="path">A string representing the property path used to find in the <typeparamref name="T"/>.</param>
        /// <typeparam name="T">
        ///     The <see cref="Type"/> on which the <see cref="PropertyInfo"/> with the specified <paramref name="path"/> exists.
        /// </typeparam>
        /// <returns>
        ///     <c>true</c> if the <paramref name="path"/> designates an existing
        ///     <see cref="System.Reflection.PropertyInfo"/> object in the <typeparamref name="T"/> type; otherwise, <c>false</c>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsPropertyOfType<T, TProperty>([NotNullWhen(returnValue: true)] string? path)
        {
            // Null, empty or whitespace paths are rejected before reflection, which makes the
            // NotNullWhen(true) contract hold.
            if (string.IsNullOrWhiteSpace(path))
                return false;

            // Resolution of each segment is left to ReflectionHelper; a null result means some
            // segment did not resolve on T.
            PropertyInfo? propertyInfo = ReflectionHelper.GetPropertyInfoByPath<T>(path, PathSeparator);

            if (propertyInfo is null)
                return false;

            // Type match is exact: a derived type, a nullable wrapper or an interface of TProperty
            // does not count as a match.
            return propertyInfo.PropertyType == typeof(TProperty);
        }

        /// <summary>
        ///     Indicates whether the specified <paramref name="path"/> designates a non-null and non-empty
        ///     property path.
        /// </summary>
        /// <param name="path">
        ///     A <see cref="T:string"/> object containing the name for the property
        ///     (could be something like <c><![CDATA["Customer.Addresses[12 -24]"]]></c>).
        /// </param>
        /// <returns>
        ///     <c>true</c> if the specified <paramref name="path"/> is a valid property path; otherwise, <c>false</c>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsPropertyPath([NotNullWhen(returnValue: true)] string? path)
        {
            // Whitespace-only paths fail here, so Split never sees a blank string.
            if (string.IsNullOrWhiteSpace(path))
                return false;

            // An empty segment, as in "A..B" or a trailing ".", fails IsPropertyIdentifier, so the
            // whole path is rejected.
            foreach (string name in path.Split(PathSeparator))
            {
                if (!IsPropertyIdentifier(name))
                    return false;
            }

            return true;
        }

        /// <summary>
        ///     Indicates whether the specified <paramref name="paths"/> is a non-null collection of
        ///     non-null and non-empty property paths.
        /// </summary>
        /// <param name="paths">
        ///     An <see cref="IEnumerable{T}" /> containing <see cref="string"/> objects that represents
        ///     collection of property paths.
        /// </param>
        /// <returns>
        ///     <c>true</c> if <paramref name="paths"/> and every item in the <paramref name="paths"/> are non-null and
        ///     all property paths are valid; otherwise, <c>false</c>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsPropertyPathCollection([NotNullWhen(returnValue: true)] IEnumerable<string?>? paths)
        {
            // A null collection is invalid, but an empty one passes because the loop never runs.
            if (paths is null)
                return false;

            foreach (string? path in paths)
            {
                // Stops at the first invalid path; a null item fails through IsPropertyPath.
                if (!IsPropertyPath(path))
                    return false;
            }

            return true;
        }

        /// <summary>
        ///     Indicates whether the specified <paramref name="path"/> designates a property path of a type
        ///     <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">The <see cref="Type"/> object to validate the specified <paramref name="path"/> on.</typeparam>
        /// <param name="path">
        ///     A <see cref="T:string"/> object containing the name of the property path
        ///     (could be something like <c><![CDATA["Customer.Addresses[12 -24]"]]></c>)
        ///     to check on the specified type.
        /// </param>
        /// <returns>
        ///     <c>true</c> if the specified <paramref name="path"/> is a valid property path for a type
        ///     <typeparamref name="T"/>; otherwise, <c>false</c>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsPropertyPath<T>([NotNullWhen(returnValue: true)] string? path)
        {
            // The syntax check runs first, so path is non-null and every segment is an identifier
            // before Expression.Property is tried.
            if (!IsPropertyPath(path))
                return false;

            // Each step replaces expression with its member, so the next segment is looked up on
            // the type of the previous property, e.g. "Customer.Name" resolves Name on the type of
            // Customer.
            Expression expression = Expression.Parameter(typeof(T), ParameterExpressionNameDefault);

            foreach (string propertyName in path.Split(PathSeparator))
            {
                try
                {
                    // Expression.Property throws when the name is not a property or field of the
                    // current type; that throw is how an invalid path is found.
                    expression = Expression.Property(expression, propertyName);
                }
                catch
                {
                    // Every exception is treated as "not a path of T" and none reaches the caller.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        ///     Indicates whether the specified <paramref name="paths"/> is a non-null collection of
        ///     property paths of a type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">The <see cref="Type"/> object to validate the <paramref name="paths"/> on.</typeparam>
        /// <param name="paths">
        ///     An <see cref="IEnumerable{T}" /> containing
        ///     <see cref="string"/> objects that represents collection of property paths.
        /// </param>
        /// <returns>
        ///     <c>true</c> if <paramref name="paths"/> and every item in the <paramref name="paths"/>
        ///     are non-null and all property paths are valid for a type <typeparamref name="T"/>;
        ///     otherwise, <c>false</c>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsPropertyPathCollection<T>([NotNullWhen(returnValue: true)] IEnumerable<string?>? paths)
        {
            // As in the non-generic overload, an empty collection counts as valid.
            if (paths is null)
                return false;

            foreach (string? path in paths)
            {
                if (!IsPropertyPath<T>(path))
                    return false;
            }

            return true;
        }

        /// <summary>
        ///     Indicates whether the specified <paramref name="expression"/> designates a non-null lambda expression to a non-empty
        ///     property path.
        /// </summary>
        /// <typeparam name="T">The <see cref="Type"/> object to validate the property path expression on.</typeparam>
        /// <param name="expression">
        ///     An expression of type <see cref="Expression{TDelegate}"/> that consists of lambda for the some property path.
        ///     For example, <c>o => o.OneToMany[2][2].QueryableProperty.StringProperty</c>.
        /// </param>
        /// <returns>
        ///     <c>true</c> if the specified <paramref name="expression"/> is a non-null and valid property expression; otherwise, <c>false</c>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsPropertyPathExpression<T>([NotNullWhen(returnValue: true)] Expression<Func<T, object?>>? expression)
        {
            // The visitor gathers every MemberExpression anywhere in the body, not only the ones
            // on a single chain from the parameter.
            if (expression is null)
                return false;

            var visitor = new PropertyPathExpressionVisitor();

            // Only the body is visited; the parameter list is not checked.
            visitor.Visit(expression.Body);

            List<MemberExpression> memberExpressions = visitor.MemberExpressions;

            // The visitor records the outermost member first; reversing lists the members from the
            // root outward. Neither the order nor the list is used beyond the checks below.
            memberExpressions.Reverse();

            // A body with no member access at all, such as o => o or a constant, is rejected.
            if (memberExpressions.Count == 0)
                return false;

            foreach (MemberExpression memberExpression in memberExpressions)
            {
                // Any field access in the chain fails the check, so only property chains pass.
                if (memberExpression.Member.MemberType != MemberTypes.Property)
                    return false;
            }

            return true;
        }

        /// <summary>
        ///     Indicates whether the specified <paramref name="expression"/> designates a non-null lambda expression to a non-empty
        ///     property path.
        /// </summary>
        /// <typeparam name="T">The <see cref="Type"/> object to validate the property path expression on.</typeparam>
        /// <param name="expression">
        ///     An expression of type <see cref="Expression{TDelegate}"/> that consists of lambda for the some property path.
        ///     For example, <c>o => o.OneToMany[2][2].QueryableProperty.StringProperty</c>.
        /// </param>
        /// <returns>
        ///     <c>true</c> if the specified <paramref name="expression"/> is a non-null and valid property expression; otherwise, <c>false</c>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsPropertyPathExpression<T, TProperty>([NotNullWhen(returnValue: true)] Expression<Func<T, TProperty>>? expression)
        {
            if (expression is null)
                return false;

            var visitor = new PropertyPathExpressionVisitor();

            // Same rules as the object-returning overload; it differs only in the delegate result
            // type.
            visitor.Visit(expression.Body);

            List<MemberExpression> memberExpressions = visitor.MemberExpressions;

            memberExpressions.Reverse();

            if (memberExpressions.Count == 0)
                return false;

            foreach (MemberExpression memberExpression in memberExpressions)
            {
                if (memberExpression.Member.MemberType != MemberTypes.Property)
                    return false;
            }

            return true;
        }

        /// <summary>
        ///     Indicates whether the specified <paramref name="paths"/> is a non-null collection of
        ///     non-null and non-empty lambda expressions to property paths.
        /// </summary>
        /// <typeparam name="T">The <see cref="Type"/> object to validate the property paths expressions.</typeparam>
        /// <param name="paths">
        ///     An <see cref="IEnumerable{T}" /> containing <see cref="Expression{TDelegate}"/> where a <c>TDelegate</c> is a
        ///     <see cref="Func{T, TResult}"/> having a type as the specified <typeparamref name="T"/>, and a result type
        ///     of <see cref="object"/>, that represents collection of lamda expressions to property paths.
        /// </param>
        /// <returns>
        ///     <c>true</c> if <paramref name="paths"/> and every item in the <paramref name="paths"/> are non-null and
        ///     all lambda expressions to property paths are valid; otherwise, <c>false</c>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsPropertyPathExpressionCollection<T>([NotNullWhen(returnValue: true)] IEnumerable<Expression<Func<T, object?>>>? paths)
        {
            if (paths is null)
                return false;

            foreach (Expression<Func<T, object?>>? path in paths)
            {
                // A null item fails because IsPropertyPathExpression returns false for null.
                if (!IsPropertyPathExpression(path))
                    return false;
            }

            return true;
        }

        /// <summary>
        ///     Indicates whether the specified <paramref name="name"/> is a non-empty and valid .NET identifier name.
        /// </summary>
        /// <param name="name">A <see cref="T:string"/> object that represents C# or VB.Net property name.</param>
        /// <returns>
        ///     <c>true</c> if the specified <paramref name="name"/> is a non-empty and valid .NET identifier name; otherwise, <c>false</c>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsPropertyIdentifier([NotNullWhen(returnValue: true)] string? name)
        {
            // An identifier must start with a letter or underscore and then hold only letters,
            // digits or underscores; char.IsLetter accepts any Unicode letter.
            if (string.IsNullOrWhiteSpace(name))
                return false;

            // name[0] is safe here because the whitespace check above ensures Length >= 1.
            if (!char.IsLetter(name[0]) && name[0] != '_')
                return false;

            for (int i = 1; i < name.Length; i++)
            {
                if (!char.IsLetterOrDigit(name[i]) && name[i] != '_')
                    return false;
            }

            return true;
        }

        #endregion Methods

        /// <summary>
        /// Collects member accesses while walking; create one instance per expression because the
        /// list is never cleared.
        /// </summary>
        private class PropertyPathExpressionVisitor : ExpressionVisitor
        {
            #region Fields

            internal readonly List<MemberExpression> MemberExpressions = new List<MemberExpression>();

            #endregion Fields

            #region Methods

            /// <summary>
            /// The node is recorded before base.VisitMember visits the inner expression, so outer
            /// members come first in the list.
            /// </summary>
            protected override Expression VisitMember(MemberExpression node)
            {
                MemberExpressions.Add(node);

                return base.VisitMember(node);
            }

            #endregion Methods
        }
    }
}
