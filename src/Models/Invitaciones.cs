/*
 * Plain data record of one invitation line, identified by reason, branch, document fields and
 * NumLinea, with article, units and default price. Unidades and PrecioDefecto are double. The
 * vendor appears both as the CodVendedor id and as the Vendedor name.
 */
using System;

namespace ZalleVel.Models
{
    public class Invitaciones
    {
        public int IdInvitacion { get; set; }
        public int IdMotivo { get; set; }
        public int IdSucursal { get; set; }
        public int FO { get; set; }
        public string Serie { get; set; }
        public int Numero { get; set; }
        public string N { get; set; }
        public int NumLinea { get; set; }
        public DateTime FechaCaja { get; set; }
        public int CodArticulo { get; set; }
        public string Descripcion { get; set; }
        public double Unidades { get; set; }
        public double PrecioDefecto { get; set; }
        public string Observacion { get; set; }
        public DateTime Fecha { get; set; }
        public int CodVendedor { get; set; }
        public string Vendedor { get; set; }
        public int Caja { get; set; }
        public int TipoDelivery { get; set; }
    }
}
