/*
 * Checks text helpers in Funciones, such as substrings, search, zero padding, upper case and
 * reading a leading number. It also checks the number parsing, rounding and formatting in
 * Funciones.Valoraciones. One theory dispatches on a function name, so each row gives an input,
 * two integer arguments and the expected text. Bad input mostly gives a neutral value, and
 * counting ERRORES rows shows which helpers also log.
 */
using Xunit;

namespace Controles.Tests
{
    public class FuncionesTextoTests
    {
        [Fact]
        public void ConcatenarYMayusculas()
        {
            Assert.Equal("ABC", Funciones.Concatenar("A", "B", "C"));
            // AMayusculas trims the surrounding spaces and keeps the accent on the upper-case
            // letter.
            Assert.Equal("ÁRBOL", Funciones.AMayusculas(" árbol "));
        }

        /// <summary>
        /// CarMid is 1-based and a length of 0 means up to the end, so ("ABCDEF", 2, 3) gives
        /// "BCD". CarLeft stops at the end of short text. Posicion gives the 1-based place of "C",
        /// or 0 when it is absent.
        /// </summary>
        [Theory]
        [InlineData("CarMid", "ABCDEF", 2, 3, "BCD")]
        [InlineData("CarMid", "ABCDEF", 3, 0, "CDEF")]
        [InlineData("CarMid", "", 1, 1, "")]
        [InlineData("CarLeft", "ABCDEF", 2, 0, "AB")]
        [InlineData("CarLeft", "ABC", 5, 0, "ABC")]
        [InlineData("CarLeft", "", 2, 0, "")]
        [InlineData("Posicion", "ABC", 0, 0, "3")]
        [InlineData("Posicion", "ABZ", 0, 0, "0")]
        [InlineData("FormatoEntero", "", 12, 5, "00012")]
        [InlineData("FormatoEntero", "", 12345, 3, "12345")]
        [InlineData("Km", "12.5 a b", 0, 0, "12,5")]
        [InlineData("Busca", "a,b,c", 2, 0, "3")]
        [InlineData("Busca", "abc", 0, 0, "-1")]
        [InlineData("Busca", "abc", 9, 0, "-1")]
        public void TextoYPosiciones(string funcion, string texto, int a, int b, string esperado)
        {
            Prueba.BaseDatosNueva();
            string resultado =
                funcion == "CarMid" ? Funciones.CarMid(texto, a, b) :
                funcion == "CarLeft" ? Funciones.CarLeft(texto, a) :
                funcion == "Posicion" ? Funciones.Posicion("C", texto).ToString() :
                funcion == "FormatoEntero" ? Funciones.FormatoEntero(a, b) + "|" + Funciones.Valoraciones.FormatoEntero(a, b) :
                funcion == "Km" ? Funciones.Km(texto) :
                Funciones.Cadena.Busca(texto, ',', a).ToString();
            Assert.Equal(funcion == "FormatoEntero" ? esperado + "|" + esperado : esperado, resultado);
            // Only the row with a = 9, asking for more commas than exist, is expected to write to
            // ERRORES.
            Assert.Equal(a == 9 ? "1" : "0", Funciones.Datos.ValorConsulta("SELECT COUNT(*) FROM ERRORES"));
        }

        [Theory]
        [InlineData("12", 12)]
        [InlineData(" ", 0)]
        [InlineData(null, 0)]
        [InlineData("abc", 0)]
        public void Valorar(string texto, int esperado)
        {
            Prueba.BaseDatosNueva();
            Assert.Equal(esperado, Funciones.Valoraciones.Valorar(texto));
            // Blank and null text give 0 silently; non-numeric text gives 0 and logs a subject
            // that includes the input.
            Assert.Equal(texto == "abc" ? "Valoraciones.Valorar(abc)" : "", Funciones.Datos.ValorConsulta("SELECT ASUNTO FROM ERRORES"));
        }

        [Theory]
        [InlineData("1,5", 1.5)]
        [InlineData("3", 3)]
        [InlineData("", 0)]
        [InlineData("x", 0)]
        public void ValorarReal(string texto, double esperado)
        {
            Assert.Equal(esperado, Funciones.Valoraciones.ValorarReal(texto));
        }

        [Theory]
        [InlineData(1.235, 1.24)]
        [InlineData(-1.236, -1.24)]
        public void RedondearImporte(double importe, double esperado)
        {
            Assert.Equal(esperado, Funciones.Valoraciones.RedondearImporte(importe));
        }

        [Theory]
        [InlineData(1234.5, true, "1.234,50")]
        [InlineData(1234.5, false, "1234,50")]
        [InlineData(1234567, true, "1.234.567,00")]
        [InlineData(-1234.56, true, "-1.234,56")]
        [InlineData(-123.4, true, "-123,40")]
        public void FormatoImporteYRealATexto(double importe, bool millares, string esperado)
        {
            Assert.Equal(esperado, Funciones.Valoraciones.FormatoImporte(importe, millares));
            // RealATexto is expected to give the plain point-decimal form. The expected text is
            // derived from the formatted one by removing the thousands dots, turning the comma
            // into a point and dropping trailing zeros, so "1.234,50" becomes "1234.5".
            Assert.Equal(esperado.Replace(".", "").Replace(",", ".").TrimEnd('0').TrimEnd('.'), Funciones.Valoraciones.RealATexto(importe));
        }

        [Fact]
        public void Velocidad()
        {
            // 10 km in 0 h 59 min 59 s is a pace of 5.998 minutes per kilometre, which is expected
            // as "06:00", so the pace is rounded, not cut.
            Assert.Equal(10, Funciones.Velocidad.VelocidadMedia(10, 0, 59, 59));
            Assert.Equal("06:00", Funciones.Velocidad.MinutosXKilometro(10, 0, 59, 59));
        }
    }
}
