/*
 * A plain set of five flags. One chooses whether the update applies to the group, and the other
 * four choose which expiry dates (manutenzione, analisi, bollino, contratto) to update. They match
 * the Update flags of MacchinaAggiornaScadenzeRequest.
 */
namespace App.Garvedor.mysql.ViewModels.Forms.Models
{
    public class MacchinaOpzioniAggiornamentoScadenzeFormViewData
    {
        public bool UpdateGruppo { get; set; }
        public bool UpdateScadenzaManutenzione { get; set; }
        public bool UpdateScadenzaAnalisi { get; set; }
        public bool UpdateScadenzaBollino { get; set; }
        public bool UpdateScadenzaContratto { get; set; }

        /// <summary>
        /// Leaves every flag false.
        /// </summary>
        public MacchinaOpzioniAggiornamentoScadenzeFormViewData()
        {
        }

        /// <summary>
        /// Sets all five flags in one call, with the arguments in the same order as the properties.
        /// </summary>
        public MacchinaOpzioniAggiornamentoScadenzeFormViewData(
            bool updateGruppo, 
            bool updateScadenzaManutenzione, 
            bool updateScadenzaAnalisi, 
            bool updateScadenzaBollino, 
            bool updateScadenzaContratto)
        {
            UpdateGruppo = updateGruppo;
            UpdateScadenzaManutenzione = updateScadenzaManutenzione;
            UpdateScadenzaAnalisi = updateScadenzaAnalisi;
            UpdateScadenzaBollino = updateScadenzaBollino;
            UpdateScadenzaContratto = updateScadenzaContratto;
        }
    }
}
