/*
 * Plain data record of a branch under a brand, with warehouse code, IdValtanex, and test and
 * active flags. FO is a short here, while other records hold FO as an int.
 */
namespace ZalleVel.Models
{
    public class Sucursales
    {
        public int IdSucursal { get; set; }
        public int IdMarca { get; set; }
        public string Nombre { get; set; }
        public string Abreviado { get; set; }
        public string CodAlmacen { get; set; }
        public short FO { get; set; }
        public int IdValtanex { get; set; }
        public bool Prueba { get; set; }
        public bool Activo { get; set; }
    }
}
