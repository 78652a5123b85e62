using System.Collections.Generic;

namespace AlveRen.Domain.SeedWork.Forms
{
    /// <summary>
    /// Wraps an object for a form together with per-property display and hint data.
    /// </summary>
    public interface IFormDto<T> where T : class
    {
        T Data { get; set; }
        /// <summary>
        /// Example: "Status" maps to { "1": "Active" } so the UI shows "Active" for the stored
        /// value 1.
        /// </summary>
        IDictionary<string, IDictionary<string, string>> ValueDisplayCollection { get; set; } //Top key is property path, bottom value is data value to ui display mapping.
        IDictionary<string, IEnumerable<string>> ValueHintsCollection { get; set; } //Top key is property path, bottom value is hints.
    }
}
