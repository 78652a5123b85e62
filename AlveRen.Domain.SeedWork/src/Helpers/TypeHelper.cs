/*
 * Finds the default value of a type known only at run time, and tests whether a value equals it.
 * GetDefaultValue returns null for reference types. For common primitives and a few structs it
 * returns a boxed zero from a table, and for any other value type it builds an instance with
 * Activator. IsDefaultValue and IsNullOrDefaultValue compare against that result with Equals.
 */
using System;
using System.Collections.Generic;

namespace AlveRen.Domain.SeedWork.Helpers
{
    public static class TypeHelper
    {
        /// <summary>
        /// Boxed defaults keyed by exact type. They are checked before the Activator fallback, so
        /// the most used types need no reflection call.
        /// </summary>
        private static readonly Dictionary<Type, object> typeToDefaultValueMap = new Dictionary<Type, object>
        {
            { typeof(Boolean), false },
            { typeof(Byte), (Byte)0 },
            { typeof(Char), (Char)0 },
            { typeof(DateTime), default(DateTime) },
            { typeof(DateTimeOffset), default(DateTimeOffset) },
            { typeof(Decimal), (Decimal)0 },
            { typeof(Double), (Double)0 },
            { typeof(Single), (Single)0 },
            { typeof(Guid), default(Guid) },
            { typeof(Int32), (Int32)0 },
            { typeof(Int64), (Int64)0 },
            { typeof(SByte), (SByte)0 },
            { typeof(Int16), (Int16)0 },
            { typeof(TimeSpan), default(TimeSpan) },
            { typeof(UInt32), (UInt32)0 },
            { typeof(UInt64), (UInt64)0 },
            { typeof(UInt16), (UInt16)0 },
        };

        #region Public Methods

        public static object GetDefaultValue(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            // Classes, interfaces and strings all default to null.
            if (!type.IsValueType)
            {
                return null;
            }

            bool found = typeToDefaultValueMap.TryGetValue(type, out object defaultValue);

            if (!found)
            {
                // Any other value type, such as an enum or a custom struct, gets its
                // zero-initialised instance here.
                return Activator.CreateInstance(type);
            }

            return defaultValue;
        }

        public static bool IsDefaultValue(Type type, object value)
        {
            // A null value counts as default for any type, even a value type.
            if (value == null)
            {
                return true;
            }

            // The boxed types must match for Equals to hold. IsDefaultValue(typeof(int), 0) is
            // true, but IsDefaultValue(typeof(long), 0) compares a boxed int with a boxed long and
            // is false.
            return value.Equals(GetDefaultValue(type));
        }

        public static bool IsNullOrDefaultValue(object value)
        {
            // Uses the value's own runtime type, so a boxed 0 is checked against typeof(int).
            return value == null || IsDefaultValue(value.GetType(), value);
        }


        #endregion Public Methods
    }
}
