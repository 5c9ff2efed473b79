/*
 * Holds one line of a dispatch, with sent and received quantities and the size or form fields.
 * Newtonsoft.Json neither writes nor reads the members marked JsonIgnore, so they hold only
 * working values in memory.
 */
using Newtonsoft.Json;

namespace ZalleVel.Models
{
    public class DespachoDetalle
    {
        public int Id { get; set; }
        public int IdDespacho { get; set; }
        public int NumLine { get; set; }
        public int? IdComponente { get; set; }
        public int CodArticulo { get; set; }
        public string ReferenciaArticulo { get; set; }        
        public string Descripcion { get; set; }
        public decimal CantidadEnviado { get; set; }
        public decimal CantidadRecibido { get; set; }
        public short IdTamanioForma { get; set; }
        public string AbrevTamanioForma { get; set; }
        public decimal Dosis { get; set; }
        public int? IdPedidoDetalle { get; set; }
        public int IdPlantilla { get; set; }

        [JsonIgnore]
        public decimal CantidadDespachado { get; set; }
        [JsonIgnore]
        public decimal CantidadPendiente { get; set; }
        [JsonIgnore]
        public decimal CantidadPedido { get; set; }
        [JsonIgnore]
        public bool Despachado { get; set; }

        [JsonIgnore]
        public string DescripcionConTamano { get { return Descripcion + " " + AbrevTamanioForma;} }

        public string Observaciones { get; set; }
    }
}
