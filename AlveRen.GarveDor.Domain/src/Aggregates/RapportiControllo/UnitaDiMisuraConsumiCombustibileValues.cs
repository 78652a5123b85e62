/*
 * Defines the allowed fuel-consumption units as an Enumeration<string>. The stored value is the
 * short symbol ("kg", "l", "m3"), and the Display name gives the longer label.
 */
using System.ComponentModel.DataAnnotations;
using AlveRen.Domain.SeedWork.Enumerations;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
    public class UnitaDiMisuraConsumiCombustibileValues : Enumeration<string>
    {
        /// <summary>
        /// Protected, so values come only from the fields declared here or from a subclass.
        /// </summary>
        protected UnitaDiMisuraConsumiCombustibileValues(string value) : base(value) { }
        [Display(Name = "Kilogrammi (kg)")]
        public static UnitaDiMisuraConsumiCombustibileValues Kilogrammi = new UnitaDiMisuraConsumiCombustibileValues("kg");
        [Display(Name = "Litri (l)")]
        public static UnitaDiMisuraConsumiCombustibileValues Litri = new UnitaDiMisuraConsumiCombustibileValues("l");
        [Display(Name = "Metri cubi (m3)")]
        public static UnitaDiMisuraConsumiCombustibileValues MetriCubi = new UnitaDiMisuraConsumiCombustibileValues("m3");
    }
}
