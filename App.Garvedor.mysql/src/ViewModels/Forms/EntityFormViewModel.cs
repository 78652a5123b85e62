/*
 * Provides the shared base for entity forms. It holds the entity being edited, a primary-key
 * descriptor and a validation-result collection. It also exposes permission flags and load, save,
 * delete and validate operations as virtual defaults that entity-specific subclasses replace. Item
 * and ValidationResult create their values on first read, so callers never get null from either.
 */
using System.Collections.Generic;
using Android.App;
using App.Garvedor.mysql.ExtensionMethods;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.Models.Validation;
using AlveRen.Domain.SeedWork.Metadata;
using LanguageExt.Common;

namespace App.Garvedor.mysql.ViewModels.Forms;

/// <summary>
/// Rappresenta un ViewModel per form relative a un'entità.
/// </summary>
/// <typeparam name="TEntity">Tipo di entità.</typeparam>
public abstract class EntityFormViewModel<TEntity> : ViewModelHasFieldOptions, IEntityFormViewModel<TEntity>
    where TEntity : class, new()
{
    /// <summary>
    /// Dati del ViewModel.
    /// </summary>
    protected TEntity item;

    /// <summary>
    /// Risultato di validazione.
    /// </summary>
    protected ValidationResultCollection validationResult;

    /// <inheritdoc />
    public virtual IEntityFormViewModel<TEntity>.AfterLoadCallback<TEntity> AfterLoadHandler { get; protected set; }

    /// <inheritdoc />
    public virtual IEntityFormViewModel<TEntity>.BeforeInsertCallback<TEntity> BeforeInsertHandler { get; protected set; }

    /// <inheritdoc />
    public virtual IEntityFormViewModel<TEntity>.BeforeUpdateCallback<TEntity> BeforeUpdateHandler { get; protected set; }

    /// <inheritdoc />
    public virtual IEntityFormViewModel<TEntity>.BeforeDeleteCallback<TEntity> BeforeDeleteHandler { get; protected set; }

    /// <inheritdoc />
    public virtual bool CanRead => true;

    /// <inheritdoc />
    public virtual bool CanCreate => true;

    /// <inheritdoc />
    public virtual bool CanEdit => true;

    /// <inheritdoc />
    public virtual bool CanDelete => true;

    /// <inheritdoc />
    public virtual bool DataSetChanged { get; protected set; }

    /// <inheritdoc />
    public IKey<TEntity> PrimaryKey { get; protected set; }

    /// <inheritdoc />
    public TEntity Item
    {
        // The first read with no item builds one through the overridable InitializeNew, so a
        // subclass such as ScontrinoFormViewModel supplies its defaults here. Assigning null makes
        // the next read build a fresh instance.
        get => item ??= InitializeNew();
        set => item = value;
    }

    /// <inheritdoc />
    public TEntity ItemOriginal { get; protected set; }


    /// <inheritdoc />
    public ValidationResultCollection ValidationResult
    {
        get => validationResult ??= new();
        // A null assignment becomes an empty collection, so ValidationResult stays non-null after
        // ClearValidationResult or any other set.
        protected set => validationResult = value ?? new();
    }

    /// <inheritdoc />
    public EntityFormViewModel(Application application, IKey<TEntity> primaryKey) : base(application)
    {
        PrimaryKey = primaryKey;
    }


    /// <inheritdoc />
    public virtual void ClearValidationResult()
    {
        ValidationResult = new ValidationResultCollection();
    }

    /// <inheritdoc />
    public virtual bool DeleteItem()
    {
        // Base default for subclasses without delete logic: it reports success without touching
        // any data.
        return true;
    }

    /// <inheritdoc />
    public virtual TEntity InitializeNew()
    {
        return new TEntity();
    }

    /// <inheritdoc />
    public virtual Result<bool> LoadData()
    {
        // Forwards an empty parameter set. The overload below is not virtual and returns success
        // without reading its parameters.
        return LoadData(new Dictionary<string, string>());
    }

    /// <inheritdoc />
    public Result<bool> LoadData(IDictionary<string, string> parameters)
    {
        return true;
    }

    /// <inheritdoc />
    public virtual bool SaveItem()
    {
        var result = false;

        ClearValidationResult();

        return result;
    }
        
    /// <inheritdoc />
    public virtual bool Validate()
    {
        // Default validation and change checks treat the item as always valid and never modified
        // until a subclass overrides them.
        return true;
    }
    
    /// <inheritdoc />
    public virtual bool HasPendingChanges()
    {
        return false;
    }
}
