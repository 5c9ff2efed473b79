/*
 * Plain data record pairing REFPROVEEDOR with an article code, description, format reference and a
 * decimal DOSIS.
 */
namespace ZalleVel.Models
{
    public class PedValidacion
    {
        public string REFPROVEEDOR { get; set; }
        public int CODARTICULO { get; set; }
        public string DESCRIPCION { get; set; }
        public string REFFORMATO { get; set; }
        public decimal DOSIS { get; set; }
    }
}
