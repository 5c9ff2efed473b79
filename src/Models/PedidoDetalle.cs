/*
 * Plain data record of an order line, with nullable ids and line number, decimal quantities and
 * prices, size and shape data, and planned and original quantities.
 */
namespace ZalleVel.Models
{
    public class PedidoDetalle
    {
        /// <summary>
        /// Nullable, unlike the matching fields of PlanificacionSucursal, so read these through
        /// HasValue or a null check.
        /// </summary>
        public short? NumLine { get; set; }
        public int? IdComponente { get; set; }
        public int? CodArticulo { get; set; }
        public string ReferenciaArticulo { get; set; }
        public string Descripcion { get; set; }
        public decimal Cantidad { get; set; }
        public decimal PrecioBruto { get; set; }
        public decimal PrecioUnit { get; set; }
        public decimal PrecioOriginalUnit { get; set; }
        public decimal TotalLinea { get; set; }
        public string Observacion { get; set; }
        public int? IdSucursal { get; set; }

        public bool EsPastelIndividual { get; set; }
        public short? IdTamanioForma { get; set; }
        public string AbrevTamanioForma { get; set; }
        public decimal Dosis { get; set; }
        public string Comentario { get; set; }

        public string PastelKeyPlantilla { get; set; }

        /// <summary>
        /// Computed on each read and cannot be set. For Descripcion "Tarta" and AbrevTamanioForma
        /// "M" it gives "Tarta M". A null abbreviation gives "Tarta " with a trailing space,
        /// because string concatenation treats null as empty.
        /// </summary>
        public string DescripcionConTamano { get { return Descripcion + " " + AbrevTamanioForma; } }

        public decimal CantidadPlanificado { get; set; }
        public decimal CantidadOriginal { get; set; }
        public bool LimitarCantidad { get; set; }
    }
}
