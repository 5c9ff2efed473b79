/*
 * Plain data record of a promotion for a customer, with print and generation dates and a float
 * discount amount.
 */
using System;

namespace ZalleVel.Models
{
    public class PromocionesClientes
    {
        public int CodCliente { get; set; }
        public int IdPromocion { get; set; }
        public DateTime FechaImpresion { get; set; }
        public DateTime FechaGeneracion { get; set; }
        public float ImporteDto { get; set; }
    }
}
