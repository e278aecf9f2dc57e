/*
 * Checks numeric and e-mail validation and the password hashing in Funciones.Encriptacion. Hashes
 * are only tested through ComparaContrasena, which must accept a new hash of the same text and
 * reject other text or malformed hashes.
 */
using Xunit;

namespace Controles.Tests
{
    public class FuncionesValidacionTests
    {
        [Theory]
        [InlineData("-1.5", true)]
        [InlineData("abc", false)]
        public void EsNumerico(string texto, bool esperado)
        {
            Assert.Equal(esperado, Funciones.Validacion.EsNumerico(texto));
        }

        [Theory]
        [InlineData("ana.lopez@correo.es", true)]
        [InlineData("ana@correo", false)]
        [InlineData("ana lopez@correo.es", false)]
        public void EsMail(string correo, bool esperado)
        {
            Assert.Equal(esperado, Funciones.Validacion.EsMail(correo));
        }

        [Fact]
        public void ContrasenaEncriptadaSeComparaConSuTexto()
        {
            string cifrada = Funciones.Encriptacion.EncriptaContrasena("secreta");
            Assert.NotEqual("secreta", cifrada);
            Assert.True(Funciones.Encriptacion.ComparaContrasena("secreta", cifrada));
            Assert.False(Funciones.Encriptacion.ComparaContrasena("otra", cifrada));
            // Hashes are never compared with each other; each one is checked against its password.
            Assert.True(Funciones.Encriptacion.ComparaContrasena("secreta", Funciones.Encriptacion.EncriptaContrasena("secreta")));
        }

        [Theory]
        [InlineData("", "0")]
        [InlineData("AAAA", "0")]
        [InlineData("no es base64", "1")]
        public void ComparaContrasenaConHashNoValido(string hash, string errores)
        {
            // An empty hash and the short Base64 text "AAAA" are rejected without logging; text
            // that is not Base64 is rejected and logs one error.
            Prueba.BaseDatosNueva();
            Assert.False(Funciones.Encriptacion.ComparaContrasena("secreta", hash));
            Assert.Equal(errores, Funciones.Datos.ValorConsulta("SELECT COUNT(*) FROM ERRORES WHERE ASUNTO='Encriptacion.ComparaContrasena'"));
        }
    }
}
