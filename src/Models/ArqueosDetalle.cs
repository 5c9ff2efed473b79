/*
 * Holds one breakdown row of a cash count: a Total and a Transacciones count for a document type
 * and tax rate inside a group.
 */
namespace ZalleVel.Models
{
    public class ArqueosDetalle
    {
        public int Grupo { get; set; }
        public string NombreGrupo { get; set; }
        public int OrdenDoc { get; set; }
        public string TipoDoc { get; set; }
        public int CodTipoTasa { get; set; }
        public string NombreTasa { get; set; }
        public double Total { get; set; }
        public int Transacciones { get; set; }
    }
}
