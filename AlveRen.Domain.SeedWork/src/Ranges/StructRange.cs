/*
 * Holds a pair of optional value-type bounds, where a null bound leaves that side without a value.
 * Two ranges are equal when both bounds match.
 */
using System;

namespace AlveRen.Domain.SeedWork.Ranges
{
    public struct StructRange<T> : IEquatable<StructRange<T>>
        where T : struct, IComparable<T>
    {
        #region Public Properties

        public Nullable<T> Minimum { get; }
        public Nullable<T> Maximum { get; }

        #endregion Public Properties

        #region Public Constructors

        public StructRange(Nullable<T> minimum, Nullable<T> maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        #endregion Public Constructors

        #region Public Methods

        public bool Equals(StructRange<T> other)
        {
            // Nullable<T>.Equals is true when both sides are null or both hold equal values. So
            // (null, 5) equals (null, 5) but not (0, 5).
            if (other.Minimum.Equals(Minimum))
            {
                return other.Maximum.Equals(Maximum);
            }

            return false;
        }

        #endregion Public Methods
    }
}
