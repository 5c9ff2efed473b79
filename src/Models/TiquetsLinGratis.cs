/*
 * Has the same fields as TiquetsLin plus a reason id, reason text and a free-text observation. It
 * does not inherit from TiquetsLin, so a change to one class does not carry over to the other.
 */
namespace ZalleVel.Models
{
    public class TiquetsLinGratis
    {
        public int FO { get; set; }
        public string Serie { get; set; }
        public int Numero { get; set; }
        public string N { get; set; }
        public int NumLinea { get; set; }
        public int CodArticulo { get; set; }
        public string Descripcion { get; set; }
        public double Unidades { get; set; }
        public double Precio { get; set; }
        public double PrecioIVA { get; set; }
        public double PrecioDefecto { get; set; }
        public string Tipo { get; set; }
        public int TipoDelivery { get; set; }

        public int IdMotivo { get; set; }
        public string Motivo { get; set; }
        public string Observacion { get; set; }
    }
}
