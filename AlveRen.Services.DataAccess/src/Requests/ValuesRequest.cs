/*
 * Simple holder of an untyped value sequence, defaulting to an empty array.
 */
using CommunityToolkit.Diagnostics;
using AlveRen.Services.DataAccess.Contracts.Requests;
using System;
using System.Collections.Generic;

namespace AlveRen.Services.DataAccess.Requests
{
    public class ValuesRequest : IValuesRequest
    {
        public IEnumerable<object> Values { get; } = Array.Empty<object>();

        public ValuesRequest()
        {
            Values = Array.Empty<object>();
        }

        public ValuesRequest(IEnumerable<object> values)
        {
            // Null is rejected; the given sequence is stored as is, not copied.
            Guard.IsNotNull(values, nameof(values));
            Values = values;
        }
    }
}
