/*
 * Exercises the help menu's processes by number through Funciones.Procesos.RealizaProceso. Most
 * tests use a shown MDI container from Padre, so each opened screen can be found as its single
 * child of the expected type. Each test starts from Prueba.BaseDatosNueva, sometimes with a host
 * CLIENTES table. It then fills named controls, presses buttons and answers the dialogs that
 * follow through Prueba.AlAbrirse, armed before the press. Results are checked in the database
 * through Cuenta, in VariablesGlobales and in files on disk.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Controles.Objetos;
using Xunit;

namespace Controles.Tests
{
    /// <summary>
    /// Menú de ayuda: Procesos.DevuelveUltimoMenu y RealizaProceso con sus pantallas, e iconos del catálogo
    /// </summary>
    public class MenuAyudaTests
    {
        /// <summary>
        /// Host table handed to BaseDatosNueva by the restore and database-information tests: an
        /// indexed integer ID and a 50-character text NOMBRE.
        /// </summary>
        private static Tabla Clientes()
        {
            Tabla tabla = new Tabla("CLIENTES");
            tabla.AñadirCampo(new Campo2 { Nombre = "ID", TipoDato = Campo2.Tipo.ENTERO, Indice = true });
            tabla.AñadirCampo(new Campo2 { Nombre = "NOMBRE", TipoDato = Campo2.Tipo.TEXTO, Tamano = 50 });
            return tabla;
        }

        /// <summary>
        /// The container must be shown and be an MDI container for the screens to land in
        /// MdiChildren. Each test closes it at the end.
        /// </summary>
        private static Form Padre()
        {
            Form padre = new Form { IsMdiContainer = true };
            padre.Show();
            return padre;
        }

        /// <summary>
        /// Runs the process with the container as parent and returns its one child of type T.
        /// Single fails if the process opened none or more than one.
        /// </summary>
        private static T Abre<T>(int proceso, Form padre) where T : Form
        {
            Funciones.Procesos.RealizaProceso(proceso, padre);
            return padre.MdiChildren.OfType<T>().Single();
        }

        private static string Texto(Form f, string nombre) => f.Controls[nombre].Text;

        /// <summary>
        /// Returns the count as text from ValorConsulta, e.g. "0" for an empty table. The table
        /// name goes straight into the SQL.
        /// </summary>
        private static string Cuenta(string tabla) => Funciones.Datos.ValorConsulta("SELECT COUNT(*) FROM " + tabla);

        /// <summary>
        /// Answers a yes/no dialog by pressing Sí or No.
        /// </summary>
        private static void Responder(Form f, bool si) => Prueba.Pulsar(f, si ? "Sí" : "No");

        [Fact]
        public void MenuDeAyudaEnDemoOfreceComprarYActivar()
        {
            Prueba.BaseDatosNueva();
            // A fresh database starts in demo mode, and the menu assertions below depend on that.
            Assert.True(VariablesGlobales.EsDemo);

            List<NodoMenu> menu = Funciones.Procesos.DevuelveUltimoMenu();

            // Only nodes of class Proceso count, and their Ficha holds the process number as text.
            // In demo, buying (1006) and activating (1007) are offered and 1013 is not.
            List<string> procesos = menu.Where(n => n.Clase == "Proceso").Select(n => n.Ficha).ToList();
            Assert.Contains("1006", procesos);
            Assert.Contains("1007", procesos);
            Assert.DoesNotContain("1013", procesos);
        }

        [Theory]
        [InlineData(3, 3)]
        [InlineData(8, 8)]
        [InlineData(2, 3)]
        public void PoneIconosATabsSoloSiCoincidenLasSolapas(int solapas, int codigos)
        {
            Form f = new Form();
            Solapa solapa = new Solapa();
            for (int i = 0; i < solapas; i++)
                solapa.TabPages.Add("S" + i);
            f.Controls.Add(solapa);
            f.Show();

            // Builds eight codes where the first `codigos` are 300, 301, … and the rest are 0. For
            // example, codigos 3 gives 300, 301, 302, 0, 0, 0, 0, 0. The three-argument overload
            // receives only the first three.
            int[] c = Enumerable.Range(0, 8).Select(i => i < codigos ? 300 + i : 0).ToArray();
            if (solapas == 8)
                Funciones.Pantalla.PoneIconosATabs(solapa, c[0], c[1], c[2], c[3], c[4], c[5], c[6], c[7]);
            else
                Funciones.Pantalla.PoneIconosATabs(solapa, c[0], c[1], c[2]);

            // When tab and code counts match, there is one image per tab and the last tab points
            // to the last image, e.g. index 2 with three tabs. With 2 tabs and 3 codes no
            // ImageList is set at all.
            if (solapas == codigos)
            {
                Assert.Equal(solapas, solapa.ImageList.Images.Count);
                Assert.Equal(solapas - 1, solapa.TabPages[solapas - 1].ImageIndex);
            }
            else
                Assert.Null(solapa.ImageList);
            f.Close();
        }

        [Fact]
        public void AbreFormularioAplicacionAbreLaFichaDelMenuConSuTitulo()
        {
            Prueba.BaseDatosNueva();
            // The menu has a single Ficha node whose target differs in letter case from the name
            // looked up below, so the lookup must ignore case. Its title must become the form's
            // caption.
            VariablesGlobales.EstructuraMenu = new List<NodoMenu> { new NodoMenu(1, 0, "ACERCA DEL PROGRAMA", "AcercaDe.frmAcercaDe", "Ficha", true, 1065) };
            Form abierto = null;
            // The handler keeps the opened form and presses Aceptar to close it.
            Prueba.AlAbrirse(f => { abierto = f; Prueba.Pulsar(f, "Aceptar"); });

            Funciones.Pantalla.AbreFormularioAplicacion("acercade.frmacercade");

            Assert.IsType<AcercaDe.frmAcercaDe>(abierto);
            Assert.Equal("ACERCA DEL PROGRAMA", abierto.Text);
            // An empty ERRORES table shows that opening the form logged no error.
            Assert.Equal("0", Cuenta("ERRORES"));
        }

        [Fact]
        public void CopiaDeSeguridadGuardaElArchivoDeDatosEnLaCarpetaElegida()
        {
            Prueba.BaseDatosNueva();
            string carpeta = Path.Combine(Path.GetTempPath(), "copias_menu");
            // The folder is recreated empty so the copy is the only file found afterwards.
            if (Directory.Exists(carpeta))
                Directory.Delete(carpeta, true);
            Directory.CreateDirectory(carpeta);
            Form padre = Padre();
            Form copias = Abre<CopiasSeguridad.frmCopiasSeguridad>(1003, padre);

            copias.Controls["txtDestino"].Text = carpeta;
            // Arms an Aceptar press for the dialog the copy button shows, before pressing it.
            Prueba.AlAbrirse(f => Prueba.Pulsar(f, "Aceptar"));
            Prueba.Pulsar(copias, "Realizar copia");

            string copia = Directory.GetFiles(carpeta).Single();
            Assert.StartsWith("DATOS_", Path.GetFileName(copia));
            // The copy must be named with the DATOS_ prefix and be the same size as DATOS.DAT in
            // the data folder.
            Assert.Equal(new FileInfo(Path.Combine(Prueba.DirectorioDatos, "DATOS.DAT")).Length, new FileInfo(copia).Length);
            padre.Close();
        }

        [Theory]
        [InlineData(true, "1")]
        [InlineData(false, "0")]
        public void RestauracionTrasConfirmarDevuelveLosDatosDeLaCopia(bool confirmar, string clientes)
        {
            Prueba.BaseDatosNueva(Clientes());
            Funciones.Datos.EjecutaProceso("INSERT INTO CLIENTES(ID,NOMBRE) VALUES(1,'ANA')");
            string copia = Path.Combine(Path.GetTempPath(), "restauracion_menu.BAK");
            // Clearing SQLite's connection pools closes pooled connections before DATOS.DAT is
            // copied as a backup holding one client.
            SQLiteConnection.ClearAllPools();
            File.Copy(Path.Combine(Prueba.DirectorioDatos, "DATOS.DAT"), copia, true);
            // After this delete, only restoring the backup can bring the client back, so the final
            // count shows whether the restore ran.
            Funciones.Datos.EjecutaProceso("DELETE FROM CLIENTES");
            Form padre = Padre();
            Form restauracion = Abre<CopiasSeguridad.frmRestauracionCopias>(1004, padre);

            restauracion.Controls["txtCopia"].Text = copia;
            // The first dialog is the yes/no confirmation. On yes, a second handler is armed for
            // the dialog that follows, before the answer is given.
            Prueba.AlAbrirse(f =>
            {
                if (confirmar)
                    Prueba.AlAbrirse(g => Prueba.Pulsar(g, "Aceptar"));
                Responder(f, confirmar);
            });
            Prueba.Pulsar(restauracion, "Restaurar");

            // A confirmed restore gives 1 client from the backup; a declined one leaves 0.
            Assert.Equal(clientes, Cuenta("CLIENTES"));
            padre.Close();
        }

        [Theory]
        [InlineData(null)]
        [InlineData("SOLO SE PERMITEN 10 REGISTROS")]
        public void ComprarAhoraAvisaDeLaDemoYDeLaLimitacion(string limitacion)
        {
            Prueba.BaseDatosNueva();
            string demo = null, mostrada = null, precio = null;
            // The purchase screen is read through its three labels and closed from the handler.
            Prueba.AlAbrirse(f => { demo = Texto(f, "lblDemo"); mostrada = Texto(f, "lblLimitacion"); precio = Texto(f, "lblPrecio"); Prueba.Pulsar(f, "Cerrar"); });

            // Null opens the screen as process 1006 with no parent. Otherwise
            // AbrePantallaCompraLimitaciones opens it with the limitation text, which the label
            // must show unchanged.
            if (limitacion == null)
                Funciones.Procesos.RealizaProceso(1006, null);
            else
                Funciones.Pantalla.AbrePantallaCompraLimitaciones("Compra", limitacion);

            Assert.Contains("demostración", demo);
            // Without a limitation the label is empty.
            Assert.Equal(limitacion ?? "", mostrada);
            Assert.Contains("precio", precio.ToLower());
        }

        [Theory]
        [InlineData("")]
        [InlineData("CLAVE-FALSA")]
        [InlineData("QUJDREVGR0hJSktMTU5PUFFSU1RVVldYWVo=")]
        public void ActivacionRechazaUnaClaveErroneaYSigueEnDemo(string clave)
        {
            // Every listed key, including the empty one, must be rejected with the same message.
            Prueba.BaseDatosNueva();
            Form padre = Padre();
            Form activacion = Abre<Activaciones.frmActivacion>(1007, padre);
            activacion.Controls["txtClave"].Text = clave;
            string aviso = null;
            // The warning is read from frmMensaje.mensaje, the text as it is shown.
            Prueba.AlAbrirse(f => { aviso = ((Mensaje.frmMensaje)f).mensaje; Prueba.Pulsar(f, "Aceptar"); });

            Prueba.Pulsar(activacion, "Activar");

            Assert.Contains("NO ES CORRECTA", aviso);
            // No key is stored in PARAMETROS row 1, and both the global flag and EsDemo() still
            // report demo.
            Assert.Equal("", Funciones.Datos.ValorCampo("PARAMETROS", "1", "CLAVEACTIVACION"));
            Assert.True(VariablesGlobales.EsDemo);
            Assert.True(Funciones.Aplicacion.EsDemo());
            // The activation screen stays open after the rejection.
            Assert.Contains(activacion, padre.MdiChildren);
            padre.Close();
        }

        [Fact]
        public void AcercaDeMuestraLosDatosDeEstaEjecucion()
        {
            Prueba.BaseDatosNueva();
            Form padre = Padre();
            Form acercade = Abre<AcercaDe.frmAcercaDe>(1009, padre);

            // Each label must show what the Aplicacion functions and the open database file report
            // for this run.
            Assert.Equal(Funciones.Aplicacion.NombreAplicacion(), Texto(acercade, "lblNombre"));
            Assert.Contains(Funciones.Aplicacion.NumeroVersion(), Texto(acercade, "lblVersion"));
            Assert.Contains(VariablesGlobales.ArchivoBaseDatos, Texto(acercade, "lblArchivo"));
            Assert.Contains(Funciones.Aplicacion.SistemaOperativo(), Texto(acercade, "lblSistema"));
            padre.Close();
        }

        [Fact]
        public void InformacionBDMuestraLasTablasConSusRegistros()
        {
            Prueba.BaseDatosNueva(Clientes());
            Funciones.Datos.EjecutaProceso("INSERT INTO CLIENTES(ID,NOMBRE) VALUES(1,'ANA')");
            Funciones.Datos.EjecutaProceso("INSERT INTO CLIENTES(ID,NOMBRE) VALUES(2,'LUIS')");
            Form padre = Padre();
            Form informacion = Abre<Informacion.frmInformacionBD>(1012, padre);

            // Only the host CLIENTES table is listed, even though ERRORES and LOG also exist, with
            // its row count in the second column.
            ListViewItem fila = ((ListView)informacion.Controls["lstTablas"]).Items.Cast<ListViewItem>().Single();
            Assert.Equal("CLIENTES", fila.SubItems[0].Text);
            Assert.Equal("2", fila.SubItems[1].Text);
            Assert.Contains(VariablesGlobales.ArchivoBaseDatos, Texto(informacion, "lblArchivo"));
            padre.Close();
        }

        [Fact]
        public void CerrarVentanasCierraLasPantallasAbiertas()
        {
            Prueba.BaseDatosNueva();
            Form padre = Padre();
            Funciones.Procesos.RealizaProceso(1009, padre);
            Funciones.Procesos.RealizaProceso(1012, padre);
            // Processes 1009 and 1012 each open one child.
            Assert.Equal(2, padre.MdiChildren.Length);

            // Process 1008 must close every open child of the container.
            Funciones.Procesos.RealizaProceso(1008, padre);

            Assert.Empty(padre.MdiChildren);
            padre.Close();
        }

        [Fact]
        public void VisualizaLogMuestraUnaLineaPorRegistro()
        {
            Prueba.BaseDatosNueva();
            Funciones.Log.Inserta("ADMIN", "CLIENTES", "", "ALTA");
            Funciones.Log.Inserta("ANA", "VISITAS", "", "BORRADO: ID=3");
            // Gives the rows distinct times: SQLite's || appends the ID, so ID 1 gets 10:11 and ID
            // 2 gets 10:12.
            Funciones.Datos.EjecutaProceso("UPDATE LOG SET HORA='10:1'||ID");
            string[] lineas = null;
            Prueba.AlAbrirse(f => { lineas = Prueba.Todos(f).OfType<ListBox>().Single().Items.Cast<string>().ToArray(); Prueba.Pulsar(f, "Aceptar"); });

            Funciones.Procesos.RealizaProceso(1005, null);

            string hoy = Funciones.Fechas.FechaHoy();
            // Each line reads date, time, user, table and text, newest first. The empty third
            // argument of Inserta does not appear.
            Assert.Equal(new[] { hoy + " 10:12 ANA VISITAS BORRADO: ID=3", hoy + " 10:11 ADMIN CLIENTES ALTA" }, lineas);
            Assert.Equal("0", Cuenta("ERRORES"));
        }

        [Theory]
        [InlineData(true, "0")]
        [InlineData(false, "2")]
        public void VaciarErroresTrasConfirmar(bool confirmar, string quedan)
        {
            Prueba.BaseDatosNueva();
            Funciones.Log.InsertarError("Prueba", "Uno");
            Funciones.Log.InsertarError("Prueba", "Dos");
            // Answers the confirmation of the emptying process; declining leaves both error rows.
            Prueba.AlAbrirse(f => Responder(f, confirmar));

            Funciones.Procesos.RealizaProceso(1014, null);

            Assert.Equal(quedan, Cuenta("ERRORES"));
        }
    }
}
