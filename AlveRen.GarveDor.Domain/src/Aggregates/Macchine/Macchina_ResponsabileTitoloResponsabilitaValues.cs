/*
 * Title under which someone answers for a machine, numbered 1 to 4. Only the two members whose
 * names need spaces carry display names.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.Macchine
{
    public enum Macchina_ResponsabileTitoloResponsabilitaValues : int
    {
        Proprietario = 1,

        [Display(Name = "Terzo responsabile")]
        TerzoResponsabile = 2,

        Occupante = 3,

        [Display(Name = "Amministratore condominio")]
        AmministratoreCondominio = 4
    }
}
