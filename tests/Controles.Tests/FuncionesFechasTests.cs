/*
 * Checks Funciones.Fechas conversions between dd/MM/yyyy display text, yyyy-MM-dd SQLite text and
 * yyyyMMdd integers. It also covers month lists, day differences, month names and the date
 * validation in Funciones.Validacion. Expected values that depend on the current day are derived
 * from DateTime.Today, so the tests hold on any date. Bad input is expected to give empty text or
 * zeros, and only ValidaFecha logs to ERRORES.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Controles.Tests
{
    public class FuncionesFechasTests
    {
        [Fact]
        public void FechasDeHoyYUltimosMeses()
        {
            // mes is the first day of the current month and anchors both month lists.
            DateTime hoy = DateTime.Today, mes = new DateTime(hoy.Year, hoy.Month, 1);
            Assert.Equal(hoy.ToString("dd/MM/yyyy"), Funciones.Fechas.FechaHoy());
            Assert.Equal(hoy.ToString("yyyy-MM-dd"), Funciones.Fechas.FechaASqlite(Funciones.Fechas.FechaHoy()));
            // With true, the list holds the first day of each of the last N months, oldest first,
            // ending with the current month.
            Assert.Equal(new List<string> { mes.AddMonths(-2).ToString("dd/MM/yyyy"), mes.AddMonths(-1).ToString("dd/MM/yyyy"), mes.ToString("dd/MM/yyyy") },
                Funciones.Fechas.DevuelveUltimosNMeses(3, true));
            // With false, it holds month ends: for two months, the last day of the previous month
            // and of the current one, each built as the day before the next month's first day.
            Assert.Equal(new List<string> { mes.AddDays(-1).ToString("dd/MM/yyyy"), mes.AddMonths(1).AddDays(-1).ToString("dd/MM/yyyy") },
                Funciones.Fechas.DevuelveUltimosNMeses(2, false));
            // A four-digit ddMM input is completed with the current year.
            Assert.Equal(hoy.ToString("dd/MM/yyyy"), Funciones.Validacion.ValidaFecha(hoy.ToString("ddMM")));
        }

        [Theory]
        [InlineData("10/10/2012", "2012-10-10")]
        [InlineData("20121010", "2012-10-10")]
        [InlineData("10/10/2012 0:00:00", "2012-10-10")]
        [InlineData("", "")]
        [InlineData("abc", "")]
        public void FechaASqlite(string fecha, string esperado)
        {
            Assert.Equal(esperado, Funciones.Fechas.FechaASqlite(fecha));
        }

        [Theory]
        [InlineData("05/03/2024", 20240305, "05/03/2024")]
        [InlineData("05/03/2024 10:30:00", 20240305, "05/03/2024")]
        [InlineData("abc", 0, "00/00/0000")]
        public void FormatoFechaEnAmbosSentidos(string fecha, int entero, string texto)
        {
            // Unparsable text leaves all three parts at 0, so the integer is 0 and formatting it
            // back gives "00/00/0000".
            int dia = 0, mes = 0, ano = 0;
            Funciones.DesglosarFechaTexto(fecha, ref dia, ref mes, ref ano);
            // The integer form is ano*10000+mes*100+dia: 05/03/2024 gives 20240000+300+5 =
            // 20240305.
            Assert.Equal(entero, ano * 10000 + mes * 100 + dia);
            Assert.Equal(entero, Funciones.Fechas.FormatoFecha(fecha));
            Assert.Equal(texto, Funciones.Fechas.FormatoFecha(entero));
            Assert.Equal(texto, Funciones.Valoraciones.FormatoFecha(entero));
        }

        [Theory]
        [InlineData("2012-10-10 00:00:00", "2012-10-10")]
        [InlineData("2012-10-10", "2012-10-10")]
        [InlineData(null, "")]
        public void FechaDeSqlite(string fecha, string esperado)
        {
            Assert.Equal(esperado, Funciones.Fechas.FechaDeSqlite(fecha));
        }

        [Theory]
        [InlineData("01/03/2024", "01/01/2024", false, -60)]
        [InlineData("01/03/2024", "01/01/2024", true, 60)]
        public void DiferenciaDias(string inicial, string final, bool absoluto, int dias)
        {
            // The difference runs from the first date to the second. From 01/03/2024 back to
            // 01/01/2024 is 29+31 = -60 days in that leap year, and the absolute flag makes it 60.
            Assert.Equal(dias, Funciones.Fechas.DiferenciaDias(inicial, final, absoluto));
        }

        [Theory]
        [InlineData(3, false, 2024, "Marzo", 31)]
        [InlineData(2, true, 2024, "FEBRERO", 29)]
        [InlineData(13, false, 2023, "", 0)]
        public void NombreYDiasDelMes(int mes, bool mayusculas, int ano, string nombre, int dias)
        {
            // Month 13 has no name and makes DiasMes throw ArgumentOutOfRangeException; February
            // 2024 has 29 days.
            Assert.Equal(nombre, Funciones.Fechas.NombreMes(mes, mayusculas));
            if (dias > 0)
                Assert.Equal(dias, Funciones.Fechas.DiasMes(mes, ano));
            else
                Assert.Throws<ArgumentOutOfRangeException>(() => Funciones.Fechas.DiasMes(mes, ano));
        }

        [Theory]
        [InlineData("121212", "12/12/2012")]
        [InlineData("12122012", "12/12/2012")]
        [InlineData("12.02", "12/02/")]
        [InlineData("3501", "")]
        [InlineData("", "")]
        public void ValidaFecha(string fecha, string esperado)
        {
            Prueba.BaseDatosNueva();
            // A day and month such as "12.02" is completed with the current year, appended here so
            // the expected value holds in any year.
            if (esperado.EndsWith("/"))
                esperado += DateTime.Now.Year;
            Assert.Equal(esperado, Funciones.Validacion.ValidaFecha(fecha));
            // Only rejected input, whose expected value is empty, leaves one error row for
            // Validacion.ValidaFecha.
            Assert.Equal(esperado == "" ? "1" : "0", Funciones.Datos.ValorConsulta("SELECT COUNT(*) FROM ERRORES WHERE ASUNTO='Validacion.ValidaFecha'"));
        }
    }
}
