/*
 * Holds validation messages in three dictionaries (errors, warnings and infos), each mapping a key
 * to its messages, and reports whether any group has entries. The properties never return null:
 * setters replace null with a new empty dictionary and getters recreate one if needed. This lets
 * callers read Count or add entries without null checks.
 */
namespace App.Garvedor.mysql.Models.Validation;

public class ValidationResultCollection : IValidationResultCollection
{
    public ValidationResultCollection() 
    { 
    }

    /// <summary>
    /// Passing null for any group, including by default, leaves that group as an empty dictionary;
    /// non-null dictionaries are stored by reference.
    /// </summary>
    public ValidationResultCollection(
        IDictionary<string, IEnumerable<string>>? errors = null, 
        IDictionary<string, IEnumerable<string>>? warnings = null, 
        IDictionary<string, IEnumerable<string>>? infos = null)
    {
        Errors = errors;
        Warnings = warnings;
        Infos = infos;
    }

    private IDictionary<string, IEnumerable<string>> errors = new Dictionary<string, IEnumerable<string>>();

    public IDictionary<string, IEnumerable<string>> Errors
    {
        get { return errors ??= new Dictionary<string, IEnumerable<string>>(); }
        set { errors = value ?? new Dictionary<string, IEnumerable<string>>(); }
    }

    private IDictionary<string, IEnumerable<string>> warnings = new Dictionary<string, IEnumerable<string>>();

    public IDictionary<string, IEnumerable<string>> Warnings
    {
        get { return warnings ??= new Dictionary<string, IEnumerable<string>>(); }
        set { warnings = value ?? new Dictionary<string, IEnumerable<string>>(); }
    }

    private IDictionary<string, IEnumerable<string>> infos = new Dictionary<string, IEnumerable<string>>();

    public IDictionary<string, IEnumerable<string>> Infos
    {
        get { return infos ??= new Dictionary<string, IEnumerable<string>>(); }
        set { infos = value ?? new Dictionary<string, IEnumerable<string>>(); }
    }

    /// <summary>
    /// Only keys are counted, so a key mapped to an empty message list still makes the collection
    /// non-empty.
    /// </summary>
    public bool IsEmpty()
    {
        return Errors.Count == 0 && Warnings.Count == 0 && Infos.Count == 0;
    }

    public bool HasErrors()
    {
        return Errors.Count > 0;
    }

    public bool HasWarnings()
    {
        return Warnings.Count > 0;
    }

    public bool HasInfos()
    {
        return Infos.Count > 0;
    }
}
