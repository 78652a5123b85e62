/*
 * Describes a named message list with a short text, a long text and a date kept as a string.
 */
namespace App.Garvedor.Domain
{
    public class listaSMS
    {
        public int ID { get; set; }
        public string TestoListaBreve { get; set; }
        public string TestoListaLungo { get; set; }
        public string Data { get; set; }
        public string NomeLista { get; set; }
    }
}
