/*
 * Maps a membership record to and from JSON with Newtonsoft.Json, binding each property to the
 * snake_case key in its JsonProperty attribute. MembresiasWeb names its properties after the same
 * keys and types its state flags as bool. This class types activo, activo_cajero, activo_cliente
 * and bloqueado as int, so it expects numeric flags.
 */
using Newtonsoft.Json;
using System;

namespace ZalleVel.Models
{
    public class MembresiasAPI
    {
        [JsonProperty(PropertyName = "id_membresia")]
        public int IdMembresia { get; set; }
        [JsonProperty(PropertyName = "membresia")]
        public string Membresia { get; set; }
        [JsonProperty(PropertyName = "id_cliente")]
        public int IdCliente { get; set; }
        [JsonProperty(PropertyName = "dui")]
        public string Dui { get; set; }
        [JsonProperty(PropertyName = "nombres")]
        public string Nombres { get; set; }
        [JsonProperty(PropertyName = "apellidos")]
        public string Apellidos { get; set; }
        [JsonProperty(PropertyName = "pasaporte")]
        public string Pasaporte { get; set; }
        [JsonProperty(PropertyName = "celular")]
        public string Celular { get; set; }
        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }
        /// <summary>
        /// Newtonsoft.Json parses this from a date string. A missing key leaves DateTime.MinValue.
        /// </summary>
        [JsonProperty(PropertyName = "fecha_nacimiento")]
        public DateTime FechaNacimiento { get; set; }
        [JsonProperty(PropertyName = "id_tipo_cliente")]
        public int IdTipoCliente { get; set; }
        [JsonProperty(PropertyName = "tipo_cliente")]
        public string TipoCliente { get; set; }
        /// <summary>
        /// Decimal keeps the balances free of binary rounding.
        /// </summary>
        [JsonProperty(PropertyName = "saldo_puntos")]
        public decimal SaldoPuntos { get; set; }
        [JsonProperty(PropertyName = "saldo_dinero")]
        public decimal SaldoDinero { get; set; }
        /// <summary>
        /// Read as an integer, so code that tests these flags compares numbers rather than true or
        /// false.
        /// </summary>
        [JsonProperty(PropertyName = "activo")]
        public int Activo { get; set; }
        [JsonProperty(PropertyName = "activo_cajero")]
        public int ActivoCajero { get; set; }
        [JsonProperty(PropertyName = "activo_cliente")]
        public int ActivoCliente { get; set; }
        [JsonProperty(PropertyName = "bloqueado")]
        public int Bloqueado { get; set; }
        [JsonProperty(PropertyName = "fecha_actualizacion")]
        public DateTime FechaActualizacion { get; set; }
    }
}
