/*
 * Holds an immutable pair of reference-type bounds and compares ranges by value.
 */
using System;

namespace AlveRen.Domain.SeedWork.Ranges
{
    public readonly struct Range<T> : IEquatable<Range<T>>
        where T : class, IComparable<T>
    {
        #region Public Properties

        public T Minimum { get; }
        public T Maximum { get; }

        #endregion Public Properties

        #region Public Constructors

        public Range(T minimum, T maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        #endregion Public Constructors

        #region Public Methods

        public bool Equals(Range<T> other)
        {
            // The two-argument Equals is static object.Equals. It treats two nulls as equal and
            // otherwise calls the bound's own Equals, so (null, "b") equals (null, "b").
            return Equals(other.Minimum, Minimum) && Equals(other.Maximum, Maximum);
        }

        #endregion Public Methods
    }
}
