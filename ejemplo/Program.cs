using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Controles;
using Controles.Objetos;

namespace Ejemplo
{
    /// <summary>
    /// Programa anfitrión de ejemplo: da los datos de la aplicación, arranca la librería y abre la ventana principal
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            VariablesGlobales.NombreAplicacion = "EJEMPLO DE CONTROLES";
            VariablesGlobales.CodigoPrograma = 999;
            VariablesGlobales.AbreviaturaAplicacion = "EJEMP";
            VariablesGlobales.GuardarLog = true;
            VariablesGlobales.TieneControlUsuarios = true;
            VariablesGlobales.Estructura = Estructura();
            VariablesGlobales.DatosDefecto = new List<DatoDefecto>
            {
                new DatoDefecto { Codigo = 1, Tabla = "PROVINCIAS", Nombre = "MADRID", Bloqueado = "*" },
                new DatoDefecto { Codigo = 2, Tabla = "PROVINCIAS", Nombre = "SEVILLA", Bloqueado = "" },
                new DatoDefecto { Codigo = 3, Tabla = "PROVINCIAS", Nombre = "VALENCIA", Bloqueado = "" }
            };
            VariablesGlobales.Listados = new List<oListado>
            {
                new oListado(1, "LISTADO DE CLIENTES", "EJEMP_Objetos_oGenerico", "rptListadoGenerico")
            };

            Funciones.Aplicacion.ArrancaSistema(false, true);
            Funciones.Aplicacion.ComprobarPrimerUso();
            Funciones.Aplicacion.RegistraNumeroUsosWeb();
            Application.Run(new frmPrincipal());
        }

        /// <summary>
        /// Tablas del programa: clientes (maestro), sus visitas (detalle) y las provincias (consulta)
        /// </summary>
        static BaseDatos Estructura()
        {
            Tabla clientes = new Tabla("CLIENTES");
            clientes.AñadirCampo(new Campo2 { Nombre = "ID", TipoDato = Campo2.Tipo.ENTERO, Indice = true });
            clientes.AñadirCampo(new Campo2 { Nombre = "NOMBRE", TipoDato = Campo2.Tipo.TEXTO, Tamano = 100 });
            clientes.AñadirCampo(new Campo2 { Nombre = "ALTA", TipoDato = Campo2.Tipo.FECHA });
            clientes.AñadirCampo(new Campo2 { Nombre = "SALDO", TipoDato = Campo2.Tipo.REAL });
            clientes.AñadirCampo(new Campo2 { Nombre = "PROVINCIA", TipoDato = Campo2.Tipo.ENTERO });
            clientes.AñadirCampo(new Campo2 { Nombre = "ACTIVO", TipoDato = Campo2.Tipo.CARACTER });

            Tabla visitas = new Tabla("VISITAS");
            visitas.AñadirCampo(new Campo2 { Nombre = "ID", TipoDato = Campo2.Tipo.ENTERO, Indice = true });
            visitas.AñadirCampo(new Campo2 { Nombre = "CLIENTE", TipoDato = Campo2.Tipo.ENTERO });
            visitas.AñadirCampo(new Campo2 { Nombre = "FECHA", TipoDato = Campo2.Tipo.FECHA });
            visitas.AñadirCampo(new Campo2 { Nombre = "MOTIVO", TipoDato = Campo2.Tipo.TEXTO, Tamano = 100 });

            Tabla provincias = new Tabla("PROVINCIAS");
            provincias.AñadirCampo(new Campo2 { Nombre = "ID", TipoDato = Campo2.Tipo.ENTERO, Indice = true });
            provincias.AñadirCampo(new Campo2 { Nombre = "NOMBRE", TipoDato = Campo2.Tipo.TEXTO, Tamano = 50 });
            provincias.AñadirCampo(new Campo2 { Nombre = "BLO", TipoDato = Campo2.Tipo.CARACTER });

            BaseDatos estructura = new BaseDatos();
            estructura.Tablas.AddRange(new[] { clientes, visitas, provincias });
            return estructura;
        }
    }
}
