namespace ZalleVel.DTOs
{
    public class SucursalValtanex
    {
        public int IdSucursal { get; set; }
        public string NombreSucursal { get; set; }
        public string AbreviadoSucursal { get; set; }
        public int IdValtanexSucursal { get; set; }
        public int IdMarca { get; set; }
        public string NombreMarca { get; set; }
        public int IdValtanexMarca { get; set; }
        public int FO { get; set; }
    }
}
