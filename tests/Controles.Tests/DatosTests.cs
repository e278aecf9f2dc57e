/*
 * Drives the error-list screen and the orders-and-lines master-detail screen the way a user would,
 * through navigator buttons, entry controls and grids, and then checks the SQLite tables with
 * direct queries. The Errores and Pedidos helpers rebuild the database with fixed rows before
 * opening their form, so every ID and count asserted below depends on that seed. Forms a test
 * opens are tracked and closed in Dispose, which first closes any pending notification. Helpers
 * read and close notifications and message boxes, so a popup from one step does not leak into the
 * next check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Controles.Objetos;
using Controles.Pantallas;
using Xunit;

namespace Controles.Tests
{
    /// <summary>
    /// Pantallas de datos como las usa un usuario: frmErrores (tabla ERRORES) y una pantalla anfitriona maestro-detalle
    /// </summary>
    public class DatosTests : IDisposable
    {
        /// <summary>
        /// Returns the single value of a query, so a test can check what reached the database apart
        /// from what the form shows.
        /// </summary>
        static string V(string sql) { return Funciones.Datos.ValorConsulta(sql); }
        /// <summary>
        /// Runs a statement with no result, used to seed rows and, in one test, to create a
        /// trigger.
        /// </summary>
        static void Sql(string sql) { Funciones.Datos.EjecutaProceso(sql); }

        internal static string Textos(Form f)
        {
            return string.Join("|", Prueba.Todos(f).Select(c => c is ListBox ? string.Join("|", ((ListBox)c).Items.Cast<object>()) : c.Text));
        }

        // Texto del aviso abierto (Notificador), que se cierra para la siguiente comprobación
        static string Aviso()
        {
            // Only the last visible notification is read; hidden ones are ignored here but still
            // closed below.
            Notificador n = Application.OpenForms.OfType<Notificador>().LastOrDefault(f => f.Visible);
            string texto = n == null ? null : Textos(n);
            // Every notification is closed, not only the one read. ToList copies the collection
            // first, because closing a form removes it from OpenForms while the loop is running.
            foreach (Notificador x in Application.OpenForms.OfType<Notificador>().ToList())
                x.Close();
            // Null when no notification was visible, which the tests use with ?. to assert that
            // none appeared.
            return texto;
        }

        static T Control<T>(Form f, string nombre) where T : Control
        {
            // Searches the whole control tree by name and takes the first match. A missing name
            // throws IndexOutOfRangeException instead of returning null, and a control of the
            // wrong type throws InvalidCastException.
            return (T)f.Controls.Find(nombre, true)[0];
        }

        // Como un usuario, solo pulsa un botón activo
        static void PulsaDetalle(NavegadorDetalle n, string boton)
        {
            // The button is looked up by item name in the navigator's first child control, cast to
            // ToolStrip.
            ToolStripItem item = ((ToolStrip)n.Controls[0]).Items[boton];
            // The button name is the assertion message, so a disabled button fails the test before
            // a click that a user could not make.
            Assert.True(item.Enabled, boton);
            item.PerformClick();
        }

        // Cierra y anota los mensajes que se abran mientras dura el temporizador
        static Timer Mensajes(List<string> vistos)
        {
            // Polls every 50 ms. WinForms timers tick through the message loop, so they also fire
            // while a modal dialog's own loop is running inside PerformClick.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // Each visible message's text is recorded in the order found. ToList copies the
                // collection before closing, for the same reason as in Aviso.
                foreach (Mensaje.frmMensaje m in Application.OpenForms.OfType<Mensaje.frmMensaje>().Where(m => m.Visible).ToList())
                {
                    vistos.Add(m.mensaje);
                    m.Close();
                }
            };
            t.Start();
            // Callers wrap the timer in using, so it is disposed and stops once the click returns;
            // an empty list then means no message appeared.
            return t;
        }

        /// <summary>
        /// xUnit creates a new instance for each test, so this list starts empty every time.
        /// </summary>
        readonly List<Form> abiertas = new List<Form>();

        /// <summary>
        /// Registers the form for Dispose, shows it and pumps pending messages, so work queued by
        /// showing the form is done before the test reads it.
        /// </summary>
        T Abre<T>(T f) where T : Form
        {
            abiertas.Add(f);
            f.Show();
            Application.DoEvents();
            return f;
        }

        public void Dispose()
        {
            // Closes leftover notifications before the tracked forms.
            Aviso();
            foreach (Form f in abiertas)
                f.Close();
        }

        // frmErrores se abre como desde el menú de ayuda (proceso 1013)
        frmErrores Errores()
        {
            // Starts from an empty database. Error rows with IDs 1 to 3 are the baseline every
            // Errores test counts from.
            Prueba.BaseDatosNueva();
            Sql("INSERT INTO ERRORES(ID,FECHA,HORA,ASUNTO,MENSAJE) VALUES(1,'2024-05-12','10:00','A1','M1')");
            Sql("INSERT INTO ERRORES(ID,FECHA,HORA,ASUNTO,MENSAJE) VALUES(2,'2024-05-13','11:00','A2','M2')");
            Sql("INSERT INTO ERRORES(ID,FECHA,HORA,ASUNTO,MENSAJE) VALUES(3,'2024-05-14','12:00','A3','M3')");
            // The form is opened by the process runner, not constructed here, so it is found
            // afterwards in OpenForms; Single fails if none or more than one is open.
            Funciones.Procesos.RealizaProceso(1013, null);
            frmErrores f = Application.OpenForms.OfType<frmErrores>().Single();
            // Added by hand because Abre is not used for this form.
            abiertas.Add(f);
            Application.DoEvents();
            return f;
        }

        frmPedidos Pedidos(Action<frmPedidos> antes = null, params Tabla[] otras)
        {
            Prueba.BaseDatosNueva(frmPedidos.Tablas().Concat(otras).ToArray());
            Sql("INSERT INTO PEDIDOS VALUES(1,'P1','2024-05-12',3.5,2,'')");
            Sql("INSERT INTO PEDIDOS VALUES(2,'P2','2024-05-13',4.25,3,'')");
            Sql("INSERT INTO LINEAS VALUES(1,1,'L11',1.5)");
            Sql("INSERT INTO LINEAS VALUES(2,1,'L12',2.5)");
            Sql("INSERT INTO LINEAS VALUES(3,2,'L21',3.5)");
            frmPedidos f = new frmPedidos();
            // The optional callback runs after seeding and before Show, so any rows, controls or
            // settings it adds are in place when the form first loads its data.
            antes?.Invoke(f);
            return Abre(f);
        }

        [Fact]
        public void ErroresCargaYRecorreLosRegistros()
        {
            frmErrores f = Errores();
            NavegadorDatos nav = Control<NavegadorDatos>(f, "navegadorDatos1");
            TablaListado tabla = Control<TablaListado>(f, "tablaListado1");
            Entrada id = Control<Entrada>(f, "entrada1"), asunto = Control<Entrada>(f, "entrada4"), fecha = Control<Entrada>(f, "entrada3");

            // The first record is shown on load, HORA is hidden in the grid, and the date comes
            // back in day/month/year form.
            Assert.Equal(3, tabla.Rows.Count);
            Assert.False(tabla.Columns["HORA"].Visible);
            Assert.Equal("ASUNTO", tabla.Columns["ASUNTO"].HeaderText);
            Assert.Equal("1|A1|12/05/2024", id._Valor + "|" + asunto._Valor + "|" + fecha._Valor);
            // The navigator moves the grid's current row together with the bound entries: Last
            // selects row index 2 and ID 3.
            nav.tlsUltimo.PerformClick();
            Assert.Equal("3", id._Valor);
            Assert.Equal(2, tabla.CurrentRow.Index);
            nav.tlsAnterior.PerformClick();
            Assert.Equal("A2", asunto._Valor);
            nav.tlsPrimero.PerformClick();
            nav.tlsSiguiente.PerformClick();
            Assert.Equal("2", id._Valor);
            // Setting the grid's current cell moves the entries too, so binding works in both
            // directions.
            tabla.CurrentCell = tabla.Rows[2].Cells[0];
            Assert.Equal("A3", asunto._Valor);
            // A row inserted outside the form only appears after Refresh, and the refresh keeps
            // record 3 current instead of going back to the first.
            Sql("INSERT INTO ERRORES(ID,FECHA,HORA,ASUNTO,MENSAJE) VALUES(4,'2024-05-15','13:00','A4','M4')");
            nav.tlsActualizar.PerformClick();
            Assert.Equal(4, tabla.Rows.Count);
            Assert.Equal("3", id._Valor);
        }

        [Fact]
        public void ErroresNuevoYGuardarInsertaElRegistro()
        {
            frmErrores f = Errores();
            NavegadorDatos nav = Control<NavegadorDatos>(f, "navegadorDatos1");
            Entrada id = Control<Entrada>(f, "entrada1");

            // New proposes ID 4, the next after rows 1 to 3, and relabels the same button Cancelar
            // while the record is pending.
            nav.tlsNuevo.PerformClick();
            Assert.Equal("4", id._Valor);
            Assert.Equal("Cancelar", nav.tlsNuevo.Text);
            Control<Entrada>(f, "entrada4")._Valor = "NUEVO";
            // The six digits are typed as day, month and two-digit year, and are expected back in
            // the database as year-month-day text.
            Control<Entrada>(f, "entrada3")._Valor = "150624";
            nav.tlsGuardar.PerformClick();

            Assert.Equal("NUEVO|2024-06-15", V("SELECT ASUNTO||'|'||FECHA FROM ERRORES WHERE ID=4"));
            Assert.Contains("Registro insertado", Aviso());
            // After saving, the button reverts to Nuevo, the grid reloads with four rows, and the
            // new record stays current.
            Assert.Equal("Nuevo", nav.tlsNuevo.Text);
            Assert.Equal(4, Control<TablaListado>(f, "tablaListado1").Rows.Count);
            Assert.Equal("4", id._Valor);
        }

        [Fact]
        public void ErroresGuardarActualizaElRegistroActual()
        {
            frmErrores f = Errores();
            NavegadorDatos nav = Control<NavegadorDatos>(f, "navegadorDatos1");
            // Saving on the second record updates it in place; the count staying at 3 shows that
            // no insert happened.
            nav.tlsSiguiente.PerformClick();
            Control<Entrada>(f, "entrada4")._Valor = "CAMBIADO";
            nav.tlsGuardar.PerformClick();

            Assert.Equal("CAMBIADO", V("SELECT ASUNTO FROM ERRORES WHERE ID=2"));
            Assert.Contains("Registro actualizado", Aviso());
            Assert.Equal("2", Control<Entrada>(f, "entrada1")._Valor);
            Assert.Equal("3", V("SELECT COUNT(*) FROM ERRORES"));
        }

        [Theory]
        [InlineData("Sí", "2", "2")]
        [InlineData("No", "3", "3")]
        public void ErroresBorrarPreguntaYElimina(string respuesta, string quedan, string idActual)
        {
            frmErrores f = Errores();
            NavegadorDatos nav = Control<NavegadorDatos>(f, "navegadorDatos1");
            // Deletes the last record. With Sí the table drops to two rows and ID 2 becomes
            // current; with No all three rows stay and ID 3 remains current.
            nav.tlsUltimo.PerformClick();
            string pregunta = null;
            // The handler is registered before the click, so it is already in place to read and
            // answer the confirmation that the click opens.
            Prueba.AlAbrirse(d => { pregunta = Textos(d); Prueba.Pulsar(d, respuesta); });
            nav.tlsBorrar.PerformClick();

            Assert.Contains("¿ESTÁ SEGURO DE QUE DESEA ELIMINAR ESTE REGISTRO?", pregunta);
            Assert.Equal(quedan, V("SELECT COUNT(*) FROM ERRORES"));
            Assert.Equal(idActual, Control<Entrada>(f, "entrada1")._Valor);
            // Only the last text line of the notification is compared, and No must leave no
            // notification at all.
            Assert.Equal(respuesta == "Sí" ? "Registro eliminado" : null, Aviso()?.Split('|').Last());
        }

        [Fact]
        public void PedidosElDetalleSigueAlMaestroYSeRecorre()
        {
            frmPedidos f = Pedidos();
            // Order 1 is current at load, so the lines grid holds its two lines; UNIDADES is
            // hidden in the orders grid.
            Assert.Equal(2, f.tablaLineas.Rows.Count);
            Assert.False(f.tablaPedidos.Columns["UNIDADES"].Visible);
            Assert.Equal("L11", f.descripcion._Valor);
            f.navegadorLineas.tlsSiguiente.PerformClick();
            // Amounts are shown with two decimals and a comma, so 2.5 in the table appears as
            // 2,50.
            Assert.Equal("L12|2,50", f.descripcion._Valor + "|" + f.importe._Valor);
            f.navegadorLineas.tlsAnterior.PerformClick();
            Assert.Equal("1", f.idLinea._Valor);
            f.navegadorLineas.tlsPrimero.PerformClick();
            f.navegadorLineas.tlsUltimo.PerformClick();
            Assert.Equal("2", f.idLinea._Valor);
            // Moving the master to order 2 refilters the detail to its single line and sets the
            // detail's order entry to 2.
            f.navegadorDatos1.tlsSiguiente.PerformClick();
            Assert.Equal(1, f.tablaLineas.Rows.Count);
            Assert.Equal("L21|2", f.descripcion._Valor + "|" + f.pedido._Valor);
            // Selecting a master row in the grid refilters the detail in the same way as the
            // navigator does.
            f.tablaPedidos.CurrentCell = f.tablaPedidos.Rows[0].Cells[0];
            Assert.Equal(2, f.tablaLineas.Rows.Count);
            Assert.Equal("1|L11", f.id._Valor + "|" + f.descripcion._Valor);

            // Una consulta del detalle sin tabla de lectura toma la tabla de su consulta
            List<string> vistos = new List<string>();
            // The timer records any message box that the refresh raises, and none is expected.
            // Afterwards order 1's two lines are still listed, with a NOMBRE cell holding P1.
            f.pedido._NombreTablaLectura = null;
            using (Mensajes(vistos))
                f.navegadorDatos1.tlsActualizar.PerformClick();
            Assert.Empty(vistos);
            Assert.Equal("2|L12|P1", f.tablaLineas.Rows.Count + "|" + f.descripcion._Valor + "|" + f.tablaLineas.Rows[0].Cells["NOMBRE"].Value);
        }

        [Fact]
        public void PedidosNuevoDetalleSeGuardaYSeActualiza()
        {
            frmPedidos f = Pedidos();
            f.navegadorDatos1.tlsSiguiente.PerformClick();
            PulsaDetalle(f.navegadorDetalle1, "tlsNuevo");
            Assert.Equal("4|2", f.idLinea._Valor + "|" + f.pedido._Valor);
            Assert.False(f.navegadorDatos1.Enabled);
            // Un código que ya existe no se guarda, y la línea se guarda después con el suyo
            f.idLinea._Valor = "1";
            // Reusing ID 1 is expected to let the SQLite exception escape from the click.
            Assert.Throws<System.Data.SQLite.SQLiteException>(() => PulsaDetalle(f.navegadorDetalle1, "tlsGuardar"));
            f.idLinea._Valor = "4";
            f.descripcion._Valor = "L22";
            // The amount is typed with a comma and must be stored as 7.25.
            f.importe._Valor = "7,25";
            PulsaDetalle(f.navegadorDetalle1, "tlsGuardar");
            Assert.Equal("2|L22|7.25", V("SELECT PEDIDO||'|'||DESCRIPCION||'|'||IMPORTE FROM LINEAS WHERE ID=4"));
            Assert.Contains("Registro insertado", Aviso());
            Assert.True(f.navegadorDatos1.Enabled);
            Assert.Equal(2, f.tablaLineas.Rows.Count);

            // Saving the same line again updates it; LINEAS staying at four rows shows there is no
            // duplicate insert.
            f.descripcion._Valor = "L22B";
            PulsaDetalle(f.navegadorDetalle1, "tlsGuardar");
            Assert.Equal("L22B", V("SELECT DESCRIPCION FROM LINEAS WHERE ID=4"));
            Assert.Contains("Registro actualizado", Aviso());
            Assert.Equal("4", V("SELECT COUNT(*) FROM LINEAS"));

            // Nuevo otra vez cancela la línea pendiente
            PulsaDetalle(f.navegadorDetalle1, "tlsNuevo");
            // The first Nuevo added a pending third row to the grid. Pressing Nuevo again cancels
            // it, re-enables the master navigator and writes nothing.
            Assert.Equal(3, f.tablaLineas.Rows.Count);
            PulsaDetalle(f.navegadorDetalle1, "tlsNuevo");
            Assert.True(f.navegadorDatos1.Enabled);
            Assert.Equal(2, f.tablaLineas.Rows.Count);
            Assert.Equal("4", V("SELECT COUNT(*) FROM LINEAS"));
        }

        [Fact]
        public void PedidosNuevaLineaNoTocaOtroDetalle()
        {
            // Builds a second detail table, NOTAS, with its own entries and grid, all marked with
            // the same detail bar index of 1.
            Tabla notas = new Tabla("NOTAS");
            notas.Campos.AddRange(new[] { new Campo2 { Nombre = "ID", TipoDato = Campo2.Tipo.ENTERO, Indice = true },
                new Campo2 { Nombre = "PEDIDO", TipoDato = Campo2.Tipo.ENTERO }, new Campo2 { Nombre = "TEXTO", TipoDato = Campo2.Tipo.TEXTO, Tamano = 50 } });
            Entrada idNota = new Entrada { _Columna = "ID", _TipoDato = Entrada.TipoDato.ENTERO, _Tipo = Entrada.Tipo.DETALLE, _IndiceBarraDetalle = 1, _CampoClave = true };
            Entrada pedidoNota = new Entrada { _Columna = "PEDIDO", _TipoDato = Entrada.TipoDato.ENTERO, _Tipo = Entrada.Tipo.DETALLE, _IndiceBarraDetalle = 1, _EsClaveDetalle = true };
            Entrada texto = new Entrada { _Columna = "TEXTO", _Tipo = Entrada.Tipo.DETALLE, _IndiceBarraDetalle = 1 };
            // Note 1 for order 1 and the extra controls are added through the callback, so they
            // exist before the form first loads its data.
            frmPedidos f = Pedidos(p =>
            {
                Sql("INSERT INTO NOTAS VALUES(1,1,'N1')");
                TablaListado tablaNotas = new TablaListado { _Datos = p.datos1, _Tipo = TablaListado.TipoTabla.DETALLE, _IndiceBarraDetalle = 1 };
                p.solapa1.TabPages[1].Controls.AddRange(new Control[] { idNota, pedidoNota, texto, tablaNotas });
                p.datos1._NombreTablaDetalle2 = "NOTAS";
                p.datos1._TablaDetalle2 = tablaNotas;
            }, notas);

            // Nuevo on the lines detail must fill only the line entries; the note entries must
            // keep note 1 of order 1 instead of being cleared or renumbered.
            PulsaDetalle(f.navegadorDetalle1, "tlsNuevo");
            Assert.Equal("4|1", f.idLinea._Valor + "|" + f.pedido._Valor);
            Assert.Equal("1|1|N1", idNota._Valor + "|" + pedidoNota._Valor + "|" + texto._Valor);
        }

        [Fact]
        public void PedidosBorrarDetalleEliminaLaLinea()
        {
            frmPedidos f = Pedidos();
            f.navegadorLineas.tlsUltimo.PerformClick();
            PulsaDetalle(f.navegadorDetalle1, "tlsBorrar");
            Assert.Equal("1,3", V("SELECT group_concat(ID) FROM LINEAS"));
            Assert.Contains("Registro eliminado", Aviso());
            Assert.Equal("1|L11", f.idLinea._Valor + "|" + f.descripcion._Valor);
        }

        [Theory]
        [InlineData("Sí", "2", "3", "2|L21")]
        [InlineData("No", "1,2", "1,2,3", "1|L11")]
        public void PedidosBorrarMaestroEliminaSusLineas(string respuesta, string pedidos, string lineas, string actual)
        {
            frmPedidos f = Pedidos();
            Prueba.AlAbrirse(d => Prueba.Pulsar(d, respuesta));
            f.navegadorDatos1.tlsBorrar.PerformClick();
            Assert.Equal(pedidos, V("SELECT group_concat(ID) FROM PEDIDOS"));
            Assert.Equal(lineas, V("SELECT group_concat(ID) FROM LINEAS"));
            Assert.Equal(actual, f.id._Valor + "|" + f.descripcion._Valor);
            // Neither answer may log a row to ERRORES.
            Assert.Equal("0", V("SELECT COUNT(*) FROM ERRORES"));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PedidosGuardarSinCodigoAnadeUnRegistro(bool insercionImpedida)
        {
            frmPedidos f = Pedidos();
            // The trigger aborts every insert into PEDIDOS, so the save must add nothing and show
            // no notification.
            if (insercionImpedida)
                Sql("CREATE TRIGGER CERRADO BEFORE INSERT ON PEDIDOS BEGIN SELECT RAISE(ABORT,'CERRADO'); END");
            f.navegadorDatos1.tlsSiguiente.PerformClick();
            // Clearing order 2's ID and saving adds a copy named P2 instead of updating order 2.
            f.id._Valor = "";
            f.navegadorDatos1.tlsGuardar.PerformClick();

            Assert.Equal(insercionImpedida ? "P1|P2" : "P1|P2|P2", V("SELECT group_concat(NOMBRE,'|') FROM PEDIDOS"));
            // When the insert succeeds, the notification's last line is expected to read Registro
            // actualizado.
            Assert.Equal(insercionImpedida ? null : "Registro actualizado", Aviso()?.Split('|').Last());
        }

        [Fact]
        public void PedidosNuevoNoExigeLosCamposDelDetalle()
        {
            frmPedidos f = Pedidos();
            // A required detail entry left empty must not block saving a new master: no message
            // box appears, and order 3 is written.
            f.descripcion._Obligatorio = true;
            f.navegadorDatos1.tlsNuevo.PerformClick();
            f.nombre._Valor = "P3";
            f.descripcion._Valor = "";
            List<string> vistos = new List<string>();
            using (Mensajes(vistos))
                f.navegadorDatos1.tlsGuardar.PerformClick();

            Assert.Empty(vistos);
            Assert.Equal("P3", V("SELECT NOMBRE FROM PEDIDOS WHERE ID=3"));
        }

        [Fact]
        public void NavegadorSinDatosRecorreLasEntradasYLanzaGuardar()
        {
            // A bare form with no data source: a date entry and a second entry on a tab page, plus
            // a navigator.
            Entrada fecha = new Entrada { _TipoDato = Entrada.TipoDato.FECHA }, otra = new Entrada { TabIndex = 1 };
            TabPage pagina = new TabPage { Name = "tabPage1" };
            pagina.Controls.AddRange(new Control[] { fecha, otra });
            Solapa solapa = new Solapa { Dock = DockStyle.Fill };
            solapa.TabPages.Add(pagina);
            NavegadorDatos nav = new NavegadorDatos { Dock = DockStyle.Bottom };
            Form f = new Form();
            f.Controls.AddRange(new Control[] { solapa, nav });
            Abre(f);
            string visto = null;
            // The handler reads the date when the save event fires. Getting it formatted rather
            // than as typed shows the entries were processed before the event was raised.
            nav.__EventoGuardar += (s, e) => visto = fecha._Valor;
            fecha._Valor = "150624";
            nav.Guardar();
            Assert.Equal("15/06/2024", visto);
        }

        [Theory]
        [InlineData("obligatorio", "guardar", "EL CAMPO 'NOMBRE' HA DE RELLENARSE")]
        [InlineData("bloqueo", "guardar", "PEDIDO CERRADO")]
        [InlineData("bloqueo", "borrar", "PEDIDO CERRADO")]
        [InlineData("veto", "guardar", null)]
        [InlineData("veto", "borrar", null)]
        public void PedidosComprobacionesImpidenGuardarYBorrar(string caso, string accion, string mensaje)
        {
            frmPedidos f = Pedidos();
            NavegadorDatos nav = f.navegadorDatos1;
            // Each case blocks the action in a different way: an empty required name, a value in
            // the bloqueo entry, or handlers that set NoGuardar.
            f.nombre._Valor = caso == "obligatorio" ? "" : "CAMBIADO";
            if (caso == "bloqueo")
                f.bloqueo._Valor = "X";
            // Both handlers assign NoGuardar on every call, so the cases that are not vetoes set
            // it to false.
            nav.__AntesDeActualizarMaestro += (s, e) => nav.NoGuardar = caso == "veto";
            nav.__AntesDeBorrarMaestro += (s, e) => nav.NoGuardar = caso == "veto";
            string visto = null;
            Action<Form> aceptar = d => { visto = Textos(d); Prueba.Pulsar(d, "Aceptar"); };
            // For a delete, the confirmation is answered Sí. When a message is expected, a second
            // handler is registered from inside the first one to read and accept the box that
            // follows.
            if (accion == "borrar")
                Prueba.AlAbrirse(d => { if (mensaje != null) Prueba.AlAbrirse(aceptar); Prueba.Pulsar(d, "Sí"); });
            else if (mensaje != null)
                Prueba.AlAbrirse(aceptar);
            (accion == "borrar" ? nav.tlsBorrar : nav.tlsGuardar).PerformClick();

            // The box text must contain exactly the expected line, and veto cases expect no box at
            // all.
            Assert.Equal(mensaje, visto?.Split('|').FirstOrDefault(t => t == mensaje));
            Assert.Equal("P1|P2", V("SELECT group_concat(NOMBRE,'|') FROM PEDIDOS"));
            Assert.Equal("3", V("SELECT COUNT(*) FROM LINEAS"));
            // NoGuardar must be false after the action in every case, including a veto.
            Assert.False(nav.NoGuardar);
        }

        [Theory]
        [InlineData("nuevo", "fecha", "15/06/2024", "FECHA", "2024-06-15")]
        [InlineData("nuevo", "precio", "3,5", "PRECIO", "3.5")]
        [InlineData("nuevo", "unidades", "", "UNIDADES", "0")]
        [InlineData("guardar", "precio", "1234,56", "PRECIO", "1234.56")]
        [InlineData("guardar", "fecha", "010224", "FECHA", "2024-02-01")]
        public void PedidosGuardaFechasRealesYEnterosComoSusTipos(string accion, string entrada, string valor, string columna, string guardado)
        {
            frmPedidos f = Pedidos();
            if (accion == "nuevo")
            {
                f.navegadorDatos1.tlsNuevo.PerformClick();
                f.nombre._Valor = "P3";
            }
            ((Entrada)typeof(frmPedidos).GetField(entrada).GetValue(f))._Valor = valor;
            f.navegadorDatos1.tlsGuardar.PerformClick();

            string id = accion == "nuevo" ? "3" : "1";
            // CAST shows the stored text, and typeof checks SQLite's storage class: price as real,
            // units as integer (an empty entry as 0), and the date as text.
            Assert.Equal(guardado, V("SELECT CAST(" + columna + " AS TEXT) FROM PEDIDOS WHERE ID=" + id));
            Assert.Equal(columna == "PRECIO" ? "real" : columna == "UNIDADES" ? "integer" : "text", V("SELECT typeof(" + columna + ") FROM PEDIDOS WHERE ID=" + id));
            // ID 3 is the new order, the next after 1 and 2.
            Assert.Equal(id, f.id._Valor);
            Assert.Equal("Nuevo", f.navegadorDatos1.tlsNuevo.Text);
        }
    }
}
