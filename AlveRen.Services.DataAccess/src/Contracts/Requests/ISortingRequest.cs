/*
 * Request carrying a sequence of sort conditions over TSource, in order.
 */
using AlveRen.Domain.SeedWork.DataQuerying.Sorting;
using System.Collections.Generic;

namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface ISortingRequest<TSource>
    {
        IEnumerable<ISortCondition<TSource>> Sorting { get; }
    }
}
