/*
 * Serializable pair of a field name and its value as a string, both set by the constructor and
 * changeable afterwards.
 */
using System;

namespace Controles.Objetos
{
    [Serializable]
    public class Parametro
    {
        private string campo;
        private string valor;
        public Parametro(string _campo, string _valor)
        {
            Campo = _campo;
            Valor = _valor;
        }
        public string Campo { get => campo; set => campo = value; }
        public string Valor { get => valor; set => valor = value; }
    }
}
