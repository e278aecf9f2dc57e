// Stand-in for the maker's web service ServicioWebFenveVan.asmx: the work of each web method. What it receives is kept,
// one XML file per call (binary data beside it), under <carpeta>/<método>/; version and price come from PROGRAMAS.TXT.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace ServicioWebFenveVan
{
    /// <summary>
    /// Métodos del servicio web
    /// </summary>
    public class Servicio
    {
        public const string EspacioNombres = "http://tempuri.org/";
        private readonly string archivoProgramas;
        private readonly string carpeta;
        private int contador;

        public Servicio(string archivoProgramas, string carpeta)
        {
            this.archivoProgramas = archivoProgramas;
            this.carpeta = carpeta;
        }

        /// <summary>
        /// Ejecuta la llamada (el elemento del cuerpo SOAP) y devuelve su resultado, o null si el método no devuelve nada
        /// </summary>
        public string Ejecuta(XmlElement llamada)
        {
            switch (llamada.LocalName)
            {
                case "DevuelveVersionAplicacion":
                    return Responde(llamada, DatosPrograma(Entero(llamada, "aplicacion"))[1]);
                case "DevuelvePrecioAplicacion":
                    string[] programa = DatosPrograma(Entero(llamada, "codigoAplicacion"));
                    return Responde(llamada, double.Parse(programa[2], CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture));
                case "InsertaOpinion":
                case "InsertaUsos":
                case "GuardaEnWeb":
                case "EnviarCorreo":
                    Guarda(llamada, null, null);
                    return null;
                case "InsertaReceta":
                    Guarda(llamada, "imagen", null);
                    return null;
                case "EnviarBaseDatos":
                    Guarda(llamada, "fichero", Valor(llamada, "nombreFichero"));
                    return null;
                default:
                    throw new InvalidOperationException("Método desconocido: " + llamada.LocalName);
            }
        }

        private static string Responde(XmlElement llamada, string resultado)
        {
            Console.WriteLine("{0}({1}) = {2}", llamada.LocalName, llamada.InnerText, resultado);
            return resultado;
        }

        /// <summary>
        /// Guarda la llamada en un archivo XML nuevo; el campo binario, si lo hay, va a un archivo aparte
        /// </summary>
        private void Guarda(XmlElement llamada, string campoBinario, string nombreArchivo)
        {
            string destino = Path.Combine(carpeta, llamada.LocalName);
            Directory.CreateDirectory(destino);
            contador++;
            string nombre = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + contador.ToString("D4");
            XmlElement binario = campoBinario == null ? null : llamada[campoBinario, EspacioNombres];
            if (binario != null && binario.InnerText.Trim() != "")
            {
                byte[] datos = Convert.FromBase64String(binario.InnerText);
                string archivo = nombre + "-" + (nombreArchivo != null ? Path.GetFileName(nombreArchivo) : campoBinario + Extension(datos));
                File.WriteAllBytes(Path.Combine(destino, archivo), datos);
                binario.InnerText = "";
                binario.SetAttribute("archivo", archivo);
                binario.SetAttribute("bytes", Convert.ToString(datos.Length));
            }
            string xml = Path.Combine(destino, nombre + ".xml");
            File.WriteAllText(xml, llamada.OuterXml, Encoding.UTF8);
            Console.WriteLine("{0} recibido: {1}", llamada.LocalName, xml);
        }

        private static string Extension(byte[] datos)
        {
            if (datos.Length > 3 && datos[0] == 0x89 && datos[1] == 'P' && datos[2] == 'N' && datos[3] == 'G')
                return ".png";
            if (datos.Length > 1 && datos[0] == 0xFF && datos[1] == 0xD8)
                return ".jpg";
            return ".bin";
        }

        /// <summary>
        /// Línea CODIGO;VERSION;PRECIO del programa en el archivo de programas
        /// </summary>
        private string[] DatosPrograma(int codigo)
        {
            foreach (string linea in File.ReadAllLines(archivoProgramas))
            {
                string[] campos = linea.Split(';');
                if (!linea.StartsWith("#") && campos.Length >= 3 && campos[0].Trim() == Convert.ToString(codigo))
                    return new[] { campos[0].Trim(), campos[1].Trim(), campos[2].Trim() };
            }
            throw new ArgumentException("Programa desconocido: " + codigo);
        }

        private static string Valor(XmlElement llamada, string campo)
        {
            XmlElement elemento = llamada[campo, EspacioNombres];
            if (elemento == null)
                throw new ArgumentException("Falta el parámetro " + campo);
            return elemento.InnerText;
        }

        private static int Entero(XmlElement llamada, string campo)
        {
            return int.Parse(Valor(llamada, campo), CultureInfo.InvariantCulture);
        }
    }
}
