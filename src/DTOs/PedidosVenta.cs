/*
 * Describes one customer sales order: its net total, amount paid and amount pending, its order and
 * delivery dates, and its origin and delivery branches.
 */
using System;

namespace ZalleVel.DTOs
{
    public class PedidosVenta
    {
        public int Orden { get; set; }
        public String SucursalOrigen { get; set; }
        public String SucursalEntrega { get; set; }
        public String NombreCliente { get; set; }
        public Decimal TotalNeto { get; set; }
        public Decimal Abonado { get; set; }
        public Decimal Pendiente { get; set; }
        public DateTime FechaPedido { get; set; }
        public DateTime FechaEntrega { get; set; }
        public Guid GUID { get; set; }
        /// <summary>
        /// This is the only nullable date, so it can be absent, while the other dates default to
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? UltimaFechaAbono { get; set; }

    }
}
