/*
 * Plain data record of a discount reason, holding its Dto value as a double, whether that value
 * may be changed, and three int settings.
 */
namespace ZalleVel.Models
{
    public class MotivosDescuento
    {
        public int IdMotivo { get; set; }
        public string Descripcion { get; set; }
        public double Dto { get; set; }
        public bool DtoModificable { get; set; }
        public int Aplicable { get; set; }
        public int Tipo { get; set; }
        public int AccionArticuloNoDto { get; set; }
    }
}
