/*
 * sqlite-net maps this class to a table named after it, one column per public property; Id is the
 * only integer, and every other value, including dates, times, coordinates, amounts and flags, is
 * stored and returned as text.
 */
using SQLite;

namespace App.Garvedor.Domain
{
    public class Appuntamenti
    {
        /// <summary>
        /// SQLite assigns Id on insert and sqlite-net writes it back to the object, so a new row's
        /// Id before insert is ignored; it is separate from the text IDagenda below.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string IDagenda { get; set; }
        public string agenda { get; set; }
        /// <summary>
        /// data, ora, FineOra and DataFineOra are plain strings, so ordering rows by them sorts
        /// character by character; for example "9:30" sorts after "10:00" unless the text is
        /// zero-padded.
        /// </summary>
        public string data { get; set; }
        public string ora { get; set; }
        public string nominativo { get; set; }
        public string indirizzo { get; set; }
        public string telefono { get; set; }
        public string Annotazione { get; set; }
        public string causale { get; set; }
        public string annota { get; set; }
        public string blocco { get; set; }
        public string spunta { get; set; }
        public string tecnico { get; set; }
        public string Operatore { get; set; }
        public string idmacchina { get; set; }
        public string AmPm { get; set; }
        public string OraChiamata { get; set; }
        public string dataChiamata { get; set; }
        public string FineOra { get; set; }
        public string mappa { get; set; }
        public string idcliente { get; set; }
        public string zona { get; set; }
        public string Telefono2 { get; set; }
        public string citofono { get; set; }
        public string IDCamioncino { get; set; }
        public string Camioncino { get; set; }
        public string DataInserimento { get; set; }
        public string Settore { get; set; }
        public string Scadenza { get; set; }
        public string Saldo { get; set; }
        public string Preventivato { get; set; }
        public string Gratuito { get; set; }
        public string SaldoPreventivato { get; set; }
        public string Stampa { get; set; }
        public string squadra { get; set; }
        public string iDComune { get; set; }
        public string Via { get; set; }
        public string NrCivico { get; set; }
        public string Colore { get; set; }
        public string DataFineOra { get; set; }
        public string IDCantiere { get; set; }
        public string Tiket { get; set; }
        public string referente { get; set; }
        public string Accessi { get; set; }
        /// <summary>
        /// Coordinates are text, so numeric use needs parsing with a culture whose decimal
        /// separator matches the stored values.
        /// </summary>
        public string lat { get; set; }
        public string lon { get; set; }
        public string Piano { get; set; }
        public string Interno { get; set; }
        public string Scala { get; set; }
        public string ZTL { get; set; }
        public string Parcheggio { get; set; }
        public string Km { get; set; }
        public string NotediServizio { get; set; }
        public string TipoChiamata { get; set; }
        public string TipoIntervento { get; set; }
        public string Evidenzia { get; set; }
        public string NoteTecnico { get; set; }
        public string Tipo { get; set; }
        public string Lavorato { get; set; }
        public string Carico { get; set; }
        public string GruppoTermico { get; set; }
        public string IdGruppoTermico { get; set; }
        public string CodiceImpianto { get; set; }
        public string TargaImpianto { get; set; }
        public string Apparecchio { get; set; }
        public string RfisProva { get; set; }
        public string scadenzamanutenzione { get; set; }
        public string scadenzaanalisi { get; set; }
        public string scadenzaBollino { get; set; }
        public string scadenzaContratto { get; set; }
        public string LocaleInstallazione { get; set; }
        public string tipomanutenzione { get; set; }
        /// <summary>
        /// No allowed values are enforced for Modificato or Sincronizzato; whatever flag convention
        /// they follow is kept by the code that sets and reads them.
        /// </summary>
        public string Modificato { get; set; }
        public string Sincronizzato { get; set; }
        /// <summary>
        /// DataArrivo, latArrivo and lonArrivo are independent columns; nothing here fills them
        /// together or checks that they agree.
        /// </summary>
        public string DataArrivo { get; set; }
        public string latArrivo { get; set; }
        public string lonArrivo { get; set; }
    }
}
