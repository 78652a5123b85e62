/*
 * Binds per-field validation messages to ValidationSummary controls in a view.
 * InitializeValidationSummaries resolves a map from field name to resource id into a map from
 * field name to control and blanks those controls. BindValidationSummaries then takes that map and
 * a ValidationResultCollection, clears every summary, and fills each one with the errors, warnings
 * and infos recorded under its field name.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using App.Garvedor.mysql.Controls;
using App.Garvedor.mysql.Models.Validation;

namespace App.Garvedor.mysql.Helpers;

public static class ValidationSummaryHelper
{
    public static Dictionary<string, ValidationSummary> InitializeValidationSummaries(
        View view,
        IDictionary<string, int> fieldToValidationSummaryIdMap)
    {
        var result = new Dictionary<string, ValidationSummary>();
        if (fieldToValidationSummaryIdMap.Count == 0)
            return result;

        foreach (var fieldToValidationSummary in fieldToValidationSummaryIdMap)
        {
            // Fields whose control isn't found are left out of the result, so later binding skips
            // them.
            var validationSummary = view.FindViewById<ValidationSummary>(fieldToValidationSummary.Value);
            if (validationSummary is not null)
                result.TryAdd(fieldToValidationSummary.Key, validationSummary);
        }

        // New summaries start with no messages shown.
        ClearValidationSummaries(result.Values);

        return result;
    }

    public static void ClearValidationSummaries(IEnumerable<ValidationSummary> validationSummaries)
    {
        if (validationSummaries.Count() != 0)
            foreach (var validationSummary in validationSummaries)
                validationSummary?.SetMessages(null, null, null);
    }

    public static void BindValidationSummaries(
        IDictionary<string, ValidationSummary> fieldToValidationSummaryMap,
        ValidationResultCollection validationResult)
    {
        if (fieldToValidationSummaryMap.Count == 0)
            return;

        ClearValidationSummaries(fieldToValidationSummaryMap.Values);

        foreach (var fieldToValidationSummary in fieldToValidationSummaryMap)
        {
            var field = fieldToValidationSummary.Key;
            var validationSummary = fieldToValidationSummary.Value;
            if (validationSummary is null)
                continue;

            // Each list starts empty and stays empty when the matching collection has no entries
            // at all; when the collection has entries but none for this field, TryGetValue sets it
            // to null, so SetMessages may receive either.
            IEnumerable<string>? errors = new List<string>();
            IEnumerable<string>? warnings = new List<string>();
            IEnumerable<string>? infos = new List<string>();

            if (validationResult.Errors.Count > 0)
                validationResult.Errors.TryGetValue(field, out errors);

            if (validationResult.Warnings.Count > 0)
                validationResult.Warnings.TryGetValue(field, out warnings);

            if (validationResult.Infos.Count > 0)
                validationResult.Infos.TryGetValue(field, out infos);

            validationSummary.SetMessages(errors, warnings, infos);
        }
    }
}
