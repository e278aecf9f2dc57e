using System.IO;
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
            Assert.Equal("1", Funciones.Datos.ValorConsulta("SELECT COUNT(*) FROM PARAMETROS"));
            foreach (string tabla in new[] { "ERRORES", "LOG", "USUARIOS" })
                Assert.Equal("0", Funciones.Datos.ValorConsulta("SELECT COUNT(*) FROM " + tabla));
        }
    }
}
