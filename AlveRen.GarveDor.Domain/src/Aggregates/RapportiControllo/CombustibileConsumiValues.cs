/*
 * Defines two fixed sets of fuel choices on the string-valued Enumeration base, one for biomass
 * fuels and one for other fuels. Each choice is a public static instance whose string is passed to
 * the base constructor. The protected constructors mean only these classes or their subclasses can
 * create further values.
 */
using AlveRen.Domain.SeedWork.Enumerations;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
	/// <summary>
	/// Five biomass fuel options, including a catch-all Altro entry; unlike the other set, these
	/// entries carry no Display attribute.
	/// </summary>
	public class CombustibileConsumiBiomassaValues : Enumeration<string>
	{
		protected CombustibileConsumiBiomassaValues(string value)
			: base(value)
		{
		}

		public static CombustibileConsumiBiomassaValues Legna = new CombustibileConsumiBiomassaValues("Legna");
		public static CombustibileConsumiBiomassaValues Pellet = new CombustibileConsumiBiomassaValues("Pellet");
		public static CombustibileConsumiBiomassaValues Bricchette = new CombustibileConsumiBiomassaValues("Bricchette");
		public static CombustibileConsumiBiomassaValues Cippato = new CombustibileConsumiBiomassaValues("Cippato");
		public static CombustibileConsumiBiomassaValues Altro = new CombustibileConsumiBiomassaValues("Altro");
	}

	/// <summary>
	/// Ten non-biomass fuel options; some stored strings contain spaces, such as "Gas naturale".
	/// </summary>
	public class CombustibileConsumiValues : Enumeration<string>
	{
		protected CombustibileConsumiValues(string value)
			: base(value)
		{
		}

		/// <summary>
		/// On every entry here the Display name equals the stored string, so label and value agree;
		/// editing one without the other breaks that match.
		/// </summary>
		[Display(Name = "Gas naturale")]
		public static CombustibileConsumiValues GasNaturale = new CombustibileConsumiValues("Gas naturale");
		[Display(Name = "GPL")]
		public static CombustibileConsumiValues Gpl = new CombustibileConsumiValues("GPL");
		[Display(Name = "Gasolio")]
		public static CombustibileConsumiValues Gasolio = new CombustibileConsumiValues("Gasolio");
		[Display(Name = "Aria propanata")]
		public static CombustibileConsumiValues AriaPropanata = new CombustibileConsumiValues("Aria propanata");
		[Display(Name = "Kerosene")]
		public static CombustibileConsumiValues Kerosene = new CombustibileConsumiValues("Kerosene");
		[Display(Name = "Olio combustibile")]
		public static CombustibileConsumiValues OlioCombustibile = new CombustibileConsumiValues("Olio combustibile");
		[Display(Name = "Olio vegetale")]
		public static CombustibileConsumiValues OlioVegetale = new CombustibileConsumiValues("Olio vegetale");
		[Display(Name = "Biodiesel")]
		public static CombustibileConsumiValues Biodiesel = new CombustibileConsumiValues("Biodiesel");
		[Display(Name = "Biogas")]
		public static CombustibileConsumiValues Biogas = new CombustibileConsumiValues("Biogas");
		[Display(Name = "Syngas")]
		public static CombustibileConsumiValues Syngas = new CombustibileConsumiValues("Syngas");
	}
}
