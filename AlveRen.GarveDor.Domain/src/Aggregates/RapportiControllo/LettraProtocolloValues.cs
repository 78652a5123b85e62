/*
 * String constants G, C and P. Being const, their values are compiled into every caller.
 */
namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
    public static class LettraProtocolloValues
    {
        public const string G = "G";
        public const string C = "C";
        public const string P = "P";
    }
}
