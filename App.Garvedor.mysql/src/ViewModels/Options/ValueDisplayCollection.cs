/*
 * Keeps, for each field name, a map from option value (key) to display text (value), and answers
 * lookups by name, value or position. AddOptions replaces a name's whole map, and AppendOptions
 * merges new entries into it through AddOptions. Value lookups go through ValueExists. The
 * index-based readers depend on each inner dictionary's enumeration order, so positions from
 * GetValues, GetDisplays, GetSelectedIndexes and the index lookups match one another. Static
 * helpers write an entry as the text "Display => (Value)" and parse that text back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;


namespace App.Garvedor.mysql.ViewModels.Options
{
    public class ValueDisplayCollection : IValueDisplayCollection
    {
        /// <summary>
        /// Null only when the second constructor is passed null; in that case the getter hands out
        /// an empty dictionary instead.
        /// </summary>
        private IDictionary<string, IDictionary<string, string>> collection;

        public virtual IDictionary<string, IDictionary<string, string>> Collection 
        { 
            get => collection ?? new Dictionary<string, IDictionary<string, string>>();
            set => collection = value ?? new Dictionary<string, IDictionary<string, string>>();
        }

        public ValueDisplayCollection()
        {
            this.collection = new Dictionary<string, IDictionary<string, string>>(); ;
        }

        /// <summary>
        /// Unlike the property setter, this stores a null argument as it is; this() runs first, but
        /// its dictionary is then overwritten.
        /// </summary>
        public ValueDisplayCollection(IDictionary<string, IDictionary<string, string>> collection) : this()
        {
            this.collection = collection;
        }

        /// <summary>
        /// Replaces rather than merges: any entry already under name is removed before the new one
        /// is added. A null options map is stored as an empty one, and a null or empty name is
        /// ignored.
        /// </summary>
        public virtual void AddOptions(string name, IDictionary<string, string> options)
        {
            if (string.IsNullOrEmpty(name))
                return;

            if (Collection == null)
                Collection = new Dictionary<string, IDictionary<string, string>>();
            else if (Collection.ContainsKey(name))
                Collection.Remove(name);

            if (options == null)
                options = new Dictionary<string, string>();

            Collection.Add(name, options);
        }

        /// <summary>
        /// Merges options into the map already stored under name, and existing entries win on key
        /// clashes: stored {a: A} plus {a: X, b: B} gives {a: A, b: B}. The merge is built in a new
        /// dictionary and stored through AddOptions, so the old inner map object is replaced rather
        /// than modified.
        /// </summary>
        public virtual void AppendOptions(string name, IDictionary<string, string> options)
        {
            if (string.IsNullOrEmpty(name))
                return;

            if (Collection == null)
                Collection = new Dictionary<string, IDictionary<string, string>>();

            if (options == null)
                options = new Dictionary<string, string>();

            if (!Collection.ContainsKey(name))
            {
                Collection.Add(name, options);
                return;
            }

            IDictionary<string, string> collectionForAppending = new Dictionary<string, string>();

            Collection.TryGetValue(name, out collectionForAppending);

            IDictionary<string, string> newCollection =
                new Dictionary<string, string>(collectionForAppending ?? new Dictionary<string, string>());

            foreach (var kvp in options)
            {
                if (!newCollection.ContainsKey(kvp.Key))
                    newCollection.Add(kvp.Key, kvp.Value);
            }

            AddOptions(name, newCollection);
        }

        #region Read Operations
        /// <summary>
        /// When name is found, returns the stored inner dictionary itself, so changes the caller
        /// makes show up in the collection; otherwise returns a new empty dictionary.
        /// </summary>
        public virtual IDictionary<string, string> GetOptions(string name, NameValueCollection parameters = null)
        {
            IDictionary<string, string> collection = new Dictionary<string, string>();

            if (Collection?.Count > 0)
            {
                if (!Collection.TryGetValue(name, out collection))
                    collection = new Dictionary<string, string>();
            }

            return collection;
        }

        /// <summary>
        /// Builds one flag per option in GetValues order, true where that value appears in
        /// selectedValues: values [x, y, z] with selected [z] give [false, false, true]. Returns an
        /// empty array when selectedValues is null or the name has no options.
        /// </summary>
        public virtual bool[] GetSelectedIndexes(string name, IEnumerable<string> selectedValues)
        {
            IEnumerable<string> values = GetValues(name);
            bool[] selectedIndexes = Array.Empty<bool>();

            if (selectedValues != null && values != null && values.Count() > 0)
            {
                selectedIndexes = new bool[values.Count()];

                for (int i = 0; i < values.Count(); i++)
                {
                    selectedIndexes[i] = selectedValues.Contains(values.ElementAt(i));
                }
            }

            return selectedIndexes;
        }

        /// <summary>
        /// GetDisplays and GetValues read the values and keys of the same inner map in the same
        /// enumeration order, which is what lets the index-based methods pair them up.
        /// </summary>
        public virtual IEnumerable<string> GetDisplays(string name)
        {
            IDictionary<string, string> collection = new Dictionary<string, string>();
            IEnumerable<string> displays = new List<string>();

            if (Collection?.Count > 0 && Collection.TryGetValue(name, out collection))
            {
                displays = collection?.Values?.ToList() ?? new List<string>();
            }

            return displays;
        }

        public virtual IEnumerable<string> GetValues(string name)
        {
            IDictionary<string, string> collection = new Dictionary<string, string>();
            IEnumerable<string> values = new List<string>();

            if (Collection?.Count > 0 && Collection.TryGetValue(name, out collection))
            {
                values = collection?.Keys?.ToList() ?? new List<string>();
            }

            return values;
        }

        /// <summary>
        /// If name is found but index is out of range, ElementAtOrDefault yields a default pair, so
        /// the result is null rather than defaultDisplayName; defaultDisplayName applies only when
        /// name is missing.
        /// </summary>
        public virtual string GetDisplayByIndex(string name, int index, string defaultDisplayName = "")
        {
            IDictionary<string, string> collection = new Dictionary<string, string>();
            string selectedDisplayName = defaultDisplayName;

            if (Collection?.Count > 0 && Collection.TryGetValue(name, out collection)
                && collection != null)
            {
                selectedDisplayName = collection.ElementAtOrDefault(index).Value;
            }

            return selectedDisplayName;
        }

        public virtual string GetDisplayByValue(string name, string value, string defaultDisplayName = "")
        {
            string selectedDisplayName = defaultDisplayName;

            if (ValueExists(name, value))
            {
                // ValueExists has already found the key, so TryGetValue succeeds and replaces the
                // default.
                Collection[name].TryGetValue(value, out selectedDisplayName);
            }

            return selectedDisplayName;
        }

        /// <summary>
        /// Follows the same index rules as GetDisplayByIndex but returns the key, so an
        /// out-of-range index for a known name gives null.
        /// </summary>
        public virtual string GetValueByIndex(string name, int index, string defaultValue = "")
        {
            IDictionary<string, string> collection = new Dictionary<string, string>();
            string selectedValue = defaultValue;

            if (Collection?.Count > 0 && Collection.TryGetValue(name, out collection)
                && collection != null)
            {
                selectedValue = collection.ElementAtOrDefault(index).Key;
            }

            return selectedValue;
        }

        /// <summary>
        /// A missing name gives a pair of empty strings, while a known name without that value
        /// gives the default pair, whose key and display are null.
        /// </summary>
        public virtual KeyValuePair<string, string> GetValueDisplayByValue(string name, string value)
        {
            if (!string.IsNullOrEmpty(name) && Collection.ContainsKey(name))
            {
                var query = (from o in Collection[name] where o.Key == value select o).FirstOrDefault();

                return query;
            }

            return new KeyValuePair<string, string>("", "");
        }

        /// <summary>
        /// Returns the position of value among the keys, consistent with GetValues and
        /// GetValueByIndex; returns defaultIndex when either the name or the value is absent.
        /// </summary>
        public virtual int GetIndexByValue(string name, string value, int defaultIndex = -1)
        {
            if (!ValueExists(name, value))
                return defaultIndex;

            return Collection[name].Keys.ToList().IndexOf(value);
        }

        /// <summary>
        /// True only when value is non-null, name maps to a non-null dictionary, and value is one
        /// of that dictionary's keys.
        /// </summary>
        public virtual bool ValueExists(string name, string value)
        {
            bool valueExists = false;
            IDictionary<string, string> collection = new Dictionary<string, string>();

            if (value != null)
            {
                string valueDisplay;

                if (Collection?.Count > 0 && Collection.TryGetValue(name, out collection)
                    && collection != null && collection.TryGetValue(value, out valueDisplay))
                {
                    valueExists = true;
                }
            }

            return valueExists;
        }
        #endregion

        #region Delete Form Options
        public virtual void RemoveOptions(string name)
        {
            if (Collection != null && !string.IsNullOrEmpty(name))
            {
                if (Collection.ContainsKey(name))
                    Collection.Remove(name);
            }
        }

        #endregion

        #region Helper Methods
        /// <summary>
        /// Reverses FormatValueDisplayOptionString. It splits on " =&gt; ", takes the last part as
        /// the value after trimming leading '(' and trailing ')' characters, and rejoins the other
        /// parts as the display, so a display containing " =&gt; " survives. "Rome =&gt; (RM)"
        /// gives value "RM" and display "Rome". A string without the separator is a single part, so
        /// all of it becomes the value and the display is empty. Null or empty input gives two
        /// empty strings.
        /// </summary>
        public static KeyValuePair<string, string> ParseKvpFromValueDisplayOptionString(string str)
        {
            string value = string.Empty;
            string display = string.Empty;

            if (!string.IsNullOrEmpty(str))
            {
                string[] parts = Regex.Split(str, " => ");

                if (parts.Length > 0)
                {
                    value = parts.Last().TrimStart('(').TrimEnd(')');

                    parts = ListExtensions.SkipLast(parts, 1).ToArray();

                    display = string.Join(" => ", parts);
                }
                else
                {
                    display = str;
                }
            }

            return new KeyValuePair<string, string>(value, display);
        }

        /// <summary>
        /// Produces one formatted string per entry, in the dictionary's enumeration order; null or
        /// empty input gives an empty list.
        /// </summary>
        public static IEnumerable<string> GetValueDisplayOptionStringList(IDictionary<string, string> dict)
        {
            List<string> list = new List<string>();

            if (dict != null && dict.Count > 0)
            {
                foreach (var kvp in dict)
                {
                    list.Add(FormatValueDisplayOptionString(kvp));
                }
            }

            return list;
        }

        /// <summary>
        /// Formats an entry as "Display =&gt; (Value)": key "RM" with value "Rome" gives "Rome
        /// =&gt; (RM)".
        /// </summary>
        public static string FormatValueDisplayOptionString(KeyValuePair<string, string> option)
        {
            return option.Value + " => (" + option.Key + ")";
        }
        #endregion
    }
}
