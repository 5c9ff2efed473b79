/*
 * A sale record for a client: amount, sale date, document and branch references, membership code,
 * and a Procesado flag.
 */
using System;

namespace ZalleVel.Models
{
    public class TransaccionPendiente
    {
        public int Tipo { get; set; }
        public int IdCliente { get; set; }
        public decimal Venta { get; set; }
        public DateTime FechaVenta { get; set; }
        public int ComandaId { get; set; }
        public int Documento { get; set; }
        public string TipoDocumento { get; set; }
        public bool Procesado { get; set; }
        public int SucursalId { get; set; }
        public string Membresia { get; set; }
    }
}
