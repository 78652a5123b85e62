/*
 * Receipt types built on Enumeration<string>, with two instances coded "F" (labelled Fiscale) and
 * "G" (labelled Gestionale); the protected constructor limits creating values to this class and
 * its subclasses.
 */
using AlveRen.Domain.SeedWork.Enumerations;

namespace AlveRen.GarveDor.Domain.Aggregates.Scontrini
{
    public class TipoScontrinoValues : Enumeration<string>
    {
        protected TipoScontrinoValues(string value)
            : base(value)
        {
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "Fiscale")]
        public static TipoScontrinoValues F = new TipoScontrinoValues("F");

        [System.ComponentModel.DataAnnotations.Display(Name = "Gestionale")]
        public static TipoScontrinoValues G = new TipoScontrinoValues("G");
    }
}
