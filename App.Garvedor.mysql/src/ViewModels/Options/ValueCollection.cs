/*
 * Holds named lists of string values in a dictionary that callers can use without a null check,
 * because the property setter and the parameterised constructor both turn a null argument into a
 * new empty dictionary.
 */
using System.Collections.Generic;
using System.Data.Common;

namespace App.Garvedor.mysql.ViewModels.Options
{
    public class ValueCollection : IValueCollection
    {
        private Dictionary<string, List<string>> collection;

        public virtual Dictionary<string, List<string>> Collection 
        { 
            get => collection; 
            set => collection = value ?? new Dictionary<string, List<string>>();
        }


        public ValueCollection()
        {
            this.collection = new Dictionary<string, List<string>> ();
        }

        public ValueCollection(Dictionary<string, List<string>> collection) : this()
        {
            this.collection = collection ?? new Dictionary<string, List<string>>();
        }
    }
}
