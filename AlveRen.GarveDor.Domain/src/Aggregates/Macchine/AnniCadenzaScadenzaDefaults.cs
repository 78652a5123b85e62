/*
 * Default numbers of years between recurring deadlines: two for Analisi and Bollino, one for the
 * others.
 */
namespace AlveRen.GarveDor.Domain.Aggregates.Macchine
{
    public static class AnniCadenzaScadenzaDefaults
    {
        public const int Analisi = 2;
        public const int Bollino = 2;
        public const int Contratto = 1;
        public const int Manutenzione = 1;
    }
}
