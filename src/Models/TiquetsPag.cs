/*
 * One payment on a ticket: a payment-method code and the amount paid.
 */
namespace ZalleVel.Models
{
    public class TiquetsPag
    {
        public int FO { get; set; }
        public string Serie { get; set; }
        public int Numero { get; set; }
        public string N { get; set; }
        public int CodFormaPago { get; set; }
        public double Importe { get; set; }
    }
}
