/*
 * Plain data holder with settable properties and no logic. It ties a coupon-style record (code,
 * name, balance, amount and exchange confirmation) to a document's Serie, Numero and N, and its
 * nullable FO and Numero may be left empty.
 */
using System;

namespace ZalleVel.Models
{
    public class CuponesOKYMinutas
    {
        public int IdCuponOKY { get; set; }
        public short? FO { get; set; }
        public string Serie { get; set; }
        public int? Numero { get; set; }
        public string N { get; set; }
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        public decimal Saldo { get; set; }
        public string SKU { get; set; }
        public int IdTipoTransaccion { get; set; }
        public decimal Monto { get; set; }
        public string IdCanje { get; set; }
        public string CodigoConfirmacionCanje { get; set; }
    }
}
