/*
 * Contract for view models that expose per-field options and hints, with loaders for all fields,
 * for a set of fields (one bool each) or for a single field.
 */
using System.Collections.Generic;
using LanguageExt.Common;
using App.Garvedor.mysql.ViewModels.Options;

namespace App.Garvedor.mysql.ViewModels
{
	public interface IViewModelHasFieldOptions
	{
		IEnumerable<string> FieldOptionNames { get; }

		IEnumerable<string> FieldHintsNames { get; }

		ValueDisplayCollection FieldValueDisplayCollection { get; }

		IDictionary<string, IEnumerable<string>> FieldValueCollection { get; }

		Result<bool[]> LoadAllFieldValueDisplayOptions();
		Result<bool[]> LoadFieldValueDisplayOptions(IEnumerable<string> fieldNames);
		Result<bool> LoadFieldValueDisplayOptions(string fieldName);
	}
}
