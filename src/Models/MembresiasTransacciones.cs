/*
 * Plain data record of a membership transaction, keyed by client and membership. It carries
 * branch, register, vendor and document fields, a decimal Monto and Total, and a Procesado flag.
 * Its DateTime fields default to DateTime.MinValue.
 */
using System;

namespace ZalleVel.Models
{
    public class MembresiasTransacciones
    {
        public int IdCliente { get; set; }
        public string Membresia { get; set; }
        public int IdTipoTransaccion { get; set; }
        public int IdSucursal { get; set; }
        public int FO { get; set; }
        public string Serie { get; set; }
        public int Numero { get; set; }
        public string N { get; set; }
        public string TipoDocumento { get; set; }
        public DateTime FechaCaja { get; set; }
        public decimal Monto { get; set; }
        public decimal Total { get; set; }
        public bool Procesado { get; set; }
        public DateTime Fecha { get; set; }
        public int CodVendedor { get; set; }
        public string Vendedor { get; set; }
        public int Caja { get; set; }
    }
}
