/*
 * A flow rate with its unit as free text, both optional, labelled with literal Display names
 * instead of resource keys.
 */
using AlveRen.GarveDor.Domain.Resources;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
	public class PortataCombustibile
	{
		[Display(Name = "Portata")]
		public double? Portata { get; set; }
		[Display(Name = "Unita di misura")]
		public string UnitaDiMisura { get; set; }
	}
}
