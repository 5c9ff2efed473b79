/*
 * Declares CobrosPagos, a model class that holds no members.
 */
namespace ZalleVel.Models
{
    public class CobrosPagos
    {
    }
}
