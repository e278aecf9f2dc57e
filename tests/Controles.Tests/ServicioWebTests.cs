/*
 * Checks the library's web-service calls against the substitute that ServidorPrueba starts and
 * that the ServicioWeb collection shares. Each test begins with an empty received-calls folder and
 * a fresh database. It triggers calls directly or through the sending screens, then reads each
 * call back with Recibido and compares its fields with Campo, including attached files saved
 * beside the XML. Screen tests fill inputs with Rellena and capture the resulting message with
 * Envia. One test stops the service, checks that failures are logged in ERRORES, and restarts it
 * in finally.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Controles.Envios;
using Xunit;
using static Controles.Tests.ServidorPrueba;

namespace Controles.Tests
{
    /// <summary>
    /// The collection gives every test here the same ServidorPrueba instance and keeps them from
    /// running in parallel.
    /// </summary>
    [Collection("ServicioWeb")]
    public class ServicioWebTests
    {
        private readonly ServidorPrueba servidor;

        /// <summary>
        /// xUnit builds a new instance per test, so each test starts with no received calls and a
        /// new database.
        /// </summary>
        public ServicioWebTests(ServidorPrueba servidor)
        {
            this.servidor = servidor;
            Vacia();
            Prueba.BaseDatosNueva();
        }

        [Fact]
        public void OpinionTextoYRecetaLleganAlServicioConSusValores()
        {
            // A 4×4 PNG serves as the recipe image whose bytes must arrive intact.
            byte[] imagen;
            using (MemoryStream png = new MemoryStream())
            {
                new Bitmap(4, 4).Save(png, ImageFormat.Png);
                imagen = png.ToArray();
            }

            Funciones.InsertaOpinion(999, 8, "Muy útil", "ana@correo.es");
            Assert.True(Funciones.GuardaEnWeb("Ana", "ana@correo.es", "Un texto", 999, "5", true));
            // The recipe call runs without a synchronization context, for the reason given on
            // SinContexto.
            SinContexto(() => Funciones.CSRecetas.InsertaReceta("Tortilla", "Ana", 7, imagen));

            var opinion = Recibido("InsertaOpinion").Single();
            // The opinion fields must be, in order: program code and score as text, the comment,
            // the mail, and this run's version and operating system.
            Assert.Equal(new[] { "999", "8", "Muy útil", "ana@correo.es", Funciones.Aplicacion.NumeroVersion(), Funciones.Aplicacion.SistemaOperativo() },
                new[] { "codigoPrograma", "nota", "observaciones", "mail", "version", "sistemaOperativo" }.Select(c => Campo(opinion, c)));
            var texto = Recibido("GuardaEnWeb").Single();
            Assert.Equal(new[] { "Ana", "ana@correo.es", "Un texto", "999", "5", "true" },
                new[] { "nombreUsuario", "mailUsuario", "texto", "apli", "tipo", "publicidad" }.Select(c => Campo(texto, c)));
            var receta = Recibido("InsertaReceta").Single();
            Assert.Equal(new[] { "Tortilla", "Ana", "7" }, new[] { "descripcion", "autor", "codigoInterno" }.Select(c => Campo(receta, c)));
            // Binary fields are saved as separate files named in the element's archivo attribute,
            // under a folder for each method.
            string archivo = receta.Elements().First(e => e.Name.LocalName == "imagen").Attribute("archivo").Value;
            Assert.Equal(imagen, File.ReadAllBytes(Path.Combine(Carpeta, "InsertaReceta", archivo)));
        }

        [Fact]
        public void VersionYPrecioSalenDeLosDatosDelServicio()
        {
            // Program 999's line in PROGRAMAS.TXT, beside the substitute's executable, splits on
            // ';' into code, version and price. The price uses a dot decimal.
            string[] programa = File.ReadAllLines(Path.Combine(Path.GetDirectoryName(Programa), "PROGRAMAS.TXT")).First(l => l.StartsWith("999;")).Split(';');

            Assert.Equal(programa[1], Funciones.DevuelveVersionAplicacion(999));
            Assert.Equal(double.Parse(programa[2], CultureInfo.InvariantCulture), Funciones.DevuelvePrecioAplicacion(999));
            // An unknown program gets an empty version and a price of 0.
            Assert.Equal("", Funciones.DevuelveVersionAplicacion(12345));
            Assert.Equal(0, Funciones.DevuelvePrecioAplicacion(12345));
        }

        [Fact]
        public void LosArranquesQueInformanEnvianSusUsos()
        {
            // A stored mail address is sent with each usage report.
            Funciones.Datos.AsignarCampo("PARAMETROS", "1", "MAIL", "ana@correo.es");

            SinContexto(() =>
            {
                // Of eleven starts, only the 2nd, 5th and 10th report, so three InsertaUsos calls
                // with those counts are expected.
                for (int arranque = 1; arranque <= 11; arranque++)
                    Funciones.Aplicacion.RegistraNumeroUsosWeb();
            });

            var usos = Recibido("InsertaUsos", 3);
            // Sorting makes the check independent of the order in which calls arrive.
            Assert.Equal(new[] { 2, 5, 10 }, usos.Select(u => int.Parse(Campo(u, "usos"))).OrderBy(n => n));
            Assert.All(usos, u => Assert.Equal(new[] { "ana@correo.es", "999", Funciones.Aplicacion.NumeroVersion() },
                new[] { "mail", "aplicacion", "version" }.Select(c => Campo(u, c))));
        }

        [Fact]
        public void RecomendarAUnAmigoEnviaElCorreoYLoGuardaEnLaWeb()
        {
            // The recommend screen is created directly; the other screens come from processes 1001
            // and 1002.
            frmRecomendarAmigo formulario = (frmRecomendarAmigo)Abre("Recomendar");
            Rellena(formulario, "Ana", "amigo@correo.es", null);

            // One press both sends the mail and stores the recommendation through the proxy, so it
            // runs without a synchronization context.
            SinContexto(() => Prueba.Pulsar(formulario, "Recomendar"));

            Assert.True(formulario.IsDisposed);
            var correo = Recibido("EnviarCorreo").Single();
            Assert.Equal("amigo@correo.es", Campo(correo, "para"));
            Assert.Contains("Hola, soy Ana", Campo(correo, "cuerpo"));
            var registro = Recibido("GuardaEnWeb").Single();
            // The friend's address goes in mailUsuario and the sender's name in texto, with type 9
            // and advertising true.
            Assert.Equal(new[] { "amigo@correo.es", "Ana", "9", "true" },
                new[] { "mailUsuario", "texto", "tipo", "publicidad" }.Select(c => Campo(registro, c)));
        }

        [Fact]
        public void EnviarLaBaseDeDatosMandaElArchivoAbiertoConCorreoYComentario()
        {
            Form formulario = Abre("BaseDatos");
            Rellena(formulario, null, "ana@correo.es", "No cuadra el listado");

            // The success message is shown uppercased and must match.
            Assert.Equal(Funciones.AMayusculas("La base de datos se ha enviado correctamente"), Envia(formulario));

            Assert.True(formulario.IsDisposed);
            var envio = Recibido("EnviarBaseDatos").Single();
            // The upload carries the application name and the file name DATOS.DAT. Its stored
            // bytes must equal the open database file.
            Assert.Equal(new[] { "PRUEBAS", "ana@correo.es", "No cuadra el listado", "DATOS.DAT" },
                new[] { "nombreAplicacion", "mail", "comentario", "nombreFichero" }.Select(c => Campo(envio, c)));
            string archivo = envio.Elements().First(e => e.Name.LocalName == "fichero").Attribute("archivo").Value;
            Assert.Equal(File.ReadAllBytes(Path.Combine(Prueba.DirectorioDatos, "DATOS.DAT")), File.ReadAllBytes(Path.Combine(Carpeta, "EnviarBaseDatos", archivo)));
        }

        [Fact]
        public void EnviarUnaConsultaLaGuardaEnLaWeb()
        {
            Form formulario = Abre("Consulta");
            Rellena(formulario, "Ana", "ana@correo.es", "¿Cómo se hace una copia?");

            Assert.Equal(Funciones.AMayusculas("Su consulta se ha enviado correctamente"), Envia(formulario));

            Assert.True(formulario.IsDisposed);
            var consulta = Recibido("GuardaEnWeb").Single();
            // A query is stored as type 2 with advertising false.
            Assert.Equal(new[] { "Ana", "ana@correo.es", "¿Cómo se hace una copia?", "999", "2", "false" },
                new[] { "nombreUsuario", "mailUsuario", "texto", "apli", "tipo", "publicidad" }.Select(c => Campo(consulta, c)));
        }

        [Theory]
        [InlineData("Recomendar", "", "amigo@correo.es", null, "Debe incluir su propio nombre")]
        [InlineData("Recomendar", "Ana", "", null, "Debe indicar la dirección de correo de su amigo")]
        [InlineData("Recomendar", "Ana", "amigo@correo", null, "Debe incluir direcciones de correo válidas")]
        [InlineData("Consulta", "", "ana@correo.es", "Hola", "Debe incluir su propio nombre")]
        [InlineData("Consulta", "Ana", "ana.correo.es", "Hola", "Debe incluir direcciones de correo válidas")]
        [InlineData("Consulta", "Ana", "ana@correo.es", "", "Debe escribir su consulta")]
        [InlineData("BaseDatos", null, "", "Hola", "Debe incluir direcciones de correo válidas")]
        public void EnvioIncompletoSeRechazaConSuMensaje(string cual, string nombre, string correo, string texto, string mensaje)
        {
            Form formulario = Abre(cual);
            Rellena(formulario, nombre, correo, texto);

            // Each incomplete or malformed entry yields its own message. An address without @, or
            // without a dot after it, is rejected.
            Assert.Equal(Funciones.AMayusculas(mensaje), Envia(formulario));

            // After a rejection the form stays open and nothing reaches the service, so the
            // received-calls folder is never created.
            Assert.False(formulario.IsDisposed);
            formulario.Close();
            Assert.False(Directory.Exists(Carpeta));
        }

        [Theory]
        [InlineData("Consulta", "No se ha podido enviar la consulta", "Funciones.GuardaEnWeb")]
        [InlineData("BaseDatos", "No se ha podido enviar la base de datos", "frmEnvioBaseDatos.Enviar")]
        public void ConElServicioParadoLasLlamadasFallanComoDiceSuCodigo(string cual, string mensaje, string asunto)
        {
            // With the service killed, each call must fail and log one ERRORES row under its
            // method's name. Arrancar in finally restarts the service for later tests.
            servidor.Parar();
            try
            {
                Form formulario = Abre(cual);
                Rellena(formulario, "Ana", "ana@correo.es", "Hola");
                Assert.Equal(Funciones.AMayusculas(mensaje), Envia(formulario));
                formulario.Close();
                Funciones.InsertaOpinion(999, 8, "Muy útil", "ana@correo.es");
                // Failed lookups fall back to an empty version and a price of 0, the same as for
                // an unknown program.
                Assert.Equal("", Funciones.DevuelveVersionAplicacion(999));
                Assert.Equal(0, Funciones.DevuelvePrecioAplicacion(999));

                // The sending method, InsertaOpinion and DevuelvePrecioAplicacion must each have
                // exactly one row.
                foreach (string error in new[] { asunto, "Funciones.InsertaOpinion", "Funciones.DevuelvePrecioAplicacion" })
                    Assert.Equal("1", Funciones.Datos.ValorConsulta("SELECT COUNT(*) FROM ERRORES WHERE ASUNTO = '" + error + "'"));
            }
            finally
            {
                servidor.Arrancar();
            }
        }

        private static Form Abre(string cual)
        {
            if (cual == "Recomendar")
            {
                Form recomendar = new frmRecomendarAmigo();
                recomendar.Show();
                return recomendar;
            }
            Funciones.Procesos.RealizaProceso(cual == "BaseDatos" ? 1001 : 1002, null);
            // Last picks the latest sending form in OpenForms.
            return Application.OpenForms.Cast<Form>().Last(f => f is frmEnvioBaseDatos || f is frmEnvioConsulta);
        }

        /// <summary>
        /// Escribe en las entradas del formulario el nombre, el correo y el texto (null: el formulario no lo tiene)
        /// </summary>
        private static void Rellena(Form formulario, string nombre, string correo, string texto)
        {
            // Names of the inputs for each form; null marks an input the form lacks and leaves
            // that value unused. The text goes into each input's inner Caja control, found by a
            // recursive search.
            string[] campos = formulario is frmRecomendarAmigo ? new[] { "MiNombre", "SuCorreo", null }
                : formulario is frmEnvioConsulta ? new[] { "Nombre", "Correo", "Consulta" } : new[] { null, "Correo", "Comentario" };
            string[] valores = { nombre, correo, texto };
            for (int i = 0; i < 3; i++)
                if (campos[i] != null)
                    formulario.Controls.Find(campos[i], true)[0].Controls["Caja"].Text = valores[i];
        }

        /// <summary>
        /// Pulsa el botón de envío y devuelve el mensaje que muestra (en mayúsculas, como lo deja Pantalla.MuestraMensaje)
        /// </summary>
        private static string Envia(Form formulario)
        {
            string mostrado = null;
            // The handler reads the shown message and closes the dialog without pressing a button.
            Prueba.AlAbrirse(f => { mostrado = ((Controles.Mensaje.frmMensaje)f).mensaje; f.Close(); });
            // The button is Recomendar on the recommend screen and Enviar on the others.
            Prueba.Pulsar(formulario, formulario is frmRecomendarAmigo ? "Recomendar" : "Enviar");
            return mostrado;
        }
    }
}
