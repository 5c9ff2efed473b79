/*
 * Plain data record of an employee transaction, with branch, register and document identifiers and
 * decimal credit, coupon and total amounts. Procesado starts false, and both DateTime fields start
 * at DateTime.MinValue until set.
 */
using System;

namespace ZalleVel.Models
{
    public class EmpleadosTransacciones
    {
        public int IdEmpleado { get; set; }
        public int IdTipoTransaccion { get; set; }
        public int IdSucursal { get; set; }
        public int FO { get; set; }
        public string Serie { get; set; }
        public int Numero { get; set; }
        public string N { get; set; }
        public string TipoDocumento { get; set; }
        public DateTime FechaCaja { get; set; }
        public decimal MontoCredito { get; set; }
        public decimal MontoCupon { get; set; }
        public decimal Total { get; set; }
        public bool Procesado { get; set; }
        public DateTime Fecha { get; set; }
        public int Caja { get; set; }

    }
}
