/*
 * Holds a non-empty sequence of typed primary key values. The constructor throws
 * ArgumentNullException for null through Guard.IsNotNull, then applies the IsNotEmpty guard before
 * storing the sequence as given.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Text.Json.Serialization;
using CommunityToolkit.Diagnostics;
using AlveRen.Domain.SeedWork.Guards;
using AlveRen.Services.DataAccess.Contracts.Requests;

namespace AlveRen.Services.DataAccess.Requests
{
    public class PrimaryKeyValuesRequest<TPrimaryKey> : IPrimaryKeyValuesRequest2<TPrimaryKey>
    {
        [JsonInclude]
        public IEnumerable<TPrimaryKey> PrimaryKeyValues { get; protected set; } = Array.Empty<TPrimaryKey>();

        public PrimaryKeyValuesRequest(IEnumerable<TPrimaryKey> primaryKeyValues)
        {
            Guard.IsNotNull(primaryKeyValues, nameof(primaryKeyValues));

            primaryKeyValues.IsNotEmpty(nameof(primaryKeyValues));

            PrimaryKeyValues = primaryKeyValues;
        }

        /// <summary>
        /// Copying chains to the checked constructor, so both guards run again on the source's
        /// values.
        /// </summary>
        public PrimaryKeyValuesRequest(IPrimaryKeyValuesRequest2<TPrimaryKey> request)
            : this(
                   request.PrimaryKeyValues)
        { }
    }
}
