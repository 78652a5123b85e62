/*
 * Request carrying field-value pairs over TSource; ExistsByKey takes this shape.
 */
using System.Collections.Generic;

namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IFieldValuePairCollectionRequest<TSource>
    {
        IEnumerable<IFieldValuePairRequest<TSource>> FieldValuePairs { get; }
    }
}
