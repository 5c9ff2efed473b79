/*
 * Holds one dispatch against an order, with its lines in Detalle. The two migration fields and
 * FechaRecibido are nullable and stay null until set, while IdUsuarioRecibido is a plain int that
 * reads 0 instead.
 */
using System;
using System.Collections.Generic;

namespace ZalleVel.Models
{
    public class Despacho
    {
        public int Id { get; set; }
        public int NumeroDespacho { get; set; }
        public Guid GuidPedido { get; set; }
        public int IdPedido { get; set; }
        public int IdSucursal { get; set; }
        public int CodCliente { get; set; }
        public DateTime FechaDespacho { get; set; }
        public string EstadoDespacho { get; set; }
        public string Observaciones { get; set; }
        public string DocEntry { get; set; }
        public string DocNum { get; set; }
        public DateTime? FechaMigracionSap { get; set; }
        public int? IdUsuarioMigracionSap { get; set; }
        public int IdUsuarioCreacion { get; set; }
        public DateTime FechaCreacion { get; set; }
        public bool Recibido { get; set; }
        public int IdUsuarioRecibido { get; set; }
        public DateTime? FechaRecibido { get; set; }
        public Guid GuidDespacho { get; set; }
        /// <summary>
        /// Starts as an empty list, so a new instance can be iterated and appended to without a
        /// null check.
        /// </summary>
        public List<DespachoDetalle> Detalle { get; set; } = new List<DespachoDetalle>();
    }
}
