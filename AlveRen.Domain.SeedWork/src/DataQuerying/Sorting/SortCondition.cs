using System;
using System.ComponentModel;
using System.Text.Json.Serialization;
using CommunityToolkit.Diagnostics;
using AlveRen.Domain.SeedWork.Guards;

#nullable enable

namespace AlveRen.Domain.SeedWork.DataQuerying.Sorting
{

    /// <summary>
    ///     Provides a basic implementation of an <see cref="ISortCondition"/> for non-generic sorting condition.
    /// </summary>
    public class SortCondition : ISortCondition
    {
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="SortCondition"/> class.
        /// </summary>
        /// <param name="field">A sorting path.</param>
        /// <exception cref="ArgumentNullException">
        ///     Thrown if the specified <paramref name="field"/> is <c>null</c>.
        /// </exception>
        /// <exception cref="ArgumentException">
        ///     Thrown if the specified <paramref name="field"/> does not represent a valid property path or is empty string.
        /// </exception>
        public SortCondition(string field) : this(field, SortDirection.Ascending)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="SortCondition"/> class.
        /// </summary>
        /// <param name="field">A sorting path.</param>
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
            // Null and empty are rejected by CommunityToolkit first; whitespace and invalid
            // segments are rejected by the path check.
            Guard.IsNotNullOrEmpty(field, nameof(field));
            // Only the syntax is checked, because this non-generic class has no type to resolve
            // the path on.
            GuardExtensions.IsNotPropertyPath(field, nameof(field));

            // Casting an undefined integer to SortDirection would otherwise be stored silently.
            if (!Enum.IsDefined(typeof(SortDirection), direction))
                throw new InvalidEnumArgumentException(nameof(direction), (int)direction, typeof(SortDirection));

            // Fields are assigned only after all checks pass, so a failed construction never
            // leaves half-set values.
            this.Field = field;
            this.Direction = direction;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="SortCondition"/> class.
        /// </summary>
        /// <param name="sortCondition">A sorting condition to initialize object from.</param>
        /// <exception cref="ArgumentNullException">
        ///     Thrown if the specified <paramref name="sortCondition"/> is <c>null</c>.
        /// </exception>
        /// <exception cref="ArgumentException">
        ///     Thrown if the specified <paramref name="sortCondition"/> does not represent
        ///     a valid property path or is empty string.
        /// </exception>
        public SortCondition(ISortCondition sortCondition) : this(sortCondition.Field, sortCondition.Direction)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="SortCondition"/> object with default parameters.
        /// </summary>
        /// <remarks>
        ///     Protected access. Serves for a framework serializers.
        /// </remarks>
        protected SortCondition()  // for serializers
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        ///     A path to sortable property.
        /// </summary>
        [JsonInclude]
        public string Field { get; protected set; }

        /// <summary>
        ///     A direction of a sort.
        /// </summary>
        [JsonInclude]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public SortDirection Direction { get; protected set; }

        #endregion Properties
    }
}
