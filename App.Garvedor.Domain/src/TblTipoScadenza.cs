/*
 * Deadline type definition for a kind of installation. It holds flags and intervals for gas and
 * oil analyses, stamps and maintenance, including special intervals and thresholds by power and
 * age. Every value, numeric or flag, is a nullable string, so callers must parse the intervals in
 * years or days and read the flags themselves.
 */
namespace App.Garvedor.Domain
{
    public class TblTipoScadenza
    {
        public string? IdTipoScadenza { get; set; }
        public string? TipoImpianto { get; set; }
        public string? Descrizione { get; set; }
        public string? FlagScadenzaAnalisi { get; set; }
        public string? CadenzaAnnualeAnalisiGas { get; set; }
        public string? CadenzaAnnualeAnalisiOlio { get; set; }
        public string? FlagScadMeno8AnniGas { get; set; }
        public string? NrAnniValiditaAttivazioneGas { get; set; }
        public string? CadenzaSpecialeAnniAnalisiGas { get; set; }
        public string? CadenzaSpecialeAnniManutenzioneGas { get; set; }
        public string? CadenzaSpecialeAnniBollino { get; set; }
        public string? FlagScadenzaBollino { get; set; }
        /// <summary>
        /// The stamp interval for gas is split by power: one value below 35 kW and one above. Oil
        /// and climate systems each have a single interval.
        /// </summary>
        public string? CadenzaAnniBollinoMeno35KwattGas { get; set; }
        public string? CadenzaAnniBollinoMagg35KwattGas { get; set; }
        public string? CadenzaAnniBollinoOlio { get; set; }
        public string? CadenzaAnniBollinoClima { get; set; }
        public string? FlagScadenzaManutenzione { get; set; }
        public string? TipoScadenzaManutenzione { get; set; }
        public string? CadenzaManutenzioneAnni { get; set; }
        public string? CadenzaManutenzioneGG { get; set; }
        public string? FlagScadBollinoMeno8AnniGas { get; set; }
    }
}
