/*
 * Tests the lookup entry control against seeded province and locality tables, and against two
 * manual items used when the control is not connected to data. Each test hosts the control in a
 * form from Teclado.Anfitrion, types or clicks in it, and checks the code and description that
 * result. Selector dialogs are answered by a handler registered with Prueba.AlAbrirse before the
 * key or click that opens them.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Controles.Objetos;
using Xunit;

namespace Controles.Tests
{
    public class EntradaConsultaTests
    {
        /// <summary>Tabla del anfitrión con ID clave y los campos de texto dados</summary>
        public static Tabla TablaHost(string nombre, params string[] campos)
        {
            Tabla t = new Tabla(nombre);
            t.AñadirCampo(new Campo2 { Nombre = "ID", TipoDato = Campo2.Tipo.ENTERO, Indice = true });
            foreach (string c in campos)
                t.AñadirCampo(new Campo2 { Nombre = c, TipoDato = Campo2.Tipo.TEXTO, Tamano = 50 });
            return t;
        }

        public EntradaConsultaTests()
        {
            // Runs before every test, because xUnit constructs the class once per test.
            // LOCALIDADES.PROVINCIA holds the province ID as text.
            Prueba.BaseDatosNueva(TablaHost("PROVINCIAS", "NOMBRE"), TablaHost("LOCALIDADES", "NOMBRE", "PROVINCIA"));
            Funciones.Datos.EjecutaProceso("INSERT INTO PROVINCIAS (ID, NOMBRE) VALUES (1,'CADIZ'),(2,'SEVILLA'),(3,'SEVILLANAS')");
            Funciones.Datos.EjecutaProceso("INSERT INTO LOCALIDADES (ID, NOMBRE, PROVINCIA) VALUES (1,'JEREZ','1'),(2,'UTRERA','2'),(3,'ECIJA','2')");
        }

        private static EntradaConsulta Consulta(bool conectado, string tabla = "PROVINCIAS")
        {
            // Every control gets both a query and two manual items; connected cases expect query
            // rows and unconnected ones expect the manual items.
            EntradaConsulta c = new EntradaConsulta { _ConectadoDatos = conectado, _Consulta = "SELECT ID, NOMBRE FROM " + tabla };
            c._DatosManuales.Add(new oObjeto { Codigo = "A", Nombre = "Alfa" });
            c._DatosManuales.Add(new oObjeto { Codigo = "B", Nombre = "Beta" });
            return c;
        }

        [Theory]
        [InlineData(true, "2", "2", "SEVILLA")]
        [InlineData(true, "sevilla", "2", "SEVILLA")]
        [InlineData(true, "*sevillanas", "3", "SEVILLANAS")]
        [InlineData(true, "*sev", "", "")]
        [InlineData(true, "9", "", "")]
        [InlineData(false, "B", "B", "Beta")]
        [InlineData(false, "Z", "Z", "")]
        public void BusquedaAlSalir(bool conectado, string tecleado, string codigo, string descripcion)
        {
            // Leaving the box resolves the typed text. An ID or a name in any case finds the row,
            // '*sevillanas' finds ID 3 while '*sev' clears both values, and unknown ID 9 clears
            // them too. Unconnected, unknown code Z is kept with an empty description.
            EntradaConsulta consulta = Consulta(conectado);
            using (Form f = Teclado.Anfitrion(consulta))
            {
                Teclado.Escribir(Teclado.Caja(consulta), tecleado);
                Teclado.Salir(Teclado.Fin(f));
                Assert.Equal(codigo, consulta._Valor);
                Assert.Equal(descripcion, consulta._ValorSalida.Trim());
            }
        }

        [Theory]
        [InlineData(true, false, 1, false, "2", "SEVILLA")]
        [InlineData(false, true, 1, true, "B", "Beta")]
        [InlineData(true, true, -1, false, "1", "CADIZ")]
        public void SelectorDesdeBotonOF12(bool conectado, bool conF12, int fila, bool dobleClic, string codigo, string descripcion)
        {
            // The starting value is the first row of each source, which the case with row -1 must
            // keep after closing the selector without choosing.
            EntradaConsulta consulta = Consulta(conectado);
            consulta._Valor = conectado ? "1" : "A";
            using (Form f = Teclado.Anfitrion(consulta))
            {
                int filas = 0;
                // Counts the selector's rows: three provinces when connected, two manual items
                // otherwise. It then closes, double-clicks the row or presses Enter on it.
                Prueba.AlAbrirse(s =>
                {
                    TablaListado tabla = s.Controls.OfType<TablaListado>().Single();
                    filas = tabla.Rows.Count;
                    if (fila < 0)
                        s.Close();
                    else if (dobleClic)
                    {
                        Rectangle celda = tabla.GetCellDisplayRectangle(0, fila, false);
                        Teclado.DobleClic(tabla, celda.X + 5, celda.Y + 5);
                    }
                    else
                    {
                        tabla.CurrentCell = tabla.Rows[fila].Cells[0];
                        Teclado.Tecla(tabla, Keys.Enter);
                    }
                });
                if (conF12)
                    Teclado.Tecla(Teclado.Caja(consulta), Keys.F12);
                else
                    consulta.Controls.OfType<Button>().Single().PerformClick();
                Assert.Equal(conectado ? 3 : 2, filas);
                Assert.Equal(codigo, consulta._Valor);
                Assert.Equal(descripcion, consulta._ValorSalida);
            }
        }

        [Fact]
        public void ElPadreFiltraElSelectorYReiniciaAlHijo()
        {
            // Province is the parent of locality, and its value filters the child through the
            // PROVINCIA column.
            EntradaConsulta provincia = Consulta(true);
            EntradaConsulta localidad = Consulta(true, "LOCALIDADES");
            provincia._CampoAsociado = "PROVINCIA";
            provincia._AsociadoHijo = localidad;
            localidad._AsociadoPadre = provincia;
            using (Form f = Teclado.Anfitrion(provincia, localidad))
            {
                // With province 2, the locality selector must list only UTRERA and ECIJA, and
                // choosing its second row sets locality 3.
                Teclado.Escribir(Teclado.Caja(provincia), "2");
                string[] nombres = null;
                Prueba.AlAbrirse(s =>
                {
                    TablaListado tabla = s.Controls.OfType<TablaListado>().Single();
                    nombres = tabla.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToArray();
                    tabla.CurrentCell = tabla.Rows[1].Cells[0];
                    Prueba.Pulsar(s, "Aceptar");
                });
                Teclado.Tecla(Teclado.Caja(localidad), Keys.F12);
                Assert.Equal(new[] { "UTRERA", "ECIJA" }, nombres);
                Assert.Equal("3", localidad._Valor);

                // Changing the province to 1 and leaving fills its description and clears the
                // child locality.
                Teclado.Escribir(Teclado.Caja(provincia), "1");
                Teclado.Salir(Teclado.Fin(f));
                Assert.Equal("CADIZ", provincia._ValorSalida);
                Assert.Equal("", localidad._Valor);
            }
        }

        [Fact]
        public void LimpiarElContenido()
        {
            EntradaConsulta consulta = Consulta(true);
            consulta._Valor = "1";
            using (Form f = Teclado.Anfitrion(consulta))
            {
                // The description is already resolved from ID 1 once the form is shown.
                Assert.Equal("CADIZ", consulta._ValorSalida);
                TextBox entrada = Teclado.Caja(consulta);
                entrada.Focus();
                // The menu item clears both the code and the description, and a value set
                // afterwards is kept.
                entrada.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Limpiar el contenido").PerformClick();
                Teclado.Salir(Teclado.Fin(f));
                Assert.Equal("", consulta._Valor);
                Assert.Equal("", consulta._ValorSalida.Trim());
                consulta._Valor = "2";
                Assert.Equal("2", consulta._Valor);
            }
        }
    }
}
