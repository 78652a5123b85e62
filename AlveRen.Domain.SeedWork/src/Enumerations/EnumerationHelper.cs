using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

#nullable enable

namespace AlveRen.Domain.SeedWork.Enumerations
{
    /// <summary>
    ///     Defines a helper class for <see cref="Enumeration{T}"/> type objects.
    /// </summary>
    /// <typeparam name="TEnumeration">
    ///     A type of object inheritor from <see cref="Enumeration{T}"/>. Should implements <see cref="IComparable"/> interface.
    /// </typeparam>
    /// <typeparam name="T">A value type of <see cref="Enumeration{T}"/>. <typeparamref name="T"/> should implements <see cref="IComparable"/> interface.</typeparam>
    /// <example>
    /// <para>
    ///     Let's see how to use this <see cref="EnumerationHelper{TEnumeration, T}"/>.
    /// </para>
    /// <para>
    ///     Let's suppose we have a class:
    /// </para>
    /// <code>
    /// public class BooleanEnumeration : Enumeration&lt;bool>
    ///  {
    ///     [Display(Name = "Active")]
    ///     public static BooleanEnumeration Active = new BooleanEnumeration(true);
    ///
    ///     [Display(Name = "Inactive")]
    ///     public static BooleanEnumeration Inactive = new BooleanEnumeration(false);
    ///
    ///     protected BooleanEnumeration(bool value) : base(value)
    ///     {
    ///     }
    /// }
    /// </code>
    /// <para>
    ///     This <c>BooleanEnumeration</c> is for masking boolean values as human-understandable terms.
    /// </para>
    /// <para>
    ///     The <see cref="EnumerationHelper{TEnumeration, T}"/> can be used to encapsulate knowledge
    ///     about <see cref="Enumeration{T}"/> and enable to make operations such as getting a readable name of
    ///     <see cref="Enumeration{T}"/> object by its value:
    /// </para>
    /// <para>
    ///     So next code could acquire names for each statement ("Active" for <c>true</c> and "Inactive" for <c>false</c>):
    /// </para>
    /// <code>
    /// var trueEnumerationDisplayName = EnumerationHelper&lt;BooleanEnumeration, bool&gt;.GetDisplayNameByValue(true).
    /// var falseEnumerationDisplayName = EnumerationHelper&lt;BooleanEnumeration, bool&gt;.GetDisplayNameByValue(false).
    /// </code>
    /// </example>
    public static class EnumerationHelper<TEnumeration, T> where TEnumeration : Enumeration<T> where T : IComparable
    {
        #region Methods

        /// <summary>
        ///     Returns a list of user-frendly names of the all <typeparamref name="TEnumeration"/> objects.
        /// </summary>
        /// <returns>
        ///     An <see cref="IList{T}"/> of <see cref="string"/> names for all objects of <typeparamref name="TEnumeration"/> type. 
        /// </returns>
        public static IList<string> GetDisplayNames()
        {
            // Names follow the order returned by reflection, which is not guaranteed to match
            // declaration order.
            return Enumeration<T>.GetNames<TEnumeration>()
                .Select(n => EnumerationHelper<TEnumeration, T>.GetDisplayName(n))
                .ToList();
        }

        /// <summary>
        ///     Gets the user-friendly display name configured in the <see cref="DisplayAttribute"/> for the field or the field name.
        /// </summary>
        /// <param name="fieldName">A name of field to get display name from.</param>
        /// <returns>
        ///     A display name from <see cref="DisplayAttribute"/> for the field or the <paramref name="fieldName"/> if the <see cref="DisplayAttribute"/>
        ///     is not defined for the field.
        /// </returns>
        public static string GetDisplayName(string fieldName)
        {
            // GetField returns null for an unknown fieldName, which makes this line throw
            // NullReferenceException.
            if (typeof(TEnumeration).GetField(fieldName).GetCustomAttributes(typeof(DisplayAttribute), false) is DisplayAttribute[] displayAttributes
                && displayAttributes.Length > 0)
            {
                // Only the first DisplayAttribute is used; its Name can be null when the attribute
                // sets no Name.
                return displayAttributes[0].Name;
            }

            // Without a Display attribute the field name itself is the display name.
            return fieldName;
        }

        /// <summary>
        ///     Gets the user-friendly display name <see cref="DisplayAttribute"/> for an instance
        ///     of an <see cref="Enumeration{T}"/> that has the specified <paramref name="value"/>.
        /// </summary>
        /// <param name="value">The value of instance to get its display name.</param>
        /// <returns>
        ///     A display name of instance or an empty string if the instance with the <paramref name="value"/>
        ///     is not defined in the <typeparamref name="TEnumeration"/> enumeration class.
        /// </returns>
        public static string GetDisplayNameByValue(T value)
        {
            // DeclaredOnly skips members inherited from a base enumeration class, so lookups see
            // only the fields declared on TEnumeration.
            foreach (FieldInfo field in typeof(TEnumeration).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly))
            {
                // The cast fails for a public static field of another type declared on
                // TEnumeration.
                var instance = (TEnumeration)field.GetValue(null);

                // Equals on the boxed value means, for example, that a double 1 never equals an
                // int 1; the first field found with the value wins.
                if (instance.Value.Equals(value))
                {
                    if (field.GetCustomAttributes(typeof(DisplayAttribute), false) is DisplayAttribute[] displayAttributes
                        && displayAttributes.Length > 0)
                    {
                        return displayAttributes[0].Name;
                    }

                    return field.Name;
                }
            }

            // An unknown value gives an empty string and not an exception, unlike FromValue.
            return "";
        }

        #endregion Methods
    }
}
