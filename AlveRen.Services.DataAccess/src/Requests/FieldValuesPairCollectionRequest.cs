/*
 * Holds a sequence of field-with-values requests for TSource, starting as an empty array by
 * default.
 */
using AlveRen.Services.DataAccess.Contracts.Requests;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace AlveRen.Services.DataAccess.Requests
{
    public class FieldValuesPairCollectionRequest<TSource> : IFieldValuesPairCollectionRequest<TSource>
    {
        public IEnumerable<IFieldValuesPairRequest<TSource>> FieldValuesPairs
        {
            get => fieldValuesPairs;
        }

        private IEnumerable<IFieldValuesPairRequest<TSource>> fieldValuesPairs = Array.Empty<IFieldValuesPairRequest<TSource>>();

        public FieldValuesPairCollectionRequest()
        {
            this.fieldValuesPairs = Array.Empty<IFieldValuesPairRequest<TSource>>();
        }

        /// <summary>
        /// Stored as given with no null or emptiness check; a null argument makes FieldValuesPairs
        /// return null, and the caller's collection is shared rather than copied.
        /// </summary>
        public FieldValuesPairCollectionRequest(IEnumerable<IFieldValuesPairRequest<TSource>> fieldValuesPairs)
        {
            this.fieldValuesPairs = fieldValuesPairs;
        }
    }
}
