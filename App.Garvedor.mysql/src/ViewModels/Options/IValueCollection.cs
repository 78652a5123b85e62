/*
 * Contract for named lists of string values, keyed by list name.
 */
using System.Collections.Generic;


namespace App.Garvedor.mysql.ViewModels.Options
{
	public interface IValueCollection
	{
		Dictionary<string, List<string>> Collection { get; set; }
	}
}
