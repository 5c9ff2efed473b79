/*
 * Holds a coupon campaign: Tipo and Valor, the window from FechaInicio to FechaFinal, MontoMinimo
 * and an Activo flag; CuponDescuentoLin rows point back to it through IdCuponDescuentoCab.
 */
using System;
using System.Xml.Serialization;

namespace ZalleVel.Models
{
    public class CuponDescuentoCab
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
        public DateTime FechaCreacion { get; set; }
    }
}
