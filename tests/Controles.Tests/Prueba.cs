using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Controles.Objetos;

namespace Controles.Tests
{
    /// <summary>
    /// Ayudas comunes de las pruebas: base de datos nueva arrancada como un programa anfitrión y respuesta a diálogos
    /// </summary>
    public static class Prueba
    {
        /// <summary>
        /// Folder holding DATOS.DAT and the other data files, below the application directory.
        /// </summary>
        public static string DirectorioDatos => Funciones.Archivos.DirectorioAplicacion() + "DATOS";

        public static void BaseDatosNueva(params Tabla[] tablasHost)
        {
            // Pooled connections are closed first so the folder holding the database can be
            // deleted.
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            if (Directory.Exists(DirectorioDatos))
                Directory.Delete(DirectorioDatos, true);
            VariablesGlobales.NombreAplicacion = "PRUEBAS";
            VariablesGlobales.CodigoPrograma = 999;
            VariablesGlobales.AbreviaturaAplicacion = "PRUEB";
            VariablesGlobales.Estructura = new BaseDatos();
            // Host tables are added before ArrancaSistema so that starting the system creates
            // them.
            VariablesGlobales.Estructura.Tablas.AddRange(tablasHost);
            Funciones.Aplicacion.ArrancaSistema(false, false);
        }

        public static void AlAbrirse(Action<Form> accion)
        {
            // Snapshot of the forms open now; the timer then picks the first visible form not in
            // it.
            Form[] abiertas = Application.OpenForms.Cast<Form>().ToArray();
            // A Windows Forms timer ticks on the UI thread, also inside a modal dialog's message
            // loop, so the callback can act while the tested call is still blocked.
            Timer temporizador = new Timer { Interval = 50 };
            temporizador.Tick += (s, e) =>
            {
                Form nueva = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !abiertas.Contains(f) && f.Visible);
                if (nueva == null)
                    return;
                // The timer is stopped and disposed before the callback, so it acts once even if
                // the callback opens another form.
                temporizador.Stop();
                temporizador.Dispose();
                accion(nueva);
            };
            temporizador.Start();
        }

        public static void Pulsar(Form formulario, string texto)
        {
            // First fails if no button has exactly that caption.
            Todos(formulario).OfType<Button>().First(b => b.Text == texto).PerformClick();
        }

        /// <summary>
        /// Depth-first walk: each control is yielded before its descendants.
        /// </summary>
        internal static System.Collections.Generic.IEnumerable<Control> Todos(Control padre)
        {
            foreach (Control c in padre.Controls)
            {
                yield return c;
                foreach (Control h in Todos(c))
                    yield return h;
            }
        }
    }
}
