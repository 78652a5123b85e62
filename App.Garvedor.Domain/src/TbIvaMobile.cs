/*
 * Plain holder of VAT code ids and rates for stamps, interventions and spare parts, plus two stamp
 * amounts. Every value is a nullable string.
 */
namespace App.Garvedor.Domain
{
    public class TbIvaMobile
    {
        public string? IdIvaBollini { get; set; }
        public string? IvaBollini { get; set; }
        public string? IdIvaIntervento { get; set; }
        public string? ImportoBollino1 { get; set; }
        public string? ImportoBollino2 { get; set; }
        public string? IvaIntervento { get; set; }
        public string? IdIvaRicambi { get; set; }
        public string? IvaRicambi { get; set; }
    }
}
