/*
 * Defines the fixed set of installation-location values as an Enumeration<string>. Each static
 * instance holds the stored text, and its Display name gives the label shown for it.
 */
using AlveRen.Domain.SeedWork.Enumerations;
using System.ComponentModel.DataAnnotations;

namespace AlveRen.GarveDor.Domain.Aggregates.Macchine
{
    public class LocaleInstallazioneValues : Enumeration<string>
    {
        /// <summary>
        /// Protected, so new values come only from the static fields declared here or from a
        /// subclass.
        /// </summary>
        protected LocaleInstallazioneValues(string value) : base(value) { }
        [Display(Name = "All'esterno")]
        public static LocaleInstallazioneValues Esterno = new("ALL'ESTERNO");
        [Display(Name = "Interno")]
        public static LocaleInstallazioneValues Interno = new("INTERNO");
        [Display(Name = "Locale abitato")]
        public static LocaleInstallazioneValues LocaleAbitato = new("LOCALE ABITATO");
        [Display(Name = "Locale tecnico")]
        public static LocaleInstallazioneValues LocaleTecnico = new("LOCALE TECNICO");
    }
}
