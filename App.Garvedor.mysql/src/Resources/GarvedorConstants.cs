using AlveRen.GarveDor.Domain.Aggregates.Scontrini;

namespace App.Garvedor.mysql.Resources
{
    /// <summary>
    /// Print states of a receipt (Scontrini.Stampato), as set by the fiscal printer.
    /// </summary>
    public static class GarvedorConstants
    {
        public const sbyte StatoStampaNonStampato = (sbyte)ScontrinoStatoStampaValues.NonStampato;
        public const sbyte StatoStampaStampato = (sbyte)ScontrinoStatoStampaValues.Stampato;
        public const sbyte StatoStampaErrore = (sbyte)ScontrinoStatoStampaValues.Errore;
    }
}
