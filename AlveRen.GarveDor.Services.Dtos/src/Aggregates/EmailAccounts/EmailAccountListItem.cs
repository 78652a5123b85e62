/*
 * Describes an email account as a list row keyed by one integer Id, which the entity key methods
 * read and set.
 */
using AlveRen.Domain.SeedWork.Entities;
using AlveRen.Domain.SeedWork.ValueOptions;
using System;
using System.Text.Json.Serialization;
namespace AlveRen.GarveDor.Services.Dtos.Aggregates.EmailAccounts
{
    public class EmailAccountListItem : Entity
    {
        public override object[] GetPrimaryKeyValues() => new object[] { Id };
        /// <summary>
        /// Only keyValues[0] is used, so passing "7" or 7L both set Id to 7.
        /// </summary>
        public override void SetPrimaryKeyValues(params object[] keyValues) { this.Id = Convert.ToInt32(keyValues[0]); }

        [JsonPropertyOrder(-1)]
        public int Id { get; set; }
        public string Email { get; set; }
        public ValueDisplay<int> Ditta { get; set; }
    }
}
