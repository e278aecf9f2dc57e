/*
 * Tests of the input controls: file and PDF pickers, the editable image, a check box bound through
 * Datos, the icon button and the label. Each control is hosted in a form by Teclado.Anfitrion. Any
 * dialog a click opens is answered by a handler set beforehand with Prueba.AlAbrirse. The tests
 * then assert on the control's value, the events it raised, or what reached the database or disk.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Controles.Componentes;
using Controles.Objetos;
using Xunit;

namespace Controles.Tests
{
    public class ControlesEntradaTests
    {
        public ControlesEntradaTests()
        {
            // xUnit creates a new instance for every test, so each test starts from a new
            // database. Its FICHAS table has ACTIVO plus an image field FOTO.
            Tabla fichas = EntradaConsultaTests.TablaHost("FICHAS", "ACTIVO");
            fichas.AñadirCampo(new Campo2 { Nombre = "FOTO", TipoDato = Campo2.Tipo.IMAGEN });
            Prueba.BaseDatosNueva(fichas);
        }

        /// <summary>
        /// Writes a file whose whole content is "%PDF-1.4" in the data folder and returns its path.
        /// That text is what the PDF test later reads back from the copy.
        /// </summary>
        private static string Archivo(string nombre)
        {
            string ruta = Path.Combine(Prueba.DirectorioDatos, nombre);
            File.WriteAllText(ruta, "%PDF-1.4");
            return ruta;
        }

        /// <summary>
        /// Each row is: opening an existing text file; saving under a name that does not exist yet;
        /// cancelling, which keeps "previo" and adds "Cancelar" between the two other events; and a
        /// PDF file with no extension set, which shows the catch-all filter.
        /// </summary>
        [Theory]
        [InlineData(EntradaArchivo.TipoApertura.ABRIR, "a.txt", true, "Antes Despues ", "Textos(*.txt)")]
        [InlineData(EntradaArchivo.TipoApertura.GUARDAR, "nuevo.txt", false, "Antes Despues ", "Textos(*.txt)")]
        [InlineData(EntradaArchivo.TipoApertura.ABRIR, null, false, "Antes Cancelar Despues ", "Textos(*.txt)")]
        [InlineData(EntradaArchivo.TipoApertura.ABRIR, "b.pdf", true, "Antes Despues ", "Todos los archivos(*.*)")]
        public void EntradaArchivoPoneLaRutaElegida(EntradaArchivo.TipoApertura tipo, string nombre, bool existe, string eventos, string filtro)
        {
            EntradaArchivo archivo = new EntradaArchivo { _TipoApertura = tipo, _Valor = "previo" };
            // Extension and description are set only for the rows expecting "Textos(*.txt)". The
            // PDF row checks the filter the control offers when neither is set.
            if (filtro.StartsWith("Textos"))
            {
                archivo._ExtensionTipo = "txt";
                archivo._ExtensionDescripcion = "Textos";
            }
            string lanzados = "";
            archivo.__AntesDeAbrir += (s, e) => lanzados += "Antes ";
            archivo.__DespuesDeCancelar += (s, e) => lanzados += "Cancelar ";
            archivo.__DespuesDeAbrir += (s, e) => lanzados += "Despues ";
            // With no name the dialog is closed without a choice, so the expected value is the
            // earlier "previo".
            string ruta = nombre == null ? "previo" : Path.Combine(Prueba.DirectorioDatos, nombre);
            if (existe)
                Archivo(nombre);
            using (Form f = Teclado.Anfitrion(archivo))
            {
                string mostrado = null;
                Prueba.AlAbrirse(d =>
                {
                    // The text of the dialog's first ComboBox is taken as the filter the control
                    // passed to the dialog.
                    mostrado = d.Controls.OfType<ComboBox>().First().Text;
                    if (nombre == null) d.Close();
                    else Teclado.ElegirArchivo(d, ruta);
                });
                archivo.Controls.OfType<Button>().Single().PerformClick();
                Assert.Equal(ruta, archivo._Valor);
                // For GUARDAR the chosen file was never created, and on cancel "previo" is not a
                // file, so both expect false.
                Assert.Equal(existe, archivo._ExisteArchivo());
                Assert.Equal(eventos, lanzados);
                Assert.Equal(filtro, mostrado);
            }
        }

        /// <summary>El diseñador y el XmlSerializer guardan solo lo que difiere del DefaultValue; se carga en una instancia nueva</summary>
        [Theory]
        [InlineData(typeof(EntradaArchivo), "_Enabled", false)]
        [InlineData(typeof(EntradaConsulta), "_Numerico", true)]
        [InlineData(typeof(oColumna), "Visible", true)]
        [InlineData(typeof(oColumnaDetalle), "Visible", true)]
        public void ElValorGuardadoSeRecuperaAlCargar(Type tipo, string propiedad, bool valor)
        {
            // Example: for _Enabled set to false, if its DefaultValue were also false,
            // ShouldSerializeValue would return false. Nothing would then be copied, and the new
            // instance would have to start at false by itself. So the test fails whenever
            // DefaultValue states a value the constructor does not give.
            PropertyDescriptor p = TypeDescriptor.GetProperties(tipo)[propiedad];
            object guardado = Activator.CreateInstance(tipo);
            p.SetValue(guardado, valor);
            object cargado = Activator.CreateInstance(tipo);
            if (p.ShouldSerializeValue(guardado))
                p.SetValue(cargado, p.GetValue(guardado));
            Assert.Equal(valor, p.GetValue(cargado));
        }

        [Fact]
        public void EntradaPDFCargaElDocumentoDelRegistro()
        {
            // The documents folder is created and any old F12.PDF removed first, so the later read
            // proves the control made the copy. The name is the prefix "F", the code 12 and
            // ".PDF".
            Directory.CreateDirectory(Funciones.Archivos.LeeCarpetaDocumentos());
            string destino = Funciones.Archivos.LeeCarpetaDocumentos() + "/F12.PDF";
            File.Delete(destino);
            EntradaPDF pdf = new EntradaPDF { _Prefijo = "F" };
            Entrada codigo = new Entrada { _TipoDato = Entrada.TipoDato.ENTERO, _Pdf = pdf };
            pdf._Entrada = codigo;
            using (Form f = Teclado.Anfitrion(codigo, pdf))
            {
                // F12.PDF was deleted, so entering code 12 must make the "Fichero no existe" label
                // visible.
                Label error = pdf.Controls.OfType<Label>().Single(l => l.Text == "Fichero no existe");
                codigo._Valor = "12";
                Assert.True(error.Visible);
                string origen = Archivo("origen.pdf");
                Prueba.AlAbrirse(d => Teclado.ElegirArchivo(d, origen));
                // "Cargar" copies the chosen file to the name built from the prefix and code.
                // Afterwards the copy holds the source text and the label is hidden.
                pdf.Controls.OfType<Button>().Single(b => b.Text == "Cargar").PerformClick();
                Assert.Equal("%PDF-1.4", File.ReadAllText(destino));
                Assert.False(error.Visible);
            }
        }

        [Fact]
        public void ImagenEditableCargaYQuitaLaImagenDelRegistro()
        {
            // Row 1 is created with no FOTO, so the picture must still be empty after the key 1 is
            // typed.
            Funciones.Datos.EjecutaProceso("INSERT INTO FICHAS (ID) VALUES (1)");
            string png = Path.Combine(Prueba.DirectorioDatos, "foto.png");
            // A 10 by 8 image whose size is compared after loading, to show this file was the one
            // loaded.
            using (Bitmap b = new Bitmap(10, 8))
                b.Save(png, ImageFormat.Png);
            ImagenEditable imagen = new ImagenEditable { _Tabla = "FICHAS", _Campo = "FOTO" };
            Entrada codigo = new Entrada { _TipoDato = Entrada.TipoDato.ENTERO, _CampoClave = true, _Imagen1 = imagen };
            using (Form f = Teclado.Anfitrion(codigo, imagen))
            {
                PictureBox foto = imagen.Controls.OfType<PictureBox>().Single();
                Teclado.Escribir(Teclado.Caja(codigo), "1");
                Assert.Null(foto.Image);
                ToolStripItem[] opciones = foto.ContextMenuStrip.Items.Cast<ToolStripItem>().ToArray();
                Prueba.AlAbrirse(d => Teclado.ElegirArchivo(d, png));
                // Loading must show the image and store it in FOTO of row 1. "Quitar imagen" must
                // then clear both the picture and the field.
                opciones.Single(i => i.Text == "Cargar imagen...").PerformClick();
                Assert.Equal(new Size(10, 8), foto.Image.Size);
                Assert.NotNull(Funciones.Datos.LeeCampoImagen("FICHAS", "FOTO", 1));
                opciones.Single(i => i.Text == "Quitar imagen").PerformClick();
                Assert.Null(foto.Image);
                Assert.Null(Funciones.Datos.LeeCampoImagen("FICHAS", "FOTO", 1));
            }
        }

        [Fact]
        public void EntradaCheckEnlazadaEnLaPantallaDeDatos()
        {
            // Row 1 stores '*', read as ticked, and row 2 stores an empty string, read as
            // unticked.
            Funciones.Datos.EjecutaProceso("INSERT INTO FICHAS (ID, ACTIVO) VALUES (1,'*'),(2,'')");
            Entrada id = new Entrada { _TipoDato = Entrada.TipoDato.ENTERO, _Columna = "ID", _CampoClave = true };
            EntradaCheck activo = new EntradaCheck { _Columna = "ACTIVO", Top = 40 };
            TabPage pagina = new TabPage { Name = "tabPage1" };
            pagina.Controls.AddRange(new Control[] { id, activo });
            Solapa solapa = new Solapa { Height = 120 };
            solapa.TabPages.Add(pagina);
            TablaListado tabla = new TablaListado { Height = 100 };
            using (Form f = Teclado.Anfitrion(solapa, tabla))
            {
                // Datos ties the form's controls to FICHAS by the key ID and to the grid. It is
                // added to the form before _cargadatos loads the rows.
                Datos datos = new Datos { _Formulario = f, _NombreTabla = "FICHAS", _ClaveMaestro = "ID", _Tabla = tabla };
                f.Controls.Add(datos);
                datos._cargadatos();
                Assert.Equal("*", activo._Valor);
                datos._Siguiente();
                Assert.Equal("2", id._Valor);
                Assert.Equal("", activo._Valor);
                // Ticking the inner CheckBox and then calling _Actualizar must write '*' into row
                // 2.
                activo.Controls.OfType<CheckBox>().Single().Checked = true;
                datos._Actualizar();
                Assert.Equal("*", Funciones.Datos.ValorConsulta("SELECT ACTIVO FROM FICHAS WHERE ID=2"));
            }
        }

        [Fact]
        public void BotonMuestraSuIconoYAvisaAlPulsar()
        {
            Boton boton = new Boton { _TipoBoton = Boton.Tipo.USB, _TextoBoton = "Copiar" };
            object pulsado = null;
            boton.__AlPulsar += (s, e) => pulsado = s;
            using (Form f = Teclado.Anfitrion(boton))
            {
                Button interior = boton.Controls.OfType<Button>().Single();
                // The USB button type is expected to use image 34 and to show both that image and
                // the given text.
                Assert.Equal(34, interior.ImageIndex);
                Assert.NotNull(interior.Image);
                Assert.Equal("Copiar", interior.Text);
                interior.PerformClick();
                Assert.Same(boton, pulsado);
            }
        }

        [Fact]
        public void EtiquetaMuestraSuTitulo()
        {
            Etiqueta etiqueta = new Etiqueta { _Titulo = "Datos generales", Width = 200 };
            using (Form f = Teclado.Anfitrion(etiqueta))
            {
                Label interior = etiqueta.Controls.OfType<Label>().Single();
                Assert.Equal("Datos generales", interior.Text);
                Assert.Equal(200, interior.Width);
                // The label takes the control's width of 200, while the control's height is
                // expected to be 17.
                Assert.Equal(17, etiqueta.Height);
            }
        }
    }
}
