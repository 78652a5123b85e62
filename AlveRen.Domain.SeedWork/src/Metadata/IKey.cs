/*
 * Describes a key of TEntity by its property paths, and reads, assigns or tests for transience its
 * array of values.
 */
using System.Collections.Generic;

namespace AlveRen.Domain.SeedWork.Metadata
{
    public interface IKey<TEntity>
    {
        IEnumerable<string> GetPropertyPaths();
        object[] GetKeyValues(TEntity entity);
        void SetKeyValues(TEntity entity, params object[] values);
        bool IsTransient(params object[] values);
    }
}
