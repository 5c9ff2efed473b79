/*
 * Plain data record of a customer, with document, name, alias, address, municipality and zone ids
 * and four phone fields. IdClienteDRADEVO is a second int id alongside IdCliente.
 */
using System.Runtime.CompilerServices;

namespace ZalleVel.Models
{
    public class IPOSClientes
    {
        public int IdCliente { get; set; }
        public string DNI { get; set; }
        public string Nombre { get; set; }
        public string Alias { get; set; }
        public string Direccion { get; set; }
        public int IdMunicipio { get; set; }
        public int IdZona { get; set; }
        public string Telefono1 { get; set; }
        public string Telefono2 { get; set; }
        public string Movil1 { get; set; }
        public string Movil2 { get; set; }
        public int IdClienteDRADEVO { get; set; }
    }
}
