/*
 * Top-level machine kinds, stored as a byte and numbered 1 to 4.
 */
namespace AlveRen.GarveDor.Domain.Aggregates.Macchine
{
    public enum MacchinaTipoValues : byte
    {
        Termico = 1,
        ImpiantoGenerico = 2,
        Clima = 3,
        Scambiatori = 4
    }
}
