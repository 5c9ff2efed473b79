using System;

namespace ZalleVel.DTOs
{
    public class PedidosVenta
    {
        public int Orden { get; set; }
        public string SucursalOrigen { get; set; }
        public string SucursalEntrega { get; set; }
        public string NombreCliente { get; set; }
        public decimal TotalNeto { get; set; }
        public decimal Abonado { get; set; }
        public decimal Pendiente { get; set; }
        public DateTime FechaPedido { get; set; }
        public DateTime FechaEntrega { get; set; }
        public Guid GUID { get; set; }
        public DateTime? UltimaFechaAbono { get; set; }
        
    }
}
