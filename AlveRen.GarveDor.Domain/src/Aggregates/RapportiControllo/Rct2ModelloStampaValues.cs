/*
 * Print layout choices for the second report type, five static instances. Each stored string is an
 * identifier in one shared pattern with a region suffix, separate from its Display label, so code
 * that matches by value must use the string exactly as written here.
 */
using AlveRen.Domain.SeedWork.Enumerations;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
	public class Rct2ModelloStampaValues : Enumeration<string>
	{
		protected Rct2ModelloStampaValues(string value) : base(value) { }

		[Display(Name = "RCT 2 Italia")]
		public static Rct2ModelloStampaValues Rct2Italia = new Rct2ModelloStampaValues("rptRTC2_italia");

		[Display(Name = "RCT 2 Emilia Romagna")]
		public static Rct2ModelloStampaValues Rct2EmiliaRomagna = new Rct2ModelloStampaValues("rptRTC2_emiliaromagna");

		[Display(Name = "RCT 2 Lombardia")]
		public static Rct2ModelloStampaValues Rct2Lombardia = new Rct2ModelloStampaValues("rptRTC2_lombardia");

		[Display(Name = "RCT 2 Piemonte")]
		public static Rct2ModelloStampaValues Rct2Piemonte = new Rct2ModelloStampaValues("rptRTC2_piemonte");

		[Display(Name = "RCT 2 Veneto")]
		public static Rct2ModelloStampaValues Rct2Veneto = new Rct2ModelloStampaValues("rptRTC2_veneto");

	}
}
