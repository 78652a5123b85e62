/*
 * Minimal shape of a receipt line: description, double quantity and price, department id and
 * parent receipt id.
 */
namespace AlveRen.GarveDor.Domain.Aggregates.RighiScontrino
{
    public interface IRigoScontrinoLean

    {
        int Id { get; set; }
        string Descrizione { get; set; }
        double Quantita { get; set; }
        double Prezzo { get; set; }
        int RepartoId { get; set; }
        int ScontrinoId { get; set; }
    }

}
