/*
 * Serializable log entry whose date, time, operation, table and user are all kept as strings, so
 * no date or time format is enforced here.
 */
namespace Controles.Objetos
{
    [System.Serializable]
    public class _oLog
    {
        private string fecha;
        private string hora;
        private string operacion;
        private string tabla;
        private string usuario;

        public string Fecha { get => fecha; set => fecha = value; }
        public string Hora { get => hora; set => hora = value; }
        public string Operacion { get => operacion; set => operacion = value; }
        public string Tabla { get => tabla; set => tabla = value; }
        public string Usuario { get => usuario; set => usuario = value; }
    }
}
