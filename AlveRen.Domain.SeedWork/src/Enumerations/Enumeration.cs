using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

#nullable enable

namespace AlveRen.Domain.SeedWork.Enumerations
{

    /// <summary>
    ///     Implements a base class for enumerations.
    /// </summary>
    /// <typeparam name="T">
    ///     A type of value assigned to enumeration.
    /// </typeparam>
    /// <remarks>
    ///     This class designed to keep structure of an enumeration class that uses an object of type <typeparamref name="T"/>
    ///     as an enumeration item.
    ///     It is good for <see cref="int"/>, <see cref="double"/> or <see cref="float"/> based enumerations, e.g. classes which becomes
    ///     enumerated by some constant values and uses predefined static instances of the class with these constant values as enumeration members. 
    ///     In C# enumerations defined as a set of constants and then a variable can be assigned with one of those constant.
    ///     For example, if we have enumeration:
    ///     <code>
    ///       enum FileFormat
    ///       {
    ///           TXT,
    ///           EXE,
    ///           JSON,
    ///           PNG
    ///       }
    ///     </code>
    ///     we can use it in next way
    ///     <code>
    ///        FileFormat fileFormat = FileFormat.EXE;
    ///     </code>
    ///     The <see cref="Enumeration{T}"/> is suitable for those hierarchies where enumeration is just a set of separate constants
    ///     and they do have no other behavior that can be set separately.
    ///     The <see cref="Enumeration{T}"/> introduces a way how to define enumerations using classes and use them as strict type (class).
    ///     For example, we will use enumeration describing boolean type:
    ///     <code>
    ///     public class BooleanEnumeration : Enumeration&lt;bool&gt;
    ///     {
    ///         [Display(Name = "Active")]
    ///         public static BooleanEnumeration Active = new BooleanEnumeration(true);
    ///
    ///         [Display(Name = "Inactive")]
    ///         public static BooleanEnumeration Inactive = new BooleanEnumeration(false);
    ///
    ///         protected BooleanEnumeration(bool value) : base(value)
    ///         {
    ///         }
    ///     }
    ///     </code>
    ///     <para>
    ///         If we have a hierarchy of classes such as
    ///     </para>
    ///     <code>
    ///     class Sensor { ... }
    ///     class Measuring : Sensor { ... }
    ///     class Relays : Sensor { ... }
    ///     class Pressure_measuring : Measuring { ... }
    ///     class Temperature_measuring : Measuring { ... }
    ///     class Humidity_measuring : Measuring { ... }
    ///     class OutRelayType : Relays { ... }
    ///     </code>
    ///     And now if we need a property for <code>class Sensor</code> that would allow us to properly describe any successor
    ///     we can use the code like this for example:
    ///     <code>
    ///     sensor_type SensorType { get; set; }
    ///     </code>
    ///     The <c>sensor_type</c> here plays a role of enumeration class. Using the <see cref="Enumeration{T}"/> we can take several approaches to provide
    ///     type safety for SensorType property and design this enumeration. For example, we can go this way:
    ///     <para>
    ///         First, we will define the <c>sensor_type</c> enumeration class with one constant. So our class becomes be like this:
    ///     </para>
    ///     <code>
    ///     public class SensorType : Enumeration&lt;double&gt;
    ///     {
    ///         public static SensorType Sensor = new SensorType(0);
    ///
    ///         protected SensorType(double value) : base(value)
    ///         {
    ///         }
    ///     }
    ///     </code>
    ///     <para>
    ///         Next, we will make a class that corresponds to the base <c>class Measuring</c> class,
    ///         and this class will be inherited from the <c>SensorType</c>:
    ///     </para>
    ///     <code>
    ///     public class MeasuringSensorType : SensorType
    ///     {
    ///         public static MeasuringSensorType Measuring = new MeasuringSensorType(1);
    ///     }
    ///     </code>
    ///     <para>
    ///         Then we define a class for <c>class Relays</c>:
    ///     </para>
    ///     <code>
    ///     public class RelaysSensorType : SensorType
    ///     {
    ///         public static RelaysSensorType Not = new RelaysSensorType(1.1);
    ///     }
    ///     </code>
    ///      <para>
    ///         Next we define the classes with constants for our successors:
    ///         <c>Pressure_measuring</c>, <c>Temperature_measuring</c>, <c>Humidity_measuring</c> and <c>OutRelayType</c>:
    ///      </para>
    ///     <code>
    ///     public class MeasuringSensorType : SensorType
    ///     {
    ///         public static MeasuringSensorType Pressure_measuring = new MeasuringSensorType(1.1);
    ///         public static MeasuringSensorType Temperature_measuring = new MeasuringSensorType(1.1);
    ///         public static MeasuringSensorType Humidity_measuring = new MeasuringSensorType(1.1);
    ///     }
    ///      
    ///     public class RelaysSensorType : SensorType
    ///     {
    ///         public static OutRelaySensorType Not = new OutRelaySensorType(1.1);
    ///     }
    ///     </code>
    /// </remarks>
    public class Enumeration<T> where T : IComparable
    {
        #region Properties

        /// <summary>
        ///     A value assigned to enumeration member.
        /// </summary>
        public T Value { get; }

        #endregion Properties

        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="Enumeration{T}"/> class.
        /// </summary>
        /// <param name="value">A value of enumeration.</param>
        protected Enumeration(T value)
        {
            // Value is set only here, so a member never changes after construction.
            this.Value = value;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        ///     Comperes the current instance with another object of the same type and returns an integer that
        ///     indicates whether the current instance preceds, follows, or occurs in the same position in the sort order
        ///     as the other object.
        /// </summary>
        /// <param name="other">An object to compare with this instance.</param>
        /// <returns>
        ///     A value that indicates the relative order of the object being compared. The return value has these meanings:
        /// 
        ///     Value  |  Meaning
        ///     -----  |  -------
        ///     <c>Less than zero</c>  |  This instance preceds <paramref name="other"/> in the sort order.
        ///     <c>Zero</c>  |  This instance occurs in the same position in the sort order as <paramref name="other"/>.
        ///     <c>Greater than zero</c>  |  This instance follows <paramref name="other"/> in the sort order.
        /// </returns>
        public int CompareTo(object? other) => this.Value.CompareTo(((Enumeration<T>)other).Value);

        /// <summary>
        ///     Determines whether the specified <paramref name="obj"/> is equal to the current enumeration member object.
        /// </summary>
        /// <param name="obj">A <see cref="object"/> to compare with this instance.</param>
        /// <returns>
        ///     <c>true</c> if the specified <paramref name="obj"/> is the same type and has the same values;
        ///     otherwise returns <c>false</c>.
        /// </returns>
        public override bool Equals(object? obj)
        {
            // Equality needs both the same runtime type and an equal Value, so members of a
            // subclass and of its base with the same value differ.
            if (!(obj is Enumeration<T> other))
                return false;

            var typeIsEqual = this.GetType().Equals(obj.GetType());
            var valueIsEqual = this.Value.Equals(other.Value);

            return typeIsEqual && valueIsEqual;
        }

        /// <summary>
        ///     Gets the collection of all enumeration members for the <typeparamref name="TEnumeration"/>.
        /// </summary>
        /// <typeparam name="TEnumeration">
        ///     A type of enumeration class.
        /// </typeparam>
        public static IEnumerable<TEnumeration> GetAll<TEnumeration>() where TEnumeration : Enumeration<T>
        {
            // Only public static fields declared on TEnumeration are taken; properties and
            // inherited members are left out.
            return typeof(TEnumeration).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly)
                .Select(f => f.GetValue(null))
                .Cast<TEnumeration>();
        }

        /// <summary>
        ///     Gets the list of names of fields for the <typeparamref name="TEnumeration"/>.
        /// </summary>
        /// <typeparam name="TEnumeration">
        ///     A type of enumeration class.
        /// </typeparam>
        public static IList<string> GetNames<TEnumeration>()
        {
            // No Enumeration constraint applies here, so any type's public static fields are
            // listed.
            return typeof(TEnumeration).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly)
                .Select(f => f.Name)
                .ToList();
        }

        /// <summary>
        ///     Gets the list of values for the <typeparamref name="TEnumeration"/>.
        /// </summary>
        /// <typeparam name="TEnumeration">
        ///     A type of enumeration class.
        /// </typeparam>
        public static IEnumerable<T> GetValues<TEnumeration>() where TEnumeration : Enumeration<T>
        {
            // Each field value is cast to TEnumeration, so a field of any other type throws
            // InvalidCastException.
            return typeof(TEnumeration).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly)
                .Select(f => ((TEnumeration)f.GetValue(null)).Value)
                .Cast<T>();
        }

        /// <summary>
        ///     Returns the hash code for the current object. 
        /// </summary>
        /// <returns>
        ///     A <see cref="int"/> hash value for the object instance.
        /// </returns>
        public override int GetHashCode() => this.Value.GetHashCode();

        /// <summary>
        ///     Returns a member (instance) of the <typeparamref name="TEnumeration"/>
        ///     that corresponds the specified <paramref name="value"/>.
        /// </summary>
        /// <typeparam name="TEnumeration">
        ///     A type of enumeration class.
        /// </typeparam>
        /// <param name="value">
        ///     A value of member of the enumeration to return.
        /// </param>
        /// <exception cref="InvalidOperationException">
        ///     Thrown if member of the <typeparamref name="TEnumeration"/> with the
        ///     specified <paramref name="value"/> does not exist.
        /// </exception>
        public static TEnumeration FromValue<TEnumeration>(T value) where TEnumeration : Enumeration<T>
        {
            // The first matching member in reflection order is returned, so duplicate values
            // resolve to whichever field comes first.
            return Enumeration<T>.GetAll<TEnumeration>().FirstOrDefault(n => n.Value.Equals(value))
                ?? throw new InvalidOperationException($"'{value}' is not a valid value in {typeof(TEnumeration)}");
        }

        /// <summary>
        ///     Returns the <see cref="string"/> representation of the object.
        /// </summary>
        /// <returns>
        ///     A <see cref="string"/> that represents enumeration value.
        /// </returns>
        public override string ToString() => Value.ToString();

        #endregion Methods
    }
}
