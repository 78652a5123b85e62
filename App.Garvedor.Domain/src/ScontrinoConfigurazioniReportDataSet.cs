/*
 * Extends the receipt settings with one tbIva for each department slot, Reparto1 through Reparto4.
 */
namespace App.Garvedor.Domain
{
    public class ScontrinoConfigurazioniReportDataSet : ScontriniConfigurazioni
    {
        public tbIva Reparto1CodiceIva { get; set; }
        public tbIva Reparto2CodiceIva { get; set; }
        public tbIva Reparto3CodiceIva { get; set; }
        public tbIva Reparto4CodiceIva { get; set; }
    }

}
