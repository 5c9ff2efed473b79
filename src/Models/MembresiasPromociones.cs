/*
 * Maps a membership promotion from JSON with Newtonsoft.Json, using the snake_case keys in its
 * attributes. The date range is held as DateTime and the daily time window as TimeSpan,
 * separately. Factor is text beside a decimal Valor, and EstaActivo is a short rather than a bool.
 */
using Newtonsoft.Json;
using System;

namespace ZalleVel.Models
{
    public class MembresiasPromociones
    {
        [JsonProperty("id_promocion")]
        public int IdPromocion { get; set; }
        [JsonProperty("nombre")]
        public string Nombre { get; set; }
        [JsonProperty("descripcion")]
        public string Descripcion { get; set; }
        [JsonProperty("factor")]
        public string Factor { get; set; }
        [JsonProperty("valor")]
        public decimal Valor { get; set; }
        [JsonProperty("fecha_inicio")]
        public DateTime FechaInicio { get; set; }
        [JsonProperty("fecha_final")]
        public DateTime FechaFinal { get; set; }
        /// <summary>
        /// Newtonsoft.Json reads a TimeSpan from a string such as "08:30:00".
        /// </summary>
        [JsonProperty("hora_inicio")]
        public TimeSpan HoraInicio { get; set; }
        [JsonProperty("hora_final")]
        public TimeSpan HoraFinal { get; set; }
        [JsonProperty("monto_minimo")]
        public decimal MontoMinimo { get; set; }
        [JsonProperty("monto_maximo")]
        public decimal MontoMaximo { get; set; }
        [JsonProperty("esta_activo")]
        public short EstaActivo { get; set; }
    }
}
