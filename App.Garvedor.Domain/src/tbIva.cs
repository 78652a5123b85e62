/*
 * VAT code row. ScontrinoHelper compares Idiva with the department settings and parses Iva as a
 * percentage.
 */
namespace App.Garvedor.Domain
{
    public class tbIva
    {
        public string? Idiva { get; set; }
        public string? DescrizioneIva { get; set; }
        public string? Iva { get; set; }
        public string Natura { get; set; }
        public string? Predefinita { get; set; }
    }
}
