/*
 * Contract for validation messages split into errors, infos and warnings, each a map from a string
 * key to that key's messages.
 */
using System.Collections.Generic;

namespace App.Garvedor.mysql.Models.Validation
{
	public interface IValidationResultCollection
	{
		IDictionary<string, IEnumerable<string>> Errors { get; set; }

		IDictionary<string, IEnumerable<string>> Infos { get; set; }

		IDictionary<string, IEnumerable<string>> Warnings { get; set; }
	}

}
