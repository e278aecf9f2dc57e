using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;
using Controles.Objetos;

namespace Controles.Splash
{
    /// <summary>
    /// Pantalla de presentación: mientras se muestra deja preparada la base de datos y se cierra sola
    /// </summary>
    public partial class frmSplash : Form
    {
        public frmSplash()
        {
            InitializeComponent();
        }

        private void frmSplash_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            PreparaBaseDatos();
            VariablesGlobales.EsDemo = Funciones.Aplicacion.EsDemo();
            temporizador.Start();
        }

        private void temporizador_Tick(object sender, EventArgs e)
        {
            temporizador.Stop();
            this.Close();
        }

        /// <summary>
        /// Crea las tablas y campos que falten (primero ERRORES, para poder registrar errores), los datos por
        /// defecto, los parámetros y el usuario por defecto
        /// </summary>
        private static void PreparaBaseDatos()
        {
            List<Tabla> tablas = TablasLibreria();
            if (VariablesGlobales.Estructura != null)
            {
                tablas.AddRange(VariablesGlobales.Estructura.Tablas);
            }
            foreach (Tabla tabla in tablas)
            {
                List<string> campos = Consulta("SELECT name FROM pragma_table_info(@NOMBRE)", tabla.Nombre);
                if (campos.Count == 0)
                {
                    Funciones.Datos.CreacionTabla(tabla);
                    continue;
                }
                foreach (Campo2 campo in tabla.Campos)
                {
                    if (!campos.Exists(c => Funciones.AMayusculas(c) == Funciones.AMayusculas(campo.Nombre)))
                    {
                        Funciones.Datos.CreacionCampo(tabla.Nombre, campo);
                    }
                }
            }

            if (VariablesGlobales.DatosDefecto != null)
            {
                foreach (DatoDefecto dato in VariablesGlobales.DatosDefecto)
                {
                    if (!Funciones.Datos.ExisteRegistro(dato.Tabla, Convert.ToString(dato.Codigo)))
                    {
                        Funciones.Datos.InsercionDatos(dato);
                    }
                }
            }

            if (Funciones.Datos.ValorConsulta("SELECT COUNT(ID) FROM PARAMETROS") == "0")
            {
                Funciones.Datos.InsertaParametro("ID", "1");
                if (VariablesGlobales.Parametros != null)
                {
                    foreach (Parametro parametro in VariablesGlobales.Parametros)
                    {
                        if (parametro.Campo != "ID")
                        {
                            Funciones.Datos.InsertaParametro(parametro.Campo, parametro.Valor);
                        }
                    }
                }
            }

            if (VariablesGlobales.TieneControlUsuarios && Funciones.Datos.ValorConsulta("SELECT COUNT(ID) FROM USUARIOS") == "0")
            {
                Funciones.Datos.InsertaValidacionDefecto();
            }
        }

        /// <summary>
        /// Tablas propias de la librería, con los campos que usa su SQL
        /// </summary>
        private static List<Tabla> TablasLibreria()
        {
            return new List<Tabla>
            {
                NuevaTabla("ERRORES", Campo("FECHA", Campo2.Tipo.FECHA), Campo("HORA", Campo2.Tipo.TEXTO, 10), Campo("ASUNTO", Campo2.Tipo.TEXTO, 250), Campo("MENSAJE", Campo2.Tipo.MEMO)),
                NuevaTabla("LOG", Campo("USUARIO", Campo2.Tipo.TEXTO, 50), Campo("FECHA", Campo2.Tipo.FECHA), Campo("HORA", Campo2.Tipo.TEXTO, 10), Campo("TABLA", Campo2.Tipo.TEXTO, 50), Campo("IP", Campo2.Tipo.TEXTO, 50), Campo("OPERACION", Campo2.Tipo.TEXTO, 250)),
                NuevaTabla("PARAMETROS", Campo("USOS", Campo2.Tipo.ENTERO), Campo("MAIL", Campo2.Tipo.TEXTO, 100), Campo("CLAVEACTIVACION", Campo2.Tipo.TEXTO, 250), Campo("SUBTITULO", Campo2.Tipo.TEXTO, 250), Campo("PIEINFORME", Campo2.Tipo.TEXTO, 250)),
                NuevaTabla("USUARIOS", Campo("USUARIO", Campo2.Tipo.TEXTO, 50), Campo("CONTRASENA", Campo2.Tipo.TEXTO, 250), Campo("ADMINISTRADOR", Campo2.Tipo.CARACTER))
            };
        }

        private static Tabla NuevaTabla(string nombre, params Campo2[] campos)
        {
            Tabla tabla = new Tabla(nombre);
            tabla.AñadirCampo(new Campo2 { Nombre = "ID", TipoDato = Campo2.Tipo.ENTERO, Indice = true });
            tabla.Campos.AddRange(campos);
            return tabla;
        }

        private static Campo2 Campo(string nombre, Campo2.Tipo tipo, int tamano = 0)
        {
            return new Campo2 { Nombre = nombre, TipoDato = tipo, Tamano = tamano };
        }

        private static List<string> Consulta(string sql, string nombre)
        {
            List<string> lista = new List<string>();
            using (SQLiteConnection conexion = new SQLiteConnection(VariablesGlobales.CadenaConexion))
            {
                SQLiteCommand command = new SQLiteCommand(sql, conexion);
                command.Parameters.AddWithValue("@NOMBRE", nombre);
                conexion.Open();
                SQLiteDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    lista.Add(Convert.ToString(reader[0]));
                }
            }
            return lista;
        }
    }
}
