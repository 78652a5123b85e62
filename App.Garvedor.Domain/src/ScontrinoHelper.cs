/*
 * Links receipt departments (reparti 1 to 4) to VAT codes through the four department settings of
 * a ScontriniConfigurazioni. One lookup goes from a VAT code id to a department number. The other
 * goes from a department number to its VAT rate, which is read from the matching tbIva and limited
 * to 0 to 100.
 */
using AlveRen.Parsing;
using AlveRen.GarveDor.Domain.Helpers;
using System.Collections.Generic;
using System.Linq;
using System;
using App.Garvedor.Domain;

namespace App.Garvedor.Domain
{
    public static class ScontrinoHelper
    {
        /// <summary>
        /// Each Reparto setting is parsed with a fallback of 0, so a missing or unreadable setting
        /// maps to 0. Example: with Reparto2 = "5", a codiceIvaId of 5 returns 2. When no
        /// department matches, FirstOrDefault yields a default pair whose Key is 0. If two
        /// departments share a code, the key returned depends on the dictionary's enumeration
        /// order.
        /// </summary>
        public static int GetRepartoIdByCodiceIvaId(int codiceIvaId, ScontriniConfigurazioni configurazioni)
        {
            var reparto1CodiceIvaId = Parser.ParseInt32(configurazioni.Reparto1, 0);
            var reparto2CodiceIvaId = Parser.ParseInt32(configurazioni.Reparto2, 0);
            var reparto3CodiceIvaId = Parser.ParseInt32(configurazioni.Reparto3, 0);
            var reparto4CodiceIvaId = Parser.ParseInt32(configurazioni.Reparto4, 0);
            return new Dictionary<int, int>
            {
                { 1, reparto1CodiceIvaId },
                { 2, reparto2CodiceIvaId },
                { 3, reparto3CodiceIvaId },
                { 4, reparto4CodiceIvaId }
            }
            .FirstOrDefault(x => x.Value == codiceIvaId).Key;
        }

        /// <summary>
        /// Each parsed department id is turned back into a string and compared with tbIva.Idiva, so
        /// an Idiva written as "05" does not match setting 5. A department with no matching code
        /// gets an empty tbIva, whose Iva is null.
        /// </summary>
        public static double GetAliquotaIvaByRepartoId(int repartoId, ScontriniConfigurazioni configurazioni, IEnumerable<tbIva> codiciIva)
        {
            var reparto1CodiceIvaId = Parser.ParseInt32(configurazioni.Reparto1, 0);
            var reparto2CodiceIvaId = Parser.ParseInt32(configurazioni.Reparto2, 0);
            var reparto3CodiceIvaId = Parser.ParseInt32(configurazioni.Reparto3, 0);
            var reparto4CodiceIvaId = Parser.ParseInt32(configurazioni.Reparto4, 0);
            var repartoIdToCodiceIvaMap = new Dictionary<int, tbIva>
            {
                { 1, codiciIva.FirstOrDefault(x => x.Idiva == reparto1CodiceIvaId.ToString()) ?? new tbIva() },
                { 2, codiciIva.FirstOrDefault(x => x.Idiva == reparto2CodiceIvaId.ToString()) ?? new tbIva() },
                { 3, codiciIva.FirstOrDefault(x => x.Idiva == reparto3CodiceIvaId.ToString()) ?? new tbIva() },
                { 4, codiciIva.FirstOrDefault(x => x.Idiva == reparto4CodiceIvaId.ToString()) ?? new tbIva() }
            };
            return GetAliquotaIvaByRepartoId(repartoId, repartoIdToCodiceIvaMap);
        }

        /// <summary>
        /// A department number missing from the map gives an empty string, which is parsed with a
        /// fallback of 0. The parsed value is clamped: "22" gives 22, "150" gives 100 and "-5"
        /// gives 0.
        /// </summary>
        public static double GetAliquotaIvaByRepartoId(int repartoId, Dictionary<int, tbIva> repartoIdToCodiceIvaMap)
        {
            var iva = repartoIdToCodiceIvaMap.TryGetValue(repartoId, out tbIva? codiceIva) ? codiceIva.Iva : "";
            return Math.Clamp(ParseHelper.ParseDoubleOrDefault(iva, 0), 0, 100);
        }
    }
}
