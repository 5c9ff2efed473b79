/*
 * Holds one coupon code together with its campaign, repeating the fields of CuponDescuentoCab and
 * CuponDescuentoLin in one flat row.
 */
using System;

namespace ZalleVel.Models
{
    public class CuponDescuento
    {
        public int IdCuponDescuentoCab { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public int IdEmpresaMarca { get; set; }
        public short Tipo { get; set; }
        public decimal Valor { get; set; }
        public DateTime FechaInicio { get; set; }
        public DateTime FechaFinal { get; set; }
        public decimal MontoMinimo { get; set; }
        public bool Activo { get; set; }
        public int IdCuponDescuentoLin { get; set; }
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
        /// <summary>
        /// Both source records have a FechaCreacion, but this row has only one, so only one of the
        /// two dates can be carried; the shared IdCuponDescuentoCab also appears once.
        /// </summary>
        public DateTime FechaCreacion { get; set; }
    }
}
