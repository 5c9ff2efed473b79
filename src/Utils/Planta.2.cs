namespace ZalleVel.Utils
{
    public enum Planta
    {
        ALMACEN = 9995,
        PASTELES = 9996,
        PAN = 9997,
        ALIMENTOS = 9998
    }
}
