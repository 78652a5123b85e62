/*
 * Plain data holder without sqlite-net attributes: Id and IdCliente are ints and everything else
 * is text, including the three scadenza fields, so comparing or sorting them works character by
 * character unless callers parse them first.
 */
namespace App.Garvedor.Domain
{
    public class Apparecchi
    {
        public int Id { get; set; }
        public int IdCliente { get; set; }
        public string scadenzamanutenzione { get; set; }
        public string scadenzaanalisi { get; set; }
        public string scadenzaBollino { get; set; }
        public string Tipo { get; set; }
        public string apparecchio { get; set; }
        public string comune { get; set; }
        public string prov { get; set; }
        public string cap { get; set; }
        public string IndUbicazione { get; set; }
        public string scala { get; set; }
        public string Piano { get; set; }
        public string INTERNO { get; set; }
        public string LocaleInstallazione { get; set; }
        public string Responsabile { get; set; }
        public string Cliente { get; set; }
        /// <summary>
        /// The phone fields keep text exactly as set; ConvertiNumeroTelefono.ToNumber can reduce
        /// such text to digits and spaces.
        /// </summary>
        public string ResponsabileTelefono { get; set; }
        public string Telefono { get; set; }
        public string Cellulare { get; set; }        
        public string TargaImpianto { get; set; }
        public string CodiceImpianto { get; set; }
    }
}
