/*
 * Exercises the file, image, font, clipboard and network helpers of Funciones against a fresh data
 * folder from Prueba.BaseDatosNueva. Failure paths are checked two ways. The message form opened
 * during the call is captured through Prueba.AlAbrirse, and the rows written to the ERRORES table
 * are read back. Successful runs are expected to leave ERRORES empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace Controles.Tests
{
    public class FuncionesArchivosTests
    {
        [Fact]
        public void CreaCopiaLeeYBorraArchivos()
        {
            // The fresh database also supplies the ERRORES table counted at the end, so each run
            // starts from zero errors.
            Prueba.BaseDatosNueva();
            string carpeta = Path.Combine(Prueba.DirectorioDatos, "TEXTOS");
            string archivo = Path.Combine(carpeta, "uno.txt"), copia = Path.Combine(carpeta, "dos.txt");
            Funciones.Archivos.CrearDirectorio(carpeta);
            Assert.True(Funciones.Archivos.ExisteDirectorio(carpeta));
            Funciones.Archivos.EscribeFicheroTexto(archivo, "línea 1" + Environment.NewLine + "línea 2");
            Assert.True(Funciones.Archivos.CopiarArchivo(archivo, copia));
            Assert.True(Funciones.Archivos.ExisteArchivo(copia));
            Assert.Equal(new List<string> { "línea 1", "línea 2" }, Funciones.Archivos.LeeFicheroTexto(copia));
            // LeeFicheroTextoACadena is expected to end every line, the last one included, with
            // Environment.NewLine, while LeeFicheroTexto returns the bare lines.
            Assert.Equal("línea 1" + Environment.NewLine + "línea 2" + Environment.NewLine, Funciones.Archivos.LeeFicheroTextoACadena(copia));
            Assert.True(Funciones.Archivos.EliminaArchivo(copia));
            Assert.False(Funciones.Archivos.ExisteArchivo(copia));
            string baseApp = Funciones.Archivos.DirectorioAplicacion();
            // Both folder getters build on the application directory, but the expected strings
            // differ: documentos is appended directly and imagenes after a backslash.
            Assert.Equal(baseApp + "documentos", Funciones.Archivos.LeeCarpetaDocumentos());
            Assert.Equal(baseApp + "\\imagenes", Funciones.Archivos.LeeCarpetaImagenes());
            Assert.Equal("0", Funciones.Datos.ValorConsulta("SELECT COUNT(*) FROM ERRORES"));
        }

        [Fact]
        public void ArchivoQueNoExiste()
        {
            Prueba.BaseDatosNueva();
            string falta = Path.Combine(Prueba.DirectorioDatos, "falta.txt");
            string mensaje = null;
            // The callback casts the next opened form to frmMensaje, keeps its text and closes it;
            // a form of another type would make the cast throw.
            Prueba.AlAbrirse(f => { mensaje = ((Mensaje.frmMensaje)f).mensaje; f.Close(); });
            Assert.False(Funciones.Archivos.CopiarArchivo(falta, falta + ".bak"));
            Assert.StartsWith("NO SE HA PODIDO REALIZAR LA COPIA DEL ARCHIVO [", mensaje);
            Assert.False(Funciones.Archivos.ExisteArchivo(falta));
            // A missing file gives an empty list and an empty string instead of an exception; only
            // the copy and the string read write to ERRORES, in that order.
            Assert.Empty(Funciones.Archivos.LeeFicheroTexto(falta));
            Assert.Equal("", Funciones.Archivos.LeeFicheroTextoACadena(falta));
            Assert.Equal(new List<string> { "Archivos.CopiarArchivo", "Archivos.LeeFicheroTextoACadena" },
                Funciones.Datos.ValoresConsulta("SELECT ASUNTO FROM ERRORES ORDER BY ID"));
        }

        [Theory]
        [InlineData(4, 3)]
        [InlineData(0, 0)]
        [InlineData(-1, 0)]
        public void ImagenABytesYVuelta(int ancho, int alto)
        {
            // A positive width builds a real bitmap, zero passes an empty array and a negative
            // width passes null; only the first case is expected to come back as an image of the
            // same size.
            byte[] bytes = ancho > 0 ? Funciones.Imagenes.ImagenaAArrayDeBytes(new Bitmap(ancho, alto)) : ancho == 0 ? new byte[0] : null;
            Image imagen = Funciones.Imagenes.ArrayDeBytesAImagen(bytes);
            Assert.Equal(ancho > 0, imagen != null);
            if (imagen != null)
                Assert.Equal(new Size(ancho, alto), imagen.Size);
        }

        [Fact]
        public void FuentesPortapapelesYRed()
        {
            Assert.NotEmpty(Funciones.Fuentes.ListaFuentesInstaladas());
            Funciones.CopiarAlPortapapeles("texto copiado", false);
            Assert.Equal("texto copiado", Clipboard.GetText());
            string mensaje = null;
            Prueba.AlAbrirse(f => { mensaje = ((Mensaje.frmMensaje)f).mensaje; f.Close(); });
            // With true as the second argument the copy is also announced in a message form,
            // captured here.
            Funciones.CopiarAlPortapapeles("otro", true);
            Assert.Equal("TIENE DISPONIBLE EL TEXTO EN EL PORTAPAPELES", mensaje);
            Assert.True(IPAddress.TryParse(Funciones.Red.ObtenerIp(), out IPAddress ip));
        }
    }
}
