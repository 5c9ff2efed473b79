/*
 * Plain data record of a company, holding its id, code, name, abbreviation and active flag.
 */
namespace ZalleVel.Models
{
    public class Empresas
    {
        public int IdEmpresa { get; set; }
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        public string Abreviado { get; set; }
        public bool Activo { get; set; }
    }
}
