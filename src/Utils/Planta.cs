/*
 * Assigns each production area an explicit numeric code from 9994 to 9998.
 */
namespace ZalleVel.Utils
{
    public enum Planta {
        ALMACEN = 9995,
        PASTELES = 9996,
        PAN = 9997,
        ALIMENTOS = 9998,
        DULCE = 9994
    }
}
