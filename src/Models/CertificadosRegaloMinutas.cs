/*
 * Holds one movement on a gift certificate, with Monto and Saldo. FO and Numero are nullable, so a
 * movement need not point at a document, while the non-nullable dates read DateTime.MinValue until
 * they are assigned.
 */
using System;

namespace ZalleVel.Models
{
    public class CertificadosRegaloMinutas
    {
        public Int64 IdMinuta { get; set; }
        public int IdCertificadoRegalo { get; set; }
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
        public decimal Saldo { get; set; }
    }
}
