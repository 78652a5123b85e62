/*
 * Holds up to three optional byte readings, built from three nullable bytes or parsed from
 * slash-separated text such as "0/1/5"; ToString writes them back in the same form.
 */
using AlveRen.GarveDor.Domain.Resources;
using System;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.RapportiControllo
{
	public struct MisurazioniBacharach
	{
		/// <summary>
		/// Shared by ToString and Parse, so output parses back; all readings null gives "//", which
		/// parses to three nulls.
		/// </summary>
		private const string Separator = "/";

		[Display(Name = "field_name_bacharach_1", ResourceType = typeof(StringResources))]
		public byte? Misurazione1 { get; set; }
		[Display(Name = "field_name_bacharach_2", ResourceType = typeof(StringResources))]
		public byte? Misurazione2 { get; set; }
		[Display(Name = "field_name_bacharach_3", ResourceType = typeof(StringResources))]
		public byte? Misurazione3 { get; set; }

		public MisurazioniBacharach(string misurazioni)
		{
			(byte? Bacharach1, byte? Bacharach2, byte? Bacharach3) = Parse(misurazioni);
			Misurazione1 = Bacharach1;
			Misurazione2 = Bacharach2;
			Misurazione3 = Bacharach3;
		}

		public MisurazioniBacharach(byte? bacharach1, byte? bacharach2, byte? bacharach3)
		{
			Misurazione1 = bacharach1;
			Misurazione2 = bacharach2;
			Misurazione3 = bacharach3;
		}

		/// <summary>
		/// Esempio “0/1/5”
		/// </summary>
		public override string ToString()
			=> $"{Misurazione1}{Separator}{Misurazione2}{Separator}{Misurazione3}";

		private static (byte? Bacharach1, byte? Bacharach2, byte? Bacharach3) Parse(string s)
		{
			// Null, empty or blank input gives all three readings null without throwing.
			if (string.IsNullOrWhiteSpace(s))
				return (null, null, null);

			byte? valBacharach1 = null, valBacharach2 = null, valBacharach3 = null;
			var splits = s.Split(Separator);

			// Each part is parsed on its own into a byte, so a blank, non-numeric or out-of-range
			// part such as "300" or "-1" leaves only that reading null: "2//7" gives (2, null, 7),
			// and parts after the third are ignored.
			if (splits.Length > 0
				&& !string.IsNullOrWhiteSpace(splits[0])
				&& byte.TryParse(splits[0], out byte result1))
			{
				valBacharach1 = result1;
			}

			if (splits.Length > 1
				&& !string.IsNullOrWhiteSpace(splits[1])
				&& byte.TryParse(splits[1], out byte result2))
			{
				valBacharach2 = result2;
			}

			if (splits.Length > 2
				&& !string.IsNullOrWhiteSpace(splits[2])
				&& byte.TryParse(splits[2], out byte result3))
			{
				valBacharach3 = result3;
			}

			return (valBacharach1, valBacharach2, valBacharach3);
		}
	}
}
