/*
 * Request carrying pairs of a field with several values over TSource.
 */
using System.Collections.Generic;

namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IFieldValuesPairCollectionRequest<TSource>
    {
        IEnumerable<IFieldValuesPairRequest<TSource>> FieldValuesPairs { get; }
    }
}
