/*
 * Describes a user list row keyed by a single integer Id and carrying a Tecnico value; the entity
 * key methods read and set only that Id.
 */
using AlveRen.Domain.SeedWork.Entities;
using AlveRen.Domain.SeedWork.ValueOptions;
using System;

namespace AlveRen.GarveDor.Services.Dtos.Aggregates.Users
{
    public class UtenteListItem : Entity
    {
        public override object[] GetPrimaryKeyValues() => new object[] { Id };
        public override void SetPrimaryKeyValues(params object[] keyValues) { this.Id = Convert.ToInt32(keyValues[0]); }

        public int Id { get; set; }
        public ValueDisplay<int> Tecnico { get; set; }
    }
}
