/*
 * Plain data record of two string levels and a selection flag.
 */
namespace ZalleVel.Models
{
    public class Habitacion
    {
        public string Nivel1 { get; set; }
        public string Nivel2 { get; set; }
        public bool Seleccion { get; set; }
    }
}
