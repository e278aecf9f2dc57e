/*
 * Checks the ReportViewer helpers in Funciones.Informes with a fresh database and a two-entry
 * report list in VariablesGlobales.Listados. Report calls go through Llamadas, so one theory can
 * try the same case on several helpers. Opened forms are caught through Prueba.AlAbrirse. For a
 * viewer, its title, page text and data source name are read before it closes. Message forms are
 * checked for the text shown for an unknown report code, a missing .rdlc file, no rows, or export
 * in the demo version.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using Controles.ComprarAhora;
using Controles.Mensaje;
using Controles.Objetos;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace Controles.Tests
{
    public class InformesTests
    {
        /// <summary>
        /// Two rows reused as report data; their Id and Nombre are expected tab-separated in the
        /// page text.
        /// </summary>
        private static readonly List<oGenerico> Provincias = new List<oGenerico>
        {
            new oGenerico { Id = 1, Nombre = "ALAVA" },
            new oGenerico { Id = 2, Nombre = "ALBACETE" }
        };

        /// <summary>
        /// Maps a name to a call taking data and report code, so theories pass the helper as text.
        /// "AbreInformeMS exportando" opens with an empty title, no parameters and the PDF format,
        /// which makes it an export.
        /// </summary>
        private static readonly Dictionary<string, Action<List<oGenerico>, int>> Llamadas = new Dictionary<string, Action<List<oGenerico>, int>>
        {
            { "AbreInformeMS", (d, c) => Funciones.Informes.AbreInformeMS(d, c) },
            { "AbreInformeMSSinParametros", (d, c) => Funciones.Informes.AbreInformeMSSinParametros(d, c) },
            { "AbreInformeMS exportando", (d, c) => Funciones.Informes.AbreInformeMS(d, c, "", new Dictionary<string, string>(), "PDF") },
            { "ExportaInformeMS", (d, c) => Funciones.Informes.ExportaInformeMS(d, c) },
            { "ExportaInformeMSAPdfSinParametros", (d, c) => Funciones.Informes.ExportaInformeMSAPdfSinParametros(d, c) }
        };

        /// <summary>
        /// Base de datos nueva y los listados del programa: el 1 con el listado genérico del programa, el 2 sin su .rdlc
        /// </summary>
        private static void Preparar(params Tabla[] tablasHost)
        {
            Prueba.BaseDatosNueva(tablasHost);
            // Replaces the global list: code 1 uses rptListadoGenerico and code 2 names a report
            // with no file, and both bind their data to the source PRUEB_Objetos_oGenerico.
            VariablesGlobales.Listados = new List<oListado>
            {
                new oListado(1, "LISTADO DE PROVINCIAS", "PRUEB_Objetos_oGenerico", "rptListadoGenerico"),
                new oListado(2, "LISTADO SIN ARCHIVO", "PRUEB_Objetos_oGenerico", "rptNoExiste")
            };
        }

        /// <summary>
        /// Abre el visor con la acción dada y devuelve lo que muestra (título de la ventana y página) y el nombre de su fuente de datos
        /// </summary>
        private static string[] Visor(Action abrir)
        {
            string[] visto = null;
            // The callback runs when the viewer form opens; if no form opens, visto stays null and
            // indexing it in the test fails.
            Prueba.AlAbrirse(f =>
            {
                ReportViewer visor = f.Controls.OfType<ReportViewer>().Single();
                // The assertions treat the Text of the viewer's first child control as the
                // rendered page text.
                visto = new[] { f.Text, visor.Controls[0].Text, visor.LocalReport.DataSources[0].Name };
                f.Close();
            });
            abrir();
            return visto;
        }

        private static void Ejecuta(string sql, params SQLiteParameter[] parametros)
        {
            using (SQLiteConnection conexion = new SQLiteConnection(VariablesGlobales.CadenaConexion))
            {
                // Runs one parameterized statement on its own connection, which the using block
                // closes after the command.
                SQLiteCommand comando = new SQLiteCommand(sql, conexion);
                comando.Parameters.AddRange(parametros);
                conexion.Open();
                comando.ExecuteNonQuery();
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AbreUnListadoPorSuCodigoConSusFilas(bool sinParametros)
        {
            Preparar();
            // Sets the subtitle that the parameterized helper is expected to pass on as
            // Parametro_SubTitulo.
            Ejecuta("UPDATE PARAMETROS SET SUBTITULO=@SUBTITULO WHERE ID=1", new SQLiteParameter("@SUBTITULO", "MI EMPRESA"));

            string[] visto = Visor(() => Llamadas[sinParametros ? "AbreInformeMSSinParametros" : "AbreInformeMS"](Provincias, 1));

            Assert.Contains("Id\tNombre\r\n1\tALAVA\r\n2\tALBACETE", visto[1]);
            // Without parameters the window keeps the title "Informe", and the title, subtitle and
            // date parameters are all absent from the page.
            Assert.Equal(sinParametros ? "Informe" : "LISTADO DE PROVINCIAS", visto[0]);
            Assert.Equal(!sinParametros, visto[1].Contains("Parametro_Titulo: LISTADO DE PROVINCIAS"));
            Assert.Equal(!sinParametros, visto[1].Contains("Parametro_SubTitulo: MI EMPRESA"));
            Assert.Equal(!sinParametros, visto[1].Contains("Parametro_Fecha: " + Funciones.Fechas.FechaHoy()));
        }

        [Fact]
        public void ListadoGenericoDeUnaTablaAuxiliar()
        {
            Tabla tabla = new Tabla("PROVINCIAS");
            tabla.AñadirCampo(new Campo2 { Nombre = "ID", TipoDato = Campo2.Tipo.ENTERO, Indice = true });
            tabla.AñadirCampo(new Campo2 { Nombre = "NOMBRE", TipoDato = Campo2.Tipo.TEXTO, Tamano = 50 });
            Preparar(tabla);
            foreach (oGenerico provincia in Provincias)
                Ejecuta("INSERT INTO PROVINCIAS (ID, NOMBRE) VALUES (@ID, @NOMBRE)", new SQLiteParameter("@ID", provincia.Id), new SQLiteParameter("@NOMBRE", provincia.Nombre));

            // The generic listing reads the named table itself, so only the table and title are
            // passed; the data source name still comes from PRUEB_Objetos_oGenerico.
            string[] visto = Visor(() => Funciones.Informes.AbreInformeMSGenerico("PROVINCIAS", "PROVINCIAS"));

            Assert.Equal("PROVINCIAS", visto[0]);
            Assert.Equal("PRUEB_Objetos_oGenerico", visto[2]);
            Assert.Contains("Parametro_Titulo: PROVINCIAS", visto[1]);
            Assert.Contains("Id\tNombre\r\n1\tALAVA\r\n2\tALBACETE", visto[1]);
        }

        [Theory]
        [InlineData("ExportaInformeMS")]
        [InlineData("ExportaInformeMSAPdfSinParametros")]
        [InlineData("AbreInformeMS exportando")]
        public void LaExportacionEnDemoSeRechazaConMensajeYPantallaDeCompra(string funcion)
        {
            Preparar();
            // A fresh database is expected to run as demo, which is what blocks export.
            Assert.True(VariablesGlobales.EsDemo);
            List<Form> vistos = new List<Form>();
            // The first form is the demo message. Closing it registers a second callback for the
            // purchase form that follows, so both are recorded in order.
            Prueba.AlAbrirse(f =>
            {
                vistos.Add(f);
                f.Close();
                Prueba.AlAbrirse(g => { vistos.Add(g); g.Close(); });
            });

            Llamadas[funcion](Provincias, 1);

            Assert.Equal(2, vistos.Count);
            Assert.Equal("SU APLICACIÓN ES DEMO. NO TIENE ACCESO A EXPORTACIÓN (FORMATOS PDF,DOC,XLS,RTF,ETC.)", Assert.IsType<frmMensaje>(vistos[0]).mensaje);
            Assert.IsType<frmComprarAhora>(vistos[1]);
        }

        /// <summary>
        /// Code 99 is not in the list and code 2 has no report file, and both give the not-found
        /// message. Null data with a valid code gives the no-data message. Exactly one message form
        /// is expected in every case.
        /// </summary>
        [Theory]
        [InlineData("AbreInformeMS", true, 99, "INFORME/LISTADO NO ENCONTRADO")]
        [InlineData("AbreInformeMS", true, 2, "INFORME/LISTADO NO ENCONTRADO")]
        [InlineData("AbreInformeMS", false, 1, "NO HAY DATOS DISPONIBLES PARA MOSTRAR")]
        [InlineData("AbreInformeMSSinParametros", true, 2, "INFORME/LISTADO NO ENCONTRADO")]
        [InlineData("AbreInformeMSSinParametros", false, 1, "NO HAY DATOS DISPONIBLES PARA MOSTRAR")]
        [InlineData("ExportaInformeMS", true, 99, "INFORME/LISTADO NO ENCONTRADO")]
        [InlineData("ExportaInformeMS", false, 1, "NO HAY DATOS DISPONIBLES PARA MOSTRAR")]
        [InlineData("ExportaInformeMSAPdfSinParametros", true, 2, "INFORME/LISTADO NO ENCONTRADO")]
        [InlineData("ExportaInformeMSAPdfSinParametros", false, 1, "NO HAY DATOS DISPONIBLES PARA MOSTRAR")]
        public void ListadoNoEncontradoOSinDatos(string funcion, bool conDatos, int codigo, string esperado)
        {
            Preparar();
            List<Form> vistos = new List<Form>();
            Prueba.AlAbrirse(f => { vistos.Add(f); f.Close(); });

            Llamadas[funcion](conDatos ? Provincias : null, codigo);

            Assert.Equal(esperado, Assert.IsType<frmMensaje>(Assert.Single(vistos)).mensaje);
        }
    }
}
