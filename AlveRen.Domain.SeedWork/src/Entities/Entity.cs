using System;
using System.Linq;
using AlveRen.Domain.SeedWork.Helpers;

#nullable enable

namespace AlveRen.Domain.SeedWork.Entities
{

    /// <summary>
    ///     Provides a basic implementation of <see cref="IEntity"/> interface.
    /// </summary>
    /// <remarks>
    ///     It is based on samples from Microsoft "Domain-Driven Design: Implementing the Command and Query Responsibility Segregation (CQRS) Pattern".
    ///     See:<br/><br/>
    ///     <a href="https://github.com/dotnet/eShop/tree/main/src/Services/Ordering/Ordering.Infrastructure">
    ///         https://github.com/dotnet/eShop/tree/main/src/Services/Ordering/Ordering.Infrastructure
    ///     </a><br/>
    ///     <a href="https://github.com/dotnet/eShop/blob/main/src/Services/Ordering/Ordering.Domain/AggregatesModel/OrderAggregate">
    ///         https://github.com/dotnet/eShop/blob/main/src/Services/Ordering/Ordering.Domain/AggregatesModel/OrderAggregate
    ///     </a>)
    /// </remarks>
    /// <example>
    ///     <para>
    ///         To create an implementation of particular entity implement the methods <see cref="Entity.GetPrimaryKeyValues"/>
    ///         and <see cref="Entity.SetPrimaryKeyValues"/> in entity class.
    ///     </para>
    /// <para>
    ///         Definition of an entity with several key values.
    /// </para>
    /// <para>
    ///         Simply create an entity class such as:
    /// </para>
    /// <code>
    ///  public class ProductAssociation : Entity
    /// {
    ///     // This is the key values for this entity
    ///     public Guid MasterProductId { get; set; }
    ///     public AssociationTypeEnumeration AssociationType { get; set; }
    ///     public Guid AssociatedProductId { get; set; }
    ///     public double StrengthFactor { get; set; }
    ///
    ///     public override object[] GetPrimaryKeyValues()
    ///         => new object[] { MasterProductId, AssociationType, AssociatedProductId };
    ///
    ///     public override void SetPrimaryKeyValues(params object[] keyValues)
    ///     {
    ///         if (keyValues.Count() != 3)
    ///             throw new InvalidOperationException("Expected three keys to set but received " + keyValues.Count());
    ///
    ///         MasterProductId = (Guid)keyValues[0];
    ///         AssociationType = (AssociationTypeEnumeration)keyValues[1];
    ///         AssociatedProductId = (Guid)keyValues[2];
    ///     }
    /// }
    /// </code>
    /// </example>
    public abstract class Entity : IEntity
    {
        /// <summary>
        /// Cached once the entity has keys, so the hash stays the same even if its keys change
        /// later.
        /// </summary>
        private int? _requestedHashCode;

        #region Methods

        /// <summary>
        ///     When overridden in inheritor, returns a read-only collection of key values
        ///     of the current entity instance.
        /// </summary>
        public abstract object[] GetPrimaryKeyValues();

        /// <summary>
        ///     When overridden in inheritor, assigns the key values to the current entity instance.
        /// </summary>
        /// <param name="keyValues">The collection of key values to assign.</param>
        /// <exception cref="ArgumentException">
        ///     Thrown if number of <paramref name="keyValues"/> is not equal from number of
        ///     key property of the current instance.
        /// </exception>
        public abstract void SetPrimaryKeyValues(params object[] keyValues);

        /// <summary>
        ///     Returns a <see cref="bool"/> value indicating if this entity instance is transient
        ///     (that is, it is still not added to any <see cref="IWriteOnlyRepository"/>).
        /// </summary>
        /// <returns>
        ///     <c>true</c> if this entity is transient; otherwise <c>false</c>.
        /// </returns>
        public virtual bool IsTransient() => GetPrimaryKeyValues().All(x => TypeHelper.IsNullOrDefaultValue(x));

        /// <summary>
        ///     Determines whether the specified <paramref name="obj"/> is equal to the current entity.
        /// </summary>
        /// <param name="obj">A <see cref="object"/> to compare with this instance.</param>
        /// <returns>
        ///     <c>true</c> if the specified <paramref name="obj"/> is the same type and has the same values;
        ///     otherwise returns <c>false</c>.
        /// </returns>
        public override bool Equals(object? obj)
        {
            // The type check also covers null, so the explicit null test is redundant but
            // harmless.
            if (obj is null || !(obj is Entity))
                return false;

            if (Object.ReferenceEquals(this, obj))
                return true;

            // Runtime types must match exactly; a base and a derived entity with equal keys are
            // not equal.
            if (GetType() != obj.GetType())
                return false;

            var item = (Entity)obj;

            // A transient entity equals only itself (by reference, above), never another instance
            // with default keys.
            if (item.IsTransient() || this.IsTransient())
                return false;
            else
                return item.GetPrimaryKeyValues().SequenceEqual(GetPrimaryKeyValues());
        }

        /// <summary>
        ///     Returns the hash code for the current object. 
        /// </summary>
        /// <returns>
        ///     A <see cref="int"/> hash value for the object instance.
        /// </returns>
        public override int GetHashCode()
        {
            // Transient entities use the reference hash, which is consistent with Equals treating
            // them as distinct.
            if (!this.IsTransient())
            {
                // Example: keys {a, b} give ((31*397)^h(a))*397 ^ h(b); a null key adds 0. The
                // result is cached on first use.
                if (!_requestedHashCode.HasValue)
                    _requestedHashCode = this.GetPrimaryKeyValues()?.Aggregate(31, (hash, key) => (hash * 397) ^ (key?.GetHashCode() ?? 0)) ?? 31;

                return _requestedHashCode.Value;
            }

            return base.GetHashCode();
        }

        /// <summary>
        ///     The implementation of logic for <c>==</c> operator.
        /// </summary>
        /// <param name="left">An entity on the left side of operator <c>==</c>.</param>
        /// <param name="right">An entity on the right side of operator <c>==</c>.</param>
        /// <returns>
        ///     <c>true</c> if the specified <paramref name="left"/> and <paramref name="right"/>
        ///     represent the same instance, is the same type and has the same values;
        ///     otherwise returns <c>false</c>.
        /// </returns>
        public static bool operator ==(Entity? left, Entity? right)
        {
            // Equals(left, null) calls object.Equals, so the overloaded == does not recurse; two
            // nulls are equal.
            if (Equals(left, null))
                return (Equals(right, null)) ? true : false;
            else
                return left.Equals(right);
        }

        /// <summary>
        ///     The implementation of logic for <c>!=</c> operator.
        /// </summary>
        /// <param name="left">An entity on the left side of operator <c>!=</c>.</param>
        /// <param name="right">An entity on the right side of operator <c>!=</c>.</param>
        /// <returns>
        ///     <c>true</c> if the specified <paramref name="left"/> and <paramref name="right"/>
        ///     not represent the same instance, not the same type or not have the same values;
        ///     otherwise returns <c>false</c>.
        /// </returns>
        public static bool operator !=(Entity left, Entity right) => !(left == right);

        #endregion Methods
    }
}
