/*
 * Builds value lists and value-to-display maps for one field of TEntity, fetched through a
 * read-only data access service. An optional empty entry is added first, and any service value
 * equal to its key is not added again. When a select query is supplied, the display map comes from
 * that query's value and display pairs. Otherwise each distinct field value is shown by its
 * ToString text. Both methods rethrow service errors as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CommunityToolkit.Diagnostics;

using AlveRen.Domain.SeedWork.DataQuerying.Filtering;
using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.Services.DataAccess.Contracts.Requests;
using AlveRen.Services.DataAccess.Contracts.Services;
using AlveRen.Services.DataAccess.Contracts.ValueOptions;
using AlveRen.Services.DataAccess.Requests;

using AlveRen.Domain.SeedWork.Guards;

namespace AlveRen.Services.DataAccess.ValueOptions
{
    public class ServiceDistinctValueOptionsProvider<TEntity> : IValueDisplayOptionsProvider
        where TEntity : class
    {
        // Fields.
        private readonly IReadOnlyDataAccessService<TEntity> service;
        /// <summary>
        /// Optional key and display text added before any service value; when set, its key shadows
        /// an equal value from the service.
        /// </summary>
        private readonly KeyValuePair<object, string>? emptyValueDisplay;
        private readonly Expression<Func<TEntity, object>> fieldExpression;
        /// <summary>
        /// Set only by the widest constructor. When it is null, GetValueDisplayOptions falls back
        /// to the distinct field values.
        /// </summary>
        private ISelectOffsetBasedSubsetRequest<TEntity, ValueDisplay<object>> valueyDisplaySelectQuery;

        // Constructors.
        public ServiceDistinctValueOptionsProvider(
            IReadOnlyDataAccessService<TEntity> service,
            Expression<Func<TEntity, object>> fieldExpression)
        {
            Guard.IsNotNull(service, nameof(service));
            GuardExtensions.IsNotPropertyPathExpression(fieldExpression, nameof(fieldExpression));
            this.service = service;
            this.fieldExpression =  fieldExpression;
        }

        public ServiceDistinctValueOptionsProvider(
            IReadOnlyDataAccessService<TEntity> service,
            Expression<Func<TEntity, object>> fieldExpression,
            KeyValuePair<object, string>? emptyValueDisplay)
            : this(service, fieldExpression)
        {
            this.emptyValueDisplay =  emptyValueDisplay;
        }

        public ServiceDistinctValueOptionsProvider(
            IReadOnlyDataAccessService<TEntity> service,
            Expression<Func<TEntity, object>> fieldExpression,
            KeyValuePair<object, string>? emptyValueDisplay,
            ISelectOffsetBasedSubsetRequest<TEntity, ValueDisplay<object>> valueyDisplaySelectQuery)
            : this (service, fieldExpression, emptyValueDisplay)
        {
            this.valueyDisplaySelectQuery =  valueyDisplaySelectQuery;
        }

        // Methods.
        public IDictionary<object, string> GetValueDisplayOptions()
        {
            var options = new Dictionary<object, string>();

            // Add the emptyvalue display if it's defined.
            if (emptyValueDisplay.HasValue)
            {
                // Add the value to the options.
                options.Add(
                    emptyValueDisplay.Value.Key,
                    emptyValueDisplay.Value.Value);
            }

            // Select value - display options if available.
            if (valueyDisplaySelectQuery != null)
            {
                // This path never uses fieldExpression; the query alone decides which values and
                // display texts come back.
                var result = service.Select(valueyDisplaySelectQuery);
                return result.Match<IDictionary<object, string>>(
                    valueDisplayCollection =>
                    {
                        // Return the resources.
                        foreach (var vd in valueDisplayCollection)
                        {
                            // Entries with a null Value are dropped. TryAdd keeps the first
                            // display seen for each key, so the empty entry and earlier rows win
                            // over later duplicates.
                            if (vd.Value != null)
                                options.TryAdd(vd.Value, vd.Display);
                        }
                        return options;
                    },
                    error => { throw error; }
                );

            }
            else
            {
                // Add the rest of the distict values to the options.
                foreach (var value in GetValueOptions())
                {
                    // GetValueOptions already lists the empty key first, so TryAdd skips it here
                    // and the configured display text is kept. Example: an empty entry of (-1,
                    // "None") and distinct values 3, -1, 5 give {-1: "None", 3: "3", 5: "5"}.
                    options.TryAdd(value, value?.ToString() ?? "");
                }
                return options;
            }
        }

        /// <summary>
        /// Returns the empty key, if one is set, followed by the service's distinct non-null values
        /// for fieldExpression, in the order the service returns them.
        /// </summary>
        public IEnumerable<object> GetValueOptions()
        {
            var options = new List<object>();

            // Add the emptyvalue display if it's defined.
            if (emptyValueDisplay.HasValue)
            {
                // Add the value to the options.
                options.Add(
                    emptyValueDisplay.Value.Key);
            }

            // Add the rest of the distict values to the options.
            var result = service.GetFieldDistinctValues(
                new GetFieldRequest<TEntity>(fieldExpression: fieldExpression));

            return result.Match(
                values =>
                {
                    foreach (var value in values)
                    {
                        // Nulls are skipped. Contains compares with Equals, so a boxed value equal
                        // to the empty key or to an earlier value is not repeated; for example,
                        // boxed 5 matches another boxed 5.
                        if ((value != null) && (!options.Contains(value)))
                        {
                            options.Add(value);
                        }

                    }
                    return options;
                },
                error => { throw error; });
        }
    }
}
