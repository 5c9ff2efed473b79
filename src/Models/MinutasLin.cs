/*
 * Plain data record of one numbered line, keyed by Sala, Mesa and CodCliente, with an article code
 * and description.
 */
namespace ZalleVel.Models
{
    public class MinutasLin
    {
        public int Sala { get; set; }
        public int Mesa { get; set; }
        public int CodCliente { get; set; }
        public int NumLinea { get; set; }
        public int CodArticulo { get; set; }
        public string Descripcion { get; set; }
    }
}
