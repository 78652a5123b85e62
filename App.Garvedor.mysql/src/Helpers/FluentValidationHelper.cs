/*
 * Turns a FluentValidation ValidationResult into a map from property name to the messages reported
 * for it, keeping messages in the order the failures appear. GetAllValidationFailures takes every
 * failure whatever its severity. The three extension methods first filter Errors by one Severity
 * value (Error, Info or Warning) and then group the same way. Each method builds its own
 * dictionary, skips failures whose PropertyName is null or empty, and returns an empty dictionary
 * for a null result, null Errors or no failures. The methods share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using FluentValidation.Results;

namespace App.Garvedor.mysql.Helpers
{
    /// <summary>
    /// Contiene metodi statici di utilità per interagire con i validatori FluentValidation.
    /// </summary>
    public static class FluentValidationHelper
    {
        #region Methods

        /// <summary>
        /// Recupera l'elenco delle chiavi e degli errori di validazione specificati.
        /// </summary>
        /// <param name="validationResult">Risultato della validazione.</param>
        /// <returns>Chiavi e messaggi di errore da validazione.</returns>
        public static Dictionary<string, IEnumerable<string>> GetAllValidationFailures(ValidationResult validationResult)
        {
            // Messages are collected in List<string> values so they can be appended while
            // grouping; the IEnumerable shape is produced only on return.
            Dictionary<string, List<string>> validationFailures = new Dictionary<string, List<string>>();

            // The null-conditional chain makes a null result or a null Errors list compare as
            // false, so the method returns an empty dictionary instead of throwing.
            if (validationResult?.Errors?.Count > 0)
            {
                foreach (ValidationFailure failure in validationResult.Errors)
                {
                    // Failures with no property name are dropped entirely; a null key would
                    // otherwise make the dictionary calls below throw.
                    if (!string.IsNullOrEmpty(failure.PropertyName))
                    {
                        // Keys use the default case-sensitive string comparer, so "Name" and
                        // "name" become separate entries.
                        if (!validationFailures.Keys.Contains(failure.PropertyName))
                            validationFailures.Add(failure.PropertyName, new List<string>());
                        else if (validationFailures[failure.PropertyName] is null)
                            validationFailures[failure.PropertyName] = new List<string>();

                        // Example: failures (Name, "Required", Error), (Name, "Too long", Warning)
                        // and ("", "Global", Error) produce { Name: ["Required", "Too long"] },
                        // and the unnamed one is lost.
                        validationFailures[failure.PropertyName].Add(failure.ErrorMessage);
                    }
                }
            }

            // ToDictionary copies the keys into a new dictionary, but AsEnumerable returns the
            // same List instances typed as IEnumerable, so a caller casting a value back to List
            // can still modify it.
            return validationFailures.ToDictionary(x => x.Key, x => x.Value.AsEnumerable());
        }

        /// <summary>
        /// Recupera l'elenco delle chiavi e degli errori di validazione specificati.
        /// </summary>
        /// <param name="validationResult">Risultato della validazione.</param>
        /// <returns>Chiavi e messaggi di errore da validazione.</returns>
        public static Dictionary<string, IEnumerable<string>> GetValidationErrors(this ValidationResult validationResult)
        {
            Dictionary<string, List<string>> validationFailures = new Dictionary<string, List<string>>();

            if (validationResult?.Errors?.Count > 0)
            {
                // Only Severity.Error failures pass, so the example above yields { Name:
                // ["Required"] }. A property whose only failures are warnings or infos gets no key
                // at all.
                IEnumerable<ValidationFailure> errorValidationFailures = validationResult.Errors.Where(f => f.Severity == Severity.Error);
                foreach (ValidationFailure failure in errorValidationFailures)
                {
                    if (!string.IsNullOrEmpty(failure.PropertyName) && failure.Severity == Severity.Error && !string.IsNullOrEmpty(failure.PropertyName))
                    {
                        if (!validationFailures.Keys.Contains(failure.PropertyName))
                            validationFailures.Add(failure.PropertyName, new List<string>());
                        else if (validationFailures[failure.PropertyName] is null)
                            validationFailures[failure.PropertyName] = new List<string>();

                        validationFailures[failure.PropertyName].Add(failure.ErrorMessage);
                    }
                }
            }

            return validationFailures.ToDictionary(x => x.Key, x => x.Value.AsEnumerable());
        }

        /// <summary>
        /// Recupera l'elenco delle chiavi e degli messaggi informativi di validazione specificati.
        /// </summary>
        /// <param name="validationResult">Risultato della validazione.</param>
        /// <returns>Chiavi e messaggi informativi da validazione.</returns>
        public static Dictionary<string, IEnumerable<string>> GetValidationInfos(this ValidationResult validationResult)
        {
            Dictionary<string, List<string>> validationFailures = new Dictionary<string, List<string>>();

            if (validationResult?.Errors?.Count > 0)
            {
                // Info-level failures live in the same Errors collection as real errors, so the
                // severity filter is what separates them here.
                IEnumerable<ValidationFailure> infoValidationFailures = validationResult.Errors.Where(f => f.Severity == Severity.Info);
                foreach (ValidationFailure failure in infoValidationFailures)
                {
                    if (!string.IsNullOrEmpty(failure.PropertyName) && failure.Severity == Severity.Info && !string.IsNullOrEmpty(failure.PropertyName))
                    {
                        if (!validationFailures.Keys.Contains(failure.PropertyName))
                            validationFailures.Add(failure.PropertyName, new List<string>());
                        else if (validationFailures[failure.PropertyName] is null)
                            validationFailures[failure.PropertyName] = new List<string>();

                        validationFailures[failure.PropertyName].Add(failure.ErrorMessage);
                    }
                }
            }

            return validationFailures.ToDictionary(x => x.Key, x => x.Value.AsEnumerable());
        }

        /// <summary>
        /// Recupera l'elenco delle chiavi e degli errori di avviso specificati.
        /// </summary>
        /// <param name="validationResult">Risultato della validazione.</param>
        /// <returns>Chiavi e messaggi di avviso di validazione.</returns>
        public static Dictionary<string, IEnumerable<string>> GetValidationWarnings(this ValidationResult validationResult)
        {
            Dictionary<string, List<string>> validationFailures = new Dictionary<string, List<string>>();

            if (validationResult?.Errors?.Count > 0)
            {
                // Selects warnings only; with the earlier example this returns { Name: ["Too
                // long"] }.
                IEnumerable<ValidationFailure> warningValidationFailures = validationResult.Errors.Where(f => f.Severity == Severity.Warning);
                foreach (ValidationFailure failure in warningValidationFailures)
                {
                    if (!string.IsNullOrEmpty(failure.PropertyName) && failure.Severity == Severity.Warning && !string.IsNullOrEmpty(failure.PropertyName))
                    {
                        if (!validationFailures.Keys.Contains(failure.PropertyName))
                            validationFailures.Add(failure.PropertyName, new List<string>());
                        else if (validationFailures[failure.PropertyName] is null)
                            validationFailures[failure.PropertyName] = new List<string>();

                        validationFailures[failure.PropertyName].Add(failure.ErrorMessage);
                    }
                }
            }

            // An empty dictionary, never null, comes back when no warning carries a property name,
            // so callers can iterate without a null check.
            return validationFailures.ToDictionary(x => x.Key, x => x.Value.AsEnumerable());
        }

        #endregion Methods
    }
}
