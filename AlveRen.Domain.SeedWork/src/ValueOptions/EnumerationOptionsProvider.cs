/*
 * Supplies option values and display names for an Enumeration<T> class, optionally led by an empty
 * entry. Display options come from the public static fields declared on TEnumeration: each field's
 * Value is paired with a name that EnumerationHelper finds from the field name. Value options come
 * from Enumeration<T>.GetValues, with the empty key placed first.
 */
using AlveRen.Domain.SeedWork.Enumerations;
using AlveRen.Services.DataAccess.Contracts.ValueOptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace AlveRen.Domain.SeedWork.ValueOptions
{
    public class EnumerationOptionsProvider<TEnumeration, T>
        : IValueDisplayOptionsProvider
        where TEnumeration : Enumeration<T>
        where T : IComparable
    {
        #region Private Fields

        /// <summary>
        /// Null when the parameterless constructor is used; then no empty entry is added.
        /// </summary>
        private readonly KeyValuePair<object, string>? emptyValueDisplay;

        #endregion Private Fields

        #region Public Constructors

        public EnumerationOptionsProvider() { }

        public EnumerationOptionsProvider(KeyValuePair<object, string> emptyValueDisplay)
        {
            this.emptyValueDisplay = emptyValueDisplay;
        }

        #endregion Public Constructors

        #region Public Methods

        public IDictionary<object, string> GetValueDisplayOptions()
        {
            var options = new Dictionary<object, string>();

            // DeclaredOnly limits the scan to fields written on TEnumeration itself, not inherited
            // ones.
            var fields = typeof(TEnumeration).GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);

            foreach (var fieldInfo in fields)
            {
                var instance = fieldInfo.GetValue(null) as TEnumeration;
                var value = instance.Value as Object;
                var displayName = EnumerationHelper<TEnumeration, T>.GetDisplayName(fieldInfo.Name);

                // TryAdd keeps the first field for a repeated value. Two fields sharing Value 3
                // give one entry, named after whichever GetFields returned first.
                options.TryAdd(value, displayName);
            }

            if (emptyValueDisplay.HasValue)
            {
                // When the empty key is already one of the values, the field's own label stays and
                // the empty label is dropped. Prepend would otherwise throw on the duplicate key.
                var emptyKeyExists = options.Keys.Contains(emptyValueDisplay.Value.Key);

                if (!emptyKeyExists)
                {
                    options = ValueDisplayOptionsHelper.Prepend(emptyValueDisplay.Value.Key, emptyValueDisplay.Value.Value, options);
                }
            }

            return options;
        }

        public IEnumerable<object> GetValueOptions()
        {
            var options = new List<object>();

            if (emptyValueDisplay.HasValue)
            {
                options.Add(emptyValueDisplay.Value.Key);
            }

            var enumerationValues = Enumeration<T>.GetValues<TEnumeration>();

            foreach (var v in enumerationValues)
            {
                // Contains uses Equals, so an item equal to the empty key is not listed twice.
                if (!options.Contains(v))
                {
                    options.Add(v);
                }
            }

            return options;
        }

        #endregion Public Methods
    }
}
