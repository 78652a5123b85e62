/*
 * Builds key lists and key-to-display maps from an entity service's primary keys, with an optional
 * empty entry added first. Both methods send the service the request from
 * GetOffsetBasedSubsetRequest<TEntity>.Empty() and rethrow any service error as an exception.
 */
using System.Collections.Generic;
using System.Linq;

using CommunityToolkit.Diagnostics;

using AlveRen.Services.DataAccess.Contracts.ValueOptions;
using AlveRen.Services.DataAccess.Contracts.Services;
using AlveRen.Services.DataAccess.Requests;

namespace AlveRen.Services.DataAccess.ValueOptions
{
    public class ServicePrimaryKeyOptionsProvider<TEntity>
        : IValueDisplayOptionsProvider
    where TEntity : class
    {
        // Fields.
        private readonly IReadOnlyDataAccessService<TEntity> service;
        /// <summary>
        /// Optional key and display text placed before the service's keys; its key overrides an
        /// equal key from the service.
        /// </summary>
        private readonly KeyValuePair<object, string>? emptyValueDisplay;

        // Constructors.
        public ServicePrimaryKeyOptionsProvider(
            IReadOnlyDataAccessService<TEntity> service)
        {
            Guard.IsNotNull(service, nameof(service));

            this.service = service;
        }

        public ServicePrimaryKeyOptionsProvider(
            IReadOnlyDataAccessService<TEntity> service,
            KeyValuePair<object, string>? emptyValueDisplay)
            : this(service)
        {
            this.emptyValueDisplay = emptyValueDisplay;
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

            var result = service.GetPrimaryKeyValueDisplayOptions(
                GetOffsetBasedSubsetRequest<TEntity>.Empty());

            return result.Match(
                value =>
                {
                    if (emptyValueDisplay.HasValue)
                    {
                        // Removes the empty key from the service's dictionary so that ToDictionary
                        // below does not throw on a duplicate key. This changes the dictionary the
                        // service returned.
                        value.Remove(emptyValueDisplay.Value.Key);
                    }
                    // Example: an empty entry of (0, "None") and service keys {0: "Zero", 7:
                    // "Seven"} give {0: "None", 7: "Seven"}.
                    return options.Concat(value).ToDictionary(
                        k => k.Key,
                        v => v.Value);
                },
                error => { throw error; });
        }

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

            var result = service.GetPrimaryKeyValues(
                GetOffsetBasedSubsetRequest<TEntity>.Empty());

            return result.Match(
                value =>
                {
                    var results = options.Concat(value);
                    // Distinct keeps the first occurrence, so the empty key stays in front. It
                    // runs lazily, so duplicates are removed only when the caller enumerates the
                    // result.
                    return results.Distinct();
                },
                error => { throw error; });
        }
    }
}
