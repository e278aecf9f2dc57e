/*
 * Exercises the entry control's typing filters, formatting on leave, colours, calendar, context
 * menu and leave events, each inside a form from Teclado.Anfitrion. The constructor gives every
 * test a new database, because an invalid date is expected to log one row to ERRORES. Expected
 * date texts may hold month and year placeholders, which Hoy fills from the current date.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Controles.Objetos;
using Xunit;

namespace Controles.Tests
{
    public class EntradaTests
    {
        public EntradaTests()
        {
            Prueba.BaseDatosNueva();
        }

        private static string Hoy(string texto)
        {
            // Fills {mes} with the two-digit current month and {año} with the current year, so a
            // day-only entry can be checked on any day.
            return texto.Replace("{mes}", DateTime.Now.Month.ToString("00")).Replace("{año}", DateTime.Now.Year.ToString());
        }

        [Theory]
        [InlineData(Entrada.TipoDato.ENTERO, 0, "12a-3", "123")]
        [InlineData(Entrada.TipoDato.ENTERONEGATIVO, 0, "-5-2", "-52")]
        [InlineData(Entrada.TipoDato.ENTERONEGATIVO, 0, "-", "0")]
        [InlineData(Entrada.TipoDato.REAL, 2, "3.5", "3,50")]
        [InlineData(Entrada.TipoDato.REAL, 2, "2,456x", "2,46")]
        [InlineData(Entrada.TipoDato.REAL, 0, "7", "7")]
        [InlineData(Entrada.TipoDato.MONEDA, 2, "7", "7,00")]
        [InlineData(Entrada.TipoDato.FECHA, 0, "12", "12/{mes}/{año}")]
        [InlineData(Entrada.TipoDato.FECHA, 0, "1a2/05/2024", "12/05/2024")]
        public void TecleoYSalidaSegunTipoDeDato(Entrada.TipoDato tipo, int decimales, string tecleado, string esperado)
        {
            // Characters are filtered while typing and the value is formatted on leave. Whole
            // numbers drop letters and signs (12a-3 gives 123). The negative type keeps only the
            // leading minus (-5-2 gives -52), and a lone minus becomes 0. Reals round to
            // _Decimales with a comma (2,456 gives 2,46). A day alone gets the current month and
            // year.
            Entrada entrada = new Entrada { _TipoDato = tipo, _Decimales = decimales };
            using (Form f = Teclado.Anfitrion(entrada))
            {
                Teclado.Escribir(Teclado.Caja(entrada), tecleado);
                Teclado.Salir(Teclado.Fin(f));
                Assert.Equal(Hoy(esperado), entrada._Valor);
            }
        }

        [Fact]
        public void FechaIncorrectaSeAvisaYSeVacia()
        {
            Entrada entrada = new Entrada { _TipoDato = Entrada.TipoDato.FECHA };
            using (Form f = Teclado.Anfitrion(entrada))
            {
                Form aviso = null;
                Teclado.Escribir(Teclado.Caja(entrada), "32/13/2024");
                // Registered after typing and before leaving, because leaving is the step expected
                // to open the warning.
                Prueba.AlAbrirse(m => { aviso = m; m.Close(); });
                Teclado.Salir(Teclado.Fin(f));
                Assert.IsType<Mensaje.frmMensaje>(aviso);
                Assert.Equal("", entrada._Valor);
                // The invalid date is also logged once to ERRORES.
                Assert.Equal("1", Funciones.Datos.ValorConsulta("SELECT COUNT(*) FROM ERRORES"));
            }
        }

        [Fact]
        public void MayusculasMinusculasYMultilinea()
        {
            Entrada mayus = new Entrada { _TipoDato = Entrada.TipoDato.TEXTO, _Mayusculas = true };
            Entrada minus = new Entrada { _TipoDato = Entrada.TipoDato.TEXTO, _Minusculas = true };
            Entrada memo = new Entrada { _Multilinea = true, _TipoDato = Entrada.TipoDato.MEMO };
            using (Form f = Teclado.Anfitrion(mayus, minus, memo))
            {
                // Case is converted while typing, and the carriage return splits the memo text
                // into two lines.
                Teclado.Escribir(Teclado.Caja(mayus), "abc");
                Teclado.Escribir(Teclado.Caja(minus), "ABC");
                Teclado.Escribir(Teclado.Caja(memo), "uno\rdos");
                Assert.Equal("ABC", mayus._Valor);
                Assert.Equal("abc", minus._Valor);
                Assert.Equal(2, Teclado.Caja(memo).Lines.Length);
            }
        }

        [Fact]
        public void ColoresDeCampoClaveYObligatorio()
        {
            Entrada clave = new Entrada { _CampoClave = true };
            Entrada obligatorio = new Entrada { _Obligatorio = true };
            Entrada normal = new Entrada();
            using (Form f = Teclado.Anfitrion(clave, obligatorio, normal))
            {
                // Key entries are yellow and bold, and required ones are light yellow.
                Assert.Equal(Color.Yellow, Teclado.Caja(clave).BackColor);
                Assert.True(Teclado.Caja(clave).Font.Bold);
                Assert.Equal(Color.LightYellow, Teclado.Caja(obligatorio).BackColor);
                // Focusing each entry in turn leaves focus on the normal entry, which turns light
                // gray. After leaving, each entry returns to its resting colour, white for the
                // normal one.
                foreach (Entrada e in new[] { clave, obligatorio, normal })
                    Teclado.Caja(e).Focus();
                Application.DoEvents();
                Assert.Equal(Color.LightGray, Teclado.Caja(normal).BackColor);
                Teclado.Salir(Teclado.Fin(f));
                Assert.Equal(Color.Yellow, Teclado.Caja(clave).BackColor);
                Assert.Equal(Color.LightYellow, Teclado.Caja(obligatorio).BackColor);
                Assert.Equal(Color.White, Teclado.Caja(normal).BackColor);
            }
        }

        [Theory]
        [InlineData(true, "15/03/2024")]
        [InlineData(false, "01/02/2024")]
        public void DobleClicAbreElCalendario(bool elegir, string esperado)
        {
            Entrada entrada = new Entrada { _TipoDato = Entrada.TipoDato.FECHA, _Valor = "01/02/2024" };
            using (Form f = Teclado.Anfitrion(entrada))
            {
                DateTime inicial = DateTime.MinValue;
                // The calendar must open on the entry's current date. Choosing a day and Aceptar
                // writes it in day/month/year form, while closing keeps the old value.
                Prueba.AlAbrirse(c =>
                {
                    MonthCalendar mes = c.Controls.OfType<MonthCalendar>().Single();
                    inicial = mes.SelectionStart;
                    if (!elegir)
                    {
                        c.Close();
                        return;
                    }
                    mes.SetDate(new DateTime(2024, 3, 15));
                    Prueba.Pulsar(c, "Aceptar");
                });
                Teclado.DobleClic(Teclado.Caja(entrada));
                Assert.Equal(new DateTime(2024, 2, 1), inicial);
                Assert.Equal(esperado, entrada._Valor);
            }
        }

        [Fact]
        public void MenuFechaDeHoy()
        {
            Entrada fecha = new Entrada { _TipoDato = Entrada.TipoDato.FECHA };
            Entrada texto = new Entrada();
            using (Form f = Teclado.Anfitrion(fecha, texto))
            {
                // Only the date entry gets a context menu, and a plain entry has none.
                Assert.Null(texto.ContextMenuStrip);
                ToolStripItem opcion = fecha.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Fecha de hoy");
                opcion.PerformClick();
                Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), fecha._Valor);
            }
        }

        [Theory]
        [InlineData("", "AlSalir")]
        [InlineData("x", "AlSalirConCambio AlSalir")]
        public void EventosAlSalir(string tecleado, string esperados)
        {
            Entrada entrada = new Entrada { _TipoDato = Entrada.TipoDato.TEXTO, _Valor = "a" };
            string lanzados = "";
            // Leaving unchanged raises only __AlSalir; after a change __AlSalirConCambio is raised
            // first, then __AlSalir.
            entrada.__AlSalirConCambio += (s, e) => lanzados += "AlSalirConCambio ";
            entrada.__AlSalir += (s, e) => lanzados += "AlSalir";
            using (Form f = Teclado.Anfitrion(entrada))
            {
                Teclado.Escribir(Teclado.Caja(entrada), tecleado);
                Teclado.Salir(Teclado.Fin(f));
                Assert.Equal(esperados, lanzados);
            }
        }
    }
}
