/*
 * Stores a two-year period as optional start and end years, either given as two nullable ints or
 * parsed from text like "2016/2017", and ToString writes it back in the same slash-joined form.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
	public struct BiennioEsercizio
	{
		/// <summary>
		/// The same separator is used for writing and parsing, so ToString output parses back: both
		/// years null gives "/", which parses to (null, null).
		/// </summary>
		private const string Separator = "/";

		[Display(Name = "Anno inizio")]
		public int? AnnoInizio { get; set; }
		[Display(Name = "Anno fine")]
		public int? AnnoFine { get; set; }

		public BiennioEsercizio(string value)
		{
			(int? annoInizio, int? annoFine) = Parse(value);
			AnnoInizio = annoInizio;
			AnnoFine = annoFine;
		}

		public BiennioEsercizio(int? annoInizio, int? annoFine)
		{
			AnnoInizio = annoInizio;
			AnnoFine = annoFine;
		}

		/// <summary>
		/// Esempio “2016/2017”
		/// </summary>
		public override string ToString()
			=> $"{AnnoInizio}{Separator}{AnnoFine}";

		private static (int? AnnoInizio, int? AnnoFine) Parse(string s)
		{
			// Null, empty or blank input gives both years null instead of throwing.
			if (string.IsNullOrWhiteSpace(s))
				return (null, null);

			int? annoInizio = null, annoFine = null;
			var splits = s.Split(Separator);

			// Each part is read on its own, so "2016/" gives (2016, null) and "x/2017" gives
			// (null, 2017); parts after the second are ignored.
			if (splits.Length > 0
				&& !string.IsNullOrWhiteSpace(splits[0])
				&& int.TryParse(splits[0], out int result1))
			{
				annoInizio = result1;
			}

			if (splits.Length > 1
				&& !string.IsNullOrWhiteSpace(splits[1])
				&& int.TryParse(splits[1], out int result2))
			{
				annoFine = result2;
			}

			return (annoInizio, annoFine);
		}
	}
}
