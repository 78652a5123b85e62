/*
 * Contract for named option sets, each mapping a stored value to its display text, with lookups by
 * value or by index.
 */
using System.Collections.Generic;
using System.Collections.Specialized;


namespace App.Garvedor.mysql.ViewModels.Options
{
	public interface IValueDisplayCollection
	{
		IDictionary<string, IDictionary<string, string>> Collection { get; set; }

		void AddOptions(string name, IDictionary<string, string> options);
		void AppendOptions(string name, IDictionary<string, string> options);

		string GetDisplayByValue(string name, string value, string defaultDisplayName = "");

		string GetDisplayByIndex(string name, int index, string defaultDisplayName = "");

		IEnumerable<string> GetDisplays(string name);

		/// <summary>
		/// When the caller omits it, defaultIndex is -1, and the display and value defaults of the
		/// other lookups are empty strings.
		/// </summary>
		int GetIndexByValue(string name, string value, int defaultIndex = -1);

		KeyValuePair<string, string> GetValueDisplayByValue(string name, string value);

		IDictionary<string, string> GetOptions(string name, NameValueCollection parameters = null);

		bool[] GetSelectedIndexes(string name, IEnumerable<string> selectedValues);

		string GetValueByIndex(string name, int index, string defaultValue = "");

		IEnumerable<string> GetValues(string name);


		void RemoveOptions(string name);

		bool ValueExists(string name, string value);
	}
}
