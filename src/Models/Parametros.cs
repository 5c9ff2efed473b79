using System;

namespace ZalleVel.Models
{
    /// <summary>
    /// Plain data record of a named setting, with key, description and creation date. Valor is held
    /// as text, and Tipo is also a string.
    /// </summary>
    public class Parametros
    {
        public int IdParametro { get; set; }
        public string Nombre { get; set; }
        public string Clave { get; set; }
        public string Descripcion { get; set; }
        public string Tipo { get; set; }
        public string Valor { get; set; }
        public DateTime FechaCreacion { get; set; }
    }
}
