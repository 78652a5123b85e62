/*
 * Request shape carrying a set of per-field requests over TSource.
 */
using System.Collections.Generic;

namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IFieldCollectionRequest<TSource>
    {
        IEnumerable<IFieldRequest<TSource>> FieldCollection { get; }
    }
}
