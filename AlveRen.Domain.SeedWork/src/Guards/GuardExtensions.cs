using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using AlveRen.Domain.SeedWork.Resources;
using AlveRen.ReflectionHelpers;

namespace AlveRen.Domain.SeedWork.Guards
{

    /// <summary>
    ///     Provides a method for checking various values and arguments for problematic conditions that should result in an exception being thrown.
    /// </summary>
    public static class GuardExtensions
    {
        // see https://github.com/ardalis/GuardClauses

        #region Methods

        /// <summary>
        ///     Determines whether the specified collection of elements contains any elements,
        ///     and throws exception if collection is <c>null</c> or has no elements.
        /// </summary>
        /// <typeparam name="T">A type of each element to be checked.</typeparam>
        /// <param name="value">An <see cref="IEnumerator{T}"/> object to check. Could be <c>null</c>.</param>
        /// <param name="name">A name of parameter containing a value to check.</param>
        /// <exception cref="ArgumentNullException">Thrown when value is <c>null</c> or empty.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void IsNotEmpty<T>(this IEnumerable<T>? value, string name)
        {
            // Null and empty both throw ArgumentNullException; empty differs only by its message.
            if (value == null)
                throw new ArgumentNullException(name);

            // Any() may enumerate the sequence, so a one-shot enumerable loses its first element
            // here.
            if (!value.Any())
                throw new ArgumentNullException(
                     paramName: name,
                     message: string.Format(StringResources.format_exception_argument_empty_collection, nameof(value)));
        }

        /// <summary>
        ///     Throws exception if specified <paramref name="value"/> is not valid non-empty property expression.
        /// </summary>
        /// <typeparam name="T">
        ///     A <see cref="Type"/> of property labmda expression.
        ///     The <see cref="Type"/> <see cref="object"/> is used for produce a link to the <paramref name="value"/>.
        /// </typeparam>
        /// <param name="value">
        ///     An expression of type <see cref="Expression{TDelegate}"/> that consists of lambda for the some property path.
        ///     For example, <c>o => o.OneToMany[2][2].QueryableProperty.StringProperty</c>.
        ///     Could be <c>null</c>.
        /// </param>
        /// <param name="name">A name of parameter containing a value to check.</param>
        /// <exception cref="ArgumentNullException">Thrown when value is <c>null</c>.</exception>
        /// <exception cref="ArgumentException">Thrown when value is not valid non-empty property path expression.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void IsNotPropertyPathExpression<T>(this Expression<Func<T, object?>>? value, string name)
        {
            // The null case is checked here so that it throws ArgumentNullException and not
            // ArgumentException.
            if (value is null)
                throw new ArgumentNullException(name);

            // The expression text from ToString is put into the message to show what was rejected.
            if (!Assertions.IsPropertyPathExpression(value))
                throw new ArgumentException(
                     paramName: name,
                     message: string.Format(StringResources.format_exception_argument_invalid_property_expression, value.ToString(), name));
        }

        /// <summary>
        ///     Throws exception if specified <paramref name="value"/> is not valid non-empty property expression.
        /// </summary>
        /// <typeparam name="T">
        ///     A <see cref="Type"/> of property labmda expression.
        ///     The <see cref="Type"/> <see cref="object"/> is used for produce a link to the <paramref name="value"/>.
        /// </typeparam>
        /// <typeparam name="TProperty">A result of expression <typeparamref name="TProperty"/>. Could be any type.</typeparam>
        /// <param name="value">
        ///     An expression of type <see cref="Expression{TDelegate}"/> that consists of lambda for the some property path.
        ///     For example, <c>o => o.OneToMany[2][2].QueryableProperty.StringProperty</c>.
        ///     Could be <c>null</c>.
        /// </param>
        /// <param name="name">A name of parameter containing a value to check.</param>
        /// <exception cref="ArgumentNullException">Thrown when value is <c>null</c>.</exception>
        /// <exception cref="ArgumentException">Thrown when value is not valid non-empty property path expression.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void IsNotPropertyPathExpression<T, TProperty>(this Expression<Func<T, TProperty>>? value, string name)
        {
            if (value is null)
                throw new ArgumentNullException(name);

            if (!Assertions.IsPropertyPathExpression(value))
                throw new ArgumentException(
                     paramName: name,
                     message: string.Format(StringResources.format_exception_argument_invalid_property_expression, value.ToString(), name));
        }

        /// <summary>
        ///     Determines whether the specified <paramref name="value"/> is <c>null</c>
        ///     or does not represent collection of valid non-empty lambda expressions to property paths,
        ///     and throws exception if it does.
        /// </summary>
        /// <typeparam name="T">
        ///     A <see cref="Type"/> of collection items.
        ///     The <see cref="Type"/> <see cref="object"/> is used for produce a link to the <paramref name="value"/>.
        /// </typeparam>
        /// <param name="value">
        ///     An <see cref="IEnumerable{T}" /> containing <see cref="Expression{TDelegate}"/> where a <c>TDelegate</c> is a
        ///     <see cref="Func{T, TResult}"/> having a type as the specified <typeparamref name="T"/>, and a result type
        ///     of <see cref="object"/>, that represents collection of lamda expressions to property paths.
        ///     Could be <c>null</c>.
        /// </param>
        /// <param name="name">A name of parameter containing a value to check.</param>
        /// <exception cref="ArgumentNullException">
        ///     Thrown if the specified <paramref name="value"/> is <c>null</c>.
        /// </exception>
        /// <exception cref="ArgumentException">
        ///     Thrown if specified <paramref name="value"/> does not represents collection of valid non-empty lambda expressions to property paths.
        /// </exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void IsNotPropertyPathExpressionCollection<T>(this IEnumerable<Expression<Func<T, object?>>>? value, string name)
        {
            // A null item inside the collection throws ArgumentException with its index, not
            // ArgumentNullException.
            if (value is null)
                throw new ArgumentNullException(name);

            // Count() and ElementAt(i) each enumerate the source, so a non-list input is walked
            // again on every pass and has to give the same items each time.
            for (int i = 0; i < value.Count(); i++)
            {
                Expression<Func<T, object?>>? item = value.ElementAt(i);

                // The index i in the message is the zero-based position of the first invalid item.
                if (!Assertions.IsPropertyPathExpression(item))
                    throw new ArgumentException(
                         paramName: name,
                         message: string.Format(StringResources.format_exception_argument_invalid_property_expression_collection, item?.ToString(), i, name));
            }
        }

        /// <summary>
        ///     Determines whether the specified <paramref name="value"/> is <c>null</c>
        ///     or does not represent collection of valid non-empty lambda expressions to property paths,
        ///     and throws exception if it does.
        /// </summary>
        /// <typeparam name="T">
        ///     A <see cref="Type"/> of collection items.
        ///     The <see cref="Type"/> <see cref="object"/> is used for produce a link to the <paramref name="value"/>.
        /// </typeparam>
        /// <typeparam name="TProperty">A result of expression <typeparamref name="TProperty"/>. Could be any type.</typeparam>
        /// <param name="value">
        ///     An <see cref="IEnumerable{T}" /> containing <see cref="Expression{TDelegate}"/> where a <c>TDelegate</c> is a
        ///     <see cref="Func{T, TResult}"/> having a type as the specified <typeparamref name="T"/>, and a result type
        ///     of <typeparamref name="TProperty"/>, that represents collection of lamda expressions to property paths.
        ///     Could be <c>null</c>.
        /// </param>
        /// <param name="name">A name of parameter containing a value to check.</param>
        /// <exception cref="ArgumentNullException">
        ///     Thrown if the specified <paramref name="value"/> is <c>null</c>.
        /// </exception>
        /// <exception cref="ArgumentException">
        ///     Thrown if specified <paramref name="value"/> does not represents collection of valid non-empty lambda expressions to property paths.
        /// </exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void IsNotPropertyPathExpressionCollection<T, TProperty>(this IEnumerable<Expression<Func<T, TProperty>>>? value, string name)
        {
            if (value is null)
                throw new ArgumentNullException(name);

            // Same re-enumeration cost as the object-returning overload.
            for (int i = 0; i < value.Count(); i++)
            {
                Expression<Func<T, TProperty>>? item = value.ElementAt(i);

                if (!Assertions.IsPropertyPathExpression(item))
                    throw new ArgumentException(
                         paramName: name,
                         message: string.Format(StringResources.format_exception_argument_invalid_property_expression_collection, item?.ToString(), i, name));
            }
        }

        /// <summary>
        ///     Indicates whether the specified <paramref name="value"/> is <c>null</c> or not valid non-empty property path,
        ///     and throws exception if it is.
        /// </summary>
        /// <param name="value"> 
        ///     <see cref="T:string"/> object representing the property path for the property object
        ///     (could be something like <c><![CDATA[ Customer.Addresses[12 -24] ]]></c>).
        ///     Could be null.
        /// </param>
        /// <param name="name">A name of parameter containing a value to check.</param>
        /// <exception cref="ArgumentNullException">Thrown when value is <c>null</c>.</exception>
        /// <exception cref="ArgumentException">Thrown when value is not valid non-empty property path.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void IsNotPropertyPath(this string? value, string name)
        {
            // Unlike Guard.IsNotNullOrEmpty, empty and whitespace strings reach the path check and
            // throw ArgumentException here.
            if (value is null)
                throw new ArgumentNullException(name);

            if (!Assertions.IsPropertyPath(value))
                throw new ArgumentException(
                     paramName: name,
                     message: string.Format(StringResources.format_exception_argument_invalid_property_path, value, name));
        }

        /// <summary>
        ///     Indicates whether the specified <paramref name="value"/> is <c>null</c> or not valid collection
        ///     of property paths, and throws exception if it is.
        /// </summary>
        /// <param name="value">
        ///     An <see cref="IEnumerable{T}" /> containing <see cref="T:string"/> objects representing a collection of property paths.
        /// </param>
        /// <param name="name">A name of parameter containing a value to check.</param>
        /// <exception cref="ArgumentNullException">Thrown when value is <c>null</c>.</exception>
        /// <exception cref="ArgumentException">Thrown when value is not valid collection of property paths.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void IsNotPropertyPathCollection(this IEnumerable<string?>? value, string name)
        {
            if (value is null)
                throw new ArgumentNullException(name);

            // The whole collection is enumerated again for each index.
            for (int i = 0; i < value.Count(); i++)
            {
                string? item = value.ElementAt(i);

                // A null item throws ArgumentException and reports a null item text in the
                // message.
                if (!Assertions.IsPropertyPath(item))
                    throw new ArgumentException(
                         paramName: name,
                         message: string.Format(StringResources.format_exception_argument_invalid_property_path_collection, item?.ToString(), i, name));
            }
        }

        /// <summary>
        ///     Indicates whether the specified <paramref name="value"/> is <c>null</c> or not valid
        ///     property path for a type <typeparamref name="T"/>, and throws exception if it is.
        /// </summary>
        /// <typeparam name="T">
        ///     An owner <see cref="Type"/> of the property to which <paramref name="value"/> designates path.
        ///     The <see cref="Type"/> <see cref="object"/> is used for produce a link to the <paramref name="value"/>.
        /// </typeparam>
        /// <param name="value">
        ///     <see cref="T:string"/> object representing the property path for the property object
        ///     (could be something like <c><![CDATA[ Customer.Addresses[12 -24] ]]></c>).
        ///     Could be null.
        /// </param>
        /// <param name="name">A name of parameter containing a value to check.</param>
        /// <exception cref="ArgumentNullException">Thrown when value is <c>null</c>.</exception>
        /// <exception cref="ArgumentException">
        ///     Thrown when value is not valid property path for a type <typeparamref name="T"/>.
        /// </exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void IsNotPropertyPath<T>(this string? value, string name)
        {
            if (value is null)
                throw new ArgumentNullException(name);

            // Checks both the syntax and that every segment exists on T, with fields accepted by
            // Expression.Property as well.
            if (!Assertions.IsPropertyPath<T>(value))
                throw new ArgumentException(
                     paramName: name,
                     message: string.Format(StringResources.format_exception_argument_invalid_property_path, value, name));
        }

        /// <summary>
        ///     Indicates whether the specified <paramref name="value"/> is <c>null</c> or not
        ///     valid property path of a type <typeparamref name="T"/> with a property type <typeparamref name="TProperty"/>,
        ///     and throws exception if it is.
        /// </summary>
        /// <typeparam name="T">An owner <see cref="Type"/> of the property to which <paramref name="value"/> designates the path.</typeparam>
        /// <typeparam name="TProperty">
        ///     A <see cref="Type"/> of property specified using <paramref name="value"/> property path.
        ///     The <see cref="Type"/> <see cref="object"/> is used for produce a link to the <paramref name="value"/>.
        /// </typeparam>
        /// <param name="value">
        ///     <see cref="T:string"/> object representing the property path for the property object
        ///     (could be something like <c><![CDATA[ Customer.Addresses[12 -24] ]]></c>).
        ///     Could be null.
        /// </param>
        /// <param name="name">A name of parameter containing a value to check.</param>
        /// <exception cref="ArgumentNullException">Thrown when value is <c>null</c>.</exception>
        /// <exception cref="ArgumentException">
        ///     Thrown when value is not valid property path of a type.
        /// </exception>
        /// <exception cref="NotSupportedException">
        ///     Thrown when value is not a property with a property type <typeparamref name="TProperty"/>.
        /// </exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void IsNotPropertyPath<T, TProperty>(this string? value, string name)
        {
            if (value is null)
                throw new ArgumentNullException(name);

            // Existence on T is confirmed before the type lookup; GetPropertyInfoByPath is still
            // trusted to return non-null below.
            if (!Assertions.IsPropertyPath<T>(value))
                throw new ArgumentException(
                    paramName: name,
                    message: string.Format(StringResources.format_exception_argument_invalid_property_path, value, name));

            // The literal "." is the same separator as Assertions.PathSeparator and must stay the
            // same for both checks to agree.
            var propertyInfo = ReflectionHelper.GetPropertyInfoByPath<T>(value, "."); ;

            // Exact type equality, as in Assertions.IsPropertyOfType; a wrong type gives
            // NotSupportedException, not ArgumentException.
            if (propertyInfo.PropertyType != typeof(TProperty))
                throw new NotSupportedException(
                    string.Format(StringResources.format_exception_argument_invalid_property_type, value, name, typeof(TProperty), propertyInfo.PropertyType));
        }

        /// <summary>
        ///     Indicates whether the specified <paramref name="value"/> is <c>null</c> or not valid collection
        ///     of property paths of a type <typeparamref name="T"/>, and throws exception if it is.
        /// </summary>
        /// <typeparam name="T">An owner <see cref="Type"/> of the properties to which <paramref name="value"/> designates paths.</typeparam>
        /// <param name="value">
        ///     An <see cref="IEnumerable{T}" /> containing <see cref="T:string"/> objects representing a collection of property paths
        ///     (could be something like <c><![CDATA[ Customer.Addresses[12 -24] ]]></c>).
        ///     Could be <c>null</c>.
        /// </param>
        /// <param name="name">A name of parameter containing a value to check.</param>
        /// <exception cref="ArgumentNullException">Thrown when value is <c>null</c>.</exception>
        /// <exception cref="ArgumentException">
        ///     Thrown when value is not valid collection of property paths of a type.
        /// </exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void IsNotPropertyPathCollection<T>(this IEnumerable<string?>? value, string name)
        {
            if (value is null)
                throw new ArgumentNullException(name);

            // Validation stops at the first item that is not a path of T.
            for (int i = 0; i < value.Count(); i++)
            {
                string? item = value.ElementAt(i);

                if (!Assertions.IsPropertyPath<T>(item))
                    throw new ArgumentException(
                        paramName: name,
                        message: string.Format(StringResources.format_exception_argument_invalid_property_path_collection, item?.ToString(), i, name));
            }
        }

        /// <summary>
        ///     Indicates whether the specified <paramref name="value"/> is <c>null</c> or not valid collection
        ///     of properties paths of a type <typeparamref name="T"/> with a properties types <typeparamref name="TProperty"/>,
        ///     and throws exception if it is.
        /// </summary>
        /// <typeparam name="T">An owner <see cref="Type"/> of the property to which <paramref name="value"/> designates the path.</typeparam>
        /// <typeparam name="TProperty">
        ///     A <see cref="Type"/> of properties specified using <paramref name="value"/> collection of property paths.
        ///     The <see cref="Type"/> <see cref="object"/> is used for produce a link to the <paramref name="value"/>.
        /// </typeparam>
        /// <param name="value">
        ///     An <see cref="IEnumerable{T}" /> containing <see cref="T:string"/> objects representing a collection of property paths
        ///     (could be something like <c><![CDATA[ Customer.Addresses[12 -24] ]]></c>).
        ///     Could be <c>null</c>.
        /// </param>
        /// <param name="name">A name of parameter containing a value to check.</param>
        /// <exception cref="ArgumentNullException">Thrown when value is <c>null</c>.</exception>
        /// <exception cref="ArgumentException">
        ///     Thrown when value is not valid collection of properties paths of a type.
        /// </exception>
        /// <exception cref="NotSupportedException">
        ///     Thrown when value is not a properties collection with a property type <typeparamref name="TProperty"/>.
        /// </exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void IsNotPropertyPathCollection<T, TProperty>(this IEnumerable<string?>? value, string name)
        {
            if (value is null)
                throw new ArgumentNullException(name);

            for (int i = 0; i < value.Count(); i++)
            {
                string? item = value.ElementAt(i);

                // Every item passes the path check before its PropertyInfo is read, so the lookup
                // below runs only on paths that exist.
                if (!Assertions.IsPropertyPath<T>(item))
                    throw new ArgumentException(
                        paramName: name,
                        message: string.Format(StringResources.format_exception_argument_invalid_property_path_collection, item?.ToString(), i, name));


                // The literal separator has to match the one used by Assertions for the same path
                // to resolve.
                var propertyInfo = ReflectionHelper.GetPropertyInfoByPath<T>(item, "."); ;

                // The type mismatch is reported with the collection message format and the extra
                // type arguments.
                if (propertyInfo.PropertyType != typeof(TProperty))
                    throw new NotSupportedException(
                        string.Format(StringResources.format_exception_argument_invalid_property_path_collection, item, i, name, typeof(TProperty), propertyInfo.PropertyType));
            }
        }

        #endregion Methods
    }
}
