/*
 * Declares IScontrino with no members of its own, so it carries exactly the contract of
 * IScontrinoLean.
 */
namespace AlveRen.GarveDor.Domain.Aggregates.Scontrini
{
    public interface IScontrino : IScontrinoLean
    {
    }
}
