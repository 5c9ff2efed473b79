/*
 * Holds one loyalty membership: card and client identifiers, identity documents, contact data,
 * point and money balances, and several status flags.
 */
namespace ZalleVel.Models
{
    public class Membresias
    {
        public int IdMembresia { get; set; }
        public int IdTarjeta { get; set; }
        public string Membresia { get; set; }
        public int IdCliente { get; set; }
        public string Dui { get; set; }
        public string Nombres { get; set; }
        public string Apellidos { get; set; }
        public string Pasaporte { get; set; }
        public string Celular { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Both balances are decimal, so point and money amounts keep exact fractional values.
        /// </summary>
        public decimal SaldoPuntos { get; set; }
        public decimal SaldoDinero { get; set; }
        public bool Activo { get; set; }
        public bool ActivoCajero { get; set; }
        public bool ActivoCliente { get; set; }
        public bool Bloqueado { get; set; }
    }
}
