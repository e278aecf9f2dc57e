/*
 * Serializable class with no members, so instances carry no data.
 */
namespace Controles.Objetos
{
    [System.Serializable]
    public class oMensaje
    {
    }
}
