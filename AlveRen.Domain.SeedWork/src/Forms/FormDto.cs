using System;
using System.Collections.Generic;
using AlveRen.Domain.SeedWork.Guards;

#nullable enable

namespace AlveRen.Domain.SeedWork.Forms
{
    /// <summary>
    ///     Defines a basic implementation of <see cref="IFormDto{T}"/> for DTO-model instances.
    /// </summary>
    /// <typeparam name="T">
    ///     A type of DTO-model. Should be a class.
    /// </typeparam>
    public class FormDto<T> : IFormDto<T> where T : class
    {
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="FormDto{T}"/> class.
        /// </summary>
        public FormDto()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="FormDto{T}"/> class.
        /// </summary>
        /// <param name="data">A DTO-model.</param>
        /// <exception cref="ArgumentNullException">
        ///     Thrown if <paramref name="data"/> is <c>null</c>.
        /// </exception>
        public FormDto(T data)
        {
            // Only this constructor and the ones that chain to it enforce a non-null Data; the
            // parameterless one leaves Data unset.
            var fixedData = data ?? throw new ArgumentNullException(nameof(data));

            this.Data = fixedData;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="FormDto{T}"/> class.
        /// </summary>
        /// <param name="data">A DTO-model.</param> <param name="valueDisplayCollection">
        ///     An <see cref="IDictionary{TKey, TValue}" /> where each key-value pair defines the key of property in the <paramref name="data" />
        ///     and its values/displays pair dictionary. The keys should be a property path.
        ///     Each key-value pair of the inner dictionary defines the value of user input and user friendly display
        ///     for it. Could be <c>null</c>. In that case the value will be used as the display of value on user.
        /// </param>
        /// <exception cref="ArgumentNullException">
        ///     Thrown if <paramref name="data"/> is <c>null</c>.
        /// </exception>
        public FormDto(T data, IDictionary<string, IDictionary<string, string>>? valueDisplayCollection) : this(data)
        {
            // Null is stored as given; the documented rule is that a missing display falls back to
            // the raw value.
            this.ValueDisplayCollection = valueDisplayCollection;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="FormDto{T}"/> class.
        /// </summary>
        /// <param name="data">A DTO-model.</param>
        /// <param name="valueDisplayCollection">
        ///     A <see cref="IDictionary{TKey, TValue}" /> where each key-value pair defines the key of property in the <paramref name="data" />
        ///     and its values/displays pair dictionary. The keys should be a property path.
        ///     Each key-value pair of the inner dictionary defines the value of user input and user friendly display
        ///     for it. Could be <c>null</c>. In that case the value will be used as the display of value on user.
        /// </param>
        /// <param name="valueHintsCollection">
        ///     A <see cref="IDictionary{TKey, TValue}" /> where each key-value pair defines the key of property in the <paramref name="data" />
        ///     and its values hints. The keys should be a property path, while values should be values that should be represented
        ///     as a hints for the user input.
        /// </param>
        /// <exception cref="ArgumentNullException">
        ///     Thrown if <paramref name="data"/> is <c>null</c>.
        /// </exception>
        public FormDto(T data, IDictionary<string, IDictionary<string, string>>? valueDisplayCollection,
            IDictionary<string, IEnumerable<string>>? valueHintsCollection) : this(data, valueDisplayCollection)
        {
            // Hints are stored by reference and can be null, like the display collection.
            this.ValueHintsCollection = valueHintsCollection;
        }

        #endregion Constructors

        #region Properties

        /// <inheritdoc />
        public virtual IDictionary<string, IDictionary<string, string>>? ValueDisplayCollection { get; set; }

        /// <inheritdoc />
        public virtual IDictionary<string, IEnumerable<string>>? ValueHintsCollection { get; set; }

        /// <inheritdoc />
        public T Data { get; set; }

        #endregion Properties
    }
}
