using System;

namespace App.Garvedor.mysql.ViewModels.Forms.Models
{
    /// <summary>
    /// Each date is applied only when its paired Update flag is true. A flag set with a null date
    /// is allowed by the types.
    /// </summary>
    public class MacchinaAggiornaScadenzeRequest
    {
        /// <summary>
        /// Identifies the machine whose deadlines are updated.
        /// </summary>
        public int MacchinaId { get; set; }
        /// <summary>
        /// Definisce se aggiornare soltanto le macchine dello stesso gruppo
        /// </summary>
        public bool UpdateGruppo { get; set; }

        /// <summary>
        /// Definisce se aggiornare la data di scadenza manutenzione
        /// </summary>
        public bool UpdateDataScadenzaManutenzione { get; set; }
        /// <summary>
        /// Nullable, so the date may be absent even when its flag is set.
        /// </summary>
        public DateTime? DataScadenzaManutenzione { get; set; }

        /// <summary>
        /// Definisce se aggiornare la data di scadenza analisi
        /// </summary>
        public bool UpdateDataScadenzaAnalisi { get; set; }
        public DateTime? DataScadenzaAnalisi { get; set; }

        /// <summary>
        /// Definisce se aggiornare la data di scadenza bollino
        /// </summary>
        public bool UpdateDataScadenzaBollino { get; set; }
        public DateTime? DataScadenzaBollino { get; set; }

        /// <summary>
        /// Definisce se aggiornare la data di scadenza contratto
        /// </summary>
        public bool UpdateDataScadenzaContratto { get; set; }
        public DateTime? DataScadenzaContratto { get; set; }
    }
}
