/*
 * Wraps a sequence of untyped key values; the constructor stores it as given, even null, replacing
 * the empty default.
 */
using System;
using System.Collections.Generic;
using AlveRen.Services.DataAccess.Contracts.Requests;

namespace AlveRen.Services.DataAccess.Requests
{
    public class KeyValuesRequest<TSource> : IPrimaryKeyValuesRequest<TSource>
    {
        public IEnumerable<object> KeyValues { get; } = Array.Empty<object>();

        public KeyValuesRequest(IEnumerable<object> keyValues)
        {
            KeyValues = keyValues;
        }
    }
}
