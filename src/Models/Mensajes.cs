/*
 * Plain data record holding a single message string.
 */
namespace ZalleVel.Models
{
    public class Mensajes
    {
        public string Mensaje { get; set; }
    }
}
