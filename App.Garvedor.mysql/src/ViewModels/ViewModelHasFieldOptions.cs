/*
 * Base for Android view models that load option lists per field. It stores them in a
 * ValueDisplayCollection and a value dictionary, and both getters create these on first use
 * instead of returning null. Subclasses implement loading for one field name. The batch overload
 * calls that once for each non-empty name, and LoadAllFieldValueDisplayOptions passes
 * FieldOptionNames to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;

using AndroidX.Lifecycle;

using AlveRen.Domain.SeedWork.Metadata;
using AlveRen.GarveDor.Domain;
using AlveRen.GarveDor.Services.Api;

using LanguageExt.Common;

using App.Garvedor.mysql.ViewModels.Options;

using Xamarin.Essentials;

using static LanguageExt.Prelude;

namespace App.Garvedor.mysql.ViewModels
{
    public abstract class ViewModelHasFieldOptions : AndroidViewModel, IViewModelHasFieldOptions
    {
        protected ValueDisplayCollection fieldValueDisplayCollection;

        protected Dictionary<string, IEnumerable<string>> fieldValueCollection;

        public Application Application { get; private set; }

        public ValueDisplayCollection FieldValueDisplayCollection
        {
            get => fieldValueDisplayCollection ?? (fieldValueDisplayCollection = new ValueDisplayCollection());
            set => fieldValueDisplayCollection = value ?? new ValueDisplayCollection();
        }

        public IDictionary<string, IEnumerable<string>> FieldValueCollection
        {
            get => fieldValueCollection ?? (fieldValueCollection = new Dictionary<string, IEnumerable<string>>());
            // Assigning copies the entries into a new Dictionary, so later changes to the caller's
            // dictionary do not reach this one; assigning null gives an empty dictionary.
            set => fieldValueCollection = value?.ToDictionary(x => x.Key, x => x.Value)
                ?? new Dictionary<string, IEnumerable<string>>();
        }

        public virtual IEnumerable<string> FieldOptionNames { get; protected set; } = new List<string>();

        public IEnumerable<string> FieldHintsNames { get; protected set; } = new List<string>();

        public ViewModelHasFieldOptions(Application application) : base(application)
        {
            Application = application;
        }

        #region Methods

        public abstract Result<bool> LoadFieldValueDisplayOptions(string fieldName);

        public virtual Result<bool[]> LoadAllFieldValueDisplayOptions()
        {
            return LoadFieldValueDisplayOptions(FieldOptionNames);
        }

        /// <summary>
        /// The single-field results are discarded: this returns a Result holding an empty array
        /// whatever each load returned, and a null or empty name list loads nothing.
        /// </summary>
        public virtual Result<bool[]> LoadFieldValueDisplayOptions(IEnumerable<string> fieldNames)
        {
            if (fieldNames != null && fieldNames.Count() > 0)
            {
                foreach (string fieldName in fieldNames)
                {
                    if (!string.IsNullOrEmpty(fieldName))
                    {
                        LoadFieldValueDisplayOptions(fieldName);
                    }
                }
            }

            return System.Array.Empty<bool>();
        }
        #endregion
    }
}
