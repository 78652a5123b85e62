/*
 * Nests constants by property path, so RigoScontrinoProperties.Descrizione.Length.Max reads as the
 * 200-character limit on a line description.
 */
using System.ComponentModel.DataAnnotations;


namespace AlveRen.GarveDor.Domain.Aggregates.RighiScontrino
{
    public static class RigoScontrinoProperties
    {
        public static class Descrizione
        {
            public static class Length
            {
                public const int Max = 200;
            }
        }
    }
}
