/*
 * Plain data record linking a card id and alias to the Sala, Mesa and CodCliente key, with a date.
 */
using System;

namespace ZalleVel.Models
{
    public class TarjetaMinutas
    {
        public int Sala { get; set; }
        public int Mesa { get; set; }
        public int CodCliente { get; set; }
        public int IdTarjeta { get; set; }
        public string AliasTarjeta { get; set; }
        public DateTime Fecha { get; set; }
    }
}
