using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.GarveDor.Domain.Aggregates.Interventi;
using AlveRen.GarveDor.Domain.Types.Indirizzi;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace AlveRen.GarveDor.Domain.Aggregates.Appuntamenti
{
  /// <summary>
  /// Appointment helpers for team lists, ticket codes and address strings.
  /// </summary>
  public class AppuntamentoHelper
  {
    #region Squadra
    /// <summary>
    /// The separator is semicolon plus space. JoinSquadra and ParseSquadra must use the same text
    /// for a round trip to work.
    /// </summary>
    public const string SquadraSeparator = "; ";

    /// <summary>
    /// Concatena i nomi dei tecnici componenti la squadra con un separatore.
    /// </summary>
    /// <param name="squadra">Nomi dei tecnici componenti la squadra.</param>
    /// <returns>Stringa composta dai nomi dei tecnici componenti la squadra.</returns>
    /// <remarks>
    /// Utilizza <see cref="SquadraSeparator"/> come separatore.
    /// </remarks>
    public static string JoinSquadra(IEnumerable<string> squadra)
    {
      // A null team gives an empty string, not null.
      if (squadra == null) return string.Empty;

      return string.Join(SquadraSeparator, squadra);
    }

    /// <summary>
    /// Esegue il parsing della sequenza di nomi dei tecnici contenuta nella stringa <paramref name="s"/> e restituisce
    /// la lista con i nomi dei tecnici della squadra.
    /// </summary>
    /// <param name="s">Sequenza di nomi di tecnici da parsare.</param>
    /// <returns>Lista con i nomi dei tecnici della squadra.</returns>
    /// <remarks>
    /// Utilizza <see cref="SquadraSeparator"/> come separatore.
    /// </remarks>
    public static IEnumerable<string> ParseSquadra(string s)
    {
      // Null, empty or blank input gives an empty list.
      if (string.IsNullOrWhiteSpace(s)) return Array.Empty<string>();

      // Splits only on the exact "; ". A bare ";" stays inside a name.
      var split = s.Split(SquadraSeparator, StringSplitOptions.None);
      if (split.Length == 0) return new string[0];

      var result = new List<string>();
      foreach (var item in split)
      {
        // Names are trimmed, empty names are dropped, and duplicates keep their first position.
        // Example: "Rossi; Bianchi;  ; Rossi" gives [Rossi, Bianchi]. The comparison is case
        // sensitive.
        var value = item?.Trim() ?? "";
        if (!string.IsNullOrEmpty(value) && !result.Contains(value))
          result.Add(value);
      }

      return result;
    }
    #endregion

    /// <summary>
    /// Genera numeri e lettere in maniera random, restituendo una stringa di 8 caratteri.
    /// </summary>
    /// <returns>Stringa di 8 caratteri numerici e/o letterali.</returns>
    public static string GeneraTicketRandom()
    {
      // 36 symbols and 8 positions, so there are 36^8 possible codes. Only uppercase letters and
      // digits are used.
      string values = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
      Random rd = new Random();
      string cd = "";
      while (cd.Length != 8)
      {
        cd = cd + values.ToCharArray()[rd.Next(0, values.Length)];
      }

      return cd;
    }

    /// <summary>
    /// Esegue il parsing della stringa con l'indirizzo contenuta in <paramref name="indirizzo"/> e popola le corrispondenti
    /// proprietà del risultato.
    /// </summary>
    /// <param name="indirizzo">Stringa contente le informazioni dell'indirizzo.</param>
    /// <returns>Risultato del parsing della stringa <paramref name="indirizzo"/>.</returns>
    public static Indirizzo ParseIndirizzo(string indirizzo)
    {
      // Expected format: "CAP Comune (PR) - Via, civico". Example: "20100 Milano (MI) - Via Roma,
      // 5" gives Cap 20100, Comune Milano, Provincia MI, Via "Via Roma", NumeroCivico "5". Every
      // field starts as "", and each early return keeps the fields already filled.
      Indirizzo result = new Indirizzo();
      // Only five digits at the very start count as a CAP.
      Regex exRS = new Regex("^[0-9]{5}");

      result.Cap = "";
      result.Comune = "";
      result.Provincia = "";
      result.Via = "";
      result.NumeroCivico = "";

      if (string.IsNullOrEmpty(indirizzo)) return result;

      var s = indirizzo.Trim();
      if (string.IsNullOrEmpty(s)) return result;

      // gestisce il caso in cui non venga specificato il CAP
      if (exRS.IsMatch(s))
      {
        result.Cap = s.Substring(0, 5);
        // cancella il CAP
        s = s.Remove(0, 5).Trim();
      }

      // Anything other than exactly one "(" stops the parse with only the CAP set.
      var spl1 = s.Split('(');
      if (spl1.Length != 2) return result;

      result.Comune = spl1[0].Trim();
      // cancella il comune
      s = spl1[1].Trim();

      // Exactly one ")" is required after the comune.
      var spl2 = s.Split(')');
      if (spl2.Length != 2) return result;

      result.Provincia = spl2[0].Trim();
      // cancella la provincia
      s = spl2[1].Trim();

      // comuni senza sigla della provincia; a titolo di esempio, Mergozzo
      if (result.Provincia.Length != 2 && result.Provincia.Length != 0) return result;

      // cancella il trattino (e eventuali spazi) che divide il comune/provincia dalla via
      if (s.StartsWith("-")) s = s.Remove(0, 1).Trim();

      // probabilmente c'è un numero civico
      var spl3 = s.Split(',');
      // More than one comma leaves both Via and NumeroCivico empty.
      switch (spl3.Length)
      {
        case 1:
          result.Via = spl3[0].Trim();
          result.NumeroCivico = "";
          break;

        case 2:
          result.Via = spl3[0].Trim();
          result.NumeroCivico = spl3[1].Trim();
          break;

        default:
          break;
      }

      return result;
    }
  }
}
