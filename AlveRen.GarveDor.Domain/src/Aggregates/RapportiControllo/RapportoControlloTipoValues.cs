/*
 * A fixed set of four report types on the string Enumeration base. The stored string has no space
 * while the label does, for example "Rct1" is shown as "RCT 1", so code that matches stored values
 * must use the string, not the label.
 */
using AlveRen.Domain.SeedWork.Enumerations;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
	public class RapportoControlloTipoValues : Enumeration<string>
	{
		protected RapportoControlloTipoValues(string value)
			: base(value)
		{
		}

		[Display(Name = "RCT 1")]
		public static RapportoControlloTipoValues Rct1 = new RapportoControlloTipoValues("Rct1");
		[Display(Name = "RCT 2")]
		public static RapportoControlloTipoValues Rct2 = new RapportoControlloTipoValues("Rct2");
		[Display(Name = "RCT 3")]
		public static RapportoControlloTipoValues Rct3 = new RapportoControlloTipoValues("Rct3");
		[Display(Name = "RCT Biomassa")]
		public static RapportoControlloTipoValues RctBiomassa = new RapportoControlloTipoValues("RctBiomassa");
	}
}
