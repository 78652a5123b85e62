/*
 * Holds one PermessiFlags level per application area and offers a helper that turns a read switch
 * and a write switch into a single level.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using AlveRen.GarveDor.Domain.Helpers;

namespace AlveRen.GarveDor.Domain.Aggregates.Users
{
    public class Permessi
    {
        #region ### CATEGORIE PERMESSI ###
        /// <summary>
        /// Each area is set on its own; nothing here ties one area's level to another.
        /// </summary>
        public PermessiFlags Agenda { get; set; }
        public PermessiFlags Anagrafica { get; set; }
        public PermessiFlags Assistenze { get; set; }
        public PermessiFlags Cantieri { get; set; }
        public PermessiFlags Contabilita { get; set; }
        public PermessiFlags Documenti { get; set; }
        public PermessiFlags Fatture { get; set; }
        public PermessiFlags Interventi { get; set; }
        public PermessiFlags Magazzino { get; set; }
        public PermessiFlags Configurazioni { get; set; }
        #endregion

        #region ### METODI PER LA GESTIONE DEI PERMESSI ###

        /// <summary>
        /// Write wins: canWrite true gives Scrittura whatever canRead is; otherwise canRead true
        /// gives Lettura and both false give Nessuno. So (canRead false, canWrite true) yields
        /// Scrittura, not Nessuno.
        /// </summary>
        public static PermessiFlags GetPermessiFlags(bool canRead, bool canWrite)
        {
            if (!canWrite)
            {
                if (!canRead)
                {
                    return PermessiFlags.Nessuno;
                }
                else
                {
                    return PermessiFlags.Lettura;
                }
            }
            else
            {
                return PermessiFlags.Scrittura;
            }
        }

        #endregion

    }
}
