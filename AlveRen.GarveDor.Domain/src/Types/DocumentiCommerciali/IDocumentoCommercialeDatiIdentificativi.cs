/*
 * Identity fields shared by commercial documents: an id, an optional date and a protocol number.
 */
using System;

namespace AlveRen.GarveDor.Domain.Types.DocumentiCommerciali
{
    public interface IDocumentoCommercialeDatiIdentificativi
    {
        int Id { get; set; }

        DateTime? Data { get; set; }
        string NumeroProtocollo { get; set; }
    }
}
