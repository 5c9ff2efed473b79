/*
 * Plain data record of a purchase order header, identified by NumSerie, NumPedido and N, with a
 * second series, number and N under the Albaran names. Totals, discounts and the currency factor
 * are float, so they hold only about seven significant digits. TipoDoc is an int here, while
 * DocumentoVenta holds its TipoDoc as a string.
 */
using System;

namespace ZalleVel.Models
{
    public class PedCompraCab
    {
        public string NumSerie { get; set; }
        public int NumPedido { get; set; }
        public string N { get; set; }
        public int CodProveedor { get; set; }
        public string SerieAlbaran { get; set; }
        public int NumeroAlbaran { get; set; }
        public string NAlbaran { get; set; }
        public DateTime FechaPedido { get; set; }
        public DateTime FechaEntrega { get; set; }
        public string EnvioPor { get; set; }
        public float TotBruto { get; set; }
        public float DtoPP { get; set; }
        public float TotDtoPP { get; set; }
        public float DtoComercial { get; set; }
        public float TotDtoComercial { get; set; }
        public float TotImpuestos { get; set; }
        public float TotNeto { get; set; }
        public int CodMoneda { get; set; }
        public float FactorMoneda { get; set; }
        public bool PortesPag { get; set; }
        public string SuPedido { get; set; }
        public bool IVAIncluido { get; set; }
        public bool TodoRecibido { get; set; }
        public int TipoDoc { get; set; }
        public DateTime Hora { get; set; }
    }
}
