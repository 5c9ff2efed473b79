/*
 * Declares an empty class in the shared utilities namespace, with no members.
 */
namespace ZalleVel.Utils
{
    public class ConexionSQL
    {
    }
}
