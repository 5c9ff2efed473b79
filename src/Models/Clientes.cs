/*
 * Holds a customer's id, name and mobile number, with creation and last-change timestamps.
 */
using System;

namespace ZalleVel.Models
{
    public class Clientes
    {
        public int IdCliente { get; set; }
        public string Nombre { get; set; }
        public string Movil { get; set; }
        public DateTime FechaCreacion { get; set; }
        public DateTime FechaModificacion { get; set; }
    }
}
