/*
 * Print layout choices for the biomass report type, four static instances. Three stored strings
 * add a region suffix to a shared prefix, while the "completo" entry joins its name to the prefix
 * without an underscore, so none can be built from the label and matching must use the exact
 * string.
 */
using AlveRen.Domain.SeedWork.Enumerations;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
	public class RctBiomassaModelloStampaValues : Enumeration<string>
	{
		protected RctBiomassaModelloStampaValues(string value) : base(value) { }

		[Display(Name = "RCT biomassa Italia")]
		public static RctBiomassaModelloStampaValues RctBiomassaItalia = new RctBiomassaModelloStampaValues("rptBiomassa_italia");

		[Display(Name = "RCT biomassa completo")]
		public static RctBiomassaModelloStampaValues RctBiomassaCompleto = new RctBiomassaModelloStampaValues("rptBiomassaCompleto");

		[Display(Name = "RCT biomassa Lombardia")]
		public static RctBiomassaModelloStampaValues RctBiomassaLombardia = new RctBiomassaModelloStampaValues("rptBiomassa_lombardia");

		[Display(Name = "RCT biomassa Piemonte")]
		public static RctBiomassaModelloStampaValues RctBiomassaPiemonte = new RctBiomassaModelloStampaValues("rptBiomassa_piemonte");

	}
}
