/*
 * Checks the SQLite helpers in Funciones.Datos and the operation and error log in Funciones.Log
 * against a database built by Prueba.BaseDatosNueva with a CLIENTES table. One test walks through
 * table and column creation, inserts, field updates, reads, image blobs, deletes and compaction.
 * Another checks that each read helper returns a neutral value for a missing row and logs nothing,
 * while a missing table or column leaves one ERRORES row naming the helper. The log test also
 * checks that when the error table cannot be written, the failure is shown on screen instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Controles.Objetos;
using Xunit;

namespace Controles.Tests
{
    public class FuncionesDatosTests
    {
        /// <summary>
        /// Builds a Campo2 with only the properties these tests use; size 0 and no index are the
        /// defaults.
        /// </summary>
        private static Campo2 Campo(string nombre, Campo2.Tipo tipo, int tamano = 0, bool indice = false)
        {
            return new Campo2 { Nombre = nombre, TipoDato = tipo, Tamano = tamano, Indice = indice };
        }

        private static void BaseClientes()
        {
            // CLIENTES has an indexed integer ID plus one text, real, date and image column, so
            // the type and blob helpers all have a target.
            Tabla clientes = new Tabla("CLIENTES");
            clientes.Campos.AddRange(new[] { Campo("ID", Campo2.Tipo.ENTERO, 0, true), Campo("NOMBRE", Campo2.Tipo.TEXTO, 50),
                Campo("IMPORTE", Campo2.Tipo.REAL), Campo("ALTA", Campo2.Tipo.FECHA), Campo("FOTO", Campo2.Tipo.IMAGEN) });
            Prueba.BaseDatosNueva(clientes);
        }

        [Fact]
        public void CreaInsertaAsignaLeeYBorra()
        {
            BaseClientes();
            string otra = Path.Combine(Prueba.DirectorioDatos, "OTRA.DAT");
            Assert.True(Funciones.Datos.CrearBaseDatos(otra));
            Assert.True(File.Exists(otra));

            Tabla notas = new Tabla("NOTAS");
            notas.Campos.AddRange(new[] { Campo("ID", Campo2.Tipo.ENTERO, 0, true), Campo("TEXTO", Campo2.Tipo.MEMO) });
            Funciones.Datos.CreacionTabla(notas);
            // CreacionCampo adds a column to a table that already exists; here it is the
            // one-character LETRA filled in below.
            Funciones.Datos.CreacionCampo("NOTAS", Campo("LETRA", Campo2.Tipo.CARACTER));
            Funciones.Datos.InsertarRegistro("NOTAS", "7");
            // Each argument joins a field name and its value with Funciones.VSep; AsignarCampos
            // takes any number of them for the row with ID 7.
            Funciones.Datos.AsignarCampos("NOTAS", "7", "TEXTO" + Funciones.VSep + "hola", "LETRA" + Funciones.VSep + "A");
            Assert.Equal("hola|A", Funciones.Datos.ValorConsulta("SELECT TEXTO || '|' || LETRA FROM NOTAS WHERE ID=7"));

            // With no ID given, InsertarRegistro returns the new ID, 1 on an empty table; the next
            // call sets ID 2 explicitly, so UltimoIndice then reports 3, the next free value.
            Assert.Equal(1, Funciones.Datos.InsertarRegistro("CLIENTES"));
            Funciones.Datos.InsertarRegistro("CLIENTES", "ID", "2");
            Assert.Equal("3", Funciones.Datos.UltimoIndice("CLIENTES"));
            Funciones.Datos.AsignarCampo("CLIENTES", "1", "NOMBRE", "Ana");
            // This overload finds the row by NOMBRE instead of ID, whereas the ValorCampo lookup
            // by name below takes the value already quoted as a SQL literal.
            Funciones.Datos.AsignarCampo("CLIENTES", "NOMBRE", "Ana", "IMPORTE", 2.5);
            Funciones.Datos.AsignarCampo("CLIENTES", "2", "NOMBRE", "Luis");
            Assert.Equal("Ana", Funciones.Datos.ValorCampo("CLIENTES", "1", "NOMBRE"));
            // The real 2.5 is expected back as text with a comma as decimal separator.
            Assert.Equal("2,5", Funciones.Datos.ValorCampo("CLIENTES", "NOMBRE", "'Ana'", "IMPORTE"));
            Assert.Equal(new List<string> { "Ana", "Luis" }, Funciones.Datos.ValoresConsulta("SELECT NOMBRE FROM CLIENTES ORDER BY ID"));
            Assert.True(Funciones.Datos.ExisteRegistro("CLIENTES", "2"));
            // The table and column names are matched here regardless of case, and the answer is
            // the declared type name.
            Assert.Equal("TEXTO", Funciones.Datos.TipoDato("clientes", "nombre"));
            Assert.Equal("REAL", Funciones.Datos.TipoDato("CLIENTES", "IMPORTE"));

            // LecturaTemporal loads the listed fields of the row matching the WHERE text, and
            // ValorTemporal then reads them by field name in any case.
            Funciones.Datos.LecturaTemporal("CLIENTES", "ID=1", "NOMBRE", "IMPORTE");
            Assert.Equal("Ana", Funciones.Datos.ValorTemporal("nombre"));
            Assert.Equal("2,5", Funciones.Datos.ValorTemporal("IMPORTE"));

            byte[] foto = { 1, 2, 3, 250 };
            // The blob belongs to the row with ID 1; after BorraCampoImagen the read returns null,
            // not an empty array.
            Funciones.Datos.GuardaCampoImagen("CLIENTES", "FOTO", 1, foto);
            Assert.Equal(foto, Funciones.Datos.LeeCampoImagen("CLIENTES", "FOTO", 1));
            Funciones.Datos.BorraCampoImagen("CLIENTES", "FOTO", 1);
            Assert.Null(Funciones.Datos.LeeCampoImagen("CLIENTES", "FOTO", 1));

            Funciones.Datos.BorrarRegistro("CLIENTES", "ID", "2");
            Assert.False(Funciones.Datos.ExisteRegistro("CLIENTES", "2"));
            Assert.True(Funciones.Datos.Compactar());
            // The value is read back from row 1 of PARAMETROS, in the column named by the first
            // argument.
            Funciones.Datos.InsertaParametro("MAIL", "ana@correo.es");
            Assert.Equal("ana@correo.es", Funciones.Datos.ValorConsulta("SELECT MAIL FROM PARAMETROS WHERE ID=1"));
            Assert.Equal("0", Funciones.Datos.ValorConsulta("SELECT COUNT(*) FROM ERRORES"));
        }

        /// <summary>
        /// Each case targets ID 99 of the empty CLIENTES table or a missing table or column. Most
        /// reads give empty text, ExisteRegistro gives False, the row count gives 0 and
        /// UltimoIndice gives 1, all without logging.
        /// </summary>
        [Theory]
        [InlineData("ValorCampo", "", "")]
        [InlineData("ExisteRegistro", "False", "")]
        [InlineData("ValoresConsulta", "0", "")]
        [InlineData("LeeCampoImagen", "", "")]
        [InlineData("ValorTemporal", "", "")]
        [InlineData("TipoDato", "", "")]
        [InlineData("UltimoIndice", "1", "")]
        [InlineData("TablaQueFalta", "", "Datos.ValorConsulta")]
        [InlineData("CampoQueFalta", "", "Error en Datos.EjecutaProceso")]
        public void RegistroQueFalta(string caso, string esperado, string error)
        {
            BaseClientes();
            // No row matches, so the ValorTemporal case checks that a failed temporary read leaves
            // no value behind.
            Funciones.Datos.LecturaTemporal("CLIENTES", "ID=99", "NOMBRE");
            string resultado =
                caso == "ValorCampo" ? Funciones.Datos.ValorCampo("CLIENTES", "99", "NOMBRE") :
                caso == "ExisteRegistro" ? Funciones.Datos.ExisteRegistro("CLIENTES", "99").ToString() :
                caso == "ValoresConsulta" ? Funciones.Datos.ValoresConsulta("SELECT NOMBRE FROM CLIENTES").Count.ToString() :
                caso == "LeeCampoImagen" ? Convert.ToString(Funciones.Datos.LeeCampoImagen("CLIENTES", "FOTO", 99)) :
                caso == "ValorTemporal" ? Funciones.Datos.ValorTemporal("NOMBRE") :
                caso == "TipoDato" ? Funciones.Datos.TipoDato("CLIENTES", "FALTA") :
                caso == "UltimoIndice" ? Funciones.Datos.UltimoIndice("CLIENTES") :
                caso == "TablaQueFalta" ? Funciones.Datos.ValorConsulta("SELECT ID FROM FALTA") : "";
            // The missing column is tried through an update, so its result stays empty and only
            // the logged subject differs.
            if (caso == "CampoQueFalta")
                Funciones.Datos.AsignarCampo("CLIENTES", "1", "FALTA", "x");
            Assert.Equal(esperado, resultado);
            // ValorConsulta returns an empty string when there are no rows, so an empty expected
            // value means nothing was logged.
            Assert.Equal(error, Funciones.Datos.ValorConsulta("SELECT ASUNTO FROM ERRORES"));
        }

        [Fact]
        public void LogDeOperacionesYErrores()
        {
            BaseClientes();
            // Each entry stores user, table, IP and operation; the ID, starting at 1, and today's
            // date are added by the log itself.
            Funciones.Log.Inserta("ana", "CLIENTES", Funciones.Red.ObtenerIp(), "INSERCION");
            Funciones.Log.Inserta("ana", "CLIENTES", Funciones.Red.ObtenerIp(), "BORRADO: ID=1");
            Assert.Equal(Funciones.Red.ObtenerIp(), Funciones.Datos.ValorConsulta("SELECT IP FROM LOG WHERE ID=1"));
            Assert.Equal(2, Funciones.Log.NumeroRegistros());
            string hoy = DateTime.Today.ToString("yyyy-MM-dd");
            // FECHA is expected as today's date in yyyy-MM-dd text.
            Assert.Equal("ana|" + hoy + "|CLIENTES|" + Funciones.Red.ObtenerIp() + "|BORRADO: ID=1", Funciones.Datos.ValorConsulta("SELECT USUARIO||'|'||FECHA||'|'||TABLA||'|'||IP||'|'||OPERACION FROM LOG WHERE ID=2"));
            Funciones.Log.VaciaLog();
            Assert.Equal(0, Funciones.Log.NumeroRegistros());

            Funciones.Log.InsertarError("Prueba", "mensaje de error");
            Assert.Equal("1|" + hoy + "|Prueba|mensaje de error", Funciones.Datos.ValorConsulta("SELECT ID||'|'||FECHA||'|'||ASUNTO||'|'||MENSAJE FROM ERRORES"));
            // HORA is expected to be exactly five characters long.
            Assert.Equal(5, Funciones.Datos.ValorConsulta("SELECT HORA FROM ERRORES").Length);

            // Si la base de datos no se abre, el fallo se muestra por pantalla
            string cadena = VariablesGlobales.CadenaConexion, mensaje = null;
            // Points the global connection at a file inside a folder that does not exist, so
            // opening fails; the old string is restored right after the call so the rest of the
            // test uses the real database.
            VariablesGlobales.CadenaConexion = Funciones.Datos.DevuelveCadenaConexionDinamica(true, Path.Combine(Prueba.DirectorioDatos, "FALTA", "X.DAT"), "");
            Prueba.AlAbrirse(f => { mensaje = ((Mensaje.frmMensaje)f).mensaje; f.Close(); });
            Funciones.Log.InsertarError("Prueba", "otro error");
            VariablesGlobales.CadenaConexion = cadena;
            Assert.Contains("UNABLE TO OPEN DATABASE FILE", mensaje);

            // Sin la tabla de errores, el fallo también se muestra por pantalla
            Funciones.Datos.EjecutaProceso("DROP TABLE ERRORES");
            Prueba.AlAbrirse(f => { mensaje = ((Mensaje.frmMensaje)f).mensaje; f.Close(); });
            Funciones.Log.InsertarError("Prueba", "otro error");
            Assert.Contains("NO SUCH TABLE: ERRORES", mensaje);
        }
    }
}
