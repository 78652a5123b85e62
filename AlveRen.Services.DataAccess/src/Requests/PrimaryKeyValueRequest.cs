/*
 * Holds a single primary key value of type TPrimaryKey. JsonInclude marks the property for
 * System.Text.Json despite its protected setter. The copy constructor reads the value from any
 * implementation of the interface.
 */
using System.Linq.Expressions;
using System.Text.Json.Serialization;
using CommunityToolkit.Diagnostics;
using AlveRen.Services.DataAccess.Contracts.Requests;

namespace AlveRen.Services.DataAccess.Requests
{
    public class PrimaryKeyValueRequest<TPrimaryKey> : IPrimaryKeyValueRequest<TPrimaryKey>
    {
        [JsonInclude]
        public TPrimaryKey PrimaryKeyValue { get; protected set; }

        public PrimaryKeyValueRequest(TPrimaryKey primaryKeyValue)
        {
            PrimaryKeyValue = primaryKeyValue;
        }

        public PrimaryKeyValueRequest(IPrimaryKeyValueRequest<TPrimaryKey> request)
            : this(
                   request.PrimaryKeyValue)
        { }
    }
}
