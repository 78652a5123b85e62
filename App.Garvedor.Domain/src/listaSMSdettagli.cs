/*
 * Describes one recipient of a message list: name, phone and a personal message, plus flags for
 * whether to send and whether the message went out by SMS or WhatsApp.
 */
namespace App.Garvedor.Domain
{
    public class listaSMSdettagli
    {
        public int ID { get; set; }
        public int IDLista { get; set; }
        public string nomecliente { get; set; }
        public string telefono { get; set; }
        public string Messaggiocliente { get; set; }
        public bool CheckInvio { get; set; }
        public bool CheckInviatoSms { get; set; }
        public bool CheckInviatoWhatsApp { get; set; }
    }
}
