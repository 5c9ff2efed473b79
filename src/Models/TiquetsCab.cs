/*
 * Header of a ticket: document type, invoice number, room, table, date, cashier and net total. The
 * same FO, Serie, Numero and N fields appear in TiquetsLin, TiquetsLinGratis and TiquetsPag.
 */
using System;

namespace ZalleVel.Models
{
    public class TiquetsCab
    {
        public int FO { get; set; }
        public string Serie { get; set; }
        public int Numero { get; set; }
        public string N { get; set; }
        public string TipoDocumento { get; set; }
        public int NumFactura { get; set; }
        public int Sala { get; set; }
        public int Mesa { get; set; }
        public DateTime Fecha { get; set; }
        public int CodVendedor { get; set; }
        public int Caja { get; set; }
        /// <summary>
        /// Monetary amounts here are double, unlike the decimal used in Ventas and Membresias.
        /// </summary>
        public double TotalNeto { get; set; }
        public int Z { get; set; }

        public int IdTarjeta { get; set; }
        public string CodAlmacen { get; set; }
        public DateTime FechaReal { get; set; }

        public int IdSucursalValtanex { get; set; }
    }
}
