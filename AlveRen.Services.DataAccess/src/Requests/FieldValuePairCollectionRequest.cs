/*
 * Holds a sequence of field-value pairs for TSource, starting as an empty array by default.
 */
using AlveRen.Services.DataAccess.Contracts.Requests;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace AlveRen.Services.DataAccess.Requests
{
    public class FieldValuePairCollectionRequest<TSource> : IFieldValuePairCollectionRequest<TSource>
    {
        public IEnumerable<IFieldValuePairRequest<TSource>> FieldValuePairs
        {
            get => fieldValuePairs;
        }

        private IEnumerable<IFieldValuePairRequest<TSource>> fieldValuePairs = Array.Empty<IFieldValuePairRequest<TSource>>();

        public FieldValuePairCollectionRequest()
        {
            this.fieldValuePairs = Array.Empty<IFieldValuePairRequest<TSource>>();
        }

        /// <summary>
        /// The argument is stored as given with no null or emptiness check, so passing null makes
        /// FieldValuePairs return null, and the caller's collection is shared, not copied.
        /// </summary>
        public FieldValuePairCollectionRequest(IEnumerable<IFieldValuePairRequest<TSource>> fieldValuePairs)
        {
            this.fieldValuePairs = fieldValuePairs;
        }
    }
}
