/*
 * Plain data record of a reason, with name, description, U_Concepto, creation date and an active
 * flag.
 */
using System;

namespace ZalleVel.Models
{
    public class Motivos
    {
        public int IdMotivo { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public string U_Concepto { get; set; }
        public DateTime FechaCreacion { get; set; }
        public bool Activo { get; set; }
    }
}
