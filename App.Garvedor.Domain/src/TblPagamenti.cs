/*
 * Payment type lookup entry: an id and its description, both as strings.
 */
namespace App.Garvedor.Domain
{
    public class TblPagamenti
    {
        public string? IdPagamento { get; set; }
        public string? Pagamento { get; set; }
    }
}
