/*
 * Print layout choices for the first report type, seven static instances on the string Enumeration
 * base. Each stored string is a report identifier that does not follow its Display label, so one
 * cannot be derived from the other. Code that matches by value needs the exact stored string, and
 * renaming one breaks that match while the label stays the same.
 */
using AlveRen.Domain.SeedWork.Enumerations;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
	public class Rct1ModelloStampaValues : Enumeration<string>
	{
		protected Rct1ModelloStampaValues(string value) : base(value) { }

		[Display(Name = "RCT 1 Italia")]
		public static Rct1ModelloStampaValues Rct1Italia = new Rct1ModelloStampaValues("rptRTC1_no_frazione");

		/// <summary>
		/// This stored string follows a different naming pattern from the other six entries, so it
		/// cannot be inferred from them.
		/// </summary>
		[Display(Name = "RCT 1 Italia con frazione")]
		public static Rct1ModelloStampaValues Rct1ItaliaFrazione = new Rct1ModelloStampaValues("CryRTC1");

		[Display(Name = "RCT 1 Italia con PDR")]
		public static Rct1ModelloStampaValues Rct1ItaliaPdr = new Rct1ModelloStampaValues("rptRTC1_PDR");
		
		[Display(Name = "RCT 1 Emilia Romagna")]
		public static Rct1ModelloStampaValues Rct1EmiliaRomagna = new Rct1ModelloStampaValues("rptRTC1_emiliaromagna");

		[Display(Name = "RCT 1 Lombardia")]
		public static Rct1ModelloStampaValues Rct1Lombardia = new Rct1ModelloStampaValues("rptRTC1_lombardia");

		[Display(Name = "RCT 1 Piemonte")]
		public static Rct1ModelloStampaValues Rct1Piemonte = new Rct1ModelloStampaValues("rptRTC1_piemonte");

		[Display(Name = "RCT 1 Veneto")]
		public static Rct1ModelloStampaValues Rct1Veneto = new Rct1ModelloStampaValues("rptRTC1_veneto");

	}
}
