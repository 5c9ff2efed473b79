/*
 * Plain data record of one planned article, with plan, detail, component and template ids, article
 * data and a planned quantity.
 */
namespace ZalleVel.Models
{
    public class PlanificacionSucursal
    {
        public int Id { get; set; }
        public int IdPlanificacion { get; set; }
        public int IdPlanificacionDetalle { get; set; }
        public int IdComponente { get; set; }
        public int CodArticulo { get; set; }
        public string ReferenciaArticulo { get; set; }
        public string Descripcion { get; set; }
        public string RefFormato { get; set; }
        public decimal Dosis { get; set; }
        public short IdTamanioForma { get; set; }
        /// <summary>
        /// A short, so quantities above 32767 do not fit. PedidoDetalle holds its planned quantity
        /// as a decimal.
        /// </summary>
        public short CantidadPlanificada { get; set; }
        public int IdPlantilla { get; set; }
        public bool LimitarCantidad { get; set; }
    }
}
