/*
 * Plain pair of text ids with no table attributes.
 */
namespace App.Garvedor.Domain
{
    public class AppuntamentiMacchine
    {
        public string IdAgenda { get; set; } 
        public string IdMacchine { get; set; }
    }
}
