/*
 * Billing address fields, all strings. Any implementing class meets the declared ToString through
 * object.ToString, so overriding it is not required.
 */
namespace AlveRen.GarveDor.Domain.Types.DocumentiCommerciali
{
    public interface IIndirizzoFatturazione
    {
        string Cap { get; set; }
        string CodicePaese { get; set; }
        string Comune { get; set; }
        string Indirizzo { get; set; }
        string NumeroCivico { get; set; }
        string Provincia { get; set; }
        
        string ToString();
    }
}
