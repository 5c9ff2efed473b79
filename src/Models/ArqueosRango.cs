/*
 * Holds the Inicial and Final numbers for one document Tipo.
 */
namespace ZalleVel.Models
{
    public class ArqueosRango
    {
        public string Tipo { get; set; }
        public int Inicial { get; set; }
        public int Final { get; set; }
    }
}
