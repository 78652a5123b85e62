/*
 * Plain data holder with five string properties named in lowercase; it has no logic, defaults or
 * validation, so every field is null until set.
 */
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.Scontrini
{
    public class EcrResponse
    {
        public string data { get; set; }

        public string tempo { get; set; }

        public string tipodoc { get; set; }

        public string numdoc { get; set; }

        public string numazz { get; set; }
    }
}
