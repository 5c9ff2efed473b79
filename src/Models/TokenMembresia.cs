/*
 * Response about generating a membership token. Json.NET maps the snake_case JSON names to these
 * properties, and PuedeGenerar is an integer, not a bool.
 */
using Newtonsoft.Json;

namespace ZalleVel.Models
{
    public class TokenMembresia
    {
        [JsonProperty(PropertyName = "puede_generar")]
        public int PuedeGenerar { get; set; }
        [JsonProperty(PropertyName = "token")]
        public string Token { get; set; }
        [JsonProperty(PropertyName = "segundos_restantes")]
        public int SegundosRestantes { get; set; }
        [JsonProperty(PropertyName = "mensaje")]
        public string Mensaje { get; set; }
    }
}
