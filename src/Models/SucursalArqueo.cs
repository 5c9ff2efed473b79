/*
 * Plain data record of a business's identity. It holds names, NIT and NRC, phones, address, postal
 * code, department, municipality, email, Giro and web, all as strings except the int Codigo.
 */
namespace ZalleVel.Models
{
    public class SucursalArqueo
    {
        public int Codigo { get; set; }
        public string Nombre { get; set; }
        public string NombreComercial { get; set; }
        public string NIT { get; set; }
        public string Telefono1 { get; set; }
        public string Telefono2 { get; set; }
        public string NRC { get; set; }
        public string Direccion { get; set; }
        public string CP { get; set; }
        public string Departamento { get; set; }
        public string Municipio { get; set; }
        public string Email { get; set; }
        public string NombreSucursal { get; set; }
        public string Giro { get; set; }
        public string Web { get; set; }
    }
}
