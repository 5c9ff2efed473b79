/*
 * Plain data record pairing an int CajaFront with a string CajaManager.
 */
namespace ZalleVel.Models
{
    public class RemCajasMGR
    {
        public int CajaFront { get; set; }
        public string CajaManager { get; set; }
    }
}
