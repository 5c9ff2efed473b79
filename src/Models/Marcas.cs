/*
 * Plain data record of a brand, linked to a company through IdEmpresa.
 */
namespace ZalleVel.Models
{
    public class Marcas
    {
        public int IdMarca { get; set; }
        public string Nombre { get; set; }
        public int IdEmpresa { get; set; }
        public bool Activo { get; set; }
    }
}
