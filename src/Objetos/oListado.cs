/*
 * Serializable description of a listing: its code, title, class name and file name, all set by the
 * constructor.
 */
using System;

namespace Controles.Objetos
{
    [Serializable]
    public class oListado
    {
        private int codigo;
        private string titulo;
        private string nombreclase;
        private string nombreArchivo;
        public oListado(int _codigo, string _titulo, string _nombreclase, string _nombrearchivo)
        {
            Codigo = _codigo;
            Titulo = _titulo;
            NombreClase = _nombreclase;
            // Writes the backing field directly; NombreArchivo reads and writes that same field,
            // so the result is the same as using the property.
            nombreArchivo = _nombrearchivo;
        }
        public int Codigo { get => codigo; set => codigo = value; }
        public string Titulo { get => titulo; set => titulo = value; }
        public string NombreClase { get => nombreclase; set => nombreclase = value; }
        public string NombreArchivo { get => nombreArchivo; set => nombreArchivo = value; }
    }
}
