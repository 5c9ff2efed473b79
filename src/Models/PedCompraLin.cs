/*
 * Plain data record of one line, numbered by NumLinea, under the header that shares its NumSerie,
 * NumPedido and N. Quantities, prices, discount, tax and totals are double, unlike the float
 * values of the header. Unid1 to Unid4 sit beside UnidadesTotal, UnidadesRec and UnidadesPen, and
 * each is set on its own with no link between them.
 */
namespace ZalleVel.Models
{
    public class PedCompraLin
    {
        public string NumSerie { get; set; }
        public int NumPedido { get; set; }
        public string N { get; set; }
        public int NumLinea { get; set; }
        public int CodArticulo { get; set; }
        public string Referencia { get; set; }
        public string Talla { get; set; }
        public string Color { get; set; }
        public string Descripcion { get; set; }
        public double Unid1 { get; set; }
        public double Unid2 { get; set; }
        public double Unid3 { get; set; }
        public double Unid4 { get; set; }
        public double UnidadesTotal { get; set; }
        public double UnidadesRec { get; set; }
        public double UnidadesPen { get; set; }
        public double Precio { get; set; }
        public double Dto { get; set; }
        public int TipoImpuesto { get; set; }
        public double Iva { get; set; }
        public int Req { get; set; }
        public double TotalLinea { get; set; }
        public int CodAlmacen { get; set; }
        public string Deposito { get; set; }
        public double PrecioVenta { get; set; }
        public int CodFormato { get; set; }
        public string RefFormato { get; set; }
        public string Observaciones { get; set; }
    }
}
