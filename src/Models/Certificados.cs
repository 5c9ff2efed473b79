/*
 * Holds one gift certificate with Pin, Banda, Valor, an integer Estatus and an Impreso flag, tied
 * to a company by IdEmpresa.
 */
using System;

namespace ZalleVel.Models
{
    public class Certificados
    {
        public int IdCertificado { get; set; }
        public int IdEmpresa { get; set; }
        public string Pin { get; set; }
        public string Banda { get; set; }
        public decimal Valor { get; set; }
        public int Estatus { get; set; }
        public bool Impreso { get; set; }
        public DateTime FechaCreacion { get; set; }
    }
}
