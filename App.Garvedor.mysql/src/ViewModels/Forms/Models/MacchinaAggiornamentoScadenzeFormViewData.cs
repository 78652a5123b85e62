/*
 * Carries the values shown on a machine expiry-update form: the machine id, plant description and
 * maintenance date, mode flags, and a cadence in years plus a current expiry date for each of
 * analisi, manutenzione, bollino and contratto. A nested MacchinaAggiornaScadenzeRequest holds
 * which dates to update and their new values.
 */
using System;

namespace App.Garvedor.mysql.ViewModels.Forms.Models
{
    public class MacchinaAggiornamentoScadenzeFormViewData
    {
        private MacchinaAggiornaScadenzeRequest request = new MacchinaAggiornaScadenzeRequest();

        public int IdMacchina { get; set; }
        public string DescrizioneImpianto { get; set; }
        public DateTime? DataManutenzione { get; set; }
        public bool ModalitaCalcoloScadenzePrecedenti { get; set; }
        public bool ModalitaAggiornamentoInteroImpianto { get; set; }

        public int AnniCadenzaAnalisi { get; set; }
        public DateTime? DataScadenzaAnalisi { get; set; }

        public int AnniCadenzaManutenzione { get; set; }
        public DateTime? DataScadenzaManutenzione { get; set; }

        public int AnniCadenzaBollino { get; set; }
        public DateTime? DataScadenzaBollino { get; set; }
        public bool DataBollinoConGiorno { get; set; }

        public int AnniCadenzaContratto { get; set; }
        public DateTime? DataScadenzaContratto { get; set; }
        /// <summary>
        /// The setter replaces null with an empty request, so reading Request gives a non-null
        /// object.
        /// </summary>
        public MacchinaAggiornaScadenzeRequest Request
        {
            get => request ?? new MacchinaAggiornaScadenzeRequest();
            set => request = value ?? new MacchinaAggiornaScadenzeRequest();
        }
    }
}
