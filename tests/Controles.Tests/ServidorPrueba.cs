using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Controles.ServicioWeb;
using Xunit;

namespace Controles.Tests
{
    /// <summary>
    /// Arranca el sustituto del servicio web (stubs/ServicioWeb) en la dirección del ajuste del App.config de las pruebas,
    /// guardando lo que recibe en bin/.../SERVICIOWEB, y lo para al acabar
    /// </summary>
    public class ServidorPrueba : IDisposable
    {
        public static readonly string Carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SERVICIOWEB");
        public static readonly string Programa = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..",
            "stubs", "ServicioWeb", "bin", new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\')).Parent.Name, "net48", "ServicioWebFenveVan.exe"));
        private const string Ajuste = "Controles_ServicioWeb_ServicioWebFenveVan";
        private Process proceso;

        public ServidorPrueba()
        {
            // Dentro del AppDomain de xunit (sin ensamblado de entrada) el proveedor de ajustes de Mono no lee el
            // Controles.Tests.dll.config: se le pasa a la biblioteca el valor que dice el App.config. Se lee el archivo: en Mono,
            // una vez cargados los ajustes (una prueba anterior que llame al servicio), GetSection de esa sección devuelve null
            ApplicationSettingsBase ajustes = (ApplicationSettingsBase)typeof(ServicioWebFenveVan).Assembly.GetType("Controles.Properties.Settings").GetProperty("Default").GetValue(null);
            ajustes[Ajuste] = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Descendants("setting").First(e => (string)e.Attribute("name") == Ajuste).Element("value").Value;
            Arrancar();
        }

        public void Arrancar()
        {
            bool mono = Type.GetType("Mono.Runtime") != null;
            string argumentos = "\"" + Programa + "\" " + new ServicioWebFenveVan().Url + " \"" + Carpeta + "\"";
            proceso = Process.Start(new ProcessStartInfo(mono ? "mono" : Programa, mono ? argumentos : argumentos.Substring(Programa.Length + 3))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            ManualResetEvent escuchando = new ManualResetEvent(false);
            List<string> salida = new List<string>();
            DataReceivedEventHandler lee = (s, e) =>
            {
                lock (salida) salida.Add(e.Data);
                if (e.Data != null && e.Data.StartsWith("Escuchando")) escuchando.Set();
            };
            proceso.OutputDataReceived += lee;
            proceso.ErrorDataReceived += lee;
            proceso.BeginOutputReadLine();
            proceso.BeginErrorReadLine();
            if (!escuchando.WaitOne(20000))
            {
                Parar();
                throw new InvalidOperationException("El sustituto del servicio web no arrancó: " + string.Join("\n", salida));
            }
        }

        public void Parar()
        {
            if (!proceso.HasExited)
            {
                proceso.Kill();
                proceso.WaitForExit();
            }
        }

        public void Dispose()
        {
            Parar();
        }

        /// <summary>
        /// Ejecuta sin contexto de sincronización: las llamadas asíncronas del proxy avisan al contexto actual y, sin
        /// bucle de mensajes que lo atienda (la prueba no lo tiene), xunit esperaría ese aviso para siempre
        /// </summary>
        public static void SinContexto(Action accion)
        {
            SynchronizationContext anterior = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                accion();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(anterior);
            }
        }

        public static void Vacia()
        {
            if (Directory.Exists(Carpeta))
                Directory.Delete(Carpeta, true);
        }

        /// <summary>
        /// Llamadas guardadas de un método, en orden de llegada; espera (hasta 15 s) a que haya al menos las indicadas
        /// </summary>
        public static List<XElement> Recibido(string metodo, int cuantas = 1)
        {
            string carpeta = Path.Combine(Carpeta, metodo);
            List<XElement> llamadas = new List<XElement>();
            for (int i = 0; i < 150 && llamadas.Count < cuantas; i++)
            {
                if (i > 0) Thread.Sleep(100);
                if (Directory.Exists(carpeta))
                    llamadas = Directory.GetFiles(carpeta, "*.xml").OrderBy(f => f).Select(f => XElement.Load(f)).ToList();
            }
            return llamadas;
        }

        public static string Campo(XElement llamada, string campo)
        {
            return llamada.Elements().First(e => e.Name.LocalName == campo).Value;
        }
    }

    [CollectionDefinition("ServicioWeb")]
    public class ColeccionServicioWeb : ICollectionFixture<ServidorPrueba>
    {
    }
}
