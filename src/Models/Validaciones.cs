/*
 * Result of a check: success flag, message and numeric code.
 */
namespace ZalleVel.Models
{
    public class Validaciones
    {
        public bool Resultado { get; set; }
        public string Mensaje { get; set; }
        public int Codigo { get; set; }
    }
}
