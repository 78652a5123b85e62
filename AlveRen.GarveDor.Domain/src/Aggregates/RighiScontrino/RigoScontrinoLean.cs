using AlveRen.GarveDor.Domain.Helpers;
using AlveRen.GarveDor.Domain.Resources;
using System;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.RighiScontrino
{
	/// <summary>
	/// Riga scontrino
	/// </summary>
	public class RigoScontrinoLean : RigoScontrinoBase, IRigoScontrinoLean
	{
		/// <summary>
		/// Two decimal places by default, so prices round to cents unless a caller passes another
		/// digit count.
		/// </summary>
		private const int FractionalDigitsDefault = 2;
		/// <summary>
		/// Halves round away from zero, so 2.345 rounds to 2.35 rather than to the even 2.34.
		/// </summary>
		private const MidpointRounding RoundingModeDafault = MidpointRounding.AwayFromZero;

		/// <summary>
		/// Id dello scontrino a cui la riga fa riferimento
		/// </summary>
		[Display(Name = "field_name_scontrino_id", ResourceType = typeof(StringResources))]
		public int ScontrinoId { get; set; }
		/// <summary>
		/// Id del reparto nel quale la riga e' stata inserita
		/// </summary>
		[Display(Name = "field_name_reparto_id", ResourceType = typeof(StringResources))]
		public int RepartoId { get; set; }

		/// <summary>
		/// Evento di modifica del prezzo unitario
		/// </summary>
		/// <param name="prezzoIvaCompresa">
		/// Prezzo unitario comprensivo di IVA
		/// </param>
		/// <param name="aliquotaIva">
		/// Aliquota IVA
		/// </param>
		/// <param name="round">
		/// TRUE = Attiva l'arrotondamento del prezzo risultante
		/// </param>
		/// <param name="fractionalDigits">
		/// Numero di decimali per l'arrotondamento
		/// </param>
		/// <param name="roundingMode">
		/// Specifica la strategia di arrotondamento da adottare
		/// </param>
		public void AggiornaPrezzoDaPrezzoIvaInclusa(
			double prezzoIvaCompresa,
			double aliquotaIva,
			bool round = true,
			int fractionalDigits = FractionalDigitsDefault,
			MidpointRounding roundingMode = RoundingModeDafault)
		{
			// Quantity 1 here, so the gross unit price itself is turned into a net unit price with
			// the given VAT rate.
			Prezzo = CalcoloPrezziHelper.CalcolaPrezzoUnitario(
				prezzoIvaCompresa,
				1,
				aliquotaIva,
				0,
				round,
				fractionalDigits,
				roundingMode);
		}

		/// <summary>
		/// Evento di modifica del prezzo totale
		/// </summary>
		/// <remarks>
		/// Il nuovo prezzo unitario sara' uguale al prezzo totale diviso la quantita',
		/// sara' applicato l'arrotondamento al prezzo calcolato se abilitato.
		/// </remarks>
		/// <param name="totale">
		/// Prezzo totale
		/// </param>
		/// <param name="round">
		/// TRUE = Attiva l'arrotondamento del prezzo risultante
		/// </param>
		/// <param name="fractionalDigits">
		/// Numero di decimali per l'arrotondamento
		/// </param>
		/// <param name="roundingMode">
		/// Specifica la strategia di arrotondamento da adottare
		/// </param>
		public void AggiornaPrezzoDaTotale(
			double totale,
			bool round = true,
			int fractionalDigits = FractionalDigitsDefault,
			MidpointRounding roundingMode = RoundingModeDafault)
		{
			// A quantity below 1 is forced to 1 before dividing, so a zero or negative quantity
			// never divides the total; the stored quantity is changed as a side effect.
			Quantita = (Quantita < 1) ? 1 : Quantita;

			// VAT rate 0 here: the total is only split over the quantity, for example 10.00 over 3
			// gives 3.33 with rounding on.
			Prezzo = CalcoloPrezziHelper.CalcolaPrezzoUnitario(
				totale,
				Quantita,
				0,
				0,
				round,
				fractionalDigits,
				roundingMode);
		}

		/// <summary>
		/// Evento di modifica del prezzo totale comprensivo di IVA
		/// </summary>
		/// <remarks>
		/// Il nuovo prezzo unitario sara' uguale al prezzo totale diviso la quantita',
		/// sara' applicato l'arrotondamento al prezzo calcolato se abilitato.
		/// Il calcolo avviene tenendo conto dell'aliquota IVA, sottratta al risultato.
		/// </remarks>
		/// <param name="totaleIvaInclusa">
		/// Prezzo totale
		/// </param>
		/// <param name="aliquotaIva">
		/// Aliquota IVA
		/// </param>
		/// <param name="round">
		/// TRUE = Attiva l'arrotondamento del prezzo risultante
		/// </param>
		/// <param name="fractionalDigits">
		/// Numero di decimali per l'arrotondamento
		/// </param>
		/// <param name="roundingMode">
		/// Specifica la strategia di arrotondamento da adottare
		/// </param>
		public void AggiornaPrezzoDaTotaleIvaInclusa(
			double totaleIvaInclusa,
			double aliquotaIva,
			bool round = true,
			int fractionalDigits = FractionalDigitsDefault,
			MidpointRounding roundingMode = RoundingModeDafault)
		{
			// Same clamp as for the net total: the quantity is written back as 1 when it was below
			// 1.
			Quantita = (Quantita < 1) ? 1 : Quantita;

			// The rate is passed so the helper removes VAT while splitting the total over the
			// quantity.
			Prezzo = CalcoloPrezziHelper.CalcolaPrezzoUnitario(
				totaleIvaInclusa,
				Quantita,
				aliquotaIva,
				0,
				round,
				fractionalDigits,
				roundingMode);
		}

		/// <summary>
		/// Evento di richiesta del prezzo di vendita, con aliquota IVA
		/// </summary>
		/// <param name="aliquotaIva">
		/// Aliquota IVA
		/// </param>
		/// <param name="round">
		/// TRUE = Attiva l'arrotondamento del prezzo risultante
		/// </param>
		/// <param name="fractionalDigits">
		/// Numero di decimali per l'arrotondamento
		/// </param>
		/// <param name="roundingMode">
		/// Specifica la strategia di arrotondamento da adottare
		/// </param>
		/// <returns>
		/// Il prezzo unitario con l'IVA calcolata e sommata
		/// </returns>
		public double GetPrezzoIvaInclusa(
			double aliquotaIva,
			bool round = true,
			int fractionalDigits = FractionalDigitsDefault,
			MidpointRounding roundingMode = RoundingModeDafault)
		{
			// Quantity 1, so this is the unit price with VAT added, not the line total.
			var result = CalcoloPrezziHelper.CalcolaPrezzo(
				Prezzo,
				1,
				aliquotaIva,
				0,
				round,
				fractionalDigits,
				roundingMode);

			return result;
		}

		/// <summary>
		/// Evento di richiesta del prezzo di vendita totale
		/// </summary>
		/// <param name="round">
		/// TRUE = Attiva l'arrotondamento del prezzo risultante
		/// </param>
		/// <param name="fractionalDigits">
		/// Numero di decimali per l'arrotondamento
		/// </param>
		/// <param name="roundingMode">
		/// Specifica la strategia di arrotondamento da adottare
		/// </param>
		/// <returns>
		/// Il prezzo totale dato dal prezzo per quantita'
		/// </returns>
		public double GetTotale(
			bool round = true,
			int fractionalDigits = FractionalDigitsDefault,
			MidpointRounding roundingMode = RoundingModeDafault)
		{
			// VAT rate 0: this is the net line total, unit price times quantity, rounded if asked.
			// Unlike the setters, the quantity is not clamped here.
			var result = CalcoloPrezziHelper.CalcolaPrezzo(
				Prezzo,
				Quantita,
				0,
				0,
				round,
				fractionalDigits,
				roundingMode);

			return result;
		}

		/// <summary>
		/// Evento di richiesta del prezzo di vendita totale con l'aliquota IVA 
		/// </summary>
		/// <remarks>
		/// Il prezzo totale dato dal prezzo per quantita'+IVA
		/// </remarks>
		/// <param name="aliquotaIva">
		/// Aliquota IVA
		/// </param>
		/// <param name="round">
		/// TRUE = Attiva l'arrotondamento del prezzo risultante
		/// </param>
		/// <param name="fractionalDigits">
		/// Numero di decimali per l'arrotondamento
		/// </param>
		/// <param name="roundingMode">
		/// Specifica la strategia di arrotondamento da adottare
		/// </param>
		/// <returns>
		/// Il prezzo totale dato dal prezzo per quantita', di cui viene sommata l'IVA
		/// </returns>
		public double GetTotaleIvaInclusa(
			double aliquotaIva,
			bool round = true,
			int fractionalDigits = FractionalDigitsDefault,
			MidpointRounding roundingMode = RoundingModeDafault)
		{
			// Gross line total from the stored net unit price, quantity and rate; rounding happens
			// inside the helper on the final figure.
			var result = CalcoloPrezziHelper.CalcolaPrezzo(
				Prezzo,
				Quantita,
				aliquotaIva,
				0,
				round,
				fractionalDigits,
				roundingMode);

			return result;
		}
	}
}
