namespace ZalleVel.DTOs
{
    public class Fajas
    {
        public int Cantidad { get; set; }
        public decimal MontoFaja { get; set; }
    }
}
