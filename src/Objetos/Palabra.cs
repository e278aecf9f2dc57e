/*
 * Serializable pair holding one word in Spanish and in English, both set by the constructor.
 */
using System;

namespace Controles.Objetos
{
    [Serializable]
    public class Palabra
    {
        public Palabra(string _espanol, string _ingles)
        {
            Espanol = _espanol;
            Ingles = _ingles;
        }
        public string Espanol { get; set; }
        public string Ingles { get; set; }
    }
}
