/*
 * Control report states 0 to 2, with the same names and numbers as StatoRapportoControlloValues.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;


namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
    public enum RapportoControlloStatoValues : int
	{
        Aperto = 0,
        
        Chiuso = 1,

        Trasmesso = 2
    }
}
