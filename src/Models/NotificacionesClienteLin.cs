/*
 * Plain data record of one numbered message line, keyed by IdCliente, IdMinuta and NumLin.
 * IdMinuta is an int here, where several other records use long.
 */
using System;

namespace ZalleVel.Models
{
    public class NotificacionesClienteLin
    {
        public int IdCliente { get; set; }
        public int IdMinuta { get; set; }
        public int NumLin { get; set; }
        public string Mensaje { get; set; }
        public DateTime FechaCreacion { get; set; }
    }
}
