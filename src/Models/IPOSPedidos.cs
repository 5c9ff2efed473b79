/*
 * Plain data record of an order header, with state, cashier, customer, zone and branch data and
 * its totals. The amounts are double, so they carry binary floating-point rounding. The employee
 * and membership records use decimal for their amounts instead.
 */
using System;

namespace ZalleVel.Models
{
    public class IPOSPedidos
    {
        public int IdPedido { get; set; }
        public DateTime Fecha { get; set; }
        public int IdEstadoPedido { get; set; }
        public int IdCajero { get; set; }
        public string NombreCajero { get; set; }
        public int IdCliente { get; set; }
        public string NombreCliente { get; set; }
        public string AliasCliente { get; set; }
        public int IdZona { get; set; }
        public int IdValtanex { get; set; }
        public string NombreSucursal { get; set; }
        public double TotalBruto { get; set; }
        public double Descuento { get; set; }
        public double TotalDescuentos { get; set; }
        public double TotalCargos { get; set; }
        public double TotalImpuestos { get; set; }
        public double TotalNeto { get; set; }
        public string Observacion { get; set; }
        public string TipoDocumento { get; set; }
    }
}
