/*
 * Print layout choices for the third report type, with two entries whose stored identifiers share
 * a prefix and differ only in the region suffix, separate from the Display labels.
 */
using AlveRen.Domain.SeedWork.Enumerations;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
	public class Rct3ModelloStampaValues : Enumeration<string>
	{
		protected Rct3ModelloStampaValues(string value) : base(value) { }

		[Display(Name = "RCT 3 Italia")]
		public static Rct3ModelloStampaValues Rct3Italia = new Rct3ModelloStampaValues("RappScambiatoreSItalia");

		[Display(Name = "RCT 3 Lombardia")]
		public static Rct3ModelloStampaValues Rct3Lombardia = new Rct3ModelloStampaValues("RappScambiatoreSLombardia");

	}
}
