/*
 * Plain data record of one phone number, with its extension and label, for a customer id.
 */
namespace ZalleVel.Models
{
    public class IPOSClientesTelefonos
    {
        public int IdCliente { get; set; }
        public string Numero { get; set; }
        public string Extension { get; set; }
        public string Etiqueta { get; set; }
    }
}
