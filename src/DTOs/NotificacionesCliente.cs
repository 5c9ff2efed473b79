namespace ZalleVel.DTOs
{
    public class NotificacionesCliente
    {
    }
}
