/*
 * Holds four independent yes/no checklist flags whose labels come from StringResources keys; they
 * start false and carry no logic beyond storage.
 */
using AlveRen.GarveDor.Domain.Resources;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
	public class CheckListPossibiliInterventi
	{
		[Display(Name = "field_name_check_1", ResourceType = typeof(StringResources))]
		public bool Check1 { get; set; }
		[Display(Name = "field_name_check_2", ResourceType = typeof(StringResources))]
		public bool Check2 { get; set; }
		[Display(Name = "field_name_check_3", ResourceType = typeof(StringResources))]
		public bool Check3 { get; set; }
		[Display(Name = "field_name_check_4", ResourceType = typeof(StringResources))]
		public bool Check4 { get; set; }
	}
}
