/*
 * Holds employee data for JSON exchange through Newtonsoft.Json, with EmpleadosBeneficios as the
 * element type of the EmpleadoBeneficio list. Properties without attributes keep their C# names in
 * JSON.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ZalleVel.Models
{
    public class Empleados
    {
        public int IdEmpleado { get; set; }
        /// <summary>
        /// Read and written as "Codigo" in JSON, not "PIN".
        /// </summary>
        [JsonProperty(PropertyName = "Codigo")]
        public string PIN { get; set; }
        public int IdTarjeta { get; set; }
        public string Banda { get; set; }
        public string Nombres { get; set; }
        public string Apellidos { get; set; }
        public string DUI { get; set; }
        public string NIT { get; set; }
        public string Domicilio { get; set; }
        public string Telefono { get; set; }
        public string Celular { get; set; }
        /// <summary>
        /// Read and written as "Correo" in JSON.
        /// </summary>
        [JsonProperty(PropertyName = "Correo")]
        public string Email { get; set; }
        /// <summary>
        /// Newtonsoft.Json carries a byte array as a base64 string.
        /// </summary>
        public byte[] Imagen { get; set; }
        public decimal LimiteCredito { get; set; }
        public decimal MontoCredito { get; set; }
        public decimal LimiteCupon { get; set; }
        public decimal MontoCupon { get; set; }
        public bool Activo { get; set; }
        /// <summary>
        /// Null until assigned, so code that iterates it must check for null first.
        /// </summary>
        public List<EmpleadosBeneficios> EmpleadoBeneficio { get; set; }
        public bool FirmaPendiente { get; set; }
        /// <summary>
        /// These two start as empty strings rather than null, so a new object serializes them as
        /// "".
        /// </summary>
        public string NotificacionTel { get; set; } = string.Empty;
        public string PinSeguridad { get; set; } = string.Empty;
    }

    public class EmpleadosBeneficios
    {
        public int IdEmpleado { get; set; }
        public int IdMarca { get; set; }
        public decimal LimiteCupon { get; set; }
        public decimal MontoCupon { get; set; }
    }
}
