/*
 * sqlite-net maps this class to a table named after it, keyed by the text IdDitta, which the
 * caller must supply since there is no auto-increment; most columns are strings, with a few bools,
 * ints and one DateTime.
 */
using SQLite;
using System;

namespace App.Garvedor.Domain
{
    public class Dati_Ditta
    {
        /// <summary>
        /// Inserting a second row with an IdDitta already present fails on the primary-key
        /// constraint, while an insert-or-replace overwrites that row.
        /// </summary>
        [PrimaryKey]
        public string IdDitta { get; set; }
        public string Nome_Ditta { get; set; }
        public string Titolare { get; set; }
        public string Via { get; set; }
        public string Numero { get; set; }
        public string Cap { get; set; }
        public string Sede_Ditta_Citta { get; set; }
        public string Provincia { get; set; }
        public string N_Certificazione_Di_Abilitazione { get; set; }
        public string Citta { get; set; }
        public string Data_Rilascio { get; set; }
        public string Qualita_Titolare { get; set; }
        public string Tel_Ditta { get; set; }
        public string Partita_Iva { get; set; }
        public string Cciaa_Numero { get; set; }
        public string Prov { get; set; }
        public string Tribunale_Numero { get; set; }
        public string NatoA { get; set; }
        public string NatoIl { get; set; }
        public string ResidenteComune { get; set; }
        public string ResidenteVia { get; set; }
        public string ResidenteNr { get; set; }
        public string ResidenteCap { get; set; }
        public string CodFisc { get; set; }
        public string Email { get; set; }
        public string CodiceFiscaleDitta { get; set; }
        public string Fax { get; set; }
        public string Cellulare { get; set; }
        public string Web { get; set; }
        public string Banca { get; set; }
        public string RegimeIva { get; set; }
        public string Info { get; set; }
        public string Slogan { get; set; }
        public string SedeOperativaVia { get; set; }
        public string SedeOperativaNr { get; set; }
        public string SedeOperativaCap { get; set; }
        public string SedeOperativaCitta { get; set; }
        public string SedeOperativaPr { get; set; }
        /// <summary>
        /// sqlite-net stores bool columns as the integers 0 and 1.
        /// </summary>
        public bool VediSede { get; set; }
        public string TipoSede { get; set; }
        /// <summary>
        /// IncludiTimbro and IncludiMarchio are ints, not bools, so any value, not only 0 or 1, can
        /// be stored; the class does not restrict them.
        /// </summary>
        public int IncludiTimbro { get; set; }
        public int IncludiMarchio { get; set; }
        public string Fgas { get; set; }
        /// <summary>
        /// DataFgas is a non-nullable DateTime, so an unset value is DateTime.MinValue rather than
        /// null; its stored form depends on the connection's DateTime setting.
        /// </summary>
        public DateTime DataFgas { get; set; }
        public string SocioUnico { get; set; }        
        public string StatoLiquidazione { get; set; }
        public string RegimeFiscale { get; set; }
        public string RiferimentoAmministrazione { get; set; }
        public string Lotto { get; set; }        
        public string Cognome { get; set; }
        public string Nome { get; set; }
        public string Licenza { get; set; }
        public string IdManutentore { get; set; }
        public string Smtp { get; set; }
        public string PasswordEmail { get; set; }
        public string EmailInvio { get; set; }
        public string Firma { get; set; }
        public string CapitaleSociale { get; set; }
        public string Pec { get; set; }
        public string Token { get; set; }
        public string CodiceDestinatario { get; set; }
        public string DescrizioneIntestazione { get; set; }
        /// <summary>
        /// The trasmittente fields and CodiceDestinatario are plain text with no format checks.
        /// </summary>
        public string IdTrasmittente { get; set; }
        public string TelTrasmittente { get; set; }
        public string EmailTrasmittente { get; set; }
        public string Pec1 { get; set; }
        public string Token1 { get; set; }
        public string ArubaUserName { get; set; }
        public string ArubaPassword { get; set; }
        /// <summary>
        /// Logo and Marchio are strings here, whereas DittaReportDataSet holds the same names as
        /// byte arrays, so moving data between the two needs a conversion this class does not do.
        /// </summary>
        public string Logo { get; set; }
        public string Marchio { get; set; }
    }
}
