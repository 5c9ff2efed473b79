/*
 * Holds one coupon code of a campaign. The Uso fields and the Creacion fields each hold an FO,
 * Serie, Numero, N and date, and until they are set the ints read 0 and the dates read
 * DateTime.MinValue.
 */
using System;

namespace ZalleVel.Models
{
    public class CuponDescuentoLin
    {
        public int IdCuponDescuentoLin { get; set; }
        public int IdCuponDescuentoCab { get; set; }
        public string Codigo { get; set; }
        public bool Usado { get; set; }
        public int FOUso { get; set; }
        public string SerieUso { get; set; }
        public int NumeroUso { get; set; }
        public string NUso { get; set; }
        public DateTime FechaUso { get; set; }
        public int FOCreacion { get; set; }
        public string SerieCreacion { get; set; }
        public int NumeroCreacion { get; set; }
        public string NCreacion { get; set; }
        public DateTime FechaCreacion { get; set; }
    }
}
