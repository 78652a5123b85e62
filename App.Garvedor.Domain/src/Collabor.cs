/*
 * Plain holder of three text values with no table attributes.
 */
namespace App.Garvedor.Domain
{
    public class Collabor
    {
        public string IdTecnico { get; set; }
        public string Tecnico { get; set; }
        public string CostoAzienda { get; set; }
    }
}
