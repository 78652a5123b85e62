/*
 * Receipt payment methods, numbered 1 to 3. No member is 0, so an unset int field matches none of
 * them.
 */
using System.ComponentModel.DataAnnotations;

using System.Text.Json.Serialization;

using AlveRen.GarveDor.Domain.Resources;


namespace AlveRen.GarveDor.Domain.Aggregates.Scontrini
{
    public enum ScontrinoMetodoPagamentoValues : int
    {
        Contanti = 1,

        Assegni = 2,

        [Display(Name = "Pagamento elettronico")]
        PagamentoElettronico = 3,
    }
}
