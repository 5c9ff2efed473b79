/*
 * Plain data record of a resolution for a register and series, with its authorization date and the
 * int range from NumeroInicial to NumeroFinal. Caja is a string here.
 */
using System;

namespace ZalleVel.Models
{
    public class ResolucionFiscal
    {
        public string Caja { get; set; }
        public string Serie { get; set; }
        public string NumSerie { get; set; }
        public string Resolucion { get; set; }
        public DateTime FechaAutorizacion { get; set; }
        public int NumeroInicial { get; set; }
        public int NumeroFinal { get; set; }
    }
}
