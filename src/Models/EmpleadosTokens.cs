/*
 * Plain data record tying an employee and phone number to a verification code, a long IdMinuta and
 * document fields, with a Procesado flag and date. None of the DateTime fields is nullable, so
 * each one holds DateTime.MinValue until set.
 */
using System;

namespace ZalleVel.Models
{
    public class EmpleadosTokens
    {
        public int IdEmpleadoToken { get; set; }
        public int IdEmpleado { get; set; }
        public string Celular { get; set; }
        public string CodigoVerificacion { get; set; }
        public long IdMinuta { get; set; }
        public DateTime FechaIni { get; set; }
        public int FO { get; set; }
        public string Serie { get; set; }
        public int Numero { get; set; }
        public string N { get; set; }
        public int CodVendedor { get; set; }
        public DateTime FechaCreacion { get; set; }
        public bool Procesado { get; set; }
        public DateTime FechaProcesado { get; set; }
    }
}
