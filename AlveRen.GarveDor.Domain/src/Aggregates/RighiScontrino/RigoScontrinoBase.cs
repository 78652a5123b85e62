/*
 * Abstract base for receipt lines that maps the single integer Id onto the key methods of Entity
 * and holds the description, price and quantity fields shared by derived line types. Display names
 * are StringResources keys, so labels change through the resources and not here, and
 * JsonPropertyOrder(-1) puts Id ahead of properties left at the default order of 0.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using AlveRen.Domain.SeedWork.Entities;
using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.GarveDor.Domain.Aggregates.Scontrini;
using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.RighiScontrino
{
    public abstract class RigoScontrinoBase :
        Entity
    {
        /// <summary>
        /// Returns a one-element array, so the key is always just Id.
        /// </summary>
        public override object[] GetPrimaryKeyValues()
        {
            return new object[] { Id };
        }

        /// <summary>
        /// Only keyValues[0] is read; Convert.ToInt32 accepts any convertible value, such as a long
        /// or the string "42", a null element becomes 0 and an empty array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public override void SetPrimaryKeyValues(params object[] keyValues)
        {
            Id = Convert.ToInt32(keyValues[0]);
        }

        /// <summary>
        /// Chiave primaria
        /// </summary>
        [JsonPropertyOrder(-1)]
        [Display(Name = "field_name_id", ResourceType = typeof(StringResources))]
        public int Id { get; set; }

        /// <summary>
        /// Descrizioen del rigo
        /// </summary>
        [Display(Name = "field_name_descrizione", ResourceType = typeof(StringResources))]
        [StringLength(200)]
        public string Descrizione { get; set; }

        /// <summary>
        /// prezzo del rigo
        /// </summary>
        [Display(Name = "field_name_prezzo", ResourceType = typeof(StringResources))]
        public double Prezzo { get; set; }

        /// <summary>
        /// Quantità
        /// </summary>
        [Display(Name = "field_name_quantita", ResourceType = typeof(StringResources))]
        public double Quantita { get; set; } = 1;
    }
}
