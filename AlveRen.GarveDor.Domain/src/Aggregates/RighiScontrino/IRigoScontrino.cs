/*
 * Declares IRigoScontrino with no members of its own, so it carries exactly the contract of
 * IRigoScontrinoLean.
 */
namespace AlveRen.GarveDor.Domain.Aggregates.RighiScontrino
{
    public interface IRigoScontrino : IRigoScontrinoLean
    {
    }
}
