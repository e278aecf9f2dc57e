// Stand-in for the maker's web service ServicioWebFenveVan.asmx (SOAP 1.1), which can't be had:
// listens on 127.0.0.1 and answers each call of the proxy Controles.ServicioWeb.ServicioWebFenveVan.
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

namespace ServicioWebFenveVan
{
    /// <summary>
    /// Servidor: mono ServicioWebFenveVan.exe [puerto | dirección del ajuste] [carpeta donde guardar lo recibido]
    /// </summary>
    public static class Programa
    {
        public const string DireccionPorDefecto = "http://127.0.0.1:8089/ServicioWebFenveVan.asmx";
        private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        public static void Main(string[] args)
        {
            string argumento = args.Length > 0 ? args[0] : DireccionPorDefecto;
            int puerto;
            if (!int.TryParse(argumento, out puerto))
                puerto = new Uri(argumento).Port;
            string carpeta = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RECIBIDO");
            Servicio servicio = new Servicio(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PROGRAMAS.TXT"), Path.GetFullPath(carpeta));

            HttpListener escucha = new HttpListener();
            // The prefix matches every path on the port and only the port of the configured
            // address is used. A request to any path is therefore handled, not only requests to
            // the .asmx address where the service itself answers.
            escucha.Prefixes.Add("http://127.0.0.1:" + puerto + "/");
            escucha.Start();
            Console.WriteLine("Escuchando en http://127.0.0.1:{0}/ServicioWebFenveVan.asmx; lo recibido se guarda en {1}", puerto, Path.GetFullPath(carpeta));
            while (true)
                Atiende(servicio, escucha.GetContext());
        }

        private static void Atiende(Servicio servicio, HttpListenerContext contexto)
        {
            string cuerpo;
            int estado = 200;
            try
            {
                XmlDocument peticion = new XmlDocument();
                peticion.Load(contexto.Request.InputStream);
                XmlNamespaceManager espacios = new XmlNamespaceManager(peticion.NameTable);
                espacios.AddNamespace("soap", Soap);
                XmlElement llamada = peticion.SelectSingleNode("/soap:Envelope/soap:Body/*", espacios) as XmlElement;
                if (llamada == null)
                    throw new InvalidOperationException("La petición no es un mensaje SOAP 1.1");
                // The web method is chosen from the name of the first element in the SOAP body.
                // The SOAPAction HTTP header, which an ASP.NET .asmx service routes by default, is
                // never read.
                string metodo = llamada.LocalName;
                string resultado = servicio.Ejecuta(llamada);
                cuerpo = "<" + metodo + "Response xmlns=\"" + Servicio.EspacioNombres + "\">"
                    + (resultado == null ? "" : "<" + metodo + "Result>" + SecurityElement.Escape(resultado) + "</" + metodo + "Result>")
                    + "</" + metodo + "Response>";
            }
            catch (Exception e)
            {
                estado = 500;
                cuerpo = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + SecurityElement.Escape(e.Message) + "</faultstring></soap:Fault>";
                Console.WriteLine("Error: " + e.Message);
            }
            byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + Soap
                + "\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>"
                + cuerpo + "</soap:Body></soap:Envelope>");
            contexto.Response.StatusCode = estado;
            contexto.Response.ContentType = "text/xml; charset=utf-8";
            contexto.Response.ContentLength64 = bytes.Length;
            contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
            contexto.Response.Close();
        }
    }
}
