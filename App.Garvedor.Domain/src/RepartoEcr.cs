/*
 * Pairs a department id and name with a tbIva; the empty constructor starts with a fresh tbIva,
 * while the other stores whatever is passed, null included.
 */
namespace App.Garvedor.Domain
{
    public class RepartoEcr
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public tbIva CodiceIva { get; set; } = new tbIva();

        public RepartoEcr()
        {
        }

        public RepartoEcr(int id, string nome, tbIva codiceIva)
        {
            this.Id = id;
            this.Nome = nome;
            this.CodiceIva = codiceIva;
        }

    }
}
