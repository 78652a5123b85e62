/*
 * Plain brand record pairing an id with a description.
 */
namespace App.Garvedor.Domain
{
    public class Marche
    {
        public string IdMarca { get; set; }
        public string Descrizione { get; set; }
    }
}
