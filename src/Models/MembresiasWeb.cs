/*
 * Plain data record whose property names are themselves the snake_case keys, so a name-based
 * mapper can bind it without attributes. State flags are bool here, and estado_cliente adds a text
 * state. Unlike MembresiasAPI, it has no pasaporte or fecha_actualizacion.
 */
using System;

namespace ZalleVel.Models
{
    public class MembresiasWeb
    {
        public int id_membresia { get; set; }
        public string membresia { get; set; }
        public int id_cliente { get; set; }
        public string dui { get; set; }
        public string nombres { get; set; }
        public string apellidos { get; set; }
        public string celular { get; set; }
        public string email { get; set; }
        public DateTime fecha_nacimiento { get; set; }
        public int id_tipo_cliente { get; set; }
        public string tipo_cliente { get; set; }
        public decimal saldo_puntos { get; set; }
        public decimal saldo_dinero { get; set; }
        public string estado_cliente { get; set; }
        public bool activo_membresia { get; set; }
        public bool activo { get; set; }
        public bool activo_cajero { get; set; }
        public bool activo_cliente { get; set; }
        public bool bloqueado { get; set; }
    }
}
