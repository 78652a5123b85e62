/*
 * A print-model choice set with one entry. Its stored string "RcmApparecchioGas" differs from its
 * spaced Display label, and the protected constructor limits new values to subclasses.
 */
using AlveRen.Domain.SeedWork.Enumerations;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
	public class RcmApparecchioGasModelloStampaValues : Enumeration<string>
	{
		protected RcmApparecchioGasModelloStampaValues(string value) : base(value) { }

		[Display(Name = "RCM apparecchio gas")]
		public static RcmApparecchioGasModelloStampaValues RcmApparecchioGas = new RcmApparecchioGasModelloStampaValues("RcmApparecchioGas");
	}

}
