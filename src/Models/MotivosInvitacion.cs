/*
 * Plain data record of a reason id, its creation date and an active flag.
 */
using System;

namespace ZalleVel.Models
{
    public class MotivosInvitacion
    {
        public int IdMotivo { get; set; }
        public DateTime FechaCreacion { get; set; }
        public bool Activo { get; set; }
    }
}
