/*
 * Start-up tests. Each one begins with a fresh database from Prueba.BaseDatosNueva and then checks
 * the state that start-up leaves behind: the data file, the connection string and the rows in the
 * first tables. They also cover choosing one of several .DAT files and the first-use e-mail
 * screen. Windows are driven by handlers given to Prueba.AlAbrirse, set before the call that opens
 * them.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Controles.Tests
{
    public class ArranqueTests
    {
        [Fact]
        public void ArrancaSistemaCreaLaBaseDeDatosYSusTablas()
        {
            Prueba.BaseDatosNueva();

            Assert.True(File.Exists(Path.Combine(Prueba.DirectorioDatos, "DATOS.DAT")));
            Assert.EndsWith("DATOS.DAT", VariablesGlobales.ArchivoBaseDatos);
            Assert.Contains("DATOS.DAT", VariablesGlobales.CadenaConexion);
            Assert.True(VariablesGlobales.EsDemo);
            // A new database is expected to hold exactly one PARAMETROS row and no rows in
            // ERRORES, LOG or USUARIOS. ValorConsulta returns the count as a string, so the test
            // compares it with "1" and "0".
            Assert.Equal("1", Funciones.Datos.ValorConsulta("SELECT COUNT(*) FROM PARAMETROS"));
            foreach (string tabla in new[] { "ERRORES", "LOG", "USUARIOS" })
                Assert.Equal("0", Funciones.Datos.ValorConsulta("SELECT COUNT(*) FROM " + tabla));
        }

        [Fact]
        public void ConVariasBasesDeDatosArrancaEnLaElegida()
        {
            Prueba.BaseDatosNueva();
            // An empty SQLite file beside DATOS.DAT gives start-up two databases to offer. The
            // combo item "EMPRESA2" is the file name without its extension.
            System.Data.SQLite.SQLiteConnection.CreateFile(Path.Combine(Prueba.DirectorioDatos, "EMPRESA2.DAT"));

            Prueba.AlAbrirse(f =>
            {
                f.Controls.OfType<ComboBox>().First().SelectedItem = "EMPRESA2";
                Prueba.Pulsar(f, "ENTRAR EN LA BASE DE DATOS");
            });
            // Because the handler was set first, it runs on the start-up window: it selects
            // EMPRESA2 and presses the button that enters that database.
            Funciones.Aplicacion.ArrancaSistema(false, true);

            Assert.EndsWith("EMPRESA2.DAT", VariablesGlobales.ArchivoBaseDatos);
            Assert.Contains("EMPRESA2.DAT", VariablesGlobales.CadenaConexion);
            // EMPRESA2.DAT was created empty, so finding one PARAMETROS row in it shows that its
            // tables and first row were made when it was entered.
            Assert.Equal("1", Funciones.Datos.ValorConsulta("SELECT COUNT(*) FROM PARAMETROS"));
        }

        [Fact]
        public void PrimerUsoRechazaUnCorreoNoValidoYGuardaElValido()
        {
            Prueba.BaseDatosNueva();
            bool avisado = false, sigueAbierta = false;

            Prueba.AlAbrirse(f =>
            {
                // A handler is queued for the message window before the first "Aceptar" press with
                // an empty address. The message is closed there, and the form must still be
                // visible afterwards.
                Prueba.AlAbrirse(mensaje => { avisado = true; mensaje.Close(); });
                Prueba.Pulsar(f, "Aceptar");
                sigueAbierta = f.Visible;
                f.Controls.OfType<TextBox>().First().Text = "usuario@correo.es";
                Prueba.Pulsar(f, "Aceptar");
            });
            Funciones.Aplicacion.ComprobarPrimerUso();

            Assert.True(avisado && sigueAbierta);
            Assert.Equal("usuario@correo.es", Funciones.Datos.ValorCampo("PARAMETROS", "1", "MAIL"));
            // Once a valid address is stored in PARAMETROS row 1, the check that does not show the
            // screen returns false.
            Assert.False(Funciones.Aplicacion.ComprobarPrimerUsoSinMostrarPantalla());
        }
    }
}
