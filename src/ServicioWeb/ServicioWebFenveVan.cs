using System;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Controles.ServicioWeb
{
    /// <summary>
    /// Proxy SOAP 1.1 del servicio web (referencia web). La dirección sale del ajuste
    /// Controles_ServicioWeb_ServicioWebFenveVan.
    /// </summary>
    [WebServiceBinding(Name = "ServicioWebFenveVanSoap", Namespace = ServicioWebFenveVan.EspacioNombres)]
    public class ServicioWebFenveVan : SoapHttpClientProtocol
    {
        /// <summary>
        /// Shared by every SOAP action and by the request and response elements. It has to match
        /// the namespace the service declares.
        /// </summary>
        public const string EspacioNombres = "http://tempuri.org/";

        public ServicioWebFenveVan()
        {
            // The address is read once, when the object is built. Changing the setting later does
            // not affect existing instances.
            this.Url = Properties.Settings.Default.Controles_ServicioWeb_ServicioWebFenveVan;
        }

        [SoapDocumentMethod(EspacioNombres + "InsertaOpinion", RequestNamespace = EspacioNombres, ResponseNamespace = EspacioNombres)]
        public void InsertaOpinion(int codigoPrograma, int nota, string observaciones, string mail, string version, string sistemaOperativo)
        {
            // Invoke sends these values by position as the parameters of the method named here, so
            // their order must match the signature.
            this.Invoke("InsertaOpinion", new object[] { codigoPrograma, nota, observaciones, mail, version, sistemaOperativo });
        }

        [SoapDocumentMethod(EspacioNombres + "DevuelveVersionAplicacion", RequestNamespace = EspacioNombres, ResponseNamespace = EspacioNombres)]
        public string DevuelveVersionAplicacion(int aplicacion)
        {
            // The first element of Invoke's result is the operation's return value.
            return (string)this.Invoke("DevuelveVersionAplicacion", new object[] { aplicacion })[0];
        }

        [SoapDocumentMethod(EspacioNombres + "DevuelvePrecioAplicacion", RequestNamespace = EspacioNombres, ResponseNamespace = EspacioNombres)]
        public double DevuelvePrecioAplicacion(int codigoAplicacion)
        {
            // Unboxing to double throws if the response brings no value.
            return (double)this.Invoke("DevuelvePrecioAplicacion", new object[] { codigoAplicacion })[0];
        }

        [SoapDocumentMethod(EspacioNombres + "GuardaEnWeb", RequestNamespace = EspacioNombres, ResponseNamespace = EspacioNombres)]
        public void GuardaEnWeb(string nombreUsuario, string mailUsuario, string texto, int apli, string tipo, bool publicidad, string version, string portal, string sistemaOperativo)
        {
            this.Invoke("GuardaEnWeb", new object[] { nombreUsuario, mailUsuario, texto, apli, tipo, publicidad, version, portal, sistemaOperativo });
        }

        [SoapDocumentMethod(EspacioNombres + "InsertaUsos", RequestNamespace = EspacioNombres, ResponseNamespace = EspacioNombres)]
        public void InsertaUsos(string mail, int usos, string version, int aplicacion, int numeroRegistros, string sistemaOperativo)
        {
            this.Invoke("InsertaUsos", new object[] { mail, usos, version, aplicacion, numeroRegistros, sistemaOperativo });
        }

        // InvokeAsync llama siempre a su retorno: las llamadas asíncronas pasan uno vacío.
        public void InsertaUsosAsync(string mail, int usos, string version, int aplicacion, int numeroRegistros, string sistemaOperativo)
        {
            // The name refers to the synchronous method, and its attribute supplies the SOAP
            // action. The empty callback ignores both the outcome and any error, and the call
            // returns before the request finishes.
            this.InvokeAsync("InsertaUsos", new object[] { mail, usos, version, aplicacion, numeroRegistros, sistemaOperativo }, delegate { }, null);
        }

        [SoapDocumentMethod(EspacioNombres + "InsertaReceta", RequestNamespace = EspacioNombres, ResponseNamespace = EspacioNombres)]
        public void InsertaReceta(string descripcion, string autor, int codigoInterno, byte[] imagen)
        {
            // The image is sent inline in the SOAP body as base64, so its size adds to the
            // request.
            this.Invoke("InsertaReceta", new object[] { descripcion, autor, codigoInterno, imagen });
        }

        public void InsertaRecetaAsync(string descripcion, string autor, int codigoInterno, byte[] imagen)
        {
            // Fire-and-forget; any failure of the request goes unnoticed.
            this.InvokeAsync("InsertaReceta", new object[] { descripcion, autor, codigoInterno, imagen }, delegate { }, null);
        }

        [SoapDocumentMethod(EspacioNombres + "EnviarCorreo", RequestNamespace = EspacioNombres, ResponseNamespace = EspacioNombres)]
        public void EnviarCorreo(string para, string asunto, string cuerpo)
        {
            this.Invoke("EnviarCorreo", new object[] { para, asunto, cuerpo });
        }

        public void EnviarCorreoAsync(string para, string asunto, string cuerpo)
        {
            // Fire-and-forget: the caller never learns whether the mail was sent.
            this.InvokeAsync("EnviarCorreo", new object[] { para, asunto, cuerpo }, delegate { }, null);
        }

        [SoapDocumentMethod(EspacioNombres + "EnviarBaseDatos", RequestNamespace = EspacioNombres, ResponseNamespace = EspacioNombres)]
        public void EnviarBaseDatos(string nombreAplicacion, string mail, string comentario, string nombreFichero, byte[] fichero)
        {
            // The whole file is held in memory and sent in a single request.
            this.Invoke("EnviarBaseDatos", new object[] { nombreAplicacion, mail, comentario, nombreFichero, fichero });
        }
    }
}
