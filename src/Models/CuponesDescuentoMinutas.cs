/*
 * Holds one movement on a discount coupon, shaped like the gift-certificate movement but without
 * Saldo. FO and Numero are nullable, and unset dates read DateTime.MinValue.
 */
using System;

namespace ZalleVel.Models
{
    public class CuponesDescuentoMinutas
    {
        public Int64 IdMinuta { get; set; }
        public int IdCuponDescuento { get; set; }
        public int? FO { get; set; }
        public string Serie { get; set; }
        public int? Numero { get; set; }
        public string N { get; set; }
        public int IdTipoTransaccion { get; set; }
        public DateTime Fecha { get; set; }
        public decimal Monto { get; set; }
        public bool Procesado { get; set; }
        public DateTime FechaProcesado { get; set; }
        public bool Anulado { get; set; }
        public DateTime FechaAnulado { get; set; }
    }
}
