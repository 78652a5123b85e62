using AlveRen.Domain.SeedWork.ValueOptions;

using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace AlveRen.GarveDor.Domain.Aggregates.Macchine
{
  /// <summary>
  /// Lookup helpers that turn the numeric machine type, group type and responsibility codes into
  /// display text. A code missing from its map is shown as its own number, so these methods never
  /// throw on unknown codes.
  /// </summary>
  public static class MacchinaSelectors
  {
    /// <summary>
    /// Built once when the class is first used, from the MacchinaTipoValues enum. Adding an enum
    /// member changes this map without any other edit.
    /// </summary>
    public static readonly Dictionary<object, string> TipoMacchinaValueDisplayMap = ValueDisplayOptionsHelper.EnumToDictionary<MacchinaTipoValues>();

    /// <summary>
    /// Restituisce la descrizione di un valore Enum.
    /// </summary>
    /// <param name="value">Valore Enum.</param>
    /// <returns>Descrizione del valore Enum <paramref name="value"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static string Tipo_Display(byte value)
    {
      // An unknown code falls back to its numeric text, e.g. 9 becomes "9".
      if (!TipoMacchinaValueDisplayMap.ContainsKey(value)) return value.ToString();

      return TipoMacchinaValueDisplayMap[value];
    }

    /// <summary>
    /// Restituisce i dettagli (valore e descrizione) di un valore Enum.
    /// </summary>
    /// <param name="value">Valore Enum.</param>
    /// <returns>Dettagli (valore e descrizione) del valore Enum <paramref name="value"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ValueDisplay<byte> Tipo_ValueDisplay(byte value)
    {
      // The value is kept as given even when it has no description, so callers can still read the
      // raw code.
      if (!TipoMacchinaValueDisplayMap.ContainsKey(value)) return new ValueDisplay<byte>(value, value.ToString());

      return new ValueDisplay<byte>(value, Tipo_Display(value));
    }
    /// <summary>
    /// There is one map for each machine family. TipoGruppo_Display picks the map from the machine
    /// type, so the same group number can have a different description in each family.
    /// </summary>
    public static readonly Dictionary<object, string> TermicoTipoGruppoValueDisplayMap = ValueDisplayOptionsHelper.EnumToDictionary<TermicoTipoGruppoValues>();
    public static readonly Dictionary<object, string> ClimaTipoGruppoValueDisplayMap = ValueDisplayOptionsHelper.EnumToDictionary<ClimaTipoGruppoValues>();
    public static readonly Dictionary<object, string> ScambiatoreTipoGruppoValueDisplayMap = ValueDisplayOptionsHelper.EnumToDictionary<ScambiatoreTipoGruppoValues>();
    public static readonly Dictionary<object, string> ImpiantoGenericoTipoGruppoValueDisplayMap = ValueDisplayOptionsHelper.EnumToDictionary<ImpiantoGenericoTipoGruppoValues>();

    /// <summary>
    /// Restituisce la descrizione del tipo gruppo in base al tipo di macchina.
    /// </summary>
    /// <param name="tipo">Tipo di macchina.</param>
    /// <param name="tipoGruppo">Tipo gruppo.</param>
    /// <returns>Descrizione del tipo gruppo <paramref name="tipoGruppo"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static string TipoGruppo_Display(byte tipo, int tipoGruppo)
    {
      // Stays empty when the machine type matches none of the cases. An unknown machine type
      // therefore gives "", not the numeric fallback used by the other methods.
      var display = "";

      // Only these four machine types have group maps. Any other type falls through to the default
      // case.
      switch (tipo)
      {
        case (byte)MacchinaTipoValues.Termico:
          display = TermicoTipoGruppo_Display(tipoGruppo);
          break;

        case (byte)MacchinaTipoValues.Clima:
          display = ClimaTipoGruppo_Display(tipoGruppo);
          break;

        case (byte)MacchinaTipoValues.Scambiatori:
          display = ScambiatoreTipoGruppo_Display(tipoGruppo);
          break;

        case (byte)MacchinaTipoValues.ImpiantoGenerico:
          display = ImpiantoGenericoTipoGruppo_Display(tipoGruppo);
          break;

        default:
          break;
      }

      return display;
    }

    /// <summary>
    /// Restituisce i dettagli (valore e descrizione) del tipo gruppo in base al tipo di macchina.
    /// </summary>
    /// <param name="tipo">Tipo di macchina.</param>
    /// <param name="tipoGruppo">Tipo gruppo.</param>
    /// <returns>Dettagli (valore e descrizione) del tipo gruppo <paramref name="tipoGruppo"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ValueDisplay<int> TipoGruppo_ValueDisplay(byte tipo, int tipoGruppo)
    {
      // The group number is returned as given, even when its description is empty because the
      // machine type is unknown.
      return new ValueDisplay<int>(tipoGruppo, TipoGruppo_Display(tipo, tipoGruppo));
    }

    /// <summary>
    /// Restituisce la descrizione di un valore Enum.
    /// </summary>
    /// <param name="value">Valore Enum.</param>
    /// <returns>Descrizione del valore Enum <paramref name="value"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static string TermicoTipoGruppo_Display(int value)
    {
      if (!TermicoTipoGruppoValueDisplayMap.ContainsKey(value)) return value.ToString();

      return TermicoTipoGruppoValueDisplayMap[value];
    }

    /// <summary>
    /// Restituisce i dettagli (valore e descrizione) di un valore Enum.
    /// </summary>
    /// <param name="value">Valore Enum.</param>
    /// <returns>Dettagli (valore e descrizione) del valore Enum <paramref name="value"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ValueDisplay<int> TermicoTipoGruppo_ValueDisplay(int value)
    {
      if (!TermicoTipoGruppoValueDisplayMap.ContainsKey(value)) return new ValueDisplay<int>(value, value.ToString());

      return new ValueDisplay<int>(value, TermicoTipoGruppo_Display(value));
    }

    /// <summary>
    /// Restituisce la descrizione di un valore Enum.
    /// </summary>
    /// <param name="value">Valore Enum.</param>
    /// <returns>Descrizione del valore Enum <paramref name="value"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static string ClimaTipoGruppo_Display(int value)
    {
      if (!ClimaTipoGruppoValueDisplayMap.ContainsKey(value)) return value.ToString();

      return ClimaTipoGruppoValueDisplayMap[value];
    }

    /// <summary>
    /// Restituisce i dettagli (valore e descrizione) di un valore Enum.
    /// </summary>
    /// <param name="value">Valore Enum.</param>
    /// <returns>Dettagli (valore e descrizione) del valore Enum <paramref name="value"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ValueDisplay<int> ClimaTipoGruppo_ValueDisplay(int value)
    {
      if (!ClimaTipoGruppoValueDisplayMap.ContainsKey(value)) return new ValueDisplay<int>(value, value.ToString());

      return new ValueDisplay<int>(value, ClimaTipoGruppo_Display(value));
    }

    /// <summary>
    /// Restituisce la descrizione di un valore Enum.
    /// </summary>
    /// <param name="value">Valore Enum.</param>
    /// <returns>Descrizione del valore Enum <paramref name="value"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static string ScambiatoreTipoGruppo_Display(int value)
    {
      if (!ScambiatoreTipoGruppoValueDisplayMap.ContainsKey(value)) return value.ToString();

      return ScambiatoreTipoGruppoValueDisplayMap[value];
    }

    /// <summary>
    /// Restituisce i dettagli (valore e descrizione) di un valore Enum.
    /// </summary>
    /// <param name="value">Valore Enum.</param>
    /// <returns>Dettagli (valore e descrizione) del valore Enum <paramref name="value"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ValueDisplay<int> ScambiatoreTipoGruppo_ValueDisplay(int value)
    {
      if (!ScambiatoreTipoGruppoValueDisplayMap.ContainsKey(value)) return new ValueDisplay<int>(value, value.ToString());

      return new ValueDisplay<int>(value, ScambiatoreTipoGruppo_Display(value));
    }

    /// <summary>
    /// Restituisce la descrizione di un valore Enum.
    /// </summary>
    /// <param name="value">Valore Enum.</param>
    /// <returns>Descrizione del valore Enum <paramref name="value"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static string ImpiantoGenericoTipoGruppo_Display(int value)
    {
      if (!ImpiantoGenericoTipoGruppoValueDisplayMap.ContainsKey(value)) return value.ToString();

      return ImpiantoGenericoTipoGruppoValueDisplayMap[value];
    }

    /// <summary>
    /// Restituisce i dettagli (valore e descrizione) di un valore Enum.
    /// </summary>
    /// <param name="value">Valore Enum.</param>
    /// <returns>Dettagli (valore e descrizione) del valore Enum <paramref name="value"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ValueDisplay<int> ImpiantoGenericoTipoGruppo_ValueDisplay(int value)
    {
      if (!ImpiantoGenericoTipoGruppoValueDisplayMap.ContainsKey(value)) return new ValueDisplay<int>(value, value.ToString());

      return new ValueDisplay<int>(value, ImpiantoGenericoTipoGruppo_Display(value));
    }

    /// <summary>
    /// This map has only a Display lookup and no ValueDisplay counterpart.
    /// </summary>
    public static readonly Dictionary<object, string> ResponsabileTitoloResponsabilitaValueDisplayMap = ValueDisplayOptionsHelper.EnumToDictionary<Macchina_ResponsabileTitoloResponsabilitaValues>();

    /// <summary>
    /// Restituisce la descrizione di un valore Enum.
    /// </summary>
    /// <param name="value">Valore Enum.</param>
    /// <returns>Descrizione del valore Enum <paramref name="value"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static string ResponsabileTitoloResponsabilita_Display(int value)
    {
      if (!ResponsabileTitoloResponsabilitaValueDisplayMap.ContainsKey(value)) return value.ToString();

      return ResponsabileTitoloResponsabilitaValueDisplayMap[value];
    }

    /// <summary>
    /// This map is keyed by GruppoTermicoTipoValues, not by the machine type maps above.
    /// </summary>
    public static readonly Dictionary<object, string> GruppoTermicoTipoMacchinaValueDisplayMap = ValueDisplayOptionsHelper.EnumToDictionary<GruppoTermicoTipoValues>();

    /// <summary>
    /// Restituisce la descrizione di un valore Enum.
    /// </summary>
    /// <param name="value">Valore Enum.</param>
    /// <returns>Descrizione del valore Enum <paramref name="value"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static string GruppoTermicoTipo_Display(int value)
    {
      if (!GruppoTermicoTipoMacchinaValueDisplayMap.ContainsKey(value)) return value.ToString();

      return GruppoTermicoTipoMacchinaValueDisplayMap[value];
    }
    /// <summary>
    /// Restituisce i dettagli (valore e descrizione) di un valore Enum.
    /// </summary>
    /// <param name="value">Valore Enum.</param>
    /// <returns>Dettagli (valore e descrizione) del valore Enum <paramref name="value"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ValueDisplay<int> GruppoTermicoTipo_ValueDisplay(int value)
    {
      if (!GruppoTermicoTipoMacchinaValueDisplayMap.ContainsKey(value)) return new ValueDisplay<int>(value, value.ToString());

      return new ValueDisplay<int>(value, GruppoTermicoTipo_Display(value));
    }
  }
}
