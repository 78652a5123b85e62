/*
 * Plain settings object holding four independent boolean flags, each false until a caller sets it.
 */
namespace AlveRen.GarveDor.Reports.IText7.Reports.Interventi
{
    public class InterventoReportOptions
    {

        public bool DisplayCodiceArticolo { get; set; }

        public bool DisplayGrigliaRighi { get; set; }

        public bool DisplayCostiDipendenti { get; set; }

        public bool DisplayAcconti { get; set; }


    }
}
