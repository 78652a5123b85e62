/*
 * Turns stored receipt codes into display text. Two maps are built from the
 * ScontrinoMetodoPagamentoValues and ScontrinoStatoStampaValues enumerations by
 * ValueDisplayOptionsHelper; the _Display methods look a value up and fall back to its plain
 * number, and the _ValueDisplay methods pair the raw value with that text.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using AlveRen.Domain.SeedWork.ValueOptions;

namespace AlveRen.GarveDor.Domain.Aggregates.Scontrini
{
    public static class ScontrinoSelectors
    {
        /// <summary>
        /// Built once at type load.
        /// </summary>
        public static readonly Dictionary<object, string> MetodoPagamentoValueDisplayMap = ValueDisplayOptionsHelper.EnumToDictionary<ScontrinoMetodoPagamentoValues>();
        public static readonly Dictionary<object, string> StatoStampaValueDisplayMap = ValueDisplayOptionsHelper.EnumToDictionary<ScontrinoStatoStampaValues>();

        #region Value displays

        /// <summary>
        /// Keys are typed object, so value is boxed for the lookup; a value absent from the map,
        /// such as a code 7, comes back as "7".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static string MetodoPagamento_Display(int value) => MetodoPagamentoValueDisplayMap.ContainsKey(value) ? MetodoPagamentoValueDisplayMap[value] : value.ToString();

        /// <summary>
        /// Same lookup for sbyte print states; unmapped values, negative ones included, fall back
        /// to their decimal text.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static string StatoStampa_Display(sbyte value) => StatoStampaValueDisplayMap.ContainsKey(value) ? StatoStampaValueDisplayMap[value] : value.ToString();
        #endregion Value displays

        #region Value display options

        /// <summary>
        /// The ! operators only silence nullable warnings and change nothing at run time.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ValueDisplay<int> MetodoPagamento_ValueDisplay(int value) => new ValueDisplay<int>(value!, MetodoPagamento_Display(value)!);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ValueDisplay<sbyte> StatoStampa_ValueDisplay(sbyte value) => new ValueDisplay<sbyte>(value!, StatoStampa_Display(value)!);

        #endregion Value display options
    }
}
