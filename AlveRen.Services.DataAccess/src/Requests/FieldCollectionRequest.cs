/*
 * Builds a non-empty list of single-field requests for TSource from path strings, typed lambdas,
 * or ready-made field requests. Every constructor rejects an empty input through IsNotEmpty. The
 * string and lambda forms are first checked as a whole, then each item is wrapped in a
 * FieldRequest, which validates it again and derives its other form.
 */
using AlveRen.Domain.SeedWork.Guards;
using AlveRen.Services.DataAccess.Contracts.Requests;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace AlveRen.Services.DataAccess.Requests
{
    public class FieldCollectionRequest<TSource> : IFieldCollectionRequest<TSource>
    {
        public IEnumerable<IFieldRequest<TSource>> FieldCollection
        {
            get => fieldCollection;
        }

        private IEnumerable<IFieldRequest<TSource>> fieldCollection = Array.Empty<IFieldRequest<TSource>>();

        public FieldCollectionRequest(IEnumerable<string> fields)
        {
            GuardExtensions.IsNotEmpty(fields, nameof(fields));
            GuardExtensions.IsNotPropertyPathCollection<TSource>(fields, nameof(fields));

            List<IFieldRequest<TSource>> collection = new List<IFieldRequest<TSource>>();

            // Items keep their input order, one FieldRequest per entry, so duplicates remain
            // separate entries.
            foreach (var item in fields)
            {
                collection.Add(new FieldRequest<TSource>(item));
            }

            this.fieldCollection = collection;
        }

        public FieldCollectionRequest(IEnumerable<Expression<Func<TSource, object>>> fieldExpressions)
        {
            GuardExtensions.IsNotEmpty(fieldExpressions, nameof(fieldExpressions));
            GuardExtensions.IsNotPropertyPathExpressionCollection<TSource>(fieldExpressions, nameof(fieldExpressions));

            List<IFieldRequest<TSource>> collection = new List<IFieldRequest<TSource>>();

            foreach (var item in fieldExpressions)
            {
                collection.Add(new FieldRequest<TSource>(item));
            }

            this.fieldCollection = collection;
        }

        /// <summary>
        /// The sequence is stored as given, without per-item checks or copying, so later changes to
        /// a mutable source collection show through FieldCollection.
        /// </summary>
        public FieldCollectionRequest(IEnumerable<IFieldRequest<TSource>> fields)
        {
            GuardExtensions.IsNotEmpty(fields, nameof(fields));

            this.fieldCollection = fields;
        }
    }
}
