/*
 * Plain data record of a notification header for an IdCliente and IdMinuta, with a Finalizado flag
 * and a creation date.
 */
using System;

namespace ZalleVel.Models
{
    public class NotificacionesClienteCab
    {
        public int IdCliente { get; set; }
        public int IdMinuta { get; set; }
        public bool Finalizado { get; set; }
        public DateTime FechaCreacion { get; set; }
    }
}
