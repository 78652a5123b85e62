/*
 * Defines the allowed fuel-flow units as an Enumeration<string>. For both values, the stored text
 * and the Display label are the same string.
 */
using AlveRen.Domain.SeedWork.Enumerations;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
    public class UnitaDiMisuraPortataCombustibileValues : Enumeration<string>
    {
        protected UnitaDiMisuraPortataCombustibileValues(string value) : base(value) { }
        [Display(Name = "m3/h")]
        public static UnitaDiMisuraPortataCombustibileValues MetriCubiPerOra = new UnitaDiMisuraPortataCombustibileValues("m3/h");
        [Display(Name = "kg/h")]
        public static UnitaDiMisuraPortataCombustibileValues KilogrammiPerOra = new UnitaDiMisuraPortataCombustibileValues("kg/h");
    }
}
