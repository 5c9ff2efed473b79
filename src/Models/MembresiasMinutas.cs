/*
 * Plain data record of a membership transaction against a document, with a long IdMinuta and
 * points and money balances and amounts in decimal. FechaProcesado and FechaAnulado are
 * non-nullable and stay DateTime.MinValue until set, whatever the Procesado and Anulado flags say.
 */
using System;

namespace ZalleVel.Models
{
    public class MembresiasMinutas
    {
        public long IdMinuta { get; set; }
        public int IdCliente { get; set; }
        public string Documento { get; set; }
        public string Membresia { get; set; }
        public int FO { get; set; }
        public string Serie { get; set; }
        public int Numero { get; set; }
        public string N { get; set; }
        public DateTime Fecha { get; set; }
        public string TokenCanje { get; set; }
        public decimal SaldoPuntos { get; set; }
        public decimal SaldoDinero { get; set; }
        public decimal MontoPuntos { get; set; }
        public decimal MontoDinero { get; set; }
        public bool Procesado { get; set; }
        public DateTime FechaProcesado { get; set; }
        public bool Anulado { get; set; }
        public DateTime FechaAnulado { get; set; }
    }
}
