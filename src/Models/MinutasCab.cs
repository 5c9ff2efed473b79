/*
 * Plain data record of a header keyed by Sala, Mesa and CodCliente. It carries a long IdMinuta,
 * double totals and percentages, a discount reason id and a start date.
 */
using System;

namespace ZalleVel.Models
{
    public class MinutasCab
    {
        public int Sala { get; set; }
        public int Mesa { get; set; }
        public int CodCliente { get; set; }
        public string Serie { get; set; }
        public int Numero { get; set; }
        public string N { get; set; }
        public long IdMinuta { get; set; }
        public double TotalNeto { get; set; }
        public double PorcCargo { get; set; }
        public int IdMotivoDto { get; set; }
        public double PropinaDef { get; set; }
        public DateTime FechaIni { get; set; }
    }
}
