using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Text.Json.Serialization;
using CommunityToolkit.Diagnostics;
using AlveRen.Domain.SeedWork.Guards;
using AlveRen.ReflectionHelpers;

#nullable enable

namespace AlveRen.Domain.SeedWork.DataQuerying.Sorting
{

    /// <summary>
    ///     Provides a basic implementation of an <see cref="ISortCondition{T}"/> for generic sorting condition.
    /// </summary>
    /// <typeparam name="TSource">
    ///     A source object type for sorting.
    /// </typeparam>
    public class SortCondition<TSource> : SortCondition, ISortCondition<TSource>
    {
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="SortCondition{TSource}"/> class.
        /// </summary>
        /// <param name="sortCondition">A sorting condition to initialize object from.</param>
        public SortCondition(ISortCondition sortCondition) : this(sortCondition.Field, sortCondition.Direction)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="SortCondition{TSource}"/> class.
        /// </summary>
        /// <param name="sortCondition">A sorting condition to initialize object from.</param>
        public SortCondition(ISortCondition<TSource> sortCondition) : this(sortCondition.Field, sortCondition.Direction)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="SortCondition{TSource}"/> class.
        /// </summary>
        /// <param name="fieldExpression">
        ///     A sorting expression formed a non-empty property path (non-empty lamda expression to a non-empty property path).
        /// </param>
        /// <exception cref="ArgumentNullException">
        ///     Thrown if the specified <paramref name="fieldExpression"/> is <c>null</c>.
        /// </exception>
        /// <exception cref="ArgumentException">
        ///     Thrown if the specified <paramref name="fieldExpression"/> does not represent a valid property path or is empty string.
        /// </exception>
        public SortCondition(Expression<Func<TSource, object?>> fieldExpression) : this(fieldExpression, SortDirection.Ascending)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="SortCondition{TSource}"/> class.
        /// </summary>
        /// <param name="fieldPath">An property path (<see cref="string"/>) designating the sorting path.</param>
        /// <exception cref="ArgumentNullException">
        ///     Thrown if the specified <paramref name="fieldPath"/> is <c>null</c>.
        /// </exception>
        /// <exception cref="ArgumentException">
        ///     Thrown if the specified <paramref name="fieldPath"/> does not represent a valid property path or is empty string.
        /// </exception>
        public SortCondition(string fieldPath) : this(fieldPath, SortDirection.Ascending)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="SortCondition{TSource}"/> class.
        /// </summary>
        /// <param name="fieldExpression">
        ///     A sorting expression formed a non-empty property path (non-empty lamda expression to a non-empty property path).
        /// </param>
        /// <param name="direction">A sorting direction.</param>
        /// <exception cref="ArgumentNullException">
        ///     Thrown if the specified <paramref name="fieldExpression"/> is <c>null</c>.
        /// </exception>
        /// <exception cref="ArgumentException">
        ///     Thrown if the specified <paramref name="fieldExpression"/> does not represent a valid property path or is empty string.
        /// </exception>
        public SortCondition(Expression<Func<TSource, object?>> fieldExpression, SortDirection direction)
        {
            // A null expression throws ArgumentNullException from the toolkit, before the
            // path-expression check.
            Guard.IsNotNull(fieldExpression, nameof(fieldExpression));
            // Rejects bodies that have no member access or that access a field anywhere.
            GuardExtensions.IsNotPropertyPathExpression(fieldExpression, nameof(fieldExpression));

            if (!Enum.IsDefined(typeof(SortDirection), direction))
                throw new InvalidEnumArgumentException(nameof(direction), (int)direction, typeof(SortDirection));

            this.Direction = direction;
            this.FieldExpression = fieldExpression;
            // Field is taken from the expression, so both forms describe the same path, e.g. o =>
            // o.Address.Street gives "Address.Street".
            this.Field = ReflectionHelper.GetPropertyPathByExpression(fieldExpression);
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="SortCondition{TSource}"/> class.
        /// </summary>
        /// <param name="field">An property path (<see cref="string"/>) designating the sorting path.</param>
        /// <param name="direction">A sorting direction.</param>
        /// <exception cref="ArgumentNullException">
        ///     Thrown if the specified <paramref name="field"/> is <c>null</c>.
        /// </exception>
        /// <exception cref="ArgumentException">
        ///     Thrown if the specified <paramref name="field"/> does not represent a valid property path or is empty string.
        /// </exception>
        [JsonConstructor]
        public SortCondition(string field, SortDirection direction)
        {
            // The path is checked only for identifier syntax against TSource; a missing property
            // is caught later, when the expression is built.
            Guard.IsNotNullOrEmpty(field, nameof(field));
            GuardExtensions.IsNotPropertyPath(field, nameof(field));

            if (!Enum.IsDefined(typeof(SortDirection), direction))
                throw new InvalidEnumArgumentException(nameof(direction), (int)direction, typeof(SortDirection));

            this.Field = field;
            // Building the expression here makes a path that does not exist on TSource fail during
            // construction, not while sorting.
            this.FieldExpression = ReflectionHelper.GetPropertyExpressionByPath<TSource, object?>(field);
            this.Direction = direction;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        ///     An expression of type <see cref="Expression{TDelegate}"/> that consists of lambda for the some property path.
        ///     For example, <c>o => o.Address.Street</c>.
        /// </summary>
        [JsonIgnore]
        public Expression<Func<TSource, object?>> FieldExpression { get; protected set; }

        #endregion Properties
    }
}
