/*
 * Serializable pair of a field name and its value, both strings, set by the constructor and
 * changeable afterwards through their properties.
 */
namespace Controles.Objetos
{
    [System.Serializable]
    public class oLecturaTemporal
    {
        private string nombreCampo;
        private string valorCampo;

        public oLecturaTemporal(string _nombreCampo, string _valorCampo)
        {
            NombreCampo = _nombreCampo;
            ValorCampo = _valorCampo;
        }

        public string NombreCampo { get => nombreCampo; set => nombreCampo = value; }
        public string ValorCampo { get => valorCampo; set => valorCampo = value; }
    }
}
