/*
 * Generator technology for heating units, from -1 to 2. CameraStagna is 0 and so is the default,
 * and only Condensazione has no display name.
 */
using System.ComponentModel.DataAnnotations;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.Macchine
{
    public enum TermicoTecnologiaGeneratoreValues : int
    {
        Condensazione = -1,

        [Display(Name = "Camera stagna")]
        CameraStagna = 0,

        [Display(Name = "Camera aperta")]
        CameraAperta = 1,

        [Display(Name = "Bassa temperatura")]
        BassaTemperatura = 2
    }
}
