/*
 * Provides the base for forms that are not tied to an entity. The live data sits in FormData, a
 * clone taken at load time sits in FormDataOriginal, and HasPendingChanges compares the two by
 * reflection. Each load path builds or receives the data, runs the optional AfterLoadHandler on it
 * by reference, stores it, snapshots it and then loads the field display options, in that order.
 * Validate turns the SubmitValidator outcome into a ValidationResultCollection, while Submit is
 * left to each subclass, as EmailMessageFormViewModel shows.
 */
using System;
using System.Collections.Generic;
using FluentValidation;
using Android.App;
using App.Garvedor.mysql.ExtensionMethods;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Models.Validation;
using LanguageExt.Common;

namespace App.Garvedor.mysql.ViewModels.Forms;

/// <summary>
/// Rappresenta un ViewModel per form non relative a un'entità.
/// </summary>
/// <typeparam name="TFormData">Tipo dati della form.</typeparam>
public abstract class FormViewModel<TFormData> : ViewModelHasFieldOptions, IFormViewModel<TFormData>
    where TFormData : class, new()
{
    /// <summary>
    /// Dati dell'istanza corrente di ViewModel.
    /// </summary>
    protected TFormData formData;

    /// <summary>
    /// Dati dell'istanza corrente di ViewModel.
    /// </summary>
    protected TFormData formDataOriginal;

    /// <summary>
    /// Risultato di validazione.
    /// </summary>
    protected ValidationResultCollection validationResult;

    /// <inheritdoc />
    public TFormData FormData
    {
        get => formData ??= InitializeNew();
        set => formData = value;
    }

    /// <inheritdoc />
    public TFormData FormDataOriginal
    {
        // If nothing has loaded yet, the original gets its own new instance separate from
        // FormData, so comparisons run against a blank object.
        get => formDataOriginal ??= InitializeNew();
        set => formDataOriginal = value;
    }


    /// <inheritdoc />
    public virtual IValidator<TFormData> SubmitValidator { get; protected set; }

    /// <inheritdoc />
    public virtual bool DataSetChanged { get; set; }

    /// <inheritdoc />
    public virtual Dictionary<string, string> FieldNamesToPropertyNamesMap => new Dictionary<string, string>();

    /// <inheritdoc />
    public ValidationResultCollection ValidationResult
    {
        get => validationResult ??= new ValidationResultCollection();
        // Null is replaced by an empty collection so readers of Errors never hit null.
        set => validationResult = value ?? new ValidationResultCollection();
    }

    /// <inheritdoc />
    public virtual IFormViewModel<TFormData>.AfterLoadCallback<TFormData> AfterLoadHandler { get; }

    /// <inheritdoc />
    public virtual IFormViewModel<TFormData>.BeforeSubmitCallback<TFormData> BeforeSubmitHandler { get; }


    /// <inheritdoc />
    public FormViewModel(Application application) : base(application)
    {
    }
    
    /// <inheritdoc />
    public virtual void ClearValidationResult()
    {
        ValidationResult = new ValidationResultCollection();
    }

    /// <inheritdoc />
    public virtual TFormData InitializeNew()
    {
        return new TFormData();
    }

    /// <inheritdoc />
    public virtual bool LoadFormData()
    {
        var formData = InitializeNew();
        // The handler runs before the snapshot, so changes it makes are part of the original and
        // not reported as pending, such as the list filtering in
        // EmailMessageFormViewModel.OnAfterLoad. It takes the data by ref and may swap the
        // instance.
        AfterLoadHandler?.Invoke(ref formData);
        FormData = formData;
        FormDataOriginal = FormData.Clone();
        LoadAllFieldValueDisplayOptions();
        return true;
    }

    /// <inheritdoc />
    public abstract Result<bool> Submit();

    /// <inheritdoc />
    public virtual bool Validate()
    {
        // Without a validator the form counts as valid, and ValidationResult keeps whatever it
        // held before.
        if (SubmitValidator != null)
        {
            // This local is the FluentValidation result and hides the field of the same name. The
            // field is reached through the ValidationResult property below.
            var validationResult = SubmitValidator.Validate(FormData);

            var validationErrors = validationResult.GetValidationErrors() ?? new Dictionary<string, IEnumerable<string>>();
            var validationWarnings = validationResult.GetValidationWarnings() ?? new Dictionary<string, IEnumerable<string>>();
            var validationInfos = validationResult.GetValidationInfos() ?? new Dictionary<string, IEnumerable<string>>();

            ValidationResult = new ValidationResultCollection(
                validationErrors,
                validationWarnings,
                validationInfos);

            // Only errors block: a form with warnings or infos and no errors still returns true.
            return ValidationResult.Errors.Count == 0;
        }

        return true;
    }
    
    /// <inheritdoc />
    public virtual bool HasPendingChanges()
    {
        var formDataType = FormData.GetType();
        // Compares every public property of the runtime type between FormDataOriginal and FormData
        // and stops at the first difference.
        foreach (var property in formDataType.GetProperties())
        {
            // Original property value
            var initialPropertyValue = property.GetValue(FormDataOriginal);
            // Current property value
            var propertyValue = property.GetValue(FormData);

            if (property.PropertyType.Equals(typeof(string)))
            {
                var initialStringPropertyValue = (string)initialPropertyValue!;
                var stringPropertyValue = (string)propertyValue!;
                // Null and empty strings count as the same value: original null and current "" is
                // not a change, while original "a" and current "" is.
                if (!string.IsNullOrEmpty(stringPropertyValue) || !string.IsNullOrEmpty(initialStringPropertyValue))
                {
                    if (stringPropertyValue != initialStringPropertyValue)
                    {
                        return true;
                    }
                }

                continue;
            }

            // Both null means unchanged, and exactly one null means changed. Otherwise
            // object.Equals decides, which compares value types by value and compares types that
            // do not override it by reference.
            if (propertyValue != null || initialPropertyValue != null)
            {
                if (propertyValue != null && initialPropertyValue != null)
                {
                    if (!propertyValue.Equals(initialPropertyValue))
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <inheritdoc />
    public virtual TFormData GetFormDataFromInitParameters(IDictionary<string, string> parameters = null)
    {
        if (parameters == null)
        {
            // No parameters means no init data, so callers fall back to building a new instance.
            return null;
        }

        // Asks ActivityParametersHelper for a TFormData stored under the InitData key, passing
        // default as the fallback.
        return ActivityParametersHelper.GetObject<TFormData>("InitData", parameters, default);
    }

    /// <inheritdoc />
    public virtual bool LoadData(IDictionary<string, string> parameters)
    {
        // Like LoadFormData, these paths refresh FormDataOriginal.
        var formData = parameters == null ? default : GetFormDataFromInitParameters(parameters);
        if (formData != null)
        {
            AfterLoadHandler?.Invoke(ref formData);
            FormData = formData;
            FormDataOriginal = FormData.Clone();
            LoadAllFieldValueDisplayOptions();
            return true;
        }
        
        // No init data was found, so this calls the virtual LoadData(). A subclass override of it,
        // such as the one that loads email accounts first, runs its own steps before this base
        // version.
        return LoadData();
    }

    /// <inheritdoc />
    public virtual bool LoadData()
    {
        var formData = InitializeNew();
        AfterLoadHandler?.Invoke(ref formData);
        FormData = formData;
        FormDataOriginal = FormData.Clone();
        LoadAllFieldValueDisplayOptions();
        return true;
    }
}
