/*
 * Declares the public class Listado, which has no members.
 */
namespace Controles
{
    public class Listado
    {
    }
}
