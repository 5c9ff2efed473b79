/*
 * Plain data record with credit, coupon and monthly balances and amounts in decimal, plus
 * processed and annulled flags, each paired with a date. The DateTime fields are non-nullable, so
 * FechaProcesado and FechaAnulado hold DateTime.MinValue until assigned, even while Procesado and
 * Anulado are false.
 */
using System;

namespace ZalleVel.Models
{
    public class EmpleadosMinutas
    {
        /// <summary>
        /// A long here, unlike the int ids beside it.
        /// </summary>
        public long IdMinuta { get; set; }
        public int IdEmpleado { get; set; }
        public string Documento { get; set; }
        public string Pin { get; set; }
        public int FO { get; set; }
        public string Serie { get; set; }
        public int Numero { get; set; }
        public string N { get; set; }
        public DateTime Fecha { get; set; }
        public string Token { get; set; }
        public decimal SaldoCredito { get; set; }
        public decimal SaldoCupon { get; set; }
        public decimal SaldoMensual { get; set; }
        public decimal MontoCredito { get; set; }
        public decimal MontoCupon { get; set; }
        public decimal MontoMensual { get; set; }
        public bool AplicaCuponCumpleanero { get; set; }
        public bool Procesado { get; set; }
        public DateTime FechaProcesado { get; set; }
        public bool Anulado { get; set; }
        public DateTime FechaAnulado { get; set; }
    }
}
