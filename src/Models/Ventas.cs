/*
 * A sale header: company, branch, document type and number, two dates, and a decimal total,
 * identified by IdComanda.
 */
using System;

namespace ZalleVel.Models
{
    public class Ventas
    {
        public int IdComanda { get; set; }
        public int IdEmpresa { get; set; }
        public int IdSucursal { get; set; }
        public string TipoDocumento { get; set; }
        public string NumeroDocumento { get; set; }
        public DateTime Fecha { get; set; }
        public DateTime FechaVenta { get; set; }
        public decimal Total { get; set; }
    }
}
