/*
 * Serializable holder for an application's short name, long name and version, each a plain get/set
 * property over a private field.
 */
namespace Controles.Objetos
{
    [System.Serializable]
    public class Aplicacion
    {
        private string nombreCorto;
        private string nombreLargo;
        private string version;

        public string NombreCorto { get => nombreCorto; set => nombreCorto = value; }
        public string NombreLargo { get => nombreLargo; set => nombreLargo = value; }
        public string Version { get => version; set => version = value; }
    }
}
